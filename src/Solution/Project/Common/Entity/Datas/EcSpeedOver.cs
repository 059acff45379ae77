namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>制限速度オーバー(EcSpeedOver))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcSpeedOver : byte
    {
        /// <summary>
        /// なし(N)
        /// </summary>
        None = (byte)'N',
        /// <summary>
        /// 検出
        /// </summary>
        Detect = (byte)'D',
    }
}
