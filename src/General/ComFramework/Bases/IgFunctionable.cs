/*
 * Declares a disposable object that can show a form over an owner window and return the
 * DialogResult.
 */
namespace Milavel.General.ComFramework.Bases
{
  using System.Windows.Forms;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgFunctionable : IgDisposable
  {
    DialogResult ShowForm( IWin32Window owner );
  }
}
