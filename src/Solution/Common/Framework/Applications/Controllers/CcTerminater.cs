/*
 * Performs the shutdown phases of AgTerminater. The core phase writes out each registered
 * configuration whose file does not exist yet, and it logs any exception instead of passing it on.
 * The end phase clears every logger and configuration registration. The core phase logs through
 * the global logger, so it has to run before the end phase removes that logger.
 */
using System;
using System.Windows.Forms;

using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Loggers;
using Milavel.General.WinFramework.Applications.Controllers;
using Milavel.General.WinFramework.Applications.Informations;

using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Framework.Applications.Controllers
{
    public class CcTerminater : AgTerminater
    {
        #region const
        #endregion

        #region field
        #endregion

        #region readonly
        #endregion

        #region constructor
        public CcTerminater()
        {
            InitializeInstance();
        }
        #endregion

        #region destructor
        ~CcTerminater()
        {
        }
        #endregion

        #region property
        protected virtual IgLogger Logger
        {
            get
            {
                //ロガーの取得
                string key = CcConstUtil.LOG_KEY;
                // The logger is looked up again on each access, so this returns whatever is
                // registered under the log key at that moment.
                IgLogger logger = CgLogManager.Global[key];

                return logger;
            }
        }
        #endregion

        #region method

        #region public
        public override bool TerminateBegin()
        {
            return true;
        }
        public override bool TerminateCore()
        {
            //コンフィグレーションの保存
            try
            {
                // PathList pairs each configuration key with its file path. Only keys whose file
                // is missing get saved, so configuration files that already exist are left as they
                // are.
                var l = CgConfigurationManager.Global.PathList;

                foreach (var item in l)
                {
                    //パスが存在しない場合のみ保存
                    if (!CgFileUtil.IsExists(item.Value))
                    {
                        CgConfigurationManager.Global.Save(item.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                this.Logger.WriteError(ex);
            }

            // Returns true even when a save threw, so shutdown continues to TerminateEnd.
            return true;
        }
        public override bool TerminateEnd()
        {
            //ロガーの全登録削除
            CgLogManager.Global.RemoveAll();

            //コンフィグレーションの全登録削除
            CgConfigurationManager.Global.RemoveAll();

            return true;
        }
        #endregion

        #region protected
        #endregion

        #region private
        private void InitializeInstance()
        {
        }
        #endregion

        #endregion
    }
}
