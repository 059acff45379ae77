namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>緯度(EcLatitude))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcLatitude : byte
    {
        /// <summary>
        /// 北緯(N)
        /// </summary>
        N = (byte)'N',
        /// <summary>
        /// 南緯(S)
        /// </summary>
        S = (byte)'S',
        /// <summary>
        /// 未定義(脈絡なし)
        /// </summary>
        V = (byte)' ',
        /// <summary>
        /// 未定義
        /// </summary>
        None = (byte)'\0',
    }
}
