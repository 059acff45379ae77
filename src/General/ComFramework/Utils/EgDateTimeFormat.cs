/*
 * Lists 32 named date and time layouts with values 0 through 31. They range from full date and
 * time with fractions of a second, through date-only and time-only layouts, to single fields such
 * as Day and DayOfWeek.
 */
namespace Milavel.General.ComFramework.Utils
{
  public enum EgDateTimeFormat
  {
    YYYY2MM2DD_24HH6MM6SS = 0,
    YYYY2MM2DD_24HH6MM6SSpFFF = 1,
    YYYY2MM2DD = 2,
    YY2MM2DD = 3,
    YYYY1MM1DD_24HH6MM6SS = 4,
    YYYY1MM1DD_24HH6MM6SSpFFF = 5,
    YYYY1MM1DD = 6,
    YY1MM1DD = 7,
    YYMMDD = 8,
    YYYYMMDD = 9,
    YYYYMM = 10,
    YYYYMMDDHHMMSS = 11,
    YYYYMMDD1HHMMSS = 12,
    YYYYMMDD_HHMMSS = 13,
    YYYYMMDDHHMMSSFFF = 14,
    YYYYMMDD1HHMMSS1FFF = 15,
    YYYYMMDD_HHMMSS_FFF = 16,
    YYMMDD1HHMMSS = 17,
    YYMMDD_HHMMSS = 18,
    YYYYdMMdDD_24HH_MM_SS = 19,
    YYYY年MM月 = 20,
    HH6MM6SS = 21,
    HH6MM6SSpFFF = 22,
    MM6SSpFFF = 23,
    SSpFFF = 24,
    SSpF = 25,
    SS = 26,
    FFF = 27,
    HH6MM = 28,
    HHMM = 29,
    Day = 30,
    DayOfWeek = 31,
  }
}
