// Stand-in for Rebex.Net.Imap and its types: an IMAP session handed on to MailKit's ImapClient.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using Rebex.Mime.Headers;

namespace Rebex.Net
{
    public enum ImapAuthentication
    {
        Auto = 0,
        ClearText = 1,
        Plain = 2,
        CramMD5 = 3,
        DigestMD5 = 4,
        Ntlm = 5,
        GssApi = 6,
        XOAuth2 = 7,
        OAuth20 = 8
    }

    [Flags]
    public enum ImapListFields
    {
        UniqueId = 1,
        Length = 2,
        Flags = 4,
        Envelope = 8,
        Body = 16,
        FullHeaders = 32,
        MessageStructure = 256,
        MessageInfo = 512
    }

    public enum ImapFlagAction
    {
        Add = 0,
        Remove = 1,
        Replace = 2
    }

    [Flags]
    public enum ImapMessageFlags
    {
        None = 0,
        Seen = 1,
        Answered = 2,
        Flagged = 4,
        Deleted = 8,
        Draft = 16,
        Recent = 32
    }

    public enum ImapNotification
    {
        None = 0,
        Recent = 1,
        Exists = 2,
        Expunge = 3,
        MessageFlagsChanged = 4
    }

    public class ImapNotificationEventArgs : EventArgs
    {
        public ImapNotification Notification { get; }

        internal ImapNotificationEventArgs(ImapNotification notification)
        {
            Notification = notification;
        }
    }

    public class ImapException : NetworkSessionException
    {
        public ImapException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class ImapFolder
    {
        public string Name { get; }
        public string Delimiter { get; }

        internal ImapFolder(IMailFolder folder)
        {
            Name = folder.FullName;
            Delimiter = folder.DirectorySeparator == '\0' ? "/" : folder.DirectorySeparator.ToString();
        }
    }

    public class ImapFolderCollection : Collection<ImapFolder>
    {
    }

    public class ImapResponseLine
    {
        public string Code { get; }
        public string Parameters { get; }
        public string Raw => "* " + Code + (string.IsNullOrEmpty(Parameters) ? string.Empty : " " + Parameters);

        internal ImapResponseLine(string code, string parameters)
        {
            Code = code;
            Parameters = parameters;
        }
    }

    public class ImapResponse
    {
        private readonly ImapResponseLine[] m_Lines;

        internal ImapResponse(params ImapResponseLine[] lines)
        {
            m_Lines = lines;
        }

        public ImapResponseLine[] GetLines() => m_Lines.ToArray();
    }

    /// <summary>A copy made: the message's unique id in the target folder.</summary>
    public class ImapCopyResult
    {
        internal readonly string TargetUniqueId;

        internal ImapCopyResult(string target)
        {
            TargetUniqueId = target;
        }
    }

    public class ImapSearchParameter
    {
        internal readonly SearchQuery Query;

        private ImapSearchParameter(SearchQuery query)
        {
            Query = query;
        }

        public static ImapSearchParameter NotSeen => new ImapSearchParameter(SearchQuery.NotSeen);
    }

    public class ImapMessageInfo
    {
        public string UniqueId { get; internal set; }
        public MailAddressCollection From { get; internal set; } = new MailAddressCollection();
    }

    public class ImapMessageCollection : Collection<ImapMessageInfo>
    {
    }

    public class Imap : IDisposable
    {
        private readonly ImapClient m_Client;
        private IMailFolder m_Folder;
        private string m_Command;
        private CancellationTokenSource m_Idle;
        private bool m_Updated;

        public LogWriter LogWriter { get; set; }
        public SessionSettings Settings { get; } = new SessionSettings();
        public Proxy Proxy { get; set; } = new Proxy();
        public int Timeout { get; set; } = 60000;

        public event EventHandler<SslCertificateValidationEventArgs> ValidatingCertificate;
        public event EventHandler<ImapNotificationEventArgs> Notification;

        public Imap()
        {
            m_Client = new ImapClient(new ProtocolLogAdapter(this, () => LogWriter));
        }

        public bool IsConnected => m_Client.IsConnected;

