/*
 * Concrete form manager with a shared instance exposed through Global. The instance is created on
 * first read under a double-checked lock on __syncRoot, and the volatile field publishes it to
 * other threads. It is returned as IgFormManager, so callers see only the interface.
 */
namespace Milavel.General.WinFramework.Applications.Forms {
    public sealed class CgFormManager : AgFormManager {
        #region static
        /// <summary>
        /// 同期オブジェクト
        /// </summary>
        private static object __syncRoot = new object();

        /// <summary>
        /// マネージャ
        /// </summary>
        private static volatile IgFormManager __manager = null;

        /// <summary>
        /// シングルトンパターンによりマネージャを生成して返します。
        /// </summary>
        /// <returns>生成したマネージャを返します。</returns>
        public static IgFormManager Global {
            get {
                if (__manager == null) {
                    lock (__syncRoot) {
                        // The second null test inside the lock keeps two threads that passed the
                        // outer test from each creating a manager.
                        if (__manager == null) {
                            __manager = new CgFormManager();
                        }
                    }
                }

                return __manager;
            }
        }
        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public CgFormManager() {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgFormManager() {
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
