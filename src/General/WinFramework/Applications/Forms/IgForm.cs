namespace Milavel.General.WinFramework.Applications.Forms
{
  using Milavel.General.WinFramework.SubClasses.Systems.Windows.Forms;

  /// <summary>
  /// Form of this framework.
  /// </summary>
  public interface IgForm : IgDisposableForm
  {
  }
}
