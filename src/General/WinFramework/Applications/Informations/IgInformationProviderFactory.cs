/*
 * Declares an object that exposes one information provider through a read-only property.
 */
namespace Milavel.General.WinFramework.Applications.Informations
{
  public interface IgInformationProviderFactory
  {
    IgInformationProvider Provider { get; }
  }
}
