namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains {
	partial class CpVersionForm {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Milavel.Solution.Project.OperationReport.Main.UIs.Mains.CpVersionForm));
			this._btnClose = new System.Windows.Forms.Button();
			this._pnlBottom = new System.Windows.Forms.Panel();
			this._pnlRoute = new System.Windows.Forms.Panel();
			this._rtbMessage = new System.Windows.Forms.RichTextBox();
			this._pnlContainer = new System.Windows.Forms.Panel();
			this._pnlMain = new System.Windows.Forms.Panel();
			this._pnlRightSpacer = new System.Windows.Forms.Panel();
			this._pnlBottomSpacer = new System.Windows.Forms.Panel();
			this._pnlLeftSpacer = new System.Windows.Forms.Panel();
			this._tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this._ssMain = new System.Windows.Forms.StatusStrip();
			this._pnkNo = new System.Windows.Forms.Panel();
			this._pnlTopSpacer = new System.Windows.Forms.Panel();
			this._pnlBottom.SuspendLayout();
			this._pnlRoute.SuspendLayout();
			this._pnlContainer.SuspendLayout();
			this._pnlMain.SuspendLayout();
			this._ssMain.SuspendLayout();
			this._pnlTopSpacer.SuspendLayout();
			this.SuspendLayout();
			// 
			// _btnClose
			// 
			this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
			this._btnClose.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this._btnClose.Location = new System.Drawing.Point(685, 2);
			this._btnClose.Margin = new System.Windows.Forms.Padding(2);
			this._btnClose.Name = "_btnClose";
			this._btnClose.Size = new System.Drawing.Size(128, 40);
			this._btnClose.TabIndex = 0;
			this._btnClose.Text = "閉 じ る ";
			this._btnClose.UseVisualStyleBackColor = false;
			this._btnClose.Click += new System.EventHandler(this._btn_Click);
			// 
			// _pnlBottom
			// 
			this._pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
			this._pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._pnlBottom.Controls.Add(this._btnClose);
			this._pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnlBottom.Location = new System.Drawing.Point(0, 310);
			this._pnlBottom.Margin = new System.Windows.Forms.Padding(2);
			this._pnlBottom.Name = "_pnlBottom";
			this._pnlBottom.Size = new System.Drawing.Size(820, 47);
			this._pnlBottom.TabIndex = 6;
			// 
			// _pnlRoute
			// 
			this._pnlRoute.BackColor = System.Drawing.Color.Transparent;
			this._pnlRoute.Controls.Add(this._rtbMessage);
			this._pnlRoute.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlRoute.Location = new System.Drawing.Point(0, 0);
			this._pnlRoute.Margin = new System.Windows.Forms.Padding(2);
			this._pnlRoute.Name = "_pnlRoute";
			this._pnlRoute.Size = new System.Drawing.Size(820, 310);
			this._pnlRoute.TabIndex = 9;
			// 
			// _rtbMessage
			// 
			this._rtbMessage.BackColor = System.Drawing.Color.White;
			this._rtbMessage.Cursor = System.Windows.Forms.Cursors.Arrow;
			this._rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this._rtbMessage.Font = new System.Drawing.Font("Meiryo UI", 12F);
			this._rtbMessage.Location = new System.Drawing.Point(0, 0);
			this._rtbMessage.Name = "_rtbMessage";
			this._rtbMessage.ReadOnly = true;
			this._rtbMessage.Size = new System.Drawing.Size(820, 310);
			this._rtbMessage.TabIndex = 0;
			this._rtbMessage.TabStop = false;
			this._rtbMessage.Text = "";
			this._rtbMessage.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtb_LinkClicked);
			// 
			// _pnlContainer
			// 
			this._pnlContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
			this._pnlContainer.Controls.Add(this._pnlMain);
			this._pnlContainer.Controls.Add(this._pnlBottom);
			this._pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlContainer.Location = new System.Drawing.Point(6, 6);
			this._pnlContainer.Margin = new System.Windows.Forms.Padding(2);
			this._pnlContainer.Name = "_pnlContainer";
			this._pnlContainer.Size = new System.Drawing.Size(820, 357);
			this._pnlContainer.TabIndex = 10;
			// 
			// _pnlMain
			// 
			this._pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
			this._pnlMain.Controls.Add(this._pnlRoute);
			this._pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlMain.Location = new System.Drawing.Point(0, 0);
			this._pnlMain.Margin = new System.Windows.Forms.Padding(2);
			this._pnlMain.Name = "_pnlMain";
			this._pnlMain.Size = new System.Drawing.Size(820, 310);
			this._pnlMain.TabIndex = 7;
			// 
			// _pnlRightSpacer
			// 
			this._pnlRightSpacer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
			this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
			this._pnlRightSpacer.Location = new System.Drawing.Point(826, 6);
			this._pnlRightSpacer.Margin = new System.Windows.Forms.Padding(2);
			this._pnlRightSpacer.Name = "_pnlRightSpacer";
			this._pnlRightSpacer.Size = new System.Drawing.Size(6, 357);
			this._pnlRightSpacer.TabIndex = 9;
			// 
			// _pnlBottomSpacer
			// 
			this._pnlBottomSpacer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
			this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnlBottomSpacer.Location = new System.Drawing.Point(6, 363);
			this._pnlBottomSpacer.Margin = new System.Windows.Forms.Padding(2);
			this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
			this._pnlBottomSpacer.Size = new System.Drawing.Size(826, 6);
			this._pnlBottomSpacer.TabIndex = 8;
			// 
			// _pnlLeftSpacer
			// 
			this._pnlLeftSpacer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
			this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
			this._pnlLeftSpacer.Location = new System.Drawing.Point(0, 6);
			this._pnlLeftSpacer.Margin = new System.Windows.Forms.Padding(2);
			this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
			this._pnlLeftSpacer.Size = new System.Drawing.Size(6, 363);
			this._pnlLeftSpacer.TabIndex = 7;
			// 
			// _tsslMessage
			// 
			this._tsslMessage.Enabled = false;
			this._tsslMessage.Name = "_tsslMessage";
			this._tsslMessage.Size = new System.Drawing.Size(820, 17);
			this._tsslMessage.Spring = true;
			this._tsslMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _ssMain
			// 
			this._ssMain.BackColor = System.Drawing.Color.Transparent;
			this._ssMain.ImageScalingSize = new System.Drawing.Size(20, 20);
			this._ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsslMessage});
			this._ssMain.Location = new System.Drawing.Point(0, 369);
			this._ssMain.Name = "_ssMain";
			this._ssMain.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
			this._ssMain.Size = new System.Drawing.Size(832, 22);
			this._ssMain.SizingGrip = false;
			this._ssMain.Stretch = false;
			this._ssMain.TabIndex = 11;
			// 
			// _pnkNo
			// 
			this._pnkNo.Location = new System.Drawing.Point(10, 6);
			this._pnkNo.Margin = new System.Windows.Forms.Padding(2);
			this._pnkNo.Name = "_pnkNo";
			this._pnkNo.Size = new System.Drawing.Size(786, 80);
			this._pnkNo.TabIndex = 7;
			// 
			// _pnlTopSpacer
			// 
			this._pnlTopSpacer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
			this._pnlTopSpacer.Controls.Add(this._pnkNo);
			this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlTopSpacer.Location = new System.Drawing.Point(0, 0);
			this._pnlTopSpacer.Margin = new System.Windows.Forms.Padding(2);
			this._pnlTopSpacer.Name = "_pnlTopSpacer";
			this._pnlTopSpacer.Size = new System.Drawing.Size(832, 6);
			this._pnlTopSpacer.TabIndex = 6;
			// 
			// CpVersionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(832, 391);
			this.ControlBox = false;
			this.Controls.Add(this._pnlContainer);
			this.Controls.Add(this._pnlRightSpacer);
			this.Controls.Add(this._pnlBottomSpacer);
			this.Controls.Add(this._pnlLeftSpacer);
			this.Controls.Add(this._ssMain);
			this.Controls.Add(this._pnlTopSpacer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CpVersionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ソフトの更新情報";
			this._pnlBottom.ResumeLayout(false);
			this._pnlRoute.ResumeLayout(false);
			this._pnlContainer.ResumeLayout(false);
			this._pnlMain.ResumeLayout(false);
			this._ssMain.ResumeLayout(false);
			this._ssMain.PerformLayout();
			this._pnlTopSpacer.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button _btnClose;
		private System.Windows.Forms.Panel _pnlBottom;
		private System.Windows.Forms.Panel _pnlRoute;
		private System.Windows.Forms.RichTextBox _rtbMessage;
		private System.Windows.Forms.Panel _pnlContainer;
		private System.Windows.Forms.Panel _pnlMain;
		private System.Windows.Forms.Panel _pnlRightSpacer;
		private System.Windows.Forms.Panel _pnlBottomSpacer;
		private System.Windows.Forms.Panel _pnlLeftSpacer;
		private System.Windows.Forms.ToolStripStatusLabel _tsslMessage;
		private System.Windows.Forms.StatusStrip _ssMain;
		private System.Windows.Forms.Panel _pnkNo;
		private System.Windows.Forms.Panel _pnlTopSpacer;
	}
}
