/*
 * Holds Japanese message text for program errors and database errors.
 */
namespace Milavel.General.ComFramework.Definitions
{
  using System;

  public static class CgMsgUtil
  {
    /// <summary>
    /// The {0} placeholder takes one argument when the text is passed to String.Format.
    /// </summary>
    public const String PROGRAM_ERROR_NOT_HANDLED_CASE = "処理されないケース({0})です。";
    public const String PROGRAM_EXCEPTION_NOT_SUPPORTED = "未サポートのため呼び出せません。";
    public const String PROGRAM_EXCEPTION_MUST_OVERRIDE = "派生クラスで必ずオーバーライドして下さい。";
    public const String DB_EXCEPTION_DUPLICATION = "一意制約違反です。";
  }
}
