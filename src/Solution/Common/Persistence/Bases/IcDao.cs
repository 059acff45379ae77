namespace Milavel.Solution.Common.Persistence.Bases
{
  using Milavel.General.ComFramework.Bases;

  /// <summary>
  /// データアクセスオブジェクトインターフェース
  /// </summary>
  public interface IcDao : IgDao
  {
  }
}
