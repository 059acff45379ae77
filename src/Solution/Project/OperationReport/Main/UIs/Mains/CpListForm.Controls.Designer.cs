using System.Windows.Forms;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains {

    /// <summary>
    /// 画面（デザイナー管理コード）
    /// </summary>
    public partial class CpListForm : Milavel.Solution.Common.Presentation.Bases.CcUIForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 各コンポーネントの初期化
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this._pnlTopSpacer = new System.Windows.Forms.Panel();
            this._pnkNo = new System.Windows.Forms.Panel();
            this._ssMain = new System.Windows.Forms.StatusStrip();
            this._tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this._pnlLeftSpacer = new System.Windows.Forms.Panel();
            this._pnlBottomSpacer = new System.Windows.Forms.Panel();
            this._pnlRightSpacer = new System.Windows.Forms.Panel();
            this._pnlContainer = new System.Windows.Forms.Panel();
            this._pnlList = new System.Windows.Forms.Panel();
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
            this._pnlNo = new System.Windows.Forms.Panel();
            this._tbNumber = new System.Windows.Forms.TextBox();
            this._lblNumber = new System.Windows.Forms.Label();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnExport = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this._pnlTopSpacer.SuspendLayout();
            this._ssMain.SuspendLayout();
            this._pnlContainer.SuspendLayout();
            this._pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvRoute)).BeginInit();
            this._pnlNo.SuspendLayout();
            this._pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlTopSpacer
            // 
            this._pnlTopSpacer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
            this._pnlTopSpacer.Controls.Add(this._pnkNo);
            this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTopSpacer.Location = new System.Drawing.Point(0, 0);
            this._pnlTopSpacer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlTopSpacer.Name = "_pnlTopSpacer";
            this._pnlTopSpacer.Size = new System.Drawing.Size(1476, 10);
            this._pnlTopSpacer.TabIndex = 0;
            // 
            // _pnkNo
            // 
            this._pnkNo.Location = new System.Drawing.Point(14, 10);
            this._pnkNo.Margin = new System.Windows.Forms.Padding(2);
            this._pnkNo.Name = "_pnkNo";
            this._pnkNo.Size = new System.Drawing.Size(1178, 120);
            this._pnkNo.TabIndex = 7;
            // 
            // _ssMain
            // 
            this._ssMain.BackColor = System.Drawing.Color.Transparent;
            this._ssMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsslMessage});
            this._ssMain.Location = new System.Drawing.Point(0, 853);
            this._ssMain.Name = "_ssMain";
            this._ssMain.Padding = new System.Windows.Forms.Padding(1, 0, 17, 0);
            this._ssMain.Size = new System.Drawing.Size(1476, 22);
            this._ssMain.SizingGrip = false;
            this._ssMain.Stretch = false;
            this._ssMain.TabIndex = 5;
            // 
            // _tsslMessage
            // 
            this._tsslMessage.Enabled = false;
            this._tsslMessage.Name = "_tsslMessage";
            this._tsslMessage.Size = new System.Drawing.Size(1458, 15);
            this._tsslMessage.Spring = true;
            this._tsslMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlLeftSpacer
            // 
            this._pnlLeftSpacer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
            this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlLeftSpacer.Location = new System.Drawing.Point(0, 10);
            this._pnlLeftSpacer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
            this._pnlLeftSpacer.Size = new System.Drawing.Size(10, 843);
            this._pnlLeftSpacer.TabIndex = 1;
            // 
            // _pnlBottomSpacer
            // 
            this._pnlBottomSpacer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
            this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottomSpacer.Location = new System.Drawing.Point(10, 843);
            this._pnlBottomSpacer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
            this._pnlBottomSpacer.Size = new System.Drawing.Size(1466, 10);
            this._pnlBottomSpacer.TabIndex = 2;
            // 
            // _pnlRightSpacer
            // 
            this._pnlRightSpacer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
            this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlRightSpacer.Location = new System.Drawing.Point(1466, 10);
            this._pnlRightSpacer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlRightSpacer.Name = "_pnlRightSpacer";
            this._pnlRightSpacer.Size = new System.Drawing.Size(10, 833);
            this._pnlRightSpacer.TabIndex = 3;
            // 
            // _pnlContainer
            // 
            this._pnlContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
            this._pnlContainer.Controls.Add(this._pnlList);
            this._pnlContainer.Controls.Add(this._pnlNo);
            this._pnlContainer.Controls.Add(this._pnlBottom);
            this._pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlContainer.Location = new System.Drawing.Point(10, 10);
            this._pnlContainer.Margin = new System.Windows.Forms.Padding(2);
            this._pnlContainer.Name = "_pnlContainer";
            this._pnlContainer.Size = new System.Drawing.Size(1456, 833);
            this._pnlContainer.TabIndex = 4;
            // 
            // _pnlList
            // 
            this._pnlList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlList.Controls.Add(this._dgvRoute);
            this._pnlList.Location = new System.Drawing.Point(0, 127);
            this._pnlList.Margin = new System.Windows.Forms.Padding(2);
            this._pnlList.Name = "_pnlList";
            this._pnlList.Size = new System.Drawing.Size(1456, 628);
            this._pnlList.TabIndex = 8;
            // 
            // _dgvRoute
            // 
            this._dgvRoute.AllowUserToAddRows = false;
            this._dgvRoute.AllowUserToDeleteRows = false;
            this._dgvRoute.AllowUserToResizeColumns = false;
            this._dgvRoute.AllowUserToResizeRows = false;
            this._dgvRoute.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvRoute.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._dgvRoute.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvRoute.DefaultCellStyle = dataGridViewCellStyle2;
            this._dgvRoute.EnableHeadersVisualStyles = false;
            this._dgvRoute.Location = new System.Drawing.Point(0, 0);
            this._dgvRoute.Margin = new System.Windows.Forms.Padding(2);
            this._dgvRoute.MultiSelect = false;
            this._dgvRoute.Name = "_dgvRoute";
            this._dgvRoute.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvRoute.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this._dgvRoute.RowHeadersVisible = false;
            this._dgvRoute.RowHeadersWidth = 62;
            this._dgvRoute.RowTemplate.Height = 24;
            this._dgvRoute.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvRoute.Size = new System.Drawing.Size(1456, 628);
            this._dgvRoute.TabIndex = 0;
            this._dgvRoute.TabStop = false;
            this._dgvRoute.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgv_CellClick);
            // 
            // _colDate
            // 
            this._colDate.HeaderText = "日時";
            this._colDate.MinimumWidth = 8;
            this._colDate.Name = "_colDate";
            this._colDate.ReadOnly = true;
            this._colDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colDate.Width = 150;
            // 
            // _colRoute
            // 
            this._colRoute.HeaderText = "地図";
            this._colRoute.MinimumWidth = 8;
            this._colRoute.Name = "_colRoute";
            this._colRoute.ReadOnly = true;
            this._colRoute.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._colRoute.Width = 80;
            // 
            // _colReport
            // 
            this._colReport.HeaderText = "詳細";
            this._colReport.MinimumWidth = 8;
            this._colReport.Name = "_colReport";
            this._colReport.ReadOnly = true;
            this._colReport.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._colReport.Text = "";
            this._colReport.Width = 80;
            // 
            // _colGSensor
            // 
            this._colGSensor.HeaderText = "衝撃検知";
            this._colGSensor.MinimumWidth = 8;
            this._colGSensor.Name = "_colGSensor";
            this._colGSensor.ReadOnly = true;
            this._colGSensor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colGSensor.Width = 80;
            // 
            // _colShockEvent
            // 
            this._colShockEvent.HeaderText = "急な衝撃回数";
            this._colShockEvent.MinimumWidth = 8;
            this._colShockEvent.Name = "_colShockEvent";
            this._colShockEvent.ReadOnly = true;
            this._colShockEvent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colShockEvent.Width = 150;
            // 
            // _colAccel
            // 
            this._colAccel.HeaderText = "急加速回数";
            this._colAccel.MinimumWidth = 8;
            this._colAccel.Name = "_colAccel";
            this._colAccel.ReadOnly = true;
            this._colAccel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colAccel.Width = 150;
            // 
            // _colHandle
            // 
            this._colHandle.HeaderText = "急ハンドル回数";
            this._colHandle.MinimumWidth = 8;
            this._colHandle.Name = "_colHandle";
            this._colHandle.ReadOnly = true;
            this._colHandle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colHandle.Width = 150;
            // 
            // _colBrake
            // 
            this._colBrake.HeaderText = "急ブレーキ回数";
            this._colBrake.MinimumWidth = 8;
            this._colBrake.Name = "_colBrake";
            this._colBrake.ReadOnly = true;
            this._colBrake.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colBrake.Width = 150;
            // 
            // _colSpeedOver
            // 
            this._colSpeedOver.HeaderText = "速度オーバー回数";
            this._colSpeedOver.MinimumWidth = 8;
            this._colSpeedOver.Name = "_colSpeedOver";
            this._colSpeedOver.ReadOnly = true;
            this._colSpeedOver.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colSpeedOver.Width = 150;
            // 
            // _colMaxSpeed
            // 
            this._colMaxSpeed.HeaderText = "最高速度";
            this._colMaxSpeed.MinimumWidth = 8;
            this._colMaxSpeed.Name = "_colMaxSpeed";
            this._colMaxSpeed.ReadOnly = true;
            this._colMaxSpeed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colMaxSpeed.Width = 150;
            // 
            // _colDriveTime
            // 
            this._colDriveTime.HeaderText = "運行時間";
            this._colDriveTime.MinimumWidth = 8;
            this._colDriveTime.Name = "_colDriveTime";
            this._colDriveTime.ReadOnly = true;
            this._colDriveTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colDriveTime.Width = 150;
            // 
            // _colOpeTime
            // 
            this._colOpeTime.HeaderText = "作動時間";
            this._colOpeTime.MinimumWidth = 8;
            this._colOpeTime.Name = "_colOpeTime";
            this._colOpeTime.ReadOnly = true;
            this._colOpeTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpeTime.Width = 150;
            // 
            // _colOpe01
            // 
            this._colOpe01.HeaderText = "作動時間明細1";
            this._colOpe01.MinimumWidth = 8;
            this._colOpe01.Name = "_colOpe01";
            this._colOpe01.ReadOnly = true;
            this._colOpe01.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe01.Width = 150;
            // 
            // _colOpe02
            // 
            this._colOpe02.HeaderText = "作動時間明細2";
            this._colOpe02.MinimumWidth = 8;
            this._colOpe02.Name = "_colOpe02";
            this._colOpe02.ReadOnly = true;
            this._colOpe02.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe02.Width = 150;
            // 
            // _colOpe03
            // 
            this._colOpe03.HeaderText = "作動時間明細3";
            this._colOpe03.MinimumWidth = 8;
            this._colOpe03.Name = "_colOpe03";
            this._colOpe03.ReadOnly = true;
            this._colOpe03.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe03.Width = 150;
            // 
            // _colOpe04
            // 
            this._colOpe04.HeaderText = "作動時間明細4";
            this._colOpe04.MinimumWidth = 8;
            this._colOpe04.Name = "_colOpe04";
            this._colOpe04.ReadOnly = true;
            this._colOpe04.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe04.Width = 150;
            // 
            // _colOpe05
            // 
            this._colOpe05.HeaderText = "作動時間明細5";
            this._colOpe05.MinimumWidth = 8;
            this._colOpe05.Name = "_colOpe05";
            this._colOpe05.ReadOnly = true;
            this._colOpe05.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe05.Width = 150;
            // 
            // _colOpe06
            // 
            this._colOpe06.HeaderText = "作動時間明細6";
            this._colOpe06.MinimumWidth = 8;
            this._colOpe06.Name = "_colOpe06";
            this._colOpe06.ReadOnly = true;
            this._colOpe06.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe06.Width = 150;
            // 
            // _colOpe07
            // 
            this._colOpe07.HeaderText = "作動時間明細7";
            this._colOpe07.MinimumWidth = 8;
            this._colOpe07.Name = "_colOpe07";
            this._colOpe07.ReadOnly = true;
            this._colOpe07.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe07.Width = 150;
            // 
            // _colOpe08
            // 
            this._colOpe08.HeaderText = "作動時間明細8";
            this._colOpe08.MinimumWidth = 8;
            this._colOpe08.Name = "_colOpe08";
            this._colOpe08.ReadOnly = true;
            this._colOpe08.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe08.Width = 150;
            // 
            // _colOpe09
            // 
            this._colOpe09.HeaderText = "作動時間明細9";
            this._colOpe09.MinimumWidth = 8;
            this._colOpe09.Name = "_colOpe09";
            this._colOpe09.ReadOnly = true;
            this._colOpe09.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe09.Width = 150;
            // 
            // _colOpe10
            // 
            this._colOpe10.HeaderText = "作動時間明細10";
            this._colOpe10.MinimumWidth = 8;
            this._colOpe10.Name = "_colOpe10";
            this._colOpe10.ReadOnly = true;
            this._colOpe10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe10.Width = 150;
            // 
            // _colOpe11
            // 
            this._colOpe11.HeaderText = "作動時間明細11";
            this._colOpe11.MinimumWidth = 8;
            this._colOpe11.Name = "_colOpe11";
            this._colOpe11.ReadOnly = true;
            this._colOpe11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe11.Width = 150;
            // 
            // _colOpe12
            // 
            this._colOpe12.HeaderText = "作動時間明細12";
            this._colOpe12.MinimumWidth = 8;
            this._colOpe12.Name = "_colOpe12";
            this._colOpe12.ReadOnly = true;
            this._colOpe12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe12.Width = 150;
            // 
            // _colOpe13
            // 
            this._colOpe13.HeaderText = "作動時間明細13";
            this._colOpe13.MinimumWidth = 8;
            this._colOpe13.Name = "_colOpe13";
            this._colOpe13.ReadOnly = true;
            this._colOpe13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe13.Width = 150;
            // 
            // _colOpe14
            // 
            this._colOpe14.HeaderText = "作動時間明細14";
            this._colOpe14.MinimumWidth = 8;
            this._colOpe14.Name = "_colOpe14";
            this._colOpe14.ReadOnly = true;
            this._colOpe14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe14.Width = 150;
            // 
            // _colOpe15
            // 
            this._colOpe15.HeaderText = "作動時間明細15";
            this._colOpe15.MinimumWidth = 8;
            this._colOpe15.Name = "_colOpe15";
            this._colOpe15.ReadOnly = true;
            this._colOpe15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe15.Width = 150;
            // 
            // _colOpe16
            // 
            this._colOpe16.HeaderText = "作動時間明細16";
            this._colOpe16.MinimumWidth = 8;
            this._colOpe16.Name = "_colOpe16";
            this._colOpe16.ReadOnly = true;
            this._colOpe16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe16.Width = 150;
            // 
            // _colOpe17
            // 
            this._colOpe17.HeaderText = "作動時間明細17";
            this._colOpe17.MinimumWidth = 8;
            this._colOpe17.Name = "_colOpe17";
            this._colOpe17.ReadOnly = true;
            this._colOpe17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe17.Width = 150;
            // 
            // _colOpe18
            // 
            this._colOpe18.HeaderText = "作動時間明細18";
            this._colOpe18.MinimumWidth = 8;
            this._colOpe18.Name = "_colOpe18";
            this._colOpe18.ReadOnly = true;
            this._colOpe18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe18.Width = 150;
            // 
            // _colOpe19
            // 
            this._colOpe19.HeaderText = "作動時間明細19";
            this._colOpe19.MinimumWidth = 8;
            this._colOpe19.Name = "_colOpe19";
            this._colOpe19.ReadOnly = true;
            this._colOpe19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe19.Width = 150;
            // 
            // _colOpe20
            // 
            this._colOpe20.HeaderText = "作動時間明細20";
            this._colOpe20.MinimumWidth = 8;
            this._colOpe20.Name = "_colOpe20";
            this._colOpe20.ReadOnly = true;
            this._colOpe20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colOpe20.Width = 150;
            // 
            // _pnlNo
            // 
            this._pnlNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(230)))));
            this._pnlNo.Controls.Add(this._tbNumber);
            this._pnlNo.Controls.Add(this._lblNumber);
            this._pnlNo.Location = new System.Drawing.Point(0, 0);
            this._pnlNo.Margin = new System.Windows.Forms.Padding(2);
            this._pnlNo.Name = "_pnlNo";
            this._pnlNo.Size = new System.Drawing.Size(1458, 120);
            this._pnlNo.TabIndex = 7;
            // 
            // _tbNumber
            // 
            this._tbNumber.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._tbNumber.Location = new System.Drawing.Point(174, 42);
            this._tbNumber.Margin = new System.Windows.Forms.Padding(2);
            this._tbNumber.Name = "_tbNumber";
            this._tbNumber.ReadOnly = true;
            this._tbNumber.Size = new System.Drawing.Size(345, 43);
            this._tbNumber.TabIndex = 13;
            this._tbNumber.TabStop = false;
            // 
            // _lblNumber
            // 
            this._lblNumber.AutoSize = true;
            this._lblNumber.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this._lblNumber.Location = new System.Drawing.Point(22, 42);
            this._lblNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._lblNumber.Name = "_lblNumber";
            this._lblNumber.Size = new System.Drawing.Size(127, 36);
            this._lblNumber.TabIndex = 12;
            this._lblNumber.Text = "管理番号";
            // 
            // _pnlBottom
            // 
            this._pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
            this._pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._pnlBottom.Controls.Add(this._btnExport);
            this._pnlBottom.Controls.Add(this._btnClose);
            this._pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottom.Location = new System.Drawing.Point(0, 764);
            this._pnlBottom.Margin = new System.Windows.Forms.Padding(2);
            this._pnlBottom.Name = "_pnlBottom";
            this._pnlBottom.Size = new System.Drawing.Size(1456, 69);
            this._pnlBottom.TabIndex = 6;
            // 
            // _btnExport
            // 
            this._btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
            this._btnExport.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnExport.Location = new System.Drawing.Point(1057, 2);
            this._btnExport.Margin = new System.Windows.Forms.Padding(2);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(192, 60);
            this._btnExport.TabIndex = 1;
            this._btnExport.Text = "エクスポート";
            this._btnExport.UseVisualStyleBackColor = false;
            this._btnExport.Click += new System.EventHandler(this._btn_Click);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(230)))));
            this._btnClose.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnClose.Location = new System.Drawing.Point(1255, 2);
            this._btnClose.Margin = new System.Windows.Forms.Padding(2);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(192, 60);
            this._btnClose.TabIndex = 0;
            this._btnClose.Text = "閉 じ る ";
            this._btnClose.UseVisualStyleBackColor = false;
            this._btnClose.Click += new System.EventHandler(this._btn_Click);
            // 
            // CpListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(1476, 875);
            this.Controls.Add(this._pnlContainer);
            this.Controls.Add(this._pnlRightSpacer);
            this.Controls.Add(this._pnlBottomSpacer);
            this.Controls.Add(this._pnlLeftSpacer);
            this.Controls.Add(this._pnlTopSpacer);
            this.Controls.Add(this._ssMain);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimizeBox = false;
            this.Name = "CpListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "車両運行リスト";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CpListForm_FormClosed);
            this.Load += new System.EventHandler(this.CpListForm_Load);
            this.Shown += new System.EventHandler(this.CpListForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CpListForm_KeyDown);
            this._pnlTopSpacer.ResumeLayout(false);
            this._ssMain.ResumeLayout(false);
            this._ssMain.PerformLayout();
            this._pnlContainer.ResumeLayout(false);
            this._pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dgvRoute)).EndInit();
            this._pnlNo.ResumeLayout(false);
            this._pnlNo.PerformLayout();
            this._pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
