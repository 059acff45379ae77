/*
 * Concrete information manager with a shared instance exposed through Global, created on first
 * read with double-checked locking on the static __syncRoot. That static lock only guards creating
 * the manager, while the base class's per-instance _syncRoot guards building the provider. Both
 * AgControlManager.Run and AgFormManager go through Global, so they see the same provider and the
 * same main form reference.
 */
namespace Milavel.General.WinFramework.Applications.Informations {
    //================================================== 
    // CgInformationManagerクラス
    //================================================== 
    // 汎用のマネージャを実装します。
    // Argumentsには、変数辞書クラスが使用できます。
    //================================================== 
    public sealed class CgInformationManager : AgInformationManager {
        //================================================== 
        // フィールド

        /// <summary>
        /// 同期オブジェクト
        /// </summary>
        private static object __syncRoot = new object();

        /// <summary>
        /// マネージャ
        /// </summary>
        private static volatile IgInformationManager __manager = null;

        //================================================== 
        // メソッド

        #region public

        //================================================== 
        // プロパティ

        /// <summary>
        /// シングルトンパターンによりマネージャを生成して返します。
        /// </summary>
        /// <returns>生成したマネージャを返します。</returns>
        public static IgInformationManager Global {
            get {
                if (__manager == null) {
                    lock (__syncRoot) {
                        if (__manager == null) {
                            // The second null test inside the lock keeps two threads that passed
                            // the outer test from each creating a manager.
                            __manager = new CgInformationManager();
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
        public CgInformationManager() {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgInformationManager() {
        }
        #endregion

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
