/*
 * Holds driver identification text (company, office, number and driver name) and a flag marking a
 * newly registered entry. The strings start empty and the flag starts false. The copy constructor
 * that Clone uses copies all five fields. This class has no byte-size lookup and no ToString
 * override.
 */
namespace Milavel.Solution.Project.Common.Entity.Datas {
    using System;
    using System.Runtime.InteropServices;
    using Milavel.Solution.Common.Entity.Bases;
    using Milavel.Solution.Common.Framework.Util;
    using Milavel.General.ComFramework.Utils;

    /// <summary>
    /// DTエンティティ(運転手情報)
    /// </summary>
    [ComVisible(true)]
    public class CcDriverEntity : AcEntity, IcDriverEntity
    {
        /// <summary>
        /// Text fields start as empty strings, but the setters accept null, so readers should not
        /// assume a value is non-null.
        /// </summary>
        private string _company;
        private string _office;
        private string _number;
        private string _driver;
        /// <summary>
        /// Starts false and is copied by Clone; within this class, only its property changes it.
        /// </summary>
        private bool _isNewly;

		// リソースの解放==============================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcDriverEntity()
        {
            // The finalizer requests disposal with false, the flag value under which DisposeCore
            // skips TerminateInstance.
            Dispose(false);
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing">リソース解放フラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing) {
                TerminateInstance();
            }
            // Base cleanup runs whatever the flag.
            base.DisposeCore(disposing);
        }

        // コンストラクタ====================================================
        /// <summary>
		/// コンストラクタ
		/// </summary>
		public CcDriverEntity()
        {
            // Sets the four strings to "" and the flag to false.
            InitializeInstance();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="source">複製対象</param>
        public CcDriverEntity(CcDriverEntity source)
            : base(source)
        {
            // Runs after the base copy constructor and copies all five fields.
            CloneInstance(source);
        }

        // プロパティ===================================================

        /// <summary>
        /// 会社名
        /// </summary>
        public string Company
        {
            set
            {
                string temp = value;
                // object.Equals compares the strings by content and tolerates null on either side;
                // the guard only skips an identical write, so the result is the same as a direct
                // assignment.
                if (!object.Equals(_company, temp))
                {
                    _company = temp;
                }
            }
            get
            {
                return _company;
            }
        }

        /// <summary>
        /// 営業所名
        /// </summary>
        public string Office
        {
            set
            {
                string temp = value;
                if (!object.Equals(_office, temp))
                {
                    _office = temp;
                }
            }
            get
            {
                return _office;
            }
        }

        /// <summary>
        /// 号数
        /// </summary>
        public string Number
        {
            set
            {
                string temp = value;
                if (!object.Equals(_number, temp))
                {
                    _number = temp;
                }
            }
            get
            {
                return _number;
            }
        }

        /// <summary>
        /// 運転手
        /// </summary>
        public string Driver
        {
            set
            {
                string temp = value;
                if (!object.Equals(_driver, temp))
                {
                    _driver = temp;
                }
            }
            get
            {
                return _driver;
            }
        }

        /// <summary>
        /// 新規に登録されたものか
        /// </summary>
        public bool IsNewly
        {
            set
            {
                bool temp = value;
                // The bool guard only skips writing the same value.
                if (_isNewly != temp)
                {
                    _isNewly = temp;
                }
            }
            get
            {
                return _isNewly;
            }
        }

        /// <summary>
        /// クローンを生成して取得
        /// </summary>
        /// <returns>クローン</returns>
        public override object Clone()
        {
            // String references are shared with the source, but strings are immutable, so setting
            // a property on one instance leaves the other unchanged.
            return new CcDriverEntity(this);
        }

        #region プライベートメソッド：リソースの取得/解放
        /// <summary>
        /// メンバの初期化
        /// </summary>
        private void InitializeInstance()
        {
            // Empty rather than null, so a fresh instance's text can be concatenated or measured
            // without null checks.
            _company = "";
            _office = "";
            _number = "";
            _driver = "";
            _isNewly = false;
        }

        /// <summary>
        /// クローンを生成する
        /// </summary>
        /// <param name="source">クローンを生成する対象</param>
        private void CloneInstance(CcDriverEntity source)
        {
            // Reads through the source's properties; a null source throws NullReferenceException
            // here unless the base copy constructor already threw.
            _company = source.Company;
            _office = source.Office;
            _number = source.Number;
            _driver = source.Driver;
            _isNewly = source.IsNewly;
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
