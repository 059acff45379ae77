namespace Milavel.General.ComFramework.Bases {
    using System;
    using Milavel.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// 基底クラス(エンティティ)
    /// </summary>
    [Serializable]
    public abstract class AgEntity : AgDisposable, IgEntity
    {
		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~AgEntity()
        {
            // Finalizer path: disposing is false, so TerminateInstance is skipped and only the
            // base class cleanup runs.
            Dispose(false);
        }

        /// <summary>
        /// リソースを解放処理
        /// </summary>
        /// <param name="disposing">管理リソースの解放処理を行うかのフラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            // Member teardown only on explicit Dispose, because referenced objects may already be
            // finalized when the destructor runs.
            if (disposing) {
                TerminateInstance();
            }

            // Base cleanup must stay last so that derived teardown can still rely on base state.
            base.DisposeCore(disposing);
        }
		
        // コンストラクタ====================================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected AgEntity()
        {
            // The copy constructor below does not call this, so a new member has to be set in both
            // InitializeInstance and CloneInstance.
            InitializeInstance();
        }
        
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        protected AgEntity(AgEntity source)
        {
            // Copies this level's members only; derived classes copy their own fields in their own
            // copy constructors.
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
        private void CloneInstance(AgEntity source)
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
