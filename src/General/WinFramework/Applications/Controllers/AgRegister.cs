namespace Milavel.General.WinFramework.Applications.Controllers {
    /// <summary>
    /// Base for the register step; every method is an empty hook. AgControlManager.Run only creates
    /// this object and passes it to the initializer phases; it calls none of these methods itself.
    /// </summary>
    public abstract class AgRegister : IgRegister {
        #region コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AgRegister() {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgRegister() {
        }
        #endregion

        #region public
        /// <summary>
        /// コンフィグレーションの登録を行います。
        /// </summary>
        public virtual void RegistConfigration() {
            // 特になし
        }

        /// <summary>
        /// ログ処理の登録を行います。
        /// </summary>
        public virtual void RegistLogger() {
            // 特になし
        }

        /// <summary>
        /// データベース処理の登録を行います。
        /// </summary>
        public virtual void RegistDatabase() {
            // 特になし
        }

        /// <summary>
        /// システム処理の登録を行います。
        /// </summary>
        public virtual void RegistSystem() {
            // 特になし
        }

        /// <summary>
        /// デバイス処理の登録を行います。
        /// </summary>
        public virtual void RegistDevice() {
            // 特になし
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
