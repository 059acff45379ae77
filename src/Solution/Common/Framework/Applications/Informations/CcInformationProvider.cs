/*
 * Supplies the application's folder locations by overriding AgInformationProvider. Each of the
 * three data-directory properties joins a Windows special folder with ApplicationName: shared
 * machine data, local per-user data and roaming per-user data. HelpPath points to a fixed help
 * file under the application directory. Every value is built again on each read rather than
 * cached.
 */
using System;

using Milavel.General.WinFramework.Applications.Informations;
using Milavel.General.ComFramework.Files;

namespace Milavel.Solution.Common.Framework.Applications.Informations
{
    public class CcInformationProvider : AgInformationProvider
    {
        #region const
        #endregion

        #region field
        #endregion

        #region readonly
        #endregion

        #region destructor
        ~CcInformationProvider()
        {
        }
        #endregion

        #region property

        #region override
        public override string CommonDataDirectory
        {
            get
            {
                // A common application data folder F and an ApplicationName of App give F\App.
                Environment.SpecialFolder specialFolder =
                    Environment.SpecialFolder.CommonApplicationData;
                string folderPath =
                    Environment.GetFolderPath(specialFolder);
                string applicationName =
                    ApplicationName;

                // Uses a literal backslash as the separator, whereas HelpPath goes through
                // CgFileUtil.JoinPath.
                return string.Format(
                    "{0}\\{1}", folderPath, applicationName);
            }
        }
        public override string LocalUserDataDirectory
        {
            get
            {
                Environment.SpecialFolder specialFolder =
                    Environment.SpecialFolder.LocalApplicationData;
                string folderPath =
                    Environment.GetFolderPath(specialFolder);
                string applicationName =
                    ApplicationName;

                return string.Format(
                    "{0}\\{1}", folderPath, applicationName);
            }
        }
        public override string UserDataDirectory
        {
            get
            {
                Environment.SpecialFolder specialFolder =
                    Environment.SpecialFolder.ApplicationData;
                string folderPath =
                    Environment.GetFolderPath(specialFolder);
                string applicationName =
                    ApplicationName;

                return string.Format(
                    "{0}\\{1}", folderPath, applicationName);
            }
        }
        public override string HelpPath
        {
            get
            {
                // The relative help path is resolved against ApplicationDirectory, so it does not
                // depend on the current working directory.
                string helpPath =
                    CgFileUtil.JoinPath(ApplicationDirectory, @"Helps\HelpYarnFinderSystem.chm");

                return helpPath;
            }
        }
        #endregion

        #endregion
    }
}
