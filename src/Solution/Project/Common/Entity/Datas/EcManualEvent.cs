namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>手動イベント(EcManualEvent))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcManualEvent : byte
    {
        /// <summary>
        /// なし(N)
        /// </summary>
        None = (byte)'N',
        /// <summary>
        /// 検出(D)
        /// </summary>
        Detect = (byte)'D',
        /// <summary>
        /// 手動(M)
        /// </summary>
        Manual = (byte)'M',
    }
}
