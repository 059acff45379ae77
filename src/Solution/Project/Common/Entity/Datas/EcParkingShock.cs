namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>駐車衝撃(EcParkingShock))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcParkingShock : byte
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
        /// 駐車衝撃(P)
        /// </summary>
        ParkingShock = (byte)'P',
    }
}
