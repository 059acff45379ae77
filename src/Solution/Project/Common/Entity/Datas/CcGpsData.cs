/*
 * Holds one GPS record: a millisecond time, a positioning state, latitude and longitude with
 * hemisphere enums, an integer speed, a timestamp and two on/off flags. Static per-model rules
 * give the record length and the time handling. Construction resets the position, speed, timestamp
 * and flags, while the time and positioning keep their field defaults. The copy constructor that
 * Clone uses copies all ten fields. IsDrive derives a moving state from the speed, and ToString
 * prints a multi-line summary.
 */
namespace Milavel.Solution.Project.Common.Entity.Datas {
    using System;
    using System.Runtime.InteropServices;
    using Milavel.Solution.Common.Entity.Bases;
    using Milavel.Solution.Common.Framework.Util;
    using Milavel.General.ComFramework.Utils;


    /// <summary>
    /// DTエンティティ(GPSデータ)
    /// </summary>
    [ComVisible(true)]
    public class CcGpsData : AcEntity, IcGpsData
    {
       /// <summary>
        /// バイトサイズ
        /// </summary>
        public const int BYTESIZE = 52;
        /// <summary>
        /// Per-model record lengths; HDR361 equals the shared BYTESIZE of 52, while HDR204 is the
        /// shortest at 48.
        /// </summary>
        public const int BYTESIZE_HDR963 = 54;
        public const int BYTESIZE_HDR204 = 48;
        public const int BYTESIZE_HDR361 = 52;
        public const int BYTESIZE_HDR362 = 55;

        /// <summary>
        /// This initializer is the only thing that zeroes _msec on construction, because
        /// InitializeInstance does not touch it.
        /// </summary>
        private int _msec = 0;

