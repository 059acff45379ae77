namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>緊急停止イベント(EcEmergencyStop))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcEmergencyStop : byte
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
        /// 緊急(E)
        /// </summary>
        Emergency = (byte)'E',
    }
}
