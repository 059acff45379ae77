namespace Milavel.General.WinFramework.Bases
{
  using System.Windows.Forms;
  using Milavel.General.WinFramework.SubClasses.Systems.Windows.Forms;

  /// <summary>
  /// Screen user control; its Dispose(bool) runs DisposeCore, where subclasses release their data
  /// and logic.
  /// </summary>
  public class CgUIUserControl : UserControl, IgDisposableUserControl
  {
    #region プロパティー

    public UserControl AsUserControl
    {
      get { return this; }
    }

    #endregion

    #region メソッド

    protected override void Dispose( bool disposing )
    {
      this.DisposeCore( disposing );
      base.Dispose( disposing );
    }

    protected virtual void DisposeCore( bool disposing )
    {
      // Nothing to do.
    }

    #endregion
  }
}
