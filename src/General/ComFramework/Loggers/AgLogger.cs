using System;
using System.Collections.Generic;
using Milavel.General.ComFramework.SubClasses.Systems;

namespace Milavel.General.ComFramework.Loggers
{
    /// <summary>
    /// 子クラス実装用のログクラス
    /// </summary>
    public abstract class AgLogger : AgDisposable, IgLogger
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        /// <summary>
        /// 抽象ロガークラスコンストラクタ
        /// </summary>
        protected AgLogger()
            : this(EgLevel.Off)
        {
        }
        /// <summary>
        /// 抽象ロガークラスコンストラクタ
        /// </summary>
        protected AgLogger(EgLevel level)
        {
            // The parameterless constructor passes Off, so a logger created that way has the
            // lowest level.
            InitializeInstance(level);
        }
        /// <summary>
        /// 抽象ロガークラスデストラクタ
        /// </summary>
        ~AgLogger()
        {
            // Called from the finalizer with false, so TerminateInstance is not run on the
            // finalizer thread.
            Dispose(false);
        }
        /// <summary>
        /// 解放時の実処理メソッド
        /// </summary>
        /// <param name="disposing">管理フラグ</param>
        protected override void DisposeCore(Boolean disposing)
        {
            // 管理リソースの解放処理
            if (disposing)
            {
                // フィールドの解放
                TerminateInstance();
            }

            // 親クラスの実行
            base.DisposeCore(disposing);
        }
        #endregion
        #region fields
        // --------------------------------------------
        // フィールド
        // --------------------------------------------
        /// <summary>
        /// ログレベル
        /// </summary>
        private EgLevel _level;
        #endregion
        #region properties
        // --------------------------------------------
        // プロパティ
        // --------------------------------------------
        /// <summary>
        /// ログレベルプロパティ
        /// </summary>
        public EgLevel Level
        {
            get
            {
                return _level;
            }
            set
            {
                EgLevel temp = value;
                // This is a plain value assignment; nothing else reacts to a change of level.
                if (_level != temp)
                {
                    _level = temp;
                }
            }
        }
        #endregion
        #region methods
        // --------------------------------------------
        // メソッド
        // --------------------------------------------
        #region 開発用

        /// <summary>
        /// ログ出力メソッド（致命的なエラー）
        /// </summary>
        /// <param name="log">ログ出力文字列</param>
        public abstract void WriteFatal(String log);

        /// <summary>
        /// ログ出力メソッド（致命的なエラー）
        /// </summary>
        /// <param name="exception">ログ出力例外</param>
        public abstract void WriteFatal(Exception exception);

        #endregion

        #region 保守用

        /// <summary>
        /// ログ出力メソッド（一般的なエラー）
        /// </summary>
        /// <param name="log">ログ出力文字列</param>
        public abstract void WriteError(String log);

        /// <summary>
        /// ログ出力メソッド（一般的なエラー）
        /// </summary>
        /// <param name="exception">ログ出力例外</param>
        public abstract void WriteError(Exception exception);

        /// <summary>
        /// ログ出力メソッド（一般的なエラー）
        /// </summary>
        /// <param name="exception">例外</param>
        /// <param name="sql">SQL文字列</param>
        /// <param name="parameters">パラメータＳＱＬ</param>
        public abstract void WriteError(Exception exception, String sql, System.Collections.Hashtable parameters);

        /// <summary>
        /// ログ出力メソッド（情報ログ／<see cref="System.String"/>）
        /// </summary>
        /// <param name="sql">ＳＱＬ文字列</param>
        public abstract void WriteSql(String sql);

        /// <summary>
        /// ログ出力メソッド（情報ログ／<see cref="System.String"/>）
        /// </summary>
        /// <param name="sql">ＳＱＬ文字列</param>
        /// <param name="parameters">パラメータＳＱＬ</param>
        public abstract void WriteSql(String sql, List<KeyValuePair<String, Object>> parameters);

        /// <summary>
        /// ログ出力メソッド（デバックログ）
        /// </summary>
        /// <param name="log">ログ出力文字列</param>
        public abstract void WriteDebug(String log);
        
        #endregion

        #region 内部実装
        /// <summary>
        /// データの初期化
        /// </summary>
        /// <param name="level">ログレベル</param>
        private void InitializeInstance(EgLevel level)
        {
            // フィールドの初期化
            _level = level;
        }
        /// <summary>
        /// データの解放
        /// </summary>
        private void TerminateInstance()
        {
        }
        #endregion
        #endregion
    }
}
