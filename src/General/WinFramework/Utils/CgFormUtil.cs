/*
 * Form helpers for centring a child form over its owner, testing the window state and reading the
 * frame border size. The methods are independent and keep no state; UTL_IDENTIFY only tags the
 * debug output from GetBorderSize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Milavel.General.ComFramework.Utils;


namespace Milavel.General.WinFramework.Utils
{
    public static class CgFormUtil
    {
        #region 定数  ----------------               

        private const string UTL_IDENTIFY = "CgFormUtil";

        #endregion

        #region フォーム移動 -----------              

        /// <summary>
        /// Centres childForm over ownerForm; for example, an owner with Left 100 and Width 800 and
        /// a child 400 wide gives child Left 100 + (800 - 400) / 2 = 300, and Top is found the same
        /// way. Integer division rounds odd differences down.
        /// </summary>
        public static void MoveOwnerFormCenter(Form ownerForm, Form childForm, Boolean isTopMost)
        {
            Form ownerWnd = ownerForm;
            Form childWnd = childForm;

            // [INFO]
            // チャイルドは、初期起動時の配置設定を優先するため
            // Form.StartPosition を Manual にする必要がある。
            // 親のセンターに設定した値で、Form.Left、Form.Top を設定する。

            // 親の センター位置 = 親の座標 + 親のサイズ半分
            // 子の 開始座標 = 親の センター位置 - 自分のサイズ半分

            int tmpLeft = ownerWnd.Left + (ownerWnd.Width - childWnd.Width) / 2;
            int tmpTop = ownerWnd.Top + (ownerWnd.Height - childWnd.Height) / 2;
            childWnd.Left = tmpLeft;
            childWnd.Top = tmpTop;

            // TopMost is only ever switched on here; passing false leaves the child's current
            // setting unchanged.
            if (isTopMost)
            {
                childWnd.TopMost = true;
            }
        }

        #endregion

        #region 状態判別   -----------              

        public static bool IsMinimized(Form form)
        {
            return form.WindowState == FormWindowState.Minimized;
        }

        public static bool IsNormal(Form form)
        {
            return form.WindowState == FormWindowState.Normal;
        }

        public static bool IsMaximized(Form form)
        {
            return form.WindowState == FormWindowState.Maximized;
        }

        #endregion

        #region ボーダー  ----------               

        /// <summary>
        /// 指定されたフォームのウィンドウ枠のサイズを返します。
        /// </summary>
        /// <param name="form">フォーム</param>
        /// <returns>
        /// ウィンドウ枠のサイズ</returns>
        public static Size GetBorderSize(Form form)
        {
            FormBorderStyle style = form.FormBorderStyle;
            Size retSize = new Size(Point.Empty);

            // Only Sizable has a known size, taken from SystemInformation.FrameBorderSize; every
            // other style is reported through CgDebugUtil and returns the zero size set above.
            switch (style)
            {
                case FormBorderStyle.Sizable:
                    retSize = SystemInformation.FrameBorderSize;
                    break;
                default:
                    CgDebugUtil.WriteUnhandledCase(UTL_IDENTIFY, "GetBorderSize()", style);
                    break;
            }
            return retSize;
        }

        #endregion

    }
}
