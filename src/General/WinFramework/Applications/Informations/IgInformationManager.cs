/*
 * Declares a holder that takes a factory Type through a write-only property and exposes an
 * information provider.
 */
namespace Milavel.General.WinFramework.Applications.Informations
{
  using System;

  public interface IgInformationManager
  {
    Type FactoryType { set; }

    IgInformationProvider Provider { get; }
  }
}
