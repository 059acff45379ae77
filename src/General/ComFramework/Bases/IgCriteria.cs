namespace Milavel.General.ComFramework.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// インターフェース(条件)
  /// </summary>
  public interface IgCriteria : IgDisposable
  {
  }
}
