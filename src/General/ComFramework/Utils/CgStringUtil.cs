 /*
  * Static string checks and conversions used for input validation. Most validators first test IsNE
  * and return the caller's isAllow flag for null, empty or whitespace-only input, then apply a
  * length limit through IsLength and a character or pattern rule; numeric range checks parse
  * through CgConvertUtil with a sentinel default for unparsable text. Conversion helpers return
  * null instead of throwing when the underlying call fails, and the full-width and half-width
  * conversions call the Windows LCMapString function.
  */
 using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;

namespace Milavel.General.ComFramework.Utils
{
  public static class CgStringUtil
  {
    #region 判定メソッド

    public static bool IsEmpty(string target)
    {
      return IsEmpty(target, true);
    }

    public static bool IsEmpty(string target, bool isTrim)
    {
      // Null is not empty here; only IsNE treats null as blank. With isTrim, "  " counts as empty.
      if (target != null)
      {
        if (isTrim)
        {
          return (target.Trim() == "") ? true : false;
        }
        else
        {
          return (target == "") ? true : false;
        }
      }

      return false;
    }

    public static bool IsNE(string target)
    {
      return IsNE(target, true);
    }

    public static bool IsNE(string target, bool isTrim)
    {
      if (target == null || IsEmpty(target, isTrim))
      {
        return true;
      }
      return false;
    }

    public static bool IsEquals(string string1, string string2)
    {
      return IsEquals(string1, string2, false);
    }

    public static bool IsEquals(string string1, string string2, bool ignoreCase)
    {
      // string.Compare uses the current culture, and two nulls compare equal, so IsEquals(null,
      // null) is true.
      return string.Compare(string1, string2, ignoreCase) == 0;
    }

    public static bool IsMatched(string target, Encoding encoding, int startIndex, int length, string match)
    {
      // Cuts bytes, not characters, so startIndex and length are byte positions in the given
      // encoding; the piece is trimmed before a case-sensitive comparison.
      var part = Substring(target, encoding, startIndex, length);
      if (!CgInstanceUtil.IsNull(part))
      {
        part = part.Trim();
        return IsEquals(part, match);
      }

      return false;
    }

    public static bool IsLetter(string target, long maxLength, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      // Length is counted in UTF-16 chars with a minimum of 0.
      if (!IsLength(target, 0, maxLength, isAllow))
      {
        return false;
      }

      var chars = target.ToCharArray();
      foreach (var c1 in chars)
      {
        // Only ASCII A-Z and a-z pass; accented or full-width letters fail.
        if (c1 < 'A' || 'Z' < c1)
        {
          if (c1 < 'a' || 'z' < c1)
          {
            return false;
          }
        }
      }

      return true;
    }

    public static bool IsDigit(string target, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      var chars = target.ToCharArray();
      foreach (var c1 in chars)
      {
        // Only ASCII 0-9 pass, so a sign or decimal point fails, e.g. "-1" or "1.5".
        if (c1 < '0' || '9' < c1)
        {
          return false;
        }
      }
      return true;
    }

    public static bool IsDigit(string target, long maxLength, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      if (!IsLength(target, 0, maxLength, isAllow))
      {
        return false;
      }

      var chars = target.ToCharArray();
      foreach (var c1 in chars)
      {
        if (c1 < '0' || '9' < c1)
        {
          return false;
        }
      }

      return true;
    }

    public static bool IsLetDig(string target, long maxLength, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      if (!IsLength(target, 0, maxLength, isAllow))
      {
        return false;
      }

      var chars = target.ToCharArray();
      foreach (var c1 in chars)
      {
        if (c1 < 'A' || 'Z' < c1)
        {
          if (c1 < 'a' || 'z' < c1)
          {
            if (c1 < '0' || '9' < c1)
            {
              return false;
            }
          }
        }
      }
      return true;
    }

    public static bool IsLetDigSym(string target, long maxLength, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      if (!IsLength(target, 0, maxLength, isAllow))
      {
        return false;
      }

      var chars = target.ToCharArray();
      foreach (var c1 in chars)
      {
        // Printable ASCII 32 to 126, space included; tabs, newlines and non-ASCII characters fail.
        if (c1 < 32 || 126 < c1)
        {
          return false;
        }
      }
      return true;
    }

    public static bool IsMailAddress(string target, long maxLength, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      if (!IsLength(target, 0, maxLength, isAllow))
      {
        return false;
      }

      const string regEx = @"\A\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\z";
      var regExObj = new Regex(regEx);
      return regExObj.IsMatch(target);
    }

