/*
 * COM-visible outcome. None is 0, so an unassigned result reads as None, and the other four
 * members name specific conditions.
 */
namespace Milavel.Solution.Common.Entity.Bases
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// エンティティ実行結果
  /// </summary>
  [ComVisible( true )]
  public enum EcEntityResult
  {
    None = 0,

    DataDuplicated = 1,

    DataDeleted = 2,

    DataUsed = 3,

    TagUsed = 4,
  }
}
