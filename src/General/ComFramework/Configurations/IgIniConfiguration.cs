namespace Milavel.General.ComFramework.Configurations
{
  /// <summary>
  /// Configuration stored as a ini file.
  /// </summary>
  public interface IgIniConfiguration : IgConfiguration
  {
  }
}
