namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>ドライブレコーダ単体エンティティ)</b>
    /// <para>画質区分(EcImageQuality))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcImageQuality : byte
    {
        /// <summary>
        /// High(H)
        /// </summary>
        High = (byte)'H',
        /// <summary>
        /// Low(L)
        /// </summary>
        Low = (byte)'L',
    }
}
