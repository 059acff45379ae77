namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    partial class CpProgressForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this._pnlMain = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._lbProgress = new System.Windows.Forms.Label();
            this._pbProgress = new System.Windows.Forms.ProgressBar();
            this._bgwProgress = new System.ComponentModel.BackgroundWorker();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._btnCancel);
            this._pnlMain.Controls.Add(this._lbProgress);
            this._pnlMain.Controls.Add(this._pbProgress);
            this._pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlMain.Location = new System.Drawing.Point(0, 0);
            this._pnlMain.Name = "_pnlMain";
            this._pnlMain.Size = new System.Drawing.Size(226, 144);
            this._pnlMain.TabIndex = 0;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this._btnCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnCancel.Location = new System.Drawing.Point(71, 109);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 2;
            this._btnCancel.Text = "キャンセル";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btn_Click);
            // 
            // _lbProgress
            // 
            this._lbProgress.AutoSize = true;
            this._lbProgress.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lbProgress.Location = new System.Drawing.Point(29, 33);
            this._lbProgress.Name = "_lbProgress";
            this._lbProgress.Size = new System.Drawing.Size(0, 15);
            this._lbProgress.TabIndex = 1;
            // 
            // _pbProgress
            // 
            this._pbProgress.Location = new System.Drawing.Point(32, 63);
            this._pbProgress.Name = "_pbProgress";
            this._pbProgress.Size = new System.Drawing.Size(166, 31);
            this._pbProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this._pbProgress.TabIndex = 0;
            // 
            // _bgwProgress
            // 
            this._bgwProgress.WorkerReportsProgress = true;
            this._bgwProgress.WorkerSupportsCancellation = true;
            this._bgwProgress.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._bgw_ProgressChanged);
            this._bgwProgress.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bgw_RunWorkerCompleted);
            // 
            // CpProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(226, 144);
            this.ControlBox = false;
            this.Controls.Add(this._pnlMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CpProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CpProgressForm";
            this.Shown += new System.EventHandler(this.CpProgressForm_Shown);
            this._pnlMain.ResumeLayout(false);
            this._pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.Label _lbProgress;
        private System.Windows.Forms.ProgressBar _pbProgress;
        private System.Windows.Forms.Button _btnCancel;
        private System.ComponentModel.BackgroundWorker _bgwProgress;
    }
}
