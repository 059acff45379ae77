namespace Milavel.General.ComFramework.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// インターフェース(Json)
  /// </summary>
  public interface IgJson : IgDisposable
  {
  }
}
