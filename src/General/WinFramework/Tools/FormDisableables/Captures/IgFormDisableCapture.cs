/*
 * Declares a disposable object with paired calls that disable and re-enable a given Form.
 */
namespace Milavel.General.WinFramework.Tools.FormDisableables.Captures
{
  using System.Windows.Forms;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgFormDisableCapture : IgDisposable
  {
    void SetFormDisable( Form form );
    void SetFormEnable( Form form );
  }
}
