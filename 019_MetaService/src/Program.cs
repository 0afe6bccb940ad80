/*
 * Command-line front end that either runs the service itself or installs, starts, stops,
 * uninstalls or queries it. Main turns the switches into a Mode plus pause and document-count
 * options, and ProcessArgs checks administrator rights and dispatches. StartStop then drives a
 * ServiceController through any pending state to the one wanted. ServiceStatus reads a failed
 * status query as "not installed" by returning 0, and Restart, Uninstall, StartStop and GetStatus
 * all rely on that. ServiceLog is updated before each step so Main's error message can name where
 * it failed.
 */
using System;
using System.ServiceProcess;

namespace MetaService
{
  internal class Program
  {
    /// <summary>
    /// Taken from a WindowsService instance, so the name controlled here is whatever that class
    /// sets.
    /// </summary>
    public static readonly string ServiceName = new WindowsService().ServiceName;

    /// <summary>
    /// Indexed by ExitCode minus StatusNotInstalled, so its order must match the status codes 1000
    /// to 1007.
    /// </summary>
    private static readonly string[] StatusText = new string[]
    {
      "Not installed",
        "Running",
        "Paused",
        "Stopped",
        "Start pending",
        "Pause pending",
        "Continue pending",
        "Stop pending",
    };

    private enum Mode
    {
      Error,
      Usage,
      Start,
      Stop,
      Status,
      Unload,
    }

    private enum ExitCode
    {
      Success = 0,
      SyntaxError = 1,
      Failed = 2,
      NotAdmin = 3,

      /// <summary>
      /// These become the process exit code for /s. Starting at 1000 keeps them apart from Success,
      /// SyntaxError, Failed and NotAdmin.
      /// </summary>
      StatusNotInstalled = 1000,
      StatusRunning = 1001,
      StatusPaused = 1002,
      StatusStopped = 1003,
      StatusStartPending = 1004,
      StatusPausePending = 1005,
      StatusContinuePending = 1006,
      StatusStopPending = 1007,
    }

    private static void Main(string[] args)
    {
      try
      {
        Environment.ExitCode = (int)ExitCode.Success;

        // Without arguments the process runs the service instead of parsing switches.
        if (args.Length == 0)
          new WindowsService().Run();
        else
        {
          var mode = Mode.Usage;
          bool pause = false;
          int maxLoadCount = int.MaxValue;

          // Arguments are joined without separators, dashes become slashes, and the text is split
          // on slashes; for example "-i" "/documents:5" becomes "i/documents:5", then "i" and
          // "documents:5". An empty piece, as from "//", yields Usage.
          foreach (var arg in string.Join("", args).Replace('-', '/').Trim('/').ToLower().Split('/'))
          {
            if (arg.Length == 0)
            {
              mode = Mode.Usage;
              break;
            }

            var switchArg = arg.Split(':');
            // unload, u and s end parsing at once, so later switches are ignored. i, documents and
            // pause keep looping so options can follow /i; documents or pause without /i leaves
            // Mode.Usage.
            if ("unload" == switchArg[0])
            {
              mode = Mode.Unload;
              break;
            }
            else if ("u" == switchArg[0])
            {
              mode = Mode.Stop;
              break;
            }
            else if ("s" == switchArg[0])
            {
              mode = Mode.Status;
              break;
            }
            else if ("i" == switchArg[0])
              mode = Mode.Start;
            else if ("documents" == switchArg[0])
            {
              try
              {
                // A missing value, as in "documents" with no colon, indexes past the array, and a
                // non-number fails to convert; both give Mode.Error.
                maxLoadCount = Convert.ToInt32(switchArg[1]);
              }
              catch
              {
                mode = Mode.Error;
                break;
              }
            }
            else if ("pause" == switchArg[0])
              pause = true;
            else
            {
              mode = Mode.Error;
              break;
            }
          }

          // ProcessArgs returns false only for Error or an unhandled mode, the one case reported
          // as a syntax error with usage.
          if (!ProcessArgs(mode, pause, maxLoadCount))
          {
            Environment.ExitCode = (int)ExitCode.SyntaxError;
            Console.WriteLine("Syntax error.");
            Console.WriteLine();
            ShowUsage();
          }
        }
      }
      catch (Exception e)
      {
        Environment.ExitCode = (int)ExitCode.Failed;
        Console.WriteLine("An error occurred in " + ServiceLog.Info);
        Console.WriteLine(e);
      }
    }

    private static bool ProcessArgs(Mode mode, bool pause, int maxLoadCount)
    {
      if (mode == Mode.Error)
        return false;
      else if (Mode.Usage == mode)
        ShowUsage();
      else
      {
        // Usage is shown without this check, but every other mode needs it. Returning true keeps
        // the syntax-error text from being added.
        if (!IsAdministrator())
        {
          Environment.ExitCode = (int)ExitCode.NotAdmin;
          Console.WriteLine("This command requires administrator privileges.");
          return true;
        }

        switch (mode)
        {
          case Mode.Unload: StopAndUninstall(); break;
          case Mode.Start: Restart(pause, maxLoadCount); break;
          case Mode.Stop: Stop(); break;
          case Mode.Status:
            Environment.ExitCode = (int)GetStatus();
            // For example, a stopped service gives 1003, which selects "Stopped".
            Console.WriteLine(StatusText[Environment.ExitCode - (int)ExitCode.StatusNotInstalled]);
            break;

          default:
            return false;
        }
      }

      return true;
    }

