namespace Milavel.Solution.Common.Framework.Configurations.Operations
{
  using Milavel.Solution.Common.Framework.Configurations.Commons;

  /// <summary>
  /// 運用構成ファイルインターフェース
  /// </summary>
  public interface IcOperationConfiguration : IcXmlConfiguration
  {
    #region プロパティー

    /// <summary>
    /// システムセクション
    /// </summary>
    IcSystemSection SystemSection { get; }

    /// <summary>
    /// ディレクトリセクション
    /// </summary>
    IcDirectorySection DirectorySection { get; }

    #endregion
  }
}
