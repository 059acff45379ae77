namespace Milavel.Solution.Common.Framework.Configurations
{
  using Milavel.General.ComFramework.Configurations;

  /// <summary>
  /// このプログラムのXML構成ファイルインターフェース
  /// </summary>
  public interface IcXmlConfiguration : IgXmlConfiguration
  {
  }
}
