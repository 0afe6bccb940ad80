// Stand-in for Rebex.Net's shared session types (TLS modes and versions, proxies, certificate
// checks, session errors), used by the Imap, Smtp, Ftp and Sftp stand-ins.
using System;
using System.Net;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Net
{
    public enum SslMode
    {
        None = 0,
        Implicit = 1,
        Explicit = 2
    }

    [Flags]
    public enum TlsVersion
    {
        None = 0,
        SSL30 = 1,
        TLS10 = 2,
        TLS11 = 4,
        TLS12 = 8,
        TLS13 = 16
    }

    /// <summary>Cipher suite bits; the .NET TLS stack picks the suites itself, so these are only kept.</summary>
    [Flags]
    public enum TlsCipherSuite : long
    {
        None = 0,
        All = -1
    }

    public enum ProxyType
    {
        None = 0,
        Socks4 = 1,
        Socks4a = 2,
        Socks5 = 3,
        HttpConnect = 4
    }

    public enum FtpProxyType
    {
        None = 0,
        Socks4 = 1,
        Socks4a = 2,
        Socks5 = 3,
        HttpConnect = 4,
        FtpSite = 5,
        FtpUser = 6,
        FtpOpen = 7
    }

    public class Proxy
    {
        public ProxyType ProxyType { get; set; }
        public string Host { get; set; }
        public int Port { get; set; } = 1080;
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool BypassProxyOnLocal { get; set; }
        public string[] BypassList { get; set; } = new string[0];

        internal bool Bypasses(string host)
        {
            if (BypassProxyOnLocal && (host.IndexOf('.') < 0 || host == "localhost" || IPAddress.TryParse(host, out var ip) && IPAddress.IsLoopback(ip)))
                return true;
            foreach (var pattern in BypassList ?? new string[0])
            {
                var regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern.Trim()).Replace("\\*", ".*") + "$";
                if (System.Text.RegularExpressions.Regex.IsMatch(host, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>The MailKit proxy client for this setting, or null for a direct connection.</summary>
        internal MailKit.Net.Proxy.IProxyClient ToMailKit(string host)
        {
            if (ProxyType == ProxyType.None || string.IsNullOrEmpty(Host) || Bypasses(host))
                return null;
            var credentials = string.IsNullOrEmpty(UserName) ? null : new NetworkCredential(UserName, Password);
            switch (ProxyType)
            {
                case ProxyType.Socks4: return credentials == null ? new MailKit.Net.Proxy.Socks4Client(Host, Port) : new MailKit.Net.Proxy.Socks4Client(Host, Port, credentials);
                case ProxyType.Socks4a: return credentials == null ? new MailKit.Net.Proxy.Socks4aClient(Host, Port) : new MailKit.Net.Proxy.Socks4aClient(Host, Port, credentials);
                case ProxyType.Socks5: return credentials == null ? new MailKit.Net.Proxy.Socks5Client(Host, Port) : new MailKit.Net.Proxy.Socks5Client(Host, Port, credentials);
                default: return credentials == null ? new MailKit.Net.Proxy.HttpProxyClient(Host, Port) : new MailKit.Net.Proxy.HttpProxyClient(Host, Port, credentials);
            }
        }
    }

    public class FtpProxy
    {
        public FtpProxyType ProxyType { get; set; }
        public string Host { get; set; }
        public int Port { get; set; } = 1080;
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    /// <summary>The TLS and transfer settings of a session.</summary>
    public class SessionSettings
    {
        public TlsVersion SslAllowedVersions { get; set; } = TlsVersion.TLS12 | TlsVersion.TLS13;
        public TlsCipherSuite SslAllowedSuites { get; set; } = TlsCipherSuite.All;
        public bool SslAcceptAllCertificates { get; set; }
        public string SslServerName { get; set; }
        public bool UseLargeBuffers { get; set; }

        internal SslProtocols SslProtocols
        {
            get
            {
                var protocols = SslProtocols.None;
#pragma warning disable 618
                if ((SslAllowedVersions & TlsVersion.SSL30) != 0) protocols |= SslProtocols.Ssl3;
#pragma warning restore 618
                if ((SslAllowedVersions & TlsVersion.TLS10) != 0) protocols |= SslProtocols.Tls;
                if ((SslAllowedVersions & TlsVersion.TLS11) != 0) protocols |= SslProtocols.Tls11;
                if ((SslAllowedVersions & TlsVersion.TLS12) != 0) protocols |= SslProtocols.Tls12;
                // TLS 1.3 has no name in .NET Framework 4.8's enum; its value is 0x3000.
                if ((SslAllowedVersions & TlsVersion.TLS13) != 0) protocols |= (SslProtocols)0x3000;
                return protocols;
            }
        }
    }

    public class SslCertificateValidationEventArgs : EventArgs
    {
        internal bool? Accepted;

        public string ServerName { get; }
        public Rebex.Security.Certificates.CertificateChain CertificateChain { get; }

        internal SslCertificateValidationEventArgs(string serverName, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            ServerName = serverName;
            CertificateChain = new Rebex.Security.Certificates.CertificateChain(errors);
        }

        public void Accept() => Accepted = true;

        public void Reject() => Accepted = false;

        /// <summary>Runs the handlers, if any, else the .NET check.</summary>
        internal static bool Check(object sender, EventHandler<SslCertificateValidationEventArgs> handlers, bool acceptAll, string serverName, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            if (acceptAll)
                return true;
            if (handlers == null)
                return errors == SslPolicyErrors.None;
            var e = new SslCertificateValidationEventArgs(serverName, certificate, chain, errors);
            handlers(sender, e);
            return e.Accepted ?? errors == SslPolicyErrors.None;
        }
    }

    /// <summary>A failure of a network session: connection, protocol or server refusal.</summary>
    public class NetworkSessionException : Exception
    {
        public NetworkSessionException(string message) : base(message)
        {
        }

        public NetworkSessionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>Runs an operation of a session, turning the backing library's errors into session errors.</summary>
        internal static T Wrap<T>(Func<T> operation, Func<string, Exception, NetworkSessionException> create)
        {
            try
            {
                return operation();
            }
            catch (NetworkSessionException)
            {
                throw;
            }
            catch (Exception e) when (e is System.IO.IOException || e is System.Net.Sockets.SocketException || e is TimeoutException
                                      || e is OperationCanceledException || e is AuthenticationException || e is InvalidOperationException
                                      || e is MailKit.ProtocolException || e is MailKit.CommandException || e is MailKit.ServiceNotConnectedException
                                      || e is MailKit.ServiceNotAuthenticatedException || e is MailKit.Security.AuthenticationException
                                      || e is MailKit.FolderNotFoundException || e is FluentFTP.Exceptions.FtpException
                                      || e is Renci.SshNet.Common.SshException)
            {
                throw create(e.Message, e);
            }
        }

        internal static void Wrap(Action operation, Func<string, Exception, NetworkSessionException> create)
        {
            Wrap<object>(() => { operation(); return null; }, create);
        }
    }
}

namespace Rebex.Security.Certificates
{
    [Flags]
    public enum ValidationOptions
    {
        None = 0,
        AllowUnknownCa = 0x100,
        IgnoreCnNotMatch = 0x1000
    }

    public class ValidationResult
    {
        public bool Valid { get; }

        internal ValidationResult(bool valid)
        {
            Valid = valid;
        }
    }

    public class CertificateChain
    {
        private readonly System.Net.Security.SslPolicyErrors m_Errors;

        /// <summary>The chain as the TLS handshake checked it.</summary>
        internal CertificateChain(System.Net.Security.SslPolicyErrors errors)
        {
            m_Errors = errors;
        }

        /// <summary>
        /// Checks the chain as the TLS handshake found it; the host name was checked against the
        /// name the session connected to.
        /// </summary>
        public ValidationResult Validate(string serverName, ValidationOptions options)
        {
            var errors = m_Errors;
            if ((options & ValidationOptions.IgnoreCnNotMatch) != 0)
                errors &= ~System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch;
            if ((options & ValidationOptions.AllowUnknownCa) != 0)
                errors &= ~System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors;
            return new ValidationResult(errors == System.Net.Security.SslPolicyErrors.None);
        }
    }
}
