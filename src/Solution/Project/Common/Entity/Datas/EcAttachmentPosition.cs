namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>ドライブレコーダ単体エンティティ)</b>
    /// <para>取付位置区分(EcAttachmentPosition))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcAttachmentPosition : byte
    {
        /// <summary>
        /// ミラー(M)
        /// </summary>
        Mirror = (byte)'M',
        /// <summary>
        /// ダッシュボード(D)
        /// </summary>
        Dashboard = (byte)'D',
    }
}
