using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Milavel.General.ComFramework.SubClasses.Systems;

namespace Milavel.General.WinFramework.Tools.EnumWindowTools
{
    /// <summary>
    /// One top-level window found by CgEnumWindowTool; every property asks user32 for the
    /// window's current state (Windows only).
    /// </summary>
    public class CgWindowItem : AgDisposable, IgWindowItem
    {
        #region Win32

        /// <summary>
        /// Win32
        /// </summary>
        private class Win32
        {
            public const int GW_OWNER = 4;
            public const int GWL_STYLE = -16;
            public const int GWL_EXSTYLE = -20;
            public const int SW_RESTORE = 9;
            public const int SW_MINIMIZE = 6;
            public const int SW_MAXIMIZE = 3;

            [StructLayout(LayoutKind.Sequential)]
            public struct RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }

            [DllImport("user32.dll")]
            public static extern IntPtr GetWindow(IntPtr hWnd, int uCmd);
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
            [DllImport("user32.dll")]
            public static extern bool IsIconic(IntPtr hWnd);
            [DllImport("user32.dll")]
            public static extern bool IsZoomed(IntPtr hWnd);
            [DllImport("user32.dll")]
            public static extern bool IsWindowVisible(IntPtr hWnd);
            [DllImport("user32.dll")]
            public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
            [DllImport("user32.dll")]
            public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
            [DllImport("user32.dll")]
            public static extern uint GetWindowLong(IntPtr hWnd, int nIndex);
            [DllImport("user32.dll")]
            public static extern bool SetForegroundWindow(IntPtr hWnd);
        }

        #endregion

        #region 変数

        private IntPtr _handle;

        #endregion

        #region シーケンス

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CgWindowItem(IntPtr handle)
        {
            this._handle = handle;
        }

        #endregion

        #region プロパティー

        public IntPtr Handle
        {
            get { return this._handle; }
        }

        public IntPtr OwnerHandle
        {
            get { return Win32.GetWindow(this._handle, Win32.GW_OWNER); }
        }

        public string Title
        {
            get
            {
                StringBuilder text = new StringBuilder(256);
                Win32.GetWindowText(this._handle, text, text.Capacity);
                return text.ToString();
            }
        }

        public string ClassName
        {
            get
            {
                StringBuilder text = new StringBuilder(256);
                Win32.GetClassName(this._handle, text, text.Capacity);
                return text.ToString();
            }
        }

        public bool Iconic
        {
            get { return Win32.IsIconic(this._handle); }
            set { Win32.ShowWindow(this._handle, value ? Win32.SW_MINIMIZE : Win32.SW_RESTORE); }
        }

        public bool Maximised
        {
            get { return Win32.IsZoomed(this._handle); }
            set { Win32.ShowWindow(this._handle, value ? Win32.SW_MAXIMIZE : Win32.SW_RESTORE); }
        }

        public bool Visible
        {
            get { return Win32.IsWindowVisible(this._handle); }
        }

        public Rectangle Rect
        {
            get
            {
                Win32.RECT rect;
                Win32.GetWindowRect(this._handle, out rect);
                return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
            }
        }

        public Point Location
        {
            get { return this.Rect.Location; }
        }

        public Size Size
        {
            get { return this.Rect.Size; }
        }

        public EnmWindowStyle WindowStyle
        {
            get { return (EnmWindowStyle)Win32.GetWindowLong(this._handle, Win32.GWL_STYLE); }
        }

        public EnmExtendedWindowStyle ExtendedWindowStyle
        {
            get { return (EnmExtendedWindowStyle)Win32.GetWindowLong(this._handle, Win32.GWL_EXSTYLE); }
        }

        #endregion

        #region メソッド

        public void SetForground()
        {
            Win32.SetForegroundWindow(this._handle);
        }

        public void SendKey(int waitMilliseconds, string sendText)
        {
            Thread.Sleep(waitMilliseconds);
            this.SetForground();
            SendKeys.SendWait(sendText);
        }

        #endregion
    }
}
