/*
 * Holds the totals for one operation: its day, start and end time, event counts, speeds, mileage
 * and several durations, plus a list of detail entities. Most setters simply store the new value;
 * the DateTime setters compare through CcDateTimeUtil.IsEquals first. The entity owns its detail
 * list: replacing the list or disposing the entity clears the list held until then and drops the
 * reference. A copy made by the copy constructor or Clone gets its own list object, but it takes
 * over the detail entries and all plain values from the source.
 */
using System;
using System.Collections.Generic;
using Milavel.General.ComFramework.Utils;
using Milavel.Solution.Common.Entity.Bases;
using Milavel.Solution.Common.Framework.Util;

namespace Milavel.Solution.Project.Common.Entity.Datas {
    /// <summary>
    /// 運行データ
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]  
    public class CcOperationEntity : AcEntity, IcOperationEntity {

        //日付
        private DateTime _date;
        //開始時刻
        private DateTime _startTime;
        //終了時刻
        private DateTime _endTime;
        //Gセンサ
        private string _gSensor;
        //加速回数
        private int _accelCount;
        //ハンドル回数
        private int _handleCount;
        //ブレーキ回数
        private int _brakeCount;
        //速度超過回数
        private int _speedOverCount;
        //手動イベント回数
        private int _manualEventCount;
        //衝撃イベント回数
        private int _shockEventCount;
        //緊急停止回数
        private int _emergencyStopCount;
        //平均速度
        private Double _averageSpeed;
        //最大速度
        private int _maxSpeed;
        //運転時間
        private TimeSpan _drivetime;
        //動態時間
        private TimeSpan _activetime;
        //走行距離
        private Double _mileage;
        //運行詳細リスト
        private List<IcOpeDetailEntity> _opeDetailList;
        //連続運転時間
        private TimeSpan _longDriveTime;
        //連続運転時間の行路番号
        private int _longDriveRouteNo;

        //拘束時間
        private TimeSpan _bussinessTime;
        //作業時間
        private TimeSpan _workingTime;
        //停止時間
        private TimeSpan _idlingTime;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CcOperationEntity( DateTime date ) {
            //インスタンスを初期化する
            InitializeInstance( date );
        }
        /// <summary>
        /// コピー・コンストラクタ
        /// </summary>
        /// <param name="source">複写元</param>
        public CcOperationEntity(CcOperationEntity source)
            : base( source ) {
            // Copies all values; the detail entries are copied into a new list.
            CloneInstance( source );
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcOperationEntity() {
            // The finalizer passes false, so DisposeCore below skips the detail list and goes
            // straight to the base class.
            Dispose(false);
        }

        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void DisposeCore(bool disposing) {
            // Only an explicit dispose clears and drops the detail list; after that OpeDetailList
            // returns null.
            if( disposing ) {
                TerminateInstance();
            }
            // The base class cleanup runs after this entity's own cleanup, on both the explicit
            // and the finalizer path.
            base.DisposeCore( disposing );
        }

        /// <summary>
        /// ディープディスコピー
        /// </summary>
        /// <returns></returns>
        public override object Clone() {
            // Builds the copy through the copy constructor, which passes this to the AcEntity copy
            // constructor and then to CloneInstance. The entries in the new detail list are the
            // same objects as in this one.
            return new CcOperationEntity( this );
        }

        /// <summary>
        /// 日付
        /// </summary>
        public DateTime Date {
            get { return _date; }
            set {
                DateTime dtime = value;
                // Equality is decided by CcDateTimeUtil.IsEquals rather than ==, so a value it
                // judges equal to the current one is not stored.
                if (!CcDateTimeUtil.IsEquals(dtime, _date)) {
                    _date = dtime;
                }
            }
        }
        /// <summary>
        /// Gセンサー
        /// </summary>
        public string GSensor {
            get { return _gSensor; }
            set {
                string argValue = value;
                // object.Equals counts two nulls as equal and accepts a null on either side
                // without throwing.
                if (!object.Equals(_gSensor, argValue)) {
                    _gSensor = argValue;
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
                // As in every count setter, the comparison only skips storing an identical value.
                // There is no range check, so negative counts are accepted.
                if (_accelCount != argValue) {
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
                if (_handleCount != argValue) {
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
                if (_brakeCount != argValue) {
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
                if (_speedOverCount != argValue) {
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
                if (_manualEventCount != argValue) {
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
                if (_shockEventCount != argValue) {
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
                if (_emergencyStopCount != argValue) {
                    _emergencyStopCount = argValue;
                }
            }
        }
        /// <summary>
        /// 最大速度
        /// </summary>
        public int MaxSpeed {
            get { return _maxSpeed; }
            set {
                int argValue = value;
                // A whole-number speed, unlike AverageSpeed, which is a Double.
                if (_maxSpeed != argValue) {
                    _maxSpeed = argValue;
                }
            }
        }
        /// <summary>
        /// 平均速度
        /// </summary>
        public Double AverageSpeed {
            get { return _averageSpeed; }
            set {
                Double argValue = value;
                // In this Double comparison NaN never equals itself, so a NaN value is always
                // stored.
                if (_averageSpeed != argValue) {
                    _averageSpeed = argValue;
                }
            }
        }
        /// <summary>
        /// 動態時間
        /// </summary>
        public TimeSpan ActiveTime {
            get { return _activetime; }
            set {
                TimeSpan argValue = value;
                if (_activetime != argValue) {
                    _activetime = argValue;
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
                if (_drivetime != argValue) {
                    _drivetime = argValue;
                }
            }
        }
        /// <summary>
        /// 運行詳細リスト
        /// </summary>
        public List<IcOpeDetailEntity> OpeDetailList {
            // Returns the live list, so callers add details by editing it. It is null after
            // dispose or after null has been assigned.
            get { return _opeDetailList; }
            set {
                // Clears the list currently held before a different one is taken. Anyone else holding
                // that list sees it emptied.
                if( ! object.ReferenceEquals( _opeDetailList, value ) ) {
                    DisposeOpeDetailList();
                }
                // Assigning the list already held skips the clearing, so its contents stay.
                _opeDetailList = value;
            }
        }
        /// <summary>
        /// 走行距離
        /// </summary>
        public Double Mileage {
            get { return _mileage; }
            set {
                Double argValue = value;
                if (_mileage != argValue) {
                    _mileage = argValue;
                }
            }
        }
        /// <summary>
        /// 連続運転時間
        /// </summary>
        public TimeSpan LongDriveTime {
            get { return _longDriveTime; }
            set {
                TimeSpan argValue = value;
                if (_longDriveTime != argValue) {
                    _longDriveTime = argValue;
                }
            }
        }
        /// <summary>
        /// 連続運転時間の行路番号
        /// </summary>
        public int LongDriveRouteNo {
            // Set separately from LongDriveTime; the two values are not checked against each
            // other.
            get { return _longDriveRouteNo; }
            set {
                int argValue = value;
                if (_longDriveRouteNo != argValue) {
                    _longDriveRouteNo = argValue;
                }
            }
        }
        /// <summary>
        /// 運行開始時刻
        /// </summary>
        public DateTime StartTime {
            get { return _startTime; }
            set {
                DateTime argValue = value;
                // Uses the same IsEquals comparison as Date.
                if( ! CcDateTimeUtil.IsEquals(argValue, _startTime) ) {
                    _startTime = argValue;
                }
            }
        }
        /// <summary>
        /// 運行終了時刻
        /// </summary>
        public DateTime EndTime {
            get { return _endTime; }
            set {
                DateTime argValue = value;
                // Uses the same IsEquals comparison as Date; EndTime starts at DateTime.MinValue
                // in a new entity.
                if( ! CcDateTimeUtil.IsEquals(argValue, _endTime) ) {
                    _endTime = argValue;
                }
            }
        }
        /// <summary>
        /// 拘束時間
        /// </summary>
        public TimeSpan BussinessTime {
            get { return _bussinessTime; }
            set {
                TimeSpan argValue = value;
                if (_bussinessTime != argValue) {
                    _bussinessTime = argValue;
                }
            }
        }
        /// <summary>
        /// 作業時間
        /// </summary>
        public TimeSpan WorkingTime {
            get { return _workingTime; }
            set {
                TimeSpan argValue = value;
                if (_workingTime != argValue) {
                    _workingTime = argValue;
                }
            }
        }
        /// <summary>
        /// 停止時間
        /// </summary>
        public TimeSpan IdlingTime {
            get { return _idlingTime; }
            set {
                TimeSpan argValue = value;
                if (_idlingTime != argValue) {
                    _idlingTime = argValue;
                }
            }
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance( DateTime date ) {
            // StartTime begins at DateTime.MaxValue and EndTime at DateTime.MinValue, so any real
            // time is earlier than the start and later than the end. The G sensor, the speeds, and
            // the long-drive, business, working and idling times are not set here and keep their
            // defaults: null, zero or TimeSpan.Zero.
            _date = date;           // 日付
            _startTime = DateTime.MaxValue;  // 開始時刻
            _endTime = DateTime.MinValue;    // 終了時刻
            _accelCount = 0;        // 加速回数
            _handleCount = 0;       // ハンドル回数
            _brakeCount = 0;        // ブレーキ回数
            _speedOverCount = 0;    // 速度超過回数
            _manualEventCount = 0;  // 手動イベント回数
            _shockEventCount = 0;   // 衝撃イベント回数
            _emergencyStopCount = 0;// 緊急停止回数
            _activetime = TimeSpan.Zero;    // 動態時間
            _drivetime = TimeSpan.Zero;     // 運転時間
            //距離計算用
            _mileage = 0;
            //運行詳細リスト
            _opeDetailList = CreateOpeDetailList();            
        }
        /// <summary>
        /// 複写インスタンス
        /// </summary>
        /// <param name="source"></param>
        private void CloneInstance(CcOperationEntity source) {
            // Reads through the source's public getters. StartTime and EndTime are taken as they
            // are, including the MaxValue/MinValue start values of a source that never had times
            // set.
            _date = source.Date;               // 日付
            _startTime = source.StartTime;     // 開始時刻
            _endTime = source.EndTime;         // 終了時刻
            _gSensor = source.GSensor;
            _averageSpeed = source.AverageSpeed;
            _maxSpeed = source.MaxSpeed;
            _drivetime = source.DriveTime;
            _activetime = source.ActiveTime;
            _longDriveTime = source.LongDriveTime;
            _longDriveRouteNo = source.LongDriveRouteNo;
            _bussinessTime = source.BussinessTime;
            _workingTime = source.WorkingTime;
            _idlingTime = source.IdlingTime;
            _accelCount = source.AccelCount;        // 加速回数
            _handleCount = source.HandleCount;       // ハンドル回数
            _brakeCount = source.BrakeCount;        // ブレーキ回数
            _accelCount = source.AccelCount;        // 加速回数
            _handleCount = source.HandleCount;       // ハンドル回数
            _speedOverCount = source.SpeedOverCount;    // 速度超過回数
            _manualEventCount = source.ManualEventCount;  // 手動イベント回数
            _shockEventCount = source.ShockEventCount;   // 衝撃イベント回数
            _emergencyStopCount = source.EmergencyStopCount;// 緊急停止回数
            _mileage = source.Mileage;
            // Copies the source's detail entries into a new list, so disposing either entity
            // leaves the other's list intact.
            _opeDetailList = ( source.OpeDetailList == null ) ? null : new List<IcOpeDetailEntity>( source.OpeDetailList );
        }
        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance() {
            // The detail entities themselves are not disposed here; the list is only cleared and
            // dropped.
            DisposeOpeDetailList();
        }

        /// <summary>
        /// 運行詳細リスト生成
        /// </summary>
        /// <returns></returns>
        private List<IcOpeDetailEntity> CreateOpeDetailList() {
            // Returns a new empty list on each call, so every new entity starts with its own list.
            return new List<IcOpeDetailEntity>();
        }
        /// <summary>
        /// 運行詳細リスト解放処理
        /// </summary>
        private void DisposeOpeDetailList() {
            // The null check means a second call, or a dispose after null was assigned, does
            // nothing more.
            if( ! CgInstanceUtil.IsNull( _opeDetailList ) ) {
                _opeDetailList.Clear();
                _opeDetailList = null;
            }
        }
    }
}
