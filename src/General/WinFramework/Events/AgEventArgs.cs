namespace Milavel.General.WinFramework.Events
{
  using System;

  /// <summary>
  /// Base of this framework's event args.
  /// </summary>
  public abstract class AgEventArgs : EventArgs, IgEventArgs
  {
  }
}
