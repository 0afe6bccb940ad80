/*
 * Uploads exported files to an FTP or FTPS server over one Rebex session, which the constructor
 * opens and logs in and which lasts for the object's lifetime. An upload can create the remote
 * folders, skip unchanged files, check the sent byte count and download the file again to compare
 * it. GetRoot and GetDirectories feed the folder browse dialog. GetDirectories changes the
 * session's current directory, which GetRoot reads, so the root has to be asked for first. Close
 * and Dispose disconnect and release the session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace EvlaNia.Actions.ExportToFolder.Destination {
  public class DestRebexFtps : IDestinationWithDirectories {
    private const TlsCipherSuite AllowedCipherSuites = (TlsCipherSuite) 0x0C1F3CC32B000000L;

    private readonly bool m_DoNotCreatePath;
    private readonly bool m_AllowsSize;
    private bool m_Disposed;
    private readonly Ftp m_Ftp;

    public DestRebexFtps(string host, int port, string userName, string password, int secureMode, TlsVersion sslAllowedVersions, int proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword, int timeoutSeconds, bool highSpeed, bool doNotCreatePath, string logFileName) {
      // The timeout is given in seconds but the client takes milliseconds, so 30 becomes 30000.
      m_Ftp = new Ftp {Timeout = timeoutSeconds * 1000 };
      m_DoNotCreatePath = doNotCreatePath;

      if (highSpeed) {
        m_Ftp.Settings.UseLargeBuffers = true;
      }

      if (!string.IsNullOrEmpty(logFileName)) {
        m_Ftp.LogWriter = new FileLogWriter(logFileName, LogLevel.Info);
      }

      // Proxy settings are applied only for a type other than None, and the integer is cast
      // straight to the library's proxy enum.
      if (proxyType != (int) Rebex.Net.FtpProxyType.None) {
        m_Ftp.Proxy.ProxyType = (FtpProxyType) proxyType;
        m_Ftp.Proxy.Host = proxyHost;
        m_Ftp.Proxy.Port = proxyPort;
        m_Ftp.Proxy.UserName = proxyUserName;
        m_Ftp.Proxy.Password = proxyPassword;
      }

      // secureMode 0 connects without TLS, 1 uses implicit TLS and any other value explicit TLS.
      // With TLS, not every certificate is accepted and the host name is set as the TLS server
      // name.
      if (secureMode == 0) {
        m_Ftp.Connect(host, port);
      }
      else {
        m_Ftp.Settings.SslAllowedSuites = AllowedCipherSuites;
        m_Ftp.Settings.SslAllowedVersions = sslAllowedVersions;
        m_Ftp.Settings.SslAcceptAllCertificates = false;
        m_Ftp.Settings.SslServerName = host;
        m_Ftp.Connect(host, port, secureMode == 1 ? SslMode.Implicit : SslMode.Explicit);
      }

      m_Ftp.Login(userName, password);
      
      // Check if the server allows GetFileLength.
      m_Ftp.SendCommand("FEAT");
      // FEAT lists features one per line. After line endings are unified and every space is
      // removed, a line must equal "SIZE" exactly, so " SIZE" matches but " SIZE extra" becomes
      // "SIZEextra" and does not.
      m_AllowsSize = m_Ftp.ReadResponse().Raw.Replace("\r\n", "\n").Replace("\r", "\n").Replace(" ", "").Split('\n').Contains("SIZE");
    }

    public bool FileExists(string fileName) {
      fileName = fileName.Replace('\\', '/');

      if (m_AllowsSize) {
        return m_Ftp.FileExists(fileName);
      }

      // FTP server doesn't support exact file check, do a directory scan.
      var directory = Path.GetDirectoryName(fileName).Replace('\\', '/');
      var file = Path.GetFileName(fileName);

      foreach (var item in m_Ftp.GetList(directory)) {
        if (0 == String.Compare(file, Path.GetFileName(item.Name), StringComparison.CurrentCultureIgnoreCase)) {
          return true;
        }
      }

      return false;
    }

    public string ValidateFileName(string fileName) {
      // RFC 959 says: Examples of reply codes are: (...)
      //   450 Requested file action not taken. File unavailable (e.g., file busy).
      // Therefore we don't do any length checking here and will simply retry on this error if it occurs. 

      return fileName;
    }

    public void UploadFile(string sourceFileName, string destinationFileName, bool overwriteIfSizeChanged, bool download) {
      var sourceLength = new FileInfo(sourceFileName).Length;

      destinationFileName = destinationFileName.Replace('\\', '/');

      if (!m_DoNotCreatePath) {
        CreatePath(Path.GetDirectoryName(destinationFileName));
      }

      // With overwriteIfSizeChanged set, an existing remote file of the same length as the source
      // is left alone, and the method returns before the empty-file check.
      if (overwriteIfSizeChanged && FileExists(destinationFileName) && sourceLength == m_Ftp.GetFileLength(destinationFileName)) {
        return;
      }

      var tempFileName = sourceFileName + ".tmp";

      if (sourceLength == 0) {
        throw new Exception("Trying to send an empty file.");
      }

      var resultLength = m_Ftp.PutFile(sourceFileName, destinationFileName);

      // Check the sent length.
      if (resultLength != sourceLength) {
        throw new Exception($"File transfer failed. File size: {sourceLength} bytes, {resultLength} bytes sent.");
      }

      if (download) {
        try {
          resultLength = m_Ftp.GetFile(destinationFileName, tempFileName);

          // Check the downloaded length.
          if (resultLength != sourceLength) {
            throw new Exception($"File transfer check failed. File size: {sourceLength} bytes, {resultLength} bytes received.");
          }

          // Compare the downloaded file.
          if (!new FileInfo(sourceFileName).EqualsFile(new FileInfo(tempFileName))) {
            throw new Exception("File transfer check failed. Downloaded file is different.");
          }
        }
        finally {
          // The verification copy, written next to the source with ".tmp" appended, is deleted
          // whether the check passes or throws.
          Utilities.DeleteFile(tempFileName);
        }
      }
    }

    public string BrowseForDirectory(AppSettings appSettings, string directory) {
      using (var dialog = new DestinationBrowseDirectoryDialog(appSettings, this) {
               Directory = directory
             }) {
        // On OK the chosen path gets exactly one leading slash and no trailing one, so
        // "/data/out/" becomes "/data/out". Cancel returns an empty string.
        return (DialogResult.OK == dialog.ShowDialog() ? "/" + dialog.Directory.Trim('/') : string.Empty);
      }
    }

    public void Close(bool succeeded) {
      Dispose();
    }

    #region Dispose

    ~DestRebexFtps() {
      Dispose(false);
    }

    /// <summary>
    /// The session is disconnected and disposed only on an explicit Dispose; the finalizer path
    /// only marks the object disposed.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (!m_Disposed) {
        if (disposing) {
          CloseFtp();
          m_Ftp.Dispose();
        }
        m_Disposed = true;
      }
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    /// <summary>
    /// Uses the session's current directory as the root if it exists, and "/" otherwise or on any
    /// error.
    /// </summary>
    public string GetRoot() {
      try {
        var currentDir = m_Ftp.GetCurrentDirectory();
        if (!string.IsNullOrEmpty(currentDir) && DirectoryExists(currentDir)) {
          return currentDir;
        }
      }
      catch {
        // Ignore.
      }

      return "/";
    }

    public string GetRootLabel() {
      return GetRoot();
    }

    public DestDirectory[] GetDirectories(DestDirectory directory) {
      var result = new List<DestDirectory>();

      try {
        // Changes the session's current directory. A listing error yields an empty or partial list
        // instead of an exception.
        m_Ftp.ChangeDirectory(directory.Path);

        foreach (var item in m_Ftp.GetList()) {
          if (item.IsDirectory) {
            result.Add(new DestDirectory(item.Name, directory.Path));
          }
        }
      }
      catch {
        // Ignore.
      }

      return result.OrderBy(folder => folder.Name).ToArray();
    }

    private void CloseFtp() {
      m_Ftp.Disconnect();
    }

    /// <summary>
    /// Walks the path from the server root and creates each missing level, so "out/x/y" checks
    /// "/out", "/out/x" and "/out/x/y". Segments are joined from "/" even when the input is
    /// relative.
    /// </summary>
    private void CreatePath(string directory) {
      directory = directory.Replace('\\', '/');
      if (!DirectoryExists(directory)) {
        var path = "";

        foreach (var subDirectory in directory.Split('/').Where(subDirectory => String.Empty != subDirectory)) {
          path = path + "/" + subDirectory;

          // CreateDirectory can throw an exception if the directory already exists.
          if (DirectoryExists(path)) {
            continue;
          }

          m_Ftp.CreateDirectory(path);
        }
      }
    }

    private bool DirectoryExists(string directory) {
      return m_Ftp.DirectoryExists(directory);
    }
  }
}
