using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using RaltaVik;
using Rebex.Net;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// Email export's sending (plain SMTP server type, as the export and its setup screen send)
    /// to the SmtpReceiver stand-in started here, which keeps what arrived.
    /// </summary>
    public class EmailExportTests : IDisposable
    {
        private readonly SmtpReceiver.SmtpReceiver m_Server;

        public EmailExportTests()
        {
            m_Server = new SmtpReceiver.SmtpReceiver(FreePort()) { UserName = "scan", Password = "secret" };
            m_Server.RefusedRecipients.Add("nobody@example.com");
            m_Server.Start();
        }

        public void Dispose() => m_Server.Stop();

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private string Send(string to, string password) =>
            Utilities.SendTestEmail(null, "Export to email", "", 0, null, "scan@example.com", "Scan Station", to, "Invoice 4711",
                "127.0.0.1", m_Server.Port, SslMode.None, "scan", password, SmtpAuthentication.Login, 30, "Invoice: 4711\r\nCustomer: Acme");

        [Fact]
        public void EmailArrivesWithItsFieldsAndRecipients()
        {
            Assert.Equal("scan", Send("office@example.com;boss@example.com,The Boss", "secret"));
            var message = Assert.Single(m_Server.Received);
            Assert.Equal("scan@example.com", message.From);
            Assert.Equal(new[] { "office@example.com", "boss@example.com" }, message.To.ToArray());
            Assert.Contains("Subject: Invoice 4711", message.Data);
            Assert.Contains("Invoice: 4711", message.Data);
            Assert.Contains("The Boss", message.Data);
        }

        [Fact]
        public void EmailIsRefusedForAWrongPasswordOrRecipient()
        {
            Assert.ThrowsAny<Exception>(() => Send("office@example.com", "wrong"));
            Assert.ThrowsAny<Exception>(() => Send("nobody@example.com", "secret"));
            Assert.Empty(m_Server.Received);
        }
    }
}
