/*
 * Holds database constants: on/off byte flags, yes/no signed flags, the lowest key number and an
 * SQL indent width.
 */
namespace Milavel.Solution.Common.Framework.Definitions
{
  using System;

  public static class CcDbConstUtil
  {
    #region フラグオンオフ

    public const Byte ON = 1;
    public const Byte OFF = 0;

    #endregion

    #region フラグビットフィールド

    /// <summary>
    /// YES is -1, which sets all eight bits of an SByte, unlike ON, which is 1.
    /// </summary>
    public const SByte YES = -1;
    public const SByte NO = 0;

    #endregion

    #region キー番号

    public const Int32 KEY_MIN = 1;

    #endregion

    #region ＳＱＬ整形文字列

    public const Int32 SQL_INDENT_SIZE = 24;

    #endregion
  }
}
