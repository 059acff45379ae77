namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>ODB接続(EcOdbConnect))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcOdbConnect : byte
    {
        /// <summary>
        /// なし(N)
        /// </summary>
        None = (byte)'N',
        /// <summary>
        /// 現型(2)
        /// </summary>
        R2 = (byte)'2',
        /// <summary>
        /// 先型(3)
        /// </summary>
        R3 = (byte)'3',
    }
}
