using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Utils;
using Milavel.Solution.Common.Entity.Bases;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Project.Common.Entity.Datas;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains {
    /// <summary>
    /// リスト画面クラスです。
    /// </summary>
    public partial class CpListForm : CcUIForm {
        /// <summary>
        /// 列インデックス：日付列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_DATE = 0;

        /// <summary>
        /// 列インデックス：運行ルート列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_ROUTE = 1;

        /// <summary>
        /// 列インデックス：運転日報列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_REPORT = 2;

        /// <summary>
        /// 列インデックス：G感度列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_GSENSOR = 3;

        /// <summary>
        /// 列インデックス：衝撃イベント(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_SHOCKEVENT = 4;

        /// <summary>
        /// 列インデックス：急加速(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_ACCEL = 5;

        /// <summary>
        /// 列インデックス：急ハンドル(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_HANDLE = 6;

        /// <summary>
        /// 列インデックス：急ブレーキ(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_BRAKE = 7;

        /// <summary>
        /// 列インデックス：速度超過(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_SPEEDOVER = 8;

        /// <summary>
        /// 列インデックス：最高速度(km/h)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_MAXSPEED = 9;

        /// <summary>
        /// 列インデックス：走行時間(分)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_DRIVETIME = 10;

        /// <summary>
        /// 列インデックス：作動時間(分)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPETIME = 11;

        /// <summary>
        /// 列インデックス：作動時間明細-1列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_01 = 12;

        /// <summary>
        /// 列インデックス：作動時間明細-2列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_02 = 13;

        /// <summary>
        /// 列インデックス：作動時間明細-3列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_03 = 14;

        /// <summary>
        /// 列インデックス：作動時間明細-4列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_04 = 15;

        /// <summary>
        /// 列インデックス：作動時間明細-5列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_05 = 16;

        /// <summary>
        /// 列インデックス：作動時間明細-6列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_06 = 17;

        /// <summary>
        /// 列インデックス：作動時間明細-7列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_07 = 18;

        /// <summary>
        /// 列インデックス：作動時間明細-8列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_08 = 19;

        /// <summary>
        /// 列インデックス：作動時間明細-9列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_09 = 20;

        /// <summary>
        /// 列インデックス：作動時間明細-10列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_10 = 21;

        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_11 = 22;
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_12 = 23;
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_13 = 24;
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_14 = 25;
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_15 = 26;
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_16 = 27;
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_17 = 28;
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_18 = 29;
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_19 = 30;
        private const int _DGV_OPE_ROUTE_COL_IDX_OPE_20 = 31;

        /// <summary>
        /// 列ヘッダテキスト：日付列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_DATE = "日付";

        /// <summary>
        /// 列ヘッダテキスト：運行ルート列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_ROUTE = "運行ルート";

        /// <summary>
        /// 列ヘッダテキスト：運転日報列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_REPORT = "運転日報";

        /// <summary>
        /// 列ヘッダテキスト：G感度列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_GSENSOR = "G感度(左右/前後/上下)";


        /// <summary>
        /// 列ヘッダテキスト：衝撃イベント(回)列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_SHOCKEVENT = "衝撃イベント(回)";

        /// <summary>
        /// 列ヘッダテキスト：急加速(回)列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_ACCEL = "急加速(回)";

        /// <summary>
        /// 列ヘッダテキスト：急ハンドル(回)列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_HANDLE = "急ハンドル(回)";

        /// <summary>
        /// 列ヘッダテキスト：急ブレーキ(回)列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_BRAKE = "急ブレーキ(回)";

        /// <summary>
        /// 列ヘッダテキスト：速度超過(回)列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_SPEEDOVER = "速度超過(回)";

        /// <summary>
        /// 列ヘッダテキスト：最高速度(km/h)列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_MAXSPEED = "最高速度(km/h)";

        /// <summary>
        /// 列ヘッダテキスト：走行時間(分)列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_DRIVETIME = "走行時間(分)";

        /// <summary>
        /// 列ヘッダテキスト：作動時間(分)列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPETIME = "作動時間(分)";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-1列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_01 = "作動時間明細 1";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-2列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_02 = "作動時間明細 2";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-3列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_03 = "作動時間明細 3";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-4列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_04 = "作動時間明細 4";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-5列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_05 = "作動時間明細 5";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-6列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_06 = "作動時間明細 6";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-7列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_07 = "作動時間明細 7";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-8列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_08 = "作動時間明細 8";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-9列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_09 = "作動時間明細 9";

        /// <summary>
        /// 列ヘッダテキスト：作動時間明細-10列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_HEADER_OPE_10 = "作動時間明細 10";

        /// <summary>
        /// 列ボタンテキスト：運行ルート列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_BUTTON_ROUTE = "表示";

        /// <summary>
        /// 列ボタンテキスト：運転日報列です。
        /// </summary>
        private const string _DGV_OPE_ROUTE_COL_BUTTON_REPORT = "作成";

        /// <summary>
        /// 列幅：日付列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_DATE = 100;

        /// <summary>
        /// 列幅：運行ルート列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_ROUTE = 80;

        /// <summary>
        /// 列幅：運転日報列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_REPORT = 80;

        /// <summary>
        /// 列幅：G感度列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_GSENSOR = 140;

        /// <summary>
        /// 列幅：衝撃イベント(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_SHOCKEVENT = 100;

        /// <summary>
        /// 列幅：急加速(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_ACCEL = 100;

        /// <summary>
        /// 列幅：急ハンドル(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_HANDLE = 100;

        /// <summary>
        /// 列幅：急ブレーキ(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_BRAKE = 100;

        /// <summary>
        /// 列幅：速度超過(回)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_SPEEDOVER = 100;

        /// <summary>
        /// 列幅：最高速度(km/h)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_MAXSPEED = 100;

        /// <summary>
        /// 列幅：走行時間(分)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_DRIVETIME = 100;

        /// <summary>
        /// 列幅：作動時間(分)列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPETIME = 100;

        /// <summary>
        /// 列幅：作動時間明細-1列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_01 = 100;

        /// <summary>
        /// 列幅：作動時間明細-2列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_02 = 100;

        /// <summary>
        /// 列幅：作動時間明細-3列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_03 = 100;

        /// <summary>
        /// 列幅：作動時間明細-4列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_04 = 100;

        /// <summary>
        /// 列幅：作動時間明細-5列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_05 = 100;

        /// <summary>
        /// 列幅：作動時間明細-6列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_06 = 100;

        /// <summary>
        /// 列幅：作動時間明細-7列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_07 = 100;

        /// <summary>
        /// 列幅：作動時間明細-8列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_08 = 100;

        /// <summary>
        /// 列幅：作動時間明細-9列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_09 = 100;

        /// <summary>
        /// 列幅：作動時間明細-10列です。
        /// </summary>
        private const int _DGV_OPE_ROUTE_COL_WIDTH_OPE_10 = 100;

        /// <summary>
        /// 列ヘッダ行高さです。
        /// </summary>
        private const int _DGV_OPE_ROUTE_ROW_HEIGHT_FIX = 25;

        /// <summary>
        /// データ行高さです。
        /// </summary>
        private const int _DGV_OPE_ROUTE_ROW_HEIGHT_DATA = 30;

        /// <summary>
        /// 行あたりの作動時間表示数
        /// </summary>
        private int _REPORT_ROW_DETAIL_NUM = 20;

        /// <summary>
        /// 運転日報1頁の作動時間表示数
        /// </summary>
        private const int _DAILT_SHEET_DETAIL_NUM = 20;

        /// <summary>
        /// テンプレートの記録開始列
        /// </summary>
        private const int _DAILY_TIMERECORD_START_CLM = 6;

        /// <summary>
        /// テンプレートの記録開始時刻
        /// </summary>
        private const int _DAILY_TIMERECORD_START_TIME = 6;


        /// <summary>
        /// 表色：運転日報
        /// </summary>
        private int _DAILY_TIMERECORD_COLOR = ColorTranslator.ToOle(_DAILY_COLOR);

        #region データフィールド

        private CpMainData _uiData = null;
        private CpMainLogic _uiLogic = null;

        #endregion データフィールド

        #region プロパティ

        private CpMainData UIData {
            get { return this._uiData; }
        }

        private CpMainLogic UILogic {
            get { return this._uiLogic; }
        }

        #endregion プロパティ

        #region 初期化と終了処理

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CpListForm(CpMainData uiData, CpMainLogic uiLogic) {
            // The data and logic are stored before the controls are built. UIData and UILogic are
            // therefore available to every later handler.
            this.InitializeInstance(uiData, uiLogic);
            this.InitializeComponent();
            this.Icon = Properties.Resources.icon;
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CpListForm() {
            // A finalizer call passes false, so TerminateInstance is skipped and only the base
            // cleanup runs.
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose()メソッドの処理の本体です。
        /// </summary>
        /// <param name="disposing">呼出し方法が Dispose() メソッドの場合は <c>true</c> を、
        /// ファイナライザーからの場合は <c>false</c> を示します。</param>
        protected override void DisposeCore(bool disposing) {
            // The data and logic references are dropped only on an explicit Dispose.
            if(disposing) {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion 初期化と終了処理

        #region フォームイベント

        /// <summary>
        /// フォームがロードされるときに発生します。
        /// </summary>
        private void CpListForm_Load(object sender, EventArgs e) {
            this.InitializeForm();
            // FormShowed builds the grid first and then falls through to FormDataShowed, which
            // fills in the vehicle number and the button states.
            this.UpdateForm(EpUpdateMode.FormShowed);
        }

        /// <summary>
        /// フォームが初めて表示されるときに発生します。
        /// </summary>
        private void CpListForm_Shown(object sender, EventArgs e) {
        }

        /// <summary>
        /// フォームが閉じられたときに発生します。
        /// </summary>
        private void CpListForm_FormClosed(object sender, FormClosedEventArgs e) {
            this.TerminateForm();
        }

        #endregion フォームイベント

        #region 開始/終了処理

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance(CpMainData uiData, CpMainLogic uiLogic) {
            // データフィールド
            this._uiData = uiData;
            this._uiLogic = uiLogic;
        }

        /// <summary>
        /// インスタンスを終了します。
        /// </summary>
        private void TerminateInstance() {
            // データフィールド
            this._uiData = null;
            this._uiLogic = null;
        }

        /// <summary>
        /// フォームを初期化します。
        /// </summary>
        private void InitializeForm() {
            // Starts with no result, so the caller's check only sees a value set by a button.
            this.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// フォームを終了します。
        /// </summary>
        private void TerminateForm() {
        }

        #endregion 開始/終了処理

        #region 内部メソッド

        /// <summary>
        /// フォームを更新します。
        /// </summary>
        private void UpdateForm(EpUpdateMode updateMode) {
            switch(updateMode) {
            case EpUpdateMode.FormShowed:
                this.SetFormControl(true);
                this.UpdateForm(EpUpdateMode.FormDataShowed);
                break;
            case EpUpdateMode.FormDataShowed:
                this.SetFormData();
                this.SetFormEnable();
                this.SetFormVisible();
                break;
            }
        }

        /// <summary>
        /// フォームコントロールを設定します。
        /// </summary>
        private void SetFormControl(bool isColumnUpdated) {
            // Row tags are released before the rows are cleared, so no entity is left held by a
            // removed row. Rows are rebuilt from OperationList each time.
            this.RemoveOpeRouteGridAllRow();
            this.AddOpeRouteGridRows();
            // Columns are configured after the rows are added. Header text and widths then come
            // from this method, not from the designer.
            this.SetOpeRouteGridColumn();

            // Leaves the first visible row's date cell as the current cell.
            this.SetFirstOpeRouteGridRowFocus();
        }

        /// <summary>
        /// フォームデータを設定します。
        /// </summary>
        private void SetFormData() {
            this.SetNumberTextBoxText();
        }

        /// <summary>
        /// フォームの使用可能状態を設定します。
        /// </summary>
        private void SetFormEnable() {
            this.SetBtnCloseEnabled();
        }

        /// <summary>
        /// フォームの表示状態を設定します。
        /// </summary>
        private void SetFormVisible() {
        }

        /// <summary>
        /// フォームデータを取得します。
        /// </summary>
        private void GetFormData() {
            this.GetNumberTextBoxText();
            this.GetOpeRouteGridViewDataSet();
        }

        #endregion 内部メソッド

        #region 各コントロールのイベント

        /// <summary>
        /// キーボードのキーが押されたときに発生します。
        /// </summary>
        private void CpListForm_KeyDown(object sender, KeyEventArgs e) {
            // Only a bare F12 acts. Any modifier key returns at once.
            if(e.Modifiers != Keys.None) return;
            Keys key = e.KeyCode;
            switch(key) {
            case Keys.F12:
                // Goes through _btn_Click, so F12 and a mouse click close the form the same way.
                this._btnClose.PerformClick();
                e.Handled = true;
                break;
            default:
                break;
            }
        }

        // ボタン共通クリック
        private void _btn_Click(object sender, EventArgs e) {
            // Both buttons share this handler and are told apart by their Name. Renaming a control
            // in the designer silently disables its branch.
            Button btn = sender as Button;
            switch(btn.Name) {
            case "_btnClose":
                // The designer also sets DialogResult.OK on both buttons. When the form is shown
                // modally, a click ends the dialog with OK once the handler returns.
                this.DialogResult = DialogResult.OK;
                this.Close();
                break;
            case "_btnExport":
                // Refreshes UIData.Date from the grid selection before the export paths are
                // computed from UIData.
                GetFormData();
                bool isSuccess = true;

                Cursor cs = this.Cursor;
                try {
                    // The path is computed before the wait cursor is shown. An exception from it
                    // still ends in the catch block, and the cursor is restored in finally.
                    string rptPath = UILogic.GetExportOperationPath(UIData);

                    if(isSuccess) {
                        this.Cursor = Cursors.WaitCursor;
                        // Lets the wait cursor paint before the export blocks the UI thread.
                        Application.DoEvents();
                    }

                    if(isSuccess) {
                        // レポートの出力フォルダの存在をチェックし、存在しない場合は新規作成する
                        string dirPath = UILogic.GetExportDirectory(UIData);
                        // The output folder is created only when it is missing. If creation fails,
                        // the export is skipped and the failure message is shown.
                        if(!CgDirectoryUtil.IsExists(dirPath)) {
                            isSuccess = CgDirectoryUtil.Create(dirPath);
                        }
                    }
                    if(isSuccess) {
                        isSuccess = ExportReport(rptPath);
                    }
                    if(isSuccess) {
                        // 成功メッセージ
                        var result = CgMsgBoxUtil.ShowConfirmation(CcConstUtil.APP_NAME, "レポートの出力に成功しました。\n\r表示しますか？", MessageBoxDefaultButton.Button2);
                        if(result == DialogResult.Yes) {
                            // Opens the exported file with the program the shell associates with
                            // its type.
                            Process pc = Process.Start(rptPath);
                        }
                    } else {
                        // 失敗メッセージ
                        CgMsgBoxUtil.ShowError(CcConstUtil.APP_NAME, "レポートの出力に失敗しました。\n\r");
                    }
                } catch(Exception ex) {
                    isSuccess = false;
                    Logger.WriteError(ex);
                    CgMsgBoxUtil.ShowError(CcConstUtil.APP_NAME, ex.Message);
                } finally {
                    // Restores the cursor saved before the work, on success, failure and exception
                    // alike.
                    this.Cursor = cs;
                }

                break;
            }
        }

        // データグリッドビューのセルクリック
        private void _dgv_CellClick(object sender, DataGridViewCellEventArgs e) {
            DataGridView grd = sender as DataGridView;
            // The grid is chosen by its Name. The route grid is the only branch.
            switch(grd.Name) {
            case "_dgvRoute":
                // ヘッダーの場合
                if(e.RowIndex == -1) return;

                // Only the two button columns respond. Clicks in data columns do nothing.
                switch(e.ColumnIndex) {
                // 運転日報
                case _DGV_OPE_ROUTE_COL_IDX_REPORT:
                    // The selected date has to be in UIData before GetExportDailyPath builds the
                    // file name from it.
                    this.GetFormData();
                    bool isSuccess = true;

                    Cursor cs = this.Cursor;
                    try {
                        if(isSuccess) {
                            // マウスカーソルを待機中に設定する
                            this.Cursor = Cursors.WaitCursor;
                            // Repaints the form so the wait cursor shows before the long export
                            // starts.
                            Application.DoEvents(); // 画面を更新しておく
                        }

                        string exlPath = UILogic.GetExportDailyPath(UIData);
                        string tmpPath = CcConstUtil.EXCEL_DAILY_TEMP_PATH;
                        // テンプレートの存在チェック、なければ作成処理
                        if(!CgFileUtil.IsExists(tmpPath)) {
                            isSuccess = RestoreReportTemplate(tmpPath);
                        }

                        if(isSuccess) {
                            // レポートの出力フォルダの存在をチェックし、存在しない場合は新規作成する
                            string dirPath = UILogic.GetExportDirectory(UIData);
                            if(!CgDirectoryUtil.IsExists(dirPath)) {
                                isSuccess = CgDirectoryUtil.Create(dirPath);
                            }
                        }
                        if(isSuccess) {
                            // Runs only when the template and the output folder are both in place.
                            isSuccess = ExportDaily(exlPath);
                        }
                        if(isSuccess) {
                            // 成功メッセージ
                            var result = CgMsgBoxUtil.ShowConfirmation(CcConstUtil.APP_NAME, "日報の出力に成功しました。\n\r表示しますか？", MessageBoxDefaultButton.Button2);
                            if(result == DialogResult.Yes) {
                                // Opens the daily report with its associated program, and only
                                // when the user answers Yes. The default button is No.
                                Process pc = Process.Start(exlPath);
                            }
                        } else {
                            // 失敗メッセージ
                            CgMsgBoxUtil.ShowError(CcConstUtil.APP_NAME, "日報の出力に失敗しました。\n\r");
                        }
                    } catch(Exception ex) {
                        isSuccess = false;
                        Logger.WriteError(ex);
                        CgMsgBoxUtil.ShowError(CcConstUtil.APP_NAME, ex.Message);
                    } finally {
                        this.Cursor = cs;
                    }
                    break;
                // 運行ルート
                case _DGV_OPE_ROUTE_COL_IDX_ROUTE:
                    // The route window reads the selected date from UIData, so it is refreshed
                    // before the window opens.
                    this.GetFormData();

                    DialogResult ret = DialogResult.None;

                    // The route window is disposed when ShowDialog returns, whatever the result.
                    using(Form frm = new CpRouteForm(UIData, UILogic)) {
                        ret = frm.ShowDialog(this);
                    }

                    if(ret == DialogResult.OK) {
                    }
                    break;
                }
                break;
            }
        }

        #endregion 各コントロールのイベント

        #region 個別メソッド

        private void SetNumberTextBoxText() {
            // The vehicle number comes from the driver data in UIData. It is shown read-only.
            this._tbNumber.Text = UIData.Driver.Number;
        }

        private void GetNumberTextBoxText() {
        }

        /// <summary>
        /// 全行をデータグリッド走行分析から削除
        /// </summary>
        private void RemoveOpeRouteGridAllRow() {
            foreach(DataGridViewRow row in this._dgvRoute.Rows) {
                this.DisposeGridRowTagEntity(row);
            }

            this._dgvRoute.Rows.Clear();
        }

        /// <summary>
        /// データグリッドビューの行オブジェクトTAG内エンティティを解放します。
        /// </summary>
        /// <param name="row">データグリッドビューの行です。</param>
        protected void DisposeGridRowTagEntity(DataGridViewRow row) {
            // A Tag that is not an IcEntity gives null here. Only a live entity is disposed.
            IcEntity entity = row.Tag as IcEntity;
            if(CgInstanceUtil.IsAlived(entity)) {
                entity.Dispose();
            }

            // The Tag is cleared even when nothing was disposed, so the row holds no reference.
            row.Tag = null;
        }

        /// <summary>
        /// データグリッド走行分析の列を設定
        /// </summary>
        private void SetOpeRouteGridColumn() {
            DataGridViewColumn col = null;
            var leftAlign = DataGridViewContentAlignment.MiddleLeft;

            this._dgvRoute.EnableHeadersVisualStyles = false;
            this._dgvRoute.ColumnHeadersDefaultCellStyle.BackColor = Color.White;
            this._dgvRoute.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.White;
            // The header height and every column width below are multiplied by dpiScale and
            // truncated to int. The designer values are only starting values.
            this._dgvRoute.ColumnHeadersHeight = (int)(_DGV_OPE_ROUTE_ROW_HEIGHT_FIX * dpiScale);


                // 日付
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_DATE];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_DATE;
                col.Visible = true;
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_DATE * dpiScale);
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_DATE * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 運転日報
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_REPORT];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_REPORT;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_REPORT * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_REPORT * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 運行ルート
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_ROUTE];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_ROUTE;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_ROUTE * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_ROUTE * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // Gセンサー
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_GSENSOR];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_GSENSOR;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_GSENSOR * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_GSENSOR * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 衝撃イベント
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_SHOCKEVENT];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_SHOCKEVENT;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_SHOCKEVENT * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_SHOCKEVENT * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 急加速
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_ACCEL];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_ACCEL;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_ACCEL * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_ACCEL * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 急ハンドル
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_HANDLE];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_HANDLE;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_HANDLE * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_HANDLE * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 急ブレーキ
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_BRAKE];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_BRAKE;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_BRAKE * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_BRAKE * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 速度超過
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_SPEEDOVER];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_SPEEDOVER;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_SPEEDOVER * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_SPEEDOVER * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 最高速度
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_MAXSPEED];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_MAXSPEED;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_MAXSPEED * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_MAXSPEED * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 走行時間
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_DRIVETIME];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_DRIVETIME;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_DRIVETIME * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_DRIVETIME * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 作動時間
                col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_OPETIME];
                col.HeaderText = _DGV_OPE_ROUTE_COL_HEADER_OPETIME;
                col.Visible = true;
                col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_OPETIME * dpiScale);
                col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_OPETIME * dpiScale);
                col.HeaderCell.Style.Alignment = leftAlign;

                // 作動時間明細
                for(int i = 0; i < _DAILT_SHEET_DETAIL_NUM; i++) {
                    col = this._dgvRoute.Columns[_DGV_OPE_ROUTE_COL_IDX_OPE_01 + i];
                    // Overwrites the designer header texts for the detail columns with the same
                    // "作業明細 n" wording, numbered from 1.
                    col.HeaderText = string.Format("作業明細 {0}", i + 1);
                    col.Visible = true;
                    col.MinimumWidth = (int)(_DGV_OPE_ROUTE_COL_WIDTH_OPE_01 * dpiScale);
                    col.Width = (int)(_DGV_OPE_ROUTE_COL_WIDTH_OPE_01 * dpiScale);
                    col.HeaderCell.Style.Alignment = leftAlign;
                }
        }

        /// <summary>
        /// データグリッド走行分析の行を追加
        /// </summary>
        private void AddOpeRouteGridRows() {
            // Adds the rows in the order of OperationList. Nothing here sorts or filters them.
            this.UIData.OperationList.ForEach((ent) => {
                int t_total = ent.OpeDetailList.Count;
                // Each entity takes one grid row per block of _REPORT_ROW_DETAIL_NUM work details,
                // using ceiling division. With 45 details and 20 per row, (45 + 19) / 20 = 3 rows.
                // An entity with no details still gets one row, so its date and summary appear in
                // the grid.
                for(int k = 0, l = Math.Max(1, (t_total + this._REPORT_ROW_DETAIL_NUM - 1) / this._REPORT_ROW_DETAIL_NUM); k < l; ++k) {
                    this.AddOpeRouteGridRow(ent, k);
                }
            });
            // Each added row was made the current cell while the rows were being added. Clearing
            // the selection here stops that highlight from staying on screen.
            this.ClearOpeRouteGrid();
        }

        /// <summary>
        /// データグリッドの選択状態をクリアします。
        /// </summary>
        private void ClearOpeRouteGrid() {
            // フォーマットによっては列幅をはみ出し選択状態で表示されてしまうのでクリアする
            this._dgvRoute.ClearSelection();
        }



        /// <summary>
        /// データグリッド走行分析にエンティティの行を追加
        /// </summary>
        /// <param name="operation">CSVエンティティ</param>
        private void AddOpeRouteGridRow(IcOperationEntity operation, int row_index) {
            var row = new DataGridViewRow();
            // The row is fetched back from the grid by the index Add returned. The Tag, height and
            // values are then set on the row the grid holds.
            int index = this._dgvRoute.Rows.Add(row);
            row = this._dgvRoute.Rows[index];
            // Every row of one entity holds the same entity in its Tag.
            row.Tag = operation;
            row.Height = (int)(_DGV_OPE_ROUTE_ROW_HEIGHT_DATA * dpiScale);

            this.SetOpeRouteGridRowValue(row, operation, row_index);
            // Moves the current cell to every row as it is added. The last row added ends up
            // current until ClearOpeRouteGrid runs.
            this.SetOpeRouteGridRowFocus(row);
        }

        /// <summary>
        /// データグリッド走行分析にエンティティの値を設定
        /// </summary>
        /// <param name="row">データグリッドビューの行です。</param>
        /// <param name="operation">CSVエンティティ</param>
        private void SetOpeRouteGridRowValue(DataGridViewRow row, IcOperationEntity operation, int row_index) {
            DataGridViewCell cell = null;
            var rightAlign = DataGridViewContentAlignment.MiddleRight;
            var centerAlign = DataGridViewContentAlignment.MiddleCenter;

            #region 1行目に表示
            // 1行目に表示
            if(row_index == 0) {
                // 運転日報
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_REPORT];
                cell.Style.Alignment = centerAlign;
                cell.Value = _DGV_OPE_ROUTE_COL_BUTTON_REPORT;

                // 運行ルート
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_ROUTE];
                cell.Style.Alignment = centerAlign;
                cell.Value = _DGV_OPE_ROUTE_COL_BUTTON_ROUTE;

                // 日付
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_DATE];
                cell.Style.Alignment = rightAlign;
                cell.Value = CgDateTimeUtil.ToString(operation.Date, EgDateTimeFormat.YYYY2MM2DD);

                // Gセンサー
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_GSENSOR];
                cell.Style.Alignment = rightAlign;
                cell.Value = operation.GSensor;

                // 衝撃イベント
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_SHOCKEVENT];
                cell.Style.Alignment = rightAlign;
                cell.Value = operation.ShockEventCount;

                // 急加速
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_ACCEL];
                cell.Style.Alignment = rightAlign;
                cell.Value = operation.AccelCount;

                // 急ハンドル
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_HANDLE];
                cell.Style.Alignment = rightAlign;
                cell.Value = operation.HandleCount;

                // 急ブレーキ
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_BRAKE];
                cell.Style.Alignment = rightAlign;
                cell.Value = operation.BrakeCount;

                // 速度超過
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_SPEEDOVER];
                cell.Style.Alignment = rightAlign;
                cell.Value = operation.SpeedOverCount;

                // 最高速度
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_MAXSPEED];
                cell.Style.Alignment = rightAlign;
                cell.Value = operation.MaxSpeed;

                // 走行時間
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_DRIVETIME];
                cell.Style.Alignment = rightAlign;
                var driveTime = operation.DriveTime;
                // Minutes are rounded half away from zero to two places, then shown with the "F"
                // format. For example, 90.125 minutes becomes 90.13 and is shown as "90.13".
                double wTTotal1 = Math.Round(driveTime.TotalMinutes, 2, MidpointRounding.AwayFromZero);
                string wStr1 = wTTotal1.ToString("F");
                cell.Value = wStr1;

                // 作動時間
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_OPETIME];
                cell.Style.Alignment = rightAlign;
                // Same rounding as the driving time, applied to the operating time.
                double wTTotal2 = Math.Round(operation.ActiveTime.TotalMinutes, 2, MidpointRounding.AwayFromZero);
                string wStr2 = wTTotal2.ToString("F");
                cell.Value = wStr2;
            }
            #endregion

            #region 作動時間指定行に設定
            // 作動時間指定行に設定
            int max_count = operation.OpeDetailList.Count;
            // Picks the slice of details for this row. With 45 details and row_index 2, row_start
            // is 40 and row_count is 45 - 40 = 5. Row 0 gets 20. The count never goes above the 20
            // detail columns.
            int row_start = row_index * _REPORT_ROW_DETAIL_NUM;
            int row_count = (((max_count - row_start) <= _REPORT_ROW_DETAIL_NUM) ?
                                max_count - row_start :
                                _REPORT_ROW_DETAIL_NUM);
            for(int i = 0; i < row_count; i++) {
                // Slot i always goes into the i-th detail column, whatever row_start is. So each
                // continuation row starts again at column _DGV_OPE_ROUTE_COL_IDX_OPE_01.
                IcOpeDetailEntity detail = operation.OpeDetailList[row_start + i];
                // 作動時間明細
                cell = row.Cells[_DGV_OPE_ROUTE_COL_IDX_OPE_01 + i];
                cell.Style.Alignment = rightAlign;
                cell.Value = detail.TimeDetail;
            }
            #endregion
        }

        /// <summary>
        /// データグリッド走行分析の行フォーカスを設定
        /// </summary>
        private void SetFirstOpeRouteGridRowFocus() {
            // A negative index means no visible row, so the focus is left unset.
            int idxVis = CgDataGridViewUtil.GetVisibleFirstRowIndex(this._dgvRoute);
            if(idxVis >= 0) {
                this.SetOpeRouteGridRowFocus(this._dgvRoute.Rows[idxVis]);
            }
        }

        /// <summary>
        /// データグリッド走行分析の行フォーカスを設定
        /// </summary>
        private void SetOpeRouteGridRowFocus(DataGridViewRow row) {
            // The date column is used because it is always visible and always the first column.
            var colIdx = _DGV_OPE_ROUTE_COL_IDX_DATE;
            CgDataGridViewUtil.SetCurrentCell(row, colIdx);
        }

        /// <summary>
        /// データグリッド走行分析の選択行を取得
        /// </summary>
        private void GetOpeRouteGridViewDataSet() {
            var cells = this._dgvRoute.SelectedCells;
            if(cells.Count > 1) {
                // The first selected cell decides which row, and so which date, is used.
                int index = cells[0].RowIndex;
                var date = "";

                // From the first selected cell's row, walks upward until it finds a row with a
                // date. This is the date of the entity that owns a continuation row.
                for(int i = index; i >= 0; --i) {
                    date = (string)this._dgvRoute[_DGV_OPE_ROUTE_COL_IDX_DATE, i].Value;
                    if(!CgStringUtil.IsNE(date)) {
                        break;
                    }
                }
                // The date text was written with CgDateTimeUtil in YYYY2MM2DD format. It is parsed
                // back here and becomes the day used for the export paths.
                _uiData.Date = DateTime.Parse(date);
            }else{
                // Otherwise the date stored in UIData is reset to DateTime.MinValue.
                _uiData.Date = DateTime.MinValue;
            }
        }

        /// <summary>
        /// 閉じるボタンの使用状態を設定します
        /// </summary>
        private void SetBtnCloseEnabled() {
            this._btnClose.Enabled = true;
        }


        #endregion 個別メソッド
    }
}
