/*
 * Base for UI logic objects. It adds a Logger lookup under the shared log key and joins the
 * disposal pattern of AgUILogic. The finalizer calls Dispose(false), and the class's own cleanup
 * runs in DisposeCore only for an explicit dispose.
 */
using Milavel.General.ComFramework.Loggers;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Bases;

using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Presentation.Bases
{
    public abstract class AcUILogic
        : AgUILogic, IcUILogic
    {
        #region constructor
        protected AcUILogic()
        {
            this.InitializeInstance();
        }
        #endregion

        #region destructor
        ~AcUILogic()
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
                // Looked up on every access instead of being cached, so it reflects the current
                // registration under the log key.
                IgLogger logger = CgLogManager.Global[key];

                return logger;
            }
        }

        #region override
        /// <summary>
        /// The class's own cleanup runs before the base's and is skipped when called from the
        /// finalizer.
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
