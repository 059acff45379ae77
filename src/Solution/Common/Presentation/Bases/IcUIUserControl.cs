namespace Milavel.Solution.Common.Presentation.Bases
{
  using Milavel.General.WinFramework.SubClasses.Systems.Windows.Forms;

  /// <summary>
  /// UIユーザーコントロールインターフェース
  /// </summary>
  public interface IcUIUserControl : IgDisposableUserControl
  {
  }
}
