namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>経度(EcLongitude))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcLongitude : byte
    {
        /// <summary>
        /// 東経(E)
        /// </summary>
        E = (byte)'E',
        /// <summary>
        /// 西経(W)
        /// </summary>
        W = (byte)'W',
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
