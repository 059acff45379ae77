/*
 * Declares an object that exposes one database provider through a read-only property.
 */
namespace Milavel.General.ComFramework.Databases
{
  public interface IgDbProviderFactory
  {
    IgDbProvider Provider { get; }
  }
}
