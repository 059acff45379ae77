namespace Milavel.General.WinFramework.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// Logic of a screen; subclasses release their members in DisposeCore.
  /// </summary>
  public abstract class AgUILogic : AgDisposable
  {
  }
}
