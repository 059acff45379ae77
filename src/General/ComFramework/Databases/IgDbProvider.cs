/*
 * Declares a factory for ADO.NET objects: a connection, a command, a parameter, and a
 * DbDataAdapter built around a given command.
 */
namespace Milavel.General.ComFramework.Databases
{
  using System.Data;
  using System.Data.Common;

  public interface IgDbProvider
  {
    IDbConnection CreateConnection();
    IDbCommand CreateCommand();
    IDbDataParameter CreateParameter();
    DbDataAdapter CreateAdapter( IDbCommand command );
  }
}
