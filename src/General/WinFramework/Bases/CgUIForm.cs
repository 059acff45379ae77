namespace Milavel.General.WinFramework.Bases
{
  using Milavel.General.WinFramework.Applications.Forms;

  /// <summary>
  /// Screen form; its Dispose(bool) runs DisposeCore, where subclasses release their data and
  /// logic.
  /// </summary>
  public class CgUIForm : CgForm
  {
  }
}
