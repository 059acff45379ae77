/*
 * Generic event delegate whose argument type must implement IgEventArgs.
 */
namespace Milavel.General.WinFramework.Events
{
  using System;

  public delegate void GeneralHandler<TEventArgs>( Object sender, TEventArgs e ) where TEventArgs : IgEventArgs;
}
