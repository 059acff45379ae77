/*
 * Declares a disposable object that can be reached as a WinForms Form through AsForm.
 */
namespace Milavel.General.WinFramework.SubClasses.Systems.Windows.Forms
{
  using System.Windows.Forms;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgDisposableForm : IgDisposable
  {
    Form AsForm { get; }
  }
}
