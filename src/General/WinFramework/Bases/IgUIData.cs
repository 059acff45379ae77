namespace Milavel.General.WinFramework.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// Data held by a screen.
  /// </summary>
  public interface IgUIData : IgDisposable
  {
  }
}
