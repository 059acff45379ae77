/*
 * Holds a single car-battery reading as an integer, with a static lookup that gives the record's
 * byte length per data model. Like the other entities here, it is zeroed on construction, copied
 * field by field for Clone, and printed as a two-line text by ToString.
 */
namespace Milavel.Solution.Project.Common.Entity.Datas {
    using System.Runtime.InteropServices;
    using Milavel.Solution.Common.Entity.Bases;
    using Milavel.Solution.Common.Framework.Util;
    using Milavel.General.ComFramework.Utils;

    /// <summary>
    /// DTエンティティ(バッテリー情報)
    /// </summary>
    [ComVisible(true)]
    public class CcBatteryInfo : AcEntity
    {
        /// <summary>
        /// バイトサイズ
        /// </summary>
        public const int BYTESIZE_204 = 3;

        /// <summary>
        /// Stored as the raw integer; nothing in this class converts its unit.
        /// </summary>
        private int _carBattery;

		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcBatteryInfo()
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
            base.DisposeCore(disposing);
        }

        // コンストラクタ====================================================
        /// <summary>
		/// コンストラクタ
		/// </summary>
		public CcBatteryInfo()
        {
            // The only field set here is _carBattery, to 0.
            InitializeInstance();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="source">複製対象</param>
        public CcBatteryInfo(CcBatteryInfo source)
            : base(source)
        {
            // Runs after the base copy constructor and copies the one field declared here.
            CloneInstance(source);
        }

        // プロパティ===================================================
        /// <summary>
        /// バッテリー電圧
        /// </summary>
        public int CarBattery
        {
            set
            {
                int temp = value;
                // The guard only skips writing an identical value; nothing else reacts to a
                // change.
                if (_carBattery != temp)
                {
                    _carBattery = temp;
                }
            }
            get
            {
                return _carBattery;
            }
        }

        /// <summary>
        /// クローンを生成して取得
        /// </summary>
        /// <returns>クローン</returns>
        public override object Clone()
        {
            // The clone holds its own copy of the integer, so changing either instance leaves the
            // other untouched.
            return new CcBatteryInfo(this);
        }

        #region プライベートメソッド：リソースの取得/解放
        /// <summary>
        /// メンバの初期化
        /// </summary>
        private void InitializeInstance()
        {
            _carBattery = 0;

        }

        /// <summary>
        /// クローンを生成する
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        private void CloneInstance(CcBatteryInfo source)
        {
            _carBattery = source.CarBattery;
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
            // Only HDR204 has a battery record size, which is 3; every other model, listed in the
            // enum or not, returns 0.
            int result = 0;

            switch (model)
            {
                case EcDataModel.HDR204:
                    result = BYTESIZE_204;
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
            // Output is the header line plus one tab-indented line; for example, CarBattery 124
            // gives "バッテリー情報:\n\tバッテリー電圧:124\n".
            string strText = "バッテリー情報:\n";

            strText += "\tバッテリー電圧:" + CarBattery.ToString() + "\n";

            return strText;
        }
    }
}
