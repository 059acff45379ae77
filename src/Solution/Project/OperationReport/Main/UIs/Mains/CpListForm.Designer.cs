namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains {
    partial class CpListForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this._pnlTopSpacer = new System.Windows.Forms.Panel();
            this._pnlContainer = new System.Windows.Forms.Panel();
            this._pnlList = new System.Windows.Forms.Panel();
            this._pnlNo = new System.Windows.Forms.Panel();
            this._pnkNo = new System.Windows.Forms.Panel();
            this._tbNumber = new System.Windows.Forms.TextBox();
            this._lblNumber = new System.Windows.Forms.Label();
            this._dgvRoute = new System.Windows.Forms.DataGridView();
            this._colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colRoute = new System.Windows.Forms.DataGridViewButtonColumn();
            this._colReport = new System.Windows.Forms.DataGridViewButtonColumn();
            this._colGSensor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colShockEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colAccel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colHandle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colBrake = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSpeedOver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colMaxSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colDriveTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colOpe20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnExport = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this._ssMain = new System.Windows.Forms.StatusStrip();
            this._tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this._pnlLeftSpacer = new System.Windows.Forms.Panel();
            this._pnlBottomSpacer = new System.Windows.Forms.Panel();
            this._pnlRightSpacer = new System.Windows.Forms.Panel();
            this._pnlContainer.SuspendLayout();
            this._pnlList.SuspendLayout();
            this._pnlNo.SuspendLayout();
            this._pnkNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvRoute)).BeginInit();
            this._pnlBottom.SuspendLayout();
            this._ssMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlTopSpacer
            // 
            this._pnlTopSpacer.BackColor = System.Drawing.Color.White;
            this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTopSpacer.Location = new System.Drawing.Point(3, 3);
            this._pnlTopSpacer.Name = "_pnlTopSpacer";
            this._pnlTopSpacer.Size = new System.Drawing.Size(992, 4);
            this._pnlTopSpacer.TabIndex = 4;
            // 
            // _pnlContainer
            // 
            this._pnlContainer.BackColor = System.Drawing.Color.White;
            this._pnlContainer.Controls.Add(this._pnlList);
            this._pnlContainer.Controls.Add(this._pnlNo);
            this._pnlContainer.Controls.Add(this._pnlBottom);
            this._pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlContainer.Location = new System.Drawing.Point(3, 7);
            this._pnlContainer.Margin = new System.Windows.Forms.Padding(3);
            this._pnlContainer.Name = "_pnlContainer";
            this._pnlContainer.Size = new System.Drawing.Size(992, 591);
            this._pnlContainer.TabIndex = 8;
            // 
            // _pnlList
            // 
            this._pnlList.Controls.Add(this._dgvRoute);
            this._pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlList.Location = new System.Drawing.Point(0, 35);
            this._pnlList.Name = "_pnlList";
            this._pnlList.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this._pnlList.Size = new System.Drawing.Size(992, 546);
            this._pnlList.TabIndex = 1;
            // 
            // _pnlNo
            // 
            this._pnlNo.Controls.Add(this._pnkNo);
            this._pnlNo.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlNo.Location = new System.Drawing.Point(0, 0);
            this._pnlNo.Name = "_pnlNo";
            this._pnlNo.Padding = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this._pnlNo.Size = new System.Drawing.Size(992, 35);
            this._pnlNo.TabIndex = 0;
            // 
            // _pnkNo
            // 
            this._pnkNo.Controls.Add(this._tbNumber);
            this._pnkNo.Controls.Add(this._lblNumber);
            this._pnkNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnkNo.Location = new System.Drawing.Point(20, 20);
            this._pnkNo.Name = "_pnkNo";
            this._pnkNo.Size = new System.Drawing.Size(952, 5);
            this._pnkNo.TabIndex = 2;
            // 
            // _tbNumber
            // 
            this._tbNumber.BackColor = System.Drawing.Color.White;
            this._tbNumber.Location = new System.Drawing.Point(140, 0);
            this._tbNumber.MaxLength = 256;
            this._tbNumber.Name = "_tbNumber";
            this._tbNumber.ReadOnly = true;
            this._tbNumber.Size = new System.Drawing.Size(243, 19);
            this._tbNumber.TabIndex = 3;
            this._tbNumber.TabStop = false;
            // 
            // _lblNumber
            // 
            this._lblNumber.Location = new System.Drawing.Point(8, 2);
            this._lblNumber.Name = "_lblNumber";
            this._lblNumber.Size = new System.Drawing.Size(128, 15);
            this._lblNumber.TabIndex = 2;
            this._lblNumber.Text = "車両番号(登録番号)";
            this._lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _dgvRoute
            // 
            this._dgvRoute.AllowDrop = true;
            this._dgvRoute.BackgroundColor = System.Drawing.Color.White;
            this._dgvRoute.ColumnHeadersHeight = 25;
            this._dgvRoute.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dgvRoute.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colDate,
            this._colRoute,
            this._colReport,
            this._colGSensor,
            this._colShockEvent,
            this._colAccel,
            this._colHandle,
            this._colBrake,
            this._colSpeedOver,
            this._colMaxSpeed,
            this._colDriveTime,
            this._colOpeTime,
            this._colOpe01,
            this._colOpe02,
            this._colOpe03,
            this._colOpe04,
            this._colOpe05,
            this._colOpe06,
            this._colOpe07,
            this._colOpe08,
            this._colOpe09,
            this._colOpe10,
            this._colOpe11,
            this._colOpe12,
            this._colOpe13,
            this._colOpe14,
            this._colOpe15,
            this._colOpe16,
            this._colOpe17,
            this._colOpe18,
            this._colOpe19,
            this._colOpe20});
            this._dgvRoute.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgvRoute.Location = new System.Drawing.Point(20, 0);
            this._dgvRoute.Name = "_dgvRoute";
            this._dgvRoute.ReadOnly = true;
            this._dgvRoute.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvRoute.RowTemplate.Height = 30;
            this._dgvRoute.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvRoute.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this._dgvRoute.ShowCellErrors = false;
            this._dgvRoute.ShowCellToolTips = false;
            this._dgvRoute.ShowEditingIcon = false;
            this._dgvRoute.ShowRowErrors = false;
            this._dgvRoute.Size = new System.Drawing.Size(952, 526);
            this._dgvRoute.TabIndex = 0;
            // 
            // _colDate
            // 
            this._colDate.HeaderText = "日付";
            this._colDate.MinimumWidth = 100;
            this._colDate.Name = "_colDate";
            this._colDate.ReadOnly = true;
            // 
            // _colRoute
            // 
            this._colRoute.HeaderText = "運行ルート";
            this._colRoute.MinimumWidth = 80;
            this._colRoute.Name = "_colRoute";
            this._colRoute.ReadOnly = true;
            // 
            // _colReport
            // 
            this._colReport.HeaderText = "運転日報";
            this._colReport.MinimumWidth = 80;
            this._colReport.Name = "_colReport";
            this._colReport.ReadOnly = true;
            // 
            // _colGSensor
            // 
            this._colGSensor.HeaderText = "G感度(左右/前後/上下)";
            this._colGSensor.MinimumWidth = 140;
            this._colGSensor.Name = "_colGSensor";
            this._colGSensor.ReadOnly = true;
            // 
            // _colShockEvent
            // 
            this._colShockEvent.HeaderText = "衝撃イベント(回)";
            this._colShockEvent.MinimumWidth = 100;
            this._colShockEvent.Name = "_colShockEvent";
            this._colShockEvent.ReadOnly = true;
            // 
            // _colAccel
            // 
            this._colAccel.HeaderText = "急加速(回)";
            this._colAccel.MinimumWidth = 100;
            this._colAccel.Name = "_colAccel";
            this._colAccel.ReadOnly = true;
            // 
            // _colHandle
            // 
            this._colHandle.HeaderText = "急ハンドル(回)";
            this._colHandle.MinimumWidth = 100;
            this._colHandle.Name = "_colHandle";
            this._colHandle.ReadOnly = true;
            // 
            // _colBrake
            // 
            this._colBrake.HeaderText = "急ブレーキ(回)";
            this._colBrake.MinimumWidth = 100;
            this._colBrake.Name = "_colBrake";
            this._colBrake.ReadOnly = true;
            // 
            // _colSpeedOver
            // 
            this._colSpeedOver.HeaderText = "速度超過(回)";
            this._colSpeedOver.MinimumWidth = 100;
            this._colSpeedOver.Name = "_colSpeedOver";
            this._colSpeedOver.ReadOnly = true;
            // 
            // _colMaxSpeed
            // 
            this._colMaxSpeed.HeaderText = "最高速度(km/h)";
            this._colMaxSpeed.MinimumWidth = 100;
            this._colMaxSpeed.Name = "_colMaxSpeed";
            this._colMaxSpeed.ReadOnly = true;
            // 
            // _colDriveTime
            // 
            this._colDriveTime.HeaderText = "走行時間(分)";
            this._colDriveTime.MinimumWidth = 100;
            this._colDriveTime.Name = "_colDriveTime";
            this._colDriveTime.ReadOnly = true;
            // 
            // _colOpeTime
            // 
            this._colOpeTime.HeaderText = "作動時間(分)";
            this._colOpeTime.MinimumWidth = 100;
            this._colOpeTime.Name = "_colOpeTime";
            this._colOpeTime.ReadOnly = true;
            // 
            // _colOpe01
            // 
            this._colOpe01.HeaderText = "作業明細 1";
            this._colOpe01.MinimumWidth = 100;
            this._colOpe01.Name = "_colOpe01";
            this._colOpe01.ReadOnly = true;
            // 
            // _colOpe02
            // 
            this._colOpe02.HeaderText = "作業明細 2";
            this._colOpe02.MinimumWidth = 100;
            this._colOpe02.Name = "_colOpe02";
            this._colOpe02.ReadOnly = true;
            // 
            // _colOpe03
            // 
            this._colOpe03.HeaderText = "作業明細 3";
            this._colOpe03.MinimumWidth = 100;
            this._colOpe03.Name = "_colOpe03";
            this._colOpe03.ReadOnly = true;
            // 
            // _colOpe04
            // 
            this._colOpe04.HeaderText = "作業明細 4";
            this._colOpe04.MinimumWidth = 100;
            this._colOpe04.Name = "_colOpe04";
            this._colOpe04.ReadOnly = true;
            // 
            // _colOpe05
            // 
            this._colOpe05.HeaderText = "作業明細 5";
            this._colOpe05.MinimumWidth = 100;
            this._colOpe05.Name = "_colOpe05";
            this._colOpe05.ReadOnly = true;
            // 
            // _colOpe06
            // 
            this._colOpe06.HeaderText = "作業明細 6";
            this._colOpe06.MinimumWidth = 100;
            this._colOpe06.Name = "_colOpe06";
            this._colOpe06.ReadOnly = true;
            // 
            // _colOpe07
            // 
            this._colOpe07.HeaderText = "作業明細 7";
            this._colOpe07.MinimumWidth = 100;
            this._colOpe07.Name = "_colOpe07";
            this._colOpe07.ReadOnly = true;
            // 
            // _colOpe08
            // 
            this._colOpe08.HeaderText = "作業明細 8";
            this._colOpe08.MinimumWidth = 100;
            this._colOpe08.Name = "_colOpe08";
            this._colOpe08.ReadOnly = true;
            // 
            // _colOpe09
            // 
            this._colOpe09.HeaderText = "作業明細 9";
            this._colOpe09.MinimumWidth = 100;
            this._colOpe09.Name = "_colOpe09";
            this._colOpe09.ReadOnly = true;
            // 
            // _colOpe10
            // 
            this._colOpe10.HeaderText = "作業明細 10";
            this._colOpe10.MinimumWidth = 100;
            this._colOpe10.Name = "_colOpe10";
            this._colOpe10.ReadOnly = true;
            // 
            // _colOpe11
            // 
            this._colOpe11.HeaderText = "作業明細 11";
            this._colOpe11.MinimumWidth = 100;
            this._colOpe11.Name = "_colOpe11";
            this._colOpe11.ReadOnly = true;
            // 
            // _colOpe12
            // 
            this._colOpe12.HeaderText = "作業明細 12";
            this._colOpe12.MinimumWidth = 100;
            this._colOpe12.Name = "_colOpe12";
            this._colOpe12.ReadOnly = true;
            // 
            // _colOpe13
            // 
            this._colOpe13.HeaderText = "作業明細 13";
            this._colOpe13.MinimumWidth = 100;
            this._colOpe13.Name = "_colOpe13";
            this._colOpe13.ReadOnly = true;
            // 
            // _colOpe14
            // 
            this._colOpe14.HeaderText = "作業明細 14";
            this._colOpe14.MinimumWidth = 100;
            this._colOpe14.Name = "_colOpe14";
            this._colOpe14.ReadOnly = true;
            // 
            // _colOpe15
            // 
            this._colOpe15.HeaderText = "作業明細 15";
            this._colOpe15.MinimumWidth = 100;
            this._colOpe15.Name = "_colOpe15";
            this._colOpe15.ReadOnly = true;
            // 
            // _colOpe16
            // 
            this._colOpe16.HeaderText = "作業明細 16";
            this._colOpe16.MinimumWidth = 100;
            this._colOpe16.Name = "_colOpe16";
            this._colOpe16.ReadOnly = true;
            // 
            // _colOpe17
            // 
            this._colOpe17.HeaderText = "作業明細 17";
            this._colOpe17.MinimumWidth = 100;
            this._colOpe17.Name = "_colOpe17";
            this._colOpe17.ReadOnly = true;
            // 
            // _colOpe18
            // 
            this._colOpe18.HeaderText = "作業明細 18";
            this._colOpe18.MinimumWidth = 100;
            this._colOpe18.Name = "_colOpe18";
            this._colOpe18.ReadOnly = true;
            // 
            // _colOpe19
            // 
            this._colOpe19.HeaderText = "作業明細 19";
            this._colOpe19.MinimumWidth = 100;
            this._colOpe19.Name = "_colOpe19";
            this._colOpe19.ReadOnly = true;
            // 
            // _colOpe20
            // 
            this._colOpe20.HeaderText = "作業明細 20";
            this._colOpe20.MinimumWidth = 100;
            this._colOpe20.Name = "_colOpe20";
            this._colOpe20.ReadOnly = true;
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnExport);
            this._pnlBottom.Controls.Add(this._btnClose);
            this._pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottom.Location = new System.Drawing.Point(0, 581);
            this._pnlBottom.Name = "_pnlBottom";
            this._pnlBottom.Padding = new System.Windows.Forms.Padding(0, 0, 20, 20);
            this._pnlBottom.Size = new System.Drawing.Size(992, 10);
            this._pnlBottom.TabIndex = 0;
            // 
            // _btnExport
            // 
            this._btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnExport.BackgroundImage = global::Milavel.Solution.Project.OperationReport.Main.Properties.Resources.ope810_button;
            this._btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this._btnExport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnExport.FlatAppearance.BorderSize = 0;
            this._btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnExport.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnExport.ForeColor = System.Drawing.Color.White;
            this._btnExport.Location = new System.Drawing.Point(643, 0);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(120, 30);
            this._btnExport.TabIndex = 0;
            this._btnExport.Text = "出　力";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new System.EventHandler(this._btn_Click);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.BackgroundImage = global::Milavel.Solution.Project.OperationReport.Main.Properties.Resources.ope801_button;
            this._btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnClose.FlatAppearance.BorderSize = 0;
            this._btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClose.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnClose.ForeColor = System.Drawing.Color.White;
            this._btnClose.Location = new System.Drawing.Point(771, 0);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(200, 30);
            this._btnClose.TabIndex = 1;
            this._btnClose.Text = "管理使用状況画面に戻る　　　F12";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this._btn_Click);
            // 
            // _ssMain
            // 
            this._ssMain.BackColor = System.Drawing.Color.White;
            this._ssMain.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsslMessage});
            this._ssMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this._ssMain.Location = new System.Drawing.Point(3, 598);
            this._ssMain.Name = "_ssMain";
            this._ssMain.Size = new System.Drawing.Size(992, 22);
            this._ssMain.SizingGrip = false;
            this._ssMain.TabIndex = 5;
            // 
            // _tsslMessage
            // 
            this._tsslMessage.AutoSize = false;
            this._tsslMessage.Name = "_tsslMessage";
            this._tsslMessage.Size = new System.Drawing.Size(0, 17);
            this._tsslMessage.Text = "1";
            this._tsslMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlLeftSpacer
            // 
            this._pnlLeftSpacer.BackColor = System.Drawing.Color.White;
            this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlLeftSpacer.Location = new System.Drawing.Point(0, 0);
            this._pnlLeftSpacer.Margin = new System.Windows.Forms.Padding(0);
            this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
            this._pnlLeftSpacer.Size = new System.Drawing.Size(3, 617);
            this._pnlLeftSpacer.TabIndex = 3;
            // 
            // _pnlBottomSpacer
            // 
            this._pnlBottomSpacer.BackColor = System.Drawing.Color.White;
            this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottomSpacer.Location = new System.Drawing.Point(3, 613);
            this._pnlBottomSpacer.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
            this._pnlBottomSpacer.Size = new System.Drawing.Size(992, 4);
            this._pnlBottomSpacer.TabIndex = 6;
            // 
            // _pnlRightSpacer
            // 
            this._pnlRightSpacer.BackColor = System.Drawing.Color.White;
            this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlRightSpacer.Location = new System.Drawing.Point(995, 0);
            this._pnlRightSpacer.Margin = new System.Windows.Forms.Padding(0);
            this._pnlRightSpacer.Name = "_pnlRightSpacer";
            this._pnlRightSpacer.Size = new System.Drawing.Size(5, 617);
            this._pnlRightSpacer.TabIndex = 7;
            // 
            // CpListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 617);
            this.Controls.Add(this._pnlContainer);
            this.Controls.Add(this._pnlTopSpacer);
            this.Controls.Add(this._ssMain);
            this.Controls.Add(this._pnlBottomSpacer);
            this.Controls.Add(this._pnlLeftSpacer);
            this.Controls.Add(this._pnlRightSpacer);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CpListForm";
            this.ShowInTaskbar = false;
            this.Text = "運転日報出力";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CpListForm_FormClosed);
            this.Load += new System.EventHandler(this.CpListForm_Load);
            this.Shown += new System.EventHandler(this.CpListForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CpListForm_KeyDown);
            this._pnlContainer.ResumeLayout(false);
            this._pnlList.ResumeLayout(false);
            this._pnlNo.ResumeLayout(false);
            this._pnkNo.ResumeLayout(false);
            this._pnkNo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvRoute)).EndInit();
            this._pnlBottom.ResumeLayout(false);
            this._ssMain.ResumeLayout(false);
            this._ssMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel _pnlTopSpacer;
        private System.Windows.Forms.StatusStrip _ssMain;
        private System.Windows.Forms.Panel _pnlLeftSpacer;
        private System.Windows.Forms.Panel _pnlBottomSpacer;
        private System.Windows.Forms.Panel _pnlRightSpacer;
        private System.Windows.Forms.ToolStripStatusLabel _tsslMessage;
        private System.Windows.Forms.Panel _pnlContainer;
        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Panel _pnkNo;
        private System.Windows.Forms.Panel _pnlList;
        private System.Windows.Forms.Panel _pnlNo;
        private System.Windows.Forms.DataGridView _dgvRoute;
        private System.Windows.Forms.TextBox _tbNumber;
        private System.Windows.Forms.Label _lblNumber;
        private System.Windows.Forms.Button _btnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colDate;
        private System.Windows.Forms.DataGridViewButtonColumn _colRoute;
        private System.Windows.Forms.DataGridViewButtonColumn _colReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colGSensor;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colShockEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colAccel;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colHandle;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colBrake;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colSpeedOver;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colMaxSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colDriveTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe01;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe02;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe03;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe04;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe05;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe06;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe07;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe08;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe09;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe10;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe11;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe12;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe13;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe14;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe15;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe16;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe17;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe18;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe19;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOpe20;
    }
}
