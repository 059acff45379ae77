using System;
using System.Globalization;

namespace Milavel.General.ComFramework.Utils
{
  /// <summary>
  /// Date and time to text by the formats of EgDateTimeFormat and EgTimeSpanFormat, with the
  /// separators the format names, whatever the culture.
  /// </summary>
  public static class CgDateTimeUtil
  {
    #region 変換メソッド

    public static string ToString(DateTime value, EgDateTimeFormat format)
    {
      switch (format)
      {
        case EgDateTimeFormat.YYMMDD:
          return value.ToString("yyMMdd", CultureInfo.InvariantCulture);
        case EgDateTimeFormat.YYYY2MM2DD:
          return value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        case EgDateTimeFormat.YYYY1MM1DD_24HH6MM6SS:
          return value.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        case EgDateTimeFormat.YYYY2MM2DD_24HH6MM6SS:
          return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        case EgDateTimeFormat.HH6MM:
          return value.ToString("HH:mm", CultureInfo.InvariantCulture);
        default:
          CgDebugUtil.WriteUnhandledCase("CgDateTimeUtil", "ToString(DateTime)", format);
          return value.ToString();
      }
    }

    /// <summary>
    /// Hours count past 24 rather than roll into days.
    /// </summary>
    public static string ToString(TimeSpan value, EgTimeSpanFormat format)
    {
      string hours = ((int)value.TotalHours).ToString("00");
      switch (format)
      {
        case EgTimeSpanFormat.HH6MM6SS:
          return string.Format("{0}:{1:00}:{2:00}", hours, value.Minutes, value.Seconds);
        default:
          return string.Format("{0}:{1:00}", hours, value.Minutes);
      }
    }

    #endregion
  }
}
