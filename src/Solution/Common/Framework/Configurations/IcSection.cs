namespace Milavel.Solution.Common.Framework.Configurations
{
  using Milavel.General.ComFramework.Configurations;

  /// <summary>
  /// このプログラムのセクションインターフェース
  /// </summary>
  public interface IcSection : IgSection
  {
  }
}
