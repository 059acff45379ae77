namespace Milavel.General.WinFramework.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// One item of a screen's data.
  /// </summary>
  public interface IgUIItem : IgDisposable
  {
  }
}
