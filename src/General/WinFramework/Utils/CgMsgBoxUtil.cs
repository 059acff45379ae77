/*
 * Shows Windows Forms message boxes of five kinds: application error, error and information boxes
 * with one OK button, a Yes/No confirmation and a Yes/No/Cancel confirmation. Each shorter
 * overload fills in what its caller left out and forwards to a longer one. A missing title becomes
 * the current ApplicationName from CgInformationManager.Global.Provider, a missing owner becomes
 * null, a missing default button becomes Button1, and an Exception is turned into text by
 * GetApplicationErrorMessage. Every path ends in one of the two private ShowMsgBox overloads. The
 * six-argument one replaces a null title or message with an empty string and calls MessageBox.Show
 * with or without an owner. Only the confirmation methods return the button the user pressed.
 */
using System;
using System.Windows.Forms;
using Milavel.General.WinFramework.Applications.Informations;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.WinFramework.Utils
{
    /// <summary>
    /// All members are static and hold no state; each call reads what it needs from its arguments
    /// and the global information provider.
    /// </summary>
    public static class CgMsgBoxUtil
    {
        #region 定義集

        #endregion

        #region シーケンス
        /// <summary>
        /// アプリケーションエラーメッセージボックスを表示する
        /// </summary>
        public static void ShowApplicationError(Exception exception)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // The title is read at call time, so a later change to ApplicationName shows up in the
            // next box. The provider has to be in place before any overload without a title runs.
            string title = information.ApplicationName;

            ///////////////////////
            // メッセージを取得する
            string message = GetApplicationErrorMessage(exception);

            ///////////////////////
            // アプリケーションエラーメッセージボックスを表示する
            ShowApplicationError(title, message);
        }

        /// <summary>
        /// アプリケーションエラーメッセージボックスを表示する
        /// </summary>
        public static void ShowApplicationError(string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // A plain string is shown as given, without the fixed wording that
            // GetApplicationErrorMessage adds for an Exception.
            string title = information.ApplicationName;

            ///////////////////////
            // アプリケーションエラーメッセージボックスを表示する
            ShowApplicationError(title, message);
        }

        /// <summary>
        /// アプリケーションエラーメッセージボックスを表示する
        /// </summary>
        public static void ShowApplicationError(IWin32Window owner, Exception exception)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // Same path as the ownerless Exception overload, but the owner is kept so the box is
            // shown with it as parent.
            string title = information.ApplicationName;

            ///////////////////////
            // メッセージを取得する
            string message = GetApplicationErrorMessage(exception);

            ///////////////////////
            // アプリケーションエラーメッセージボックスを表示する
            ShowApplicationError(owner, title, message);
        }

        /// <summary>
        /// アプリケーションエラーメッセージボックスを表示する
        /// </summary>
        public static void ShowApplicationError(IWin32Window owner, string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // The title is looked up as in the other overloads; the owner passes through
            // unchanged.
            string title = information.ApplicationName;

            ///////////////////////
            // アプリケーションエラーメッセージボックスを表示する
            ShowApplicationError(owner, title, message);
        }

        /// <summary>
        /// アプリケーションエラーメッセージボックスを表示する
        /// </summary>
        public static void ShowApplicationError(string title, Exception exception)
        {
            ///////////////////////
            // メッセージを取得する
            string message = GetApplicationErrorMessage(exception);

            ///////////////////////
            // アプリケーションエラーメッセージボックスを表示する
            ShowApplicationError(title, message);
        }

        /// <summary>
        /// アプリケーションエラーメッセージボックスを表示する
        /// </summary>
        public static void ShowApplicationError(string title, string message)
        {
            ///////////////////////
            // アプリケーションエラーメッセージボックスを表示する
            IWin32Window owner = null;
            // A null owner makes ShowMsgBox take its branch that calls MessageBox.Show without a
            // parent window.
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;
            // The DialogResult is dropped, since an OK-only box offers no choice.
            ShowMsgBox(owner, title, message, buttons, icon);
        }

        /// <summary>
        /// アプリケーションエラーメッセージボックスを表示する
        /// </summary>
        public static void ShowApplicationError(IWin32Window owner, string title, Exception exception)
        {
            ///////////////////////
            // メッセージを取得する
            string message = GetApplicationErrorMessage(exception);

            ///////////////////////
            // アプリケーションエラーメッセージボックスを表示する
            ShowApplicationError(owner, title, message);
        }

        /// <summary>
        /// アプリケーションエラーメッセージボックスを表示する
        /// </summary>
        public static void ShowApplicationError(IWin32Window owner, string title, string message)
        {
            ///////////////////////
            // アプリケーションエラーメッセージボックスを表示する
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            // Same buttons and icon as the ownerless version, so both kinds of caller see an
            // identical box apart from its parent.
            MessageBoxIcon icon = MessageBoxIcon.Error;
            // A non-null owner here makes ShowMsgBox use the MessageBox.Show overload that takes
            // the parent window.
            ShowMsgBox(owner, title, message, buttons, icon);
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        public static void ShowError(string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // ShowError shows the same OK box with an error icon as ShowApplicationError. It takes
            // only strings, so its text never gets the fixed application-error wording.
            string title = information.ApplicationName;

            ///////////////////////
            // エラーメッセージボックスを表示する
            ShowError(title, message);
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        public static void ShowError(IWin32Window owner, string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // The title comes from the provider; the owner is passed on as given.
            string title = information.ApplicationName;

            ///////////////////////
            // エラーメッセージボックスを表示する
            ShowError(owner, title, message);
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        public static void ShowError(string title, string message)
        {
            ///////////////////////
            // エラーメッセージボックスを表示する
            IWin32Window owner = null;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;
            // Goes through the five-argument ShowMsgBox, which sets the default button to Button1,
            // the only button here.
            ShowMsgBox(owner, title, message, buttons, icon);
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        public static void ShowError(IWin32Window owner, string title, string message)
        {
            ///////////////////////
            // エラーメッセージボックスを表示する
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;
            // The result is ignored, as in every OK-only overload.
            ShowMsgBox(owner, title, message, buttons, icon);
        }

        /// <summary>
        /// インフォメーションメッセージボックスを表示する
        /// </summary>
        public static void ShowInformation(string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // Information boxes differ from error boxes only in their icon.
            string title = information.ApplicationName;

            ///////////////////////
            // インフォメーションメッセージボックスを表示する
            ShowInformation(title, message);
        }

        /// <summary>
        /// インフォメーションメッセージボックスを表示する
        /// </summary>
        public static void ShowInformation(IWin32Window owner, string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // Ownerless and owned information boxes share this title lookup; only the forwarded
            // overload differs.
            string title = information.ApplicationName;

            ///////////////////////
            // インフォメーションメッセージボックスを表示する
            ShowInformation(owner, title, message);
        }

        /// <summary>
        /// インフォメーションメッセージボックスを表示する
        /// </summary>
        public static void ShowInformation(string title, string message)
        {
            ///////////////////////
            // インフォメーションメッセージボックスを表示する
            IWin32Window owner = null;
            // A null owner means the box is shown without a parent window.
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            // Information icon with a single OK button; nothing is returned to the caller.
            MessageBoxIcon icon = MessageBoxIcon.Information;
            ShowMsgBox(owner, title, message, buttons, icon);
        }

        /// <summary>
        /// インフォメーションメッセージボックスを表示する
        /// </summary>
        public static void ShowInformation(IWin32Window owner, string title, string message)
        {
            ///////////////////////
            // インフォメーションメッセージボックスを表示する
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            ShowMsgBox(owner, title, message, buttons, icon);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する
        /// </summary>
        public static DialogResult ShowConfirmation(string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // Button1 is Yes in a Yes/No box, so pressing Enter answers Yes; passing Button2 to
            // another overload preselects No instead.
            string title = information.ApplicationName;

            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;
            // Routes through the ownerless three-argument confirmation, which adds a null owner
            // before showing.
            return ShowConfirmation(title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する
        /// </summary>
        public static DialogResult ShowConfirmation(string message, MessageBoxDefaultButton defButton)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // The caller picks the default button; only the title is filled in here.
            string title = information.ApplicationName;

            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            return ShowConfirmation(title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する
        /// </summary>
        public static DialogResult ShowConfirmation(string title, string message, MessageBoxDefaultButton defButton)
        {
            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            IWin32Window owner = null;
            // Every ownerless Yes/No confirmation funnels through here into the four-argument
            // overload with a null owner.
            return ShowConfirmation(owner, title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する
        /// </summary>
        public static DialogResult ShowConfirmation(IWin32Window owner, string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            string title = information.ApplicationName;

            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;
            // Same defaults as the ownerless single-message overload, with the owner kept.
            return ShowConfirmation(owner, title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する
        /// </summary>
        public static DialogResult ShowConfirmation(IWin32Window owner, string message, MessageBoxDefaultButton defButton)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // The caller's default button is kept; only the title is filled in.
            string title = information.ApplicationName;

            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            return ShowConfirmation(owner, title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する
        /// </summary>
        public static DialogResult ShowConfirmation(IWin32Window owner, string title, string message, MessageBoxDefaultButton defButton)
        {
            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            DialogResult result = DialogResult.None;
            // None is only an initial value; ShowMsgBox always overwrites it.
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            // The six-argument ShowMsgBox is called directly so the caller's default button is
            // kept. With YesNo buttons the result is Yes or No.
            result = ShowMsgBox(owner, title, message, buttons, icon, defButton);
            return result;
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する（はい／いいえ／キャンセル）
        /// </summary>
        public static DialogResult ShowConfirmationEx(string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // Same title lookup as ShowConfirmation; only the buttons in the final overload
            // differ.
            string title = information.ApplicationName;

            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;
            // Button1 is Yes here too, so Enter answers Yes by default.
            return ShowConfirmationEx(title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する（はい／いいえ／キャンセル）
        /// </summary>
        public static DialogResult ShowConfirmationEx(string message, MessageBoxDefaultButton defButton)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // The caller's default button is passed on untouched.
            string title = information.ApplicationName;

            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            return ShowConfirmationEx(title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する（はい／いいえ／キャンセル）
        /// </summary>
        public static DialogResult ShowConfirmationEx(string title, string message, MessageBoxDefaultButton defButton)
        {
            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            IWin32Window owner = null;
            // Ownerless Yes/No/Cancel requests continue into the four-argument overload with a
            // null owner.
            return ShowConfirmationEx(owner, title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する（はい／いいえ／キャンセル）
        /// </summary>
        public static DialogResult ShowConfirmationEx(IWin32Window owner, string message)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            string title = information.ApplicationName;

            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;
            // Default button Button1, that is Yes.
            return ShowConfirmationEx(owner, title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する（はい／いいえ／キャンセル）
        /// </summary>
        public static DialogResult ShowConfirmationEx(IWin32Window owner, string message, MessageBoxDefaultButton defButton)
        {
            ///////////////////////
            // タイトルを取得する
            IgInformationProvider information = CgInformationManager.Global.Provider;
            // The title comes from the provider; the owner and default button are passed through.
            string title = information.ApplicationName;

            ///////////////////////
            // コンファメーションメッセージボックスを表示する
            return ShowConfirmationEx(owner, title, message, defButton);
        }

        /// <summary>
        /// コンファメーションメッセージボックスを表示する（はい／いいえ／キャンセル）
        /// </summary>
        public static DialogResult ShowConfirmationEx(IWin32Window owner, string title, string message, MessageBoxDefaultButton defButton)
        {
            ///////////////////////
            // コンファメーションメッセージボックスを表示する（はい／いいえ／キャンセル）
            DialogResult result = DialogResult.None;
            // With a Cancel button the result can also be DialogResult.Cancel, which callers need
            // to handle apart from No.
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            // Calls the six-argument ShowMsgBox so defButton can make No or Cancel the preselected
            // button.
            result = ShowMsgBox(owner, title, message, buttons, icon, defButton);
            return result;
        }

        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        private static DialogResult ShowMsgBox(
            IWin32Window owner,
            string title,
            string message,
            MessageBoxButtons buttons,
            MessageBoxIcon icon)
        {
            //////////////////////////////////////////////////
            //                表示する物
            //                    │
            //                    ↓
            // [MessageBox.Show(title, message, buttons, icon)]
            //          ↑              ↑          ↑       ↑
            //          └──────────────┴──────────┴───────┘
            //                             │
            //                             ↑
            //                        [引数で指定]
            //////////////////////////////////////////////////

            ///////////////////////
            // タイトルは必要か？
            title = (CgInstanceUtil.IsNull(title) == true) ? "" : title;

            ///////////////////////
            // メッセージは必要か？
            message = (CgInstanceUtil.IsNull(message) == true) ? "" : message;

            ///////////////////////
            // メッセージボックスを表示する
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;
            // Forwards with Button1, the first and only button in the OK-only boxes that use this
            // overload.
            return ShowMsgBox(owner, title, message, buttons, icon, defButton);
        }

        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        private static DialogResult ShowMsgBox(
            IWin32Window owner,
            string title,
            string message,
            MessageBoxButtons buttons,
            MessageBoxIcon icon,
            MessageBoxDefaultButton defButtons)
        {
            //////////////////////////////////////////////////
            //                表示する物
            //                    │
            //                    ↓
            // [MessageBox.Show(title, message, buttons, icon)]
            //          ↑              ↑          ↑       ↑
            //          └──────────────┴──────────┴───────┘
            //                             │
            //                             ↑
            //                        [引数で指定]
            //////////////////////////////////////////////////

            ///////////////////////
            // タイトルは必要か？
            title = (CgInstanceUtil.IsNull(title) == true) ? "" : title;

            ///////////////////////
            // メッセージは必要か？
            message = (CgInstanceUtil.IsNull(message) == true) ? "" : message;

            ///////////////////////
            // ダイアログ結果
            DialogResult result = DialogResult.None;


            ///////////////////////
            // 親ウィンドウは必要か？
            if (CgInstanceUtil.IsNull(owner) == true)
            {
                ///////////////////////
                // メッセージボックスを表示する（親ウィンドウ無し）
                result = MessageBox.Show(message, title, buttons, icon, defButtons);
            }
            else
            {
                ///////////////////////
                // メッセージボックスを表示する（親ウィンドウ有り）
                result = MessageBox.Show(owner, message, title, buttons, icon, defButtons);
            }
            // Both calls pass message before title because MessageBox.Show takes the text first
            // and the caption second.
            return result;
        }

        /// <summary>
        /// アプリケーションエラーメッセージを取得する
        /// </summary>
        private static string GetApplicationErrorMessage(Exception exception)
        {
            ///////////////////////
            // 引数
            Exception ex = exception;

            ///////////////////////
            // メッセージ
            string message = "";

            ///////////////////////
            // アプリケーションエラーメッセージ
            message += "以下の問題が発生したためアプリケーションを終了いたします。\r\n";
            // This opening text is always there, even when exception is null; only the detail
            // block below depends on it.
            message += "ご迷惑をおかけして誠に申し訳ございません。";

            ///////////////////////
            // 引数がある場合
            if (CgInstanceUtil.IsNull(ex) == false)
            {
                ///////////////////////
                // 改行の追加
                message += "\r\n";
                // The two line breaks leave a blank line before the detail block. Example: an
                // exception whose Message is "Disk full" adds a blank line, then the "[メッセージ]"
                // heading, then "  Disk full" indented by two spaces.
                message += "\r\n";

                ///////////////////////
                // メッセージ
                message += string.Format("[メッセージ]\r\n  {0}", ex.Message);
            }

            ///////////////////////
            // 終了
            return message;
        }
        #endregion
    }
}
