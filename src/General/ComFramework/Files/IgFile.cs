/*
 * Base contract that the reader and writer contracts extend: a disposable object with a path and
 * an encoding.
 */
namespace Milavel.General.ComFramework.Files
{
  using System;
  using System.Text;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgFile : IgDisposable
  {
    String Path { get; }

    Encoding Encode { get; }
  }
}
