using Milavel.General.ComFramework.Utils;
using Milavel.Solution.Common.Entity.Bases;

namespace Milavel.Solution.Project.Common.Entity.Datas {
    /// <summary>
    /// オプション・データ
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class CcOptionData : AcEntity, IcOptionData {
        //Gps情報
        private IcGpsData _gpsData;
        //加速度
        private IcAccelerationData _accelerationData;

        /// <summary>
        /// デフォルト・コンストラクタ
        /// </summary>
        public CcOptionData() {
            InitializeInstance();
        }
        /// <summary>
        /// コピー・コンストラクタ
        /// </summary>
        /// <param name="source">複写元</param>
        public CcOptionData(CcOptionData source)
            : base( source ) {
            CloneInstance( source );
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcOptionData() {
            Dispose(false);
        }

        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void DisposeCore(bool disposing) {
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
            return new CcOptionData( this );
        }

        /// <summary>
        /// Gps情報
        /// </summary>
        public IcGpsData GpsData {
            get { return _gpsData; }
            set {
                // Passes the GPS data currently held to CgInstanceUtil.Dispose before replacing
                // it, so a caller must not keep using the old instance.
                CgInstanceUtil.Dispose<IcGpsData>( ref _gpsData );
                _gpsData = value;
            }
        }
        /// <summary>
        /// 加速度
        /// </summary>
        public IcAccelerationData AccelerationData {
            get { return _accelerationData; }
            set {
                // Passes the acceleration data currently held to CgInstanceUtil.Dispose before
                // replacing it.
                CgInstanceUtil.Dispose<IcAccelerationData>( ref _accelerationData );
                _accelerationData = value;
            }
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance() {
            // Both parts start as null, and CalcRecord reads them without checking.
            _gpsData = null;
            _accelerationData = null;
        }
        /// <summary>
        /// 複写インスタンス
        /// </summary>
        /// <param name="source"></param>
        private void CloneInstance(CcOptionData source) {
            // The copy holds its own clones of the GPS and acceleration instances of the source.
            _gpsData = source.GpsData == null ? null : (IcGpsData)source.GpsData.Clone();
            _accelerationData = source.AccelerationData == null ? null : (IcAccelerationData)source.AccelerationData.Clone();
        }
        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance() {
            CgInstanceUtil.Dispose<IcGpsData>( ref _gpsData );
            CgInstanceUtil.Dispose<IcAccelerationData>( ref _accelerationData );
        }

        /// <summary>
        /// 文字列表記する
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // A part that is not set adds no text.
            string rText = "付加情報:\n";
            rText += _gpsData;
            rText += _accelerationData;
            return rText;
        }
    }
}
