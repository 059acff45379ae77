namespace Milavel.General.WinFramework.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// One item of a screen's data; subclasses copy their own members in their copy constructors.
  /// </summary>
  public abstract class AgUIItem : AgDisposable, IgUIItem
  {
    protected AgUIItem()
    {
    }

    protected AgUIItem( AgUIItem source )
    {
    }
  }
}
