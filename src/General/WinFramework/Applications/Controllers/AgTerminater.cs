/*
 * Default terminator whose Begin, Core and End phases all return true, so a subclass overrides
 * only the phases it needs. AgControlManager.Run calls them in that order after the message loop
 * ends and stops at the first phase that returns false.
 */
using System;

namespace Milavel.General.WinFramework.Applications.Controllers {
    public abstract class AgTerminater : IgTerminater {
        #region コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AgTerminater() {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgTerminater() {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 終了化処理を開始します。
        /// </summary>
        public virtual Boolean TerminateBegin() {
            return true;
        }

        /// <summary>
        /// 終了化処理を実行します。
        /// </summary>
        public virtual Boolean TerminateCore() {
            return true;
        }

        /// <summary>
        /// 終了化処理を終了します。
        /// </summary>
        public virtual Boolean TerminateEnd() {
            return true;
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance() {
            // 特になし
        }
        #endregion
    }
}
