/*
 * Holds Japanese description strings for the import and export directory settings.
 */
namespace Milavel.Solution.Common.Framework.Definitions
{
  using System;

  public static class CcUIConstUtil
  {
    #region データディレクトリ
      public const String IMPORT_DIR_DISC = "レコードデータの入力元を指定します。";
    public const String EXPORT_DIR_DISC = "データの保存先を指定します。";
    #endregion
  }
}
