/*
 * Base form with empty start-up and tear-down hooks around the designer layout. Disposal goes
 * through DisposeCore, where TerminateInstance runs only on explicit disposal. The finalizer calls
 * Dispose(false), so the hook is skipped on that path.
 */
using System.Windows.Forms;

namespace Milavel.General.WinFramework.Applications.Forms {
    public partial class CgForm : Milavel.General.WinFramework.SubClasses.Systems.Windows.Forms.CgDisposableForm, IgForm {
        #region コンストラクタ/デストラクタ
        public CgForm() {
            InitializeInstance();
            // InitializeInstance runs before InitializeComponent, so code placed there runs before
            // the designer settings are applied.
            InitializeComponent();
        }

        ~CgForm() {
            Dispose(false);
        }
        #endregion

        #region protected
        /// <summary>
        /// 実体化した資源の開放を実行します。  
        /// </summary>
        /// <param name="disposing">リリースフラグ</param>
        protected override void DisposeCore(bool disposing) {
            if (disposing) {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion

        #region private

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance() {
        }

        /// <summary>
        /// インスタンスを終了化処理します。
        /// </summary>
        private void TerminateInstance() {
        }
        #endregion
    }
}
