/*
 * Holds the application's information provider, built once on demand from a factory type.
 * FactoryType must be set before Provider is first read, because Provider passes that type to
 * AgInformationProviderFactory.GetFactory and caches the factory's provider. Changing FactoryType
 * later does not replace a provider that is already cached. A per-instance lock object and a
 * volatile field give double-checked creation.
 */
using System;

// 利用されているインスタンス
using Milavel.General.WinFramework.Applications.Informations;

namespace Milavel.General.WinFramework.Applications.Informations {
    //================================================== 
    // AgInformationManagerクラス
    //================================================== 
    // マネージャの抽象クラスを定義します。
    // マネージャ用のインタフェイスを実装します。
    // Argumentsには、変数辞書クラスが使用できます。
    //================================================== 
    public abstract class AgInformationManager : IgInformationManager {
        //================================================== 
        // フィールド

        /// <summary>
        /// 同期オブジェクト
        /// </summary>
        private object _syncRoot = null;

        /// <summary>
        /// 情報プロバイダファクトリの型
        /// </summary>
        private Type _factoryType = null;

        /// <summary>
        /// 情報プロバイダ
        /// </summary>
        private volatile IgInformationProvider _provider = null;

        //================================================== 
        // コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AgInformationManager() {
            // The constructor creates _syncRoot, so the lock object exists before any Provider
            // read. Locking on null would throw ArgumentNullException.
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgInformationManager() {
        }

        //================================================== 
        // メソッド
        #region プロパティ

        /// <summary>
        /// 情報プロバイダファクトリの型を設定します。
        /// </summary>
        public Type FactoryType {
            set {
                Type _value = value;

                _factoryType = _value;
            }
        }

        /// <summary>
        /// 情報プロバイダを取得します。
        /// </summary>
        public IgInformationProvider Provider {
            get {
                if (_provider == null) {
                    lock (_syncRoot) {
                        if (_provider == null) {
                            // The factory is used once and dropped; only the provider it returns
                            // is kept.
                            IgInformationProviderFactory _factory = AgInformationProviderFactory.GetFactory(_factoryType);
                            _provider = _factory.Provider;
                        }
                    }
                }

                return _provider;
            }
        }
        #endregion

        #region private
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance() {
            _syncRoot = new object();
            _factoryType = null;
            _provider = null;
        }
        #endregion
    }
}
