namespace Milavel.General.WinFramework.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// Data held by a screen; subclasses release their members in DisposeCore.
  /// </summary>
  public abstract class AgUIData : AgDisposable, IgUIData
  {
  }
}
