namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>ドライブレコーダ単体エンティティ)</b>
    /// <para>運転者情報Entityクラスインターフェイス</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public interface IcDriverEntity : Milavel.Solution.Common.Entity.Bases.IcEntity
    {
        /// <summary>
        /// 会社名(str16)
        /// </summary>
        string Company { get; set; }
        /// <summary>
        /// 営業所(str16)
        /// </summary>
        string Office { get; set; }
        /// <summary>
        /// 管理番号(str16)
        /// </summary>
        string Number { get; set; }
        /// <summary>
        /// 運転者(str16)
        /// </summary>
        string Driver { get; set; }
        /// <summary>
        /// タイムスタンプ変更が初めてか 
        /// </summary>
        bool IsNewly { get; set; }
    }
}
