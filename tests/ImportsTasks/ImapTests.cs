using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using EvlaNia.Document;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>The mailbox side of the email import and archive (RebexExt.Imap as ImportEmailAction opens and reads it), against the dovecot .ci/servers starts on 127.0.0.1:10143.</summary>
    public class ImapTests
    {
        static ImapServer Server(string password) => new ImapServer { Url = "127.0.0.1", Port = 10143, Security = 0, UserName = "exporttest", Password = password };

        [Fact]
        public void ConnectsAndCreatesTheArchivePathLevelByLevel()
        {
            var archive = "Archive/it-" + Guid.NewGuid().ToString("N");
            var imap = new EvlaNia.RebexExt.Imap(false, "MetaServer", "ImportEmailAction");
            imap.Connect(Server("exporttest"));
            try
            {
                imap.CreatePath(archive);
                Assert.True(imap.DirectoryExists(archive));
                Assert.Contains(archive.Split('/')[1], imap.GetFolders("Archive").Select(folder => folder.Name));
            }
            finally
            {
                imap.Disconnect();
                imap.Close();
            }
        }

        [Fact]
        public void UnseenMailIsFetchedLoadedAndMarkedSeen()
        {
            var subject = "it-" + Guid.NewGuid().ToString("N");
            Append("From: Ann <ann@example.test>\r\nTo: in@example.test\r\nSubject: " + subject + "\r\n\r\nHello\r\n");
            var file = Path.GetTempFileName();
            var imap = new EvlaNia.RebexExt.Imap(false, "MetaServer", "ImportEmailAction");
            imap.Connect(Server("exporttest"));
            try
            {
                imap.SelectFolder(Server("exporttest").WatchedFolder);
                string found = null;
                foreach (var id in imap.Search(Rebex.Net.ImapSearchParameter.NotSeen).Select(message => message.UniqueId))
                {
                    Assert.NotEmpty(imap.GetMessageInfo(id, (Rebex.Net.ImapListFields)799).From);
                    imap.GetMessage(id, file);
                    var message = new Rebex.Mail.MailMessage();
                    message.Load(file);
                    imap.SetMessageFlags(id, (Rebex.Net.ImapFlagAction)0, (Rebex.Net.ImapMessageFlags)1);
                    if (message.Subject == subject) found = id;
                }
                Assert.NotNull(found);
                Assert.DoesNotContain(found, imap.Search(Rebex.Net.ImapSearchParameter.NotSeen).Select(message => message.UniqueId));
            }
            finally
            {
                imap.Disconnect();
                imap.Close();
                File.Delete(file);
            }
        }

        /// <summary>Puts a mail into the INBOX the way a mail server delivers it (IMAP APPEND).</summary>
        static void Append(string mail)
        {
            using (var client = new TcpClient("127.0.0.1", 10143))
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream);
                reader.ReadLine();
                var bytes = Encoding.ASCII.GetBytes("a LOGIN exporttest exporttest\r\nb APPEND INBOX {" + mail.Length + "+}\r\n" + mail + "\r\n");
                stream.Write(bytes, 0, bytes.Length);
                string line;
                while ((line = reader.ReadLine()) != null && !line.StartsWith("b "))
                {
                }
                Assert.StartsWith("b OK", line);
            }
        }

        [Fact]
        public void MailboxRefusingTheLoginFails()
        {
            var imap = new EvlaNia.RebexExt.Imap(false, "MetaServer", "ImportEmailAction");
            Assert.ThrowsAny<Exception>(() => imap.Connect(Server("wrong")));
        }
    }
}
