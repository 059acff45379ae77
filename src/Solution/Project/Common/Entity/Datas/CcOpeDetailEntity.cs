/*
 * Holds one trip's summary: a route number, start and end times, a preformatted maximum G-sensor
 * text, seven event counters, average and maximum speed, drive and active time, and mileage. The
 * constructor resets the times, counters, durations and mileage. The copy constructor that Clone
 * uses copies every field. TimeDetail formats the start and end as a single range string. Every
 * setter assigns only on change, and DateTime comparison is delegated to CcDateTimeUtil.IsEquals.
 */
namespace Milavel.Solution.Project.Common.Entity.Datas {
    using System;
    using System.Runtime.InteropServices;
    using Milavel.Solution.Common.Entity.Bases;
    using Milavel.Solution.Common.Framework.Util;
    using Milavel.General.ComFramework.Utils;

    /// <summary>
    /// DTエンティティ(運行情報)
    /// </summary>
    [ComVisible(true)]
    public class CcOpeDetailEntity : AcEntity, IcOpeDetailEntity
    {
        /// <summary>
        /// This field is not reset in InitializeInstance.
        /// </summary>
        private int _routeNo;
        /// <summary>
        /// Start and end begin at opposite extremes (MaxValue and MinValue), so until they are set
        /// the start lies after the end.
        /// </summary>
        private DateTime _startTime;
        private DateTime _endTime;
        /// <summary>
        /// The trip's maximum G value as preformatted text, used only for HTML display.
        /// CloneInstance copies it.
        /// </summary>
        private string _gSensor;
        /// <summary>
        /// Each event counter starts at 0 and has a plain setter; nothing in this class increments
        /// them.
        /// </summary>
        private int _accelCount;        // 急加速回数

        private int _handleCount;       // 急ハンドル回数
        private int _brakeCount;        // 急ブレーキ回数
        private int _speedOverCount;    // 速度超過回数
        private int _manualEventCount;  // 手動検出回数
        private int _shockEventCount;   // 衝撃検出回数
        private int _emergencyStopCount;  // 緊急録画停止回数
        /// <summary>
        /// These speed fields are not reset by InitializeInstance.
        /// </summary>
        private double _averageSpeed;     // 平均速度
        private int _maxSpeed;            // 最高速度
        /// <summary>
        /// Durations start at TimeSpan.Zero; ActiveTime and DriveTime are independent values, and
        /// nothing checks that one fits inside the other.
        /// </summary>
        private TimeSpan _drivetime;        // 走行時間
        private TimeSpan _activetime;       // 稼働時間
        /// <summary>
        /// Starts at 0.0 and is held as a double.
        /// </summary>
        private double _mileage;            // 走行距離（km）

		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcOpeDetailEntity()
        {
            // The finalizer requests disposal with false, the flag value under which DisposeCore
            // skips TerminateInstance.
            Dispose(false);
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing">リソース解放フラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            // TerminateInstance runs only when the flag is true.
            if (disposing) {
                TerminateInstance();
            }
            // Base cleanup runs whatever the flag.
            base.DisposeCore(disposing);
        }

        // コンストラクタ====================================================
        /// <summary>
		/// コンストラクタ
		/// </summary>
		public CcOpeDetailEntity()
        {
            // A fresh instance therefore reports RouteNo 0 and zero average and maximum speeds.
            InitializeInstance();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="source">複製対象</param>
        public CcOpeDetailEntity(CcOpeDetailEntity source) : base(source)
        {
            // Copies the route number, start and end times, G-sensor text, counters, times,
            // speeds and mileage.
            CloneInstance(source);
        }

        // プロパティ===================================================

        /// <summary>
        /// 便
        /// </summary>
        public int RouteNo
        {
            // Any int is accepted; 0 is the value of an instance that was never assigned a route.
            set
            {
                int temp = value;
                // The guard only skips writing an identical value; every value-type setter here
                // works the same way.
                if (_routeNo != temp)
                {
                    _routeNo = temp;
                }
            }
            get
            {
                return _routeNo;
            }
        }

        /// <summary>
        /// 開始時刻
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                // CcDateTimeUtil.IsEquals decides whether the new start counts as a change; when
                // it reports equal, the earlier value stays.
                if (!CcDateTimeUtil.IsEquals(value, _startTime))
                {
                    _startTime = value;
                }
            }
        }

