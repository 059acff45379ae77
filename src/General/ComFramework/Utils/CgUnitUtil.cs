/*
 * Numeric conversions for progress percentages and lengths. Percentages are rounded down by
 * CgNumericUtil.ToRoundDown and clamped to 0 to 100, and the section overloads squeeze a 0 to 100
 * value into one of several equal bands. Length conversions go through inches: ToInch, ToInch001
 * and ToMillimeter switch on the source unit, pixels use dots per inch, and the RectangleF
 * overloads use the horizontal dpi for X and Width and the vertical dpi for Y and Height. Units a
 * switch does not list are reported through CgDebugUtil and returned unchanged.
 */
using System.Drawing;

namespace Milavel.General.ComFramework.Utils
{
  public static class CgUnitUtil
  {
    #region 変換メソッド - パーセンテージ変換メソッド

    /// <summary>
    /// 指定セクション内の割合に変換します。
    /// </summary>
    /// <param name="sectionCount">セクション数</param>
    /// <param name="section">セクション番号</param>
    /// <param name="value">0～100であること</param>
    public static int ToPercentageWithSection(int sectionCount, int section, int value)
    {
      var sizePerSection = 100.0 / sectionCount;
      var leftPer = sizePerSection * section;
      var rightPer = sizePerSection * (section + 1);

      // rightPer - leftPer equals sizePerSection, so the result reduces to leftPer + value /
      // sectionCount; with 4 sections, section 1 and value 50 that is 25 + 12.5 = 37.5, rounded
      // down to 37.
      var per = ((double)value) / sectionCount / (rightPer - leftPer);
      per = leftPer + (per * sizePerSection);
      per = CgNumericUtil.ToRoundDown(per, 0);

      // Clamping keeps a value outside 0 to 100 or a section index past the last band within 0 to
      // 100.
      per = per < 0 ? 0 : per;
      per = per > 100 ? 100 : per;
      return (int)per;
    }

    public static int ToPercentageWithSection(int sectionCount, int section, int max, int value)
    {
      // The value is first made a 0 to 100 share of max, then placed within the section.
      var percentage = ToPercentage(max, value);
      percentage = ToPercentageWithSection(sectionCount, section, percentage);

      return percentage;
    }

    /// <summary>
    /// 0～valueを0～100の割合に変換します。
    /// </summary>
    public static int ToPercentage(int max, int value)
    {
      return ToPercentage((double)max, (double)value);
    }

    /// <summary>
    /// 0～valueを0～100の割合に変換します。
    /// </summary>
    public static int ToPercentage(double max, double value)
    {
      var per = 100;
      // Falls back to 100 when max is not positive or value exceeds max; otherwise 50 of 200 gives
      // 25, and a negative value clamps to 0.
      if (max > 0 && value <= max)
      {
        double roundValue = value / max * 100;
        // Rounding down means 99.9 reports as 99, so 100 is reached only when value equals max.
        roundValue = CgNumericUtil.ToRoundDown(roundValue, 0);

        roundValue = roundValue < 0 ? 0 : roundValue;
        roundValue = roundValue > 100 ? 100 : roundValue;

        per = (int)roundValue;
      }

      return per;
    }

    public static int ToPercentage(int min, int max, int value)
    {
      return ToPercentage((double)min, (double)max, (double)value);
    }

    public static int ToPercentage(double min, double max, double value)
    {
      var dif = max - min;
      var per = 100;
      // Values at or beyond the ends give 0 or 100 directly; between them, min 10, max 30 and
      // value 25 give 15 / 20 * 100 = 75.
      if (value <= min)
      {
        per = 0;
      }
      else if (value >= max)
      {
        per = 100;
      }
      else if (dif > 0)
      {
        var roundValue = ((value - min) / dif) * 100;
        roundValue = CgNumericUtil.ToRoundDown(roundValue, 0);

        roundValue = roundValue < 0 ? 0 : roundValue;
        roundValue = roundValue > 100 ? 100 : roundValue;

        per = (int)roundValue;
      }

      return per;
    }

