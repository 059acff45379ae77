/*
 * Base for loggers that write to a file. It adds a target path and an encoding on top of the level
 * kept by AgLogger, and derives the directory, base name and extension from that path so
 * subclasses can build file names. Constructors that omit values default to Encoding.Default and
 * EgLevel.Error, and all of them funnel into the one that takes path, encoding and level.
 */
using System;
using System.Text;
using Milavel.General.ComFramework.Files;

namespace Milavel.General.ComFramework.Loggers.FileLoggers
{
	/// <summary>
	/// 子クラス実装用のファイルロガークラス
	/// </summary>
	public abstract class AgFileLogger : AgLogger, IgFileLogger
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        /// <summary>
        /// 抽象ファイルロガークラスコンストラクタ
        /// </summary>
        protected AgFileLogger(String path)
            : this(path, Encoding.Default, EgLevel.Error)
        {
        }
        /// <summary>
        /// 抽象ファイルロガークラスコンストラクタ
        /// </summary>
        protected AgFileLogger(String path, Encoding encode)
            : this(path, encode, EgLevel.Error)
        {
        }
        /// <summary>
        /// 抽象ファイルロガークラスコンストラクタ
        /// </summary>
        protected AgFileLogger(String path, EgLevel level)
            : this(path, Encoding.Default, level)
        {
        }
        /// <summary>
        /// 抽象ファイルロガークラスコンストラクタ
        /// </summary>
        protected AgFileLogger(String path, Encoding encode, EgLevel level)
            : base(level)
        {           
            // The level is handed to the base constructor first. The path and encoding are stored
            // afterwards, without checks.
            InitializeInstance(path, encode);
        }
        /// <summary>
        /// 抽象ファイルロガークラスデストラクタ
        /// </summary>
        ~AgFileLogger()
        {
            // Finalization passes false. DisposeCore below clears the fields only for true, and in
            // either case it then calls the base DisposeCore.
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
        /// ファイルパス
        /// </summary>
        private String _path;
        /// <summary>
        /// エンコード
        /// </summary>
        private Encoding _encode;
        #endregion
        #region properties
        // --------------------------------------------
        // プロパティ
        // --------------------------------------------
        /// <summary>
        /// ファイルパスプロパティ
        /// </summary>
        public String Path
        {
            get
            {
                return _path;
            }
        }
        /// <summary>
        /// エンコードプロパティ
        /// </summary>
        public Encoding Encode
        {
            get
            {
                // Subclasses use this when writing text, so it decides the bytes that end up in
                // the file.
                return _encode;
            }
        }
        /// <summary>
        /// ディレクトリプロパティ
        /// </summary>
        protected String Directory
        {
            get
            {
                // Computed from Path through CgFileUtil on every read rather than cached, so it
                // always follows the current path. The same holds for BaseName and Extension
                // below.
                return CgFileUtil.GetDirectory(Path);
            }
        }
        /// <summary>
        /// ベース名プロパティ
        /// </summary>
        protected String BaseName
        {
            get
            {
                return CgFileUtil.GetBaseName(Path);
            }
        }
        /// <summary>
        /// 拡張子プロパティ
        /// </summary>
        protected String Extension
        {
            get
            {
                return CgFileUtil.GetExtension(Path);
            }
        }
        #endregion
        #region methods
        // --------------------------------------------
        // メソッド
        // --------------------------------------------
        #region 内部実装
        /// <summary>
        /// データの初期化
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="encode">エンコード</param>
        private void InitializeInstance(String path, Encoding encode)
        {
            // フィールドの初期化
            _path = path;
            _encode = encode;
        }
        /// <summary>
        /// データの解放
        /// </summary>
        private void TerminateInstance()
        {
            // フィールドの解放
            _path = null;
            // After disposal with disposing true, Path and Encode read as null. A subclass that
            // wrote after that point would pass null on to its file calls and to the derived
            // Directory, BaseName and Extension.
            _encode = null;
        }
        #endregion
        #endregion
    }
}
