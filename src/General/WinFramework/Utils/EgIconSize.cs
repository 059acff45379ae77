/*
 * Lists two icon sizes, with Large as 0 and Small as 1.
 */
namespace Milavel.General.WinFramework.Utils
{
  public enum EgIconSize
  {
    Large = 0,
    Small = 1,
  }
}
