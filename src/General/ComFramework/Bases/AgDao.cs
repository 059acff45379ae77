/*
 * Abstract base for data-access objects that plugs them into the AgDisposable cleanup chain.
 * Construction runs an empty member initializer, and disposal runs an empty member terminator
 * before handing off to the base class.
 */
namespace Milavel.General.ComFramework.Bases {
    using Milavel.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// 基底クラス(DAO)
    /// </summary>
    public abstract class AgDao : AgDisposable, IgDao
    {
		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~AgDao()
        {
            // The finalizer requests disposal with false, the flag value under which DisposeCore
            // below skips TerminateInstance.
            Dispose(false);
        }

        /// <summary>
        /// リソースを解放処理
        /// </summary>
        /// <param name="disposing">管理リソースの解放処理を行うかのフラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing) {
                TerminateInstance();
            }

            // Base cleanup runs whether disposing is true or false.
            base.DisposeCore(disposing);
        }
		
        // コンストラクタ====================================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected AgDao()
        {
            InitializeInstance();
        }

		// メソッド====================================================
        
        #region プライベートメソッド：リソースの解放
        /// <summary>
        /// メンバの初期化
        /// </summary>
        private void InitializeInstance()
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
