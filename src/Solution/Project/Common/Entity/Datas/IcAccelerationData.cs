namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>ドライブレコーダ単体エンティティ)</b>
    /// <para>加速度情報Entityクラスインターフェイス</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public interface IcAccelerationData : Milavel.Solution.Common.Entity.Bases.IcEntity
    {
        /// <summary>
        /// 取得時刻[msec]
        /// </summary>
        int Msec { get; set; }
        /// <summary>
        /// 加速度X軸[mg]：左右加速度
        /// </summary>
        int AccellLR { get; set; }
        /// <summary>
        /// 加速度Y軸[mg]：前後加速度
        /// </summary>
        int AccellFR { get; set; }
        /// <summary>
        /// 加速度Z軸[mg]：上下加速度
        /// </summary>
        int AccellTB { get; set; }
        /// <summary>
        /// 手動イベント(EcManualEvent))
        /// <para>null値許可</para>
        /// </summary>
        EcManualEvent ManualEvent { get; set; }
        /// <summary>
        /// 衝撃イベント(EcShockEvent))
        /// <para>null値許可</para>
        /// </summary>
        EcShockEvent ShockEvent { get; set; }
        /// <summary>
        /// ドライブアシストイベント(EcDriveAssist))
        /// <para>null値許可</para>
        /// </summary>
        EcDriveAssist DriveAssist { get; set; }
        /// <summary>
        /// 緊急停止イベント(EcEmergencyStop))
        /// <para>null値許可</para>
        /// </summary>
        EcEmergencyStop EmergencyStop { get; set; }
        /// <summary>
        /// 駐車衝撃(EcParkingShock))
        /// <para>null値許可</para>
        /// </summary>
        EcParkingShock ParkingShock { get; set; }
        /// <summary>
        /// 制限速度オーバー(EcSpeedOver))
        /// <para>null値許可</para>
        /// </summary>
        EcSpeedOver SpeedOver { get; set; }
        /// <summary>
        /// G加速度(str2)
        /// </summary>
        string GSensor { get; }
    }
}