        private static ImapException Error(string message, Exception inner) => new ImapException(message, inner);

        public void Connect(string serverName, SslMode security) => Connect(serverName, security == SslMode.Implicit ? 993 : 143, security);

        public void Connect(string serverName, int serverPort, SslMode security)
        {
            m_Client.Timeout = Timeout;
            m_Client.ProxyClient = Proxy?.ToMailKit(serverName);
            if (Settings.SslProtocols != System.Security.Authentication.SslProtocols.None)
                m_Client.SslProtocols = Settings.SslProtocols;
            m_Client.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                SslCertificateValidationEventArgs.Check(this, ValidatingCertificate, Settings.SslAcceptAllCertificates, Settings.SslServerName ?? serverName, certificate, chain, errors);
            var options = security == SslMode.Implicit ? MailKit.Security.SecureSocketOptions.SslOnConnect
                        : security == SslMode.Explicit ? MailKit.Security.SecureSocketOptions.StartTls
                        : MailKit.Security.SecureSocketOptions.None;
            NetworkSessionException.Wrap(() => m_Client.Connect(serverName, serverPort, options), Error);
        }

        public void Login(string userName, string password)
        {
            NetworkSessionException.Wrap(() => m_Client.Authenticate(userName, password), Error);
        }

        /// <summary>OAuth 2.0: the argument is the base64 SASL initial response "user=..^Aauth=Bearer ..^A^A".</summary>
        public void Login(string initialResponse, ImapAuthentication method)
        {
            NetworkSessionException.Wrap(() => m_Client.Authenticate(OAuth.Mechanism(initialResponse)), Error);
        }

        private IMailFolder Root => m_Client.PersonalNamespaces.Count > 0 ? m_Client.GetFolder(m_Client.PersonalNamespaces[0]) : m_Client.Inbox;

        private IMailFolder Folder(string path) => string.Equals(path, "INBOX", StringComparison.OrdinalIgnoreCase) ? m_Client.Inbox : m_Client.GetFolder(path);

        /// <summary>The top-level folders.</summary>
        public ImapFolderCollection GetFolderList() => GetFolderList(string.Empty);

        /// <summary>The folders right under a folder (full names).</summary>
        public ImapFolderCollection GetFolderList(string folderPath)
        {
            return NetworkSessionException.Wrap(() =>
            {
                var parent = string.IsNullOrEmpty(folderPath) ? Root : Folder(folderPath);
                var list = new ImapFolderCollection();
                foreach (var folder in parent.GetSubfolders(false))
                    list.Add(new ImapFolder(folder));
                // The top level always lists INBOX.
                if (string.IsNullOrEmpty(folderPath) && !list.Any(f => string.Equals(f.Name, "INBOX", StringComparison.OrdinalIgnoreCase)))
                    list.Insert(0, new ImapFolder(m_Client.Inbox));
                return list;
            }, Error);
        }

        public bool FolderExists(string folderPath)
        {
            try
            {
                return NetworkSessionException.Wrap(() => Folder(folderPath) != null, Error);
            }
            catch (ImapException e) when (e.InnerException is FolderNotFoundException)
            {
                return false;
            }
        }

        public void CreateFolder(string folderPath)
        {
            NetworkSessionException.Wrap(() =>
            {
                var separator = Root.DirectorySeparator;
                var index = separator == '\0' ? -1 : folderPath.LastIndexOf(separator);
                var parent = index < 0 ? Root : Folder(folderPath.Substring(0, index));
                parent.Create(folderPath.Substring(index + 1), true);
            }, Error);
        }

        public void SelectFolder(string folderPath)
        {
            NetworkSessionException.Wrap(() =>
            {
                if (m_Folder != null)
                {
                    m_Folder.CountChanged -= OnCountChanged;
                    m_Folder.RecentChanged -= OnRecentChanged;
                    m_Folder.MessageExpunged -= OnExpunged;
                    m_Folder.MessageFlagsChanged -= OnFlagsChanged;
                }
                m_Folder = Folder(folderPath);
                m_Folder.Open(FolderAccess.ReadWrite);
                m_Folder.CountChanged += OnCountChanged;
                m_Folder.RecentChanged += OnRecentChanged;
                m_Folder.MessageExpunged += OnExpunged;
                m_Folder.MessageFlagsChanged += OnFlagsChanged;
            }, Error);
        }

