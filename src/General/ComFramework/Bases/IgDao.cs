namespace Milavel.General.ComFramework.Bases
{
  using Milavel.General.ComFramework.SubClasses.Systems;

  /// <summary>
  /// インターフェース(Dao)
  /// </summary>
  public interface IgDao : IgDisposable
  {
  }
}
