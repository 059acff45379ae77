/*
 * Declares three initialization stages, Begin, Core and End, each taking a Form and an IgRegister
 * and returning a Boolean.
 */
namespace Milavel.General.WinFramework.Applications.Controllers
{
  using System;
  using System.Windows.Forms;

  public interface IgInitializer
  {
    Boolean InitializeBegin( Form mf, IgRegister reg );
    Boolean InitializeCore( Form mf, IgRegister reg );
    Boolean InitializeEnd( Form mf, IgRegister reg );
  }
}