    #endregion

    #region 変換メソッド - インチ変換メソッド

    /// <summary>
    /// Millimetres per inch, millimetres per hundredth of an inch, and centimetres per inch.
    /// </summary>
    const float _MILIMETER_PER_INCH = 25.4f;
    const float _MILIMETER_PER_INCH001 = 0.254f;
    const float _CENTIMETER_PER_INCH = 2.54f;

    /// <summary>
    /// インチに変換する
    /// </summary>
    public static double ToInch(EgLengthUnit unit, double value)
    {
      // dpi is passed as 1, so pixel values come back unchanged as inches.
      return ToInch(unit, value, 1);
    }

    /// <summary>
    /// インチに変換する
    /// </summary>
    public static double ToInch(EgLengthUnit unit, double value, int dpi)
    {
      double ret = value;

      // Inch is not listed, so inch input reaches default, which reports an unhandled case and
      // returns the value unchanged.
      switch (unit)
      {
        case EgLengthUnit.Inch001:
          ret = (value / 100);
          break;
        case EgLengthUnit.Milimeter:
          ret = (value / _MILIMETER_PER_INCH);
          break;
        case EgLengthUnit.Centimeter:
          ret = (value / _CENTIMETER_PER_INCH);
          break;
        case EgLengthUnit.Pixel:
          // E.g. 300 pixels at 150 dpi give 2 inches.
          ret = (value / dpi);
          break;
        default:
          const string className = "CgUnitUtil";
          const string methodName = "ToInch()";
          CgDebugUtil.WriteUnhandledCase(className, methodName, unit.ToString());
          break;
      }
      return ret;
    }

    /// <summary>
    /// 指定された長方形をインチに変換します。
    /// </summary>
    public static RectangleF ToInch(EgLengthUnit unit, RectangleF rectangle)
    {
      return ToInch(unit, rectangle, 1, 1);
    }

    /// <summary>
    /// 指定された長方形をインチに変換します。
    /// </summary>
    public static RectangleF ToInch(EgLengthUnit unit, RectangleF rectangle, int dpiX, int dpiY)
    {
      var x = (float)ToInch(unit, rectangle.X, dpiX);
      var y = (float)ToInch(unit, rectangle.Y, dpiY);
      var width = (float)ToInch(unit, rectangle.Width, dpiX);
      var height = (float)ToInch(unit, rectangle.Height, dpiY);

      return new RectangleF(x, y, width, height);
    }

    #endregion

    #region 変換メソッド - インチ変換メソッド 1/100

    /// <summary>
    /// インチに変換する
    /// </summary>
    public static double ToInch001(EgLengthUnit unit, double value)
    {
      return ToInch001(unit, value, 1);
    }

    /// <summary>
    /// インチに変換する
    /// </summary>
    public static double ToInch001(EgLengthUnit unit, double value, int dpi)
    {
      double ret = value;

      switch (unit)
      {
        case EgLengthUnit.Inch:
          ret = (value * 100);
          break;
        case EgLengthUnit.Milimeter:
          // E.g. 25.4 mm / 0.254 gives 100 hundredths; Inch001 and other unlisted units reach
          // default and are returned unchanged.
          ret = (value / _MILIMETER_PER_INCH001);
          break;
        case EgLengthUnit.Pixel:
          ret = (ToInch(unit, value, dpi) * 100);
          break;
        default:
          const string className = "CgUnitUtil";
          const string methodName = "ToInch001";
          CgDebugUtil.WriteUnhandledCase(className, methodName, unit.ToString());
          break;
      }
      return ret;
    }

    /// <summary>
    /// 指定された長方形をインチに変換します。
    /// </summary>
    public static RectangleF ToInch001(EgLengthUnit unit, RectangleF rectangle)
    {
      return ToInch001(unit, rectangle, 1, 1);
    }

