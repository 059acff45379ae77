/*
 * Declares five registration steps: configuration, logger, database, system and device.
 */
namespace Milavel.General.WinFramework.Applications.Controllers
{
  public interface IgRegister
  {
    void RegistConfigration();
    void RegistLogger();
    void RegistDatabase();
    void RegistSystem();
    void RegistDevice();
  }
}
