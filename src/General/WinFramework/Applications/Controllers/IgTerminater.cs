/*
 * Declares three termination stages, Begin, Core and End, each returning a Boolean.
 */
namespace Milavel.General.WinFramework.Applications.Controllers
{
  using System;

  public interface IgTerminater
  {
    Boolean TerminateBegin();
    Boolean TerminateCore();
    Boolean TerminateEnd();
  }
}
