using System;
using System.ServiceProcess;
using System.Threading;

namespace MetaService
{
  /// <summary>
  /// The MetaServer Windows service: starting it starts the workflow server, stopping it stops
  /// the server and closes its web services.
  /// </summary>
  internal class WindowsService : ServiceBase
  {
    public WindowsService()
    {
      ServiceName = MetaServer.MetaServer.ServiceName;
    }

    /// <summary>
    /// Runs the service under the service control manager. Mono has none, so there the server
    /// runs in the foreground until Ctrl+C (SIGINT) stops it.
    /// </summary>
    public void Run()
    {
      if (null == Type.GetType("Mono.Runtime"))
      {
        ServiceBase.Run(this);
        return;
      }

      var stopped = new ManualResetEvent(false);
      Console.CancelKeyPress += (sender, e) =>
      {
        e.Cancel = true;
        stopped.Set();
      };
      OnStart(new string[0]);
      Console.WriteLine(ServiceName + " started at " + MetaServer.MetaServer.ServicesUrl + "; Ctrl+C stops it.");
      stopped.WaitOne();
      OnStop();
      Console.WriteLine(ServiceName + " stopped.");
    }

    /// <summary>
    /// The arguments are those Program gives the service controller: pause, then the most
    /// documents to load, e.g. "False" and "2147483647".
    /// </summary>
    protected override void OnStart(string[] args)
    {
      bool pause = 0 < args.Length && Convert.ToBoolean(args[0]);
      int maxLoadCount = 1 < args.Length ? Convert.ToInt32(args[1]) : int.MaxValue;
      MetaServer.MetaServer.StartServer(!pause, true, maxLoadCount);
    }

    protected override void OnStop()
    {
      MetaServer.MetaServer.StopServer();
      MetaServer.MetaServer.CloseServices();
    }
  }
}
