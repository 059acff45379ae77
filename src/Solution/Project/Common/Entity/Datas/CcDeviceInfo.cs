/*
 * Holds a device's configuration record: three shock-detection thresholds, an emergency-stop
 * value, a mounting position, version text, image quality and an HDR/WDR setting. A static table
 * gives the record's byte length per data model. Construction zeroes the numbers, sets the enums
 * to their default (zero) value and sets the version to an empty string. The copy constructor that
 * Clone uses copies every field. GSensor and ToString turn the stored values into display text.
 */
namespace Milavel.Solution.Project.Common.Entity.Datas {
    using System;
    using System.Runtime.InteropServices;
    using Milavel.Solution.Common.Entity.Bases;
    using Milavel.Solution.Common.Framework.Util;
    using Milavel.General.ComFramework.Utils;

    /// <summary>
    /// DTエンティティ(機種情報)
    /// </summary>
    [ComVisible(true)]
    public class CcDeviceInfo : AcEntity, IcDeviceInfo
    {
        /// <summary>
        /// Record lengths per model; unlike the other records, HDR352 and HDR352_AFTER differ here
        /// (26 versus 28), so each model has its own constant.
        /// </summary>
        public const int BYTESIZE_HDR352 = 26;
        public const int BYTESIZE_HDR352AFTER = 28;
        public const int BYTESIZE_HDR951 = 26;
        public const int BYTESIZE_HDR852 = 26;
        public const int BYTESIZE_HDR963 = 32;
        public const int BYTESIZE_HDR204 = 26;
        public const int BYTESIZE_HDR361 = 22;
        public const int BYTESIZE_HDR362 = 35;

