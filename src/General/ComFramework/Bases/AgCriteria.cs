namespace Milavel.General.ComFramework.Bases {
    using System;
    using Milavel.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// 基底クラス(条件)
    /// </summary>
    [Serializable]
    public abstract class AgCriteria : AgDisposable, IgCriteria
    {
		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~AgCriteria()
        {
            // Runs only when the finalizer fires, so disposing is false and TerminateInstance is
            // skipped; only the base class cleanup for unmanaged state runs.
            Dispose(false);
        }

        /// <summary>
        /// リソースを解放処理
        /// </summary>
        /// <param name="disposing">管理リソースの解放処理を行うかのフラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            // Managed members may already be finalized when called from the destructor, so member
            // teardown happens only on an explicit Dispose.
            if (disposing) {
                TerminateInstance();
            }

            // The base call comes last so that this class tears down its own members before the
            // base releases shared state.
            base.DisposeCore(disposing);
        }
		
        // コンストラクタ====================================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected AgCriteria()
        {
            // This is a virtual-free private call, so it is safe in a constructor; derived fields
            // are not yet initialized at this point.
            InitializeInstance();
        }
        
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        protected AgCriteria(AgCriteria source)
        {
            // The copy constructor skips InitializeInstance; CloneInstance must set every member
            // itself or that member keeps its default value.
            CloneInstance(source);
        }

		// メソッド====================================================
		/// <summary>
		/// クローンを生成して取得
		/// </summary>
		/// <returns>クローン</returns>
		public abstract object Clone();
        
        #region プライベートメソッド：リソースの解放
        /// <summary>
        /// メンバの初期化
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// クローンを生成する
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        private void CloneInstance(AgCriteria source)
        {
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
