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
  public class DestRebexSftp : IDestinationWithDirectories {
    public readonly bool m_DoNotCreatePath;
    private bool m_Disposed;
    private readonly Sftp m_Ftp;

    public DestRebexSftp(string host, int port, string userName, bool usePassword, string password, string keyFileName, int proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword, int timeoutSeconds, bool highSpeed, bool doNotCreatePath, string logFileName) {
      m_Ftp = new Sftp {Timeout = timeoutSeconds * 1000};
      m_DoNotCreatePath = doNotCreatePath;

      if (highSpeed) {
        m_Ftp.Settings.UseLargeBuffers = true;
      }

      if (!string.IsNullOrEmpty(logFileName)) {
        m_Ftp.LogWriter = new FileLogWriter(logFileName, LogLevel.Info);
      }

      if (proxyType != (int) Rebex.Net.FtpProxyType.None) {
        m_Ftp.Proxy.ProxyType = (ProxyType) proxyType;
        m_Ftp.Proxy.Host = proxyHost;
        m_Ftp.Proxy.Port = proxyPort;
        m_Ftp.Proxy.UserName = proxyUserName;
        m_Ftp.Proxy.Password = proxyPassword;
      }
      
      m_Ftp.Connect(host, port);

      if (usePassword) {
        m_Ftp.Login(userName, password);
      }
      else {
        // The key file is loaded with no passphrase.
        var privateKey = new SshPrivateKey(keyFileName, null);
        m_Ftp.Login(userName, privateKey);
      }
    }

    /// <summary>
    /// SFTP checks existence directly. There is no directory-scan fallback.
    /// </summary>
    public bool FileExists(string fileName) {
      fileName = fileName.Replace('\\', '/');
      return m_Ftp.FileExists(fileName);
    }

    /// <summary>
    /// Returns the name unchanged. No length limit is applied for SFTP.
    /// </summary>
    public string ValidateFileName(string fileName) {
      // SSH File Transfer Protocol07

      // https://tools.ietf.org/html/draft-ietf-secsh-filexfer-07
      // Section 2.1, page 4:
      //   The group of file systems is limited to only POSIX file systems in version 7.
      // Section 8.2, page 22:
      //   On POSIX systems, the filenames are sent as UTF-8 strings.This says UTF-8, so maybe there's a Unicode path length limit?
      // I couldn't find any documentation about path length limit for SFTP (other then 65521 for strings). /1/

      // https://www.ibm.com/support/knowledgecenter/en/ssw_ibm_i_72/apis/QP0LP1.htm
      // http://www.ibm.com/support/knowledgecenter/en/ssw_ibm_i_72/apis/ufsoverv.htm
      //   Directory name                In bytes    In SBCS characters    In DBCS characters
      //   Including path name           5,000       5,000                 4,999
      //   All names within a path name  255         255                   127

      // http://pubs.opengroup.org/onlinepubs/009695399/basedefs/xbd_chap03.html#tag_03_245
      //   The symbol {NAME_MAX} has historically been expected to be the maximum number of bytes
      //   in a filename (not including a terminating null). /2/

      // https://msdn.microsoft.com/en-us/library/windows/desktop/aa365247(v=vs.85).aspx
      // https://stackoverflow.com/questions/5188527/how-to-deal-with-files-with-a-path-longer-than-255-characters UNC paths cannot be UTF-8 encoded.
      // https://stackoverflow.com/questions/1360748/256-or-255-max-string-length-of-absolute-file-name-and-file-name

      // https://github.com/ProtonMail/proton-bridge/issues/351 (link contributed by Rebex)
      // https://github.com/powershell/powershell/issues/4404 (link contributed by Rebex)

      // https://docs.microsoft.com/en-us/windows/desktop/FileIO/naming-a-file#path-lengths /3/
      // https://tools.ietf.org/html/rfc7230#section-3.1.1 (link contributed by Rebex)
      // https://support.microsoft.com/kb/898900 (link contributed by Rebex)
      
      // RebexTinySftpServer has PATH_MAX constant set to 255.

      return fileName;
    }

    /// <summary>
    /// Same flow as the FTPS upload. Create folders, skip on equal length, send, check the sent
    /// length, then optionally download and compare.
    /// </summary>
    public void UploadFile(string sourceFileName, string destinationFileName, bool overwriteIfSizeChanged, bool download) {
      var sourceLength = new FileInfo(sourceFileName).Length;

      destinationFileName = destinationFileName.Replace('\\', '/');

      if (!m_DoNotCreatePath) {
        // The directory comes back from Path.GetDirectoryName with backslashes. CreatePath
        // converts them.
        CreatePath(Path.GetDirectoryName(destinationFileName));
      }

      // Only the length decides the skip. A changed file of the same size is not re-sent.
      if (overwriteIfSizeChanged && m_Ftp.FileExists(destinationFileName) && sourceLength == m_Ftp.GetFileLength(destinationFileName)) {
        return;
      }

      // The verify copy sits beside the source file with ".tmp" appended.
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
          // The download overwrites any existing file at tempFileName. The finally block removes
          // it on both success and failure.
          resultLength = m_Ftp.GetFile(destinationFileName, tempFileName);

          // Check the downloaded length.
          if (resultLength != sourceLength) {
            throw new Exception($"File transfer check failed. File size: {sourceLength} bytes, {resultLength} bytes received.");
          }

          // Compare the downloaded file.
          if (!new FileInfo(sourceFileName).EqualsFile(new FileInfo(tempFileName))) {
            throw new Exception("File transfer check filed. Downloaded file is different.");
          }
        }
        finally {
          Utilities.DeleteFile(tempFileName);
        }
      }
    }

    public string BrowseForDirectory(AppSettings appSettings, string directory) {
      using (var dialog = new DestinationBrowseDirectoryDialog(appSettings, this) {
               Directory = directory
             }) {
        // OK returns "/" plus the focused path trimmed of slashes. With no focused node this is
        // just "/". Cancel returns an empty string.
        return (DialogResult.OK == dialog.ShowDialog() ? "/" + dialog.Directory.Trim('/') : string.Empty);
      }
    }

    public void Close(bool succeeded) {
      Dispose();
    }

    #region Dispose

    ~DestRebexSftp() {
      Dispose(false);
    }

    /// <summary>
    /// The session is disconnected before the client is disposed. The finalizer does neither.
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
    /// Uses the post-login working directory when it exists. Any error or missing folder gives "/".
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
        // Changes the session's working directory as a side effect. Any listing error is swallowed
        // and yields what was collected so far.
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
    /// Backslashes from Path.GetDirectoryName are converted first.
    /// </summary>
    private void CreatePath(string directory) {
      directory = directory.Replace('\\', '/');
      if (!DirectoryExists(directory)) {
        var path = "";

        // Each level is rebuilt from "/", so relative input is created from the root. For example,
        // "x/y" gives "/x" and then "/x/y".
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
