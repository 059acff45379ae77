/*
 * Declares a disposable, cloneable settings store tied to a path and an encoding. Values are read
 * and written as typed values under a section and a key. Load and Save each report success as a
 * Boolean.
 */
namespace Milavel.General.ComFramework.Configurations
{
  using System;
  using System.Text;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgConfiguration : IgDisposable, ICloneable
  {
    #region プロパティー

    String Path { get; }

    Encoding Encode { get; }

    #endregion

    #region メソッド

    /// <summary>
    /// The static type of def picks the overload: 0 picks Int32, 0L picks Int64, 0.0 picks Double
    /// and "x" picks String.
    /// </summary>
    Int32 GetValue( String section, String key, Int32 def );
    UInt32 GetValue( String section, String key, UInt32 def );
    Int64 GetValue( String section, String key, Int64 def );
    Double GetValue( String section, String key, Double def );
    Boolean GetValue( String section, String key, Boolean def );
    String GetValue( String section, String key, String def );

    /// <summary>
    /// There is no UInt32 or Double setter, so a UInt32 argument widens to the Int64 overload and a
    /// Double must be converted first.
    /// </summary>
    Boolean SetValue( String section, String key, Int32 value );
    Boolean SetValue( String section, String key, Int64 value );
    Boolean SetValue( String section, String key, Boolean value );
    Boolean SetValue( String section, String key, String value );

    Boolean Load();
    Boolean Save();

    #endregion
  }
}
