/*
 * Holds one acceleration-sensor record: a millisecond time, three integer axis values and six
 * detection enums, plus per-model byte sizes of the record. Instances start zeroed with every
 * event set to None. Clone copies them field by field through the copy constructor. An instance
 * renders either as a compact G-sensor string or as a multi-line text dump. GetByteSize is static
 * and independent of any instance; it maps a data model to the record length, or to 0 for models
 * it does not list.
 */
namespace Milavel.Solution.Project.Common.Entity.Datas {
    using System.Runtime.InteropServices;
    using Milavel.Solution.Common.Entity.Bases;

    /// <summary>
    /// DTエンティティ(加速度センサー情報)
    /// </summary>
    [ComVisible(true)]
    public class CcAccelerationData : AcEntity, IcAccelerationData
    {
        /// <summary>
        /// バイトサイズ
        /// </summary>
        public const int BYTESIZE = 26;
        /// <summary>
        /// Record lengths for models with their own layout; HDR361's value equals BYTESIZE, the
        /// shared size used by HDR352, HDR352_AFTER, HDR951 and HDR852.
        /// </summary>
        public const int BYTESIZE_HDR963 = 30;
        public const int BYTESIZE_HDR204 = 27;
        public const int BYTESIZE_HDR361 = 26;
        public const int BYTESIZE_HDR362 = 32;

        /// <summary>
        /// InitializeInstance repeats this zero, and the copy constructor overwrites it from the
        /// source.
        /// </summary>
        private int _msec = 0;

