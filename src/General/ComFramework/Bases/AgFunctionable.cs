/*
 * Abstract base for objects that can present a form, built on the same AgDisposable cleanup chain
 * as the other bases. Callers invoke ShowForm with an owner window and read the dialog result.
 * Disposal runs the member terminator only when the flag is true, then always hands off to base
 * cleanup.
 */
namespace Milavel.General.ComFramework.Bases {
    using System.Windows.Forms;
    using Milavel.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// 基底クラス(機能可能)
    /// </summary>
    public abstract class AgFunctionable : AgDisposable, IgFunctionable
    {
		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~AgFunctionable()
        {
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

            // Base cleanup follows regardless of the flag.
            base.DisposeCore(disposing);
        }
		
        // コンストラクタ====================================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected AgFunctionable()
        {
            InitializeInstance();
        }

		// メソッド====================================================
		
		/// <summary>
		/// フォーム表示
		/// </summary>
		/// <param name="owner">オーナー</param>
		/// <returns>ダイアログ結果</returns>
		public virtual DialogResult ShowForm(IWin32Window owner)
        {
            // The default shows nothing, ignores owner and returns DialogResult.None, so a caller
            // can only get OK, Cancel or another result if a subclass overrides ShowForm.
            return DialogResult.None;
        }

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
