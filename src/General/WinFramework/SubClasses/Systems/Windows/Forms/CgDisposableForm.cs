namespace Milavel.General.WinFramework.SubClasses.Systems.Windows.Forms
{
  using System.Windows.Forms;

  /// <summary>
  /// Form whose clean-up goes through DisposeCore, like AgDisposable.
  /// </summary>
  public class CgDisposableForm : Form, IgDisposableForm
  {
    #region プロパティー

    public Form AsForm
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
