/*
 * COM-visible request kind. None is 0, so it is what an unassigned value reads as.
 */
namespace Milavel.Solution.Common.Entity.Bases
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// エンティティ要求
  /// </summary>
  [ComVisible( true )]
  public enum EcEntityRequest
  {
    None = 0,

    Insert = 1,

    Update = 2,

    Delete = 3,
  }
}
