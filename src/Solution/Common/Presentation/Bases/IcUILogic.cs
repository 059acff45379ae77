namespace Milavel.Solution.Common.Presentation.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// UIロジックインターフェース
  /// </summary>
  public interface IcUILogic : IgDisposable
  {
  }
}
