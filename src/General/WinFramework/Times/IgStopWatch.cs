/*
 * Declares a disposable stopwatch with start and stop times, elapsed time and a started flag. It
 * is controlled by Start, Stop, Resume and Restart.
 */
namespace Milavel.General.WinFramework.Times
{
  using System;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgStopWatch : IgDisposable
  {
    DateTime StartTime { get; }

    DateTime StopTime { get; }

    TimeSpan ElapsedTime { get; }

    Boolean IsStarted { get; }

    void Start();
    void Stop();
    void Resume();
    void Restart();
  }
}
