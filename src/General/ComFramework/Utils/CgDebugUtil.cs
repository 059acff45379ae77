using System;
using System.Diagnostics;

namespace Milavel.General.ComFramework.Utils
{
  /// <summary>
  /// Helpers for cases a method does not handle.
  /// </summary>
  public static class CgDebugUtil
  {
    #region 例外メソッド

    /// <summary>
    /// Returns the exception that reports the process as unsupported by the subject; the caller
    /// throws it.
    /// </summary>
    public static Exception ThrowUnsupported(string subject, string process)
    {
      return new NotSupportedException(string.Format("{0}.{1} is not supported.", subject, process));
    }

    public static Exception ThrowUnsupported(object subject, string process)
    {
      return ThrowUnsupported(subject.GetType().Name, process);
    }

    #endregion

    #region 出力メソッド

    /// <summary>
    /// Writes an unhandled switch case to the debug output.
    /// </summary>
    public static void WriteUnhandledCase(string className, string methodName, object value)
    {
      Debug.WriteLine(string.Format("{0}.{1}: unhandled case {2}", className, methodName, value));
    }

    #endregion
  }
}
