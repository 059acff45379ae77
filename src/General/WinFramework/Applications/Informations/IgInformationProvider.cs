/*
 * Declares read-only string facts about the machine, the user, the application and its
 * directories, plus a reference to the main Form.
 */
namespace Milavel.General.WinFramework.Applications.Informations
{
  using System;
  using System.Windows.Forms;

  public interface IgInformationProvider
  {
    String MachineName { get; }

    String HostName { get; }

    String LocalUserName { get; }

    String DomainUserName { get; }

    String CompanyName { get; }

    String ApplicationName { get; }

    String ApplicationVersion { get; }

    String ApplicationDirectory { get; }

    String ApplicationPath { get; }

    String CommonDataDirectory { get; }

    String LocalUserDataDirectory { get; }

    String UserDataDirectory { get; }

    String HelpPath { get; }

    /// <summary>
    /// This is the only member of the contract with a setter.
    /// </summary>
    Form MainForm { get; set; }
  }
}
