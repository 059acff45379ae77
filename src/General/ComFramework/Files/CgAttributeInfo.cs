/*
 * Concrete, instantiable form of AgAttributeInfo. The base constructor reads the attributes of the
 * given path first, and only then does the empty InitializeInstance run, so any setup added there
 * would already see the loaded flags.
 */
using System;

namespace Milavel.General.ComFramework.Files
{
    /// <summary>
    /// 属性情報クラス
    /// </summary>
    public class CgAttributeInfo : AgAttributeInfo
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        /// <summary>
        /// 属性情報クラスコンストラクタ
        /// </summary>
        public CgAttributeInfo(String path)
            : base(path)
	    {
            // Runs after the base constructor, so a missing path has already thrown before this
            // point.
            InitializeInstance();
	    }
        /// <summary>
        /// 属性情報クラスデストラクタ
        /// </summary>
        ~CgAttributeInfo()
        {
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
        private void InitializeInstance()
        {
            // 抽象クラスの実装
        }
        #endregion
        #endregion
    }
}
