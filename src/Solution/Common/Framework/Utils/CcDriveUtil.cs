/*
 * Lists the device IDs of removable logical drives by querying WMI.
 */
using System.Management;
using System.Collections.Generic;

namespace Milavel.Solution.Common.Framework.Utils {
    /// <summary>
    /// ドライブユーティリティ
    /// </summary>
    public static class CcDriveUtil {

        /// <summary>
        /// 取り外し可能メディアドライブリスト
        /// </summary>
        /// <returns></returns>
        public static List<string> GetRemovableDriveList() {

            List<string> RemovableDriveList = new List<string>();
            // In Win32_LogicalDisk, DriveType 2 is the removable-disk type; the list is empty when
            // no such drive is present.
            string queryString = "select * from Win32_LogicalDisk where DriveType=2";
            SelectQuery selectQuery = new SelectQuery( queryString );

            ManagementObjectSearcher searcher = new ManagementObjectSearcher( selectQuery );
            foreach( ManagementObject obj in searcher.Get() ) {
                // DeviceID is the drive letter with a colon, for example "E:".
                RemovableDriveList.Add( obj[ "DeviceID" ].ToString() );
            }

            return RemovableDriveList;
        }
    }
}
