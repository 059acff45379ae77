// Stand-in for System.Management (WMI; Mono throws NotImplementedException there). It answers the
// one query form CcDriveUtil sends, "select * from Win32_LogicalDisk [where DriveType=N]", from the
// machine's real drives (System.IO.DriveInfo, whose DriveType numbers are WMI's). A memory card is a
// device these machines lack, so folders named in the environment variable REMOVABLE_DRIVES (paths
// separated by ':') are answered as removable disks (DriveType 2) too, with the folder path as DeviceID.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>A WQL select statement.</summary>
    public class SelectQuery
    {
        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }
    }

    /// <summary>Runs a query over the logical disks of this machine.</summary>
    public class ManagementObjectSearcher
    {
        private static readonly Regex QUERY = new Regex(
            @"^\s*select\s+\*\s+from\s+Win32_LogicalDisk(\s+where\s+DriveType\s*=\s*(\d+))?\s*$", RegexOptions.IgnoreCase);

        private readonly SelectQuery _query;

        public ManagementObjectSearcher(SelectQuery query)
        {
            _query = query;
        }

        public ManagementObjectCollection Get()
        {
            Match match = QUERY.Match(_query.QueryString);
            if (!match.Success)
            {
                throw new NotSupportedException("Only Win32_LogicalDisk by DriveType can be queried: " + _query.QueryString);
            }

            IEnumerable<ManagementObject> drives = DriveInfo.GetDrives().Select(drive => new ManagementObject(drive.Name, (uint)drive.DriveType));
            string folders = Environment.GetEnvironmentVariable("REMOVABLE_DRIVES") ?? "";
            drives = drives.Concat(folders.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(folder => new ManagementObject(folder, (uint)DriveType.Removable)));
            if (match.Groups[2].Success)
            {
                uint driveType = uint.Parse(match.Groups[2].Value);
                drives = drives.Where(drive => (uint)drive["DriveType"] == driveType);
            }
            return new ManagementObjectCollection(drives.ToList());
        }
    }

    /// <summary>The objects a query found.</summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            _items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    /// <summary>One logical disk; DeviceID is its name without a trailing separator ("E:").</summary>
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(string driveName, uint driveType)
        {
            string name = driveName.TrimEnd('\\');
            _properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "DeviceID", name.Length == 0 ? driveName : name },
                { "DriveType", driveType },
            };
        }

        public object this[string propertyName]
        {
            get { return _properties[propertyName]; }
        }
    }
}
