/*
 * Provides one shared log manager, held in a static field and created lazily on the first read of
 * Global. The static constructor sets up the lock object before any access. Global then uses
 * double-checked locking on the volatile field, so concurrent first calls build only one instance.
 * The constructor stays public, so managers created directly are independent of the shared one.
 */
using System;

namespace Milavel.General.ComFramework.Loggers
{
    /// <summary>
    /// ロガーマネージャクラス
    /// </summary>
    public sealed class CgLogManager : AgLogManager
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        /// <summary>
        /// ロガーマネージャクラスコンストラクタ
        /// </summary>
        public CgLogManager()
        {
            InitializeInstance();
        }
        /// <summary>
        /// ロガーマネージャクラスデストラクタ
        /// </summary>
        ~CgLogManager()
        {
        }
        #endregion
        #region field
        //---------------------------------------------//
        // フィールド
        //---------------------------------------------//
        /// <summary>
        /// ロガーマネージャ同期ルート
        /// </summary>
        private static readonly object __syncRoot;
        /// <summary>
        /// ロガーマネージャ
        /// </summary>
        private static volatile IgLogManager __manager;
        #endregion
        #region properties
        // --------------------------------------------
        // プロパティ
        // --------------------------------------------
        /// <summary>
        /// グローバルインスタンスを取得するプロパティ
        /// </summary>
        public static IgLogManager Global
        {
            get
            {
                // オブジェクトの作成
                if (CgLogManager.__manager == null)
                {
                    // The outer null test avoids taking the lock once the instance exists. The
                    // inner test, made under the lock, stops a thread that was waiting on the lock
                    // from replacing the instance another thread has just created.
                    lock (CgLogManager.__syncRoot)
                    {
                        if (CgLogManager.__manager == null)
                        {
                            CgLogManager.__manager = new CgLogManager();
                        }
                    }
                }
                // Every call after the first returns the same object, so loggers added through it
                // are visible to every caller of Global.
                return CgLogManager.__manager;
            }
        }
        #endregion
        #region methods
        // --------------------------------------------
        // メソッド
        // --------------------------------------------
        #region 内部実装
        /// <summary>
        /// 定義値の初期化
        /// </summary>
        static CgLogManager()
        {
            // フィールドの初期化
            CgLogManager.__syncRoot = new System.Object();
            CgLogManager.__manager = null;
        }
        /// <summary>
        /// データの初期化
        /// </summary>
        private void InitializeInstance()
        {
            // 抽象クラスの実装
        }
        #endregion
        #endregion
    }
}
