// Stand-in for Rebex.Net.Smtp: an SMTP session handed on to MailKit's SmtpClient.
using System;
using System.Net;
using MailKit.Security;

namespace Rebex.Net
{
    public enum SmtpAuthentication
    {
        None = 0,
        Auto = 1,
        ClearText = 2,
        Login = 3,
        Plain = 4,
        CramMD5 = 5,
        DigestMD5 = 6,
        Ntlm = 7,
        GssApi = 8,
        XOAuth2 = 9,
        OAuth20 = 10
    }

    public class SmtpException : NetworkSessionException
    {
        public SmtpException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class Smtp : IDisposable
    {
        private readonly MailKit.Net.Smtp.SmtpClient m_Client;

        public LogWriter LogWriter { get; set; }
        public SessionSettings Settings { get; } = new SessionSettings();
        public Proxy Proxy { get; set; } = new Proxy();
        public int Timeout { get; set; } = 60000;

        public Smtp()
        {
            m_Client = new MailKit.Net.Smtp.SmtpClient(new ProtocolLogAdapter(this, () => LogWriter));
        }

        private static SmtpException Error(string message, Exception inner) => new SmtpException(message, inner);

        public void Connect(string serverName, SslMode security) => Connect(serverName, security == SslMode.Implicit ? 465 : 25, security);

        public void Connect(string serverName, int serverPort, SslMode security)
        {
            m_Client.Timeout = Timeout;
            m_Client.ProxyClient = Proxy?.ToMailKit(serverName);
            if (Settings.SslProtocols != System.Security.Authentication.SslProtocols.None)
                m_Client.SslProtocols = Settings.SslProtocols;
            m_Client.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                SslCertificateValidationEventArgs.Check(this, null, Settings.SslAcceptAllCertificates, Settings.SslServerName ?? serverName, certificate, chain, errors);
            var options = security == SslMode.Implicit ? SecureSocketOptions.SslOnConnect
                        : security == SslMode.Explicit ? SecureSocketOptions.StartTls
                        : SecureSocketOptions.None;
            NetworkSessionException.Wrap(() => m_Client.Connect(serverName, serverPort, options), Error);
        }

        /// <summary>OAuth 2.0: the argument is the base64 SASL initial response "user=..^Aauth=Bearer ..^A^A".</summary>
        public void Login(string initialResponse, SmtpAuthentication method)
        {
            NetworkSessionException.Wrap(() => m_Client.Authenticate(OAuth.Mechanism(initialResponse)), Error);
        }

        public void Login(string userName, string password, SmtpAuthentication method)
        {
            var credentials = new NetworkCredential(userName, password);
            NetworkSessionException.Wrap(() =>
            {
                switch (method)
                {
                    case SmtpAuthentication.None: break;
                    case SmtpAuthentication.Login: m_Client.Authenticate(new SaslMechanismLogin(credentials)); break;
                    case SmtpAuthentication.ClearText:
                    case SmtpAuthentication.Plain: m_Client.Authenticate(new SaslMechanismPlain(credentials)); break;
                    case SmtpAuthentication.CramMD5: m_Client.Authenticate(new SaslMechanismCramMd5(credentials)); break;
                    case SmtpAuthentication.DigestMD5: m_Client.Authenticate(new SaslMechanismDigestMd5(credentials)); break;
                    case SmtpAuthentication.Ntlm: m_Client.Authenticate(new SaslMechanismNtlm(credentials)); break;
                    case SmtpAuthentication.XOAuth2:
                    case SmtpAuthentication.OAuth20: m_Client.Authenticate(new SaslMechanismOAuth2(userName, password)); break;
                    // Auto and GSSAPI: the mechanisms the server offers, best first.
                    default: m_Client.Authenticate(credentials); break;
                }
            }, Error);
        }

        public void Send(Rebex.Mail.MailMessage message)
        {
            NetworkSessionException.Wrap(() => m_Client.Send(message.ToMimeKit()), Error);
        }

        public void Send(Rebex.Mime.MimeMessage message)
        {
            NetworkSessionException.Wrap(() => m_Client.Send(message.ToMimeKitMessage()), Error);
        }

        public void Disconnect()
        {
            NetworkSessionException.Wrap(() => m_Client.Disconnect(true), Error);
        }

        public void Dispose()
        {
            m_Client.Dispose();
        }
    }
}
