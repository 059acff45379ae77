/*
 * Supplies the application's start-up steps by overriding the three initialization phases of
 * AgInitializer. Only the first phase does real work: it drives the register through
 * configuration, logger, database and device registration. The other two phases just report
 * success so that start-up carries on.
 */
using System.Windows.Forms;

using Milavel.General.ComFramework.Configurations;
using Milavel.General.WinFramework.Applications.Controllers;

namespace Milavel.Solution.Common.Framework.Applications.Controllers
{
    public class CcInitializer : AgInitializer
    {
        #region constructor
        public CcInitializer()
        {
            InitializeInstance();
        }
        #endregion

        #region destructor
        ~CcInitializer()
        {
        }
        #endregion

        #region method

        #region private
        private void InitializeInstance()
        {
        }
        #endregion

        #region public
        /// <summary>
        /// The order matters here. The common configuration is registered and loaded on its own
        /// before RegistLogger and RegistDatabase, because both of them read their settings from
        /// it. LoadAll then reads every registered configuration, including the operation one.
        /// </summary>
        public override bool InitializeBegin(Form mf, IgRegister reg)
        {
            //コンフィグレーションの登録
            reg.RegistConfigration();

            CgConfigurationManager.Global.Load("COMMON_CONFIGURATION_KEY");

            //ロガー登録
            reg.RegistLogger();

            //データベース接続登録
            reg.RegistDatabase();

            //デバイス登録
            reg.RegistDevice();

            //コンフィグレーションの読込み
            CgConfigurationManager.Global.LoadAll();

            return true;
        }
        /// <summary>
        /// Does nothing and returns true, so the base start-up sequence moves on to InitializeEnd.
        /// </summary>
        public override bool InitializeCore(Form mf, IgRegister reg)
        {
            return true;
        }
        public override bool InitializeEnd(Form mf, IgRegister reg)
        {
            return true;
        }
        #endregion

        #endregion
    }
}
