namespace Milavel.Solution.Common.Entity.Bases
{
  using System;
  using System.Runtime.InteropServices;
  using Milavel.General.ComFramework.Bases;

  /// <summary>
  /// ＣＯＭ用条件インターフェース
  /// </summary>
  [ComVisible( true )]
  public interface IcCriteria : IgCriteria, ICloneable
  {
    #region プロパティー

    /// <summary>
    /// 組み込み項目を含むかどうか
    /// </summary>
    Boolean IsBuiltinIncluded { get; set; }

    /// <summary>
    /// 有効無効ステータス
    /// </summary>
    EcActiveStatus ActiveStatus { get; set; }

    #endregion
  }
}
