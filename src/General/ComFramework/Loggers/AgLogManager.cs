/*
 * Keeps a string-keyed registry of loggers and takes ownership of each one added, since removal
 * disposes the logger as it leaves the registry. The indexer returns null for an unknown key
 * instead of throwing. Add ignores a key that is already present. RemoveAll disposes every entry
 * before emptying the dictionary.
 */
using System;
using System.Collections.Generic;

namespace Milavel.General.ComFramework.Loggers
{
    /// <summary>
    /// 抽象ロガーマネージャクラス
    /// </summary>
    public abstract class AgLogManager : IgLogManager
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        /// <summary>
        /// 抽象ロガーマネージャクラスコンストラクタ
        /// </summary>
        protected AgLogManager()
        {
            InitializeInstance();
        }
        /// <summary>
        /// 抽象ロガーマネージャクラスデストラクタ
        /// </summary>
        ~AgLogManager()
        {
        }
        #endregion
        #region fields
        // --------------------------------------------
        // フィールド
        // --------------------------------------------
        /// <summary>
        /// ロガー集合
        /// </summary>
        private Dictionary<String, IgLogger> _loggers;
        #endregion
        #region properties
        // --------------------------------------------
        // プロパティ
        // --------------------------------------------
        /// <summary>
        /// 項目取得／設定プロパティ
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>項目の値</returns>
        public IgLogger this[String key]
        {
            get
            {
                IgLogger ret = null;
                // TryGetValue leaves ret at null when the key is missing, so callers must
                // null-check the result. A null key still throws ArgumentNullException from
                // Dictionary.
                bool flag = _loggers.TryGetValue(key,out ret);
                return ret;
            }
        }
        #endregion
        #region methods
        //---------------------------------------------//
        // メソッド
        //---------------------------------------------//
        /// <summary>
        /// ロガーの追加メソッド
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="logger">ロガー</param>
        public void Add(String key,IgLogger logger)
        {
            // With a duplicate key, the first logger stays registered and the new one is silently
            // dropped without being disposed, so the caller still owns it.
            if (!_loggers.ContainsKey(key))
            {
                _loggers.Add(key, logger);
            }
        }
        /// <summary>
        /// ロガーの削除メソッド
        /// </summary>
        /// <param name="key">キー</param>
        public void Remove(String key)
        {
            if (_loggers.ContainsKey(key))
            {
                IgLogger logger = _loggers[key];
                _loggers.Remove(key);
                // The entry is removed before Dispose runs, so the key is already gone even if
                // Dispose throws.
                logger.Dispose();
            }
        }
        /// <summary>
        /// 全てのロガーを削除するメソッド
        /// </summary>
        public void RemoveAll()
        {
            foreach (IgLogger logger in _loggers.Values)
            {
                logger.Dispose();
            }
            // Clear runs only after the loop finishes. If one logger's Dispose throws, every entry
            // stays in the dictionary, including loggers that were already disposed.
            _loggers.Clear();
        }

        #region 内部実装
        /// <summary>
        /// データの初期化
        /// </summary>
        private void InitializeInstance()
        {
            _loggers = new Dictionary<String, IgLogger>();
        }
        #endregion
        #endregion
    }
}
