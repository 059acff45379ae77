namespace Milavel.Solution.Common.Entity.Bases
{
  using System;
  using System.Runtime.InteropServices;
  using Milavel.General.ComFramework.Bases;

  /// <summary>
  /// ＣＯＭ用エンティティインターフェース
  /// </summary>
  [ComVisible( true )]
  public interface IcEntity : IgEntity, ICloneable
  {
    #region Properties

    /// <summary> 
    /// 削除フラグ 
    /// </summary> 
    Boolean IsDeleted { get; set; }

    /// <summary>
    /// 生成マシン名
    /// </summary>
    String CreateMachineName { get; set; }

    /// <summary>
    /// 生成ユーザー名
    /// </summary>
    String CreateUserName { get; set; }

    /// <summary>
    /// 生成日時
    /// </summary>
    DateTime CreateDateTime { get; set; }

    /// <summary>
    /// 更新マシン名
    /// </summary>
    String UpdateMachineName { get; set; }

    /// <summary>
    /// 更新ユーザー名
    /// </summary>
    String UpdateUserName { get; set; }

    /// <summary>
    /// 更新日時
    /// </summary>
    DateTime UpdateDateTime { get; set; }

    /// <summary>
    /// エンティティ行番号
    /// <para>0 = 未設定</para>
    /// <para>1 〜 n = 設定済</para>
    /// </summary>
    Int32 EntityRowNo { get; set; }

    /// <summary>
    /// エンティティ要求
    /// </summary>
    EcEntityRequest EntityRequest { get; set; }

    /// <summary>
    /// エンティティ実行結果
    /// </summary>
    EcEntityResult EntityResult { get; set; }

    #endregion
  }
}
