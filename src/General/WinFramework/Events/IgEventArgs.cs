namespace Milavel.General.WinFramework.Events
{
  /// <summary>
  /// Event args of this framework; the constraint of GeneralHandler.
  /// </summary>
  public interface IgEventArgs
  {
  }
}
