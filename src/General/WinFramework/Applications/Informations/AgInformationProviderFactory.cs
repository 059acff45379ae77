/*
 * Abstract factory base. The static GetFactory creates a factory from a type with
 * CgInstanceUtil.Create, and subclasses implement Create to build a provider. Provider calls
 * Create on every read, so each access goes through a new Create call. AgInformationManager reads
 * it once and caches the result.
 */
using System;

// 利用するインスタンス
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.WinFramework.Applications.Informations {
    //================================================== 
    // AgInformationProviderFactoryクラス
    //================================================== 
    // 情報プロバイダファクトリ用の抽象クラスを定義します。
    // Argumentsには、変数辞書クラスが使用できます。
    //================================================== 
    public abstract class AgInformationProviderFactory : IgInformationProviderFactory {
        //================================================== 
        // メソッド

        /// <summary>
        /// 情報プロバイダファクトリの型から、情報プロバイダファクトリを取得します。
        /// </summary>
        /// <returns>情報プロバイダファクトリを返却します。</returns>
        public static IgInformationProviderFactory GetFactory(Type factoryType) {
            // An instance that does not implement IgInformationProviderFactory makes this cast
            // throw InvalidCastException.
            return (IgInformationProviderFactory)CgInstanceUtil.Create(factoryType);
        }

        //================================================== 
        // コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AgInformationProviderFactory() {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgInformationProviderFactory() {
        }

        //================================================== 
        // プロパティ

        /// <summary>
        /// 情報プロバイダを取得します。
        /// </summary>
        public IgInformationProvider Provider {
            get {
                // No caching happens here; callers that need one shared provider must keep the
                // result themselves.
                return Create();
            }
        }

        #region abstract
        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        /// <returns>生成したインスタンスを返却します。</returns>
        protected abstract IgInformationProvider Create();
        #endregion
    }
}
