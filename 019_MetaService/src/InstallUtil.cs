/*
 * Installs or uninstalls the services declared in the program's own assembly through an
 * AssemblyInstaller, naming each step in ServiceLog so a failure can be reported with the step
 * that was running.
 */
using System.Collections;
using System.Configuration.Install;

namespace MetaService
{
  internal static class InstallUtil
  {
    public static void Install()
    {
      Install(true);
    }

    public static void Uninstall()
    {
      Install(false);
    }

    private static void Install(bool install)
    {
      ServiceLog.SetAction("Initialize AssemblyInstaller");
      using AssemblyInstaller installer = new AssemblyInstaller()
      {
        Assembly = typeof(Program).Assembly,
        CommandLine = new string[] { "/LogToConsole=false" },
        UseNewContext = true
      };

      // The same state dictionary is passed to Install and then to Commit or Rollback, which work
      // from what Install recorded in it.
      IDictionary state = new Hashtable();
      try
      {
        if (install)
        {
          ServiceLog.SetAction("Install");
          installer.Install(state);

          ServiceLog.SetAction("Commit");
          installer.Commit(state);
        }
        else
        {
          ServiceLog.SetAction("Uninstall");
          installer.Uninstall(state);
        }
      }
      catch
      {
        // A failed rollback is ignored so the original exception, not the rollback's, reaches the
        // caller.
        try
        {
          installer.Rollback(state);
        }
        catch { }
        throw;
      }
    }
  }
}
