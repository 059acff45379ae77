using System;

namespace Milavel.General.ComFramework.Utils
{
  /// <summary>
  /// Numeric rounding.
  /// </summary>
  public static class CgNumericUtil
  {
    #region 変換メソッド

    /// <summary>
    /// Rounds toward zero at the given number of decimal digits.
    /// </summary>
    public static double ToRoundDown(double value, int digits)
    {
      double scale = Math.Pow(10, digits);
      return Math.Truncate(value * scale) / scale;
    }

    #endregion
  }
}
