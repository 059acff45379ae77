/*
 * Drives a Windows Forms application from start to exit. Callers set the optional factory,
 * register, initializer and terminator types, then call Run with the main form type. Run creates
 * the form, hands the form to the global information manager's provider, builds the register, runs
 * the three initializer phases, blocks in the message loop, and then runs the three terminator
 * phases. Each optional step runs only when its IsUsed property, computed by CgTypeUtil.HasType on
 * the stored type, reports true. The types are only stored when set and are read by Run.
 */
using System;
using System.Windows.Forms;

using Milavel.General.WinFramework.Applications.Informations;

using Milavel.General.ComFramework.Utils;
using Milavel.General.ComFramework.OperatingSystems;
using Milavel.General.WinFramework.Applications.Controllers;

namespace Milavel.General.WinFramework.Applications.Controllers {
    public abstract class AgControlManager : IgControlManager {
        #region フィールド

        /// <summary>
        /// 冗長起動可否
        /// </summary>
        private Boolean _isAllowMultiplexProcess = false;

        /// <summary>
        /// 情報プロバイダファクトリの型
        /// </summary>
        private Type _informationProviderFactoryType = null;

        /// <summary>
        /// 登録処理の型
        /// </summary>
        private Type _registerType = null;

        /// <summary>
        /// 初期化処理の型
        /// </summary>
        private Type _initializerType = null;