        /// <summary>
        /// Raw axis readings stored as integers; GSensor divides each by 1000 for display.
        /// </summary>
        private int _accelLR;
        private int _accelFR;
        private int _accelTB;
        /// <summary>
        /// Detection flags; each starts as its enum's None member and CloneInstance copies it
        /// as-is.
        /// </summary>
        private EcManualEvent _manualEvent;
        private EcShockEvent _shockEvent;
        private EcDriveAssist _driveAssist;
        private EcEmergencyStop _emergencyStop;
        private EcParkingShock _parkingShock;
        private EcSpeedOver _speedOver;

		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcAccelerationData()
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
		public CcAccelerationData()
        {
            // Sets every field to zero or None.
            InitializeInstance();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="source">複製対象</param>
        public CcAccelerationData(CcAccelerationData source)
            : base(source)
        {
            // The base copy constructor has already run; this copies all ten fields declared here
            // and does not call InitializeInstance.
            CloneInstance(source);
        }

        // プロパティ===================================================

        /// <summary>
        /// 時刻
        /// </summary>
        public int Msec
        {
            set
            {
                int temp = value;
                // The comparison only guards the assignment and raises nothing, so the result is
                // the same as assigning directly; every setter in this class has this shape.
                if (_msec != temp)
                {
                    _msec = temp;
                }
            }
            get
            {
                return _msec;
            }
        }
        /// <summary>
        /// 加速度の値：左右軸
        /// </summary>
        public int AccellLR
        {
            set
            {
                int temp = value;
                if (_accelLR != temp)
                {
                    _accelLR = temp;
                }
            }
            get
            {
                return _accelLR;
            }
        }

        /// <summary>
        /// 加速度の値：前後軸
        /// </summary>
        public int AccellFR
        {
            set
            {
                int temp = value;
                if (_accelFR != temp)
                {
                    _accelFR = temp;
                }
            }
            get
            {
                return _accelFR;
            }
        }

        /// <summary>
        /// 加速度値：上下軸
        /// </summary>
        public int AccellTB
        {
            set
            {
                int temp = value;
                if (_accelTB != temp)
                {
                    _accelTB = temp;
                }
            }
            get
            {
                return _accelTB;
            }
        }

        /// <summary>
        /// 手動検知
        /// </summary>
        public EcManualEvent ManualEvent
        {
            get
            {
                return _manualEvent;
            }
            set
            {
                EcManualEvent temp = value;
                if (_manualEvent != temp)
                {
                    _manualEvent = temp;
                }
            }
        }

        /// <summary>
        /// 衝撃検知
        /// </summary>
        public EcShockEvent ShockEvent
        {
            get
            {
                return _shockEvent;
            }
            set
            {
                EcShockEvent temp = value;
                if (_shockEvent != temp)
                {
                    _shockEvent = temp;
                }
            }
        }

        /// <summary>
        /// ドライブアシスト検知
        /// </summary>
        public EcDriveAssist DriveAssist
        {
            get
            {
                return _driveAssist;
            }
            set
            {
                EcDriveAssist temp = value;
                if (_driveAssist != temp)
                {
                    _driveAssist = temp;
                }
            }
        }

        /// <summary>
        /// 緊急録画停止検知
        /// </summary>
        public EcEmergencyStop EmergencyStop
        {
            get
            {
                return _emergencyStop;
            }
            set
            {
                EcEmergencyStop temp = value;
                if (_emergencyStop != temp)
                {
                    _emergencyStop = temp;
                }
            }
        }

        /// <summary>
        /// 駐車監視衝撃検知
        /// </summary>
        public EcParkingShock ParkingShock
        {
            get
            {
                return _parkingShock;
            }
            set
            {
                EcParkingShock temp = value;
                if (_parkingShock != temp)
                {
                    _parkingShock = temp;
                }
            }
        }

        /// <summary>
        /// 速度超過
        /// </summary>
        public EcSpeedOver SpeedOver
        {
            get
            {
                return _speedOver;
            }
            set
            {
                EcSpeedOver temp = value;
                if (_speedOver != temp)
                {
                    _speedOver = temp;
                }
            }
        }

        /// <summary>
        /// 加速度値
        /// </summary>
        public string GSensor
        {
            get
            {
                // Each axis is divided by 1000.0 and formatted with up to three decimals under the
                // current culture; an integer divided by 1000 never has more than three decimals,
                // so no rounding occurs. Example: LR 1234, FR -500, TB 980 gives
                // "1.234/-0.5/0.98", and all zeros give "0/0/0".
                return string.Format("{0:0.###}/{1:0.###}/{2:0.###}", AccellLR / 1000.0d, AccellFR / 1000.0d, AccellTB / 1000.0d);
            }
        }

        // メソッド====================================================
        /// <summary>
        /// クローンを生成して取得
        /// </summary>
        /// <returns>クローン</returns>
        public override object Clone()
        {
            // The copy goes through the copy constructor, so both the base part and every field
            // declared here are carried over. Those fields are all value types, so later changes
            // to the clone do not reach the source.
            return new CcAccelerationData(this);
        }

        /// <summary>
        /// モデルによるバイトサイズの取得
        /// </summary>
        /// <param name="model">データモデル</param>
        /// <returns>バイトサイズ</returns>
        public static int GetByteSize(EcDataModel model)
        {
            // Stays 0 for any model without a case, so an unknown model yields 0 rather than an
            // exception.
            int result = 0;

            switch (model)
            {
                // These four models share the 26-byte layout; for comparison, HDR963 maps to 30
                // and HDR204 to 27.
                case EcDataModel.HDR352:
                case EcDataModel.HDR352_AFTER:
                case EcDataModel.HDR951:
                case EcDataModel.HDR852:
                    result = BYTESIZE;
                    break;
                case EcDataModel.HDR963:
                    result = BYTESIZE_HDR963;
                    break;
                case EcDataModel.HDR204:
                    result = BYTESIZE_HDR204;
                    break;
                case EcDataModel.HDR361:
                    result = BYTESIZE_HDR361;
                    break;
                case EcDataModel.HDR362:
                    result = BYTESIZE_HDR362;
                    break;
                default:
                    break;
            }

            return result;
        }

        #region プライベートメソッド：リソースの取得/解放
        /// <summary>
        /// メンバの初期化
        /// </summary>
        private void InitializeInstance()
        {
            // Resets every field explicitly, including _msec, which its initializer already
            // zeroed.
            _msec = 0;
            _accelLR = 0;
            _accelFR = 0;
            _accelTB = 0;
            _manualEvent = EcManualEvent.None;
            _shockEvent = EcShockEvent.None;
            _driveAssist = EcDriveAssist.None;
            _emergencyStop = EcEmergencyStop.None;
            _parkingShock = EcParkingShock.None;
            _speedOver = EcSpeedOver.None;
        }

        /// <summary>
        /// クローンを生成する
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        private void CloneInstance(CcAccelerationData source)
        {
            // Reads through the source's properties; a null source throws NullReferenceException
            // here unless the base copy constructor already threw.
            _msec = source.Msec;
            _accelLR = source.AccellLR;
            _accelFR = source.AccellFR;
            _accelTB = source.AccellTB;
            _manualEvent = source.ManualEvent;
            _shockEvent = source.ShockEvent;
            _driveAssist = source.DriveAssist;
            _emergencyStop = source.EmergencyStop;
            _parkingShock = source.ParkingShock;
            _speedOver = source.SpeedOver;
        }

        /// <summary>
        /// メンバの終了処理
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion

        /// <summary>
        /// オブジェクトを文字列に変換する
        /// </summary>
        /// <returns>文字列化したオブジェクト</returns>
        public override string ToString()
        {
            // Builds tab-indented lines, each ending in "\n"; enum values appear as Enum.ToString
            // output, which is the member name, or the number if the value is undefined.
            string strText = "加速度センサ:\n";

            // Time prints in raw milliseconds and the axes print as raw integers, unlike the
            // divided values in GSensor.
            strText += "\t時間情報：" + _msec.ToString() + "(ms) \n";
            strText += "\t加速度値:　LR:" + AccellLR.ToString() + " FR: " + AccellFR.ToString() + " TB: " + AccellTB.ToString() + "\n";
            strText += "\t手動イベント: " + ManualEvent.ToString() + "\n";
            strText += "\t衝撃イベント: " + ShockEvent.ToString() + "\n";
            strText += "\tドライブアシスト検知: " + DriveAssist.ToString() + "\n";
            strText += "\t緊急録画停止検知: " + EmergencyStop.ToString() + "\n";
            strText += "\t駐車監視衝撃検知: " + ParkingShock.ToString() + "\n";
            strText += "\t速度超過: " + SpeedOver.ToString() + "\n";

            return strText;
        }
    }
}
