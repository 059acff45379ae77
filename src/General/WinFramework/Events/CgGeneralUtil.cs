namespace Milavel.General.WinFramework.Events
{
  using System;
  using Milavel.General.ComFramework.Utils;

  /// <summary>
  /// Raises GeneralHandler events.
  /// </summary>
  public static class CgGeneralUtil<TEventArgs> where TEventArgs : IgEventArgs
  {
    /// <summary>
    /// Calls each handler asynchronously; a handler list that is null raises nothing.
    /// </summary>
    public static void BeginInvoke( GeneralHandler<TEventArgs> handler, Object sender, TEventArgs e )
    {
      if ( CgInstanceUtil.IsNull( handler ) )
      {
        return;
      }

      foreach ( GeneralHandler<TEventArgs> item in handler.GetInvocationList() )
      {
        item.BeginInvoke( sender, e, item.EndInvoke, null );
      }
    }
  }
}
