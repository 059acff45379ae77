/*
 * Declares a disposable holder of one IDbConnection and one current IDbTransaction. Each is
 * exposed beside a Boolean flag for its state. The connection is opened with or without a
 * connection string, and the transaction is begun with or without an IsolationLevel.
 */
namespace Milavel.General.ComFramework.Databases
{
  using System;
  using System.Data;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgDbConnector : IgDisposable
  {
    #region プロパティー

    Boolean IsOpened { get; }

    IDbConnection Connection { get; }

    Boolean IsTransacted { get; }

    IDbTransaction Transaction { get; }

    #endregion

    #region メソッド

    IDbConnection Open();
    IDbConnection Open( String connectionString );
    void Close();
    IDbTransaction BeginTransaction();
    IDbTransaction BeginTransaction( IsolationLevel isolationLevel );
    void Commit();
    void Rollback();

    #endregion
  }
}
