namespace Milavel.General.ComFramework.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// インターフェース(エンティティ)
  /// </summary>
  public interface IgEntity : IgDisposable
  {
  }
}
