/*
 * Declares paired calls that disable and re-enable a given Form, like the capture contract but not
 * disposable.
 */
namespace Milavel.General.WinFramework.Tools.FormDisableables
{
  using System.Windows.Forms;

  public interface IgFormDisableable
  {
    void DisableForm( Form form );
    void EnableForm( Form form );
  }
}
