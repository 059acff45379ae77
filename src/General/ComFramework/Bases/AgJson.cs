namespace Milavel.General.ComFramework.Bases {
    using System;
    using Milavel.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// 基底クラス(Json)
    /// </summary>
    [Serializable]
    public abstract class AgJson : AgDisposable, IgJson
    {
		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~AgJson()
        {
            // Finalizer path with disposing false, so only the base class's unmanaged cleanup
            // runs.
            Dispose(false);
        }

        /// <summary>
        /// リソースを解放処理
        /// </summary>
        /// <param name="disposing">管理リソースの解放処理を行うかのフラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            // Member teardown is restricted to explicit Dispose because referenced objects may be
            // gone during finalization.
            if (disposing) {
                TerminateInstance();
            }

            // The base cleanup stays after the derived teardown.
            base.DisposeCore(disposing);
        }
		
        // コンストラクタ====================================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected AgJson()
        {
            // The copy constructor does not call this; keep member setup in step with
            // CloneInstance.
            InitializeInstance();
        }
        
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        protected AgJson(AgJson source)
        {
            // Copies only this level's members; each derived level copies its own.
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
        private void CloneInstance(AgJson source)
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
