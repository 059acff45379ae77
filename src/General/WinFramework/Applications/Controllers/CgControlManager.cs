/*
 * Concrete control manager that adds a process-wide shared instance to AgControlManager's start-up
 * logic. Global creates it on first read with double-checked locking. The unlocked null test skips
 * the lock after creation, and the second test inside the lock stops two threads that both saw
 * null from each creating a manager. The volatile field makes the stored reference visible to
 * other threads. The constructor is public, so instances separate from Global can still be made.
 */
namespace Milavel.General.WinFramework.Applications.Controllers {
    public sealed class CgControlManager : AgControlManager {
        //================================================== 
        // フィールド

        /// <summary>
        /// 同期オブジェクト
        /// </summary>
        private static object __syncRoot = new object();

        /// <summary>
        /// マネージャ
        /// </summary>
        private static volatile IgControlManager __manager = null;

        //================================================== 
        // プロパティ

        /// <summary>
        /// シングルトンパターンによりマネージャを生成して返します。
        /// </summary>
        /// <returns>生成したマネージャを返します。</returns>
        public static IgControlManager Global {
            get {
                if (__manager == null) {
                    lock (__syncRoot) {
                        if (__manager == null) {
                            __manager = new CgControlManager();
                        }
                    }
                }

                return __manager;
            }
        }

        //================================================== 
        // コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public CgControlManager() {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgControlManager() {
        }

        //================================================== 
        // メソッド

        #region private
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance() {
            // 今はなし
        }
        #endregion
    }
}
