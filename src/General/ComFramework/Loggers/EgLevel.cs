/*
 * Log levels numbered from 0 Off to 4 Debug, with Sql between Error and Debug.
 */
namespace Milavel.General.ComFramework.Loggers
{
  public enum EgLevel
  {
    Off = 0,

    Fatal = 1,

    Error = 2,

    Sql = 3,

    Debug = 4,
  }
}
