namespace Milavel.Solution.Common.Framework.Configurations.Operations
{
  using System;

  /// <summary>
  /// システムセクションインターフェース
  /// </summary>
  public interface IcSystemSection : IcSection
  {
    #region プロパティー

    /// <summary>
    /// 背景色
    /// </summary>
    String BackColor { get; set; }

    #endregion
  }
}