        /// <summary>
        /// 終了時刻
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                // The same IsEquals rule applies to the end time.
                if (!CcDateTimeUtil.IsEquals(value, _endTime))
                {
                    _endTime = value;
                }
            }
        }

        /// <summary>
        /// 加速度センサ値(MAX値:HTML表示のみ対象)
        /// </summary>
        public string GSensor
        {
            set
            {
                string temp = value;
                // object.Equals compares content and allows null, so GSensor can be set back to
                // null.
                if (!object.Equals(_gSensor, temp))
                {
                    _gSensor = temp;
                }
            }
            get
            {
                // Returns null on a fresh instance, because the constructor leaves _gSensor unset.
                return _gSensor;
            }
        }

        /// <summary>
        /// 急加速回数
        /// </summary>
        public int AccelCount
        {
            set
            {
                int temp = value;
                // Counters take any int, including negatives; no range is checked.
                if (_accelCount != temp)
                {
                    _accelCount = temp;
                }
            }
            get
            {
                return _accelCount;
            }
        }

        /// <summary>
        /// 急ハンドル回数
        /// </summary>
        public int HandleCount
        {
            set
            {
                int temp = value;
                if (_handleCount != temp)
                {
                    _handleCount = temp;
                }
            }
            get
            {
                return _handleCount;
            }
        }

        /// <summary>
        /// 急ブレーキ回数
        /// </summary>
        public int BrakeCount
        {
            set
            {
                int temp = value;
                if (_brakeCount != temp)
                {
                    _brakeCount = temp;
                }
            }
            get
            {
                return _brakeCount;
            }
        }

        /// <summary>
        /// 速度超過回数
        /// </summary>
        public int SpeedOverCount
        {
            set
            {
                int temp = value;
                if (_speedOverCount != temp)
                {
                    _speedOverCount = temp;
                }
            }
            get
            {
                return _speedOverCount;
            }
        }

        /// <summary>
        /// 手動検出回数
        /// </summary>
        public int ManualEventCount
        {
            set
            {
                int temp = value;
                if (_manualEventCount != temp)
                {
                    _manualEventCount = temp;
                }
            }
            get
            {
                return _manualEventCount;
            }
        }

        /// <summary>
        /// 衝撃検出回数
        /// </summary>
        public int ShockEventCount
        {
            set
            {
                int temp = value;
                if (_shockEventCount != temp)
                {
                    _shockEventCount = temp;
                }
            }
            get
            {
                return _shockEventCount;
            }
        }

        /// <summary>
        /// 緊急録画停止回数
        /// </summary>
        public int EmergencyStopCount
        {
            set
            {
                int temp = value;
                if (_emergencyStopCount != temp)
                {
                    _emergencyStopCount = temp;
                }
            }
            get
            {
                return _emergencyStopCount;
            }
        }

        /// <summary>
        /// 最高速度
        /// </summary>
        public int MaxSpeed
        {
            set
            {
                int temp = value;
                // MaxSpeed is an int while AverageSpeed is a double, and no relation between them
                // is enforced.
                if (_maxSpeed != temp)
                {
                    _maxSpeed = temp;
                }
            }
            get
            {
                return _maxSpeed;
            }
        }

        /// <summary>
        /// 平均速度
        /// </summary>
        public double AverageSpeed
        {
            set
            {
                double temp = value;
                // Doubles are compared with !=; assigning NaN always writes, since NaN is unequal
                // to itself.
                if (_averageSpeed != temp)
                {
                    _averageSpeed = temp;
                }
            }
            get
            {
                return _averageSpeed;
            }
        }

        /// <summary>
        /// 稼働時間
        /// </summary>
        public TimeSpan ActiveTime
        {
            get
            {
                return _activetime;
            }
            set
            {
                TimeSpan temp = value;
                // TimeSpan values compare by tick count, so equal durations built in different
                // ways count as the same.
                if (_activetime != temp)
                {
                    _activetime = temp;
                }
            }
        }

        /// <summary>
        /// 走行時間
        /// </summary>
        public TimeSpan DriveTime
        {
            get
            {
                return _drivetime;
            }
            set
            {
                TimeSpan temp = value;
                // DriveTime and ActiveTime accept negative spans; nothing here rejects them.
                if (_drivetime != temp)
                {
                    _drivetime = temp;
                }
            }
        }

        /// <summary>
        /// 走行距離（ｋｍ）
        /// </summary>
        public double Mileage
        {
            set
            {
                double temp = value;
                if (_mileage != temp)
                {
                    _mileage = temp;
                }
            }
            get
            {
                return _mileage;
            }
        }

        /// <summary>
        /// 開始終了時刻
        /// </summary>
        public string TimeDetail
        {
            get
            {
                // Both ends go through CgDateTimeUtil.ToString with EgDateTimeFormat.HH6MM and are
                // joined with "-"; on a fresh instance, that means formatting DateTime.MaxValue
                // and DateTime.MinValue.
                return CgDateTimeUtil.ToString(_startTime, EgDateTimeFormat.HH6MM) + "-" + CgDateTimeUtil.ToString(_endTime, EgDateTimeFormat.HH6MM);
            }
        }
        
        /// <summary>
        /// クローンを生成して取得
        /// </summary>
        /// <returns>クローン</returns>
        public override object Clone()
        {
            // The clone shares only immutable values with the source, namely value types and the
            // G-sensor string, so edits to one leave the other unchanged.
            return new CcOpeDetailEntity(this);
        }

        #region プライベートメソッド：リソースの取得/解放
        /// <summary>
        /// メンバの初期化
        /// </summary>
        private void InitializeInstance()
        {
            // A MaxValue start and a MinValue end mean any real time is earlier than the initial
            // start and later than the initial end.
            _startTime = DateTime.MaxValue;
            _endTime = DateTime.MinValue;
            _accelCount = 0;
            _handleCount = 0;
            _brakeCount = 0;
            _speedOverCount = 0;
            _manualEventCount = 0;
            _shockEventCount = 0;
            _emergencyStopCount = 0;
            // Durations reset to zero and mileage to 0.0, so the trip is empty apart from the
            // fields this method leaves untouched.
            _activetime = TimeSpan.Zero;
            _drivetime = TimeSpan.Zero;
            _mileage = 0d;
        }

        /// <summary>
        /// クローンを生成する
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        private void CloneInstance(CcOpeDetailEntity source)
        {
            // All fields listed below are copied, including the route, the time span, the
            // G-sensor text and the speeds.
            _routeNo = source.RouteNo;
            // The times are read through the source's properties and written straight to the
            // fields, bypassing the IsEquals check in the setters.
            _startTime = source.StartTime;
            _endTime = source.EndTime;
            _gSensor = source.GSensor;
            _averageSpeed = source.AverageSpeed;
            _maxSpeed = source.MaxSpeed;
            _accelCount = source.AccelCount;
            _handleCount = source.HandleCount;
            _brakeCount = source.BrakeCount;
            _speedOverCount = source.SpeedOverCount;
            _manualEventCount = source.ManualEventCount;
            _shockEventCount = source.ShockEventCount;
            _emergencyStopCount = source.EmergencyStopCount;
            _activetime = source.ActiveTime;
            _drivetime = source.DriveTime;
            _mileage = source.Mileage;
        }

        /// <summary>
        /// メンバの終了処理
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
