namespace Milavel.Solution.Common.Presentation.Bases
{
  using Milavel.General.WinFramework.Bases;

  /// <summary>
  /// UIデータインターフェース
  /// </summary>
  public interface IcUIData : IgUIData
  {
  }
}
