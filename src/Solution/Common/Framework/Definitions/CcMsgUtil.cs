/*
 * Holds Japanese messages for configuration load and save failures, each with a {0} slot after two
 * CRLF line breaks.
 */
namespace Milavel.Solution.Common.Framework.Definitions
{
  using System;

  public static class CcMsgUtil
  {
    #region 構成ファイル

    public const String CONFIGURATION_LOAD_FAILED = "以下の構成ファイルが読み込めませんでした。\r\n\r\n{0}";
    public const String CONFIGURATION_SAVE_FAILED = "以下の構成ファイルが保存できませんでした。\r\n\r\n{0}";

    #endregion
  }
}