        /// <summary>
        /// 終了化処理の型
        /// </summary>
        private Type _terminaterType = null;
        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AgControlManager() {
            // Resets every field to its default, so a new manager disallows multiple processes and
            // has no factory, register, initializer or terminator type until the setters are
            // called.
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgControlManager() {
        }
        #endregion

        #region メソッド

        #region プロパティ

        /// <summary>
        /// 冗長起動を可能とするかどうかを設定・取得します。
        /// </summary>
        public Boolean IsAllowMultiplexProcess {
            // The getter is protected, so outside code can set this flag but only Run and
            // subclasses can read it.
            protected get {
                return _isAllowMultiplexProcess;
            }
            set {
                Boolean _value = value;

                if (_value != _isAllowMultiplexProcess) {
                    _isAllowMultiplexProcess = _value;
                }
            }
        }

        /// <summary>
        /// 情報プロバイダファクトリの型を設定します。
        /// </summary>
        public Type InformationProviderFactoryType {
            set {
                Type _value = value;

                // No check is made when the type is set; Run decides through
                // IsUsedInformationManager whether it is used.
                _informationProviderFactoryType = _value;
            }
        }

        /// <summary>
        /// 登録処理の型を設定します。
        /// </summary>
        public Type RegisterType {
            set {
                Type _value = value;

                _registerType = _value;
            }
        }

        /// <summary>
        /// 初期化処理の型を設定します。
        /// </summary>
        public Type InitializerType {
            set {
                Type _value = value;

                _initializerType = _value;
            }
        }

        /// <summary>
        /// 終了化処理の型を設定します。
        /// </summary>
        public Type TerminaterType {
            set {
                Type _value = value;

                _terminaterType = _value;
            }
        }

        /// <summary>
        /// 情報マネージャを利用するかどうかを取得します。
        /// </summary>
        protected Boolean IsUsedInformationManager {
            get { return CgTypeUtil.HasType<IgInformationProviderFactory>(_informationProviderFactoryType); }
        }

        /// <summary>
        /// 登録処理を利用するかどうかを取得します。
        /// </summary>
        protected Boolean IsUsedRegister {
            get { return CgTypeUtil.HasType<IgRegister>(_registerType); }
        }

        /// <summary>
        /// 初期化処理を利用するかどうかを取得します。
        /// </summary>
        protected Boolean IsUsedInitializer {
            get { return CgTypeUtil.HasType<IgInitializer>(_initializerType); }
        }

        /// <summary>
        /// 終了化処理を利用するかどうかを取得します。
        /// </summary>
        protected Boolean IsUsedTerminater {
            get { return CgTypeUtil.HasType<IgTerminater>(_terminaterType); }
        }

        /// <summary>
        /// 登録処理を取得します。
        /// </summary>
        protected IgRegister Register {
            // Every read calls CgInstanceUtil.Create again, so Run reads this once into a local
            // and passes that same object to all three initializer phases.
            get { return (IgRegister)CgInstanceUtil.Create(_registerType); }
        }

        /// <summary>
        /// 初期化処理を取得します。
        /// </summary>
        protected IgInitializer Initializer {
            // Every read calls CgInstanceUtil.Create again, so the three phase calls in Run each
            // go through a separate Create call, and fields set in one phase are not seen by the
            // next.
            get { return (IgInitializer)CgInstanceUtil.Create(_initializerType); }
        }

        /// <summary>
        /// 終了化処理を取得します。
        /// </summary>
        protected IgTerminater Terminater {
            // As with Initializer, each of Run's three terminator calls reads this property and
            // triggers its own Create call.
            get { return (IgTerminater)CgInstanceUtil.Create(_terminaterType); }
        }
        #endregion

        #region public
        /// <summary>
        /// アプリケーションを実行状態にします。
        /// </summary>
        /// <param name="mainFormType">メインフォーム</param>
        public virtual Boolean Run(Type mainFormType) {
            if (!IsAllowMultiplexProcess) {
                // When multiple processes are not allowed and ShowPrevProcess reports true, Run
                // returns false before any form is created.
                if (CgProcessUtil.ShowPrevProcess()) {
                    return false;
                }
            }

            // An instance that is not a Form makes this cast throw InvalidCastException.
            Form _form = (Form)CgInstanceUtil.Create(mainFormType);

            // ----------------
            // 情報処理
            // ----------------
            if (IsUsedInformationManager) {
                IgInformationManager _informationManager = CgInformationManager.Global;

                // This must happen before Provider is first read, because AgInformationManager
                // builds the provider from this type on first access and caches it.
                _informationManager.FactoryType = _informationProviderFactoryType;
                // AgFormManager.MdiMainForm reads this reference, so MDI lookups work only once
                // this line has run.
                _informationManager.Provider.MainForm = _form;                  // リファレンスの取得先
            }

            // ----------------
            // 登録処理
            // ----------------
            // 処理を行うための登録処理
            // ・制御に関する登録
            // ・データベース問い合わせに関する登録
            // ・通信処理に関する登録
            // ・資源生成処理に関する登録（閾値の登録、その他）
            // ・ハードウェア（デバイス）制御に関する登録        
            // ・アプリケーション初期化処理に関する登録
            // ・アプリケーション終了化処理に関する登録
            // など
            IgRegister _register = null;
            // When no register is used, the initializer phases receive null for it.
            if (IsUsedRegister) {
                _register = Register;
            }

            // ----------------
            // 初期化処理
            // ----------------
            if (IsUsedInitializer) {
                // The phases run in the order Begin, Core, End. The first one to return false
                // makes Run return false before the form is shown.
                if (!Initializer.InitializeBegin(_form, _register)) return false;
                if (!Initializer.InitializeCore(_form, _register)) return false;
                if (!Initializer.InitializeEnd(_form, _register)) return false;
            }

            // ----------------
            // 制御実行処理
            // ----------------
            Application.Run(_form);

            // ----------------
            // 終了処理
            // ----------------
            if (IsUsedTerminater) {
                // The terminator runs only after the message loop ends. A false result skips the
                // remaining phases and makes Run return false, even though the form has already
                // run.
                if (!Terminater.TerminateBegin()) return false;
                if (!Terminater.TerminateCore()) return false;
                if (!Terminater.TerminateEnd()) return false;
            }

            // True only when no enabled phase reported failure.
            return true;
        }
        #endregion

        #region private
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance() {
            _isAllowMultiplexProcess = false;
            _informationProviderFactoryType = null;
            _registerType = null;
            _initializerType = null;
            _terminaterType = null;
        }
        #endregion

        #endregion
    }
}
