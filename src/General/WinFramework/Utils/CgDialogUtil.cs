/*
 * Wraps the WinForms open, save, color and folder dialogs. Each call builds the dialog, applies
 * only the options the caller really supplied, shows it modally and returns the chosen value. The
 * file and folder methods return the selected path on OK and null otherwise, and the color method
 * returns Color.Empty on cancel. Each dialog lives in a using block, so it is disposed before the
 * result is returned. When no owner window is given, the dialog is shown without one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Milavel.General.ComFramework.Utils;
using Milavel.General.ComFramework.Files;


namespace Milavel.General.WinFramework.Utils
{
    public static class CgDialogUtil
    {
        #region 定数  ----------------               

        /// <summary>
        /// Fallback filter applied when the caller supplies none, offering a single entry that
        /// matches every file.
        /// </summary>
        private const string _FILTER_NONE = "すべてのファイル(*.*)|*.*";

        #endregion

        #region 開くダイアログ     ----------------          

        /// <summary>
        /// Convenience overload with no default extension and the all-files filter.
        /// </summary>
        public static string ShowOpenFileDialog(IWin32Window owner, string title, string initialDirectory)
        {
            return ShowOpenFileDialog(owner, title, initialDirectory, null, null);
        }

        public static string ShowOpenFileDialog(IWin32Window owner, string title, string initialDirectory, string defaultExtension, string filter)
        {
            // Stays null unless the user confirms with OK.
            string retPath = null;
            String tmpFilter = _FILTER_NONE;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (!CgStringUtil.IsNE(title))
                {
                    dialog.Title = title;
                }

                // An initial directory is only set when it is a valid path naming an existing
                // directory; otherwise the dialog opens at its own default location.
                if (CgFileUtil.IsValidPath(initialDirectory)
                    && CgDirectoryUtil.IsDirectory(initialDirectory))
                {
                    dialog.InitialDirectory = initialDirectory;
                }

                if (!CgStringUtil.IsNE(defaultExtension))
                {
                    dialog.DefaultExt = defaultExtension;
                }

                // A null or empty filter falls back to the all-files filter; a supplied filter
                // must follow the description|pattern format, or setting Filter throws.
                if (!CgStringUtil.IsNE(filter))
                {
                    tmpFilter = filter;
                }
                dialog.Filter = tmpFilter;

                DialogResult result = DialogResult.None;
                // With an owner the dialog is modal to that window; without one it is shown with
                // no explicit owner.
                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = dialog.ShowDialog(owner);
                }
                else
                {
                    result = dialog.ShowDialog();
                }

                if (result == DialogResult.OK)
                {
                    retPath = dialog.FileName;
                }
            }
            return retPath;
        }

        /// <summary>
        /// Same steps as the five-argument overload, plus a file name pre-filled in the dialog.
        /// </summary>
        public static string ShowOpenFileDialog(IWin32Window owner, string title, string initialDirectory, string defaultExtension, string filter, string initialFileName)
        {
            string retPath = null;
            String tmpFilter = _FILTER_NONE;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (!CgStringUtil.IsNE(title))
                {
                    dialog.Title = title;
                }

                if (CgFileUtil.IsValidPath(initialDirectory)
                    && CgDirectoryUtil.IsDirectory(initialDirectory))
                {
                    dialog.InitialDirectory = initialDirectory;
                }

                if (!CgStringUtil.IsNE(defaultExtension))
                {
                    dialog.DefaultExt = defaultExtension;
                }

                if (!CgStringUtil.IsNE(filter))
                {
                    tmpFilter = filter;
                }
                dialog.Filter = tmpFilter;

                // Assigned as given, without the emptiness check that the other options get.
                dialog.FileName = initialFileName;

                DialogResult result = DialogResult.None;
                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = dialog.ShowDialog(owner);
                }
                else
                {
                    result = dialog.ShowDialog();
                }

                if (result == DialogResult.OK)
                {
                    retPath = dialog.FileName;
                }
            }
            return retPath;
        }

        #endregion

        #region 保存ダイアログ     ----------------          

        /// <summary>
        /// Defaults are no default extension, the all-files filter, and a prompt before an existing
        /// file is overwritten.
        /// </summary>
        public static string ShowSaveFileDialog(IWin32Window owner, string title, string initialDirectory)
        {
            return ShowSaveFileDialog(owner, title, initialDirectory, null, null, true);
        }

        public static string ShowSaveFileDialog(IWin32Window owner, string title, string initialDirectory, string defaultExtension, string filter, Boolean isOverwritePrompt)
        {
            string retPath = null;
            String tmpFilter = _FILTER_NONE;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                if (!CgStringUtil.IsNE(title))
                {
                    dialog.Title = title;
                }

                if (CgFileUtil.IsValidPath(initialDirectory)
                    && CgDirectoryUtil.IsDirectory(initialDirectory))
                {
                    dialog.InitialDirectory = initialDirectory;
                }

                if (!CgStringUtil.IsNE(defaultExtension))
                {
                    dialog.DefaultExt = defaultExtension;
                }

                if (!CgStringUtil.IsNE(filter))
                {
                    tmpFilter = filter;
                }
                dialog.Filter = tmpFilter;

                // When true, picking an existing file first asks the user to confirm before OK is
                // returned; when false, the path comes back directly.
                dialog.OverwritePrompt = isOverwritePrompt;

                DialogResult result = DialogResult.None;
                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = dialog.ShowDialog(owner);
                }
                else
                {
                    result = dialog.ShowDialog();
                }

                if (result == DialogResult.OK)
                {
                    retPath = dialog.FileName;
                }
            }

            return retPath;
        }

        public static string ShowSaveFileDialog(IWin32Window owner, string title, string initialDirectory, string defaultExtension, string filter, Boolean isOverwritePrompt, string initialFileName)
        {
            string retPath = null;
            String tmpFilter = _FILTER_NONE;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                if (!CgStringUtil.IsNE(title))
                {
                    dialog.Title = title;
                }

                if (CgFileUtil.IsValidPath(initialDirectory)
                    && CgDirectoryUtil.IsDirectory(initialDirectory))
                {
                    dialog.InitialDirectory = initialDirectory;
                }

                if (!CgStringUtil.IsNE(defaultExtension))
                {
                    dialog.DefaultExt = defaultExtension;
                }

                if (!CgStringUtil.IsNE(filter))
                {
                    tmpFilter = filter;
                }
                dialog.Filter = tmpFilter;

                dialog.OverwritePrompt = isOverwritePrompt;
                // The initial name is assigned as given, after the other options.
                dialog.FileName = initialFileName;

                DialogResult result = DialogResult.None;
                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = dialog.ShowDialog(owner);
                }
                else
                {
                    result = dialog.ShowDialog();
                }

                if (result == DialogResult.OK)
                {
                    retPath = dialog.FileName;
                }
            }
            return retPath;
        }

        #endregion

        #region 色選択ダイアログ   ----------             

        /// <summary>
        /// Returns Color.Empty when the user cancels, so callers can tell a cancel from a chosen
        /// colour by checking IsEmpty.
        /// </summary>
        public static Color ShowColorDialog(IWin32Window owner, Color initialColor, Boolean isShowedCustom)
        {
            Color retClr = Color.Empty;
            using (ColorDialog dialog = new ColorDialog())
            {
                // An empty initial colour leaves the dialog's own default selection in place.
                if (!initialColor.IsEmpty)
                {
                    dialog.Color = initialColor;
                }
                // FullOpen opens the dialog with the custom colour section already expanded.
                dialog.FullOpen = isShowedCustom;

                DialogResult result = DialogResult.None;
                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = dialog.ShowDialog(owner);
                }
                else
                {
                    result = dialog.ShowDialog();
                }

                if (result == DialogResult.OK)
                {
                    retClr = dialog.Color;
                }
            }

            return retClr;
        }


        #endregion

        #region フォルダ選択ダイアログ     -----------          

        public static string ShowFolderDialog(IWin32Window owner, string description)
        {
            // Roots the browser at the desktop, preselects nothing and shows the New Folder
            // button.
            Environment.SpecialFolder root = Environment.SpecialFolder.Desktop;
            return ShowFolderDialog(owner, description, root, null, true);
        }

        public static string ShowFolderDialog(IWin32Window owner, string description, Environment.SpecialFolder root, string selectedPath, bool isShowedNew)
        {
            string retPath = null;
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (!CgStringUtil.IsNE(description))
                {
                    dialog.Description = description;
                }
                dialog.RootFolder = root;

                // The path is only checked for being valid, not for existing, before it is
                // preselected.
                if (CgFileUtil.IsValidPath(selectedPath))
                {
                    dialog.SelectedPath = selectedPath;
                }
                dialog.ShowNewFolderButton = isShowedNew;

                DialogResult result = DialogResult.None;
                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = dialog.ShowDialog(owner);
                }
                else
                {
                    result = dialog.ShowDialog();
                }

                if (result == DialogResult.OK)
                {
                    retPath = dialog.SelectedPath;
                }
            }

            return retPath;
        }

        #endregion

    }
}
