/*
 * Lists five database engine kinds with fixed values 0 through 4.
 */
namespace Milavel.General.ComFramework.Databases
{
  public enum EgDbKind
  {
    SqlServer = 0,

    SqlServerCompact = 1,

    OleDb = 2,

    SqLite = 3,

    PostgreSql = 4,
  }
}
