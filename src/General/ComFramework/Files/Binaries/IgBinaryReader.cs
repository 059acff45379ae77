/*
 * Declares a file reader that is opened and closed explicitly and reads the file contents as
 * bytes.
 */
namespace Milavel.General.ComFramework.Files.Binaries
{
  using System;

  public interface IgBinaryReader : IgFile
  {
    void Open();
    void Close();
    Byte[] ReadBytes();
  }
}
