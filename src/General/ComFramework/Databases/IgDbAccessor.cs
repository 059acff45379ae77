/*
 * Declares a disposable SQL executor with four result shapes: a filled DataTable, a forward-only
 * IDataReader, a single scalar Object, or an Int32 count. Each shape has an overload that takes
 * parameters as a List of name-value pairs. A List keeps the given order and does not reject
 * duplicate names. Every shape except the scalar also has a stored-procedure variant that takes a
 * procedure name in place of SQL text.
 */
namespace Milavel.General.ComFramework.Databases
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgDbAccessor : IgDisposable
  {
    DataTable ExecuteQuery( String sql );
    DataTable ExecuteQuery( String sql, List<KeyValuePair<String, Object>> parameters );
    DataTable ExecuteQueryWithSchema( String sql );
    DataTable ExecuteQueryWithSchema( String sql, List<KeyValuePair<String, Object>> parameters );
    DataTable ExecuteQueryBySP( String storedProcedureName );
    DataTable ExecuteQueryBySP( String storedProcedureName, List<KeyValuePair<String, Object>> parameters );

    IDataReader ExecuteReader( String sql );
    IDataReader ExecuteReader( String sql, List<KeyValuePair<String, Object>> parameters );
    IDataReader ExecuteReaderBySP( String storedProcedureName );
    IDataReader ExecuteReaderBySP( String storedProcedureName, List<KeyValuePair<String, Object>> parameters );

    /// <summary>
    /// Returns Object, so callers cast the result. Unlike the other shapes, it has no
    /// stored-procedure form.
    /// </summary>
    Object ExecuteScalar( String sql );
    Object ExecuteScalar( String sql, List<KeyValuePair<String, Object>> parameters );

    Int32 ExecuteNonQuery( String sql );
    Int32 ExecuteNonQuery( String sql, List<KeyValuePair<String, Object>> parameters );
    Int32 ExecuteNonQueryBySP( String storedProcedureName );
    Int32 ExecuteNonQueryBySP( String storedProcedureName, List<KeyValuePair<String, Object>> parameters );
  }
}
