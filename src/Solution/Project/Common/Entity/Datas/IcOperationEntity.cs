using System;
using System.Collections.Generic;

namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>運行情報エンティティ)</b>
    /// <para>運行情報データEntityクラスインターフェイス</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public interface IcOperationEntity : Milavel.Solution.Common.Entity.Bases.IcEntity
    {
        #region プロパティ定義
        /// <summary>
        /// 年月日
        /// </summary>
        DateTime Date { get; set; }
        /// <summary>
        /// G加速度(GSensor)
        /// </summary>
        string GSensor { get; set; }
        /// <summary>
        /// 急加速回数
        /// </summary>
        int AccelCount { get; set; }
        /// <summary>
        /// 急ハンドル回数
        /// </summary>
        int HandleCount { get; set; }
        /// <summary>
        /// 急ブレーキ回数
        /// </summary>
        int BrakeCount { get; set; }
        /// <summary>
        /// 制限速度オーバー回数
        /// </summary>
        int SpeedOverCount { get; set; }
        /// <summary>
        /// 手動イベント回数
        /// </summary>
        int ManualEventCount { get; set; }
        /// <summary>
        /// 衝撃イベント回数
        /// </summary>
        int ShockEventCount { get; set; }
        /// <summary>
        /// 緊急停止回数
        /// </summary>
        int EmergencyStopCount { get; set; }
        /// <summary>
        /// 最高速度
        /// </summary>
        int MaxSpeed { get; set; }
        /// <summary>
        /// 平均速度
        /// </summary>
        double AverageSpeed { get; set; }
        /// <summary>
        /// 稼働時間
        /// </summary>
        TimeSpan ActiveTime { get; set; }
        /// <summary>
        /// 点火ON時間(後付けにより走行時間とも呼びます)
        /// </summary>
        TimeSpan DriveTime { get; set; }
        /// <summary>
        /// 最長走行時間
        /// </summary>
        TimeSpan LongDriveTime { get; set; }
        /// <summary>
        /// 最長走行路線番号
        /// </summary>
        int LongDriveRouteNo { get; set; }

        /// <summary>
        /// 走行明細(運行情報)リスト
        /// </summary>
        List<IcOpeDetailEntity> OpeDetailList { get; set; }
        /// <summary>
        /// 走行距離
        /// </summary>
        double Mileage { get; set; }
        #endregion

        /// <summary>
        /// 開始時刻
        /// </summary>
        DateTime StartTime { get; set; }
        /// <summary>
        /// 終了時刻
        /// </summary>
        DateTime EndTime { get; set; }
        /// <summary>
        /// 営業時間
        /// </summary>
        TimeSpan BussinessTime { get; set; }
        /// <summary>
        /// 作業時間
        /// </summary>
        TimeSpan WorkingTime { get; set; }
        /// <summary>
        /// 停車時間
        /// </summary>
        TimeSpan IdlingTime { get; set; }
    }
}
