/*
 * Declares a file logger whose Int64 MaxByte and MaxCount limits can be changed after creation.
 */
namespace Milavel.General.ComFramework.Loggers.FileLoggers
{
  using System;

  public interface IgSizeRotationFileLogger : IgFileLogger
  {
    Int64 MaxByte { get; set; }

    Int64 MaxCount { get; set; }
  }
}
