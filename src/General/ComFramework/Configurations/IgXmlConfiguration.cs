/*
 * Extends the configuration contract with write calls for a root, for sections inside it and for
 * typed items inside a section. Paired start and end methods bracket the root and each section.
 */
namespace Milavel.General.ComFramework.Configurations
{
  using System;

  public interface IgXmlConfiguration : IgConfiguration
  {
    void WriteStartRoot();
    void WriteEndRoot();
    void WriteStartSection( String section );
    void WriteEndSection();
    void WriteItem( String key, Int32 value );
    void WriteItem( String key, UInt32 value );
    void WriteItem( String key, Int64 value );
    void WriteItem( String key, Double value );
    void WriteItem( String key, Boolean value );
    void WriteItem( String key, String value );
  }
}
