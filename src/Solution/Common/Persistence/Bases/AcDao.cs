/*
 * Base for data access objects. It adds a Logger lookup under the shared log key and hooks into
 * the disposal pattern of AgDao. The finalizer calls Dispose(false), and DisposeCore runs this
 * class's own cleanup only when disposing is true, then passes on to the base.
 */
using Milavel.General.ComFramework.Bases;
using Milavel.General.ComFramework.Loggers;

using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Persistence.Bases
{    
    public abstract class AcDao : AgDao, IcDao
    {
        #region readonly
        #endregion

        #region constructor
        protected AcDao()
        {
            this.InitializeInstance();
        }
        #endregion

        #region destructor
        ~AcDao()
        {
            this.Dispose(false);
        }
        #endregion

        #region method

        #region private
        private void InitializeInstance()
        {
        }
        private void TerminateInstance()
        {
        }
        #endregion

        #region protected
        protected virtual IgLogger Logger
        {
            get
            {
                //ロガー取得
                string key = CcConstUtil.LOG_KEY;
                // Looked up on each access, so a DAO created before the logger was registered can
                // still log once it exists.
                IgLogger logger = CgLogManager.Global[key];

                return logger;
            }
        }

        #region override
        /// <summary>
        /// The class's own cleanup runs first and the base's last, so base resources outlive the
        /// derived state during disposal.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion

        #endregion

        #endregion
    }
}
