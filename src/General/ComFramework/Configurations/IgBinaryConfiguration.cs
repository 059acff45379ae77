namespace Milavel.General.ComFramework.Configurations
{
  /// <summary>
  /// Configuration stored as a binary file.
  /// </summary>
  public interface IgBinaryConfiguration : IgConfiguration
  {
  }
}
