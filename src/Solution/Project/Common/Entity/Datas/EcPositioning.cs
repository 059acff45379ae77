namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報</b>
    /// <para>測位(EcPositioning))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcPositioning : byte
    {
        /// <summary>
        /// 無効(V)
        /// </summary>
        V = (byte)'V',
        /// <summary>
        /// 有効(A)
        /// </summary>
        A = (byte)'A',
        /// <summary>
        /// 未定義
        /// </summary>
        None = (byte)'\0',
    }
}
