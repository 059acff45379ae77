namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>衝撃イベント(EcShockEvent))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcShockEvent : byte
    {
        /// <summary>
        /// なし(N)
        /// </summary>
        None = (byte)'N',
        /// <summary>
        /// 前後検出(X)
        /// </summary>
        X = (byte)'X',
        /// <summary>
        /// 左右検出(Y)
        /// </summary>
        Y = (byte)'Y',
        /// <summary>
        /// 上下検出(Z)
        /// </summary>
        Z = (byte)'Z',
        /// <summary>
        /// 衝撃検出(S)
        /// </summary>
        Shock = (byte)'S',
    }
}
