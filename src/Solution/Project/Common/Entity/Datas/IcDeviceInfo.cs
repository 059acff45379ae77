namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>機器情報Entityクラスインターフェイス</b>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public interface IcDeviceInfo : Milavel.Solution.Common.Entity.Bases.IcEntity
    {
        /// <summary>
        /// 衝撃検出感度：左右
        /// </summary>
        int ShockDetectLR { get; set; }
        /// <summary>
        /// 衝撃検出感度：前後
        /// </summary>
        int ShockDetectFR { get; set; }
        /// <summary>
        /// 衝撃検出感度：上下
        /// </summary>
        int ShockDetectTB { get; set; }
        /// <summary>
        /// 緊急停止判定閾値
        /// </summary>
        int EmergentStop { get; set; }
        /// <summary>
        /// 取付位置区分(EcAttachmentPosition)
        /// </summary>
        EcAttachmentPosition AttachmentPos { get; set; }
        /// <summary>
        /// バージョン(str10)
        /// </summary>
        string Version { get; set; }
        /// <summary>
        ///  画質区分(EcImageQuality)
        /// </summary>
        EcImageQuality Quality { get; set; }
        /// <summary>
        /// HDR/WDR区分(EcHdrWdr)
        /// </summary>
        EcHdrWdr HdrWdr { get; set; }
        /// <summary>
        /// G感度調整
        /// </summary>
        string GSensor { get; }
    }
}
