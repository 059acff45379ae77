namespace Milavel.Solution.Common.Presentation.Bases
{
  using Milavel.General.WinFramework.SubClasses.Systems.Windows.Forms;

  /// <summary>
  /// UIフォームインターフェース
  /// </summary>
  public interface IcUIForm : IgDisposableForm
  {
  }
}
