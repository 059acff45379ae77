using System;
using System.Windows.Forms;

namespace Milavel.General.WinFramework.Applications.Controllers {
    /// <summary>
    /// Base for the startup phases. Every phase returns true by default, so a subclass overriding
    /// one phase does not stop startup. reg is null when no register type is configured, and mf is
    /// the main form before it is shown.
    /// </summary>
    public abstract class AgInitializer : IgInitializer {
        #region コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AgInitializer() {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgInitializer() {
        }
        #endregion

        #region public
        /// <summary>
        /// 初期化処理を開始します。
        /// </summary>
        /// <param name="mf">メインフォーム</param>
        /// <param name="reg">登録処理</param>
        public virtual Boolean InitializeBegin(Form mf, IgRegister reg) {
            return true;
        }

        /// <summary>
        /// 初期化処理を実行します。
        /// </summary>
        /// <param name="mf">メインフォーム</param>
        /// <param name="reg">登録処理</param>
        public virtual Boolean InitializeCore(Form mf, IgRegister reg) {
            return true;
        }

        /// <summary>
        /// 初期化処理を終了します。
        /// </summary>
        /// <param name="mf">メインフォーム</param>
        /// <param name="reg">登録処理</param>
        public virtual Boolean InitializeEnd(Form mf, IgRegister reg) {
            return true;
        }
        #endregion

        #region private
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance() {
            // 特になし
        }
        #endregion
    }
}
