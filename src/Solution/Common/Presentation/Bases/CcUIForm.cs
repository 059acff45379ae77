/*
 * Base form that owns an optional UI data object and UI logic object. They are created through
 * overridable factory methods when the form loads and are disposed with the form. The class also
 * offers helpers that show a validation error box and, when a control is given, move focus to it.
 * CreateUIData and CreateUILogic return null here, so UIData and UILogic stay null unless a
 * derived form overrides them.
 */
using System;
using System.Windows.Forms;

using Milavel.General.ComFramework.Loggers;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Bases;
using Milavel.General.WinFramework.Events;
using Milavel.General.WinFramework.Utils;

using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Presentation.Bases
{
    public partial class CcUIForm
        : CgUIForm, IcUIForm
    {
        #region field
        private IcUIData _uiData = null;
        private IcUILogic _uiLogic = null;
        #endregion

        #region constructor
        public CcUIForm()
        {
            // No UI objects are created in the constructor, so UIData and UILogic remain null
            // until OnLoad.
            this.InitializeInstance();
            this.InitializeComponent();
        }
        #endregion

        #region destructor
        ~CcUIForm()
        {
            this.Dispose(false);
        }
        #endregion

        #region property
        protected IcUIData UIData
        {
            get { return _uiData; }
        }
        protected IcUILogic UILogic
        {
            get { return _uiLogic; }
        }
        protected virtual IgLogger Logger
        {
            get
            {
                //ロガー取得
                string key = CcConstUtil.LOG_KEY;
                IgLogger logger = CgLogManager.Global[key];

                return logger;
            }
        }
        #endregion

        #region method

        #region public

        #region override
        /// <summary>
        /// Both objects are created before base.OnLoad raises the Load event, so Load handlers
        /// already see them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //UIデータ作成
            _uiData = this.CreateUIData();

            //UIロジック作成
            _uiLogic = this.CreateUILogic();

            base.OnLoad(e);
        }
        #endregion

        #endregion

        #region protected
        protected virtual IcUIData CreateUIData()
        {
            return null;
        }
        protected virtual IcUILogic CreateUILogic()
        {
            return null;
        }
        protected void ShowValidateFormError(string message)
        {
            this.ShowValidateFormError(message, null);
        }
        protected void ShowValidateFormError(string message, Control control)
        {
            CgMsgBoxUtil.ShowError(message);

            if (CgInstanceUtil.IsAlived(control))
            {
                CgControlUtil.SetFocus(control, true);
            }
            return;
        }
        /// <summary>
        /// Shows only the message box; focus is not moved.
        /// </summary>
        protected void ShowValidateGridError(
            DataGrid grid, string message, Int32 rowIndex, Int32 colIndex)
        {
            CgMsgBoxUtil.ShowError(message);
        }
        #endregion

        #region private
        private void InitializeInstance()
        {
        }
        private void TerminateInstance()
        {
            // Logic is disposed before data, the reverse of the order in which they are created.
            this.DisposeUILogic();
            this.DisposeUIData();
        }
        private void DisposeUIData()
        {
            if (CgInstanceUtil.IsAlived(_uiData))
            {
                _uiData.Dispose();
            }
            // Reset to null in every case, so a second dispose finds nothing left to release.
            _uiData = null;
        }
        private void DisposeUILogic()
        {
            if (CgInstanceUtil.IsAlived(_uiLogic))
            {
                _uiLogic.Dispose();
            }
            _uiLogic = null;
        }
        #endregion

        #region AcIDisposableForm
        /// <summary>
        /// The UI objects are released only on an explicit dispose and are left alone on the
        /// finalizer path.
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

        #region System.Windows.Forms.Form
        /// <summary>
        /// The designer's component container is disposed first, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion
    }
}