        /// <summary>
        /// Integer thresholds per axis; GSensor shows them divided by 1000.
        /// </summary>
        private int _shockDetectLR;
        private int _shockDetectFR;
        private int _shockDetectTB;
        private int _emergentStop;
        /// <summary>
        /// Configuration enums, printed by ToString through Enum.ToString.
        /// </summary>
        private EcAttachmentPosition _attachmentPosition;
        /// <summary>
        /// Starts as an empty string, but the setter also accepts null.
        /// </summary>
        private string _version;
        private EcImageQuality _quality;
        private EcHdrWdr _hdrWdr;

		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcDeviceInfo()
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
		public CcDeviceInfo()
        {
            InitializeInstance();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="source">複製対象</param>
        public CcDeviceInfo(CcDeviceInfo source)
            : base(source)
        {
            // Runs after the base copy constructor and copies all eight fields declared here.
            CloneInstance(source);
        }

        // プロパティ===================================================

        /// <summary>
        /// 加速度の値：左右軸
        /// </summary>
        public int ShockDetectLR
        {
            set
            {
                int temp = value;
                // Value types are compared with !=, and the guard only skips writing an identical
                // value; every value-type setter here works this way.
                if (_shockDetectLR != temp)
                {
                    _shockDetectLR = temp;
                }
            }
            get
            {
                return _shockDetectLR;
            }
        }

        /// <summary>
        /// 衝撃検知閾値：前後軸
        /// </summary>
        public int ShockDetectFR
        {
            set
            {
                int temp = value;
                if (_shockDetectFR != temp)
                {
                    _shockDetectFR = temp;
                }
            }
            get
            {
                return _shockDetectFR;
            }
        }

        /// <summary>
        /// 加速度値：上下軸
        /// </summary>
        public int ShockDetectTB
        {
            set
            {
                int temp = value;
                if (_shockDetectTB != temp)
                {
                    _shockDetectTB = temp;
                }
            }
            get
            {
                return _shockDetectTB;
            }
        }

        /// <summary>
        /// 緊急録画
        /// </summary>
        public int EmergentStop
        {
            // Stored and printed as a plain integer with no scaling, unlike the per-axis
            // thresholds shown in GSensor.
            set
            {
                int temp = value;
                if (_emergentStop != temp)
                {
                    _emergentStop = temp;
                }
            }
            get
            {
                return _emergentStop;
            }
        }

        /// <summary>
        /// 取り付け位置
        /// </summary>
        public EcAttachmentPosition AttachmentPos
        {
            get
            {
                return _attachmentPosition;
            }
            set
            {
                EcAttachmentPosition temp = value;
                if (_attachmentPosition != temp)
                {
                    _attachmentPosition = temp;
                }
            }
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public string Version
        {
            set
            {
                // object.Equals handles null on either side and compares strings by content, so
                // assigning null or an equal string works; the effect matches a direct assignment.
                if (!object.Equals(_version, value))
                {
                    _version = value;
                }
            }
            get
            {
                return _version;
            }
        }

        /// <summary>
        /// 画質設定
        /// </summary>
        public EcImageQuality Quality
        {
            get
            {
                return _quality;
            }
            set
            {
                EcImageQuality temp = value;
                if (_quality != temp)
                {
                    _quality = temp;
                }
            }
        }

        /// <summary>
        /// HDR/WDR設定
        /// </summary>
        public EcHdrWdr HdrWdr
        {
            get
            {
                return _hdrWdr;
            }
            set
            {
                EcHdrWdr temp = value;
                if (_hdrWdr != temp)
                {
                    _hdrWdr = temp;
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
                // Uses the same formatting as the acceleration G-sensor string, but over the shock
                // thresholds; for example, 2000, 1500 and 3000 give "2/1.5/3", with the current
                // culture's decimal separator.
                return string.Format("{0:0.###}/{1:0.###}/{2:0.###}", ShockDetectLR / 1000.0d, ShockDetectFR / 1000.0d, ShockDetectTB / 1000.0d);
            }
        }

        /// <summary>
        /// クローンを生成して取得
        /// </summary>
        /// <returns>クローン</returns>
        public override object Clone()
        {
            // Every field declared here is a value type or a string, so at this level the clone
            // shares nothing mutable with the source.
            return new CcDeviceInfo(this);
        }

        #region プライベートメソッド：リソースの取得/解放
        /// <summary>
        /// メンバの初期化
        /// </summary>
        private void InitializeInstance()
        {
            // All thresholds start at 0, so a fresh instance's GSensor reads "0/0/0".
            _shockDetectLR = 0;
            _shockDetectFR = 0;
            _shockDetectTB = 0;
            _emergentStop = 0;
            // default for an enum is its zero value, which need not be a named member.
            _attachmentPosition = default;
            _version = "";
            _quality = default;
            _hdrWdr = default;
        }

        /// <summary>
        /// クローンを生成する
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        private void CloneInstance(CcDeviceInfo source)
        {
            // Copies through properties; the version string reference is shared, but setting
            // Version on either instance replaces the reference rather than altering shared text.
            _shockDetectLR = source.ShockDetectLR;
            _shockDetectFR = source.ShockDetectFR;
            _shockDetectTB = source.ShockDetectTB;
            _emergentStop = source.EmergentStop;
            _attachmentPosition = source.AttachmentPos;
            _version = source.Version;
            _quality = source.Quality;
            _hdrWdr = source.HdrWdr;
        }

        /// <summary>
        /// メンバの終了処理
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion

        /// <summary>
        /// モデルによるバイトサイズの取得
        /// </summary>
        /// <param name="model">データモデル</param>
        /// <returns>バイトサイズ</returns>
        public static int GetByteSize(EcDataModel model)
        {
            // Remains 0 for any EcDataModel value not listed below.
            int result = 0;

            // Each model maps to exactly one constant; the three models of size 26 still use
            // separate constants.
            switch (model)
            {
                case EcDataModel.HDR352:
                    result = BYTESIZE_HDR352;
                    break;
                case EcDataModel.HDR352_AFTER:
                    result = BYTESIZE_HDR352AFTER;
                    break;
                case EcDataModel.HDR951:
                    result = BYTESIZE_HDR951;
                    break;
                case EcDataModel.HDR852:
                    result = BYTESIZE_HDR852;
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
                // HDR362 has the longest device record at 35 bytes, and HDR361 the shortest at 22.
                case EcDataModel.HDR362:
                    result = BYTESIZE_HDR362;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// オブジェクトを文字列に変換する
        /// </summary>
        /// <returns>文字列化したオブジェクト</returns>
        public override string ToString()
        {
            // Every line, including the last, ends in "\n".
            string strText = "機種情報:\n";

            // Thresholds print as raw integers here, unlike GSensor's divided form.
            strText += "\t衝撃検知閾値:　LR:" + ShockDetectLR.ToString() + " FR: " + ShockDetectFR.ToString() + " TB: " + ShockDetectTB.ToString() + "\n";
            strText += "\t緊急録画停止閾値: " + EmergentStop.ToString() + "\n";
            strText += "\t取り付け位置: " + AttachmentPos.ToString() + "\n";
            // Version is appended as-is; a null Version adds nothing, because string concatenation
            // treats null as empty.
            strText += "\tバージョン: " + Version + "\n";
            strText += "\t画質: " + Quality.ToString() + "\n";
            strText += "\tHDR/WDR: " + HdrWdr.ToString() + "\n";

            return strText;
        }
    }
}
