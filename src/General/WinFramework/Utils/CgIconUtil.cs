/*
 * Extracts icons from files through Win32 shell and comctl32 calls and turns them into managed
 * Icon and ImageList objects. The extracting methods get a native icon handle, clone it into an
 * Icon that can outlive the handle, and destroy the native handle in a finally block. On an
 * exception, partly built icons are disposed and null is returned. GetIcons combines GetIconCount
 * with repeated GetIcon calls. The nested _Win32 class holds the P/Invoke declarations, and the
 * private dispose helpers reset the variables passed to them by reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using Milavel.General.ComFramework.Utils;
using System.Reflection;


namespace Milavel.General.WinFramework.Utils
{
    public static class CgIconUtil
    {
        #region アプリからアイコン取得      -----------          

        /// <summary>
        /// ExtractIcon called with index -1 returns the number of icons in the file rather than an
        /// icon, so the returned value is read as a count; a file with no icons, or any exception,
        /// gives 0.
        /// </summary>
        public static int GetIconCount(string path)
        {
            IntPtr instanceHandle = IntPtr.Zero;
            IntPtr iconHandle = IntPtr.Zero;
            int retVal = 0;

            try
            {
                instanceHandle = GetInstanceHandle();
                iconHandle = _Win32.ExtractIcon(instanceHandle, path, -1);
                if (iconHandle != IntPtr.Zero)
                {
                    retVal = iconHandle.ToInt32();
                }
            }
            catch (Exception)
            {
                retVal = 0;
            }
            finally
            {
                DisposeIconHandle(ref iconHandle);
                DisposeInstanceHandle(ref instanceHandle);
            }

            return retVal;
        }

        /// <summary>
        /// The index is zero-based; an index past the last icon makes ExtractIcon return zero, and
        /// the method then returns null.
        /// </summary>
        public static Icon GetIcon(string path, int index)
        {
            IntPtr instanceHandle = IntPtr.Zero;
            IntPtr iconHandle = IntPtr.Zero;
            Icon[] icons = new Icon[1];

            try
            {
                instanceHandle = GetInstanceHandle();
                iconHandle = _Win32.ExtractIcon(instanceHandle, path, index);
                if (iconHandle != IntPtr.Zero)
                {
                    // The clone is returned so the extracted handle can be destroyed in finally
                    // without invalidating the caller's icon.
                    icons[0] = (Icon)Icon.FromHandle(iconHandle).Clone();
                }
            }
            catch (Exception)
            {
                DisposeIcons(ref icons);
                return null;
            }
            finally
            {
                DisposeIconHandle(ref iconHandle);
                DisposeInstanceHandle(ref instanceHandle);
            }

            return icons[0];
        }

        /// <summary>
        /// Returns null when the file has no icons; an entry stays null where GetIcon failed for
        /// that index.
        /// </summary>
        public static Icon[] GetIcons(string path)
        {
            Icon[] icons = null;
            try
            {
                int cnt = GetIconCount(path);
                if (cnt > 0)
                {
                    icons = new Icon[cnt];
                    for (int i = 0; i < cnt; i++)
                    {
                        icons[i] = GetIcon(path, i);
                    }
                }
            }
            catch (Exception)
            {
                DisposeIcons(ref icons);
                icons = null;
            }
            return icons;
        }

        #endregion

        #region 関連アイコン -------------             

        /// <summary>
        /// Tells the shell that file associations changed, so it refreshes the icons it shows for
        /// file types.
        /// </summary>
        public static void NotifyAssociatedIcon()
        {
            _Win32.SHChangeNotify(_Win32.__SHCNE_ASSOCCHANGED, _Win32.__SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// 指定したパスから、.NET API で ExtractAssociatedIcon 関数から関連アイコンを取得します。
        /// </summary>
        /// <param name="path">パス (テンポラリのみ)</param>
        /// <returns>関連のあるアイコン</returns>
        public static Icon GetAssociatedIcon(String path)
        {
            Icon[] icons = new Icon[1];

            try
            {
                // ExtractAssociatedIcon gives the icon the shell shows for the file; any
                // exception, such as one for a missing file, turns into a null result.
                icons[0] = Icon.ExtractAssociatedIcon(path);
            }
            catch (Exception)
            {
                DisposeIcons(ref icons);
                return null;
            }

            return icons[0];
        }

        /// <summary>
        /// 指定したパスから、Win32 SHGetFileInfo から関連アイコンを取得します。
        /// </summary>
        /// <param name="path">パス (テンポラリのみ)</param>
        /// <param name="iconSize"></param>
        /// <returns>関連のあるアイコン</returns>
        public static Icon GetAssociatedIcon(String path, EgIconSize iconSize)
        {
            _Win32.SHFILEINFO info = new _Win32.SHFILEINFO();
            Icon[] icons = new Icon[1];

            try
            {
                // SHGFI_LARGEICON has the value zero, so the large case adds no bit and large is
                // the default; the small flag is set only for EgIconSize.Small.
                _Win32.SHGetFileInfoFlags flags
                    = _Win32.SHGetFileInfoFlags.SHGFI_ICON
                    | (iconSize == EgIconSize.Small ?
                    _Win32.SHGetFileInfoFlags.SHGFI_SMALLICON : _Win32.SHGetFileInfoFlags.SHGFI_LARGEICON);
                // The struct size tells the shell the buffer length; with SHGFI_ICON the icon
                // handle is written into info.hIcon, and a zero return means failure.
                IntPtr retVal = _Win32.SHGetFileInfo(
                    path, 0, ref info, (uint)Marshal.SizeOf(info), (uint)flags);
                if (retVal != IntPtr.Zero)
                {
                    icons[0] = (Icon)Icon.FromHandle(info.hIcon).Clone();
                }
            }
            catch (Exception)
            {
                DisposeIcons(ref icons);
                return null;
            }
            finally
            {
                // The native handle in info is destroyed on every path; the returned Icon is a
                // clone and stays usable.
                DisposeIconHandle(ref info.hIcon);
            }

            return icons[0];
        }

        /// <summary>
        /// 指定されたパスから、ImageList を作成します。
        /// </summary>
        /// <param name="path">パス (テンポラリのみ)</param>
        /// <param name="iconSize"></param>
        /// <returns>ImageList</returns>
        public static ImageList GetSystemImageList(String path, EgIconSize iconSize)
        {
            ImageList retImageList = null;
            IntPtr retHandle = IntPtr.Zero;
            Icon[] icons = new Icon[1];
            _Win32.SHFILEINFO info = new _Win32.SHFILEINFO();

            try
            {
                // With SHGFI_SYSICONINDEX the call returns the handle of the system image list and
                // writes the file's position in it to info.iIcon.
                _Win32.SHGetFileInfoFlags flags
                    = _Win32.SHGetFileInfoFlags.SHGFI_SYSICONINDEX
                    | (iconSize == EgIconSize.Small ?
                    _Win32.SHGetFileInfoFlags.SHGFI_SMALLICON : _Win32.SHGetFileInfoFlags.SHGFI_LARGEICON);
                IntPtr retVal = _Win32.SHGetFileInfo(
                    path, 0, ref info, (uint)Marshal.SizeOf(info), (uint)flags);
                if (retVal != IntPtr.Zero)
                {
                    retImageList = new ImageList();
                    int cntIndex = info.iIcon.ToInt32();
                    // Copies every system icon from index 0 up to and including the file's own
                    // index, so a file at index 3 yields an ImageList of four images with its own
                    // icon last.
                    for (int i = 0; i <= cntIndex; i++)
                    {
                        retHandle = _Win32.ImageList_GetIcon(retVal, i, 0);
                        if (retHandle != IntPtr.Zero)
                        {
                            icons[0] = (Icon)Icon.FromHandle(retHandle).Clone();
                            retImageList.Images.Add(icons[0]);
                            // Each native icon is destroyed right after its clone is added, so at
                            // most one native handle is open at a time.
                            DisposeIconHandle(ref retHandle);
                        }
                    }
                }
            }
            catch (Exception)
            {
                DisposeImageList(ref retImageList);
                retImageList = null;
            }
            finally
            {
                // Disposes the clone still held in icons and any native handle an exception left
                // open.
                DisposeIcons(ref icons);
                DisposeIconHandle(ref retHandle);
            }

            return retImageList;
        }

        /// <summary>
        /// 指定したパスから、Icon を作成します。
        /// </summary>
        /// <param name="path">パス (テンポラリのみ)</param>
        /// <param name="iconSize"></param>
        /// <returns>アイコン</returns>
        public static Icon GetSystemIcon(String path, EgIconSize iconSize)
        {
            IntPtr retHandle = IntPtr.Zero;
            Icon[] icons = new Icon[1];
            _Win32.SHFILEINFO info = new _Win32.SHFILEINFO();

            try
            {
                _Win32.SHGetFileInfoFlags flags
                    = _Win32.SHGetFileInfoFlags.SHGFI_SYSICONINDEX
                    | (iconSize == EgIconSize.Small ?
                    _Win32.SHGetFileInfoFlags.SHGFI_SMALLICON : _Win32.SHGetFileInfoFlags.SHGFI_LARGEICON);
                IntPtr retVal = _Win32.SHGetFileInfo(
                    path, 0, ref info, (uint)Marshal.SizeOf(info), (uint)flags);
                if (retVal != IntPtr.Zero)
                {
                    // The file's own position in the system image list selects its single icon.
                    int idxIcon = info.iIcon.ToInt32();
                    retHandle = _Win32.ImageList_GetIcon(retVal, idxIcon, 0);
                    if (retHandle != IntPtr.Zero)
                    {
                        icons[0] = (Icon)Icon.FromHandle(retHandle).Clone();
                    }
                }
            }
            catch (Exception)
            {
                DisposeIcons(ref icons);
                return null;
            }
            finally
            {
                DisposeIconHandle(ref retHandle);
            }

            return icons[0];
        }

        #endregion

        #region private Unmanaged ---------              

        #region private Win32 ----------             

        /// <summary>
        /// P/Invoke declarations; the constant values, flag bits and struct layout must match the
        /// native definitions exactly for the calls above to work.
        /// </summary>
        private static class _Win32
        {
            public const int __SHCNE_ASSOCCHANGED = 0x08000000;
            public const uint __SHCNF_IDLIST = 0;

            // int DestroyIcon(
            //  HICON hIcon
            // );
            [DllImport("USER32.DLL", EntryPoint = "DestroyIcon")]
            public static extern int DestroyIcon(IntPtr hIcon);


            // HICON ExtractIcon(
            //  HINSTANCE hInst,
            //  LPCTSTR lpszExeFileName,
            //  UINT nIconIndex
            // );
            [DllImport("shell32.dll", EntryPoint = "ExtractIcon")]
            public static extern IntPtr ExtractIcon(
                IntPtr hInst,
                [MarshalAs(UnmanagedType.LPStr)]string lpszFileName,
                int nIconIndex);

            /// <summary>
            /// Icon extraction from file
            /// </summary>
            /// <param name="hInst">handle of the instance of the application calling the function</param>
            /// <param name="lpIconPath">Path and filename from which to extract the icon</param>
            /// <param name="lpiIcon">Icon index in file</param>
            /// <returns>Icon handle</returns>
            [DllImport("shell32.dll")]
            public static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, [MarshalAs(UnmanagedType.LPStr)]string lpIconPath, ref int lpiIcon);


            [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
            public static extern IntPtr SHGetFileInfo(
              String pszPath,
              uint dwFileAttributes,
              ref SHFILEINFO psfi,
              uint cbSizeFileInfo,
              uint uFlags);

            [DllImport("shell32.dll", EntryPoint = "SHChangeNotify")]
            public static extern void SHChangeNotify(
              Int32 wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);

            [DllImport("comctl32.dll", EntryPoint = "ImageList_GetIcon")]
            public static extern IntPtr ImageList_GetIcon(
              IntPtr hIml,
              int index,
              uint flags);

            [DllImport("comctl32.dll", EntryPoint = "ImageList_GetImageCount")]
            public static extern int ImageList_GetImageCount(IntPtr hIml);


            /// <summary>
            /// Sequential layout mirrors the native SHFILEINFO so SHGetFileInfo can fill it in
            /// place; the two strings are fixed-size inline buffers, which Marshal.SizeOf counts in
            /// the size passed to the call.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct SHFILEINFO
            {
                public IntPtr hIcon;
                /// <summary>
                /// Receives the icon's position in the system image list, which callers read with
                /// ToInt32.
                /// </summary>
                public IntPtr iIcon;
                public uint dwAttributes;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
                public string szDisplayName;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
                public string szTypeName;
            }

            [Flags]
            public enum SHGetFileInfoFlags : uint
            {
                SHGFI_ICON = 0x000000100,     // get icon
                SHGFI_LARGEICON = 0x000000000     // get large icon
                ,
                SHGFI_SMALLICON = 0x000000001,     // get small icon
                SHGFI_SYSICONINDEX = 0x000004000,     // get system icon index
            }
        }

        #endregion

        #endregion

        #region private 後処理                  ----------              

        /// <summary>
        /// Gets the native module handle of the executing assembly's first module, which
        /// ExtractIcon takes as the calling instance.
        /// </summary>
        private static IntPtr GetInstanceHandle()
        {
            IntPtr hInstance = IntPtr.Zero;

            try
            {
                // [INFO]
                // MarshalであるとReflectionする
                Assembly assembly = Assembly.GetExecutingAssembly();
                Module module = assembly.GetModules()[0];
                hInstance = Marshal.GetHINSTANCE(module);
            }
            catch (Exception)
            {
                DisposeInstanceHandle(ref hInstance);
                throw;
            }

            return hInstance;
        }

        /// <summary>
        /// Only resets the caller's variable to zero; nothing is released.
        /// </summary>
        private static void DisposeInstanceHandle(ref IntPtr instanceHandle)
        {
            if (instanceHandle != IntPtr.Zero)
            {
                instanceHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Destroys the native icon and zeroes the variable, so a second call on the same variable
        /// does nothing.
        /// </summary>
        private static void DisposeIconHandle(ref IntPtr iconHandle)
        {
            if (iconHandle != IntPtr.Zero)
            {
                _Win32.DestroyIcon(iconHandle);
            }
            iconHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Disposes every live icon, clears each slot and finally the caller's array reference.
        /// </summary>
        private static void DisposeIcons(ref Icon[] icons)
        {
            if (!CgInstanceUtil.IsNull(icons))
            {
                for (int i = 0; i < icons.Length; i++)
                {
                    if (CgInstanceUtil.IsAlived(icons[i]))
                    {
                        icons[i].Dispose();
                    }
                    icons[i] = null;
                }
                icons = null;
            }
        }

        private static void DisposeImageList(ref ImageList imageList)
        {
            if (CgInstanceUtil.IsAlived(imageList))
            {
                imageList.Dispose();
            }
            imageList = null;
        }

        #endregion

    }
}