        /// <summary>
        /// Positioning likewise keeps its enum zero value on construction, because
        /// InitializeInstance skips it.
        /// </summary>
        private EcPositioning _positioning;
        /// <summary>
        /// The numeric value and its hemisphere enum are stored separately and printed side by
        /// side.
        /// </summary>
        private double _latitude;
        private EcLatitude _ns;
        private double _longitude;
        private EcLongitude _ew;
        /// <summary>
        /// Integer speed; IsDrive treats 1 and above as moving, and ToString labels it km/h.
        /// </summary>
        private int _speed;
        private DateTime _timestamp;
        /// <summary>
        /// Both flags start false here, and InitializeInstance sets them false again.
        /// </summary>
        private bool _geoOff = false;
        private bool _speedOff = false;

		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcGpsData()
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
            // TerminateInstance runs only when the flag is true; base cleanup follows either way.
            if (disposing) {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        // コンストラクタ====================================================
        /// <summary>
		/// コンストラクタ
		/// </summary>
		public CcGpsData()
        {
            InitializeInstance();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="source">複製対象</param>
        public CcGpsData(CcGpsData source)
            : base(source)
        {
            // Runs after the base copy constructor and copies all ten fields declared here.
            CloneInstance(source);
        }

        // プロパティ===================================================
        /// <summary>
        /// msec
        /// </summary>
        public int Msec
        {
            set
            {
                int temp = value;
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
        /// 測位
        /// </summary>
        public EcPositioning Positioning
        {
            set
            {
                EcPositioning temp = value;
                if (_positioning != temp)
                {
                    _positioning = temp;
                }
            }
            get
            {
                return _positioning;
            }
        }

        /// <summary>
        /// 緯度
        /// </summary>
        public double Latitude
        {
            set
            {
                double temp = value;
                // Doubles are compared with !=; NaN never equals itself, so assigning NaN always
                // writes.
                if (_latitude != temp)
                {
                    _latitude = temp;
                }
            }
            get
            {
                return _latitude;
            }
        }

        /// <summary>
        /// 緯度：南北
        /// </summary>
        public EcLatitude Ns
        {
            get
            {
                return _ns;
            }
            set
            {
                EcLatitude temp = value;
                if (_ns != temp)
                {
                    _ns = temp;
                }
            }
        }

        /// <summary>
        /// 経度
        /// </summary>
        public double Longitude
        {
            set
            {
                double temp = value;
                if (_longitude != temp)
                {
                    _longitude = temp;
                }
            }
            get
            {
                return _longitude;
            }
        }

        /// <summary>
        /// 経度：東西
        /// </summary>
        public EcLongitude Ew
        {
            get
            {
                return _ew;
            }
            set
            {
                EcLongitude temp = value;
                if (_ew != temp)
                {
                    _ew = temp;
                }
            }
        }

        /// <summary>
        /// 速度
        /// </summary>
        public int Speed
        {
            set
            {
                int temp = value;
                if (_speed != temp)
                {
                    _speed = temp;
                }
            }
            get
            {
                return _speed;
            }
        }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime Timestamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                // CcDateTimeUtil.IsEquals decides equality, so any value that helper treats as
                // equal leaves the stored timestamp unchanged.
                if (!CcDateTimeUtil.IsEquals(value, _timestamp))
                {
                    _timestamp = value;
                }
            }
        }

        /// <summary>
        /// 有効/無効
        /// </summary>
        public bool GeoOff
        {
            get
            {
                return _geoOff;
            }
            set
            {
                // The flag guard only skips writing the same value.
                if (_geoOff != value)
                {
                    _geoOff = value;
                }
            }
        }

        /// <summary>
        /// 速度のON/OFF
        /// </summary>
        public bool SpeedOff
        {
            get
            {
                return _speedOff;
            }
            set
            {
                if (_speedOff != value)
                {
                    _speedOff = value;
                }
            }
        }

        /// <summary>
        /// Derived on each read from the current speed; it has no setter and is not stored, so
        /// Clone carries it only through Speed.
        /// </summary>
        public bool IsDrive
        {
            get
            {
                // Any speed of 1 or more counts as driving, and 0 or a negative value gives false;
                // for example, Speed 0 gives false and Speed 1 gives true.
                if (_speed >= 1)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// クローンを生成して取得
        /// </summary>
        /// <returns>クローン</returns>
        public override object Clone()
        {
            // All fields declared here are value types, so at this level the clone is independent
            // of the source.
            return new CcGpsData(this);
        }

        /// <summary>
        /// モデルによるバイトサイズの取得
        /// </summary>
        /// <param name="model">データモデル</param>
        /// <returns>バイトサイズ</returns>
        public static int GetByteSize(EcDataModel model)
        {
            // Stays 0 for models not listed below.
            int result = 0;

            switch (model)
            {
                // These four models share the 52-byte layout; for comparison, HDR963 gives 54 and
                // HDR362 gives 55.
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

        /// <summary>
        /// 時刻不可(最終GSProのみ時刻不可対応のため)
        /// </summary>
        /// <param name="model">データモデル</param>
        /// <returns>時刻不可対応：true、非対応false</returns>
        public static bool IsInvalidTime(EcDataModel model)
        {
            // Starts true, so every model except HDR204 returns true, including any value without
            // a case.
            bool result = true;

            // These seven models reach the empty break and keep true.
            switch (model)
            {
                case EcDataModel.HDR352:
                case EcDataModel.HDR352_AFTER:
                case EcDataModel.HDR951:
                case EcDataModel.HDR852:
                case EcDataModel.HDR963:
                case EcDataModel.HDR361:
                case EcDataModel.HDR362:
                    break;
                // HDR204 is the only model that yields false.
                case EcDataModel.HDR204:
                    result = false;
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
            // Position, hemispheres, speed, timestamp and flags are reset, and both hemisphere
            // enums go to None.
            _latitude = 0.0d;
            _ns = EcLatitude.None;
            _longitude = 0.0d;
            _ew = EcLongitude.None;
            _speed = 0;
            // A fresh instance reports DateTime.MinValue until Timestamp is assigned.
            _timestamp = DateTime.MinValue;
            _geoOff = false;
            _speedOff = false;
        }

        /// <summary>
        /// クローンを生成する
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        private void CloneInstance(CcGpsData source)
        {
            _msec = source.Msec;
            _positioning = source.Positioning;
            _latitude = source.Latitude;
            _ns = source.Ns;
            _longitude = source.Longitude;
            _ew = source.Ew;
            _speed = source.Speed;
            _timestamp = source.Timestamp;
            // The flags are read from the source's fields rather than its properties; both paths
            // return the same value.
            _geoOff = source._geoOff;
            _speedOff = source._speedOff;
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
            // Every line ends with "\n" except the final timestamp line, which has no trailing
            // newline.
            string strText = "GPSデータ:\n";

            strText += "\t時間情報：" + _msec.ToString() + "(ms) \n";
            // Hemisphere enum names are written directly before the numbers with no separator, and
            // the doubles use the default ToString under the current culture.
            strText += "\t測位:" + _positioning.ToString() + " 緯度:" + _ns.ToString() + _latitude.ToString() + " 経度:" + _ew.ToString() + _longitude.ToString() + "\n";
            strText += "\t速度:" + _speed.ToString() + "(km/h)\n";
            strText += "\t日時:" + _timestamp.ToString();

            return strText;
        }
    }
}
