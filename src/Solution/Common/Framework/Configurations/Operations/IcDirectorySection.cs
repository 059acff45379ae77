namespace Milavel.Solution.Common.Framework.Configurations.Operations
{
  using System;
  using Milavel.General.ComFramework.Configurations;

  /// <summary>
  /// ディレクトリセクションインターフェース
  /// </summary>
  public interface IcDirectorySection : IcSection
  {
    #region プロパティー

    /// <summary>
    /// インポートディレクトリの種別
    /// </summary>
      Boolean ImportTypeDrive { get; set; }
    /// <summary>
    /// インポート先ドライブ
    /// </summary>
    String ImportDrive { get; set; }
    /// <summary>
    /// インポート先ディレクトリ
    /// </summary>
    String ImportDirectory { get; set; }

    /// <summary>
    /// エクスポート先ディレクトリ
    /// </summary>
    String ExportDirectory { get; set; }

    #endregion
  }
}
