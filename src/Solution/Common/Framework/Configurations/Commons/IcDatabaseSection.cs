namespace Milavel.Solution.Common.Framework.Configurations.Commons
{
  using System;
  using Milavel.General.ComFramework.Configurations;
  using Milavel.General.ComFramework.Databases;

  /// <summary>
  /// データベースセクションインターフェース
  /// </summary>
  public interface IcDatabaseSection : IcSection
  {
    #region プロパティー

    /// <summary>
    /// データベース種別
    /// </summary>
    EgDbKind Kind { get; }

    /// <summary>
    /// データベース接続文字列
    /// </summary>
    String Connection { get; }

    #endregion
  }
}
