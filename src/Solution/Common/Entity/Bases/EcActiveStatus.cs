/*
 * COM-visible filter with values 10, 20 and 30. No member is 0, so a default value matches no
 * member.
 */
namespace Milavel.Solution.Common.Entity.Bases
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// 有効無効ステータス
  /// </summary>
  [ComVisible( true )]
  public enum EcActiveStatus
  {
    All = 10,

    ActiveOnly = 20,

    InactiveOnly = 30,
  }
}