        private IMailFolder Selected => m_Folder ?? throw new InvalidOperationException("No folder is selected.");

        private static UniqueId Uid(string uniqueId) => UniqueId.Parse(uniqueId);

        public ImapMessageCollection Search(ImapSearchParameter parameter)
        {
            return NetworkSessionException.Wrap(() =>
            {
                var list = new ImapMessageCollection();
                foreach (var uid in Selected.Search(parameter.Query))
                    list.Add(new ImapMessageInfo { UniqueId = uid.Id.ToString() });
                return list;
            }, Error);
        }

        public ImapMessageInfo GetMessageInfo(string uniqueId, ImapListFields fields)
        {
            return NetworkSessionException.Wrap(() =>
            {
                var summary = Selected.Fetch(new[] { Uid(uniqueId) }, MessageSummaryItems.UniqueId | MessageSummaryItems.Envelope).FirstOrDefault();
                if (summary == null)
                    throw new ImapException("Message " + uniqueId + " not found.", null);
                return new ImapMessageInfo
                {
                    UniqueId = summary.UniqueId.Id.ToString(),
                    From = summary.Envelope == null ? new MailAddressCollection() : MailAddressCollection.FromMimeKit(summary.Envelope.From),
                };
            }, Error);
        }

        /// <summary>Saves the whole message (MIME) to a file.</summary>
        public long GetMessage(string uniqueId, string fileName)
        {
            return NetworkSessionException.Wrap(() =>
            {
                var message = Selected.GetMessage(Uid(uniqueId));
                message.WriteTo(fileName);
                return new FileInfo(fileName).Length;
            }, Error);
        }

        public void SetMessageFlags(string uniqueId, ImapFlagAction action, ImapMessageFlags flags)
        {
            // Rebex's and MailKit's flag bits are the same for the system flags.
            var messageFlags = (MessageFlags)flags;
            NetworkSessionException.Wrap(() =>
            {
                var uid = Uid(uniqueId);
                switch (action)
                {
                    case ImapFlagAction.Add: Selected.AddFlags(uid, messageFlags, true); break;
                    case ImapFlagAction.Remove: Selected.RemoveFlags(uid, messageFlags, true); break;
                    default: Selected.SetFlags(uid, messageFlags, true); break;
                }
            }, Error);
        }

        /// <summary>Copies a message; null when the server gives no new unique id (no UIDPLUS).</summary>
        public ImapCopyResult CopyMessage(string uniqueId, string targetFolder)
        {
            return NetworkSessionException.Wrap(() =>
            {
                var copied = Selected.CopyTo(Uid(uniqueId), Folder(targetFolder));
                return copied.HasValue ? new ImapCopyResult(copied.Value.Id.ToString()) : null;
            }, Error);
        }

        /// <summary>Marks a message deleted; Purge removes it.</summary>
        public void DeleteMessage(string uniqueId)
        {
            NetworkSessionException.Wrap(() => Selected.AddFlags(Uid(uniqueId), MessageFlags.Deleted, true), Error);
        }

        public void Purge()
        {
            NetworkSessionException.Wrap(() => Selected.Expunge(), Error);
        }

        public void SendCommand(string command)
        {
            m_Command = (command ?? string.Empty).Trim();
        }

