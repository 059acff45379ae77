namespace Milavel.Solution.Common.Persistence.Bases
{
  /// <summary>
  /// データアクセスオブジェクトファクトリインターフェース
  /// </summary>
  public interface IcDaoFactory
  {
  }
}
