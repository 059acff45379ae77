namespace Milavel.Solution.Common.Framework.Configurations.Commons
{
  using Milavel.General.ComFramework.Configurations;

  /// <summary>
  /// 共通構成ファイルインターフェース
  /// </summary>
  public interface IcCommonConfiguration : IcXmlConfiguration
  {
    #region プロパティー

    /// <summary>
    /// データベースセクション
    /// </summary>
    IcDatabaseSection DatabaseSection { get; }

    /// <summary>
    /// ログセクション
    /// </summary>
    IcLogSection LogSection { get; }

    #endregion
  }
}
