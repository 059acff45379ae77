namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>【HDRcompbase DataEntity層単体Entity】 データ種別(TypeID)(EcRecordEntityType)</b>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcRecordEntityType : byte
    {
        /// <summary>
        /// A：運行情報
        /// </summary>
        A = (byte)'A',
        /// <summary>
        /// G：加速度
        /// </summary>
        G = (byte)'G',
        /// <summary>
        /// M：起動停止
        /// </summary>
        M = (byte)'M',
        /// <summary>
        /// P：測位
        /// </summary>
        P = (byte)'P',
        /// <summary>
        /// S：衝撃
        /// </summary>
        S = (byte)'S',
    }

}