    public static bool IsIPAddress(string target, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      // Splits on dots only, and exactly four parts are required, so "10.0.0" fails.
      var parts = target.Split(new char[] { '.' });

      if (CgInstanceUtil.IsNull(parts))
      {
        return false;
      }

      if (parts.Length != 4)
      {
        return false;
      }

      for (var i = 0; i < parts.Length; i++)
      {
        var min = 0;
        var max = 255;
        if (i == (parts.Length - 1))
        {
          min = 1;
          max = 254;
        }
        if (!IsRange(parts[i], min, max, false))
        {
          return false;
        }
      }

      return true;
    }

    public static bool IsYYYYMMDD(string target, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      // Valid when CgConvertUtil.ToDateTime yields anything other than its DateTime.MinValue
      // default.
      var dateTime = CgConvertUtil.ToDateTime(target, DateTime.MinValue);
      return (dateTime != DateTime.MinValue);
    }

    public static bool IsMixedLetDig(string target, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      bool isMixedLetDig = IsNE(target) ? false : true;
      if (isMixedLetDig)
      {
        bool isDigit = false;
        bool isLetter = false;
        var chars = target.ToCharArray();

        // Other characters are ignored, so "ab12!" passes while "abc" or "123" fail.
        foreach (var c1 in chars)
        {
          if ('0' <= c1 && c1 <= '9')
          {
            isDigit = true;
          }

          if (('a' <= c1 && c1 <= 'z') || ('A' <= c1 && c1 <= 'Z'))
          {
            isLetter = true;
          }
        }
        isMixedLetDig = isLetter && isDigit;
      }

      return isMixedLetDig;
    }

    public static bool IsUrl(string target, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      // The scheme must be http, https or ftp followed by :// and at least one allowed character;
      // spaces or any character outside the class fail the match.
      var rex = new Regex(@"\A(https?|ftp)(:\/\/[-_.!~*\'()a-zA-Z0-9;\/?:\@&=+\$,%#]+)\z");
      var mc = rex.Match(target);
      return mc.Success;
    }

    #endregion

    #region 判定メソッド - 範囲チェック

    public static bool IsRange(string target, int minimum, int maximum, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      // Unparsable text becomes int.MinValue, which fails any range whose minimum is higher.
      var compare = CgConvertUtil.ToInt(target, int.MinValue);
      if (minimum <= compare && compare <= maximum)
      {
        return true;
      }

      return false;
    }

    public static bool IsRange(string target, long minimum, long maximum, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      var compare = CgConvertUtil.ToLong(target, long.MinValue);
      if (minimum <= compare && compare <= maximum)
      {
        return true;
      }

      return false;
    }

    public static bool IsRange(string target, double minimum, double maximum, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      // NaN marks unparsable text and fails before the range test.
      var compare = CgConvertUtil.ToDouble(target, double.NaN);
      if (!double.IsNaN(compare))
      {
        if (minimum <= compare && compare <= maximum)
        {
          return true;
        }
      }

      return false;
    }

    public static bool IsRange(string target, decimal minimum, decimal maximum, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      var compare = CgConvertUtil.ToDecimal(target, decimal.MinValue);
      if (minimum <= compare && compare <= maximum)
      {
        return true;
      }

      return false;
    }

    public static bool IsRange(string target, double minimum, double maximum, long digitPlace, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      var compare = CgConvertUtil.ToDouble(target, double.NaN);
      if (!double.IsNaN(compare))
      {
        if (minimum <= compare && compare <= maximum)
        {
          var count = 0;
          var compareString = CgConvertUtil.ToString(compare);
          // Decimal places are counted from the text form of the parsed number, so if it renders
          // as "1.25" the count is 2 and digitPlace 1 rejects it; text without "." counts as 0.
          var idx = compareString.IndexOf(".");
          if (0 <= idx)
          {
            compareString = compareString.Substring(idx + 1);
            count = compareString.Length;
          }

          return (count <= digitPlace);
        }
      }

      return false;
    }

    public static bool IsRange(string target, decimal minimum, decimal maximum, long digitPlace, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      // Unparsable text becomes decimal.MinValue and fails any range with a higher minimum.
      var compare = CgConvertUtil.ToDecimal(target, decimal.MinValue);
      if (minimum <= compare && compare <= maximum)
      {
        var count = 0;
        var compareString = CgConvertUtil.ToString(compare);
        var idx = compareString.IndexOf(".");
        if (0 <= idx)
        {
          compareString = compareString.Substring(idx + 1);
          count = compareString.Length;
        }

        return (count <= digitPlace);
      }

      return false;
    }

    #endregion

    #region 判定メソッド - バイト長チェック

    public static bool IsLength(string target, long minLength, long maxLength, bool isAllow)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      // Counts UTF-16 chars, not bytes; IsByteLength handles byte limits.
      var length = target.Length;
      if (minLength <= length && length <= maxLength)
      {
        return true;
      }

