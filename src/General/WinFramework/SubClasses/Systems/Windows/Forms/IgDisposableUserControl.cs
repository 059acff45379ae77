/*
 * Declares a disposable object that can be reached as a WinForms UserControl through
 * AsUserControl.
 */
namespace Milavel.General.WinFramework.SubClasses.Systems.Windows.Forms
{
  using System.Windows.Forms;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgDisposableUserControl : IgDisposable
  {
    UserControl AsUserControl { get; }
  }
}
