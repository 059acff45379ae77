/*
 * Runs a caller-supplied DoWork handler on a BackgroundWorker once the form is shown, passing the
 * constructor's argument. Progress reports move the bar and set the label. On completion the form
 * stores the result or the error, sets DialogResult to OK, Cancel or Abort, and closes itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    public partial class CpProgressForm : Form
    {
        /// <summary>
        /// _result holds the work's output once it completes successfully.
        /// </summary>
        private object _argument = null;
        private object _result = null;
        private Exception _error = null;

        public CpProgressForm(string caption, DoWorkEventHandler doWorkHandler, object argument = null)
        {
            InitializeComponent();

            this.Text = caption;
            // The handler must check CancellationPending and set Cancel for the Cancel button to
            // end in DialogResult.Cancel.
            _bgwProgress.DoWork += doWorkHandler;
            _argument = argument;
        }

        private void CpProgressForm_Shown(object sender, EventArgs e)
        {
            _bgwProgress.RunWorkerAsync(_argument);
        }

        private void _bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Out-of-range percentages are clamped, so a report of 150 sets the bar to Maximum.
            if(e.ProgressPercentage < _pbProgress.Minimum)
            {
                _pbProgress.Value = _pbProgress.Minimum;
            }
            else if(_pbProgress.Maximum < e.ProgressPercentage)
            {
                _pbProgress.Value = _pbProgress.Maximum;
            }
            else
            {
                _pbProgress.Value = e.ProgressPercentage;
            }

            // UserState must be a string or null; any other type makes this cast throw.
            _lbProgress.Text = (string)e.UserState;
        }

        private void _bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error takes precedence over cancellation, and e.Result is read only on success
            // because reading it after an error or cancellation throws.
            if (e.Error != null)
            {
                _error = e.Error;
                this.DialogResult = DialogResult.Abort;
            }
            else if (e.Cancelled)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                _result = e.Result;
                this.DialogResult = DialogResult.OK;
            }

            Close();
        }

        private void _btn_Click(object sender, EventArgs e)
        {
            // Disabling the button stops repeat clicks; CancelAsync only requests a stop, and the
            // form closes when the worker completes.
            _btnCancel.Enabled = false;
            _bgwProgress.CancelAsync();
        }

        public BackgroundWorker BackgroundWorker
        {
            get { return _bgwProgress; }
        }

        public object Result
        {
            get { return _result; }
        }

        public Exception Error
        {
            get { return _error; }
        }
    }
}
