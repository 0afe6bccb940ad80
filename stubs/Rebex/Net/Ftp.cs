// Stand-in for Rebex.Net.Ftp (FTP and FTPS): a session handed on to FluentFTP's FtpClient.
using System;
using System.IO;
using System.Linq;
using System.Net;
using FluentFTP;
using Rebex.IO;

namespace Rebex.Net
{
    public class FtpException : NetworkSessionException
    {
        public FtpException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class FtpItem : FileSystemItem
    {
    }

    public class FtpItemCollection : FileSystemItemCollection<FtpItem>
    {
    }

    public class FtpResponse
    {
        /// <summary>The reply's lines, the final code line last.</summary>
        public string Raw { get; }

        internal FtpResponse(FtpReply reply)
        {
            var info = string.IsNullOrEmpty(reply.InfoMessages) ? string.Empty : reply.InfoMessages.TrimEnd('\r', '\n') + "\r\n";
            Raw = info + reply.Code + " " + reply.Message;
        }
    }

    public class Ftp : IDisposable
    {
        private FtpClient m_Client;
        private string m_Host;
        private int m_Port;
        private SslMode m_Security;
        private string m_Command;

        public LogWriter LogWriter { get; set; }
        public SessionSettings Settings { get; } = new SessionSettings();
        public FtpProxy Proxy { get; } = new FtpProxy();
        public int Timeout { get; set; } = 60000;

        private static FtpException Error(string message, Exception inner) => new FtpException(message, inner);

        public void Connect(string serverName, int serverPort) => Connect(serverName, serverPort, SslMode.None);

        /// <summary>
        /// Keeps the server to use: FluentFTP opens the connection and logs in in one step, which
        /// Login does.
        /// </summary>
        public void Connect(string serverName, int serverPort, SslMode security)
        {
            m_Host = serverName;
            m_Port = serverPort;
            m_Security = security;
        }

        private FtpClient CreateClient(string userName, string password)
        {
            var credentials = new NetworkCredential(userName, password);
            FtpClient client;
            if (Proxy.ProxyType == FtpProxyType.None || string.IsNullOrEmpty(Proxy.Host))
            {
                client = new FtpClient(m_Host, credentials, m_Port);
            }
            else
            {
                var profile = new FtpProxyProfile
                {
                    ProxyHost = Proxy.Host,
                    ProxyPort = Proxy.Port,
                    ProxyCredentials = string.IsNullOrEmpty(Proxy.UserName) ? null : new NetworkCredential(Proxy.UserName, Proxy.Password),
                    FtpHost = m_Host,
                    FtpPort = m_Port,
                    FtpCredentials = credentials,
                };
                switch (Proxy.ProxyType)
                {
                    case FtpProxyType.Socks4: client = new FluentFTP.Proxy.SyncProxy.FtpClientSocks4Proxy(profile); break;
                    case FtpProxyType.Socks4a: client = new FluentFTP.Proxy.SyncProxy.FtpClientSocks4aProxy(profile); break;
                    case FtpProxyType.Socks5: client = new FluentFTP.Proxy.SyncProxy.FtpClientSocks5Proxy(profile); break;
                    case FtpProxyType.HttpConnect: client = new FluentFTP.Proxy.SyncProxy.FtpClientHttp11Proxy(profile); break;
                    default: throw new FtpException("Proxy type not supported here: " + Proxy.ProxyType, null);
                }
            }

            client.Config.EncryptionMode = m_Security == SslMode.Implicit ? FtpEncryptionMode.Implicit
                                         : m_Security == SslMode.Explicit ? FtpEncryptionMode.Explicit
                                         : FtpEncryptionMode.None;
            if (Settings.SslProtocols != System.Security.Authentication.SslProtocols.None)
                client.Config.SslProtocols = Settings.SslProtocols;
            client.Config.ConnectTimeout = Timeout;
            client.Config.ReadTimeout = Timeout;
            client.Config.DataConnectionConnectTimeout = Timeout;
            client.Config.DataConnectionReadTimeout = Timeout;
            if (Settings.UseLargeBuffers)
                client.Config.TransferChunkSize = 1024 * 1024;
            client.ValidateCertificate += (sender, e) =>
                e.Accept = SslCertificateValidationEventArgs.Check(this, null, Settings.SslAcceptAllCertificates, Settings.SslServerName ?? m_Host, e.Certificate, e.Chain, e.PolicyErrors);
            client.LegacyLogger = (level, message) => LogWriter?.Write(level == FtpTraceLevel.Error ? LogLevel.Error : LogLevel.Info, this, level.ToString(), message);
            return client;
        }

