/*
 * COM-visible sort direction with values 10 and 20. No member is 0, so a default value matches
 * neither.
 */
namespace Milavel.Solution.Common.Entity.Bases
{
  using System.Runtime.InteropServices;

  [ComVisible( true )]
  public enum EcOrderByDirection
  {
    Ascending = 10,
    Descending = 20,
  }
}