    /// <summary>
    /// 指定された長方形をインチに変換します。
    /// </summary>
    public static RectangleF ToInch001(EgLengthUnit unit, RectangleF rectangle, int dpiX, int dpiY)
    {
      var x = (float)ToInch001(unit, rectangle.X, dpiX);
      var y = (float)ToInch001(unit, rectangle.Y, dpiY);
      var width = (float)ToInch001(unit, rectangle.Width, dpiX);
      var height = (float)ToInch001(unit, rectangle.Height, dpiY);

      return new RectangleF(x, y, width, height);
    }

    #endregion

    #region 変換メソッド - ミリ変換メソッド

    /// <summary>
    /// ミリに変換します。
    /// </summary>
    public static double ToMillimeter(EgLengthUnit unit, double value)
    {
      return ToMillimeter(unit, value, 1);
    }

    /// <summary>
    /// ミリに変換します。
    /// </summary>
    public static double ToMillimeter(EgLengthUnit unit, double value, int dpi)
    {
      double ret = value;

      switch (unit)
      {
        case EgLengthUnit.Inch:
          ret = (value * _MILIMETER_PER_INCH);
          break;
        case EgLengthUnit.Inch001:
          // Hundredths of an inch to millimetres: 100 * 0.254 gives 25.4.
          ret = (value * _MILIMETER_PER_INCH001);
          break;
        case EgLengthUnit.Pixel:
          // Pixels go to inches by dpi first, so 96 pixels at 96 dpi give 1 inch, or 25.4 mm.
          ret = (ToInch(unit, value, dpi) * _MILIMETER_PER_INCH);
          break;
        default:
          const string className = "CgUnitUtil";
          const string methodName = "ToMillimeter()";
          CgDebugUtil.WriteUnhandledCase(className, methodName, unit.ToString());
          break;
      }
      return ret;
    }

    /// <summary>
    /// 指定された長方形をミリに変換します。
    /// </summary>
    public static RectangleF ToMillimeter(EgLengthUnit unit, RectangleF rectangle)
    {
      return ToMillimeter(unit, rectangle, 1, 1);
    }

    /// <summary>
    /// 指定された長方形をミリに変換します。
    /// </summary>
    public static RectangleF ToMillimeter(EgLengthUnit unit, RectangleF rectangle, int dpiX, int dpiY)
    {
      var x = (float)ToMillimeter(unit, rectangle.X, dpiX);
      var y = (float)ToMillimeter(unit, rectangle.Y, dpiY);
      var width = (float)ToMillimeter(unit, rectangle.Width, dpiX);
      var height = (float)ToMillimeter(unit, rectangle.Height, dpiY);

      return new RectangleF(x, y, width, height);
    }

    #endregion

    #region 変換メソッド - ピクセル変換メソッド

    /// <summary>
    /// ピクセルに変換する
    /// </summary>
    public static double ToPixel(EgLengthUnit unit, double value, int dpi)
    {
      // Goes through inches and then scales by dpi, so 25.4 mm at 96 dpi gives 96 pixels, and
      // pixel input comes back as the same value.
      return ToInch(unit, value, dpi) * dpi;
    }

    /// <summary>
    /// 指定された長方形をピクセルに変換します。
    /// </summary>
    public static RectangleF ToPixel(EgLengthUnit unit, RectangleF rectangle, int dpiX, int dpiY)
    {
      // The inch value is cast to float before it is multiplied by the dpi.
      var x = (float)ToInch(unit, rectangle.X, dpiX) * dpiX;
      var y = (float)ToInch(unit, rectangle.Y, dpiY) * dpiY;
      var width = (float)ToInch(unit, rectangle.Width, dpiX) * dpiX;
      var height = (float)ToInch(unit, rectangle.Height, dpiY) * dpiY;

      return new RectangleF(x, y, width, height);
    }

    #endregion
  }
}
