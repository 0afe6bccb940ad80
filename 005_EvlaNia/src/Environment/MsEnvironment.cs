/*
 * Resolves the program's data, temp and download folders, and reports the user, domain and host
 * names. Paths are built from the CommonApplicationData folder, or from the DORRENIA_DRIVE
 * environment variable when it is set, which replaces "C:". GetSpecialName nests: deeper folders
 * call it again for their parent, and most cases create the directory before returning it.
 * Downloads comes from the Windows known-folder call in shell32.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using RaltaVik;

namespace EvlaNia.Environment
{
  public class MsEnvironment
  {
    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out string pszPath);

    private static class Rfid
    {
      public static readonly Guid Downloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");
    }

    /// <summary>
    /// The drive the data folders sit on: "C:", or the folder named by the DORRENIA_DRIVE
    /// environment variable, which stands in for it on a machine without that drive (as the
    /// server's own MsEnvironment reads it).
    /// </summary>
    internal static string Drive => System.Environment.GetEnvironmentVariable("DORRENIA_DRIVE") ?? "C:";

    /// <summary>
    /// When DORRENIA_DRIVE is set, e.g. to D:, this becomes D:\ProgramData instead of the system
    /// folder.
    /// </summary>
    private static string CommonApplicationData => null == System.Environment.GetEnvironmentVariable("DORRENIA_DRIVE")
      ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
      : System.IO.Path.Combine(Drive, "ProgramData");

    public enum SpecialName
    {
      ModuleDataDirectory,
      ModuleDataDataDirectory,
      ModuleTempDirectory,
      ModuleDataDataSubDirectory,
      MSModulesDirectory,
      MSQueuesTempDirectory,
      MSQueueTempDirectory,
      MyDownloads
    }

    /// <summary>
    /// param and param2 name the module and subfolder; param must not be null where ToLower is
    /// called.
    /// </summary>
    public static string GetSpecialName(SpecialName folder, string param = "", string param2 = "")
    {
      switch (folder)
      {
        case SpecialName.ModuleDataDirectory:
          // Only path building, no directory creation, e.g. param "X" gives
          // ...\DorreNia\Programs\X.
          return System.IO.Path.Combine(System.IO.Path.Combine(CommonApplicationData, @"DorreNia\Programs"), param);
        case SpecialName.ModuleDataDataDirectory:
          // "metaserver" in any case maps to C:\DorreNia\MsData, or Drive\DorreNia\MsData; any
          // other name gets a Data folder under its module directory, also without creating it.
          return ("metaserver" == param.ToLower()) ? (null == System.Environment.GetEnvironmentVariable("DORRENIA_DRIVE") ? "C:\\DorreNia\\MsData" : System.IO.Path.Combine(Drive, "DorreNia", "MsData")) : System.IO.Path.Combine(GetSpecialName(SpecialName.ModuleDataDirectory, param), @"Data");
        case SpecialName.ModuleTempDirectory:
          var moduleTempDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), param);
          Utilities.CreateDirectory(moduleTempDirectory);
          return moduleTempDirectory;
        case SpecialName.ModuleDataDataSubDirectory:
          var moduleDataDataSubDirectory = System.IO.Path.Combine(GetSpecialName(SpecialName.ModuleDataDataDirectory, param, ""), param2);
          Utilities.CreateDirectory(moduleDataDataSubDirectory);
          return moduleDataDataSubDirectory;
        case SpecialName.MSModulesDirectory:
          var msModulesDirectory = System.IO.Path.Combine(GetSpecialName(SpecialName.ModuleDataDataDirectory, param), "Actions");
          Utilities.CreateDirectory(msModulesDirectory);
          return msModulesDirectory;
        case SpecialName.MSQueuesTempDirectory:
          var msQueuesTempDirectory = System.IO.Path.Combine(GetSpecialName(SpecialName.ModuleDataDataDirectory, param), "QueuesTemp");
          Utilities.CreateDirectory(msQueuesTempDirectory);
          return msQueuesTempDirectory;
        case SpecialName.MSQueueTempDirectory:
          // Passes an empty module name, so the parent is ...\DorreNia\Programs\Data\QueuesTemp,
          // and param names the queue folder under it.
          var msQueueTempDirectory = System.IO.Path.Combine(GetSpecialName(SpecialName.MSQueuesTempDirectory, ""), param);
          Utilities.CreateDirectory(msQueueTempDirectory);
          return msQueueTempDirectory;
        case SpecialName.MyDownloads:
          // The result code is not checked; only the returned path decides the branch below.
          SHGetKnownFolderPath(Rfid.Downloads, 0, IntPtr.Zero, out string path);
          if (string.IsNullOrEmpty(path))
          {
            // In this fallback param is not appended, so every caller shares
            // Drive\DorreNia\Downloads.
            path = Drive + @"\DorreNia\Downloads";
          }
          else if (!string.IsNullOrEmpty(param))
          {
            path = System.IO.Path.Combine(path, param);
          }
          Utilities.CreateDirectory(path);
          return path;
        default:
          // Reached only for int values outside the defined SpecialName members.
          throw new ArgumentException("GetSpecialName " + folder.ToString() + ".");
      }
    }
    public static string UserName { get => System.Environment.UserName; }
    public static string DomainName { get => IPGlobalProperties.GetIPGlobalProperties().DomainName; }
    public static string ComputerName { get => System.Net.Dns.GetHostName(); }
  }
}
