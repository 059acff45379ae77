/*
 * Declares a text file writer, opened with an append flag, that writes one line or a whole text.
 */
namespace Milavel.General.ComFramework.Files.Texts
{
  using System;

  public interface IgTextWriter : IgFile
  {
    void Open( Boolean isAppend );
    void Close();
    void WriteLine( String text );
    void WriteAll( String text );
  }
}
