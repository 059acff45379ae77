/*
 * Shows one day's operation route: a grid on the right lists each leg's start, arrival and drive
 * time, and a WebView2 on the left renders a map page built from a resource template with the
 * route data serialized into it. On load the form awaits WebView2 core initialization, then fills
 * the grid, attaches navigation and message handlers, and navigates to the generated HTML.
 * Navigation completion is awaited off the UI thread through a CountdownEvent with a 5-second
 * limit, and _webState carries the outcome between the event handlers and the waiting method. If
 * loading the HTML as a string fails, the same document is written to temp.html in the current
 * directory and loaded as a file. Closing the form detaches the handlers, and a button captures
 * the main panel's screen area to an image file.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Utils;

using Milavel.Solution.Common.Entity.Bases;
using Milavel.Solution.Common.Entity.Datas;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Common.Framework.Utils;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Project.Common.Entity.Datas;
using Milavel.Solution.Project.OperationReport.Main.Properties;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    /// <summary>
    /// Holds the data and logic objects passed in by the caller only as references;
    /// TerminateInstance drops them on explicit dispose but does not dispose them.
    /// </summary>
    public class CpRouteForm : CcUIForm
    {
        #region Enumeration declaration.

        /// <summary>
        /// FormShowed is the first-show pass that builds the grid and handlers and then falls
        /// through to FormDataShowed; FormDataShowed only reloads the map and refreshes enablement
        /// and visibility.
        /// </summary>
        private enum EpUpdateMode
        {
            FormShowed,
            FormDataShowed,
        }

        /// <summary>
        /// _webState goes from Init to Ready or InitError when core initialization completes, from
        /// Ready to NavigateStart when a map load begins, then to NavigateSuccess, NavigateFailure
        /// or Timeout, and SetRouteWebViewSource returns it to Ready when it finishes.
        /// </summary>
        private enum EpWebViewState
        {
            Init,
            InitError,
            Ready,
            Navigate,
            NavigateStart,
            NavigateSuccess,
            NavigateFailure,
            Timeout,
        }

        /// <summary>
        /// Selects which resource template GetMapViewTemplate returns and whether the WebView2
        /// control is shown; Undefine matches neither template case.
        /// </summary>
        private enum EpMapViewType
        {
            Undefine,
            WebBrowser,
            WebView2,
        }

        #endregion

        #region Constant declaration.

        /// <summary>
        /// Column indices must match the order in which the designer adds _clmStart, _clmGoal and
        /// _clmDriveTime to _dgvRoute; widths and heights are pixels at 96 DPI and are multiplied
        /// by dpiScale before use.
        /// </summary>
        private const int _DGV_ROUTE_COL_IDX_START = 0;
        private const int _DGV_ROUTE_COL_IDX_GOAL = 1;
        private const int _DGV_ROUTE_COL_IDX_DRIVETIME = 2;
        private const string _DGV_ROUTE_COL_HEADER_START = "出発時間";
        private const string _DGV_ROUTE_COL_HEADER_GOAL = "到着時間";
        private const string _DGV_ROUTE_COL_HEADER_DRIVETIME = "走行時間(分)";
        private const int _DGV_ROUTE_COL_WIDTH_START = 140;
        private const int _DGV_ROUTE_COL_WIDTH_GOAL = 140;
        private const int _DGV_ROUTE_COL_WIDTH_DRIVETIME = 100;

        /// <summary>
        /// Header and data row heights; at 144 DPI (dpiScale 1.5) the header becomes (int)37.5 = 37
        /// pixels and each data row 45.
        /// </summary>
        private const int _DGV_ROUTE_ROW_HEIGHT_FIX = 25;
        private const int _DGV_ROUTE_ROW_HEIGHT_DATA = 30;

        #endregion

        #region Class declaration.

        /// <summary>
        /// Marked COM-visible; ShowMovie passes its path argument unchanged to Process.Start.
        /// </summary>
        [ComVisible(true)]
        public class CpHtmlScriptInterface
        {
            public void ShowMovie(string path)
            {
                var proc = System.Diagnostics.Process.Start(path);
            }
        }

        #endregion

        #region Static varialble declaration.

        /// <summary>
        /// Computed once per process from a throwaway Form's graphics as DpiX / 96, so 96 DPI gives
        /// 1.0 and 120 DPI gives 1.25, which turns the 140-pixel start column into 175.
        /// </summary>
        private static readonly float dpiScale = new Form().CreateGraphics().DpiX / 96.0f;

        #endregion

        #region Instance varialble declaration.

        private CpMainData _uiData;
        private CpMainLogic _uiLogic;

        /// <summary>
        /// Id of the last non-blank navigation seen in NavigationStarting; NavigationCompleted
        /// ignores completions carrying any other id, so only that navigation signals _condition.
        /// </summary>
        private ulong _navigationID;

        #endregion

        #region Mapを、使用するWebView(コントロール)を切替対応

        /// <summary>
        /// Defaults to WebView2; SetRouteWebViewVisible hides _wvRoute for any other value and
        /// GetMapDocumentText picks its template from it.
        /// </summary>
        private EpMapViewType _mapViewType = EpMapViewType.WebView2;

        #endregion

        #region WebViewの状態を判定する

        /// <summary>
        /// Shared between the WebView2 event handlers on the UI thread and the Task.Run waits in
        /// SetRouteWebViewSource, which can set Timeout from a pool thread.
        /// </summary>
        private EpWebViewState _webState = EpWebViewState.Init;

        #endregion

        #region WebView終了をを判定する

        // 地図描画済判定
        private readonly CountdownEvent _condition = new CountdownEvent(1);

        #endregion

        //  Constractor.

        public CpRouteForm(CpMainData uiData, CpMainLogic uiLogic)
        {
            InitializeInstance(uiData, uiLogic);
            InitializeComponent();
            this.Icon = Resources.icon;
        }

        //  Destructor.

        ~CpRouteForm()
        {
            // The finalizer path passes false, so DisposeCore skips TerminateInstance and only the
            // base cleanup runs.
            Dispose(false);
        }

        //  Dispose.

        protected override void DisposeCore(bool disposing)
        {
            // Only an explicit Dispose clears the data and logic references.
            if (disposing)
            {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        #region Normal Property declaration.

        private CpMainData UIData
        {
            get { return _uiData; }
        }

        private CpMainLogic UILogic
        {
            get { return _uiLogic; }
        }

        #endregion

        //  Event handler.

        private async void CpRouteForm_Load(object sender, EventArgs e)
        {
            // Order matters: the WebView2 core must exist before UpdateForm, because
            // SetRouteWebViewControl returns without attaching handlers when CoreWebView2 is null
            // and SetRouteWebViewSource refuses to navigate unless _webState is Ready.
            InitializeForm();
            await InitializeAsync();
            UpdateForm(EpUpdateMode.FormShowed);
        }

        private void CpRouteForm_Shown(object sender, EventArgs e)
        {
        }

        private void CpRouteForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the CoreWebView2 handlers that SetRouteWebViewControl attached.
            TerminateForm();
        }

        //  Private method declaration.

        private void InitializeInstance(CpMainData uiData, CpMainLogic uiLogic)
        {
            _uiData = uiData;
            _uiLogic = uiLogic;
        }

        private void TerminateInstance()
        {
            _uiData = null;
            _uiLogic = null;
        }

        private async Task InitializeAsync()
        {
            var cur = this.Cursor;

            this.Cursor = Cursors.WaitCursor;
            // Completing this raises CoreWebView2InitializationCompleted, whose handler sets
            // _webState to Ready or InitError; the null check afterwards only reports failure and
            // does not stop the rest of the load sequence.
            await _wvRoute.EnsureCoreWebView2Async(null);
            if (_wvRoute == null || _wvRoute.CoreWebView2 == null)
            {
                CgMsgBoxUtil.ShowError("地図の初期化に失敗しました。");
            }
            this.Cursor = cur;
        }

        private void InitializeForm()
        {
            DialogResult = DialogResult.None;
        }

        private void TerminateForm()
        {
            RemoveRouteWebViewControl();
        }

        private void UpdateForm(EpUpdateMode updateMode)
        {
            switch (updateMode)
            {
                // Runs once from Load: builds the grid and attaches WebView2 handlers, then
                // recurses into FormDataShowed so the handlers exist before the map navigation
                // starts.
                case EpUpdateMode.FormShowed:
                    //  For first time only.
                    SetFormControl(true);
                    UpdateForm(EpUpdateMode.FormDataShowed);
                    break;

                case EpUpdateMode.FormDataShowed:
                    SetFormData();
                    SetFormEnable();
                    SetFormVisible();
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the grid from UIData, disposing entities tagged on old rows before adding new
        /// ones, and then attaches the WebView2 handlers.
        /// </summary>
        private void SetFormControl(bool isColumnUpdated)
        {
            SetRouteGridColumn();
            RemoveRouteGridAllRow();
            AddRouteGridRows();
            SetVersionStatusLabelText();
            SetRouteWebViewControl();
        }

        private void SetFormData()
        {
            // Not awaited: SetRouteWebViewSource is async void, so SetFormEnable and
            // SetFormVisible run as soon as it reaches its first await.
            SetRouteWebViewSource();
        }

        private void SetFormEnable()
        {
            SetBtnCloseEnabled();
        }

        private void SetFormVisible()
        {
            SetRouteWebViewVisible();
        }

        private void GetFormData()
        {
        }

        private void CpRouteForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in the designer, so F12 reaches the form even when a child
            // control has focus; holding any modifier key disables the shortcut.
            if (e.Modifiers == Keys.None)
            {
                switch (e.KeyCode)
                {
                    case Keys.F12:
                        _btnClose.PerformClick();
                        // Handled stops the key from being processed further by the focused
                        // control.
                        e.Handled = true;
                        break;
                }
            }
        }

        private void _btn_Click(object sender, EventArgs e)
        {
            // Both buttons share this handler and are told apart by Name, so renaming a button in
            // the designer makes its case stop matching.
            var btn = sender as Button;
            switch (btn.Name)
            {
                case "_btnHardCopy":
                    bool isCaptured = true;

                    // 経路グリッドビューの選択情報は画像保存対象外とする
                    ClearSelectionRouteGrid();

                    // The region passed to HardCopy is _pnlMain's client area in screen
                    // coordinates: the client origin mapped by PointToScreen plus the client width
                    // and height.
                    var rect = _pnlMain.ClientRectangle;
                    var pt = _pnlMain.PointToScreen(new Point(0, 0));
                    var x = pt.X;
                    var y = pt.Y;
                    var width = rect.Width;
                    var height = rect.Height;
                    // The output path comes from the logic object, and HardCopy's bool result
                    // chooses between the success and error message.
                    var route = UILogic.GetExportRoutePath(UIData);
                    isCaptured = CcCaptureUtil.HardCopy(x, y, width, height, route);
                    if (isCaptured)
                    {
                        CgMsgBoxUtil.ShowInformation(CcConstUtil.APP_NAME, "キャプチャーに成功しました。\r\n");
                    }
                    else
                    {
                        CgMsgBoxUtil.ShowError(CcConstUtil.APP_NAME, "キャプチャーに失敗しました。\r\n");
                    }
                    break;

                case "_btnClose":
                    Close();
                    break;
            }
        }

        private void _wv_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // Dispatches by control name; only _wvRoute changes state, and any other sender is
            // ignored.
            var wv = sender as Microsoft.Web.WebView2.WinForms.WebView2;
            var name = wv.Name;
            switch (name)
            {
                case nameof(_wvRoute):
                    if (e.IsSuccess)
                    {
                        // Ready is the only state in which SetRouteWebViewSource will start a
                        // navigation.
                        _webState = EpWebViewState.Ready;
                    }
                    else
                    {
                        _webState = EpWebViewState.InitError;
                    }
                    break;
            }
        }

        private void _wvRoute_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // Navigations to about:blank, such as the designer's initial Source, neither replace
            // the tracked id nor change the state.
            if (e.Uri == "about:blank")
            {
                return;
            }

            // The id tells NavigationCompleted which completion ends the current wait.
            _navigationID = e.NavigationId;
            _webState = EpWebViewState.NavigateStart;
        }

        private void _wvRoute_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (e.NavigationId == _navigationID)
            {
                // The state is written before Signal so that the waiting task, once released,
                // reads the final outcome rather than NavigateStart.
                if (e.IsSuccess)
                {
                    _webState = EpWebViewState.NavigateSuccess;
                }
                else
                {
                    _webState = EpWebViewState.NavigateFailure;
                }
                //Webの画面更新中にUi更新すると初期化が未完のため、指定時間待機後に後処理を実行
                _condition.Signal();
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Messagerによる伝達後の処理
        /// </summary>
        private void _wv_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            var path = e.TryGetWebMessageAsString();
            // Only a recording of the records read is opened; the page sends nothing else.
            if (!CgFileUtil.IsExists(path))
            {
                return;
            }
            // Both sides are normalized with Path.GetFullPath before comparison, so a relative or
            // differently written path to the same file still matches a MovieFile, SubMovieFile or
            // DataFile entry of UIData.RecordList; empty entries are skipped.
            var fullPath = Path.GetFullPath(path);
            var isRecording = UIData.RecordList
                .SelectMany(r => new[] { r.MovieFile, r.SubMovieFile, r.DataFile })
                .Any(f => !CgStringUtil.IsNE(f) && CgFileUtil.IsPathEquals(Path.GetFullPath(f), fullPath));
            if (!isRecording)
            {
                return;
            }
            // Reached only when the path exists and matches one of the recorded files.
            var proc = System.Diagnostics.Process.Start(path);
        }
        #region UIEventから直接実行する処理

        // Status.

        private void SetVersionStatusLabelText()
        {
        }

        #endregion

        #region RouteのWebView(Control)：Event制御設定/解除

        private void SetRouteWebViewControl()
        {
            // メッセージを受け取る準備
            // javascriptのwindow.external.invokewindow.external.notifyの呼び出し後の処理
            if (_wvRoute == null || _wvRoute.CoreWebView2 == null)
            {
                return;
            }
            // Attaching must happen before SetRouteWebViewSource navigates; otherwise no
            // completion signals _condition and each wait runs to its 5-second timeout.
            _wvRoute.CoreWebView2.WebMessageReceived += _wv_WebMessageReceived;
            // WebViewの画面処理完了後の処理
            _wvRoute.CoreWebView2.NavigationCompleted += _wvRoute_NavigationCompleted;
            // 地図の静止画キャプチャ作成前の処理
            _wvRoute.CoreWebView2.NavigationStarting += _wvRoute_NavigationStarting;
        }

        private void RemoveRouteWebViewControl()
        {
            // Same null guard as when attaching, so closing after a failed initialization detaches
            // nothing.
            if (_wvRoute == null || _wvRoute.CoreWebView2 == null)
            {
                return;
            }
            _wvRoute.CoreWebView2.WebMessageReceived -= _wv_WebMessageReceived;
            _wvRoute.CoreWebView2.NavigationCompleted -= _wvRoute_NavigationCompleted;
            _wvRoute.CoreWebView2.NavigationStarting -= _wvRoute_NavigationStarting;
        }

        private void SetRouteWebViewVisible()
        {
            var visible = false;
            // Only the WebView2 map type shows the control; with WebBrowser or Undefine, _wvRoute
            // is hidden.
            if (_mapViewType == EpMapViewType.WebView2)
            {
                visible = true;
            }

            _wvRoute.Visible = visible;
        }

        private async void SetRouteWebViewSource()
        {
            bool setSource = false;
            string errMessage = "";

            // Rejects every state other than Ready, which covers both a failed initialization and
            // a map load still in progress.
            if (_webState != EpWebViewState.Ready)
            {
                CgMsgBoxUtil.ShowError("地図の利用ができません。");
                return;
            }

            var cur = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            string document = GetMapDocumentText();

            // Set before navigating so that a NavigateSuccess left from an earlier load cannot be
            // read as this load's result.
            _webState = EpWebViewState.NavigateStart;
            try
            {
                // Reset returns the CountdownEvent to its initial count of 1; the matching
                // NavigationCompleted Signal drops it to 0 and releases the Wait below.
                _condition.Reset();
                _wvRoute.CoreWebView2.NavigateToString(document);

                //Webの画面更新中にUi更新すると初期化が未完のため、指定時間待機後に後処理を実行
                // Waitは時間を記載しないと動かない
                await Task.Run(() =>
                {
                    //  通信が途切れると、待ち続けてしまう。タイムアウトを解消し、フラグを応答確定後にＵＩ更新する。
                    if (!_condition.Wait(5000))
                    {
                        // Runs on a pool thread after 5000 ms without a signal; the switch below
                        // has no Timeout case, so setSource stays false and the file fallback is
                        // tried.
                        _webState = EpWebViewState.Timeout;
                        errMessage = "地図データの表示でタイムアウトが発生しました";
                        setSource = false;
                        return;
                    }
                });
                // Any state other than NavigateSuccess leaves setSource false; NavigateFailure
                // sets its own message, while Timeout keeps the one set inside the task.
                switch (_webState)
                {
                    case EpWebViewState.NavigateSuccess:
                        setSource = true;
                        break;
                    case EpWebViewState.NavigateFailure:
                        errMessage = "地図データの表示に失敗しました";
                        break;
                }
            }
            catch
            {
                // Any exception thrown during the first attempt, for example by NavigateToString,
                // also falls through to the file fallback.
                errMessage = "地図データの表示で例外が発生しました";
            }
            if (setSource == false)
            {
                try
                {
                    // Fallback: the same document is written as temp.html relative to the current
                    // directory, replacing any earlier copy, and is then loaded through its
                    // absolute file URI.
                    System.IO.File.WriteAllText("temp.html", document);

                    //ネットワーク情報が不正な時に例外発生する

                    // File指定の時は相対パス指定は未対応
                    var Source = new Uri(System.IO.Directory.GetCurrentDirectory() + "/temp.html");

                    // Reset again because the first attempt may have left the count at 0 after a
                    // completion or at 1 after a timeout.
                    _condition.Reset();
                    _wvRoute.CoreWebView2.Navigate(Source.AbsoluteUri);

                    //Webの画面更新中にUi更新すると初期化が未完のため、指定時間待機後に後処理を実行
                    // Waitは時間を記載しないと動かない
                    await Task.Run(() =>
                    {
                        //  通信が途切れると、待ち続けてしまう。タイムアウトを解消し、フラグを応答確定後にＵＩ更新する。
                        if (!_condition.Wait(5000))
                        {
                            // A timeout here replaces any earlier text with the file-timeout
                            // message, which is the one shown below.
                            errMessage = "地図ファイルの表示でタイムアウトが発生しました";
                            setSource = false;
                            _webState = EpWebViewState.Timeout;
                            return;
                        }
                    });
                    //Webの画面更新中にUi更新すると初期化が未完のため、指定時間待機後に後処理を実行
                    // Waitは時間を記載しないと動かない
                    switch (_webState)
                    {
                        case EpWebViewState.NavigateSuccess:
                            setSource = true;
                            break;
                        case EpWebViewState.NavigateFailure:
                            errMessage = "地図ファイルの表示に失敗しました";
                            break;
                    }
                }
                catch
                {
                    errMessage = "地図ファイルの表示で例外が発生しました";
                }
            }
            // At most one message box appears when both attempts fail, and it carries the text
            // from whichever step set errMessage last.
            if (setSource == false)
            {
                CgMsgBoxUtil.ShowError(errMessage);
            }
            // State returns to Ready on every path that gets past the initial check, so a later
            // call can load the map again.
            _webState = EpWebViewState.Ready;
            this.Cursor = cur;
        }

        #endregion

        #region Grid Control EventのCommand.

        private void RemoveRouteGridAllRow()
        {
            // Entities in row Tags are treated as owned by the grid: they are disposed before the
            // rows are cleared, which includes the detail entities AddRouteGridRows tagged in the
            // last build.
            foreach (DataGridViewRow row in _dgvRoute.Rows)
            {
                DisposeGridRowTagEntity(row);
            }

            _dgvRoute.Rows.Clear();
        }

        /// <summary>
        /// 指定したグリッド行に設定されているEntityを破棄し、行Tagプロパティの値もnullに初期化する。
        /// </summary>
        protected void DisposeGridRowTagEntity(DataGridViewRow row)
        {
            // A Tag that is not an IcEntity becomes null through the as cast, IsAlived guards the
            // dispose, and the Tag is cleared in either case.
            var entity = row.Tag as IcEntity;
            if (CgInstanceUtil.IsAlived(entity))
            {
                entity.Dispose();
            }
            row.Tag = null;
        }

        #endregion

        #region Route Grid Control.

        private void SetRouteGridColumn()
        {
            DataGridViewColumn column = null;
            DataGridViewContentAlignment align = DataGridViewContentAlignment.MiddleCenter;

            // Visual styles are turned off so the white header colors take effect; the header
            // height is scaled by dpiScale, for example 25 × 1.25 = 31.25, truncated to 31, at 120
            // DPI.
            _dgvRoute.EnableHeadersVisualStyles = false;
            _dgvRoute.ColumnHeadersDefaultCellStyle.BackColor = Color.White;
            _dgvRoute.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.White;
            _dgvRoute.ColumnHeadersHeight = (int)(_DGV_ROUTE_ROW_HEIGHT_FIX * dpiScale);

            // The header texts set here replace the ones the designer assigned to each column.
            column = _dgvRoute.Columns[_DGV_ROUTE_COL_IDX_START];
            column.HeaderText = "出発時間";
            column.Visible = true;
            column.MinimumWidth = (int)(_DGV_ROUTE_COL_WIDTH_START * dpiScale);
            column.Width = (int)(_DGV_ROUTE_COL_WIDTH_START * dpiScale);
            column.HeaderCell.Style.Alignment = align;

            column = _dgvRoute.Columns[_DGV_ROUTE_COL_IDX_GOAL];
            column.HeaderText = "到着時間";
            column.Visible = true;
            column.MinimumWidth = (int)(_DGV_ROUTE_COL_WIDTH_GOAL * dpiScale);
            column.Width = (int)(_DGV_ROUTE_COL_WIDTH_GOAL * dpiScale);
            column.HeaderCell.Style.Alignment = align;

            column = _dgvRoute.Columns[_DGV_ROUTE_COL_IDX_DRIVETIME];
            column.HeaderText = "走行時間(分)";
            column.Visible = true;
            column.MinimumWidth = (int)(_DGV_ROUTE_COL_WIDTH_DRIVETIME * dpiScale);
            column.Width = (int)(_DGV_ROUTE_COL_WIDTH_DRIVETIME * dpiScale);
            column.HeaderCell.Style.Alignment = align;
        }

        private void AddRouteGridRows()
        {
            // Uses the first operation whose Date equals UIData.Date; First throws
            // InvalidOperationException when none matches, and that propagates out of the Load
            // sequence.
            var operation = UIData.OperationList
            .Where(i => Equals(i.Date, UIData.Date))
            .First();
            // Rows follow the list order, and each row is tagged with its detail entity.
            foreach (IcOpeDetailEntity item in operation.OpeDetailList)
            {
                AddRouteGridRow(item);
            }

            // Each added row became the current cell in turn, so selection is cleared and the view
            // scrolled back to the top afterwards.
            ClearSelectionRouteGrid();
            ScrollFirstIndexRouteGrid();
        }

        private void AddRouteGridRow(IcOpeDetailEntity operation)
        {
            DataGridViewRow row = new DataGridViewRow();
            // Re-reads the row from the collection by index so that the values and tag go onto the
            // row instance held by the grid.
            int idx = _dgvRoute.Rows.Add(row);
            row = _dgvRoute.Rows[idx];
            row.Tag = operation;
            // Data rows are 30 pixels at 96 DPI, for example (int)37.5 = 37 at 120 DPI.
            row.Height = (int)(_DGV_ROUTE_ROW_HEIGHT_DATA * dpiScale);
            SetRouteGridRowValue(row, operation);
            SetRouteGridRowFocus(row);
        }

        private void SetRouteGridRowValue(DataGridViewRow row, IcOpeDetailEntity operation)
        {
            DataGridViewCell cell = null;
            DataGridViewContentAlignment align = DataGridViewContentAlignment.MiddleCenter;

            cell = row.Cells[_DGV_ROUTE_COL_IDX_START];
            cell.Style.Alignment = align;
            cell.Value = CgDateTimeUtil.ToString(operation.StartTime, EgDateTimeFormat.YYYY2MM2DD_24HH6MM6SS);
            cell = row.Cells[_DGV_ROUTE_COL_IDX_GOAL];
            cell.Style.Alignment = align;
            cell.Value = CgDateTimeUtil.ToString(operation.EndTime, EgDateTimeFormat.YYYY2MM2DD_24HH6MM6SS);
            cell = row.Cells[_DGV_ROUTE_COL_IDX_DRIVETIME];
            cell.Style.Alignment = align;
            cell.Value = CgDateTimeUtil.ToString(operation.DriveTime, EgTimeSpanFormat.HH6MM);
        }

        private void SetFirstRouteGridRowFocus()
        {
            // A negative index is treated as having no visible row, and then nothing is focused.
            int idx = CgDataGridViewUtil.GetVisibleFirstRowIndex(_dgvRoute);
            if (idx >= 0)
            {
                SetRouteGridRowFocus(_dgvRoute.Rows[idx]);
            }
        }

        private void SetRouteGridRowFocus(DataGridViewRow row)
        {
            // Focus always lands on the start-time column of the given row.
            int idx = _DGV_ROUTE_COL_IDX_START;
            CgDataGridViewUtil.SetCurrentCell(row, idx);
        }

        private void GetRouteGridViewDataSet()
        {
            // With exactly one selected cell, that row's start-time text is parsed back into
            // UIData.Date; otherwise Date is reset to DateTime.MinValue. DateTime.Parse uses the
            // current culture and throws on text it cannot read.
            var cells = _dgvRoute.SelectedCells;
            if (cells.Count == 1)
            {
                var rowIdx = cells[0].RowIndex;
                var date = (string)_dgvRoute[_DGV_ROUTE_COL_IDX_START, rowIdx].Value;
                _uiData.Date = DateTime.Parse(date);
            }
            else
            {
                _uiData.Date = DateTime.MinValue;
            }
        }

        private void ClearSelectionRouteGrid()
        {
            _dgvRoute.ClearSelection();
        }

        private void ScrollFirstIndexRouteGrid()
        {
            if (_dgvRoute.Rows.Count > 0)
            {
                // The start-column constant is 0, so this scrolls row 0 to the top.
                _dgvRoute.FirstDisplayedScrollingRowIndex = (int)(_DGV_ROUTE_COL_IDX_START);
            }
        }

        #endregion

        #region Button Control

        private void SetBtnCloseEnabled()
        {
            _btnClose.Enabled = true;
        }

        #endregion

        #region WebView

        #region 運行ルート表示時

        private string GetMapDocumentText()
        {
            // The template text comes from resources; the route object built by the logic class is
            // serialized with Newtonsoft.Json and substituted for every [route] placeholder.
            var document = GetMapViewTemplate(_mapViewType);

            var route = UILogic.CreateMapData(UIData);
            var routeText = JsonConvert.SerializeObject(route);
            routeText = System.Text.RegularExpressions.Regex.Replace(routeText, @"[\\]", "\\/");
            document = document.Replace("[route]", routeText);
            document = document.Replace("[apikey]", "");

            return document;
        }

        /// <summary>
        /// WebBrowserとWebView2のどちらを使用するかの判断
        /// </summary>
        /// <param name="mapViewType"></param>
        private void SetMapViewType(EpMapViewType mapViewType)
        {
            // Only assigns the field; the change takes effect at the next GetMapDocumentText and
            // SetRouteWebViewVisible calls.
            _mapViewType = mapViewType;
        }

        #endregion

        #region MapView用の表示ドキュメント取得

        private string GetMapViewTemplate(EpMapViewType mapViewType)
        {
            var document = "";
            switch (mapViewType)
            {
                case EpMapViewType.WebView2:
                    document = Resources.TemplateRoutesByWebView2;
                    break;
                case EpMapViewType.WebBrowser:
                    document = Resources.TemplateRoutesByWebBrowser;
                    break;
            }

            return document;
        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        private IContainer components = null;

        private Panel _pnlTopSpacer;
        private StatusStrip _ssMain;
        private Panel _pnlLeftSpacer;
        private Panel _pnlBottomSpacer;
        private Panel _pnlRightSpacer;
        private ToolStripStatusLabel _tsslMessage;
        private Panel _pnlContainer;
        private Panel _pnlBottom;
        private Button _btnClose;
        private Panel _pnkNo;
        private Panel _pnlList;
        private Panel _pnlMain;
        private Button _btnHardCopy;
        private Panel _pnlRoute;
        private DataGridView _dgvRoute;
        private DataGridViewTextBoxColumn _clmStart;
        private DataGridViewTextBoxColumn _clmGoal;
        private DataGridViewTextBoxColumn _clmDriveTime;
        private Microsoft.Web.WebView2.WinForms.WebView2 _wvRoute;

        /// <summary>
        /// Disposes the designer components container when disposing explicitly, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: yellow spacer panels frame a container whose main panel holds the
        /// WebView2 map, filling the space, and the 380-pixel route grid docked right, above a
        /// bottom panel with the capture and close buttons; _wvRoute starts at about:blank, and the
        /// grid is read-only with single, full-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this._pnlTopSpacer = new Panel();
            this._pnkNo = new Panel();
            this._ssMain = new StatusStrip();
            this._tsslMessage = new ToolStripStatusLabel();
            this._pnlLeftSpacer = new Panel();
            this._pnlBottomSpacer = new Panel();
            this._pnlRightSpacer = new Panel();
            this._pnlContainer = new Panel();
            this._pnlMain = new Panel();
            this._pnlRoute = new Panel();
            this._wvRoute = new Microsoft.Web.WebView2.WinForms.WebView2();
            this._pnlList = new Panel();
            this._dgvRoute = new DataGridView();
            this._clmStart = new DataGridViewTextBoxColumn();
            this._clmGoal = new DataGridViewTextBoxColumn();
            this._clmDriveTime = new DataGridViewTextBoxColumn();
            this._pnlBottom = new Panel();
            this._btnHardCopy = new Button();
            this._btnClose = new Button();
            this._pnlTopSpacer.SuspendLayout();
            this._ssMain.SuspendLayout();
            this._pnlContainer.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlRoute.SuspendLayout();
            ((ISupportInitialize)(this._wvRoute)).BeginInit();
            this._pnlList.SuspendLayout();
            ((ISupportInitialize)(this._dgvRoute)).BeginInit();
            this._pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlTopSpacer
            // 
            this._pnlTopSpacer.BackColor = Color.FromArgb(255, 253, 230);
            this._pnlTopSpacer.Controls.Add(this._pnkNo);
            this._pnlTopSpacer.Dock = DockStyle.Top;
            this._pnlTopSpacer.Location = new Point(0, 0);
            this._pnlTopSpacer.Margin = new Padding(2);
            this._pnlTopSpacer.Name = "_pnlTopSpacer";
            this._pnlTopSpacer.Size = new Size(1105, 6);
            this._pnlTopSpacer.TabIndex = 0;
            // 
            // _pnkNo
            // 
            this._pnkNo.Location = new Point(10, 6);
            this._pnkNo.Margin = new Padding(2);
            this._pnkNo.Name = "_pnkNo";
            this._pnkNo.Size = new Size(786, 80);
            this._pnkNo.TabIndex = 7;
            // 
            // _ssMain
            // 
            this._ssMain.BackColor = Color.Transparent;
            this._ssMain.ImageScalingSize = new Size(20, 20);
            this._ssMain.Items.AddRange(new ToolStripItem[] {
            this._tsslMessage});
            this._ssMain.Location = new Point(0, 629);
            this._ssMain.Name = "_ssMain";
            this._ssMain.Padding = new Padding(1, 0, 11, 0);
            this._ssMain.Size = new Size(1105, 22);
            this._ssMain.SizingGrip = false;
            this._ssMain.Stretch = false;
            this._ssMain.TabIndex = 5;
            // 
            // _tsslMessage
            // 
            this._tsslMessage.Enabled = false;
            this._tsslMessage.Name = "_tsslMessage";
            this._tsslMessage.Size = new Size(1093, 17);
            this._tsslMessage.Spring = true;
            this._tsslMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _pnlLeftSpacer
            // 
            this._pnlLeftSpacer.BackColor = Color.FromArgb(255, 253, 230);
            this._pnlLeftSpacer.Dock = DockStyle.Left;
            this._pnlLeftSpacer.Location = new Point(0, 6);
            this._pnlLeftSpacer.Margin = new Padding(2);
            this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
            this._pnlLeftSpacer.Size = new Size(6, 623);
            this._pnlLeftSpacer.TabIndex = 1;
            // 
            // _pnlBottomSpacer
            // 
            this._pnlBottomSpacer.BackColor = Color.FromArgb(255, 253, 230);
            this._pnlBottomSpacer.Dock = DockStyle.Bottom;
            this._pnlBottomSpacer.Location = new Point(6, 623);
            this._pnlBottomSpacer.Margin = new Padding(2);
            this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
            this._pnlBottomSpacer.Size = new Size(1099, 6);
            this._pnlBottomSpacer.TabIndex = 2;
            // 
            // _pnlRightSpacer
            // 
            this._pnlRightSpacer.BackColor = Color.FromArgb(255, 253, 230);
            this._pnlRightSpacer.Dock = DockStyle.Right;
            this._pnlRightSpacer.Location = new Point(1099, 6);
            this._pnlRightSpacer.Margin = new Padding(2);
            this._pnlRightSpacer.Name = "_pnlRightSpacer";
            this._pnlRightSpacer.Size = new Size(6, 617);
            this._pnlRightSpacer.TabIndex = 3;
            // 
            // _pnlContainer
            // 
            this._pnlContainer.BackColor = Color.FromArgb(255, 253, 230);
            this._pnlContainer.Controls.Add(this._pnlMain);
            this._pnlContainer.Controls.Add(this._pnlBottom);
            this._pnlContainer.Dock = DockStyle.Fill;
            this._pnlContainer.Location = new Point(6, 6);
            this._pnlContainer.Margin = new Padding(2);
            this._pnlContainer.Name = "_pnlContainer";
            this._pnlContainer.Size = new Size(1093, 617);
            this._pnlContainer.TabIndex = 4;
            // 
            // _pnlMain
            // 
            this._pnlMain.BackColor = Color.FromArgb(255, 253, 230);
            this._pnlMain.Controls.Add(this._pnlRoute);
            this._pnlMain.Controls.Add(this._pnlList);
            this._pnlMain.Dock = DockStyle.Fill;
            this._pnlMain.Location = new Point(0, 0);
            this._pnlMain.Margin = new Padding(2);
            this._pnlMain.Name = "_pnlMain";
            this._pnlMain.Size = new Size(1093, 570);
            this._pnlMain.TabIndex = 7;
            // 
            // _pnlRoute
            // 
            this._pnlRoute.BackColor = Color.Transparent;
            this._pnlRoute.Controls.Add(this._wvRoute);
            this._pnlRoute.Dock = DockStyle.Fill;
            this._pnlRoute.Location = new Point(0, 0);
            this._pnlRoute.Margin = new Padding(2);
            this._pnlRoute.Name = "_pnlRoute";
            this._pnlRoute.Size = new Size(713, 570);
            this._pnlRoute.TabIndex = 9;
            // 
            // _wvRoute
            // 
            this._wvRoute.AllowExternalDrop = true;
            this._wvRoute.CreationProperties = null;
            this._wvRoute.DefaultBackgroundColor = Color.White;
            this._wvRoute.Dock = DockStyle.Fill;
            this._wvRoute.Location = new Point(0, 0);
            this._wvRoute.Margin = new Padding(2);
            this._wvRoute.Name = "_wvRoute";
            this._wvRoute.Size = new Size(713, 570);
            this._wvRoute.Source = new Uri("about:blank", UriKind.Absolute);
            this._wvRoute.TabIndex = 1;
            this._wvRoute.ZoomFactor = 1D;
            this._wvRoute.CoreWebView2InitializationCompleted += new EventHandler<CoreWebView2InitializationCompletedEventArgs>(this._wv_CoreWebView2InitializationCompleted);
            // 
            // _pnlList
            // 
            this._pnlList.BackColor = Color.Transparent;
            this._pnlList.Controls.Add(this._dgvRoute);
            this._pnlList.Dock = DockStyle.Right;
            this._pnlList.Location = new Point(713, 0);
            this._pnlList.Margin = new Padding(2);
            this._pnlList.Name = "_pnlList";
            this._pnlList.Size = new Size(380, 570);
            this._pnlList.TabIndex = 8;
            // 
            // _dgvRoute
            // 
            this._dgvRoute.AllowUserToAddRows = false;
            this._dgvRoute.AllowUserToDeleteRows = false;
            this._dgvRoute.AllowUserToResizeColumns = false;
            this._dgvRoute.AllowUserToResizeRows = false;
            this._dgvRoute.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this._dgvRoute.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this._dgvRoute.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvRoute.Columns.AddRange(new DataGridViewColumn[] {
            this._clmStart,
            this._clmGoal,
            this._clmDriveTime});
            this._dgvRoute.Dock = DockStyle.Fill;
            this._dgvRoute.Location = new Point(0, 0);
            this._dgvRoute.MultiSelect = false;
            this._dgvRoute.Name = "_dgvRoute";
            this._dgvRoute.ReadOnly = true;
            this._dgvRoute.RightToLeft = RightToLeft.No;
            this._dgvRoute.RowHeadersVisible = false;
            this._dgvRoute.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this._dgvRoute.RowsDefaultCellStyle = rowsCellStyle;
            this._dgvRoute.RowTemplate.Height = 21;
            this._dgvRoute.ScrollBars = ScrollBars.Vertical;
            this._dgvRoute.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._dgvRoute.Size = new Size(380, 570);
            this._dgvRoute.TabIndex = 0;
            this._dgvRoute.TabStop = false;
            // 
            // _clmStart
            // 
            this._clmStart.FillWeight = 180F;
            this._clmStart.HeaderText = "出発時間";
            this._clmStart.Name = "_clmStart";
            this._clmStart.ReadOnly = true;
            this._clmStart.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _clmGoal
            // 
            this._clmGoal.FillWeight = 180F;
            this._clmGoal.HeaderText = "到達時間";
            this._clmGoal.Name = "_clmGoal";
            this._clmGoal.ReadOnly = true;
            this._clmGoal.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _clmDriveTime
            // 
            this._clmDriveTime.FillWeight = 140F;
            this._clmDriveTime.HeaderText = "走行時間";
            this._clmDriveTime.Name = "_clmDriveTime";
            this._clmDriveTime.ReadOnly = true;
            this._clmDriveTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _pnlBottom
            // 
            this._pnlBottom.BackColor = Color.FromArgb(255, 253, 230);
            this._pnlBottom.BorderStyle = BorderStyle.Fixed3D;
            this._pnlBottom.Controls.Add(this._btnHardCopy);
            this._pnlBottom.Controls.Add(this._btnClose);
            this._pnlBottom.Dock = DockStyle.Bottom;
            this._pnlBottom.Location = new Point(0, 570);
            this._pnlBottom.Margin = new Padding(2);
            this._pnlBottom.Name = "_pnlBottom";
            this._pnlBottom.Size = new Size(1093, 47);
            this._pnlBottom.TabIndex = 6;
            // 
            // _btnHardCopy
            // 
            this._btnHardCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._btnHardCopy.BackColor = Color.FromArgb(255, 253, 230);
            this._btnHardCopy.Font = new Font("Meiryo UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this._btnHardCopy.Location = new Point(826, 2);
            this._btnHardCopy.Margin = new Padding(2);
            this._btnHardCopy.Name = "_btnHardCopy";
            this._btnHardCopy.Size = new Size(128, 40);
            this._btnHardCopy.TabIndex = 1;
            this._btnHardCopy.Text = "キャプチャー";
            this._btnHardCopy.UseVisualStyleBackColor = false;
            this._btnHardCopy.Click += new EventHandler(this._btn_Click);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._btnClose.BackColor = Color.FromArgb(255, 253, 230);
            this._btnClose.Font = new Font("Meiryo UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this._btnClose.Location = new Point(958, 2);
            this._btnClose.Margin = new Padding(2);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new Size(128, 40);
            this._btnClose.TabIndex = 0;
            this._btnClose.Text = "閉 じ る ";
            this._btnClose.UseVisualStyleBackColor = false;
            this._btnClose.Click += new EventHandler(this._btn_Click);
            // 
            // CpRouteForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.MintCream;
            this.ClientSize = new Size(1105, 651);
            this.Controls.Add(this._pnlContainer);
            this.Controls.Add(this._pnlRightSpacer);
            this.Controls.Add(this._pnlBottomSpacer);
            this.Controls.Add(this._pnlLeftSpacer);
            this.Controls.Add(this._pnlTopSpacer);
            this.Controls.Add(this._ssMain);
            this.KeyPreview = true;
            this.Margin = new Padding(2);
            this.MinimizeBox = false;
            this.Name = "CpRouteForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "運行ルート表示";
            this.FormClosed += new FormClosedEventHandler(this.CpRouteForm_FormClosed);
            this.Load += new EventHandler(this.CpRouteForm_Load);
            this.Shown += new EventHandler(this.CpRouteForm_Shown);
            this.KeyDown += new KeyEventHandler(this.CpRouteForm_KeyDown);
            this._pnlTopSpacer.ResumeLayout(false);
            this._ssMain.ResumeLayout(false);
            this._ssMain.PerformLayout();
            this._pnlContainer.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlRoute.ResumeLayout(false);
            ((ISupportInitialize)(this._wvRoute)).EndInit();
            this._pnlList.ResumeLayout(false);
            ((ISupportInitialize)(this._dgvRoute)).EndInit();
            this._pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
