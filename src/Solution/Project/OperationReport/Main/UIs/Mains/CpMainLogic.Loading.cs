/*
 * Loads drive-recorder recordings from the import directory into data.RecordList, with one loader
 * per recorder model. Each loader finds candidate movie files, either by pattern search or by
 * walking fixed folder names such as Normal, Video, Main and Front. It then parses type, timestamp
 * and sequence number from each file name and keeps files whose date passes the check against
 * data.Start and data.End. For each kept file it finds the companion data file or second-camera
 * movie by rewriting the path, builds the record entity and keeps only entities with options,
 * running CalcRecord on each. Route information is set once after the loop, and the result is
 * false with a no-data message whenever data ends up with no records.
 */
using System;
using System.Globalization;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Web;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.SubClasses.Systems;
using Milavel.General.ComFramework.Utils;
using Milavel.Solution.Common.Framework.Util;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Project.Common.Entity.Datas;


namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    /// <summary>
    /// メイン業務ロジック
    /// </summary>
    public partial class CpMainLogic : AcUILogic, IcUILogic
    {

        #region ********** HDR963/953 ファイル読み込み **********

        /// <summary>
        /// HDR963/953 レコード情報をリストビューアに読み込みます。
        /// </summary>
        /// <param name="data"></param>
        public bool LoadRecordsHdr963_953Viewer(CpMainData data, ref string message)
        {
            // isSuccess only ever moves from true to false. The final HasRecord check can still
            // force it false after files were found, so true means data holds at least one record,
            // not that every file loaded.
            bool isSuccess = true;
            // Unlike the other loaders, this one does not look for Normal or Video subfolders;
            // every candidate comes from a pattern search of this directory.
            string importDirectory = GetImportDirectory(data);


            // Filesフォルダ内の前方カメラのファイル群を、あれば取得
            EcDataModel dataModel = EcDataModel.UNDEFINE;
            // The patterns are tried in the order F.AVI, M.AVI, F.MP4, and the first one that
            // finds any file decides the whole set. A directory holding both F.AVI and F.MP4 files
            // therefore loads only the AVI ones.
            string[] files = CgDirectoryUtil.GetFiles(importDirectory, "*F.AVI");



            // ファイルが1つもなければ以下を実行
            if (files.Length == 0)
            {
                // Filesフォルダ内の前方カメラのファイル群を、あれば取得
                files = CgDirectoryUtil.GetFiles(importDirectory, "*M.AVI");
            }

            // ファイルがなければ以下を実行
            if (files.Length == 0)
            {
                // Filesフォルダ内の前方カメラのファイル群を、あれば取得
                files = CgDirectoryUtil.GetFiles(importDirectory, "*F.MP4");
            }

            // ファイルがなければ以下を実行
            if (files.Length == 0)
            {
                // With no candidates, the loop and the route setup are skipped, and the HasRecord
                // check below supplies the no-data message.
                isSuccess = false;
            }

            if (isSuccess)
            {
                // Each file goes through classify, regex, date parse, period check, entity build
                // and option check; a file failing any step is skipped and the loop moves on.
                foreach (var file in files)
                {
                    string fileName = CgFileUtil.GetFileName(file);
                    // Classification sticks once it succeeds. After the first file yields a model
                    // other than UNDEFINE, every later file is matched against that model's
                    // pattern, so files of another model in the same folder fail the regex and are
                    // skipped.
                    if (dataModel == EcDataModel.UNDEFINE)
                    {
                        dataModel = GetModelFromFilepath(fileName);
                    }
                    Match recordMatch;
                    // The three patterns differ only in their suffix (F.AVI, M.AVI, F.MP4). For
                    // anything to load, the model chosen from the first name must fit the pattern
                    // that found the files.
                    switch (dataModel)
                    {
                        case EcDataModel.HDR963:
                            // ファイル名より、レコードフォーマットの部分一致確認
                            recordMatch = Regex.Match(fileName, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.AVI$", RegexOptions.IgnoreCase);
                            break;
                        case EcDataModel.HDR953:
                            // ファイル名より、レコードフォーマットの部分一致確認
                            recordMatch = Regex.Match(fileName, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.AVI$", RegexOptions.IgnoreCase);
                            break;
                        case EcDataModel.HDR301_701:
                            // ファイル名より、レコードフォーマットの部分一致確認
                            recordMatch = Regex.Match(fileName, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.MP4$", RegexOptions.IgnoreCase);
                            break;
                        default:
                            // その他のデータ型の場合は読み込まない。
                            continue;
                    }
                    // A name that does not fit the pattern is dropped silently and does not set
                    // the failure message.
                    if (!recordMatch.Success) { continue; }
                    char[] type = recordMatch.Groups["type"].ToString().ToCharArray();
                    // Every numeric group holds at most six ASCII digits, so Convert.ToInt32
                    // cannot fail or overflow here. Leading zeros are lost, e.g. "000012" becomes
                    // 12 and "04" becomes 4.
                    int year = Convert.ToInt32(recordMatch.Groups["year"].ToString());
                    int month = Convert.ToInt32(recordMatch.Groups["month"].ToString());
                    int day = Convert.ToInt32(recordMatch.Groups["day"].ToString());
                    int hour = Convert.ToInt32(recordMatch.Groups["hour"].ToString());
                    int minute = Convert.ToInt32(recordMatch.Groups["minute"].ToString());
                    int second = Convert.ToInt32(recordMatch.Groups["second"].ToString());
                    int no = Convert.ToInt32(recordMatch.Groups["no"].ToString());
                    DateTime recordtime = DateTime.Now;
                    try
                    {
                        // A new ja-JP culture is created for each file, so the two-digit-year
                        // setting stays local to this parse.
                        var ci = new CultureInfo("ja-JP");
                        // With TwoDigitYearMax at 2099, two-digit years fall in 2000–2099: 23
                        // becomes 2023 and 99 becomes 2099.
                        ci.Calendar.TwoDigitYearMax = 2099;
                        // The parsed text looks like "23/4/15 12:30:45". An impossible date such
                        // as month 13 or 2/30 makes Parse throw, and the catch skips that file
                        // without a message.
                        recordtime = DateTime.Parse(string.Format("{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second), ci);
                    }
                    catch
                    {
                        continue;
                    }
                    // Only the date part is passed to the period check, so the time of day never
                    // decides whether a record is loaded.
                    if (CcDateTimeUtil.IsIncludePeriod(recordtime.Date, data.Start, data.End))
                    {
                        // The type characters, e.g. A, B, C, D, are combined with the model to
                        // give the recording-type byte.
                        byte dataType = GetDataType(dataModel, type);
                        // In this loader every model, including HDR953 and HDR301_701, is built
                        // with CreateRecordDataHdr963 from the movie path itself; no separate data
                        // file is looked up.
                        IcRecordEntity recordData = CreateRecordDataHdr963(file, recordtime, no, dataType);
                        recordData.DataModel = dataModel;
                        recordData.MovieFile = file;

                        // The second-camera movie is found by rewriting the suffix, e.g.
                        // …000012F.AVI becomes …000012R.AVI. An empty string is stored when that
                        // file is absent, so an empty SubMovieFile means no second camera.
                        if (dataModel == EcDataModel.HDR963)
                        {
                            // サブ動画ファイルの設定と存在チェックを行い存在しない場合は、初期化しておく。
                            string tempFile = file.Replace("F.AVI", "R.AVI");
                            if (!CgFileUtil.IsExists(tempFile))
                            {
                                tempFile = "";
                            }
                            recordData.SubMovieFile = tempFile;
                        }
                        else if (dataModel == EcDataModel.HDR953)
                        {
                            // HDR953 pairs its M.AVI movie with an S.AVI file in the same way.
                            string tempFile = file.Replace("M.AVI", "S.AVI");
                            if (!CgFileUtil.IsExists(tempFile))
                            {
                                tempFile = "";
                            }
                            recordData.SubMovieFile = tempFile;
                        }
                        else if (dataModel == EcDataModel.HDR301_701)
                        {
                            // サブ動画ファイルの設定と存在チェックを行い存在しない場合は、初期化しておく。
                            string tempFile = file.Replace("F.MP4", "R.MP4");
                            if (!CgFileUtil.IsExists(tempFile))
                            {
                                tempFile = "";
                            }
                            recordData.SubMovieFile = tempFile;
                        }

                        // Only entities whose OptionList has entries are computed and kept.
                        // Otherwise message names the file, and because each failure overwrites
                        // it, only the last failing file is reported, while the method may still
                        // return true.
                        if (!CgInstanceUtil.IsNull(recordData) && recordData.OptionList.Count > 0)
                        {
                            // CalcRecord runs before the add, so every entity in RecordList has
                            // already been computed.
                            recordData.CalcRecord();
                            data.RecordList.Add(recordData);
                        }
                        else
                        {
                            message = $"以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{fileName}";
                        }
                    }
                }
                // Route info is set once over data as a whole, after all files, and only when
                // candidate files existed.
                SetRouteInfoForHdr951_852(data);
            }
            // This check looks at data as a whole, and RecordList is not cleared in this method.
            // When it fires, it replaces any per-file failure message.
            if (!data.HasRecord)
            {
                message = "該当するドライブレコーダデータがありませんでした。\n\r";
                isSuccess = false;
            }
            return isSuccess;
        }

        #endregion

        #region ********** HDR951 ファイル読み込み **********

        /// <summary>
        /// HDR951 レコード情報をリストビューアに読み込みます。
        /// </summary>
        /// <param name="data"></param>
        public bool LoadRecordsHdr951(CpMainData data, ref string message)
        {
            bool isSuccess = true;
            string importDirectory = GetImportDirectory(data);

            // Filesフォルダ内の前方カメラのファイル群を、あれば取得-----------------------
            string[] records = CgDirectoryUtil.GetSubDirectories(importDirectory);
            // An import directory with no subfolders fails here, but execution does not return; it
            // falls through to the HasRecord check.
            if (records.Length == 0)
            {
                isSuccess = false;
            }
            string[] files = new string[0];
            // Only a subfolder whose name is exactly "Normal" is used (the switch compares
            // case-sensitively). Its subfolders become the candidates; other names are ignored.
            foreach (var record in records)
            {
                string recordName = CgDirectoryUtil.GetDirectoryName(record);
                switch (recordName)
                {
                    case "Normal":
                        files = CgDirectoryUtil.GetSubDirectories(record);
                        break;
                }
            }
            // A missing Normal folder, or one with no subfolders, leaves files empty and fails
            // here.
            if (files.Length == 0)
            {
                isSuccess = false;
            }
            // ----------------------------------------------------------------------------

            // ファイルがあれば以下を実行
            if (isSuccess)
            {
                // Of Normal's subfolders only "Main" is read; the Data and Sub_ folders are
                // reached through path rewriting instead.
                foreach (var fileFolder in files)
                {
                    string fileFolderName = CgDirectoryUtil.GetDirectoryName(fileFolder);
                    switch (fileFolderName)
                    {
                        case "Main":

                            // 動画ファイルである、Main内のMOVファイル群を、あれば取得
                            string[] mainFiles = CgDirectoryUtil.GetEntries(fileFolder);
                            foreach (var mainFile in mainFiles)
                            {
                                string fileName = CgFileUtil.GetFileName(mainFile);

                                // ファイル名より、レコードフォーマットの部分一致確認
                                Match recordMatch = Regex.Match(fileName, @"^(?<type>\w{3})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
                                // HDR951 names carry a three-character type, unlike the four
                                // characters of the other models, e.g.
                                // ABC-230415-123045-000012M.MOV.
                                if (!recordMatch.Success) { continue; }
                                char[] type = recordMatch.Groups["type"].ToString().ToCharArray();     // 数値にすると先頭のゼロが消えてしまうのでchar配列に変換
                                int year = Convert.ToInt32(recordMatch.Groups["year"].ToString());
                                int month = Convert.ToInt32(recordMatch.Groups["month"].ToString());
                                int day = Convert.ToInt32(recordMatch.Groups["day"].ToString());
                                int hour = Convert.ToInt32(recordMatch.Groups["hour"].ToString());
                                int minute = Convert.ToInt32(recordMatch.Groups["minute"].ToString());
                                int second = Convert.ToInt32(recordMatch.Groups["second"].ToString());
                                int no = Convert.ToInt32(recordMatch.Groups["no"].ToString());
                                DateTime recordTime = DateTime.Now;
                                try
                                {
                                    var ci = new CultureInfo("ja-JP");
                                    ci.Calendar.TwoDigitYearMax = 2099;
                                    recordTime = DateTime.Parse(string.Format("{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second), ci);
                                }
                                catch
                                {
                                    continue;
                                }

                                // 日付が条件を満たした場合に読み込み
                                if (CcDateTimeUtil.IsIncludePeriod(recordTime.Date, data.Start, data.End))
                                {

                                    // レコードデータファイル(*D.ADA)の存在確認
                                    string tempFile = CgFileUtil.JoinPath(fileFolder, fileName); // = \Files\*Folder*\Main\***M.MOV
                                    // Example: …\Normal\Main\ABC-230415-123045-000012M.MOV becomes
                                    // …\Normal\Data\ABC-230415-123045-000012D.ADA.
                                    string dataFile = tempFile.Replace("Main", "Data").Replace("M.MOV", "D.ADA"); // = \Files\*Folder*\Data\***D.ADA
                                    bool dataFileExists = CgFileUtil.IsExists(dataFile);
                                    // A movie without its D.ADA file is skipped silently, with no
                                    // failure message.
                                    if (!CgFileUtil.IsExists(dataFile)) { continue; }

                                    byte dataType = GetDataType(EcDataModel.HDR951, type); // 録画タイプを識別
                                    // The entity is built from the D.ADA data file, while
                                    // MovieFile below still points at the M.MOV movie.
                                    IcRecordEntity recordData = CreateRecordDataHdr951_852(dataFile, recordTime, no, dataType);  // データファイルより、録画データレコードをCreate
                                    recordData.DataModel = EcDataModel.HDR951;
                                    recordData.MovieFile = mainFile;

                                    // サブ動画ファイルの設定と存在チェックを行い存在しない場合は、初期化しておく。
                                    string secondFile = mainFile.Replace("Main", "Sub_").Replace("M.MOV", "S.MOV");
                                    // Main becomes Sub_ and M.MOV becomes S.MOV, e.g.
                                    // …\Sub_\ABC-…-000012S.MOV. An empty string is stored when
                                    // that file is absent.
                                    if (!CgFileUtil.IsExists(secondFile))
                                    {
                                        secondFile = "";
                                    }
                                    recordData.SubMovieFile = secondFile;

                                    // Same keep rule as the other loaders: the record is kept only
                                    // if options exist, otherwise message holds this file name
                                    // unless a later failure overwrites it.
                                    if (!CgInstanceUtil.IsNull(recordData) && recordData.OptionList.Count > 0)
                                    {
                                        recordData.CalcRecord();
                                        data.RecordList.Add(recordData);
                                    }
                                    else
                                    {
                                        message = $"以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{fileName}";
                                    }
                                }
                            }
                            break;
                    }
                }
                // Runs once after every Main file is processed, and only when a Normal folder with
                // subfolders was found.
                SetRouteInfoForHdr951_852(data);   // 経路情報のセット
            }
            // Also fires when files existed but none passed the date, data-file or option checks.
            if (!data.HasRecord)
            {
                message = "該当するドライブレコーダデータがありませんでした。\n\r";
                isSuccess = false;
            }
            return isSuccess;
        }

        #endregion

        #region ********** HDR204 ファイル読み込み **********

        /// <summary>
        /// HDR204 レコード情報をリストビューアに読み込みます。
        /// </summary>
        /// <param name="data"></param>
        public bool LoadRecordsHdr204(CpMainData data, ref string message)
        {
            bool isSuccess = true;
            string importDirectory = GetImportDirectory(data);

            // Filesフォルダ内の前方カメラのファイル群を、あれば取得-----------------------
            string[] records = CgDirectoryUtil.GetSubDirectories(importDirectory);
            // No subfolders at all means nothing to load; control still reaches the HasRecord
            // check.
            if (records.Length == 0)
            {
                isSuccess = false;
            }
            string[] files = new string[0];
            foreach (var record in records)
            {
                string recordName = CgDirectoryUtil.GetDirectoryName(record);
                // Only a folder named exactly "Video" is used, and its entries are the candidates
                // directly, with no further subfolder level.
                switch (recordName)
                {
                    case "Video":
                        files = CgDirectoryUtil.GetEntries(record);
                        break;
                }
            }
            if (files.Length == 0)
            {
                isSuccess = false;
            }
            // ----------------------------------------------------------------------------

            // ファイルがあれば以下を実行
            if (isSuccess)
            {
                foreach (var file in files)
                {
                    string fileName = CgFileUtil.GetFileName(file);

                    // ファイル名より、レコードフォーマットの部分一致確認
                    Match recordMatch = Regex.Match(fileName, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
                    // HDR204 names use a four-character type and the M.MOV suffix, e.g.
                    // ABCD-230415-123045-000012M.MOV.
                    if (!recordMatch.Success) { continue; }
                    char[] type = recordMatch.Groups["type"].ToString().ToCharArray();     // 数値にすると先頭のゼロが消えてしまうのでchar配列に変換
                    int year = Convert.ToInt32(recordMatch.Groups["year"].ToString());
                    int month = Convert.ToInt32(recordMatch.Groups["month"].ToString());
                    int day = Convert.ToInt32(recordMatch.Groups["day"].ToString());
                    int hour = Convert.ToInt32(recordMatch.Groups["hour"].ToString());
                    int minute = Convert.ToInt32(recordMatch.Groups["minute"].ToString());
                    int second = Convert.ToInt32(recordMatch.Groups["second"].ToString());
                    int no = Convert.ToInt32(recordMatch.Groups["no"].ToString());
                    DateTime recordTime = DateTime.Now;
                    try
                    {
                        var ci = new CultureInfo("ja-JP");
                        ci.Calendar.TwoDigitYearMax = 2099;
                        // Same parse as the other loaders: "23/4/15 12:30:45" becomes 2023-04-15
                        // 12:30:45, and an invalid date skips the file.
                        recordTime = DateTime.Parse(string.Format("{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second), ci);
                    }
                    catch
                    {
                        continue;
                    }

                    // 日付が条件を満たした場合に読み込み
                    if (CcDateTimeUtil.IsIncludePeriod(recordTime.Date, data.Start, data.End))
                    {

                        // レコードデータファイル(*D.ADA)の存在確認
                        string dataFile = file.Replace("Video", "_VData").Replace("M.MOV", "D.ADA");
                        // Example: …\Video\ABCD-…-000012M.MOV becomes …\_VData\ABCD-…-000012D.ADA.
                        bool dataFileExists = CgFileUtil.IsExists(dataFile);
                        // Without the data file the movie is skipped and no message is set.
                        if (!CgFileUtil.IsExists(dataFile)) { continue; }

                        byte dataType = GetDataType(EcDataModel.HDR204, type); // 録画タイプを識別
                        // Built with CreateRecordDataHdr204 from the data file. SubMovieFile is
                        // not assigned for this model.
                        IcRecordEntity recordData = CreateRecordDataHdr204(dataFile, recordTime, no, dataType);  // データファイルより、録画データレコードをCreate
                        recordData.DataModel = EcDataModel.HDR204;
                        recordData.MovieFile = file;

                        if (!CgInstanceUtil.IsNull(recordData) && recordData.OptionList.Count > 0)
                        {
                            recordData.CalcRecord();
                            data.RecordList.Add(recordData);
                        }
                        else
                        {
                            message = $"以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{fileName}";
                        }
                    }
                }
                // Route info is set once for all loaded records.
                SetRouteInfoForHdr951_852(data);   // 経路情報のセット
            }
            // An empty result overrides isSuccess and any per-file failure message.
            if (!data.HasRecord)
            {
                message = "該当するドライブレコーダデータがありませんでした。\n\r";
                isSuccess = false;
            }
            return isSuccess;
        }

        #endregion

        #region ********** HDR103_203 ファイル読み込み **********

        /// <summary>
        /// HDR103_203 レコード情報をリストビューアに読み込みます。
        /// </summary>
        /// <param name="data"></param>
        public bool LoadRecordsHdr103_203(CpMainData data, ref string message)
        {
            bool isSuccess = true;
            string importDirectory = GetImportDirectory(data);

            // Filesフォルダ内の前方カメラのファイル群を、あれば取得-----------------------
            string[] records = CgDirectoryUtil.GetSubDirectories(importDirectory);
            if (records.Length == 0)
            {
                isSuccess = false;
            }
            string[] files = new string[0];
            foreach (var record in records)
            {
                string recordName = CgDirectoryUtil.GetDirectoryName(record);
                // Same folder layout as HDR204: the entries of a folder named exactly "Video".
                switch (recordName)
                {
                    case "Video":
                        files = CgDirectoryUtil.GetEntries(record);
                        break;
                }
            }
            if (files.Length == 0)
            {
                isSuccess = false;
            }
            // ----------------------------------------------------------------------------

            // ファイルがあれば以下を実行
            if (isSuccess)
            {
                foreach (var file in files)
                {
                    string fileName = CgFileUtil.GetFileName(file);

                    // ファイル名より、レコードフォーマットの部分一致確認
                    Match recordMatch = Regex.Match(fileName, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
                    // The four-character type, date, time and number are parsed the same way as in
                    // HDR204.
                    if (!recordMatch.Success) { continue; }
                    char[] type = recordMatch.Groups["type"].ToString().ToCharArray();     // 数値にすると先頭のゼロが消えてしまうのでchar配列に変換
                    int year = Convert.ToInt32(recordMatch.Groups["year"].ToString());
                    int month = Convert.ToInt32(recordMatch.Groups["month"].ToString());
                    int day = Convert.ToInt32(recordMatch.Groups["day"].ToString());
                    int hour = Convert.ToInt32(recordMatch.Groups["hour"].ToString());
                    int minute = Convert.ToInt32(recordMatch.Groups["minute"].ToString());
                    int second = Convert.ToInt32(recordMatch.Groups["second"].ToString());
                    int no = Convert.ToInt32(recordMatch.Groups["no"].ToString());
                    DateTime recordTime = DateTime.Now;
                    try
                    {
                        var ci = new CultureInfo("ja-JP");
                        ci.Calendar.TwoDigitYearMax = 2099;
                        recordTime = DateTime.Parse(string.Format("{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second), ci);
                    }
                    catch
                    {
                        continue;
                    }

                    // 日付が条件を満たした場合に読み込み
                    if (CcDateTimeUtil.IsIncludePeriod(recordTime.Date, data.Start, data.End))
                    {

                        // レコードデータファイル(*D.ADA)の存在確認
                        string dataFile = file.Replace("Video", "_VData").Replace("M.MOV", "D.ADA");
                        // Data files sit in _VData beside Video, e.g. …\_VData\ABCD-…-000012D.ADA.
                        bool dataFileExists = CgFileUtil.IsExists(dataFile);
                        if (!CgFileUtil.IsExists(dataFile)) { continue; }

                        byte dataType = GetDataType(EcDataModel.HDR103_203, type); // 録画タイプを識別
                        // Unlike HDR204, this model is built with CreateRecordDataHdr951_852, and
                        // DataModel is set to HDR103_203 afterwards.
                        IcRecordEntity recordData = CreateRecordDataHdr951_852(dataFile, recordTime, no, dataType);  // データファイルより、録画データレコードをCreate
                        recordData.DataModel = EcDataModel.HDR103_203;
                        recordData.MovieFile = file;

                        if (!CgInstanceUtil.IsNull(recordData) && recordData.OptionList.Count > 0)
                        {
                            recordData.CalcRecord();
                            data.RecordList.Add(recordData);
                        }
                        else
                        {
                            message = $"以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{fileName}";
                        }
                    }
                }
                // Route info is set after the loop.
                SetRouteInfoForHdr951_852(data);   // 経路情報のセット
            }
            // The no-data message replaces any earlier message.
            if (!data.HasRecord)
            {
                message = "該当するドライブレコーダデータがありませんでした。\n\r";
                isSuccess = false;
            }
            return isSuccess;
        }

        #endregion

        #region ********** HDR852 ファイル読み込み **********

        /// <summary>
        /// HDR852 レコード情報をリストビューアに読み込みます。
        /// </summary>
        /// <param name="data"></param>
        public bool LoadRecordsHdr852(CpMainData data, ref string message)
        {
            bool isSuccess = true;
            string importDirectory = GetImportDirectory(data);

            // Filesフォルダ内の前方カメラのファイル群を、あれば取得-----------------------
            string[] records = CgDirectoryUtil.GetSubDirectories(importDirectory);
            if (records.Length == 0)
            {
                isSuccess = false;
            }
            string[] files = new string[0];
            foreach (var record in records)
            {
                string recordName = CgDirectoryUtil.GetDirectoryName(record);
                // HDR852 uses the Normal folder's file entries directly, one level shallower than
                // HDR951's Normal\Main layout.
                switch (recordName)
                {
                    case "Normal":
                        files = CgDirectoryUtil.GetEntries(record);
                        break;
                }
            }
            if (files.Length == 0)
            {
                isSuccess = false;
            }
            // ----------------------------------------------------------------------------

            // ファイルがあれば以下を実行
            if (isSuccess)
            {
                foreach (var file in files)
                {
                    string fileName = CgFileUtil.GetFileName(file);

                    // ファイル名より、レコードフォーマットの部分一致確認
                    Match recordMatch = Regex.Match(fileName, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
                    // A name must end in M.MOV with a four-character type; anything else is
                    // skipped silently.
                    if (!recordMatch.Success) { continue; }
                    char[] type = recordMatch.Groups["type"].ToString().ToCharArray();     // 数値にすると先頭のゼロが消えてしまうのでchar配列に変換
                    int year = Convert.ToInt32(recordMatch.Groups["year"].ToString());
                    int month = Convert.ToInt32(recordMatch.Groups["month"].ToString());
                    int day = Convert.ToInt32(recordMatch.Groups["day"].ToString());
                    int hour = Convert.ToInt32(recordMatch.Groups["hour"].ToString());
                    int minute = Convert.ToInt32(recordMatch.Groups["minute"].ToString());
                    int second = Convert.ToInt32(recordMatch.Groups["second"].ToString());
                    int no = Convert.ToInt32(recordMatch.Groups["no"].ToString());
                    DateTime recordTime = DateTime.Now;
                    try
                    {
                        var ci = new CultureInfo("ja-JP");
                        ci.Calendar.TwoDigitYearMax = 2099;
                        recordTime = DateTime.Parse(string.Format("{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second), ci);
                    }
                    catch
                    {
                        continue;
                    }

                    // 日付が条件を満たした場合に読み込み
                    if (CcDateTimeUtil.IsIncludePeriod(recordTime.Date, data.Start, data.End))
                    {

                        // レコードデータファイル(*D.ADA)の存在確認
                        string dataFile = file.Replace("Normal", "_NData").Replace("M.MOV", "D.ADA");
                        // Example: …\Normal\ABCD-…-000012M.MOV becomes
                        // …\_NData\ABCD-…-000012D.ADA.
                        bool dataFileExists = CgFileUtil.IsExists(dataFile);
                        if (!CgFileUtil.IsExists(dataFile)) { continue; }

                        byte dataType = GetDataType(EcDataModel.HDR852, type); // 録画タイプを識別
                        // Built from the data file with CreateRecordDataHdr951_852; no
                        // second-camera movie is set for this model.
                        IcRecordEntity recordData = CreateRecordDataHdr951_852(dataFile, recordTime, no, dataType);  // データファイルより、録画データレコードをCreate
                        recordData.DataModel = EcDataModel.HDR852;
                        recordData.MovieFile = file;

                        if (!CgInstanceUtil.IsNull(recordData) && recordData.OptionList.Count > 0)
                        {
                            recordData.CalcRecord();
                            data.RecordList.Add(recordData);
                        }
                        else
                        {
                            message = $"以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{fileName}";
                        }
                    }
                }
                // Route info is set once after all files.
                SetRouteInfoForHdr951_852(data);   // 経路情報のセット
            }
            // The check covers data as a whole, so records already in RecordList also count.
            if (!data.HasRecord)
            {
                message = "該当するドライブレコーダデータがありませんでした。\n\r";
                isSuccess = false;
            }
            return isSuccess;
        }

        #endregion

        #region ********** HDR301_701 ファイル読み込み **********

        /// <summary>
        /// HDR301_701 レコード情報をリストビューアに読み込みます。
        /// </summary>
        /// <param name="data"></param>
        public bool LoadRecordsHdr301_701(CpMainData data, ref string message)
        {
            bool isSuccess = true;
            string importDirectory = GetImportDirectory(data);

            // Filesフォルダ内の前方カメラのファイル群を、あれば取得-----------------------
            string[] records = CgDirectoryUtil.GetSubDirectories(importDirectory);
            if (records.Length == 0)
            {
                isSuccess = false;
            }
            string[] files = new string[0];
            foreach (var record in records)
            {
                string recordName = CgDirectoryUtil.GetDirectoryName(record);
                // Only a folder named exactly "Normal" is used, and its subfolders become the
                // candidates.
                switch (recordName)
                {
                    case "Normal":
                        files = CgDirectoryUtil.GetSubDirectories(record);
                        break;
                }
            }
            if (files.Length == 0)
            {
                isSuccess = false;
            }
            // ----------------------------------------------------------------------------

            // ファイルがあれば以下を実行
            if (isSuccess)
            {
                foreach (var fileFolder in files)
                {
                    string fileFolderName = CgDirectoryUtil.GetDirectoryName(fileFolder);
                    // Only the Front subfolder is read; Rear movies are found by rewriting each
                    // front path.
                    switch (fileFolderName)
                    {
                        case "Front":

                            // Filesフォルダ内の前方カメラのファイル群を、あれば取得
                            string[] frontFiles = CgDirectoryUtil.GetEntries(fileFolder);
                            foreach (var frontFile in frontFiles)
                            {
                                string fileName = CgFileUtil.GetFileName(frontFile);

                                // ファイル名より、レコードフォーマットの部分一致確認
                                Match recordMatch = Regex.Match(fileName, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.MP4$", RegexOptions.IgnoreCase);
                                // Names must end in F.MP4, e.g. ABCD-230415-123045-000012F.MP4.
                                if (!recordMatch.Success) { continue; }
                                char[] type = recordMatch.Groups["type"].ToString().ToCharArray();     // 数値にすると先頭のゼロが消えてしまうのでchar配列に変換
                                int year = Convert.ToInt32(recordMatch.Groups["year"].ToString());
                                int month = Convert.ToInt32(recordMatch.Groups["month"].ToString());
                                int day = Convert.ToInt32(recordMatch.Groups["day"].ToString());
                                int hour = Convert.ToInt32(recordMatch.Groups["hour"].ToString());
                                int minute = Convert.ToInt32(recordMatch.Groups["minute"].ToString());
                                int second = Convert.ToInt32(recordMatch.Groups["second"].ToString());
                                int no = Convert.ToInt32(recordMatch.Groups["no"].ToString());
                                DateTime recordTime = DateTime.Now;
                                try
                                {
                                    var ci = new CultureInfo("ja-JP");
                                    ci.Calendar.TwoDigitYearMax = 2099;
                                    // An invalid date throws, and the catch moves on to the next
                                    // front file.
                                    recordTime = DateTime.Parse(string.Format("{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second), ci);
                                }
                                catch
                                {
                                    continue;
                                }

                                // 日付が条件を満たした場合に読み込み
                                if (CcDateTimeUtil.IsIncludePeriod(recordTime.Date, data.Start, data.End))
                                {

                                    // The full movie path is rebuilt from the folder and file name
                                    // and handed to the entity builder.
                                    string tempFile = CgFileUtil.JoinPath(fileFolder, fileName); // = \Files\*Folder*\Front\***F.MP4

                                    byte dataType = GetDataType(EcDataModel.HDR301_701, type); // 録画タイプを識別
                                    // Built from the movie itself with CreateRecordDataHdr963; no
                                    // data file is involved for this model.
                                    IcRecordEntity recordData = CreateRecordDataHdr963(tempFile, recordTime, no, dataType);  // 録画データレコードをCreate
                                    recordData.DataModel = EcDataModel.HDR301_701;
                                    recordData.MovieFile = frontFile;

                                    // サブ動画ファイルの設定と存在チェックを行い存在しない場合は、初期化しておく。
                                    string tempFile_second = frontFile.Replace("Front", "Rear").Replace("F.MP4", "R.MP4");
                                    // Front becomes Rear and F.MP4 becomes R.MP4, e.g.
                                    // …\Rear\ABCD-…-000012R.MP4. An empty string is stored when
                                    // that file is absent.
                                    if (!CgFileUtil.IsExists(tempFile_second))
                                    {
                                        tempFile_second = "";
                                    }
                                    recordData.SubMovieFile = tempFile_second;

                                    // A record with no options is dropped, and message names the
                                    // file.
                                    if (!CgInstanceUtil.IsNull(recordData) && recordData.OptionList.Count > 0)
                                    {
                                        recordData.CalcRecord();
                                        data.RecordList.Add(recordData);
                                    }
                                    else
                                    {
                                        message = $"以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{fileName}";
                                    }
                                }
                            }
                            break;
                    }
                }
                // Route info is set once after the Front folder is processed.
                SetRouteInfoForHdr951_852(data);   // 経路情報のセット
            }
            // An empty result forces false and the no-data message.
            if (!data.HasRecord)
            {
                message = "該当するドライブレコーダデータがありませんでした。\n\r";
                isSuccess = false;
            }

            return isSuccess;
        }

        #endregion


        #region ********** HDR963 ファイル読み込み **********

        /// <summary>
        /// HDR963 レコード情報をリストビューアに読み込みます。
        /// </summary>
        /// <param name="data"></param>
        public bool LoadRecordsHdr963(CpMainData data, ref string message)
        {
            bool isSuccess = true;
            string importDirectory = GetImportDirectory(data);

            // Filesフォルダ内の前方カメラのファイル群を、あれば取得-----------------------
            string[] records = CgDirectoryUtil.GetSubDirectories(importDirectory);
            if (records.Length == 0)
            {
                isSuccess = false;
            }
            string[] files = new string[0];
            foreach (var record in records)
            {
                string recordName = CgDirectoryUtil.GetDirectoryName(record);
                // Same Normal and Front layout as HDR301_701, but with AVI files.
                switch (recordName)
                {
                    case "Normal":
                        files = CgDirectoryUtil.GetSubDirectories(record);
                        break;
                }
            }
            if (files.Length == 0)
            {
                isSuccess = false;
            }
            // ----------------------------------------------------------------------------

            // ファイルがあれば以下を実行
            if (isSuccess)
            {
                foreach (var fileFolder in files)
                {
                    string fileFolderName = CgDirectoryUtil.GetDirectoryName(fileFolder);
                    switch (fileFolderName)
                    {
                        case "Front":

                            // Filesフォルダ内の前方カメラのファイル群を、あれば取得
                            string[] frontFiles = CgDirectoryUtil.GetEntries(fileFolder);
                            foreach (var frontFile in frontFiles)
                            {
                                string fileName = CgFileUtil.GetFileName(frontFile);

                                // ファイル名より、レコードフォーマットの部分一致確認
                                Match recordMatch = Regex.Match(fileName, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.AVI$", RegexOptions.IgnoreCase);
                                // Names must end in F.AVI, e.g. ABCD-230415-123045-000012F.AVI.
                                if (!recordMatch.Success) { continue; }
                                char[] type = recordMatch.Groups["type"].ToString().ToCharArray();     // 数値にすると先頭のゼロが消えてしまうのでchar配列に変換
                                int year = Convert.ToInt32(recordMatch.Groups["year"].ToString());
                                int month = Convert.ToInt32(recordMatch.Groups["month"].ToString());
                                int day = Convert.ToInt32(recordMatch.Groups["day"].ToString());
                                int hour = Convert.ToInt32(recordMatch.Groups["hour"].ToString());
                                int minute = Convert.ToInt32(recordMatch.Groups["minute"].ToString());
                                int second = Convert.ToInt32(recordMatch.Groups["second"].ToString());
                                int no = Convert.ToInt32(recordMatch.Groups["no"].ToString());
                                DateTime recordTime = DateTime.Now;
                                try
                                {
                                    var ci = new CultureInfo("ja-JP");
                                    ci.Calendar.TwoDigitYearMax = 2099;
                                    // The two-digit year is read in 2000–2099 here as well; an
                                    // impossible date skips the file.
                                    recordTime = DateTime.Parse(string.Format("{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second), ci);
                                }
                                catch
                                {
                                    continue;
                                }

                                // 日付が条件を満たした場合に読み込み
                                if (CcDateTimeUtil.IsIncludePeriod(recordTime.Date, data.Start, data.End))
                                {

                                    // The full movie path is rebuilt from the folder and file name
                                    // and passed to the entity builder.
                                    string tempFile = CgFileUtil.JoinPath(fileFolder, fileName); // = \Files\*Folder*\Front\***F.AVI

                                    byte dataType = GetDataType(EcDataModel.HDR963, type); // 録画タイプを識別
                                    // Built from the movie with CreateRecordDataHdr963; no D.ADA
                                    // file is looked up.
                                    IcRecordEntity recordData = CreateRecordDataHdr963(tempFile, recordTime, no, dataType);  // 録画データレコードをCreate
                                    recordData.DataModel = EcDataModel.HDR963;
                                    recordData.MovieFile = frontFile;

                                    // サブ動画ファイルの設定と存在チェックを行い存在しない場合は、初期化しておく。
                                    string tempFile_second = frontFile.Replace("Front", "Rear").Replace("F.AVI", "R.AVI");
                                    // Front becomes Rear and F.AVI becomes R.AVI, e.g.
                                    // …\Rear\ABCD-…-000012R.AVI. An empty string is stored when
                                    // that file is absent.
                                    if (!CgFileUtil.IsExists(tempFile_second))
                                    {
                                        tempFile_second = "";
                                    }
                                    recordData.SubMovieFile = tempFile_second;

                                    // Only entities with options are computed and added; otherwise
                                    // message names this file unless a later failure overwrites
                                    // it.
                                    if (!CgInstanceUtil.IsNull(recordData) && recordData.OptionList.Count > 0)
                                    {
                                        recordData.CalcRecord();
                                        data.RecordList.Add(recordData);
                                    }
                                    else
                                    {
                                        message = $"以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{fileName}";
                                    }
                                }
                            }
                            break;
                    }
                }
                // Route info is set once for all records after the loop.
                SetRouteInfoForHdr951_852(data);   // 経路情報のセット
            }
            // False is returned with the no-data message whenever data holds no records, whatever
            // happened above.
            if (!data.HasRecord)
            {
                message = "該当するドライブレコーダデータがありませんでした。\n\r";
                isSuccess = false;
            }
    
            return isSuccess;
        }

        #endregion
    }
}
