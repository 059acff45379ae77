/*
 * Declares a text file reader, opened and closed explicitly, that reads one line or the whole
 * text.
 */
namespace Milavel.General.ComFramework.Files.Texts
{
  using System;

  public interface IgTextReader : IgFile
  {
    void Open();
    void Close();
    String ReadLine();
    String ReadAll();
  }
}
