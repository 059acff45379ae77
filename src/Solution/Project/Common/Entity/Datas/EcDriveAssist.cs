namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>ドライブアシストイベント(EcDriveAssist))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcDriveAssist : byte
    {
        /// <summary>
        /// なし(N)
        /// </summary>
        None = (byte)'N',
        /// <summary>
        /// 急ハンドル(H)
        /// </summary>
        Handle = (byte)'H',
        /// <summary>
        /// 急加速(A)
        /// </summary>
        Acceleration = (byte)'A',
         /// <summary>
        /// 急ブレーキ(B)
        /// </summary>
        Brake = (byte)'B',
    }
}
