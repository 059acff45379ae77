/*
 * Static helpers for starting another program and for bringing windows to the front. Execute
 * starts a program by path and turns any failure into a false result. The window helpers call
 * ShowWindow and SetForegroundWindow from user32 through P/Invoke.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Milavel.General.ComFramework.Loggers;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.OperatingSystems
{
    /// <summary>
    /// プロセス補助クラス
    /// </summary>
    public static class CgProcessUtil
    {
        #region 公開メソッド
        #region 実行
        /// <summary>
        /// 子プロセスを起動するメソッド。
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>正常に実行できた場合はtrue,それ以外はfalseを返す。</returns>
        public static Boolean Execute(String path)
        {
            return Execute(path,false);
        }
        /// <summary>
        /// 子プロセスを起動するメソッド。
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="isWait">子プロセスの終了を待機する場合はtrue,そうでない場合はfalse。</param>
        /// <returns>正常に実行できた場合はtrue,それ以外はfalseを返す。</returns>
        public static Boolean Execute(String path,Boolean isWait)
        {
            Boolean result = true;
            Process process = new Process();
            try
            {
                // Only FileName is set, so the program starts with no arguments and with the
                // default start settings of Process.
                process.StartInfo.FileName = path;
                process.Start();

                if (isWait)
                {
                    // Waiting blocks the calling thread until the child exits. An exception from
                    // Start or WaitForExit leaves the result false.
                    process.WaitForExit();
                }
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                if (CgInstanceUtil.IsAlived(process))
                {
                    // Closing and disposing releases only the Process object. When the caller did
                    // not wait, the child keeps running after this method returns.
                    process.Close();
                    process.Dispose();
                    process = null;
                }
            }
            return result;
        }
        #endregion
        #region ウィンドウ制御
        /// <summary>
        /// APIライブラリの定義
        /// </summary>
        private static class Win32
        {
            [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
            public static extern Int32 ShowWindow(IntPtr hWnd, Int32 nCmdShow);
            [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
            public static extern Boolean SetForegroundWindow(IntPtr hWnd);

            /// <summary>
            /// SW_NORMAL is the ShowWindow command that activates the window and shows it at its
            /// normal size and position, restoring it if it is minimized.
            /// </summary>
            public const Int32 SW_NORMAL = 1;
        }
        /// <summary>
        /// 同名の別プロセスのウィンドウを表示してアクティブにするメソッド。
        /// </summary>
        /// <returns>別プロセスが見つかった場合はtrue,それ以外はfalse。</returns>
        public static Boolean ShowPrevProcess()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            Boolean result = false;
            foreach (Process process in processes)
            {
                // result is overwritten for each process, but the loop stops at the first process
                // whose Id differs from the current one. It therefore ends true only when another
                // same-named process was found.
                result = process.Id != current.Id;
                if (result)
                {
                    CgProcessUtil.Win32.ShowWindow(process.MainWindowHandle, CgProcessUtil.Win32.SW_NORMAL);
                    CgProcessUtil.Win32.SetForegroundWindow(process.MainWindowHandle);
                    break;
                }
            }
            processes = null;
            return result;
        }
        /// <summary>
        /// フォームを強制的に最前面に表示するメソッド。
        /// </summary>
        /// <param name="form">フォーム</param>
        public static void SetForeground(Form form)
        {
            CgProcessUtil.Win32.SetForegroundWindow(form.Handle);
        }
        #endregion
        #endregion
    }
}
