using System.Text;

namespace Milavel.General.ComFramework.Utils
{
  /// <summary>
  /// Bytes to hexadecimal text.
  /// </summary>
  public static class CgHexUtil
  {
    #region 変換メソッド

    /// <summary>
    /// Two lower-case digits a byte, no separator.
    /// </summary>
    public static string ToString(byte[] value)
    {
      StringBuilder builder = new StringBuilder(value.Length * 2);
      foreach (byte item in value)
      {
        builder.Append(item.ToString("x2"));
      }
      return builder.ToString();
    }

    #endregion
  }
}
