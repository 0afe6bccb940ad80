using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Document;
using Rebex.Mail;
using Rebex.Mime.Headers;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>An email alert sent as EmailAlertAction sends it: RebexExt.Smtp.SendMessage with the alert's SMTP settings, to a local SMTP receiver.</summary>
    public class MailSendTests : IDisposable
    {
        readonly SmtpReceiver.SmtpReceiver m_Receiver;

        public MailSendTests()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            m_Receiver = new SmtpReceiver.SmtpReceiver(port) { UserName = "alerts", Password = "secret" };
            m_Receiver.Start();
        }

        public void Dispose() => m_Receiver.Stop();

        EmailAlertSettings Alert(string password) => new EmailAlertSettings
        {
            Enabled = true,
            From = "server@example.test",
            To = "admin@example.test",
            SmtpServer = new SmtpServer(SmtpServer.ServerTypeIndex.Smtp, "127.0.0.1", 0, m_Receiver.Port, "alerts", password, 10, SmtpServer.AuthenticationMethod.PlainText, false)
        };

        static MailMessage Message(EmailAlertSettings alert) => new MailMessage
        {
            From = new MailAddressCollection { new MailAddress(alert.From, "MetaServer") },
            To = new MailAddressCollection { new MailAddress(alert.To) },
            Subject = "Workflow error",
            BodyText = "Import failed"
        };

        [Fact]
        public void AlertArrivesAtTheSmtpServer()
        {
            var alert = Alert("secret");
            MetaServer.RebexExt.Smtp.SendMessage("Email Alert", alert.SmtpServer, false, "MetaServer", "EmailAlertAction", Message(alert));

            var received = Assert.Single(m_Receiver.Received);
            Assert.Equal("server@example.test", received.From);
            Assert.Equal(new[] { "admin@example.test" }, received.To.ToArray());
            Assert.Contains("Subject: Workflow error", received.Data);
            Assert.Contains("Import failed", received.Data);
        }

        [Fact]
        public void RefusedLoginFailsAtOnceWithoutRetrying()
        {
            var alert = Alert("wrong");
            var watch = Stopwatch.StartNew();
            var ex = Assert.ThrowsAny<Exception>(() => MetaServer.RebexExt.Smtp.SendMessage("Email Alert", alert.SmtpServer, false, "MetaServer", "EmailAlertAction", Message(alert)));
            Assert.False(MetaServer.RebexExt.Smtp.RetriableError(ex.Message));
            // A retried login sleeps 5 s and tries again for hours; one refused login ends well within 30 s.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30));
            Assert.Empty(m_Receiver.Received);
            Assert.True(MetaServer.RebexExt.Smtp.RetriableError("421 Server unavailable, please try again later"));
        }
    }
}
