/*
 * Extends IDisposable with a flag that tells whether the object has already been disposed.
 */
namespace Milavel.General.ComFramework.SubClasses.Systems
{
  using System;

  public interface IgDisposable : IDisposable
  {
    Boolean IsDisposed { get; }
  }
}
