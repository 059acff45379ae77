/*
 * Declares a logger that also exposes a file path and an encoding.
 */
namespace Milavel.General.ComFramework.Loggers.FileLoggers
{
  using System;
  using System.Text;

  public interface IgFileLogger : IgLogger
  {
    String Path { get; }

    Encoding Encode { get; }
  }
}
