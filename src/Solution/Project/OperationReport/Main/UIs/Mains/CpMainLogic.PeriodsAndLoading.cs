/*
 * Finds the date range of drive-recorder recordings in a folder, then loads the records that fall
 * inside a chosen range into CpMainData. Each GetRecordsPeriod method walks one folder layout,
 * reads the date encoded in file or folder names, and on success writes the bounds to data.Start
 * and data.End; the 361/362 variant also writes data.DataModel. LoadRecords tries a fixed chain of
 * loaders and stops at the first that succeeds. LoadRecordsHdr352 and LoadRecordsHdrViewer keep
 * only files whose date lies between data.Start and data.End, so those bounds must be set before
 * loading, for example by the period methods.
 */
using System;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Utils;
using Milavel.Solution.Common.Framework.Util;
using System.Globalization;
using Milavel.General.ComFramework.Bases;
using System.Text.RegularExpressions;
using Milavel.Solution.Project.Common.Entity.Datas;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
  public partial class CpMainLogic
  {
    /// <summary>
    /// Reads the period from files matching *M.MOV in a Normal subfolder of directory. It returns
    /// false and leaves data untouched when there is no such folder, no such file, or no file name
    /// yields a parsable date. Only the year, month and day parts of the name are used.
    /// </summary>
    public bool GetRecordsPeriodHdr852(CpMainData data, string directory = null)
    {
      bool ret = true;
      // These sentinels stay unchanged when no date is taken, which the checks after the loop rely
      // on.
      DateTime start = DateTime.MaxValue;
      DateTime end = DateTime.MinValue;

      // An empty result sets ret to false but does not return early, so the loops below still run
      // over an empty array.
      string[] directoryPaths = CgDirectoryUtil.GetSubDirectories(directory, "Normal");
      if (directoryPaths.Length == 0)
      {
        ret = false;
      }

      string[] files = new string[]{};

      // Only a subfolder named exactly Normal is used. If several qualify, files keeps the listing
      // of the last one, because each match overwrites it.
      foreach (string directoryPath in directoryPaths)
      {
        string directoryName = CgDirectoryUtil.GetDirectoryName(directoryPath);
        switch (directoryName)
        {
          case "Normal":
            files = CgDirectoryUtil.GetFiles(directoryPath, "*M.MOV");
            break;
          default:
            continue;
        }
      }

      if (files.Length == 0)
      {
        ret = false;
      }

      if (ret)
      {
        foreach (string filepath in files)
        {
          string filename = CgFileUtil.GetFileName(filepath);
          // The file name must be four word characters, yymmdd, hhmmss and a six-digit number,
          // followed by M.MOV; names that do not match are skipped. For example,
          // ABCD-240305-142233-000001M.MOV gives year 24, month 3, day 5.
          Match m = Regex.Match(filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
          if (!m.Success)
          {
            continue;
          }

          char[] type = m.Groups["type"].ToString().ToCharArray();
          // Convert.ToInt32 drops leading zeros, so "05" becomes 5 and the string passed to Parse
          // looks like "24/3/5".
          int year = Convert.ToInt32(m.Groups["year"].ToString());
          int month = Convert.ToInt32(m.Groups["month"].ToString());
          int day = Convert.ToInt32(m.Groups["day"].ToString());

          try
          {
            DateTime date = DateTime.Now;

            CultureInfo culture = new CultureInfo("ja-JP");
            // With TwoDigitYearMax set to 2099, two-digit years map into 2000–2099, so 24 parses
            // as 2024 rather than falling into an earlier century.
            culture.Calendar.TwoDigitYearMax = 2099;

            // An impossible date such as 24/2/30 makes Parse throw. The empty catch then skips
            // that file without changing start or end.
            date = DateTime.Parse(string.Format("{0}/{1}/{2}", year, month, day), culture);

            // The parsed date is compared through the IsOld extension to move start and end; the
            // sentinel values are what mark that nothing was taken.
            if (date.IsOld(start))
            {
              start = date;
            }

            if (end.IsOld(date))
            {
              end = date;
            }
          }
          catch
          {
          }
        }
      }

      // A start still at MaxValue means no file contributed a date. The result is then false even
      // if folders and files were found.
      if (start.Equals(DateTime.MaxValue))
      {
        ret = false;
      }
      else if (end.Equals(DateTime.MinValue))
      {
        ret = false;
      }

      // The period is written only on success, so a failed call keeps whatever Start and End data
      // already held.
      if (ret)
      {
        data.Start = start;
        data.End = end;
      }
      return ret;
    }

    /// <summary>
    /// Same procedure as the 852 reader, but the files are read from a subfolder named Video
    /// instead of Normal. It uses the same *M.MOV name pattern and the same two-digit-year parsing.
    /// </summary>
    public bool GetRecordsPeriodHdr103_203(CpMainData data, string directory = null)
    {
      bool ret = true;
      DateTime start = DateTime.MaxValue;
      DateTime end = DateTime.MinValue;

      string[] directoryPaths = CgDirectoryUtil.GetSubDirectories(directory, "Video");
      if (directoryPaths.Length == 0)
      {
        ret = false;
      }

      string[] files = new string[] { };

      foreach (string directoryPath in directoryPaths)
      {
        string directoryName = CgDirectoryUtil.GetDirectoryName(directoryPath);
        switch (directoryName)
        {
          case "Video":
            files = CgDirectoryUtil.GetFiles(directoryPath, "*M.MOV");
            break;
          default:
            continue;
        }
      }

      if (files.Length == 0)
      {
        ret = false;
      }

      if (ret)
      {
        foreach (string filepath in files)
        {
          string filename = CgFileUtil.GetFileName(filepath);
          Match m = Regex.Match(filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
          if (!m.Success)
          {
            continue;
          }

          char[] type = m.Groups["type"].ToString().ToCharArray();
          int year = Convert.ToInt32(m.Groups["year"].ToString());
          int month = Convert.ToInt32(m.Groups["month"].ToString());
          int day = Convert.ToInt32(m.Groups["day"].ToString());

          try
          {
            DateTime date = DateTime.Now;

            CultureInfo culture = new CultureInfo("ja-JP");
            culture.Calendar.TwoDigitYearMax = 2099;

            date = DateTime.Parse(string.Format("{0}/{1}/{2}", year, month, day), culture);

            if (date.IsOld(start))
            {
              start = date;
            }

            if (end.IsOld(date))
            {
              end = date;
            }
          }
          catch
          {
          }
        }
      }

      if (start.Equals(DateTime.MaxValue))
      {
        ret = false;
      }
      else if (end.Equals(DateTime.MinValue))
      {
        ret = false;
      }

      if (ret)
      {
        data.Start = start;
        data.End = end;
      }
      return ret;
    }

    /// <summary>
    /// Looks for Front folders inside a Normal subfolder, then reads *F.AVI files there. The names
    /// use the same type-date-time-number layout but end in F.AVI. Only the date part feeds the
    /// period.
    /// </summary>
    public bool GetRecordsPeriodHdr963(CpMainData data, string directory = null)
    {
      bool ret = true;
      DateTime start = DateTime.MaxValue;
      DateTime end = DateTime.MinValue;

      string[] directoryPaths = CgDirectoryUtil.GetSubDirectories(directory, "Normal");
      if (directoryPaths.Length == 0)
      {
        ret = false;
      }

      string[] files = new string[] { };

      foreach (string directoryPath in directoryPaths)
      {
        string directoryName = CgDirectoryUtil.GetDirectoryName(directoryPath);
        switch (directoryName)
        {
          case "Normal":
            // Here files holds Front subfolder paths, not file paths. The loop below looks inside
            // each of them.
            files = CgDirectoryUtil.GetSubDirectories(directoryPath, "Front");
            break;
          default:
            continue;
        }
      }

      if (files.Length == 0)
      {
        ret = false;
      }

      if (ret)
      {
        // Each entry is a directory; only one named exactly Front is opened. Its AVI files update
        // start and end as in the other period readers.
        foreach (string directoryPath in files)
        {
          string directoryName = CgDirectoryUtil.GetDirectoryName(directoryPath);
          switch (directoryName)
          {
            case "Front":
              string[] files2 = CgDirectoryUtil.GetFiles(directoryPath, "*F.AVI");
              foreach (string filepath in files2)
              {
                string filename = CgFileUtil.GetFileName(filepath);
                Match m = Regex.Match(filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.AVI$", RegexOptions.IgnoreCase);
                if (!m.Success)
                {
                  continue;
                }

                char[] type = m.Groups["type"].ToString().ToCharArray();
                int year = Convert.ToInt32(m.Groups["year"].ToString());
                int month = Convert.ToInt32(m.Groups["month"].ToString());
                int day = Convert.ToInt32(m.Groups["day"].ToString());

                try
                {
                  DateTime date = DateTime.Now;

                  CultureInfo culture = new CultureInfo("ja-JP");
                  culture.Calendar.TwoDigitYearMax = 2099;

                  date = DateTime.Parse(string.Format("{0}/{1}/{2}", year, month, day), culture);

                  if (date.IsOld(start))
                  {
                    start = date;
                  }

                  if (end.IsOld(date))
                  {
                    end = date;
                  }
                }
                catch
                {
                }
              }
              break;
            default:
              continue;
          }
        }
      }

      if (start.Equals(DateTime.MaxValue))
      {
        ret = false;
      }
      else if (end.Equals(DateTime.MinValue))
      {
        ret = false;
      }

      if (ret)
      {
        data.Start = start;
        data.End = end;
      }
      return ret;
    }

    /// <summary>
    /// Same two-level walk as the 963 reader, with a Main folder under Normal and *M.AVI files
    /// whose names end in M.AVI.
    /// </summary>
    public bool GetRecordsPeriodHdr953(CpMainData data, string directory = null)
    {
      bool ret = true;
      DateTime start = DateTime.MaxValue;
      DateTime end = DateTime.MinValue;

      string[] directoryPaths = CgDirectoryUtil.GetSubDirectories(directory, "Normal");
      if (directoryPaths.Length == 0)
      {
        ret = false;
      }

      string[] files = new string[] { };

      foreach (string directoryPath in directoryPaths)
      {
        string directoryName = CgDirectoryUtil.GetDirectoryName(directoryPath);
        switch (directoryName)
        {
          case "Normal":
            // As in the 963 reader, this holds Main subfolder paths that are opened by the loop
            // below.
            files = CgDirectoryUtil.GetSubDirectories(directoryPath, "Main");
            break;
          default:
            continue;
        }
      }

      if (files.Length == 0)
      {
        ret = false;
      }

      if (ret)
      {
        foreach (string directoryPath in files)
        {
          string directoryName = CgDirectoryUtil.GetDirectoryName(directoryPath);
          switch (directoryName)
          {
            case "Main":
              string[] files2 = CgDirectoryUtil.GetFiles(directoryPath, "*M.AVI");
              foreach (string filepath in files2)
              {
                string filename = CgFileUtil.GetFileName(filepath);
                Match m = Regex.Match(filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.AVI$", RegexOptions.IgnoreCase);
                if (!m.Success)
                {
                  continue;
                }

                char[] type = m.Groups["type"].ToString().ToCharArray();
                int year = Convert.ToInt32(m.Groups["year"].ToString());
                int month = Convert.ToInt32(m.Groups["month"].ToString());
                int day = Convert.ToInt32(m.Groups["day"].ToString());

                try
                {
                  DateTime date = DateTime.Now;

                  CultureInfo culture = new CultureInfo("ja-JP");
                  culture.Calendar.TwoDigitYearMax = 2099;

                  date = DateTime.Parse(string.Format("{0}/{1}/{2}", year, month, day), culture);

                  if (date.IsOld(start))
                  {
                    start = date;
                  }

                  if (end.IsOld(date))
                  {
                    end = date;
                  }
                }
                catch
                {
                }
              }
              break;
            default:
              continue;
          }
        }
      }

      if (start.Equals(DateTime.MaxValue))
      {
        ret = false;
      }
      else if (end.Equals(DateTime.MinValue))
      {
        ret = false;
      }

      if (ret)
      {
        data.Start = start;
        data.End = end;
      }
      return ret;
    }
    
    /// <summary>
    /// Reads the period from day folders named yyyymmdd_nnn directly under directory. A folder
    /// counts only while the data model is known from its mp4 file names. On success the detected
    /// model is stored as well as the dates.
    /// </summary>
    public bool GetRecordsPeriodHdr361_362(CpMainData data, string directory = null)
    {
      bool ret = true;
      DateTime start = DateTime.MaxValue;
      DateTime end = DateTime.MinValue;
      EcDataModel dataModel = EcDataModel.UNDEFINE;

      // A null filter is passed here, and the folder names are then checked by the regular
      // expression below.
      string[] directorypaths = CgDirectoryUtil.GetSubDirectories(directory, null);
      if (directorypaths.Length == 0)
      {
        ret = false;
      }

      if (ret)
      {
        string[] files = new string[]{};

        foreach (string directorypath in directorypaths)
        {
          string directoryName = CgDirectoryUtil.GetDirectoryName(directorypath);
          // For example, 20240305_001 gives 2024-03-05. The year has four digits, so the
          // two-digit-year window set later has no effect on it.
          Match m = Regex.Match(directoryName, @"^((?<year>[0-9]{4})(?<month>[0-9]{2})(?<day>[0-9]{2})_(?<index>[0-9]{3}))$", RegexOptions.IgnoreCase);
          if (!m.Success)
          {
            continue;
          }

          // Entries of the day folder are scanned only until one name matches a known pattern; the
          // break leaves this inner loop at the first match.
          files = CgDirectoryUtil.GetEntries(directorypath);
          foreach (string filepath in files)
          {
            string filename = CgFileUtil.GetFileName(filepath);

            EcDataModel dataModel2 = EcDataModel.UNDEFINE;
            // Every file name is tried against the 361 pattern first, such as 001_142233_N.mp4
            // (index, hhmmss, underscore, one character). If that fails, it is tried against the
            // 362 pattern, such as 001_142233ABC_F.mp4.
            if (dataModel2 == EcDataModel.UNDEFINE || dataModel == EcDataModel.HDR361)
            {
              Match m1 = Regex.Match(filename, @"^((?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})_(?<type>\w{1}).mp4)$", RegexOptions.IgnoreCase);
              if (m1.Success)
              {
                dataModel2 = EcDataModel.HDR361;
                dataModel = dataModel2;
                break;
              }
            }

            if (dataModel2 == EcDataModel.UNDEFINE || dataModel == EcDataModel.HDR362)
            {
              Match m2 = Regex.Match(filename, @"^((?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})(?<type>\w{3}_F).mp4)$", RegexOptions.IgnoreCase);
              if (m2.Success)
              {
                dataModel2 = EcDataModel.HDR362;
                dataModel = dataModel2;
                break;
              }
            }
          }

          // dataModel is declared outside the folder loop. Once any folder has set it, later
          // folders are no longer skipped by this check, even without a matching file.
          if (dataModel == EcDataModel.UNDEFINE)
          {
            continue;
          }


          int year = Convert.ToInt32(m.Groups["year"].ToString());
          int month = Convert.ToInt32(m.Groups["month"].ToString());
          int day = Convert.ToInt32(m.Groups["day"].ToString());

          try
          {
            DateTime date = DateTime.Now;

            CultureInfo culture = new CultureInfo("ja-JP");
            culture.Calendar.TwoDigitYearMax = 2099;

            // The date comes from the folder name, not from the files. A folder with an impossible
            // date such as 20240230 throws here and is ignored.
            date = DateTime.Parse(string.Format("{0}/{1}/{2}", year, month, day), culture);

            if (date.IsOld(start))
            {
              start = date;
            }

            if (end.IsOld(date))
            {
              end = date;
            }
          }
          catch
          {
          }
        }
      }

      if (start.Equals(DateTime.MaxValue))
      {
        ret = false;
      }
      else if (end.Equals(DateTime.MinValue))
      {
        ret = false;
      }

      if (ret)
      {
        data.Start = start;
        data.End = end;
        // Only this period reader records the model. LoadRecords uses it to choose between the 361
        // and 362 viewer loaders.
        data.DataModel = dataModel;
      }
      return ret;
    }

  }

  public partial class CpMainLogic
  {
    /// <summary>
    /// Runs the loaders in a fixed order: viewer layouts first, then the 362/361 viewer loaders
    /// only when DataModel and FolderType match, then the raw layouts. The first loader that
    /// returns true stops the chain. The value returned is that of the last loader run, so it is
    /// true only when some loader succeeded. Each failing loader may overwrite message, so after a
    /// total failure it holds the text from the last loader tried.
    /// </summary>
    public bool LoadRecords(CpMainData data, ref string message)
    {
      bool ret = true;

      bool ret2 = false;
      // ret2 true means this loader succeeded; ret is set false only to skip every later step.
      ret2 = LoadRecordsHdrViewer(data, ref message);
      if (ret2)
      {
        ret = false;
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr963_953Viewer(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        if (data.DataModel == EcDataModel.HDR362 && data.FolderType == EcFolderType.VIEWER_SAVED)
        {
          ret2 = LoadRecordsHdr362Viewer(data, ref message);
          if (ret2)
          {
            ret = false;
          }
        }
      }

      if (ret)
      {
        if (data.DataModel == EcDataModel.HDR361 && data.FolderType == EcFolderType.VIEWER_SAVED)
        {
          ret2 = LoadRecordsHdr361Viewer(data, ref message);
          if (ret2)
          {
            ret = false;
          }
        }

      }


      if (ret)
      {
        // From here on, each raw-layout loader is tried unconditionally until one succeeds, so the
        // order decides which reader claims a folder that several could parse.
        ret2 = LoadRecordsHdr301_701(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr362(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr361(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr953(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr963(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr204(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr103_203(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr852(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr951(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      if (ret)
      {
        ret2 = LoadRecordsHdr352(data, ref message);
        if (ret2)
        {
          ret = false;
        }
      }

      // Returning ret2 rather than ret gives true when the chain stopped on a success, and false
      // after the final loader failed.
      return ret2;
    }

    /// <summary>
    /// Loads records from day folders named yyyymmdd_rrr under the import directory, where rrr is a
    /// route number. Within a folder it reads files named iii_hhmmss_t.MOV, and only folders whose
    /// date is inside data.Start to data.End are read. It returns false when there are no
    /// subfolders or when data ends with no record.
    /// </summary>
    public bool LoadRecordsHdr352(CpMainData data, ref string message)
    {
      bool ret = true;

      string directory = GetImportDirectory(data);
      string[] directoryPaths = CgDirectoryUtil.GetSubDirectories(directory, null);
      if (directoryPaths.Length == 0)
      {
        ret = false;
      }

      if (ret)
      {
        foreach (string directoryPath in directoryPaths)
        {
          string directoryName = CgDirectoryUtil.GetDirectoryName(directoryPath);
          // For example, 20240305_012 gives the date 2024-03-05 and route 12. Folder names not in
          // this form are skipped.
          Match m = Regex.Match(directoryName, @"^(?<year>[0-9]{4})(?<month>[0-9]{2})(?<day>[0-9]{2})_(?<route>[0-9]{3})$", RegexOptions.IgnoreCase);
          if (!m.Success)
          {
            continue;
          }

          int year = Convert.ToInt32(m.Groups["year"].ToString());
          int month = Convert.ToInt32(m.Groups["month"].ToString());
          int day = Convert.ToInt32(m.Groups["day"].ToString());
          int route = Convert.ToInt32(m.Groups["route"].ToString());

          DateTime date = DateTime.Now;
          DateTime dayTime = DateTime.Now;

          // Building the DateTime directly rejects impossible dates by exception, and that folder
          // is then skipped.
          try
          {
            date = new DateTime(year, month, day);
          }
          catch
          {
            continue;
          }

          // The period test uses the folder date only; the file times inside it are not compared
          // with the period.
          if (CcDateTimeUtil.IsIncludePeriod(date, data.Start, data.End))
          {
            string[] files = CgDirectoryUtil.GetEntries(directoryPath);

            foreach (string filePath in files)
            {
              string fileName = CgFileUtil.GetFileName(filePath);
              // For example, 003_142233_N.MOV gives index 3, time 14:22:33 on the folder's date,
              // and type 'N'. The type is passed to CreateRecordData as its byte value, 78.
              Match m2 = Regex.Match(fileName, @"^(?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})_(?<type>\w{1}).MOV$", RegexOptions.IgnoreCase);
              if (!m2.Success)
              {
                continue;
              }

              int index = Convert.ToInt32(m2.Groups["index"].ToString());
              int hour = Convert.ToInt32(m2.Groups["hour"].ToString());
              int minute = Convert.ToInt32(m2.Groups["minute"].ToString());
              int second = Convert.ToInt32(m2.Groups["second"].ToString());
              char[] type = m2.Groups["type"].ToString().ToCharArray();

              try
              {
                dayTime = new DateTime(date.Year, date.Month, date.Day, hour, minute, second);
              }
              catch
              {
                continue;
              }

              string OriginalFilePath = CgFileUtil.JoinPath(directoryPath, fileName);

              IcRecordEntity record = CreateRecordData(OriginalFilePath, dayTime, route, index, (byte)type[0]);

              // A record is kept only if it was built and has at least one option entry.
              // CalcRecord runs before the record is added to RecordList.
              if (CgInstanceUtil.IsNotNull(record) && record.OptionList.Count > 0)
              {
                record.CalcRecord();
                data.RecordList.Add(record);
              }
              else
              {
                // Each failure replaces message, so only the name of the last unreadable file is
                // reported.
                message = string.Format("以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{0}", fileName);
              }
            }
          }
        }
      }

      // This check reads data as a whole, so records added earlier to data also count here.
      if (!data.HasRecord)
      {
        message = "該当するドライブレコーダデータがありませんでした。\n\r";
        ret = false;
      }

      return ret;
    }

    /// <summary>
    /// Loads records from *M.MOV files lying directly in the import directory. Each movie needs a
    /// companion D.ADA file, from which the record is built. The model is taken from the first file
    /// name that yields a defined one, and that model picks the name pattern for all later files.
    /// </summary>
    public bool LoadRecordsHdrViewer(CpMainData data, ref string message)
    {
      bool ret = true;
      string directory = GetImportDirectory(data);

      EcDataModel dataModel = EcDataModel.UNDEFINE;
      string[] files = CgDirectoryUtil.GetFiles(directory, "*M.MOV");
      if (files.Length == 0)
      {
        ret = false;
      }

      if (ret)
      {
        foreach (string filepath in files)
        {
          string filename = CgFileUtil.GetFileName(filepath);
          // GetModelFromFilepath is called again only while the model is still UNDEFINE. After a
          // file fixes the model, later files are read with that model's pattern.
          if (dataModel == EcDataModel.UNDEFINE)
          {
            dataModel = GetModelFromFilepath(filename);

          }

          Match m;
          // HDR951 names start with three type characters, while HDR852, HDR204 and HDR103_203
          // names start with four. Files under any other model are skipped.
          switch (dataModel)
          {
            case EcDataModel.HDR951:
              m = Regex.Match(filename, @"^(?<type>\w{3})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
              break;

            case EcDataModel.HDR852:
            case EcDataModel.HDR204:
            case EcDataModel.HDR103_203:
              m = Regex.Match(filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
              break;

            default:
              continue;
          }


          if (!m.Success)
          {
            continue;
          }

          char[] type = m.Groups["type"].ToString().ToCharArray();
          int year = Convert.ToInt32(m.Groups["year"].ToString());
          int month = Convert.ToInt32(m.Groups["month"].ToString());
          int day = Convert.ToInt32(m.Groups["day"].ToString());
          int hour = Convert.ToInt32(m.Groups["hour"].ToString());
          int minute = Convert.ToInt32(m.Groups["minute"].ToString());
          int second = Convert.ToInt32(m.Groups["second"].ToString());
          int no = Convert.ToInt32(m.Groups["no"].ToString());

          DateTime date = DateTime.Now;

          try
          {
            CultureInfo culture = new CultureInfo("ja-JP");
            culture.Calendar.TwoDigitYearMax = 2099;

            // Unlike the period readers, this parse also takes the time, for example "24/3/5
            // 14:22:33" becomes 2024-03-05 14:22:33. It uses the same 2000–2099 year window.
            date = DateTime.Parse(string.Format("{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second), culture);
          }
          catch
          {
            continue;
          }

          // Only the date part is compared, so every file from a boundary day is included.
          if (CcDateTimeUtil.IsIncludePeriod(date.Date, data.Start, data.End))
          {
            // For example, ...000001M.MOV becomes ...000001D.ADA. Replace acts on every occurrence
            // of M.MOV in the path, and a movie with no such file is skipped.
            string ADAFilePath = filepath.Replace("M.MOV", "D.ADA");
            bool b = CgFileUtil.IsExists(ADAFilePath);
            if (!CgFileUtil.IsExists(ADAFilePath))
            {
              continue;
            }
            // The event type comes from the model and the captured type characters, and is passed
            // to the record builders.
            byte eventType = GetDataType(dataModel, type);
            IcRecordEntity record = CreateRecordDataHdr951_852(ADAFilePath, date, no, eventType);

            // The record is first built with the 951/852 reader. If that leaves no option entries,
            // it is rebuilt with the 204 reader; otherwise it is tagged with the detected model.
            if (CgInstanceUtil.IsNotNull(record) && record.OptionList.Count == 0)
            {
              record = CreateRecordDataHdr204(ADAFilePath, date, no, eventType);
            }
            else
            {
              record.DataModel = dataModel;
            }

            record.MovieFile = filepath;

            // For HDR951 a second movie is looked for by replacing Main with Sub_ and M.MOV with
            // S.MOV in the path. An empty string marks that none exists.
            if (dataModel == EcDataModel.HDR951)
            {
              string subFilepath = filepath.Replace("Main", "Sub_").Replace("M.MOV", "S.MOV");
              if (!CgFileUtil.IsExists(subFilepath))
              {
                subFilepath = "";
              }

              record.SubMovieFile = subFilepath;
            }

            // The same acceptance rule as in LoadRecordsHdr352 applies: the record must be built
            // and have options, then CalcRecord runs before it is added.
            if (CgInstanceUtil.IsNotNull(record) && record.OptionList.Count > 0)
            {
              record.CalcRecord();
              data.RecordList.Add(record);
            }
            else
            {
              message = string.Format("以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{0}", filename);
            }
          }
        }

        // Runs once, after every file has been processed, so it sees all records added in this
        // pass, whatever model was detected.
        SetRouteInfoForHdr951_852(data);
      }

      // Replaces any earlier per-file message with the no-data message when data holds no record
      // at all.
      if (!data.HasRecord)
      {
        message = "該当するドライブレコーダデータがありませんでした。\n\r";
        ret = false;
      }

      return ret;
    }
  }
}
