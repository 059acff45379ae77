/*
 * Collects the windows that Win32 enumeration reports into a list of window items. Each GetWindows
 * call clears the list and then runs either EnumWindows for top-level windows or EnumChildWindows
 * for the children of a given handle. Windows calls EnumWindowsCallBack synchronously once per
 * window, and it wraps the handle in a CgWindowItem and appends it. The list is created in the
 * constructor. On an explicit Dispose its items are disposed and the field is set to null, so
 * GetWindows and WindowItemList must not be used after disposal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Milavel.General.ComFramework.SubClasses.Systems;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.WinFramework.Tools.EnumWindowTools
{
    public class CgEnumWindowTool : AgDisposable, IgEnumWindowTool
    {
        #region Win32
        /// <summary>
        /// Win32
        /// </summary>
        private class Win32
        {
            // Win32関数
            [DllImport("user32.dll", EntryPoint = "EnumWindows")]
            public static extern int EnumWindows(EnumWindowsHandler lpCallBack, int lParam);

            /// <summary>
            /// Windows calls the callback for each child window of hWndParent, including children
            /// of children, and passes lParam through unchanged.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "EnumChildWindows")]
            public static extern int EnumChildWindows(IntPtr hWndParent, EnumWindowsHandler lpCallBack, int lParam);
        }

        /// <summary>
        /// コールバックハンドラ
        /// </summary>
        private delegate int EnumWindowsHandler(IntPtr handle, int lParam);
        #endregion

        #region 定義集
        #endregion

        #region 変数
        // フィールド
        private List<IgWindowItem> _windowItemList;
        #endregion

        #region シーケンス
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CgEnumWindowTool()
        {
            // The list exists from construction on, so GetWindows can be called right away.
            this.InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgEnumWindowTool()
        {
            // False keeps the finalizer from touching the managed list or its items.
            this.Dispose(false);
        }

        /// <summary>
        /// 破棄で呼び出される継承実装メソッド
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// ウィンドウアイテムリスト
        /// </summary>
        public List<IgWindowItem> WindowItemList
        {
            get
            {
                // Hands out the live list, which each GetWindows call clears and refills and which
                // is null after disposal.
                return this._windowItemList;
            }
        }

        /// <summary>
        /// 列挙する
        /// </summary>
        public void GetWindows()
        {
            // ウィンドウリストをクリアする
            this._windowItemList.Clear();

            // 列挙する
            CgEnumWindowTool.Win32.EnumWindows(this.EnumWindowsCallBack, 0);
        }

        /// <summary>
        /// 列挙する
        /// </summary>
        public void GetWindows(IntPtr parentHandle)
        {
            // ウィンドウリストをクリアする
            this._windowItemList.Clear();

            // 列挙する
            CgEnumWindowTool.Win32.EnumChildWindows(parentHandle, this.EnumWindowsCallBack, 0);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance()
        {
            // 変数の作成
            this._windowItemList = this.CreateWindowItemList();
        }

        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance()
        {
            // 変数の破棄
            this.DisposeWindowItemList();
        }

        /// <summary>
        /// ウィンドウアイテムリストを生成する
        /// </summary>
        private List<IgWindowItem> CreateWindowItemList()
        {
            return new List<IgWindowItem>();
        }

        /// <summary>
        /// ウィンドウアイテムリストを破棄する
        /// </summary>
        private void DisposeWindowItemList()
        {
            // The field is null after a first disposal, so a second Dispose skips the loop.
            if (CgInstanceUtil.IsNull(this._windowItemList) == false)
            {
                foreach (IgWindowItem windowItem in this._windowItemList)
                {
                    // The items were created by EnumWindowsCallBack, so this class disposes them.
                    windowItem.Dispose();
                }
                this._windowItemList.Clear();
                this._windowItemList = null;
            }
        }

        /// <summary>
        /// 列挙するコールバック
        /// </summary>
        private int EnumWindowsCallBack(IntPtr handle, int lParam)
        {
            IgWindowItem item = new CgWindowItem(handle);
            this._windowItemList.Add(item);
            // A nonzero return tells Windows to continue; returning 0 would end the enumeration
            // after this window.
            return 1;
        }
        #endregion
    }
}
