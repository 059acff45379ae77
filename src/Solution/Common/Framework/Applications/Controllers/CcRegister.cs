/*
 * Registers the application's shared services with global managers: two configuration objects, a
 * size-rotating file logger, and the default database kind and connection string. The logger and
 * database steps find the common configuration by its key and cast it, so RegistConfigration must
 * run first and that configuration must be loaded before they are called. RegistDevice does
 * nothing.
 */
using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Databases;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Loggers;
using Milavel.General.ComFramework.Loggers.FileLoggers;
using Milavel.General.WinFramework.Applications.Controllers;
using Milavel.General.WinFramework.Applications.Informations;

using Milavel.Solution.Common.Framework.Configurations.Commons;
using Milavel.Solution.Common.Framework.Configurations.Operations;
using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Framework.Applications.Controllers
{
    public class CcRegister : AgRegister
    {
        #region constructor
        public CcRegister()
        {
            InitializeInstance();
        }
        #endregion

        #region destructor
        ~CcRegister()
        {
        }
        #endregion

        #region method

        #region public
        /// <summary>
        /// コンフィグレーション登録
        /// </summary>
        public override void RegistConfigration()
        {
            IgConfigurationManager mgr = CgConfigurationManager.Global;

            // These key strings must match the literal used by CcInitializer and by the other
            // Regist methods, since every lookup is by this exact text.
            string keyCommon = "COMMON_CONFIGURATION_KEY";
            mgr.Add(keyCommon, new CcCommonConfiguration());

            string keyOperation = "OPERATION_CONFIGURATION_KEY";
            mgr.Add(keyOperation, new CcOperationConfiguration());
        }
        /// <summary>
        /// ロガー登録
        /// </summary>
        public override void RegistLogger()
        {
            string keyCommon = "COMMON_CONFIGURATION_KEY";
            // The cast requires that the entry under this key is the CcCommonConfiguration added
            // in RegistConfigration.
            IcCommonConfiguration commonConfig =
                (IcCommonConfiguration)CgConfigurationManager.Global[keyCommon];

            //設定取得
            string dir = commonConfig.LogSection.Directory;
            EgLevel level = commonConfig.LogSection.Level;
            long maxByte = commonConfig.LogSection.MaxByte;
            long maxCount = commonConfig.LogSection.MaxCount;

            IgInformationProvider provider = CgInformationManager.Global.Provider;

            // The log file is named after the application path's base name plus the log extension,
            // joined to the configured directory; for a base name App the file is App.log inside
            // dir.
            string name = CgFileUtil.GetBaseName(provider.ApplicationPath);
            string extension = "log";

            string path =
                CgFileUtil.JoinPath(dir, name + "." + extension);

            //ロガーの登録
            IgLogManager mgr = CgLogManager.Global;
            string key = CcConstUtil.LOG_KEY;
            // The logger is stored under CcConstUtil.LOG_KEY, which is the key every Logger
            // property in these base classes reads. MaxByte and MaxCount come straight from the
            // log section, so their defaults apply when the configuration leaves them unset.
            mgr.Add(key, new CgSizeRotationFileLogger(path, CcConstUtil.ENCODE, level) { MaxByte = maxByte, MaxCount = maxCount, });
        }
        /// <summary>
        /// データベース接続登録
        /// </summary>
        public override void RegistDatabase()
        {
            string keyCommon = "COMMON_CONFIGURATION_KEY";
            IcCommonConfiguration commonConfig =
                (IcCommonConfiguration)CgConfigurationManager.Global[keyCommon];

            //プロバイダ設定
            AgDbProviderFactory.DefaultDbKind = commonConfig.DatabaseSection.Kind;

            //接続文字列設定
            AgDbProvider.DefaultConnectionString = commonConfig.DatabaseSection.Connection;
        }
        /// <summary>
        /// デバイス登録
        /// </summary>
        public override void RegistDevice()
        {
        }
        #endregion

        #region private
        private void InitializeInstance()
        {
        }
        #endregion

        #endregion
    }
}
