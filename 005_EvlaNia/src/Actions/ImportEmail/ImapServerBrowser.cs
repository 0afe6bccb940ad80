/*
 * Opens an IMAP connection during construction and presents the server's folders as a directory
 * tree for the destination browse dialog. It can sign in with a plain server login, a Gmail access
 * token, or an Office 365 access token. It can also list a folder's unseen messages. It has no
 * file operations and throws NotSupportedException for them. Close and Dispose disconnect and
 * dispose the connection once.
 */
using System;
using System.Windows.Forms;
using Rebex.Net;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder.Destination;
using EvlaNia.Document;
using EvlaNia.Gmail;
using EvlaNia.Office;
using EvlaNia.RebexExt;
using Imap = EvlaNia.RebexExt.Imap;

namespace EvlaNia.Actions.ImportEmail
{
  public class ImapServerBrowser : IDestinationWithDirectories
  {
    /// <summary>
    /// Every constructor creates this and connects it before returning, so the other members expect
    /// a connected client.
    /// </summary>
    public readonly Imap m_Imap;

    private bool m_Disposed = false;

    public ImapServerBrowser(ImapServer server, bool log, string moduleId, string traceId)
    {
      m_Imap = new Imap(log, moduleId, traceId);
      m_Imap.Connect(server);
    }

    public ImapServerBrowser(ImapServer server, GmailDataStore gmailDataStore, bool log, string moduleId, string traceId)
    {
      m_Imap = new Imap(log, moduleId, traceId);
      string accessToken = GmailConnector.GetAccessToken(gmailDataStore, server.UserName);
      // A null or empty token stops construction before any connection attempt.
      if(string.IsNullOrEmpty(accessToken))
        throw new Exception("Missing access token");
      string email = GmailConnector.GetEmail(accessToken);
      var response = GmailConnector.PrepareInitialResponse(email, accessToken);
      m_Imap.Connect("imap.gmail.com", response);
      // Overwrites the caller's server.UserName with the address reported for the token.
      server.UserName = email;
    }

    public ImapServerBrowser(ImapServer server, OfficeConnector officeConnector, bool log, string moduleId, string traceId)
    {
      m_Imap = new Imap(log, moduleId, traceId);
      string accessToken = officeConnector.AccessToken;
      if(string.IsNullOrEmpty(accessToken))
        throw new Exception("Missing access token");
      // Uses server.Mailbox as the sign-in identity when set, otherwise the connector's user name.
      var response = GmailConnector.PrepareInitialResponse(string.IsNullOrEmpty(server.Mailbox) ? officeConnector.UserName : server.Mailbox, accessToken);
      m_Imap.Connect("outlook.office365.com", response);
      // Set to the connector's user name even when a different Mailbox was used to sign in.
      server.UserName = officeConnector.UserName;
    }

    public bool FileExists(string fileName)
    {
      throw new NotSupportedException();
    }

    public string ValidateFileName(string fileName)
    {
      throw new NotSupportedException();
    }

    public void UploadFile(string sourceFileName, string destinationFileName, bool overwriteIfSizeChanged, bool download)
    {
      throw new NotSupportedException();
    }

    public string BrowseForDirectory(AppSettings appSettings, string directory)
    {
      using(DestinationBrowseDirectoryDialog ofd = new DestinationBrowseDirectoryDialog(appSettings, this))
      {
        ofd.Directory = directory;
        // Cancel gives an empty string. OK trims slashes at both ends, so "/Inbox/Sub/" becomes
        // "Inbox/Sub".
        return DialogResult.OK == ofd.ShowDialog() ? ofd.Directory.Trim('/') : string.Empty;
      }
    }

    public void Close(bool succeeded)
    {
      Dispose();
    }

    ~ImapServerBrowser()
    {
      Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
      // The flag makes repeated Close or Dispose calls do nothing after the first.
      if(!m_Disposed)
      {
        // The finalizer passes false, so only an explicit Dispose touches m_Imap.
        if(disposing)
        {
          CloseImap();
          m_Imap.Dispose();
        }
        m_Disposed = true;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    public string GetRoot()
    {
      // The root is the empty path, shown to the user as "/".
      return "";
    }

    public string GetRootLabel()
    {
      return "/";
    }

    public DestDirectory[] GetDirectories(DestDirectory directory)
    {
      return m_Imap.GetFolders(directory.Path);
    }

    private void CloseImap()
    {
      m_Imap.Disconnect();
    }

    public ImapMessageCollection NotSeen(string folderName)
    {
      // Search runs against the selected folder, so this call changes the connection's current
      // folder before searching it.
      m_Imap.SelectFolder(folderName);
      return m_Imap.Search(ImapSearchParameter.NotSeen);
    }
  }
}
