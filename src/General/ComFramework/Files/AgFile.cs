/*
 * Holds the path and text encoding for a file wrapper and lets them go on disposal. Construction
 * only records the two values and does not touch the file system. The one-argument constructor
 * falls back to Encoding.Default. Disposal with disposing true clears both fields, after which
 * Path and Encode return null.
 */
using System;
using System.Text;
using Milavel.General.ComFramework.SubClasses.Systems;

namespace Milavel.General.ComFramework.Files
{
	/// <summary>
	/// 抽象ファイルクラス
	/// </summary>
	public abstract class AgFile : AgDisposable, IgFile
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        /// <summary>
        /// 抽象ファイルクラスコンストラクタ
        /// </summary>
        /// <param name="path">パス</param>
        protected AgFile(String path)
            : this(path, Encoding.Default)
        { 
        }
        /// <summary>
        /// 抽象ファイルクラスコンストラクタ
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="encode">エンコード</param>
        protected AgFile(String path, Encoding encode)
        {
            // The values are stored without checks, so a null path or encoding is accepted here.
            // The problem only surfaces where a subclass or caller uses them.
            InitializeInstance(path, encode);
        }
        /// <summary>
        /// 抽象ファイルクラスデストラクタ
        /// </summary>
        ~AgFile()
        {
            // Passing false marks the finalizer path. DisposeCore below clears the fields only
            // when its flag is true, and in every case it then defers to the base class.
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
        /// エンコードパス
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
                // Returned exactly as given to the constructor, with no normalisation and no
                // existence check.
                return _path;
            }
        }
        /// <summary>
        /// エンコードパスプロパティ
        /// </summary>
        public Encoding Encode
        {
            get
            {
                return _encode;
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
            _encode = null;
        }
        #endregion
        #endregion
    }
}
