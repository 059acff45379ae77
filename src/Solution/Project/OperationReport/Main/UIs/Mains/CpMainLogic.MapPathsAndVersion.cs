/*
 * Builds per-route map markers and track points from one day's drive records, finds whether a
 * drive holds recording folders, composes export folder, workbook, sheet and image paths, and
 * checks the application and device firmware versions. CreateMapData walks the records route by
 * route and turns state changes in each GPS sample's acceleration flags into start, event and goal
 * markers plus thinned track points. The export helpers nest: GetDriverDirectory gives the driver
 * folder, GetExportDirectory adds a date-range folder, and the daily, operation and route path
 * methods add a file name built from a CcConstUtil format. The private helpers map a file name to
 * a device model, pick a record-type byte from a name's characters, and read an identifier just
 * before a CSMEND marker in a stream.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.IO;

using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Utils;

using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Common.Entity.Datas;

using Milavel.Solution.Common.Framework.Utils;
using Milavel.Solution.Common.Framework.Util;
using Milavel.Solution.Common.Framework.Definitions;

using Milavel.Solution.Project.Common.Entity.Datas;
using Milavel.Solution.Project.OperationReport.Main.UIs.Mains;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    /// <summary>
    /// CpMainLogicクラスは、メイン画面のロジッククラスです。<para/>
    /// IcUILogicインタフェースとAcUILogicクラスで持つべき機能を定義しています。<para/>
    /// 基本的にはこのクラスから参照するようにしてください。
    /// </summary>
    public partial class CpMainLogic : AcUILogic, IcUILogic
    {
        #region Public methods

        #region Map methods

        /// <summary>
        /// Only records whose Date equals data.Date are used, and each route is read in Index
        /// order. Only samples with Positioning A and GeoOff false contribute; any other sample
        /// adds nothing and does not move the goal. An empty record list, or a date with no usable
        /// fix, returns an empty CcMapData.
        /// </summary>
        public CcMapData CreateMapData(CpMainData data)
        {
            CcMapData map = new CcMapData();

            // Distinct below removes repeated route numbers, so each route is rebuilt once and its
            // markers and points never mix with another route's.
            var routeList = from r in data.RecordList
                            where (object.Equals(r.Date, data.Date))
                            orderby r.RouteNo
                            select r.RouteNo;

            foreach (var route in routeList.Distinct())
            {
                var recordList = from r in data.RecordList
                                 where (object.Equals(r.Date, data.Date))
                                 where (r.RouteNo == route)
                                 orderby r.Index
                                 select r;

                // Per-route state: the Goal pair follows the last usable fix, the Prev pair the
                // last point added, and msecPrev the time of the last time-based point.
                double latitudeGoal = 0;
                double longitudeGoal = 0;
                double latitudePrev = 0;
                double longitudePrev = 0;
                // Starts at 0, so for a nonzero route number the first record resets the
                // coordinate state once; every later record in recordList has the same route
                // number.
                int routeNoPrev = 0;
                int msecPrev = 0;
                DateTime timestamp = DateTime.MinValue;

                // Carried across records: a record whose model sets only movieFile leaves
                // subMovieFile at the value an earlier record in this route gave it.
                string movieFile = "";
                string subMovieFile = "";
                // True until the route's first usable fix, which gets the start marker; it also
                // decides after the loop whether a goal is written.
                bool isFirst = true;

                foreach (IcRecordEntity record in recordList)
                {
                    if (routeNoPrev != record.RouteNo)
                    {
                        latitudePrev = 0;
                        longitudePrev = 0;
                        latitudeGoal = 0;
                        longitudeGoal = 0;
                        routeNoPrev = record.RouteNo;
                    }

                    // These latches are reset for every record, so a Detect must be followed by
                    // its matching state within the same record's option list to produce a marker.
                    bool isManualEvent = false;
                    bool isShockEvent = false;
                    bool isEmergencyStop = false;
                    bool isSpeedOver = false;
                    bool otherEvent = false;
                    EcDriveAssist driveAssist = EcDriveAssist.None;

                    // The model picks the files the markers link to: the first group uses
                    // MovieFile, the second also uses SubMovieFile, and every other model uses
                    // DataFile.
                    switch (record.DataModel)
                    {
                        case EcDataModel.HDR852:
                        case EcDataModel.HDR103_203:
                        case EcDataModel.HDR204:
                        case EcDataModel.HDR361:
                            movieFile = record.MovieFile;
                            break;
                        case EcDataModel.HDR951:
                        case EcDataModel.HDR963:
                        case EcDataModel.HDR953:
                        case EcDataModel.HDR362:
                        case EcDataModel.HDR301_701:
                            movieFile = record.MovieFile;
                            subMovieFile = record.SubMovieFile;
                            break;
                        default:
                            movieFile = record.DataFile;
                            break;
                    }

                    foreach (IcOptionData option in record.OptionList)
                    {
                        IcGpsData gpsData = option.GpsData;
                        // Says whether this sample becomes a track point; it is cleared per sample
                        // and set by any marker or by the elapsed-time check below.
                        otherEvent = false;
                        if (gpsData.Positioning == EcPositioning.A)
                        {
                            if (gpsData.GeoOff) continue;

                            // Hemisphere flags give signed degrees: latitude 35.5 with Ns S
                            // becomes -35.5, and longitude 139.7 with Ew W becomes -139.7.
                            double latitude = gpsData.Latitude;
                            if (gpsData.Ns == EcLatitude.S) latitude = gpsData.Latitude * -1;
                            double longitude = gpsData.Longitude;
                            if (gpsData.Ew == EcLongitude.W) longitude = gpsData.Longitude * -1;

                            int msec = option.AccelerationData.Msec;

                            timestamp = gpsData.Timestamp;

                            // The route's first usable fix adds the start marker, sets the time
                            // baseline and forces a track point.
                            if (isFirst)
                            {
                                map.AddStart(timestamp, movieFile, subMovieFile, latitude, longitude);
                                isFirst = false;
                                msecPrev = msec;
                                otherEvent = true;
                            }

                            // Drive-assist markers fire on change only: Brake, Brake, None, Brake
                            // adds two brake markers, because a run of the same value adds nothing
                            // and any other value re-arms it.
                            switch (option.AccelerationData.DriveAssist)
                            {
                                case EcDriveAssist.Acceleration:
                                    if (driveAssist != EcDriveAssist.Acceleration)
                                    {
                                        map.AddAccel(timestamp, movieFile, subMovieFile, latitude, longitude);
                                        otherEvent = true;
                                    }
                                    driveAssist = EcDriveAssist.Acceleration;
                                    break;
                                case EcDriveAssist.Handle:
                                    if (driveAssist != EcDriveAssist.Handle)
                                    {
                                        map.AddHandle(timestamp, movieFile, subMovieFile, latitude, longitude);
                                        otherEvent = true;
                                    }
                                    driveAssist = EcDriveAssist.Handle;
                                    break;
                                case EcDriveAssist.Brake:
                                    if (driveAssist != EcDriveAssist.Brake)
                                    {
                                        map.AddBrake(timestamp, movieFile, subMovieFile, latitude, longitude);
                                        otherEvent = true;
                                    }
                                    driveAssist = EcDriveAssist.Brake;
                                    break;
                                default:
                                    driveAssist = EcDriveAssist.None;
                                    break;
                            }

                            // Two-step event: Detect arms the latch, a later Manual adds one
                            // marker and disarms it, None disarms it, and Manual without a prior
                            // Detect adds nothing.
                            switch (option.AccelerationData.ManualEvent)
                            {
                                case EcManualEvent.Detect:
                                    isManualEvent = true;
                                    break;
                                case EcManualEvent.Manual:
                                    if (isManualEvent)
                                    {
                                        map.AddManualEvent(timestamp, movieFile, subMovieFile, latitude, longitude);
                                        otherEvent = true;
                                        isManualEvent = false;
                                    }
                                    break;
                                case EcManualEvent.None:
                                    isManualEvent = false;
                                    break;
                            }

                            // A shock is plotted only when one of the X, Y and Z states is followed by
                            // Shock. A bare Shock value adds nothing.
                            switch (option.AccelerationData.ShockEvent)
                            {
                                case EcShockEvent.Shock:
                                    if (isShockEvent)
                                    {
                                        map.AddShockEvent(timestamp, movieFile, subMovieFile, latitude, longitude);
                                        otherEvent = true;
                                        isShockEvent = false;
                                    }
                                    break;
                                case EcShockEvent.Y:
                                case EcShockEvent.Z:
                                case EcShockEvent.X:
                                    isShockEvent = true;
                                    break;
                                // None clears the latch, so X, then None, then Shock adds no shock
                                // marker.
                                case EcShockEvent.None:
                                    isShockEvent = false;
                                    break;
                            }

                            // Same two-step pattern as the manual event: Detect arms, Emergency
                            // adds one marker, None disarms.
                            switch (option.AccelerationData.EmergencyStop)
                            {
                                case EcEmergencyStop.Detect:
                                    isEmergencyStop = true;
                                    break;
                                case EcEmergencyStop.Emergency:
                                    if (isEmergencyStop)
                                    {
                                        map.AddEmergencyStop(timestamp, movieFile, subMovieFile, latitude, longitude);
                                        otherEvent = true;
                                        isEmergencyStop = false;
                                    }
                                    break;
                                case EcEmergencyStop.None:
                                    isEmergencyStop = false;
                                    break;
                            }

                            // Marks only the first Detect of a run; repeated Detect values add
                            // nothing until None resets the latch.
                            switch (option.AccelerationData.SpeedOver)
                            {
                                case EcSpeedOver.Detect:
                                    if (!isSpeedOver)
                                    {
                                        map.AddSpeedOver(timestamp, movieFile, subMovieFile, latitude, longitude);
                                        otherEvent = true;
                                        isSpeedOver = true;
                                    }
                                    break;
                                case EcSpeedOver.None:
                                    isSpeedOver = false;
                                    break;
                            }

                            // When msec drops below the baseline, the baseline moves down to it,
                            // so the span check below measures from there and never sees a
                            // negative gap.
                            if (msec < msecPrev)
                            {
                                msecPrev = msec;
                            }

                            // Adds a time-based point once more than MAPPOS_SPAN_MSEC has passed:
                            // with a span of 1000 and baseline 0, msec 1000 adds nothing but 1001
                            // adds a point and becomes the new baseline.
                            if ((msec - msecPrev) > CcConstUtil.MAPPOS_SPAN_MSEC)
                            {
                                otherEvent = true;
                                msecPrev = msec;
                            }

                            if (otherEvent)
                            {
                                // A point is added only when the position differs from the last
                                // point added; the Prev pair starts at 0,0 per route, so a fix at
                                // exactly 0,0 is not added.
                                if (latitudePrev != latitude || longitudePrev != longitude)
                                {
                                    map.AddPoint(record.RouteNo, latitude, longitude);

                                    latitudePrev = latitude;
                                    longitudePrev = longitude;
                                }
                            }

                            // Updated for every usable fix, whether or not it became a track
                            // point, so the goal is the route's last usable position.
                            latitudeGoal = latitude;
                            longitudeGoal = longitude;

                        }
                    }
                }

                // A goal is written only if the route had a usable fix and neither goal coordinate
                // is exactly 0. Its files come from the last record read, which can be later than
                // the last fix.
                if (!isFirst)
                {
                    if (latitudeGoal != 0 && longitudeGoal != 0)
                    {
                        map.AddGoal(timestamp, movieFile, subMovieFile, latitudeGoal, longitudeGoal);
                        // Added without the position check above, so it can repeat the last track
                        // point.
                        map.AddPoint(routeNoPrev, latitudeGoal, longitudeGoal);
                    }
                }
            }

            return map;
        }

        #endregion

        #region Import methods

        /// <summary>
        /// 記録ファイル格納フォルダが見つかればドライブを、見つからなければ空文字を返却。
        /// </summary>
        /// <param name="drive"></param>
        /// <returns></returns>
        public string CreateImportDirectory(string drive)
        {
            bool isErrorFixed = false;

            // A drive rejected by CgStringUtil.IsNE returns an empty string without touching the
            // file system.
            if (CgStringUtil.IsNE(drive))
            {
                isErrorFixed = false;
                return "";
            }
            //記録ファイル格納フォルダの有無チェック
            string importPath = string.Format("{0}\\Video\\", drive);
            // Video, Normal and DCIM directly under the drive are checked in that order, and the
            // first that exists returns the drive unchanged; for drive "E:" the first path is
            // "E:\Video\".
            isErrorFixed = CgDirectoryUtil.IsExists(importPath);
            if (isErrorFixed)
            {
                return drive;
            }

            importPath = string.Format("{0}\\Normal\\", drive);
            isErrorFixed = CgDirectoryUtil.IsExists(importPath);
            if (isErrorFixed)
            {
                return drive;
            }

            importPath = string.Format("{0}\\DCIM\\", drive);
            isErrorFixed = CgDirectoryUtil.IsExists(importPath);
            if (isErrorFixed)
            {
                return drive;
            }

            isErrorFixed = true;
            //記録ファイル格納フォルダ下に日にち_連番フォルダの有無チェック
            string[] subdirs = CgDirectoryUtil.GetSubDirectories(drive, null);

            // A null or empty subfolder list falls through to the empty-string return.
            if (CgInstanceUtil.IsNull(subdirs))
            {
                isErrorFixed = false;
            }
            if (isErrorFixed)
            {
                if (subdirs.Length == 0)
                {
                    isErrorFixed = false;
                }
            }
            if (isErrorFixed)
            {
                string[] subdirNames = new string[0];
                foreach (string subdir in subdirs)
                {
                    string subdirName = CgDirectoryUtil.GetDirectoryName(subdir);
                    var mat = System.Text.RegularExpressions.Regex.Match(
                          subdirName
                        , @"^((?<year>[0-9]{4})(?<month>[0-9]{2})(?<day>[0-9]{2})_(?<index>[0-9]{3}))$"
                        , System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    // Non-matching names are skipped, and the first matching name returns the
                    // drive.
                    if (!mat.Success)
                    {
                        continue;
                    }
                    else
                    {
                        return drive;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// In drive mode the result is the drive or an empty string from CreateImportDirectory;
        /// otherwise the configured root is returned as is.
        /// </summary>
        public string GetImportDirectory(CpMainData data)
        {
            string folder = "";
            if (data.IsImportDrive)
            {
                folder = CreateImportDirectory(data.ImportDrive);
            }
            else
            {
                folder = data.ImportRootDirectory;
            }

            return folder;
        }

        #endregion

        #region Export methods

        /// <summary>
        /// Nests Company, then Office, then a folder named Number_Driver under root; every export
        /// path below starts from this folder.
        /// </summary>
        public string GetDriverDirectory(string root, IcDriverEntity driver)
        {
            string folder;
            folder = CgFileUtil.JoinPath(root, driver.Company);
            folder = CgFileUtil.JoinPath(folder, driver.Office);
            folder = CgFileUtil.JoinPath(folder, string.Format("{0}_{1}", driver.Number, driver.Driver));
            return folder;
        }

        public string GetDeleteDriverDirectory(string root, IcDriverEntity driver)
        {
            string path;
            path = GetDriverDirectory(root, driver);
            // The appended name is formed by formatting the complete driver path, not only its
            // last folder, followed by the suffix.
            path = CgFileUtil.JoinPath(path, string.Format("{0}_削除済み", path));
            return path;
        }

        public string GetExportDirectory(string root, IcDriverEntity driver, DateTime start, DateTime end)
        {
            string folder;
            folder = GetDriverDirectory(root, driver);
            string name = "";
            // object.Equals compares the full DateTime values, so two times on the same day with
            // different clock parts give a start_end folder rather than the start_000000 form.
            if (object.Equals(start, end))
            {
                name = string.Format("{0}_000000", CgDateTimeUtil.ToString(start, EgDateTimeFormat.YYMMDD));
            }
            else
            {
                name = string.Format("{0}_{1}", CgDateTimeUtil.ToString(start, EgDateTimeFormat.YYMMDD), CgDateTimeUtil.ToString(end, EgDateTimeFormat.YYMMDD));
            }
            folder = CgFileUtil.JoinPath(folder, name);
            return folder;
        }

        /// <summary>
        /// Takes the root, driver and Start–End range from data, so every path built from it shares
        /// one folder.
        /// </summary>
        public string GetExportDirectory(CpMainData data)
        {
            string folder = GetExportDirectory(data.ExportRootDirectory, data.Driver, data.Start, data.End);
            return folder;
        }

        /// <summary>
        /// The folder comes from Start and End while the file name comes from Date and the driver
        /// number, filled into EXCEL_DAILY_FILE.
        /// </summary>
        public string GetExportDailyPath(CpMainData data)
        {
            string folder = GetExportDirectory(data);
            string name = string.Format(CcConstUtil.EXCEL_DAILY_FILE, CgDateTimeUtil.ToString(data.Date, EgDateTimeFormat.YYMMDD), data.Driver.Number);

            return CgFileUtil.JoinPath(folder, name);
        }

        public string GetDailySheetName(CpMainData data, int sheetNo = 0)
        {
            string sheet = string.Format(CcConstUtil.EXCEL_DAILY_SHEET, CgDateTimeUtil.ToString(data.Date, EgDateTimeFormat.YYMMDD));

            // Zero or a negative number keeps the base name; sheetNo 2 appends "_2".
            if (sheetNo > 0)
            {
                sheet = string.Format("{0}_{1}", sheet, sheetNo);
            }
            return sheet;
        }

        /// <summary>
        /// The file name is EXCEL_LIST_FILE filled with the Start and End dates and the driver
        /// number, in that order.
        /// </summary>
        public string GetExportOperationPath(CpMainData data)
        {
            string folder = GetExportDirectory(data);
            string name = string.Format(CcConstUtil.EXCEL_LIST_FILE, CgDateTimeUtil.ToString(data.Start, EgDateTimeFormat.YYMMDD), CgDateTimeUtil.ToString(data.End, EgDateTimeFormat.YYMMDD), data.Driver.Number);

            return CgFileUtil.JoinPath(folder, name);
        }

        /// <summary>
        /// Unlike the file name, the sheet name uses only the Start and End dates and carries no
        /// driver number.
        /// </summary>
        public string GetOperationSheetName(CpMainData data)
        {
            string sheet = string.Format(CcConstUtil.EXCEL_LIST_SHEET, CgDateTimeUtil.ToString(data.Start, EgDateTimeFormat.YYMMDD), CgDateTimeUtil.ToString(data.End, EgDateTimeFormat.YYMMDD));

            return sheet;
        }

        /// <summary>
        /// Built like the daily path: the Start–End folder plus IMAGE_ROUTE_FILE filled with Date
        /// and the driver number.
        /// </summary>
        public string GetExportRoutePath(CpMainData data)
        {
            string folder = GetExportDirectory(data);
            string name = string.Format(CcConstUtil.IMAGE_ROUTE_FILE, CgDateTimeUtil.ToString(data.Date, EgDateTimeFormat.YYMMDD), data.Driver.Number);

            return CgFileUtil.JoinPath(folder, name);
        }

        #endregion

        #region Version methods

        /// <summary>
        /// Returns true and sets newVersion whenever the downloaded version text differs from
        /// APP_VER in any way, including an older version or a missing VER: line, since the
        /// comparison is plain string equality, not numeric order. Any exception returns false and
        /// leaves newVersion unchanged.
        /// </summary>
        public bool CheckVersionUp(ref string newVersion)
        {
            try
            {
                string url = Project.OperationReport.Main.Properties.Resources.UrlVersionCheck;

                WebClient wc = new WebClient();

                string downloadString = wc.DownloadString(url);

                wc.Dispose();

                string versionString = "";

                using (StringReader sr = new StringReader(downloadString))
                {
                    // Reads line by line until the text ends and keeps only the first line that
                    // starts with "VER:".
                    while (sr.Peek() >= 0)
                    {
                        string str = sr.ReadLine();
                        if (str.StartsWith("VER:"))
                        {
                            versionString = str.Substring("VER:".Length);
                            break;
                        }
                    }
                }

                string th = CcConstUtil.APP_VER;

                if (!th.Equals(versionString))
                {
                    newVersion = versionString;
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Only HDR352 records are checked. The first one whose DeviceInfo.Version does not parse
        /// as an int, or parses below 20000, returns false; otherwise the result is true, including
        /// for an empty list. For example "20000" passes, while "19999" and "2.0" fail.
        /// </summary>
        public bool CheckFirmVersion(CpMainData data)
        {
            bool check = true;

            foreach (IcRecordEntity record in data.RecordList)
            {
                if (record.DataModel == EcDataModel.HDR352)
                {
                    int version;
                    bool ok = int.TryParse(record.DeviceInfo.Version, out version);
                    if (ok)
                    {
                        if (version < 20000)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return check;
        }

        #endregion

        #endregion

        #region Private methods

        /// <summary>
        /// ファイルパスから機種情報を取得
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private EcDataModel GetModelFromFilepath(string path)
        {
            // Patterns are anchored at the start, so the argument must be a bare file name; a
            // value with leading folders matches none. They are tried in order and the first match
            // wins: four word characters with M.MOV gives HDR852, three with M.MOV gives HDR951,
            // then F.AVI, M.AVI and F.MP4 give HDR963, HDR953 and HDR301_701, and anything else
            // stays UNDEFINE.
            EcDataModel ret = EcDataModel.UNDEFINE;

            var match = System.Text.RegularExpressions.Regex.Match(
                path
                , @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$"
                , System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            if (match.Success)
            {
                ret = EcDataModel.HDR852;
            }

            if (ret == EcDataModel.UNDEFINE)
            {
                match = System.Text.RegularExpressions.Regex.Match(
                    path
                    , @"^(?<type>\w{3})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$"
                    , System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                if (match.Success)
                {
                    ret = EcDataModel.HDR951;
                }
            }

            if (ret == EcDataModel.UNDEFINE)
            {
                match = System.Text.RegularExpressions.Regex.Match(
                    path
                    , @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.AVI$"
                    , System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                if (match.Success)
                {
                    ret = EcDataModel.HDR963;
                }
            }

            if (ret == EcDataModel.UNDEFINE)
            {
                match = System.Text.RegularExpressions.Regex.Match(
                    path
                    , @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.AVI$"
                    , System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                if (match.Success)
                {
                    ret = EcDataModel.HDR953;
                }
            }

            if (ret == EcDataModel.UNDEFINE)
            {
                match = System.Text.RegularExpressions.Regex.Match(
                    path
                    , @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.MP4$"
                    , System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                if (match.Success)
                {
                    ret = EcDataModel.HDR301_701;
                }
            }

            return ret;
        }

        /// <summary>
        /// ファイルパスから記録種別を取得
        /// </summary>
        /// <param name="model"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        private byte GetDataType(EcDataModel model, char[] types)
        {
            // Models outside both groups return 0. The first group needs types to hold at least
            // one char and the second at least two, and the byte cast keeps only the low eight
            // bits of the char.
            byte dataType = 0;
            switch (model)
            {
                case EcDataModel.HDR951:
                case EcDataModel.HDR963:
                case EcDataModel.HDR953:
                case EcDataModel.HDR361:
                case EcDataModel.HDR362:
                case EcDataModel.HDR301_701:
                    dataType = (byte)types[0]; //一般/自動(A～R)/手動(M)/警告(W)/ヒヤリ(H)/障害物(O)
                    break;
                case EcDataModel.HDR852:
                case EcDataModel.HDR103_203:
                case EcDataModel.HDR204:
                    dataType = (byte)types[1]; //一般/自動(A～Z)/手動(M)/警告(W)/ヒヤリ(H)/障害物(O)
                    // For the second group, a second character of 0x5F falls back to the first
                    // character.
                    if (dataType == 0x5F)
                    {
                        dataType = (byte)types[0];
                    }
                    break;
            }
            return dataType;
        }

        /// <summary>
        /// ファイルの末尾から情報の識別子を取得する
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        private string GetIdentifer(FileStream fs)
        {
            // Takes the CSMEND position from GetHeaderPos, reads the 8 bytes that start 14 bytes
            // before it, and returns them as ASCII text. The Seek moves fs, so the caller's stream
            // position is not kept.
            long head = GetHeaderPos(fs, "CSMEND");
            fs.Seek(head - 14, SeekOrigin.Begin);
            byte[] code = CcFileStreamUtil.ReadBytes(fs, 8);

            string c = CcByteUtil.ToAsciiString(code, 0, 0);

            switch (c)
            {
                case "7450-CMT":
                    break;
                case "7500-CMT":
                    break;
                case "7417-DNS":
                    break;
            }
            return c;
        }
        #endregion
    }
}