        /// <summary>
        /// The reply to the command sent: CAPABILITY and NAMESPACE, answered from what the session
        /// learnt of the server when it connected.
        /// </summary>
        public ImapResponse ReadResponse()
        {
            var command = m_Command?.ToUpperInvariant();
            m_Command = null;
            switch (command)
            {
                case "CAPABILITY":
                {
                    var names = Enum.GetValues(typeof(ImapCapabilities)).Cast<ImapCapabilities>()
                        .Where(c => c != ImapCapabilities.None && m_Client.Capabilities.HasFlag(c))
                        .Select(c => c == ImapCapabilities.IMAP4rev1 ? "IMAP4rev1" : c.ToString().ToUpperInvariant());
                    return new ImapResponse(new ImapResponseLine("CAPABILITY", string.Join(" ", names)));
                }
                case "NAMESPACE":
                    return new ImapResponse(new ImapResponseLine("NAMESPACE",
                        Namespaces(m_Client.PersonalNamespaces) + " " + Namespaces(m_Client.OtherNamespaces) + " " + Namespaces(m_Client.SharedNamespaces)));
                case "NOOP":
                    NetworkSessionException.Wrap(() => m_Client.NoOp(), Error);
                    return new ImapResponse();
                default:
                    throw new ImapException("Command not supported here: " + command, null);
            }
        }

        private static string Namespaces(FolderNamespaceCollection namespaces)
        {
            if (namespaces.Count == 0)
                return "NIL";
            var text = new StringBuilder("(");
            foreach (var ns in namespaces)
            {
                var separator = ns.DirectorySeparator == '\0' ? string.Empty : ns.DirectorySeparator.ToString();
                var prefix = string.IsNullOrEmpty(ns.Path) ? string.Empty : ns.Path + separator;
                text.Append("(\"").Append(prefix).Append("\" \"").Append(separator).Append("\")");
            }
            return text.Append(")").ToString();
        }

        /// <summary>
        /// Waits up to the given time for changes of the selected folder (IDLE where the server has
        /// it), raising Notification for each; true when something changed.
        /// </summary>
        public bool CheckForUpdates(int timeoutSeconds)
        {
            return NetworkSessionException.Wrap(() =>
            {
                m_Updated = false;
                using (var done = new CancellationTokenSource(TimeSpan.FromSeconds(Math.Max(0, timeoutSeconds))))
                {
                    m_Idle = done;
                    try
                    {
                        if (m_Client.Capabilities.HasFlag(ImapCapabilities.Idle))
                        {
                            m_Client.Idle(done.Token);
                        }
                        else
                        {
                            m_Client.NoOp();
                            if (!m_Updated)
                                done.Token.WaitHandle.WaitOne();
                        }
                    }
                    finally
                    {
                        m_Idle = null;
                    }
                }
                return m_Updated;
            }, Error);
        }

        /// <summary>Ends a running CheckForUpdates wait.</summary>
        public void Abort()
        {
            try
            {
                m_Idle?.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Notify(ImapNotification notification)
        {
            m_Updated = true;
            Notification?.Invoke(this, new ImapNotificationEventArgs(notification));
        }

        private void OnCountChanged(object sender, EventArgs e) => Notify(ImapNotification.Exists);
        private void OnRecentChanged(object sender, EventArgs e) => Notify(ImapNotification.Recent);
        private void OnExpunged(object sender, MessageEventArgs e) => Notify(ImapNotification.Expunge);
        private void OnFlagsChanged(object sender, MessageFlagsChangedEventArgs e) => Notify(ImapNotification.MessageFlagsChanged);

        public void Disconnect()
        {
            NetworkSessionException.Wrap(() => m_Client.Disconnect(true), Error);
        }

        public void Dispose()
        {
            m_Client.Dispose();
        }
    }

    /// <summary>Reads the SASL XOAUTH2 initial response the product builds.</summary>
    internal static class OAuth
    {
        internal static MailKit.Security.SaslMechanism Mechanism(string initialResponse)
        {
            string text;
            try
            {
                text = Encoding.UTF8.GetString(Convert.FromBase64String(initialResponse));
            }
            catch (FormatException)
            {
                text = initialResponse;
            }
            string user = string.Empty, token = string.Empty;
            foreach (var field in text.Split('\u0001'))
            {
                if (field.StartsWith("user=", StringComparison.Ordinal))
                    user = field.Substring(5);
                else if (field.StartsWith("auth=Bearer ", StringComparison.OrdinalIgnoreCase))
                    token = field.Substring(12);
            }
            return new MailKit.Security.SaslMechanismOAuth2(user, token);
        }
    }
}