        public void Login(string userName, string password)
        {
            if (m_Host == null)
                throw new FtpException("Not connected.", null);
            m_Client?.Dispose();
            m_Client = CreateClient(userName, password);
            NetworkSessionException.Wrap(() => m_Client.Connect(), Error);
        }

        private FtpClient Client => m_Client ?? throw new FtpException("Not logged in.", null);

        public void SendCommand(string command)
        {
            m_Command = command;
        }

        public FtpResponse ReadResponse()
        {
            var command = m_Command ?? throw new FtpException("No command was sent.", null);
            m_Command = null;
            return NetworkSessionException.Wrap(() => new FtpResponse(Client.Execute(command)), Error);
        }

        public bool FileExists(string remotePath) => NetworkSessionException.Wrap(() => Client.FileExists(remotePath), Error);

        public bool DirectoryExists(string remotePath) => NetworkSessionException.Wrap(() => Client.DirectoryExists(remotePath), Error);

        public long GetFileLength(string remotePath) => NetworkSessionException.Wrap(() => Client.GetFileSize(remotePath), Error);

        public void CreateDirectory(string remotePath) => NetworkSessionException.Wrap(() => { Client.CreateDirectory(remotePath, false); }, Error);

        public void ChangeDirectory(string remotePath) => NetworkSessionException.Wrap(() => Client.SetWorkingDirectory(remotePath), Error);

        public string GetCurrentDirectory() => NetworkSessionException.Wrap(() => Client.GetWorkingDirectory(), Error);

        /// <summary>Uploads a file; returns the bytes sent.</summary>
        public long PutFile(string localPath, string remotePath)
        {
            return NetworkSessionException.Wrap(() =>
            {
                using (var input = new CountingStream(File.OpenRead(localPath)))
                {
                    var status = Client.UploadStream(input, remotePath, FtpRemoteExists.Overwrite, false);
                    if (status == FtpStatus.Failed)
                        throw new FtpException("Upload of " + remotePath + " failed.", null);
                    return input.Count;
                }
            }, Error);
        }

        /// <summary>Downloads a file; returns the bytes received.</summary>
        public long GetFile(string remotePath, string localPath)
        {
            return NetworkSessionException.Wrap(() =>
            {
                using (var output = File.Create(localPath))
                {
                    if (!Client.DownloadStream(output, remotePath))
                        throw new FtpException("Download of " + remotePath + " failed.", null);
                    return output.Length;
                }
            }, Error);
        }

        public FtpItemCollection GetList() => GetList(null);

        public FtpItemCollection GetList(string remotePath)
        {
            return NetworkSessionException.Wrap(() =>
            {
                var list = new FtpItemCollection();
                foreach (var item in string.IsNullOrEmpty(remotePath) ? Client.GetListing() : Client.GetListing(remotePath))
                {
                    list.Add(new FtpItem { Name = item.Name, IsDirectory = item.Type == FtpObjectType.Directory });
                }
                return list;
            }, Error);
        }

        public void Disconnect()
        {
            if (m_Client != null)
                NetworkSessionException.Wrap(() => m_Client.Disconnect(), Error);
        }

        public void Dispose()
        {
            m_Client?.Dispose();
            m_Client = null;
        }
    }

    /// <summary>Counts the bytes read through it.</summary>
    internal sealed class CountingStream : Stream
    {
        private readonly Stream m_Inner;

        public long Count { get; private set; }

        public CountingStream(Stream inner)
        {
            m_Inner = inner;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            var read = m_Inner.Read(buffer, offset, count);
            Count += read;
            return read;
        }

        public override bool CanRead => true;
        public override bool CanSeek => m_Inner.CanSeek;
        public override bool CanWrite => false;
        public override long Length => m_Inner.Length;
        public override long Position { get => m_Inner.Position; set { m_Inner.Position = value; Count = value; } }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { var p = m_Inner.Seek(offset, origin); Count = p; return p; }
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
