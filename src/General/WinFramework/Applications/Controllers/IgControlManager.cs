/*
 * Declares an application runner configured through write-only properties: a multiple-process flag
 * and four helper Types. Run takes the main form's Type and returns a Boolean.
 */
namespace Milavel.General.WinFramework.Applications.Controllers
{
  using System;

  public interface IgControlManager
  {
    Boolean IsAllowMultiplexProcess { set; }

    Type InformationProviderFactoryType { set; }

    Type RegisterType { set; }

    Type InitializerType { set; }

    Type TerminaterType { set; }

    Boolean Run( Type mainFormType );
  }
}
