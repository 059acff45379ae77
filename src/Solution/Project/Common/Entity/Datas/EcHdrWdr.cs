namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>ドライブレコーダ単体エンティティ)</b>
    /// <para>HDR/WDR区分(EcHdrWdr))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcHdrWdr : byte
    {
        /// <summary>
        /// HDR(H)
        /// </summary>
        Hdr = (byte)'H',
        /// <summary>
        /// WDR(W)
        /// </summary>
        Wdr = (byte)'W',
    }
}
