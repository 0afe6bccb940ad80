// Stand-in for Rebex.Net.Sftp and SshPrivateKey: an SFTP session handed on to SSH.NET's SftpClient.
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO;
using Renci.SshNet;

namespace Rebex.Net
{
    public class SftpException : NetworkSessionException
    {
        public SftpException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class SftpItem : FileSystemItem
    {
    }

    public class SftpItemCollection : FileSystemItemCollection<SftpItem>
    {
    }

    public class SshPrivateKey
    {
        internal readonly PrivateKeyFile Key;

        /// <summary>A private key file (OpenSSH, PuTTY or PEM) and its password, if any.</summary>
        public SshPrivateKey(string path, string password)
        {
            Key = string.IsNullOrEmpty(password) ? new PrivateKeyFile(path) : new PrivateKeyFile(path, password);
        }
    }

    public class Sftp : IDisposable
    {
        private SftpClient m_Client;
        private string m_Host;
        private int m_Port;

        public LogWriter LogWriter { get; set; }
        public SessionSettings Settings { get; } = new SessionSettings();
        public Proxy Proxy { get; } = new Proxy();
        public int Timeout { get; set; } = 60000;

        private static SftpException Error(string message, Exception inner) => new SftpException(message, inner);

        /// <summary>Keeps the server to use: SSH.NET connects and authenticates in one step, which Login does.</summary>
        public void Connect(string serverName, int serverPort)
        {
            m_Host = serverName;
            m_Port = serverPort;
        }

        public void Login(string userName, string password)
        {
            var keyboard = new KeyboardInteractiveAuthenticationMethod(userName);
            keyboard.AuthenticationPrompt += (sender, e) =>
            {
                foreach (var prompt in e.Prompts)
                    prompt.Response = password;
            };
            Open(userName, new PasswordAuthenticationMethod(userName, password), keyboard);
        }

        public void Login(string userName, SshPrivateKey privateKey)
        {
            Open(userName, new PrivateKeyAuthenticationMethod(userName, privateKey.Key));
        }

        private void Open(string userName, params AuthenticationMethod[] methods)
        {
            if (m_Host == null)
                throw new SftpException("Not connected.", null);
            ConnectionInfo info;
            if (Proxy.ProxyType == ProxyType.None || string.IsNullOrEmpty(Proxy.Host))
            {
                info = new ConnectionInfo(m_Host, m_Port, userName, methods);
            }
            else
            {
                var proxyType = Proxy.ProxyType == ProxyType.HttpConnect ? ProxyTypes.Http
                              : Proxy.ProxyType == ProxyType.Socks5 ? ProxyTypes.Socks5
                              : ProxyTypes.Socks4;
                info = new ConnectionInfo(m_Host, m_Port, userName, proxyType, Proxy.Host, Proxy.Port, Proxy.UserName, Proxy.Password, methods);
            }
            info.Timeout = TimeSpan.FromMilliseconds(Timeout);
            m_Client?.Dispose();
            m_Client = new SftpClient(info) { OperationTimeout = TimeSpan.FromMilliseconds(Timeout) };
            if (Settings.UseLargeBuffers)
                m_Client.BufferSize = 256 * 1024;
            Log("Connecting to " + m_Host + ":" + m_Port + " as " + userName);
            NetworkSessionException.Wrap(() => m_Client.Connect(), Error);
            Log("Connected");
        }

        private void Log(string message) => LogWriter?.Write(LogLevel.Info, this, "SFTP", message);

        private SftpClient Client => m_Client ?? throw new SftpException("Not logged in.", null);

        public bool FileExists(string remotePath) => NetworkSessionException.Wrap(() => Client.Exists(remotePath) && !Client.GetAttributes(remotePath).IsDirectory, Error);

        public bool DirectoryExists(string remotePath) => NetworkSessionException.Wrap(() => Client.Exists(remotePath) && Client.GetAttributes(remotePath).IsDirectory, Error);

        public long GetFileLength(string remotePath) => NetworkSessionException.Wrap(() => Client.GetAttributes(remotePath).Size, Error);

        public void CreateDirectory(string remotePath)
        {
            Log("Create directory " + remotePath);
            NetworkSessionException.Wrap(() => Client.CreateDirectory(remotePath), Error);
        }

        public void ChangeDirectory(string remotePath) => NetworkSessionException.Wrap(() => Client.ChangeDirectory(remotePath), Error);

        public string GetCurrentDirectory() => NetworkSessionException.Wrap(() => Client.WorkingDirectory, Error);

        /// <summary>Uploads a file; returns the bytes sent.</summary>
        public long PutFile(string localPath, string remotePath)
        {
            Log("Upload " + localPath + " to " + remotePath);
            return NetworkSessionException.Wrap(() =>
            {
                using (var input = new CountingStream(File.OpenRead(localPath)))
                {
                    Client.UploadFile(input, remotePath, true);
                    return input.Count;
                }
            }, Error);
        }

        /// <summary>Downloads a file; returns the bytes received.</summary>
        public long GetFile(string remotePath, string localPath)
        {
            Log("Download " + remotePath + " to " + localPath);
            return NetworkSessionException.Wrap(() =>
            {
                using (var output = File.Create(localPath))
                {
                    Client.DownloadFile(remotePath, output);
                    return output.Length;
                }
            }, Error);
        }

        public SftpItemCollection GetList() => GetList(null);

        public SftpItemCollection GetList(string remotePath)
        {
            return NetworkSessionException.Wrap(() =>
            {
                var list = new SftpItemCollection();
                foreach (var item in Client.ListDirectory(string.IsNullOrEmpty(remotePath) ? Client.WorkingDirectory : remotePath))
                {
                    if (item.Name == "." || item.Name == "..")
                        continue;
                    list.Add(new SftpItem { Name = item.Name, IsDirectory = item.IsDirectory });
                }
                return list;
            }, Error);
        }

        public void Disconnect()
        {
            if (m_Client != null)
                NetworkSessionException.Wrap(() => m_Client.Disconnect(), Error);
            Log("Disconnected");
        }

        public void Dispose()
        {
            m_Client?.Dispose();
            m_Client = null;
        }
    }
}
