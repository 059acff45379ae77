/*
 * Describes one recorded data file: its file names, data model, timestamp, route number, index and
 * type, a device info object, and the ordered list of option samples. CalcRecord walks the sample
 * list once and derives event counts, maximum speed, the largest elapsed time, driving time,
 * mileage and average speed into the record's own fields. The entity owns its device info and
 * option list: replacing either one first releases the one held before, and disposing the entity
 * releases both. The copy constructor clones the device info and copies the list object, but the
 * option samples inside the list are shared with the source.
 */
using System;
using System.Collections.Generic;
using Milavel.Solution.Common.Entity.Bases;
using Milavel.Solution.Common.Framework.Util;
using Milavel.General.ComFramework.Utils;

namespace Milavel.Solution.Project.Common.Entity.Datas {
    /// <summary>
    /// データレコード・エンティティ
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]  
    public class CcRecordEntity : AcEntity, IcRecordEntity {

        //データファイル名
        private string _dataFile;
        //動画ファイル名
        private string _movieFile;
        /// <summary>
        /// Name of the second movie file; unlike the data file name, it starts as null.
        /// </summary>
        private string _subMovieFile;
        //データモデル
        private EcDataModel _dataModel;
        //記録時間
        private DateTime _timestamp;
        //ルート番号
        private int _routeNo;
        //DBインデックス
        private int _index;
        //データ種別
        private EcRecordEntityType _dataType;
        //デバイス情報
        private IcDeviceInfo _deviceInfo;
        //デバイス・オプションリスト
        private List<IcOptionData> _optionList;

        //収集記録
        //運行開始時刻
        private DateTime _start;
        //運行終了時刻
        private DateTime _end;
        //加速回数
        private int _accelCount = 0;
        //ハンドル回数
        private int _handleCount = 0;
        //ブレーキ回数
        private int _brakeCount = 0;
        //速度超過回数
        private int _speedOverCount = 0;
        //手動イベント回数
        private int _manualEventCount = 0;
        //衝撃イベント回数
        private int _shockEventCount = 0;
        //緊急停止回数
        private int _emergencyStopCount = 0;
        //最大速度
        private int _maxSpeed = 0;
        //平均速度
        private double _averageSpeed = 0;
        //運転時間
        private TimeSpan _drivetime = TimeSpan.Zero;
        //走行距離
        private double _mileage = 0;
        //運行時間
        private TimeSpan _msec = TimeSpan.Zero;

        /// <summary>
        /// デフォルト・コンストラクタ
        /// </summary>
        public CcRecordEntity() {
            // Sets defaults for the file, model, time, route, index, type, device and list
            // members; the counts and totals come from their field initializers.
            InitializeInstance();
        }
        /// <summary>
        /// コピー・コンストラクタ
        /// </summary>
        /// <param name="source">複写元</param>
        public CcRecordEntity(CcRecordEntity source)
            : base( source ) {
            // The copy gets its own clone of the device info and its own list. The IcOptionData
            // entries in that list are the same objects as in the source.
            CloneInstance( source );
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcRecordEntity() {
            // Passes false, so the device info and the option list are not released on this path.
            Dispose(false);
        }

        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void DisposeCore(bool disposing) {
            // An explicit dispose releases the device info and the option list before the base
            // class cleanup; afterwards OptionList reads null.
            if( disposing ) {
                TerminateInstance();
            }
            base.DisposeCore( disposing );
        }

        /// <summary>
        /// ディープディスコピー
        /// </summary>
        /// <returns></returns>
        public override object Clone() {
            return new CcRecordEntity( this );
        }

        /// <summary>
        /// データファイル
        /// </summary>
        public string DataFile {
            get { return _dataFile;  }
            set {
                string argValue = value;
                // Strings are compared by value, so an equal string held in a different instance
                // is not stored.
                if( _dataFile != argValue ) {
                    _dataFile = argValue;
                }
            }
        }
        /// <summary>
        /// 動画ファイル
        /// </summary>
        public string MovieFile {
            get { return _movieFile;  }
            set {
                string argValue = value;
                if( _movieFile != argValue ) {
                    _movieFile = argValue;
                }
            }
        }
        /// <summary>
        /// サブ動画ファイル
        /// </summary>
        public string SubMovieFile {
            get { return _subMovieFile; }
            set {
                string argValue = value;
                if (_subMovieFile != argValue) {
                    _subMovieFile = argValue;
                }
            }
        }

        /// <summary>
        /// データモデル
        /// </summary>
        public EcDataModel DataModel {
            get { return _dataModel;  }
            set {
                EcDataModel argValue = value;
                if( _dataModel != argValue ) {
                    _dataModel = argValue;
                }
            }
        }
        /// <summary>
        /// 記録データ種別
        /// </summary>
        public EcRecordEntityType DataType {
            get{ return _dataType; }
            set {
                EcRecordEntityType argValue = value;
                if( _dataType != argValue ) {
                    _dataType = argValue;
                }
            }
        }
        /// <summary>
        /// 記録時間
        /// </summary>
        public DateTime Timestamp {
            get { return _timestamp; }
            set {
                DateTime argValue = value;
                // Compared through CcDateTimeUtil.IsEquals; the Date property below is derived
                // from this value.
                if( ! CcDateTimeUtil.IsEquals( _timestamp, argValue ) ) {
                    _timestamp = value;
                }
            }
        }
        /// <summary>
        /// 記録年月日
        /// </summary>
        public DateTime Date {
            get {
                // Drops the time of day; CheckRoute compares against this value.
                return _timestamp.Date;
            }
        }

        /// <summary>
        /// 運行開始時刻
        /// </summary>
        public DateTime StartTime {
            get { return _start; }
            set {
                DateTime argValue = value;
                // StartTime and EndTime are plain stored values; CalcRecord neither reads nor sets
                // them.
                if( ! CcDateTimeUtil.IsEquals( _start, argValue ) ) {
                    _start = value;
                }
            }
        }
        /// <summary>
        /// 運行終了時刻
        /// </summary>
        public DateTime EndTime {
            get { return _end; }
            set {
                DateTime argValue = value;
                if( ! CcDateTimeUtil.IsEquals( _end, argValue ) ) {
                    _end = value;
                }
            }
        }

        /// <summary>
        /// 行路番号（DMS収集時）
        /// </summary>
        public int RouteNo {
            get { return _routeNo; }
            set {
                int argValue = value;
                if( _routeNo != argValue ) {
                    _routeNo = argValue;
                }
            }
        }
        /// <summary>
        /// 記録番号（DMS収集時）
        /// </summary>
        public int Index {
            get { return _index; }
            set {
                int argValue = value;
                if( _index != argValue ) {
                    _index = argValue;
                }
            }
        }

        /// <summary>
        /// デバイス情報
        /// </summary>
        public IcDeviceInfo DeviceInfo {
            get { return _deviceInfo; }
            set {
                // The device info held so far is passed to CgInstanceUtil.Dispose before the new
                // value is stored.
                CgInstanceUtil.Dispose<IcDeviceInfo>( ref _deviceInfo );
                _deviceInfo = value;
            }
        }
        /// <summary>
        /// デバイス・オプションリスト
        /// </summary>
        public List<IcOptionData> OptionList {
            // The live list that CalcRecord and ToString iterate. Entries must stay in sample
            // order, because CalcRecord treats neighbouring entries as consecutive samples.
            get { return _optionList; }
            set {
                // Clears the current list before a different one is taken. Any other holder of
                // that list instance sees it emptied.
                if( ! object.ReferenceEquals( _optionList, value ) ) {
                    DisposeOptionList();
                }
                // Assigning the list already held keeps its contents.
                _optionList = value;
            }
        }

        /// <summary>
        /// 運行時間
        /// </summary>
        public TimeSpan Msec {
            // CalcRecord sets this to the largest AccelerationData.Msec it has seen, as a
            // TimeSpan.
            get { return _msec; }
            set {
                TimeSpan argValue = value;
                if( _msec != argValue ) {
                    _msec = argValue;
                }
            }
        }
        /// <summary>
        /// 加速回数
        /// </summary>
        public int AccelCount {
            get { return _accelCount; }
            set {
                int argValue = value;
                if( _accelCount != argValue ) {
                    _accelCount = argValue;
                }
            }
        }
        /// <summary>
        /// ハンドル回数
        /// </summary>
        public int HandleCount {
            get { return _handleCount; }
            set {
                int argValue = value;
                if( _handleCount != argValue ) {
                    _handleCount = argValue;
                }
            }
        }
        /// <summary>
        /// ブレーキ回数
        /// </summary>
        public int BrakeCount {
            get { return _brakeCount; }
            set {
                int argValue = value;
                if( _brakeCount != argValue ) {
                    _brakeCount = argValue;
                }
            }
        }
        /// <summary>
        /// 速度超過回数
        /// </summary>
        public int SpeedOverCount {
            get { return _speedOverCount; }
            set {
                int argValue = value;
                if( _speedOverCount != argValue ) {
                    _speedOverCount = argValue;
                }
            }
        }
        /// <summary>
        /// 手動イベント回数
        /// </summary>
        public int ManualEventCount {
            get { return _manualEventCount; }
            set {
                int argValue = value;
                if( _manualEventCount != argValue ) {
                    _manualEventCount = argValue;
                }
            }
        }
        /// <summary>
        /// 衝撃イベント回数
        /// </summary>
        public int ShockEventCount {
            get { return _shockEventCount; }
            set {
                int argValue = value;
                if( _shockEventCount != argValue ) {
                    _shockEventCount = argValue;
                }
            }
        }
        /// <summary>
        /// 緊急停止回数
        /// </summary>
        public int EmergencyStopCount {
            get { return _emergencyStopCount; }
            set {
                int argValue = value;
                if( _emergencyStopCount != argValue ) {
                    _emergencyStopCount = argValue;
                }
            }
        }
        /// <summary>
        /// 最大速度
        /// </summary>
        public int MaxSpeed {
            // CalcRecord only raises this value and never lowers it.
            get { return _maxSpeed; }
            set {
                int argValue = value;
                if( _maxSpeed != argValue ) {
                    _maxSpeed = argValue;
                }
            }
        }
        /// <summary>
        /// 平均速度
        /// </summary>
        public double AverageSpeed {
            // CalcRecord writes this as the mileage divided by the driving hours.
            get { return _averageSpeed; }
            set {
                double argValue = value;
                if( _averageSpeed != argValue ) {
                    _averageSpeed = argValue;
                }
            }
        }
        /// <summary>
        /// 運転時間
        /// </summary>
        public TimeSpan DriveTime {
            get { return _drivetime; }
            set {
                TimeSpan argValue = value;
                if( _drivetime != argValue ) {
                    _drivetime = argValue;
                }
            }
        }
        /// <summary>
        /// 走行距離
        /// </summary>
        public double Mileage {
            get { return _mileage; }
            set {
                double argValue = value;
                if( _mileage != argValue ) {
                    _mileage = argValue;
                }
            }
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance() {
            //データファイル名
            _dataFile = "";
            //データモデル
            _dataModel = EcDataModel.HDR352;
            //記録時間
            _timestamp = DateTime.MinValue;
            //ルート番号
            _routeNo = 0;
            //記録番号
            _index = 0;
            //データ種別
            _dataType = EcRecordEntityType.M;
            // デバイス情報
            _deviceInfo = CreateDeviceInfo();
            //デバイス・オプションリスト
            _optionList = CreateOptionList();
        }
        /// <summary>
        /// 複写インスタンス
        /// </summary>
        /// <param name="source"></param>
        private void CloneInstance(CcRecordEntity source) {
            //データファイル名
            _dataFile = source.DataFile;
            //動画ファイル名
            _movieFile = source.MovieFile;
            _subMovieFile = source.SubMovieFile;
            //データモデル
            _dataModel = source.DataModel;
            //記録時間
            _timestamp = source.Timestamp;
            //ルート番号
            _routeNo = source.RouteNo;
            //記録番号
            _index = source.Index;
            //データ種別
            _dataType = source.DataType;
            // デバイス情報
            _deviceInfo = source.DeviceInfo == null ? null : (IcDeviceInfo)source.DeviceInfo.Clone();
            //デバイス・オプションリスト
            _optionList = source._optionList == null ? null : new List<IcOptionData>(source._optionList);

            //収集記録
            _start = source.StartTime;
            // The derived results are copied too, so a CalcRecord run on the copy adds onto these
            // values rather than starting from zero.
            _end = source.EndTime;
            _accelCount = source.AccelCount;
            _handleCount = source.HandleCount;
            _brakeCount = source.BrakeCount;
            _speedOverCount = source.SpeedOverCount;
            _manualEventCount = source.ManualEventCount;
            _shockEventCount = source.ShockEventCount;
            _emergencyStopCount = source.EmergencyStopCount;
            _maxSpeed = source.MaxSpeed;
            _averageSpeed = source.AverageSpeed;
            _drivetime = source.DriveTime;
            _mileage = source.Mileage;
            _msec = source.Msec;
        }
        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance() {
            // Releases the device info first, then the option list. Only the list object is
            // cleared; the option entries are not disposed.
            DisposeDeviceInfo();
            DisposeOptionList();
        }

        /// <summary>
        /// デバイス情報インスタンス生成
        /// </summary>
        /// <returns></returns>
        private IcDeviceInfo CreateDeviceInfo() {
            // Each new record gets its own CcDeviceInfo, so DeviceInfo is non-null until it is
            // replaced or disposed.
            return new CcDeviceInfo();
        }
        /// <summary>
        /// デバイス・オプションリストインスタンス生成
        /// </summary>
        /// <returns></returns>
        private List<IcOptionData> CreateOptionList() {
            return new List<IcOptionData>();
        }
        /// <summary>
        /// デバイス情報解放処理
        /// </summary>
        private void DisposeDeviceInfo() {
            CgInstanceUtil.Dispose<IcDeviceInfo>( ref _deviceInfo );
        }
        /// <summary>
        /// デバイス・オプションリスト解放処理
        /// </summary>
        private void DisposeOptionList() {
            // The null check makes repeated calls harmless. Clear removes the references without
            // disposing the IcOptionData entries.
            if( ! CgInstanceUtil.IsNull( _optionList ) ) {
                _optionList.Clear();
                _optionList = null;
            }
        }

        /// <summary>
        /// 指定の日時と経路か判定を行います
        /// </summary>
        /// <param name="date"></param>
        /// <param name="RouteNo"></param>
        /// <returns></returns>
        public bool CheckRoute( DateTime date, int RouteNo ) {
            // Returns true only when both the day and the route number match. Date has no time
            // part, so a date argument with a time of day other than midnight never matches. The
            // parameter named RouteNo is compared with the property this.RouteNo.
            bool rBool = true;
            if( ! this.Date.Equals( date ) ) {
                rBool = false;
            }
            if( RouteNo != this.RouteNo ) {
                rBool = false;
            }
            return rBool;
        }

        /// <summary>
        /// レコード情報を算出する
        /// </summary>
        public void CalcRecord() {
            //経過時間計算用
            int upper = 0;

            //手動イベント結果判定用フラグ
            bool manualevent = false;
            //衝撃イベント結果判定用フラグ
            bool shockevent = false;
            //緊急イベント結果判定用フラグ
            bool emergencyevent = false;
            //速度超過結果判定用フラグ
            bool speedover = false;
            //加速結果判定用フラグ
            EcDriveAssist rDriveassistbefore = EcDriveAssist.None;

            // Samples are walked in list order, and each flag below carries state from one sample
            // to the next, so reordering the list changes the counts. Each entry's
            // AccelerationData and GpsData are read without a null check, and a null option list
            // makes the foreach throw. Counts, maximum speed, elapsed time, driving time and
            // mileage are added to whatever the fields already hold; nothing is reset at the
            // start.
            foreach( IcOptionData cOption in this._optionList ) {

#region "運転記録の算出"
                //加速イベント結果判定
                switch( cOption.AccelerationData.DriveAssist ) {
                    // A run of consecutive samples with the same assist kind counts once. Example:
                    // Acceleration, Acceleration, None, Acceleration gives 2. Acceleration
                    // followed directly by Brake counts one of each, because the kinds differ.
                    case EcDriveAssist.Acceleration:
                        if(rDriveassistbefore != EcDriveAssist.Acceleration){
                            _accelCount++;
                        }
                        rDriveassistbefore = EcDriveAssist.Acceleration;
                        break;
                    case EcDriveAssist.Handle:
                        if (rDriveassistbefore != EcDriveAssist.Handle) {
                            _handleCount++;
                        }
                        rDriveassistbefore = EcDriveAssist.Handle;
                        break;
                    case EcDriveAssist.Brake:
                        if (rDriveassistbefore != EcDriveAssist.Brake) {
                            _brakeCount++;
                        }
                        rDriveassistbefore = EcDriveAssist.Brake;
                        break;
                    // Any other value ends the run, so the next Acceleration, Handle or Brake
                    // sample counts again.
                    default:
                        rDriveassistbefore = EcDriveAssist.None;
                        break;
                }

                //手動イベント結果判定
                switch( cOption.AccelerationData.ManualEvent ) {
                    // Detect arms the flag, and a later Manual counts once and disarms it.
                    // Example: Detect, Manual, Manual counts 1. Detect, None, Manual counts 0,
                    // because None disarms. Any value not listed here leaves the flag as it is.
                    case EcManualEvent.Detect :
                        manualevent = true;
                        break;
                    case EcManualEvent.Manual :
                        if( manualevent ) {
                            _manualEventCount++;
                            manualevent = false;
                        }
                        break;
                    case EcManualEvent.None:
                        manualevent = false;
                        break;
                }

                //衝撃イベント結果判定
                switch (cOption.AccelerationData.ShockEvent) {
                    // Here the counting case comes first in the code: an X, Y or Z sample arms the
                    // flag and a following Shock sample counts it. Example: Z, Shock, Shock counts
                    // 1, and a Shock with no axis sample before it counts 0.
                    case EcShockEvent.Shock:
                        if (shockevent) {
                            _shockEventCount++;
                            shockevent = false;
                        }
                        break;
                    case EcShockEvent.Y:
                    case EcShockEvent.X:
                    case EcShockEvent.Z:
                        shockevent = true;
                        break;
                    case EcShockEvent.None:
                        shockevent = false;
                        break;
                }

                //緊急停止結果判定
                switch( cOption.AccelerationData.EmergencyStop ) {
                    // Follows the same arm-then-count pattern as the manual event: Detect arms,
                    // Emergency counts once, None disarms.
                    case EcEmergencyStop.Detect :
                        emergencyevent = true;
                        break;
                    case EcEmergencyStop.Emergency :
                        if( emergencyevent ) {
                            _emergencyStopCount++;
                            emergencyevent = false;
                        }
                        break;
                    case EcEmergencyStop.None :
                        emergencyevent = false;
                        break;
                }

                //速度超過結果判定
                switch( cOption.AccelerationData.SpeedOver ) {
                    // Counts the start of each over-speed stretch: Detect counts only when the
                    // flag is clear, and None clears it. Example: Detect, Detect, None, Detect
                    // counts 2.
                    case EcSpeedOver.Detect :
                        if( !speedover) {
                            _speedOverCount++;
                            speedover = true;
                        }
                        break;
                    case EcSpeedOver.None:
                        speedover = false;
                        break;
                }
#endregion

                //最高速度判定
                if (_maxSpeed < cOption.GpsData.Speed) {
                    _maxSpeed = cOption.GpsData.Speed;
                }
                //運行時間判定
                if( _msec.TotalMilliseconds < cOption.AccelerationData.Msec ) {
                    _msec = TimeSpan.FromMilliseconds( cOption.AccelerationData.Msec );
                }

                //運転時間算出
                int spmsec = cOption.AccelerationData.Msec - upper;
                if( spmsec > 0 ) {
                    // The interval counts only when this sample is marked as driving, and it is
                    // paired with this sample's speed. Example: samples at 1000 ms with speed 36
                    // and at 2000 ms with speed 72, both driving, add 2 s of driving time and 36 ×
                    // 1/3600 + 72 × 1/3600 = 0.01 + 0.02 = 0.03 to the mileage.
                    if( cOption.GpsData.IsDrive ) {
                        TimeSpan tspmsec = TimeSpan.FromMilliseconds(spmsec);

                        //運転時間
                        _drivetime += tspmsec;
                        //走行距離
                        _mileage += ( cOption.GpsData.Speed ) * tspmsec.TotalHours;
                    }
                }

                //差分時間取り込み
                upper = cOption.AccelerationData.Msec;
            };
            // Mileage per driving hour over the accumulated totals. With the example above this is
            // 0.03 / (2/3600) = 54.
            _averageSpeed = _mileage / _drivetime.TotalHours;
        }

        /// <summary>
        /// 文字列表記する
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            string rTemp = "";
            // One line each: the timestamp, then the device info, then one line per option sample.
            rTemp += "時間:" + CgDateTimeUtil.ToString(_timestamp, EgDateTimeFormat.YYYY2MM2DD_24HH6MM6SS) + "\n";
            rTemp += _deviceInfo.ToString() + "\n";
            // The foreach casts each entry to CcOptionData, so the list may only hold that class
            // here; any other IcOptionData implementation throws InvalidCastException.
            foreach (CcOptionData rOption in _optionList) {                
                rTemp += rOption.ToString() + "\n";
            }
            return rTemp;
        }
    }
}
