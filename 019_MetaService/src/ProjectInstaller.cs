using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace MetaService
{
  /// <summary>
  /// Installs this program as the MetaServer service; AssemblyInstaller (InstallUtil) finds it by
  /// its RunInstaller attribute.
  /// </summary>
  [RunInstaller(true)]
  public class ProjectInstaller : Installer
  {
    public ProjectInstaller()
    {
      Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
      Installers.Add(new ServiceInstaller
      {
        ServiceName = Program.ServiceName,
        DisplayName = "DorreNia MetaServer",
        StartType = ServiceStartMode.Automatic,
      });
    }
  }
}
