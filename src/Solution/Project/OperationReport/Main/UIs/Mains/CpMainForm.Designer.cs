namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    partial class CpMainForm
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CpMainForm));
            this._pnlTopSpacer = new System.Windows.Forms.Panel();
            this._ssMain = new System.Windows.Forms.StatusStrip();
            this._tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsslVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this._pnlLeftSpacer = new System.Windows.Forms.Panel();
            this._pnlBottomSpacer = new System.Windows.Forms.Panel();
            this._pnlRightSpacer = new System.Windows.Forms.Panel();
            this._pnlContainer = new System.Windows.Forms.Panel();
            this._gpExport = new System.Windows.Forms.GroupBox();
            this._btnExportDirectory = new System.Windows.Forms.Button();
            this._lblExportDirectory = new System.Windows.Forms.Label();
            this._btnAnalyse = new System.Windows.Forms.Button();
            this._tbExportDirectory = new System.Windows.Forms.TextBox();
            this._grImport = new System.Windows.Forms.GroupBox();
            this._rbImportDirectory = new System.Windows.Forms.RadioButton();
            this._rbImportDrive = new System.Windows.Forms.RadioButton();
            this._gbImportDirectory = new System.Windows.Forms.GroupBox();
            this._tbImportDirectory = new System.Windows.Forms.TextBox();
            this._btnImportDirectory = new System.Windows.Forms.Button();
            this._gbImportDrive = new System.Windows.Forms.GroupBox();
            this._cmbDrive = new System.Windows.Forms.ComboBox();
            this._btnDriveRefresh = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._dtpEndPeriod = new System.Windows.Forms.DateTimePicker();
            this._lblPeriod = new System.Windows.Forms.Label();
            this._dtpStartPeriod = new System.Windows.Forms.DateTimePicker();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnClose = new System.Windows.Forms.Button();
            this._cmbOffice = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._cmbCompany = new System.Windows.Forms.ComboBox();
            this._cmbNumber = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._tbDriver = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._btnNumberDelete = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._ssMain.SuspendLayout();
            this._pnlContainer.SuspendLayout();
            this._gpExport.SuspendLayout();
            this._grImport.SuspendLayout();
            this._gbImportDirectory.SuspendLayout();
            this._gbImportDrive.SuspendLayout();
            this._pnlBottom.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlTopSpacer
            // 
            this._pnlTopSpacer.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTopSpacer.Location = new System.Drawing.Point(0, 0);
            this._pnlTopSpacer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlTopSpacer.Name = "_pnlTopSpacer";
            this._pnlTopSpacer.Size = new System.Drawing.Size(1008, 6);
            this._pnlTopSpacer.TabIndex = 0;
            // 
            // _ssMain
            // 
            this._ssMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsslMessage,
            this._tsslVersion});
            this._ssMain.Location = new System.Drawing.Point(0, 492);
            this._ssMain.Name = "_ssMain";
            this._ssMain.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this._ssMain.Size = new System.Drawing.Size(1008, 22);
            this._ssMain.SizingGrip = false;
            this._ssMain.Stretch = false;
            this._ssMain.TabIndex = 5;
            // 
            // _tsslMessage
            // 
            this._tsslMessage.Name = "_tsslMessage";
            this._tsslMessage.Size = new System.Drawing.Size(912, 17);
            this._tsslMessage.Spring = true;
            this._tsslMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tsslVersion
            // 
            this._tsslVersion.Name = "_tsslVersion";
            this._tsslVersion.Size = new System.Drawing.Size(84, 17);
            this._tsslVersion.Text = "v.9.9.9999.9999";
            this._tsslVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pnlLeftSpacer
            // 
            this._pnlLeftSpacer.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlLeftSpacer.Location = new System.Drawing.Point(0, 6);
            this._pnlLeftSpacer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
            this._pnlLeftSpacer.Size = new System.Drawing.Size(6, 486);
            this._pnlLeftSpacer.TabIndex = 1;
            // 
            // _pnlBottomSpacer
            // 
            this._pnlBottomSpacer.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottomSpacer.Location = new System.Drawing.Point(6, 486);
            this._pnlBottomSpacer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
            this._pnlBottomSpacer.Size = new System.Drawing.Size(1002, 6);
            this._pnlBottomSpacer.TabIndex = 2;
            // 
            // _pnlRightSpacer
            // 
            this._pnlRightSpacer.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlRightSpacer.Location = new System.Drawing.Point(1002, 6);
            this._pnlRightSpacer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlRightSpacer.Name = "_pnlRightSpacer";
            this._pnlRightSpacer.Size = new System.Drawing.Size(6, 480);
            this._pnlRightSpacer.TabIndex = 3;
            // 
            // _pnlContainer
            // 
            this._pnlContainer.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._pnlContainer.Controls.Add(this._gpExport);
            this._pnlContainer.Controls.Add(this._grImport);
            this._pnlContainer.Controls.Add(this._pnlBottom);
            this._pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlContainer.Location = new System.Drawing.Point(6, 6);
            this._pnlContainer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlContainer.Name = "_pnlContainer";
            this._pnlContainer.Size = new System.Drawing.Size(996, 480);
            this._pnlContainer.TabIndex = 4;
            // 
            // _gpExport
            // 
            this._gpExport.BackColor = System.Drawing.Color.FromArgb(255, 255, 230);
            this._gpExport.Controls.Add(this._btnExportDirectory);
            this._gpExport.Controls.Add(this._lblExportDirectory);
            this._gpExport.Controls.Add(this._btnAnalyse);
            this._gpExport.Controls.Add(this._tbExportDirectory);
            this._gpExport.Controls.Add(this.groupBox2);
            this._gpExport.Font = new System.Drawing.Font("Meiryo UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._gpExport.Location = new System.Drawing.Point(508, 17);
            this._gpExport.Name = "_gpExport";
            this._gpExport.Size = new System.Drawing.Size(485, 394);
            this._gpExport.TabIndex = 1;
            this._gpExport.TabStop = false;
            this._gpExport.Text = "日報出力";
            // 
            // _btnExportDirectory
            // 
            this._btnExportDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnExportDirectory.BackColor = System.Drawing.Color.FromArgb(255, 255, 230);
            this._btnExportDirectory.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnExportDirectory.Location = new System.Drawing.Point(365, 44);
            this._btnExportDirectory.Margin = new System.Windows.Forms.Padding(2);
            this._btnExportDirectory.Name = "_btnExportDirectory";
            this._btnExportDirectory.Size = new System.Drawing.Size(90, 29);
            this._btnExportDirectory.TabIndex = 2;
            this._btnExportDirectory.Text = "選択";
            this._btnExportDirectory.UseVisualStyleBackColor = false;
            this._btnExportDirectory.Click += new System.EventHandler(this._btn_Click);
            // 
            // _lblExportDirectory
            // 
            this._lblExportDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lblExportDirectory.AutoSize = true;
            this._lblExportDirectory.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._lblExportDirectory.Location = new System.Drawing.Point(21, 46);
            this._lblExportDirectory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._lblExportDirectory.Name = "_lblExportDirectory";
            this._lblExportDirectory.Size = new System.Drawing.Size(105, 24);
            this._lblExportDirectory.TabIndex = 13;
            this._lblExportDirectory.Text = "出力先指定";
            // 
            // _btnAnalyse
            // 
            this._btnAnalyse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAnalyse.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._btnAnalyse.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnAnalyse.Location = new System.Drawing.Point(38, 303);
            this._btnAnalyse.Margin = new System.Windows.Forms.Padding(2);
            this._btnAnalyse.Name = "_btnAnalyse";
            this._btnAnalyse.Size = new System.Drawing.Size(405, 72);
            this._btnAnalyse.TabIndex = 4;
            this._btnAnalyse.Text = "分析 開始 [F10]";
            this._btnAnalyse.UseVisualStyleBackColor = false;
            this._btnAnalyse.Click += new System.EventHandler(this._btn_Click);
            // 
            // _tbExportDirectory
            // 
            this._tbExportDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbExportDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._tbExportDirectory.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._tbExportDirectory.Location = new System.Drawing.Point(148, 43);
            this._tbExportDirectory.Margin = new System.Windows.Forms.Padding(2);
            this._tbExportDirectory.Name = "_tbExportDirectory";
            this._tbExportDirectory.Size = new System.Drawing.Size(195, 31);
            this._tbExportDirectory.TabIndex = 1;
            this._tbExportDirectory.TextChanged += new System.EventHandler(this._tb_TextChanged);
            // 
            // _grImport
            // 
            this._grImport.Controls.Add(this._rbImportDirectory);
            this._grImport.Controls.Add(this._rbImportDrive);
            this._grImport.Controls.Add(this._gbImportDirectory);
            this._grImport.Controls.Add(this._gbImportDrive);
            this._grImport.Controls.Add(this.label1);
            this._grImport.Controls.Add(this._dtpEndPeriod);
            this._grImport.Controls.Add(this._lblPeriod);
            this._grImport.Controls.Add(this._dtpStartPeriod);
            this._grImport.Font = new System.Drawing.Font("Meiryo UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._grImport.Location = new System.Drawing.Point(6, 17);
            this._grImport.Name = "_grImport";
            this._grImport.Size = new System.Drawing.Size(481, 394);
            this._grImport.TabIndex = 0;
            this._grImport.TabStop = false;
            this._grImport.Text = "記録データ";
            // 
            // _rbImportDirectory
            // 
            this._rbImportDirectory.AutoSize = true;
            this._rbImportDirectory.Location = new System.Drawing.Point(181, 42);
            this._rbImportDirectory.Name = "_rbImportDirectory";
            this._rbImportDirectory.Size = new System.Drawing.Size(132, 30);
            this._rbImportDirectory.TabIndex = 2;
            this._rbImportDirectory.TabStop = true;
            this._rbImportDirectory.Text = "フォルダ指定";
            this._rbImportDirectory.UseVisualStyleBackColor = true;
            this._rbImportDirectory.CheckedChanged += new System.EventHandler(this._rb_CheckedChanged);
            // 
            // _rbImportDrive
            // 
            this._rbImportDrive.AutoSize = true;
            this._rbImportDrive.Location = new System.Drawing.Point(25, 42);
            this._rbImportDrive.Name = "_rbImportDrive";
            this._rbImportDrive.Size = new System.Drawing.Size(133, 30);
            this._rbImportDrive.TabIndex = 1;
            this._rbImportDrive.TabStop = true;
            this._rbImportDrive.Text = "ドライブ指定";
            this._rbImportDrive.UseVisualStyleBackColor = true;
            this._rbImportDrive.CheckedChanged += new System.EventHandler(this._rb_CheckedChanged);
            // 
            // _gbImportDirectory
            // 
            this._gbImportDirectory.Controls.Add(this._tbImportDirectory);
            this._gbImportDirectory.Controls.Add(this._btnImportDirectory);
            this._gbImportDirectory.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._gbImportDirectory.Location = new System.Drawing.Point(25, 178);
            this._gbImportDirectory.Name = "_gbImportDirectory";
            this._gbImportDirectory.Size = new System.Drawing.Size(432, 89);
            this._gbImportDirectory.TabIndex = 4;
            this._gbImportDirectory.TabStop = false;
            this._gbImportDirectory.Text = "フォルダ";
            // 
            // _tbImportDirectory
            // 
            this._tbImportDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._tbImportDirectory.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._tbImportDirectory.Location = new System.Drawing.Point(15, 35);
            this._tbImportDirectory.Margin = new System.Windows.Forms.Padding(2);
            this._tbImportDirectory.Name = "_tbImportDirectory";
            this._tbImportDirectory.Size = new System.Drawing.Size(292, 31);
            this._tbImportDirectory.TabIndex = 1;
            this._tbImportDirectory.TextChanged += new System.EventHandler(this._tb_TextChanged);
            // 
            // _btnImportDirectory
            // 
            this._btnImportDirectory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnImportDirectory.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._btnImportDirectory.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnImportDirectory.Location = new System.Drawing.Point(327, 35);
            this._btnImportDirectory.Margin = new System.Windows.Forms.Padding(2);
            this._btnImportDirectory.Name = "_btnImportDirectory";
            this._btnImportDirectory.Size = new System.Drawing.Size(90, 31);
            this._btnImportDirectory.TabIndex = 2;
            this._btnImportDirectory.Text = "選択";
            this._btnImportDirectory.UseVisualStyleBackColor = false;
            this._btnImportDirectory.Click += new System.EventHandler(this._btn_Click);
            // 
            // _gbImportDrive
            // 
            this._gbImportDrive.Controls.Add(this._cmbDrive);
            this._gbImportDrive.Controls.Add(this._btnDriveRefresh);
            this._gbImportDrive.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._gbImportDrive.Location = new System.Drawing.Point(25, 83);
            this._gbImportDrive.Name = "_gbImportDrive";
            this._gbImportDrive.Size = new System.Drawing.Size(432, 89);
            this._gbImportDrive.TabIndex = 3;
            this._gbImportDrive.TabStop = false;
            this._gbImportDrive.Text = "ドライブ";
            // 
            // _cmbDrive
            // 
            this._cmbDrive.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmbDrive.BackColor = System.Drawing.Color.White;
            this._cmbDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbDrive.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._cmbDrive.Location = new System.Drawing.Point(15, 33);
            this._cmbDrive.Name = "_cmbDrive";
            this._cmbDrive.Size = new System.Drawing.Size(291, 32);
            this._cmbDrive.TabIndex = 1;
            this._cmbDrive.DropDownClosed += new System.EventHandler(this._cmb_DropDownClosed);
            this._cmbDrive.TextChanged += new System.EventHandler(this._cmb_TextChanged);
            // 
            // _btnDriveRefresh
            // 
            this._btnDriveRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDriveRefresh.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._btnDriveRefresh.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnDriveRefresh.Location = new System.Drawing.Point(327, 35);
            this._btnDriveRefresh.Margin = new System.Windows.Forms.Padding(2);
            this._btnDriveRefresh.Name = "_btnDriveRefresh";
            this._btnDriveRefresh.Size = new System.Drawing.Size(90, 31);
            this._btnDriveRefresh.TabIndex = 2;
            this._btnDriveRefresh.Text = "更新";
            this._btnDriveRefresh.UseVisualStyleBackColor = false;
            this._btnDriveRefresh.Click += new System.EventHandler(this._btn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(219, 320);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 26);
            this.label1.TabIndex = 19;
            this.label1.Text = "～";
            // 
            // _dtpEndPeriod
            // 
            this._dtpEndPeriod.CalendarFont = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._dtpEndPeriod.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._dtpEndPeriod.Location = new System.Drawing.Point(255, 317);
            this._dtpEndPeriod.Margin = new System.Windows.Forms.Padding(2);
            this._dtpEndPeriod.Name = "_dtpEndPeriod";
            this._dtpEndPeriod.Size = new System.Drawing.Size(202, 31);
            this._dtpEndPeriod.TabIndex = 6;
            // 
            // _lblPeriod
            // 
            this._lblPeriod.AutoSize = true;
            this._lblPeriod.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._lblPeriod.Location = new System.Drawing.Point(22, 283);
            this._lblPeriod.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._lblPeriod.Name = "_lblPeriod";
            this._lblPeriod.Size = new System.Drawing.Size(86, 24);
            this._lblPeriod.TabIndex = 14;
            this._lblPeriod.Text = "期間選択";
            // 
            // _dtpStartPeriod
            // 
            this._dtpStartPeriod.CalendarFont = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._dtpStartPeriod.CalendarForeColor = System.Drawing.SystemColors.ActiveCaption;
            this._dtpStartPeriod.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._dtpStartPeriod.Location = new System.Drawing.Point(25, 317);
            this._dtpStartPeriod.Margin = new System.Windows.Forms.Padding(2);
            this._dtpStartPeriod.Name = "_dtpStartPeriod";
            this._dtpStartPeriod.Size = new System.Drawing.Size(191, 31);
            this._dtpStartPeriod.TabIndex = 5;
            this._dtpStartPeriod.ValueChanged += new System.EventHandler(this._dtp_ValueChanged);
            // 
            // _pnlBottom
            // 
            this._pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._pnlBottom.Controls.Add(this._btnClose);
            this._pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottom.Location = new System.Drawing.Point(0, 420);
            this._pnlBottom.Margin = new System.Windows.Forms.Padding(2);
            this._pnlBottom.Name = "_pnlBottom";
            this._pnlBottom.Size = new System.Drawing.Size(996, 60);
            this._pnlBottom.TabIndex = 6;
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._btnClose.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnClose.Location = new System.Drawing.Point(859, 8);
            this._btnClose.Margin = new System.Windows.Forms.Padding(2);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(128, 40);
            this._btnClose.TabIndex = 3;
            this._btnClose.Text = "終　了 [F12]";
            this._btnClose.UseVisualStyleBackColor = false;
            this._btnClose.Click += new System.EventHandler(this._btn_Click);
            // 
            // _cmbOffice
            // 
            this._cmbOffice.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._cmbOffice.Location = new System.Drawing.Point(127, 66);
            this._cmbOffice.Name = "_cmbOffice";
            this._cmbOffice.Size = new System.Drawing.Size(194, 32);
            this._cmbOffice.TabIndex = 2;
            this._cmbOffice.TextChanged += new System.EventHandler(this._cmb_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this.label6.Location = new System.Drawing.Point(7, 70);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 24);
            this.label6.TabIndex = 23;
            this.label6.Text = "営業所名";
            // 
            // _cmbCompany
            // 
            this._cmbCompany.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._cmbCompany.Location = new System.Drawing.Point(126, 26);
            this._cmbCompany.Name = "_cmbCompany";
            this._cmbCompany.Size = new System.Drawing.Size(195, 32);
            this._cmbCompany.TabIndex = 1;
            this._cmbCompany.TextChanged += new System.EventHandler(this._cmb_TextChanged);
            // 
            // _cmbNumber
            // 
            this._cmbNumber.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._cmbNumber.Location = new System.Drawing.Point(127, 104);
            this._cmbNumber.Name = "_cmbNumber";
            this._cmbNumber.Size = new System.Drawing.Size(194, 32);
            this._cmbNumber.TabIndex = 3;
            this._cmbNumber.TextChanged += new System.EventHandler(this._cmb_TextChanged);
            // 
            // label5
            // 
            this.label5.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this.label5.Location = new System.Drawing.Point(7, 146);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 24);
            this.label5.TabIndex = 26;
            this.label5.Text = "運転者";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this.label4.Location = new System.Drawing.Point(7, 108);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 7;
            this.label4.Text = "管理番号";
            // 
            // _tbDriver
            // 
            this._tbDriver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._tbDriver.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._tbDriver.Location = new System.Drawing.Point(127, 143);
            this._tbDriver.Margin = new System.Windows.Forms.Padding(2);
            this._tbDriver.Name = "_tbDriver";
            this._tbDriver.Size = new System.Drawing.Size(194, 31);
            this._tbDriver.TabIndex = 5;
            this._tbDriver.TextChanged += new System.EventHandler(this._tb_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this.label3.Location = new System.Drawing.Point(7, 30);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 24);
            this.label3.TabIndex = 21;
            this.label3.Text = "会社名";
            // 
            // _btnNumberDelete
            // 
            this._btnNumberDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnNumberDelete.BackColor = System.Drawing.Color.FromArgb(255, 253, 230);
            this._btnNumberDelete.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnNumberDelete.Location = new System.Drawing.Point(340, 106);
            this._btnNumberDelete.Margin = new System.Windows.Forms.Padding(2);
            this._btnNumberDelete.Name = "_btnNumberDelete";
            this._btnNumberDelete.Size = new System.Drawing.Size(90, 29);
            this._btnNumberDelete.TabIndex = 4;
            this._btnNumberDelete.TabStop = false;
            this._btnNumberDelete.Text = "削除";
            this._btnNumberDelete.UseVisualStyleBackColor = false;
            this._btnNumberDelete.Click += new System.EventHandler(this._btn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this._btnNumberDelete);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this._tbDriver);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this._cmbNumber);
            this.groupBox2.Controls.Add(this._cmbCompany);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this._cmbOffice);
            this.groupBox2.Location = new System.Drawing.Point(25, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(441, 201);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // CpMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(1008, 514);
            this.Controls.Add(this._pnlContainer);
            this.Controls.Add(this._pnlRightSpacer);
            this.Controls.Add(this._pnlBottomSpacer);
            this.Controls.Add(this._pnlLeftSpacer);
            this.Controls.Add(this._pnlTopSpacer);
            this.Controls.Add(this._ssMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 553);
            this.Name = "CpMainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ドライブレコーダー運行管理メニュー";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CpMainForm_FormClosed);
            this.Load += new System.EventHandler(this.CpMainForm_Load);
            this.Shown += new System.EventHandler(this.CpMainForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CpMainForm_KeyDown);
            this._ssMain.ResumeLayout(false);
            this._ssMain.PerformLayout();
            this._pnlContainer.ResumeLayout(false);
            this._gpExport.ResumeLayout(false);
            this._gpExport.PerformLayout();
            this._grImport.ResumeLayout(false);
            this._grImport.PerformLayout();
            this._gbImportDirectory.ResumeLayout(false);
            this._gbImportDirectory.PerformLayout();
            this._gbImportDrive.ResumeLayout(false);
            this._pnlBottom.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel _pnlTopSpacer;
        private System.Windows.Forms.StatusStrip _ssMain;
        private System.Windows.Forms.Panel _pnlLeftSpacer;
        private System.Windows.Forms.Panel _pnlBottomSpacer;
        private System.Windows.Forms.Panel _pnlRightSpacer;
        private System.Windows.Forms.ToolStripStatusLabel _tsslVersion;
        private System.Windows.Forms.ToolStripStatusLabel _tsslMessage;
        private System.Windows.Forms.Panel _pnlContainer;
        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Button _btnAnalyse;
        private System.Windows.Forms.DateTimePicker _dtpStartPeriod;
        private System.Windows.Forms.TextBox _tbExportDirectory;
        private System.Windows.Forms.DateTimePicker _dtpEndPeriod;
        private System.Windows.Forms.Label _lblExportDirectory;
        private System.Windows.Forms.Label _lblPeriod;
        private System.Windows.Forms.Button _btnExportDirectory;
        private System.Windows.Forms.ComboBox _cmbDrive;
        private System.Windows.Forms.Button _btnDriveRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox _grImport;
        private System.Windows.Forms.GroupBox _gpExport;
        private System.Windows.Forms.GroupBox _gbImportDirectory;
        private System.Windows.Forms.TextBox _tbImportDirectory;
        private System.Windows.Forms.Button _btnImportDirectory;
        private System.Windows.Forms.GroupBox _gbImportDrive;
        private System.Windows.Forms.RadioButton _rbImportDirectory;
        private System.Windows.Forms.RadioButton _rbImportDrive;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button _btnNumberDelete;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _tbDriver;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox _cmbNumber;
        private System.Windows.Forms.ComboBox _cmbCompany;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox _cmbOffice;
    }
}
