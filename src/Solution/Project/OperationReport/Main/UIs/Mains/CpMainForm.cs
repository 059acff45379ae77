/*
 * Lets the user choose where recorded drive-recorder data is read from (a removable drive or a
 * folder), a date period, an export root folder and a driver, then runs the analysis and opens a
 * result list form. Every control has a Set/Get pair: Set copies a value from UIData into the
 * control, and Get copies it back. UILogic does all file and data work against UIData. UpdateForm
 * is the single refresh entry point, and its mode decides how much gets rebuilt. The company,
 * office, number and driver-name controls form a cascade: each list is filtered by the text of the
 * controls before it, so they must be filled in that order. Control events write straight into
 * controls and then ask UpdateForm only to recompute which controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Milavel.General.ComFramework.Utils;
using Milavel.General.ComFramework.Files;
using Milavel.General.WinFramework.Applications.Informations;
using Milavel.General.WinFramework.Utils;
using Milavel.Solution.Common.Framework;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Common.Framework.Utils;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Project.Common.Entity.Datas;
using Milavel.Solution.Project.OperationReport.Main.Properties;
using Milavel.Solution.Common.Framework.Util;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    /// <summary>
    /// メインフォームクラスです。
    /// </summary>
    public partial class CpMainForm : CcUIForm
    {
        #region 列挙型

        /// <summary>
        /// Each value selects one case in UpdateForm. The cases go from the widest refresh, which
        /// reloads from disk, to the narrowest, which only recomputes enabled states.
        /// </summary>
        private enum EpUpdateMode
        {
            /// <summary>
            /// Used on first display and again after the list form closes. It reloads the driver
            /// list and the version label, then continues into FormDataShowed.
            /// </summary>
            FormShowed,
            /// <summary>
            /// Copies every UIData value into the controls and then recomputes enabled states. Used
            /// after a number delete and as the tail of FormShowed.
            /// </summary>
            FormDataShowed,
            /// <summary>
            /// For handlers that have already updated the controls themselves. Only the enabled and
            /// visible states are recomputed, so the user's edits are not overwritten from UIData.
            /// </summary>
            FormDataChanged,
            /// <summary>
            /// Raised after the export directory text changes. It rebuilds only the company,
            /// office, number and driver controls from UIData.DriverList, leaving the import
            /// source, export path and dates as they are.
            /// </summary>
            FormDriverChanged,
        }

        #endregion 列挙型

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CpMainForm()
        {
            // インスタンス値を初期化
            InitializeInstance();

            // コンポーネントを初期化
            InitializeComponent();

            // アプリケーションのアイコンを設定
            Icon = Resources.icon;
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CpMainForm()
        {
            Dispose(false);
        }

        /// <summary>
        /// リソースの後処理を行います。
        /// </summary>
        /// <param name="disposing">true の場合マネージ リソースとアンマネージ リソースを破棄、false の場合アンマネージ リソースのみを破棄</param>
        protected override void DisposeCore(Boolean disposing)
        {
            // TerminateInstance runs only on an explicit dispose. On the finalizer path (false),
            // other managed objects may already be finalized, so only the base call is made.
            if (disposing)
            {
                // インスタンス値を終了
                TerminateInstance();
            }

            // 親処理を実行
            base.DisposeCore(disposing);
        }
        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// Re-exposes the base data object as its concrete type. The cast relies on CreateUIData
        /// below returning a CpMainData.
        /// </summary>
        private new CpMainData UIData
        {
            get { return (CpMainData)base.UIData; }
        }

        /// <summary>
        /// Same pattern as UIData: the cast relies on CreateUILogic returning a CpMainLogic.
        /// </summary>
        private new CpMainLogic UILogic
        {
            get { return (CpMainLogic)base.UILogic; }
        }
        #endregion プロパティ

        #region イベント処理
        /// <summary>
        /// 「読込」イベント処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void CpMainForm_Load(object sender, EventArgs e)
        {
            // Load fires before Shown, so the version check and any update dialog come before the
            // driver list is loaded.
            InitializeForm();
        }

        /// <summary>
        /// <para>「表示完了」イベントです。</para>
        /// <para>フォームの表示が初めて完了するときのみ発生します。</para>
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void CpMainForm_Shown(object sender, EventArgs e)
        {
            // Shown fires once, after the window is first visible. The first driver-list load
            // therefore happens while the form is already on screen and can show the wait cursor.
            ShownForm();
        }

        /// <summary>
        /// <para>「フォームクローズ」イベントです。</para>
        /// <para>フォームが閉じた後に発生します。</para>
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void CpMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            TerminateForm();
        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// <para>「UIデータクリエイト」処理です。</para>
        /// </summary>
        /// <returns>UIデータ</returns>
        protected override IcUIData CreateUIData()
        {
            // The object returned here is what the UIData property casts back to CpMainData.
            return new CpMainData();
        }

        /// <summary>
        /// <para>「UIロジッククリエイト」処理です。</para>
        /// </summary>
        /// <returns>UIロジック</returns>
        protected override IcUILogic CreateUILogic()
        {
            // The object returned here is what the UILogic property casts back to CpMainLogic.
            return new CpMainLogic();
        }
        #endregion

        #region 初期化／終了
        /// <summary>
        /// <para>インスタンス値を初期化します。</para>
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// <para>インスタンス値を終了します。</para>
        /// </summary>
        private void TerminateInstance()
        {
        }
        #endregion 初期化／終了

        #region 画面関連
        /// <summary>
        /// <para>フォームの初期化処理を行います。</para>
        /// </summary>
        private void InitializeForm()
        {
            // バージョンチェック
            CheckVersionUp();
        }

        /// <summary>
        /// <para>フォームの表示完了処理を行います。</para>
        /// </summary>
        private void ShownForm()
        {
            // One call does the whole first fill, because FormShowed cascades into FormDataShowed.
            UpdateForm(EpUpdateMode.FormShowed);
        }

        /// <summary>
        /// <para>フォームの終了処理を行います。</para>
        /// </summary>
        private void TerminateForm()
        {
        }
        /// <summary>
        /// Asks UILogic whether a newer version exists and shows a modal notice only if one does.
        /// </summary>
        private void CheckVersionUp()
        {
            string upVersion = "";
            // CheckVersionUp returns whether an update exists and writes the new version text
            // through the ref argument. upVersion stays empty unless that call sets it.
            bool isExists = UILogic.CheckVersionUp(ref upVersion);
            string title = "ソフトの更新情報";
            // The resource template carries the placeholders [now_version] and [new_version]. For
            // example, with a current version of 1.0 and a new one of 1.1, they become 1.0 and 1.1
            // in the text.
            string message = Resources.TemplateVersionUp;
            message = message.Replace("[now_version]", CcConstUtil.APP_VER);
            message = message.Replace("[new_version]", upVersion);
            if (isExists)
            {
                // A form shown with ShowDialog is not disposed when it closes, so the using block
                // releases it once the dialog returns.
                using (CpVersionForm f = new CpVersionForm(title, message))
                {
                    f.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// <para>フォームの表示内容を更新します。</para>
        /// </summary>
        /// <param name="updateMode">更新モード</param>
        private void UpdateForm(EpUpdateMode updateMode)
        {
            switch (updateMode)
            {
                case EpUpdateMode.FormShowed:

                    // The driver list must be loaded before the FormDataShowed step, because every
                    // company, office and number list is built from UIData.DriverList.
                    GetDriverList();

                    // フォームコントロールを設定
                    SetFormControl(true);

                    // フォーム更新
                    UpdateForm(EpUpdateMode.FormDataShowed);
                    break;

                // Fills the controls from UIData in cascade order. Some of those assignments raise
                // the controls' change events, which run the handlers further down.
                case EpUpdateMode.FormDataShowed:

                    // フォームデータを設定
                    SetFormData();

                    // フォームコントロールの使用可否・表示非表示を設定
                    SetFormEnable();
                    SetFormVisible();
                    break;

                // Used by most event handlers below after they have set controls directly.
                case EpUpdateMode.FormDataChanged:

                    // フォームコントロールの使用可否・表示非表示を設定
                    SetFormEnable();
                    SetFormVisible();
                    break;
                // Unlike FormDataShowed, this case skips the import, export and date controls.
                // Resetting the export text box here would fire its TextChanged again, and that
                // event is what triggers this mode.
                case EpUpdateMode.FormDriverChanged:

                    // 会社名一覧を設定
                    SetCompanyComboBoxList();

                    // 会社名を設定
                    SetCompanyComboBoxText();

                    // 営業所一覧を設定
                    SetOfficeComboBoxList();

                    // 営業所を設定
                    SetOfficeComboBoxText();

                    // 管理番号一覧を設定
                    SetNumberComboBoxList();

                    // 管理番号を設定
                    SetNumberComboBoxText();

                    // ドライバー名を設定
                    SetDriverTextBoxText();

                    // フォームコントロールの使用可否・表示非表示を設定
                    SetFormEnable();
                    SetFormVisible();

                    break;
            }
        }
        /// <summary>
        /// <para>フォームコントロールを設定します。</para>
        /// </summary>
        private void SetFormControl(Boolean isColumnUpdated)
        {
            // バージョンラベルテキストを設定
            SetVersionStatusLabelText();
        }

        /// <summary>
        /// <para>フォームデータを設定します。</para>
        /// </summary>
        private void SetFormData()
        {
            // 会社名一覧を設定
            SetCompanyComboBoxList();

            // 会社名を設定
            SetCompanyComboBoxText();

            // 営業所一覧を設定
            SetOfficeComboBoxList();

            // 営業所を設定
            SetOfficeComboBoxText();

            // 管理番号一覧を設定
            SetNumberComboBoxList();

            // 管理番号を設定
            SetNumberComboBoxText();

            // ドライバ名テキストボックスを設定
            SetDriverTextBoxText();

            // ラジオボタンを設定
            SetImportRadioButton();

            // ドライブ一覧を設定
            SetImportDriveComboBoxList();

            // ドライブ名を設定
            SetImportDriveComboBoxText();

            // ディレクトリテキストボックスを設定
            SetImportDirectoryTextBoxText();

            // 対象ディレクトリテキストボックスを設定
            SetExportDirectoryTextBoxText();

            // 開始日時を設定
            SetStartDateTimePickerValue();

            // 終了日時を設定
            SetEndDateTimePickerValue();
        }

        /// <summary>
        /// <para>フォームコントロールの使用可否を設定します。</para>
        /// </summary>
        private void SetFormEnable()
        {
            //-----------------------------
            // フォームコントロールの使用可否を設定
            //-----------------------------
            // コンボボックスを設定
            SetImportDriveGroupEnabled();

            // コンボボックスを設定
            SetImportDirectoryGroupEnabled();

            // ドライバテキストボックスを設定
            SetDriverTextBoxEnabled();

            // 更新ボタンを設定
            SetRefreshButtonEnabled();

            // 分析開始ボタンを設定
            SetAnalyseButtonEnabled();

            // 管理番号を削除ボタンを設定
            SetNumberDeleteButtonEnabled();

            // 終了ボタンを設定
            SetCloseButtonEnabled();
        }

        /// <summary>
        /// <para>フォームコントロールの表示非表示を設定します。</para>
        /// </summary>
        private void SetFormVisible()
        {
        }

        /// <summary>
        /// <para>フォームデータを取得します。</para>
        /// </summary>
        private void GetFormData()
        {
            //-----------------------------
            // テキストを取得
            //-----------------------------

            // 会社名を設定
            GetCompanyComboBoxText();

            // 営業所を設定
            GetOfficeComboBoxText();

            // 管理番号を設定
            GetNumberComboBoxText();

            // ドライバ名を設定
            GetDriverTextBoxText();

            // ラジオボタンを設定
            GetImportRadioButton();

            // ドライブ名を設定
            GetImportDriveComboBoxText();

            // ディレクトリテキストボックスを設定
            GetImportDirectoryTextBoxText();

            // 対象ディレクトリを選択の値を取得
            GetExportDirectoryTextBoxText();

            // 開始日時を設定
            GetStartDateTimePickerValue();

            // 終了日時を設定
            GetEndDateTimePickerValue();
        }
        #endregion 画面関連

        #region イベント処理 (コントロール)

        /// <summary>
        /// <para>「キーダウン」イベントです。</para>
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void CpMainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only unmodified F10 and F12 are handled; Shift+F10 and similar keys pass through.
            // The designer sets KeyPreview, so the form sees these keys before the focused control
            // does.
            if (e.Modifiers == Keys.None)
            {
                switch (e.KeyCode)
                {
                    case Keys.F10:  // 分析開始（F10）

                        // PerformClick goes through _btn_Click exactly like a mouse click. It does
                        // nothing while the button is disabled, so F10 obeys the rules in
                        // SetAnalyseButtonEnabled.
                        this._btnAnalyse.PerformClick();
                        // Marks the key as consumed so the focused control does not also act on
                        // it.
                        e.Handled = true;
                        break;

                    case Keys.F12:  // 終了（F12）

                        // Routes through the close case, so F12 saves the configuration just as
                        // the button does.
                        this._btnClose.PerformClick();
                        e.Handled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// <para>「クリック」イベントです。</para>
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void _btn_Click(object sender, EventArgs e)
        {
            // イベント発生元のコントロールを取得
            Button button = (Button)sender;

            // The cases match the Name strings set in the designer. Renaming a control there means
            // changing the matching case label here.
            switch (button.Name)
            {
                #region ドライブ一覧を更新

                // Re-enumerates removable drives. SetImportDriveComboBoxText then replaces the
                // selection with UIData.ImportDrive when that drive is in the list, or with empty
                // text when it is not.
                case "_btnDriveRefresh":

                    // ドライブ一覧を取得
                    SetImportDriveComboBoxList();
                    SetImportDriveComboBoxText();

                    break;

                #endregion ドライブ一覧を更新

                #region 対象ディレクトリを選択

                case "_btnImportDirectory":

                    string title1 = "レコードデータの入力元を指定します。";

                    //フォルダ指定のダイアログを表示する
                    string rslt1 = CgDialogUtil.ShowFolderDialog(this, title1, System.Environment.SpecialFolder.MyComputer, UIData.ImportRootDirectory, true);
                    // The text box changes only when CgFileUtil.IsValidPath accepts the dialog
                    // result; otherwise the current path stays.
                    if (CgFileUtil.IsValidPath(rslt1))
                    {
                        // Assigning Text raises _tb_TextChanged for this box, which re-reads the
                        // record period from the new folder.
                        _tbImportDirectory.Text = rslt1;
                    }

                    break;

                #endregion 対象ディレクトリを選択

                #region 出力ディレクトリを選択

                case "_btnExportDirectory":

                    string title2 = "データの保存先を指定します。";

                    //フォルダ指定のダイアログを表示する
                    string rslt2 = CgDialogUtil.ShowFolderDialog(this, title2, System.Environment.SpecialFolder.MyComputer, UIData.ExportRootDirectory, true);
                    // The same rule as the import folder: a rejected result leaves the text
                    // unchanged.
                    if (CgFileUtil.IsValidPath(rslt2))
                    {
                        // Assigning Text raises _tb_TextChanged, which reloads the driver list
                        // from this path and rebuilds the driver cascade.
                        _tbExportDirectory.Text = rslt2;
                    }

                    break;

                #endregion 出力ディレクトリを選択

                #region 管理番号削除

                // Delete does not remove files. It moves the driver's folder under the export root
                // to a location chosen by UILogic. GetFormData runs first so that
                // UIData.ExportRootDirectory and UIData.Driver match the controls.
                case "_btnNumberDelete":

                    // フォームデータを取得
                    GetFormData();

                    // Stays true until a step fails, and picks between the refresh and the error
                    // message at the end.
                    bool DriveRda = true;

                    // The entity is built from the control texts, which are the same values
                    // GetFormData has just copied into UIData.Driver.
                    IcDriverEntity driver = new CcDriverEntity
                    {
                        Company = _cmbCompany.Text,
                        Office = _cmbOffice.Text,
                        Number = _cmbNumber.Text,
                        Driver = _tbDriver.Text
                    };

                    string rootDir = UIData.ExportRootDirectory;

                    // 管理番号フォルダのパスを取得
                    string driverDir = UILogic.GetDriverDirectory(rootDir, driver);

                    // 削除先の取得
                    string deleteDriverDir = UILogic.GetDeleteDriverDirectory(rootDir, driver);

                    // 対象ディレクトリチェック
                    if (!CgDirectoryUtil.IsExists(driverDir))
                    {
                        // A missing source folder counts as a failed delete and leads to the error
                        // message.
                        DriveRda = false;
                    }
                    if (DriveRda)
                    {
                        if (CgDirectoryUtil.IsExists(deleteDriverDir))
                        {
                            // When the destination already exists, MoveTo with true as its third
                            // argument is used.
                            DriveRda = CcDirectoryUtil.MoveTo(driverDir, deleteDriverDir, true);
                        }
                        else
                        {
                            // When the destination does not exist yet, the plain Move helper is
                            // used.
                            DriveRda = CcDirectoryUtil.Move(driverDir, deleteDriverDir);
                        }
                    }

                    // 削除後時の更新
                    if (DriveRda)
                    {
                        // After a successful move, the driver list is reloaded and every control
                        // is refilled, so the combo boxes are rebuilt from the new list.
                        GetDriverList();
                        UpdateForm(EpUpdateMode.FormDataShowed);
                    }
                    else
                    {
                        CgMsgBoxUtil.ShowError(CcConstUtil.APP_NAME, "削除に失敗しました。\n\r");
                    }
                    break;
                #endregion 管理番号削除

                #region 傾向分析
                // Analysis runs in this order: validate the driver, check the criteria, read the
                // records in a progress dialog, make sure the export folder exists, then hide this
                // form and show the list form. Each step runs only if Rda is still true.
                case "_btnAnalyse":
                    // フォームデータを取得
                    GetFormData();
                    // 記録可否初期化
                    Boolean Rda = true;

                    // Each failing step writes its message into Menu, through a ref argument or
                    // directly. The one message shown at the end is the message of the first step
                    // that failed.
                    string Menu = "";
                    // IDリスト明示化
                    Rda = UILogic.ValidDriver(UIData.Driver, ref Menu);

                    // 傾向分析 条件チェック
                    if (Rda) Rda = UILogic.CheckCriteria(UIData, ref Menu);

                    // 記録読み込み
                    if (Rda)
                    {
                        // The dialog runs DoWorkRecordAnalyse. Its result is mapped here: Cancel
                        // becomes the cancel message, Abort becomes the import-failure message,
                        // and any other result lets the flow continue.
                        using (CpProgressForm dlg = new CpProgressForm(CcConstUtil.APP_NAME, new DoWorkEventHandler(DoWorkRecordAnalyse), null))
                        {
                            // 所定の作業を実行します
                            DialogResult result = dlg.ShowDialog(this);
                            if (result == DialogResult.Cancel)
                            {
                                // 中止された場合
                                Menu = "キャンセルしました。\n\r";
                                Rda = false;
                            }
                            else if (result == DialogResult.Abort)
                            {
                                // エラーが発生した場合
                                Exception error = dlg.Error;
                                Menu = "レコードファイルのインポートに失敗しました。\n\r\r\n";
                                Rda = false;
                            }
                        }
                    }

                    // The export path comes from UILogic based on UIData. It is created only when
                    // it does not exist yet.
                    if (Rda)
                    {
                        // エクスポート先を取得
                        string directory = UILogic.GetExportDirectory(UIData);

                        // エクスポート先を確認
                        if (!CgDirectoryUtil.IsExists(directory))
                        {
                            Rda = CgDirectoryUtil.Create(directory);
                            if (!Rda)
                            {
                                Menu = "エクスポート用ディレクトリの作成に失敗しました。\r\n";
                            }
                            else
                            {
                                // IsNewly marks a driver whose folder this run has just created.
                                // It stays true while CpListForm is open and is cleared after that
                                // form closes.
                                UIData.Driver.IsNewly = true;
                            }
                        }
                    }

                    // 否になったら終了する。
                    if (!Rda)
                    {
                        // One information box reports whichever step failed; nothing after it
                        // runs, because Rda is false.
                        CgMsgBoxUtil.ShowInformation(CcConstUtil.APP_NAME, Menu);
                    }

                    if (Rda)
                    {
                        DialogResult rtrn = DialogResult.None;
                        // グラフを描画する
                        using (Form describe = (Form)new CpListForm(UIData, UILogic))
                        {
                            // The main form is hidden while the list form runs modally with this
                            // form as owner. The records are cleared once the list form closes.
                            Hide();
                            rtrn = describe.ShowDialog(this);

                            // 記録データ全削除
                            UIData.RecordList.Clear();
                        }

                        // 新規なら新規を戻す。
                        if (UIData.Driver.IsNewly)
                        {
                            UIData.Driver.IsNewly = false;
                        }

                        // FormShowed reloads the driver list from disk, which may now include a
                        // newly created driver, and refills every control before the form is shown
                        // again.
                        UpdateForm(EpUpdateMode.FormShowed);
                        Show();

                    }
                    break;
                #endregion 傾向分析

                #region 終了
                case "_btnClose":
                    // The settings are saved only when this button or F12 is used; closing the
                    // window another way skips SaveConfig. The controls' values are taken first.
                    GetFormData();
                    UIData.SaveConfig();
                    Close();
                    break;
                    #endregion 終了
            }
        }

        /// <summary>
        /// バックグラウンドで動作するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        /// <returns>なし</returns>
        private void DoWorkRecordAnalyse(object sender, DoWorkEventArgs e)
        {
            // The sender must be a BackgroundWorker, because ReportProgress and
            // CancellationPending are read from it.
            BackgroundWorker worker = (BackgroundWorker)sender;

            // エラーメッセージを定義
            string errMsg = "";

            // The first argument is the percentage and the second the text for the progress
            // display: 0 before reading, 80 before analysis.
            worker.ReportProgress(0, ("読込中です...\n\r"));

            // Runs on the worker thread. The records are read into UIData, and on failure errMsg
            // is filled through the ref argument.
            bool rtn = UILogic.GetRecordData(UIData, ref errMsg);
            // A cancel asked for while the records were read ends the work here.
            if (worker.CancellationPending)
            {
                // Setting e.Cancel marks the work as cancelled for the BackgroundWorker, and the
                // analysis step is skipped.
                e.Cancel = true;
                return;
            }
            if (rtn)
            {
                worker.ReportProgress(80, ("解析中です...\n\r"));

                // 運行データ一覧を取得
                UIData.OperationList = UILogic.CreateOperationDatas(UIData);
            }
            // 戻り値が false ならエラーを送る。
            if (!rtn)
            {
                // Failure is reported by throwing. BackgroundWorker catches an exception thrown in
                // DoWork and hands it to its completion event as the error.
                throw new ApplicationException(errMsg);
            }
            // 終了
            e.Result = rtn;
        }
        #endregion イベント処理 (コントロール)

        #region コンボボックスのテキスト変更時
        /// <summary>
        /// コンボボックスのイベント
        /// </summary>
        /// <param name="sender">発生元の sender</param>
        /// <param name="e">発生元のイベント引数</param>
        /// <returns>なし</returns>
        private void _cmb_TextChanged(object sender, EventArgs e)
        {
            // イベント発生元のコントロールを取得
            ComboBox combo = (ComboBox)sender;

            // Each combo box refreshes only the controls after it in the cascade. Assigning a
            // dependent combo's Text raises this handler again for that combo whenever the text
            // actually changes, so a company change can ripple down to the number and the driver
            // name.
            switch (combo.Name)
            {
                #region 管理番号（会社名、部署名、運転者）を確定する
                // A new company rebuilds the office list from the drivers of that company, then
                // picks the stored office or falls back to the first one.
                case "_cmbCompany":

                    // 営業所名一覧を設定
                    SetOfficeComboBoxList();

                    // 営業所名を設定
                    SetOfficeComboBoxText();

                    UpdateForm(EpUpdateMode.FormDataChanged);
                    break;


                // A new office rebuilds the number list for the current company and office pair.
                case "_cmbOffice"://営業所

                    // 管理番号一覧を設定
                    SetNumberComboBoxList();

                    // 管理番号を設定
                    SetNumberComboBoxText();

                    UpdateForm(EpUpdateMode.FormDataChanged);
                    break;


                // A new number looks up the driver name for the current company, office and
                // number.
                case "_cmbNumber"://管理番号

                    // ドライバー名前設定
                    SetDriverTextBoxText();

                    UpdateForm(EpUpdateMode.FormDataChanged);
                    break;
                    #endregion

                // A new drive re-reads the record period from the path that GetImportPath derives.
                case "_cmbDrive":

                    // 読込元パスを取得
                    string import = GetImportPath();

                    // 記録期間を更新
                    UpdateRecordPreiod(import);

                    UpdateForm(EpUpdateMode.FormDataChanged);
                    break;

            }
        }

        /// <summary>
        /// コンボボックスのドロップダウンが閉じられたときのイベント
        /// </summary>
        /// <param name="sender">発生元の sender</param>
        /// <param name="e">発生元のイベント引数</param>
        /// <returns>なし</returns>
        private void _cmb_DropDownClosed(object sender, EventArgs e)
        {
            // イベント発生元のコントロールを取得
            ComboBox combobox = (ComboBox)sender;

            // TextChanged does not fire when the same drive is picked again. Handling
            // DropDownClosed as well makes the period reload even in that case.
            switch (combobox.Name)
            {
                // ドライブ
                case "_cmbDrive":

                    // 読込元パスを取得
                    string import = GetImportPath();

                    // 記録期間を更新
                    UpdateRecordPreiod(import);
                    UpdateForm(EpUpdateMode.FormDataChanged);
                    break;
                default:
                    break;
            }
        }
        #endregion コンボボックス

        #region ラジオボタン変更
        /// <summary>
        /// ラジオボタンの状態変更時
        /// </summary>
        /// <param name="sender">発生元の sender</param>
        /// <param name="e">発生元のイベント引数</param>
        /// <returns>なし</returns>
        private void _rb_CheckedChanged(object sender, EventArgs e)
        {
            // イベント発生元のコントロールを取得
            RadioButton button = (RadioButton)sender;

            // Both radio buttons share this handler, and CheckedChanged fires for the button being
            // checked and for the one being unchecked. Only the drive button's event does the
            // work, and it covers both directions through its own Checked value.
            switch (button.Name)
            {
                // ドライブ
                case "_rbImportDrive":

                    // In drive mode with an empty drive name, the period is left as it was.
                    if (_rbImportDrive.Checked)
                    {
                        // ドライブ名を取得
                        string drive = _cmbDrive.Text;

                        //空白でなければ、フォーマット合わして。
                        if (!CgStringUtil.IsEmpty(drive))
                        {
                            // ドライブ名をフォォルダパスに変換
                            string import = UILogic.CreateImportDirectory(drive);

                            // 記録期間を更新
                            UpdateRecordPreiod(import);
                        }
                    }
                    else
                    {
                        // ディレクトリパスを取得
                        string import = _tbImportDirectory.Text;

                        // 記録期間を更新
                        UpdateRecordPreiod(import);
                    }

                    break;
            }

            // Runs for both buttons' events, so one toggle recomputes the enabled states twice.
            UpdateForm(EpUpdateMode.FormDataChanged);
        }
        #endregion

        #region テキストボックス
        /// <summary>
        /// テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">発生元の sender</param>
        /// <param name="e">発生元のイベント引数</param>
        /// <returns>なし</returns>
        private void _tb_TextChanged(object sender, EventArgs e)
        {
            // イベント発生元のコントロールを取得
            TextBox textbox = (TextBox)sender;

            switch (textbox.Name)
            {
                #region 運転者
                // 運転者
                case "_tbDriver":

                    // 記録期間初期化
                    bool isDriveRead = true;
                    // The period is re-read from the drive only in drive mode, with a non-empty
                    // drive name, a non-empty converted path and an existing folder. If any check
                    // fails, the dates are left as they were rather than reset.
                    string drivePath = "";

                    // ドライブ名を取得
                    string driveName = _cmbDrive.Text;

                    // ドライブ指定か確認
                    if (isDriveRead) isDriveRead = _rbImportDrive.Checked;

                    // ドライブ名空白チェック
                    if (isDriveRead) isDriveRead = !CgStringUtil.IsNE(driveName);

                    // ドライブ名をフォルダパスに変換して存在確認
                    if (isDriveRead)
                    {
                        drivePath = UILogic.CreateImportDirectory(driveName);
                        if (CgStringUtil.IsNE(drivePath))
                        {
                            isDriveRead = false;
                        }
                        else
                        {
                            // The pickers are refreshed whenever the folder exists, whatever
                            // GetRecordsPeriod returns.
                            isDriveRead = CgDirectoryUtil.IsExists(drivePath);
                        }
                    }

                    // 記録期間取得
                    if (isDriveRead) UILogic.GetRecordsPeriod(UIData, drivePath);

                    if (isDriveRead)
                    {
                        // 開始日時を設定
                        SetStartDateTimePickerValue();

                        // 終了日時を設定
                        SetEndDateTimePickerValue();
                    }

                    // フォームの表示内容を更新
                    UpdateForm(EpUpdateMode.FormDataChanged);
                    break;
                #endregion

                #region 対象ディレクトリ

                // The period is read from the typed folder only in folder mode when the folder
                // exists. Any failure resets both dates to now, and the pickers are always
                // refreshed.
                case "_tbImportDirectory":


                    // 記録期間初期化
                    Boolean Rda = true;

                    // ディレクトリパスを取得
                    string directory = _tbImportDirectory.Text;

                    // フォルダ指定か確認
                    if (Rda) Rda = _rbImportDirectory.Checked;

                    // 存在確認
                    if (Rda) Rda = CgDirectoryUtil.IsExists(directory);

                    // 記録期間取得
                    if (Rda) Rda = UILogic.GetRecordsPeriod(UIData, directory);

                    if (!Rda)
                    {
                        ResetRecordPeriod();
                    }

                    // 開始日時を設定
                    SetStartDateTimePickerValue();

                    // 終了日時を設定
                    SetEndDateTimePickerValue();

                    // フォームの表示内容を更新
                    UpdateForm(EpUpdateMode.FormDataChanged);
                    break;
                #endregion

                #region 出力先ディレクトリ指定

                // The driver list is reloaded from the typed export path on every text change,
                // including each keystroke and each assignment from SetExportDirectoryTextBoxText.
                case "_tbExportDirectory":

                    // ディレクトリパスを取得
                    string export = _tbExportDirectory.Text;

                    // ドライバ一覧を取得
                    UILogic.GetDriverData(UIData, export);


                    // フォームの表示内容を更新
                    UpdateForm(EpUpdateMode.FormDriverChanged);

                    break;
                    #endregion
            }
        }
        #endregion

        #region DatePicker
        // 開始日付

        /// <summary>
        /// DateTimePicker の値が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">発生元の sender</param>
        /// <param name="e">発生元のイベント引数</param>
        /// <returns>なし</returns>
        private void _dtp_ValueChanged(object sender, EventArgs e)
        {
            // イベント発生元のコントロールを取得
            DateTimePicker picker = (DateTimePicker)sender;

            // Only the start picker is wired to this handler in the designer, so changing the end
            // picker does not run it.
            switch (picker.Name)
            {
                #region 運転期間開始
                case "_dtpStartPeriod":

                    // For example, if the start moves to the 10th while the end is on the 5th, the
                    // end is set to the 10th. This assignment fires no handler, because the end
                    // picker has no ValueChanged subscription.
                    DateTime startTime = _dtpStartPeriod.Value;

                    // 終了日時が開始日時より前
                    if (CcDateTimeUtil.IsOld(_dtpEndPeriod.Value, startTime))
                    {
                        // 終了日時を開始日時に設定
                        _dtpEndPeriod.Value = startTime;
                    }

                    // フォーム再描画
                    UpdateForm(EpUpdateMode.FormDataChanged);
                    break;
                #endregion 運転期間開始
            }
        }
        #endregion DatePicker

        #region "各フォームコントロール設定処理"
        /// <summary>
        /// バージョンラベルテキストを設定します。
        /// </summary>
        private void SetVersionStatusLabelText()
        {
            // Overwrites the designer's placeholder text with the version reported by the global
            // information manager.
            IgInformationManager gim = CgInformationManager.Global;

            String version = gim.Provider.ApplicationVersion;

            _tsslVersion.Text = String.Format("v.{0}", version);
        }

        /// <summary>
        ///  会社名一覧を取得
        /// </summary>
        private void SetCompanyComboBoxList()
        {
            // The old binding is cleared before rebinding. The list holds each distinct company
            // once; an empty DriverList gives an empty list.
            _cmbCompany.DataSource = null;

            // 重複を除いた会社名一覧を取得
            var list = (from i in UIData.DriverList select i.Company).Distinct();

            // コンボボックスに当てはめていく
            _cmbCompany.DataSource = list.ToList();
        }

        /// <summary>
        ///  会社名を設定
        /// </summary>
        private void SetCompanyComboBoxText()
        {
            // 会社名を取得
            string company = UIData.Driver.Company;

            // 一覧に含まれていない場合は先頭の会社名、一覧が空なら空文字
            if (!_cmbCompany.Items.Contains(company))
            {
                // If the stored value is not in the list, the first item is used, or empty text
                // when the list is empty. For example, a stored company A with the list [B, C]
                // shows B.
                company = _cmbCompany.Items.Count > 0 ? _cmbCompany.Items[0].ToString() : "";
            }

            // 会社名を設定
            _cmbCompany.Text = company;
        }

        /// <summary>
        /// 会社名を取得
        /// </summary>
        private void GetCompanyComboBoxText()
        {
            // 会社名を取得
            string company = _cmbCompany.Text;

            UIData.Driver.Company = company;
        }

        /// <summary>
        ///  運転者部署名一覧を取得
        /// </summary>
        private void SetOfficeComboBoxList()
        {
            // The old binding is cleared first. If no driver matches the current company text,
            // DataSource stays null and the office list is empty.
            _cmbOffice.DataSource = null;

            // ドライバー一覧から会社名が一致するものを抽出し、営業所名一覧を取得（重複なし）
            var list = (from i in UIData.DriverList where i.Company == _cmbCompany.Text select i.Office).Distinct();
            // Count() runs the query once and ToList() runs it again.
            if (list.Count() > 0)
            {

                _cmbOffice.DataSource = list.ToList();
            }

        }

        /// <summary>
        /// 運転者部署名を設定
        /// </summary>
        private void SetOfficeComboBoxText()
        {
            // 運転者部署名を取得
            string office = UIData.Driver.Office;

            // ドライバー一覧に当てはめ
            if (!_cmbOffice.Items.Contains(office))
            {
                // The same fallback as the company: the stored office if listed, otherwise the
                // first item or empty text.
                office = _cmbOffice.Items.Count > 0 ? _cmbOffice.Items[0].ToString() : "";
            }

            // 運転者部署名を設定
            _cmbOffice.Text = office;
        }

        /// <summary>
        /// 運転者部署名を取得
        /// </summary>
        private void GetOfficeComboBoxText()
        {
            // 運転者部署名を取得
            string office = _cmbOffice.Text;

            UIData.Driver.Office = office;
        }

        /// <summary>
        ///  管理番号一覧を取得
        /// </summary>
        private void SetNumberComboBoxList()
        {
            // Numbers are filtered by both the company and the office text. With no match, the
            // list stays empty.
            _cmbNumber.DataSource = null;

            // ドライバー一覧から会社名・営業所名が一致するものを抽出し、管理番号一覧を取得（重複なし）
            var list = (from i in UIData.DriverList where i.Company == _cmbCompany.Text where i.Office == _cmbOffice.Text select i.Number).Distinct();
            if (list.Count() > 0)
            {
                _cmbNumber.DataSource = list.ToList();
            }

        }

        /// <summary>
        /// 運転者キーワードを設定
        /// </summary>
        private void SetNumberComboBoxText()
        {
            // 運転者キーワードを取得
            string number = UIData.Driver.Number;

            // ドライバー一覧に当てはめ
            if (!_cmbNumber.Items.Contains(number))
            {
                // The same fallback rule as the company and the office.
                number = _cmbNumber.Items.Count > 0 ? _cmbNumber.Items[0].ToString() : "";
            }

            // 運転者キーワードを設定
            _cmbNumber.Text = number;
        }

        /// <summary>
        /// 運転者キーワードを取得
        /// </summary>
        private void GetNumberComboBoxText()
        {
            // 運転者キーワードを取得
            string number = _cmbNumber.Text;

            UIData.Driver.Number = number;
        }

        /// <summary>
        /// 運転者キーワードを設定
        /// </summary>
        private void SetDriverTextBoxText()
        {
            // 初期化
            _tbDriver.Text = "";

            // ドライバー一覧から会社名・営業所名・管理番号が一致する運転者名を取得
            var driver = (from i in UIData.DriverList where i.Company == _cmbCompany.Text where i.Office == _cmbOffice.Text where i.Number == _cmbNumber.Text select i.Driver).Distinct().SingleOrDefault();
            // SingleOrDefault returns null when no driver matches the three texts, and throws
            // InvalidOperationException when more than one distinct name shares them. A null or
            // empty result leaves the box empty.
            if (!CgStringUtil.IsNE(driver))
            {
                _tbDriver.Text = driver;
            }
        }

        /// <summary>
        /// 運転者を取得
        /// </summary>
        private void GetDriverTextBoxText()
        {
            // 運転者キーワードを取得
            string driver = _tbDriver.Text;

            UIData.Driver.Driver = driver;
        }

        /// <summary>
        /// 運転者を設定
        /// </summary>
        private void SetDriverTextBoxEnabled()
        {
            // 既に存在しているか
            int count = (from i in UIData.DriverList
                         where i.Company == _cmbCompany.Text
                         where i.Office == _cmbOffice.Text
                         where i.Number == _cmbNumber.Text
                         where i.Driver == _tbDriver.Text
                         select i).Count();

            // If the exact company, office, number and name already exist in DriverList, the name
            // is locked. For example, a number that is typed and not yet listed leaves an empty
            // name, matches nothing, and so the box can be edited.
            if (count > 0)
            {
                _tbDriver.Enabled = false;
            }
            else
            {
                _tbDriver.Enabled = true;
            }
        }

        /// <summary>
        /// ラジオボタンを設定
        /// </summary>
        private void SetImportRadioButton()
        {
            // ドライブラジオボタンを設定
            if (UIData.IsImportDrive)
            {
                // Assigning Checked raises _rb_CheckedChanged, which re-reads the record period
                // for the chosen source.
                _rbImportDrive.Checked = true;
            }
            else
            {
                _rbImportDirectory.Checked = true;
            }
        }

        /// <summary>
        /// ラジオボタンを取得
        /// </summary>
        private void GetImportRadioButton()
        {
            // ラジオボタンを取得
            UIData.IsImportDrive = _rbImportDrive.Checked;
        }

        /// <summary>
        /// ドライブ一覧を取得
        /// </summary>
        private void SetImportDriveComboBoxList()
        {
            // ドライブ名を取得
            string name = _cmbDrive.Text;

            // コンボボックスを初期化
            _cmbDrive.Items.Clear();

            // リムーバルドライブ一覧を取得
            List<string> list = CcDriveUtil.GetRemovableDriveList();

            // Keeps the previously shown drive selected if it is still present, otherwise selects
            // the first drive. Setting SelectedIndex raises the combo's TextChanged when the text
            // changes.
            if (list.Count > 0)
            {
                _cmbDrive.Items.AddRange(list.ToArray());

                int index = _cmbDrive.Items.IndexOf(name);
                if (index >= 0)
                {
                    _cmbDrive.SelectedIndex = index;
                }
                else
                {
                    _cmbDrive.SelectedIndex = 0;
                }
            }
            else
            {
                // With no removable drives while in drive mode, only UIData's period is reset; the
                // pickers themselves are not refreshed here.
                if (_rbImportDrive.Checked)
                {
                    // 記録期間初期化
                    ResetRecordPeriod();
                }
            }
        }

        /// <summary>
        /// ドライブ名を設定
        /// </summary>
        private void SetImportDriveComboBoxText()
        {
            // ドライブ名を取得
            string drive = UIData.ImportDrive;

            // A stored drive that is no longer connected is shown as empty text instead.
            if (!CgStringUtil.IsNE(drive))
            {
                if (!_cmbDrive.Items.Contains(drive))
                {
                    drive = "";
                }
            }

            // ドライブ名を設定
            _cmbDrive.Text = drive;
        }

        /// <summary>
        /// ドライブ名を取得
        /// </summary>
        private void GetImportDriveComboBoxText()
        {
            // ドライブ名を取得
            if (CgInstanceUtil.IsNull(_cmbDrive.SelectedItem))
            {
                // No selection clears the stored drive.
                UIData.ImportDrive = "";
            }
            else
            {
                string item = _cmbDrive.SelectedItem.ToString();
                // The selection is stored only when CgDirectoryUtil.IsDirectory accepts it;
                // otherwise UIData.ImportDrive keeps its earlier value.
                if (CgDirectoryUtil.IsDirectory(item))
                {
                    UIData.ImportDrive = item;
                }
            }
        }

        /// <summary>
        /// ディレクトリを設定
        /// </summary>
        private void SetImportDirectoryTextBoxText()
        {
            // ディレクトリパスを設定
            _tbImportDirectory.Text = UIData.ImportRootDirectory;
        }

        /// <summary>
        /// ディレクトリを取得
        /// </summary>
        private void GetImportDirectoryTextBoxText()
        {
            // ディレクトリパスを取得
            string path = _tbImportDirectory.Text;

            UIData.ImportRootDirectory = path;
        }

        /// <summary>
        /// グループボックスの使用可否を設定
        /// </summary>
        private void SetImportDriveGroupEnabled()
        {
            // Disabling a group box also disables the controls inside it, so only the active
            // source can be edited.
            if (_rbImportDrive.Checked)
            {
                _gbImportDrive.Enabled = true;
            }
            else
            {
                _gbImportDrive.Enabled = false;
            }
        }

        /// <summary>
        /// グループボックスの使用可否を設定
        /// </summary>
        private void SetImportDirectoryGroupEnabled()
        {
            if (_rbImportDirectory.Checked)
            {
                _gbImportDirectory.Enabled = true;
            }
            else
            {
                _gbImportDirectory.Enabled = false;
            }
        }

        /// <summary>
        /// 出力先 テキストボックスの値を設定
        /// </summary>
        private void SetExportDirectoryTextBoxText()
        {
            // This assignment raises _tb_TextChanged for the export box, which reloads the driver
            // list from this path and rebuilds the driver cascade.
            _tbExportDirectory.Text = UIData.ExportRootDirectory;
        }

        /// <summary>
        /// 出力先 テキストボックスの値を取得
        /// </summary>
        private void GetExportDirectoryTextBoxText()
        {

            // ディレクトリパスを取得
            string path = _tbExportDirectory.Text;

            UIData.ExportRootDirectory = path;


        }

        /// <summary>
        /// 対象開始日付を設定
        /// </summary>
        private void SetStartDateTimePickerValue()
        {
            // The start is always shown and stored as a date at midnight, while the end keeps its
            // time of day, both here and in GetEndDateTimePickerValue.
            _dtpStartPeriod.Value = UIData.Start.Date;
        }

        /// <summary>
        /// 対象開始日付を取得
        /// </summary>
        private void GetStartDateTimePickerValue()
        {
            UIData.Start = _dtpStartPeriod.Value.Date;
        }

        /// <summary>
        /// 対象終了日付を設定
        /// </summary>
        private void SetEndDateTimePickerValue()
        {
            _dtpEndPeriod.Value = UIData.End;
        }

        /// <summary>
        /// 対象終了日付を取得
        /// </summary>
        private void GetEndDateTimePickerValue()
        {
            UIData.End = _dtpEndPeriod.Value;
        }

        /// <summary>
        /// 更新ボタンを設定
        /// </summary>
        private void SetRefreshButtonEnabled()
        {
            // ドライブラジオボタンを設定
            _btnDriveRefresh.Enabled = true;
        }

        /// <summary>
        /// 管理番号削除ボタンを設定
        /// </summary>
        private void SetNumberDeleteButtonEnabled()
        {
            // Delete is enabled only when both the number and the driver name fail the
            // CgStringUtil.IsNE check.
            bool result = true;

            if (CgStringUtil.IsNE(_cmbNumber.Text))
            {
                result = false;
            }

            if (CgStringUtil.IsNE(_tbDriver.Text))
            {
                result = false;
            }

            _btnNumberDelete.Enabled = result;
        }

        /// <summary>
        /// 分析ボタンを設定
        /// </summary>
        private void SetAnalyseButtonEnabled()
        {
            // Analysis needs a number, a driver name, the active source (the drive text in drive
            // mode, otherwise the folder text) and an export path. For example, drive mode with an
            // empty drive text disables the button even if the folder box is filled.
            bool result = true;

            if (CgStringUtil.IsNE(_cmbNumber.Text))
            {
                result = false;
            }

            if (CgStringUtil.IsNE(_tbDriver.Text))
            {
                result = false;
            }

            // ドライブ名が未設定の場合
            if (_rbImportDrive.Checked)
            {
                if (CgStringUtil.IsNE(_cmbDrive.Text))
                {
                    result = false;
                }
            }
            else
            {
                if (CgStringUtil.IsNE(_tbImportDirectory.Text))
                {
                    result = false;
                }
            }

            // 空白文字チェック
            if (CgStringUtil.IsNE(_tbExportDirectory.Text))
            {
                result = false;
            }

            _btnAnalyse.Enabled = result;
        }

        /// <summary>
        /// 終了ボタンを設定
        /// </summary>
        private void SetCloseButtonEnabled()
        {
            _btnClose.Enabled = true;
        }

        /// <summary>
        /// In drive mode the drive name is turned into a folder path by UILogic; in folder mode the
        /// typed text is used as it is.
        /// </summary>
        private string GetImportPath()
        {
            string import = "";

            if (_rbImportDrive.Checked)
            {
                import = UILogic.CreateImportDirectory(_cmbDrive.Text);
            }
            else
            {
                import = _tbImportDirectory.Text;
            }

            return import;
        }

        /// <summary>
        /// Loads UIData.DriverList through UILogic with a null path while showing the wait cursor.
        /// An exception is logged and not rethrown, and the cursor is always restored in finally.
        /// </summary>
        private void GetDriverList()
        {
            // エラーメッセージ
            bool Rda = true;

            // マウスポインタ変更
            Cursor currentCursor = Cursor;

            try
            {
                if (Rda)
                {
                    //マウスカーソルを砂時計にする
                    this.Cursor = Cursors.WaitCursor;
                    // DoEvents processes pending window messages so the cursor change is painted
                    // before the load blocks the UI thread. Other queued events can also run at
                    // this point.
                    Application.DoEvents();
                }

                // ドライバ一覧生成
                if (Rda) Rda = UILogic.GetDriverData(UIData, null);
            }
            catch (Exception e)
            {
                Rda = false;
                Logger.WriteError(e);
            }
            finally
            {
                // マウスポインタを変更
                this.Cursor = currentCursor;
            }
        }

        /// <summary>
        /// Both ends become the current time. For example, at 14:30 the start picker then shows
        /// today at 00:00, because it takes only the date, and the end picker shows today at 14:30.
        /// </summary>
        private void ResetRecordPeriod()
        {
            UIData.Start = DateTime.Now;
            UIData.End = DateTime.Now;
        }

        /// <summary>
        /// 記録期間の設定
        /// </summary>
        /// <param name="path">読込元パス</param>
        private void UpdateRecordPreiod(string path)
        {
            // エラー初期化
            bool result = true;

            // An empty path, a missing folder or a false result from GetRecordsPeriod resets the
            // period to now. The pickers are refreshed in every case except when an exception
            // occurs, which is logged and not rethrown.
            try
            {
                // フォルダ空白チェック
                if (CgStringUtil.IsNE(path)) result = false;

                // 存在確認
                if (result) result = CgDirectoryUtil.IsExists(path);

                // 記録期間取得
                if (result) result = UILogic.GetRecordsPeriod(UIData, path);

                // 期間初期化
                if (!result)
                {
                    ResetRecordPeriod();
                }
                // 開始日時を設定
                SetStartDateTimePickerValue();

                // 終了日時を設定
                SetEndDateTimePickerValue();
            }
            catch (Exception e)
            {
                result = false;
                Logger.WriteError(e);
            }
        }
        #endregion 各フォームコントロール設定処理
    }
}
