/*
 * Declares a disposable logger with a settable EgLevel. It has one family of write methods for
 * each level other than Off: Fatal, Error, Sql and Debug.
 */
namespace Milavel.General.ComFramework.Loggers
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgLogger : IgDisposable
  {
    #region プロパティー

    EgLevel Level { get; set; }

    #endregion

    #region メソッド

    void WriteFatal( String log );
    void WriteFatal( Exception exception );
    void WriteError( String log );
    void WriteError( Exception exception );
    /// <summary>
    /// Takes SQL parameters as a Hashtable, unlike WriteSql, which takes an ordered List of
    /// name-value pairs.
    /// </summary>
    void WriteError( Exception exception, String sql, Hashtable parameters );
    void WriteSql( String sql );
    void WriteSql( String sql, List<KeyValuePair<String, Object>> parameters );
    void WriteDebug( String log );

    #endregion
  }
}