    public static bool IsAdministrator()
    {
      try
      {
        return new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent()).
          IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
      }
      catch
      {
      }
      return false;
    }

    private static void ShowUsage()
    {
      Console.WriteLine("Controls the DorreNia MetaServer service.");
      Console.WriteLine();
      Console.WriteLine("MetaService [/i[/documents:count][/pause]][/u][/unload][/s]");
      Console.WriteLine("    /i          Start the service.");
      Console.WriteLine("    count        A numeric value specifying the maximum number of documents");
      Console.WriteLine("                 to load at startup.");
      Console.WriteLine("    pause        Pause all action queues.");
      Console.WriteLine("    /u          Stop the service.");
      Console.WriteLine("    /unload     Stop and uninstall the service.");
      Console.WriteLine("    /s          Show the service status.");
      Console.WriteLine();
      Console.WriteLine("All switches require administrator privileges.");
      Console.WriteLine("Only one switch may be used per call.");
    }

    private static void StopAndUninstall()
    {
      ServiceLog.SetSection("Stop and uninstall");

      StartStop(false);
      Uninstall();
    }

    private static void Restart(bool pause, int maxLoadCount)
    {
      // Status 0 means not installed. StartStop(false) and Uninstall then do nothing, so only
      // Install acts before the start.
      if (ServiceStatus() == 0)
      {
        ServiceLog.SetSection("Install and start");

        StartStop(false);
        Uninstall();
        Install();
      }
      else
      {
        ServiceLog.SetSection("Stop and start");

        StartStop(false);
      }

      StartStop(true, pause, maxLoadCount);
    }

    private static void Stop()
    {
      ServiceLog.SetSection("Stop");

      StartStop(false);
    }

    private static ExitCode GetStatus()
    {
      ServiceLog.SetSection("Status");

      var status = ServiceStatus();
      // Indexed by the ServiceControllerStatus value, from Stopped at 1 to Paused at 7, with slot
      // 0 for the not-installed value from ServiceStatus.
      return new ExitCode[]
      {
        ExitCode.StatusNotInstalled,
          ExitCode.StatusStopped,
          ExitCode.StatusStartPending,
          ExitCode.StatusStopPending,
          ExitCode.StatusRunning,
          ExitCode.StatusContinuePending,
          ExitCode.StatusPausePending,
          ExitCode.StatusPaused,
      }[(int)status];
    }

    private static void Install()
    {
      ServiceLog.SetAction("Install");

      InstallUtil.Install();
    }

    private static void Uninstall()
    {
      ServiceLog.SetAction("Uninstall");

      // Skipped when ServiceStatus reports the service as not installed.
      if (ServiceStatus() != 0)
        InstallUtil.Uninstall();
    }

    private static void StartStop(bool start, bool pause = false, int maxLoadCount = int.MaxValue)
    {
      var stat = ServiceStatus();
      if (stat == 0)
      {
        if (start)
          throw new Exception("Service is not installed.");

        return;
      }

      ServiceLog.SetAction("Initialize service controller");
      ServiceController controller = new ServiceController(ServiceName);

      // retain is the settled state to wait for when a pending one is found. serviceStop marks
      // states from which Start must be sent, and isStarted those from which Stop must be sent.
      ServiceControllerStatus retain = 0;
      bool serviceStop = false;
      bool isStarted = false;

      ServiceLog.SetAction("Retrieve status");
      switch (controller.Status)
      {
        case ServiceControllerStatus.StartPending:
        case ServiceControllerStatus.ContinuePending:
          retain = ServiceControllerStatus.Running;
          isStarted = true;
          break;

        case ServiceControllerStatus.PausePending:
          retain = ServiceControllerStatus.Paused;
          serviceStop = true;
          isStarted = true;
          break;

        case ServiceControllerStatus.StopPending:
          retain = ServiceControllerStatus.Stopped;
          serviceStop = true;
          break;

        case ServiceControllerStatus.Paused:
          serviceStop = true;
          isStarted = true;
          break;

        case ServiceControllerStatus.Running:
          isStarted = true;
          break;

        case ServiceControllerStatus.Stopped:
          serviceStop = true;
          break;
      }

      //* Retain status
      if (retain != 0)
        WaitForStatus(controller, retain);

      if (start)
      {
        if (serviceStop)
        {
          ServiceLog.SetAction("Start");

          // The service receives these as text, such as "True" and "2147483647" when no count was
          // given.
          controller.Start(new string[] { pause.ToString(), maxLoadCount.ToString() });
        }

        // The wait follows even when no Start was sent, so a service already running passes
        // straight through.
        WaitForStatus(controller, ServiceControllerStatus.Running);
      }
      else
      {
        if (isStarted)
        {
          ServiceLog.SetAction("Stop");

          controller.Stop();
        }

        WaitForStatus(controller, ServiceControllerStatus.Stopped);
      }
    }

    private static ServiceControllerStatus ServiceStatus()
    {
      try
      {
        // Any exception from the query, including the one for a service that does not exist, is
        // read as not installed and gives 0.
        return new ServiceController(ServiceName).Status;
      }
      catch { }
      return 0;
    }

    private static void WaitForStatus(ServiceController controller, ServiceControllerStatus status)
    {
      ServiceLog.SetAction("Wait for " + status.ToString().ToLower());

      // No timeout is given, so this blocks until the state is reached; the status is then read
      // again, and any other value throws.
      controller.WaitForStatus(status);
      if (status != controller.Status)
        throw new Exception("Unexpected status: " + controller.Status.ToString());
    }
  }
}
