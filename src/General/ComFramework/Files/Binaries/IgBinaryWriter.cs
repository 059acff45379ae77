/*
 * Declares a byte file writer that is opened with an append flag before bytes are written.
 */
namespace Milavel.General.ComFramework.Files.Binaries
{
  using System;

  public interface IgBinaryWriter : IgFile
  {
    void Open( Boolean isAppend );
    void Close();
    void WriteBytes( Byte[] bytes );
  }
}