      return false;
    }

    public static bool IsByteLength(string target, long minLength, long maxLength, bool isAllow)
    {
      // Encoding.Default depends on the runtime and system settings, so the same text can give
      // different byte counts.
      var ret = IsByteLength(target, minLength, maxLength, isAllow, Encoding.Default);
      return ret;
    }

    public static bool IsByteLength(string target, long minLength, long maxLength, bool isAllow, Encoding encoding)
    {
      if (IsNE(target))
      {
        return isAllow;
      }

      // E.g. "あ" is 3 bytes in UTF-8, so maxLength 2 rejects it.
      var length = encoding.GetByteCount(target);
      if (minLength <= length && length <= maxLength)
      {
        return true;
      }

      return false;
    }

    #endregion

    #region 変換メソッド - 文字列取得メソッド

    public static string Substring(string target, int startIndex, int length)
    {
      string ret = null;
      try
      {
        // Any failure, such as a range past the end or a null target, returns null.
        ret = target.Substring(startIndex, length);
      }
      catch (Exception)
      {
        ret = null;
      }
      return ret;
    }

    public static string Substring(string target, Encoding encoding, int startIndex, int length)
    {
      string ret = null;
      byte[] targetBytes = null;
      byte[] dstBytes = null;
      try
      {
        targetBytes = encoding.GetBytes(target);

        //切出し
        var offset = 0;
        // The result always decodes length bytes; positions past the end of the source stay zero,
        // so "ABC" in ASCII with startIndex 1 and length 4 gives "BC" plus two '\0' characters. A
        // negative startIndex or length throws inside the try and yields null, and a cut through a
        // multibyte character decodes by the encoding's fallback.
        dstBytes = new byte[length];

        for (var i = 0; i < length; i++)
        {
          offset = i + startIndex;
          if (offset < targetBytes.Length)
          {
            dstBytes[i] = targetBytes[offset];
          }
        }
        ret = encoding.GetString(dstBytes);
      }
      catch (Exception)
      {
        ret = null;
      }
      finally
      {
        targetBytes = null;
        dstBytes = null;
      }
      return ret;
    }

    #endregion

    #region 変換メソッド - 16進文字列取得メソッド

    public static string ToHexString(string target, Encoding encoding)
    {
      string ret = null;
      byte[] buff = null;
      try
      {
        buff = encoding.GetBytes(target);
        for (var i = 0; i < buff.Length; i++)
        {
          // "X2" keeps each byte at two digits, so byte 0x0A gives "0A" and 0x1A gives "1A". An
          // empty string yields null, not "".
          ret += buff[i].ToString("X2");
        }
      }
      catch (Exception)
      {
        ret = null;
      }
      finally
      {
        buff = null;
      }
      return ret;
    }

    #endregion

    #region 変換メソッド - 全角／半角

    public static string ConvertLCMap(EgLCMapTypes lcMapTypes, string target)
    {
      var cultureInfo = Thread.CurrentThread.CurrentCulture;
      return ConvertLCMap(cultureInfo, lcMapTypes, target);
    }

    public static string ConvertLCMap(CultureInfo cultureInfo, EgLCMapTypes lcMapTypes, string target)
    {
      string ret = null;
      // The buffer allows a result up to twice the source length, and LCMapString's return value
      // is used as the count of characters written; a null target throws here, which ToWide and
      // ToHalf turn into null.
      var buff = new char[target.Length * 2];

      // lcMapTypes is passed as the raw mapping flags and the culture's LCID as the locale.
      var ptr = CgStringUtil.Win32.LCMapString(cultureInfo.LCID, (uint)lcMapTypes,
        target, target.Length, buff, buff.Length);
      if (ptr < 0)
      {
        ret = null;
      }
      else
      {
        ret = new String(buff, 0, ptr);
      }
      return ret;
    }

    public static string ToWide(string target)
    {
      string ret = null;
      try
      {
        ret = ConvertLCMap(EgLCMapTypes.Wide, target);
      }
      catch (Exception)
      {
        ret = null;
      }
      return ret;
    }

    public static string ToHalf(string target)
    {
      string ret = null;
      try
      {
        ret = ConvertLCMap(EgLCMapTypes.Half, target);
      }
      catch (Exception)
      {
        ret = null;
      }
      return ret;
    }

    #endregion

    #region 全角判定用

    /// <summary>
    /// P/Invoke into kernel32 with Unicode marshalling, so these conversions run only on Windows.
    /// </summary>
    private static class Win32
    {
      [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "LCMapString", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
      extern public static int LCMapString(int Locale, uint dwMapFlags,
        string lpSrcStr, int cchSrc,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] char[] lpDestStr, int cchDest);
    }

    #endregion
  }
}
