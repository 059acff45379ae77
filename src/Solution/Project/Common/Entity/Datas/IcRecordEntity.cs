using System;
using System.Collections.Generic;
using Milavel.General.ComFramework.Definitions;


namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>【HDRcompbase DataEntity層単体Entity】データ付属情報Entityクラスインターフェイス群</b>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public interface IcRecordEntity : Milavel.Solution.Common.Entity.Bases.IcEntity
    {
        #region プロパティ定義

        /// <summary>
        /// データファイル
        /// </summary>
        string DataFile { get; set; }
        /// <summary>
        /// 動画ファイル
        /// </summary>
        string MovieFile { get; set; }
        /// <summary>
        /// 動画サブファイル
        /// </summary>
        string SubMovieFile { get; set; }

        /// <summary>
        /// 機種区分(EcDataModel)
        /// </summary>
        EcDataModel DataModel { get; set; }
        /// <summary>
        /// データ種別(EcRecordEntityType)
        /// </summary>
        EcRecordEntityType DataType { get; set; }
        /// <summary>
        /// ファイルタイムスタンプ DateTime型
        /// </summary>
        DateTime Timestamp { get; set; }
        /// <summary>
        /// 開始時刻(HHmmss)(データ終了時刻が重複した場合閉じ込める後の値)
        /// </summary>
        DateTime StartTime { get; set; }
        /// <summary>
        /// 終了時刻(HHmmss)
        /// </summary>
        DateTime EndTime { get; set; }
        /// <summary>
        /// 年月日)
        /// </summary>
        DateTime Date { get; }
        /// <summary>
        /// 走行番号(行政区別)
        /// </summary>
        int RouteNo { get; set; }
        /// <summary>
        /// 1日の連番
        /// </summary>
        int Index { get; set; }
        /// <summary>
        /// 機器情報Entityクラス
        /// </summary>
        IcDeviceInfo DeviceInfo { get; set; }
        /// <summary>
        /// 付加情報リスト
        /// </summary>
        List<IcOptionData> OptionList { get; set; }
        /// <summary>
        /// 取得時刻[msec]
        /// </summary>
        TimeSpan Msec { get; set; }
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
        /// 点火ON時間(後付けにより走行時間とも呼びます)
        /// </summary>
        TimeSpan DriveTime { get; set; }
        /// <summary>
        /// 走行距離
        /// </summary>
        double Mileage { get; set; }

        #endregion

        /// <summary>
        /// 路線の存在チェック
        /// </summary>
        /// <param name="date"></param>
        /// <param name="RouteNo"></param>
        /// <returns></returns>
        bool CheckRoute(DateTime date, int RouteNo);

        /// <summary>
        /// レコード解析処理
        /// </summary>
        void CalcRecord();
    }
}
