using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using EvlaNia.Actions.ArchiveEmail;
using EvlaNia.Actions.ForwardEmail;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Document;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>
    /// Mails imported from the local IMAP server (dovecot, .ci/servers) by the server's email importer, then
    /// forwarded and archived by the workflow's next queues. Each test watches a folder of its own.
    /// </summary>
    [Collection("MetaServer")]
    public class ImportEmailTests : IDisposable
    {
        // A RAR (4.x) archive holding c.pdf, stored.
        const string Rar = "UmFyIRoHAM+QcwAADQAAAAAAAABhmnQAgCUAEQAAABEAAAACaCtLHwAAjFoUMAUAIAAAAGMucGRmJVBERi0xLjQgcmFyIHBhZ2XEPXsAQAcA";

        readonly SmtpReceiver.SmtpReceiver m_Receiver = ServerStart.StartSmtpReceiver();
        readonly string m_Watched = "it-" + Guid.NewGuid().ToString("N"), m_Archive;
        Guid m_WorkflowId;

        public ImportEmailTests()
        {
            m_Archive = m_Watched + "-done";
            Imap("CREATE " + m_Watched);
        }

        public void Dispose()
        {
            m_Receiver.Stop();
            Imap("DELETE " + m_Watched);
            Imap("DELETE " + m_Archive);
        }

        ImportEmailSettings Settings(ImportEmailSettings.ImportMode mode, string password = "exporttest")
        {
            var settings = new ImportEmailSettings
            {
                Import = mode,
                ImapServer = new ImapServer { InboxName = "Scans", Url = "127.0.0.1", Port = 10143, UserName = "exporttest", Password = password, WatchedFolder = m_Watched },
                NextActionOffsets = new[] { new int[0], new[] { 1 } }
            };
            foreach (var destination in settings.ImapDestinations)
                destination.Folder = m_Archive;
            return settings;
        }

        ServerStart Start(ImportEmailSettings import, out ImportEmailAction action)
        {
            var forward = new ForwardEmailSettings
            {
                SmtpServer = ServerStart.Alert(m_Receiver).SmtpServer, From = "server@example.test", FromName = "MetaServer", To = "accounts@example.test",
                Subject = new[] { "Forwarded invoice" }, NextActionOffsets = new[] { new int[0], new[] { 1 } }
            };
            var archive = new ArchiveEmailSettings { NextActionOffsets = new[] { new int[0], new int[0] } };
            var workflow = ServerStart.Workflow("Mails", ServerStart.Alert(m_Receiver), import, forward, archive);
            m_WorkflowId = workflow.WorkflowId;
            var server = new ServerStart(workflow);
            action = new ImportEmailAction(import, new QueueProgress(1), 100, new RefBoolean(), workflow.WorkflowId, 1);
            return server;
        }

        /// <summary>The importer's steps once its licence checks have passed: connect, select, list the unseen mails, import each.</summary>
        static void ImportUnseen(ImportEmailAction action, ImapServer mailbox)
        {
            var imap = new EvlaNia.RebexExt.Imap(false, "MetaServer", "ImportEmailAction");
            ImportEmailAction.Connect(action.Label, imap, mailbox, new EvlaNia.Office.OfficeConnector());
            try
            {
                imap.SelectFolder(mailbox.WatchedFolder);
                Field("m_Imap").SetValue(action, imap);
                var ids = (List<string>)typeof(ImportEmailAction).GetMethod("ListEmails", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(action, null);
                for (int i = 0; i < ids.Count; i++)
                    typeof(ImportEmailAction).GetMethod("ImportEmail", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(action, new object[] { ids[i], null, i, ids.Count });
            }
            finally
            {
                imap.Disconnect();
                imap.Close();
            }
        }

        static FieldInfo Field(string name) => typeof(ImportEmailAction).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);

        static string Mail(string subject, string body, params (string Name, string Type, byte[] Data)[] attachments)
        {
            var mail = new StringBuilder("From: Ann <ann@example.test>\r\nTo: scans@example.test\r\nSubject: " + subject + "\r\n" +
                "Date: Tue, 01 Dec 2026 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n" +
                "--b1\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n" + body + "\r\n");
            foreach (var attachment in attachments)
                mail.Append("--b1\r\nContent-Type: " + attachment.Type + "; name=\"" + attachment.Name + "\"\r\nContent-Disposition: attachment; filename=\"" + attachment.Name + "\"\r\n" +
                    "Content-Transfer-Encoding: base64\r\n\r\n" + Convert.ToBase64String(attachment.Data) + "\r\n");
            return mail.Append("--b1--\r\n").ToString();
        }

        /// <summary>scans.zip: a.pdf, and inner.rar holding c.pdf.</summary>
        static byte[] Zip()
        {
            using (var stream = new MemoryStream())
            {
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (var (name, data) in new[] { ("a.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 zip page")), ("inner.rar", Convert.FromBase64String(Rar)) })
                        using (var entry = zip.CreateEntry(name).Open())
                            entry.Write(data, 0, data.Length);
                }
                return stream.ToArray();
            }
        }

        /// <summary>One IMAP command (or an APPEND of a mail) as the mail server's own client; returns the tagged answer.</summary>
        static string Imap(string command, string mail = null)
        {
            using (var client = new TcpClient("127.0.0.1", 10143))
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream);
                reader.ReadLine();
                var text = "a LOGIN exporttest exporttest\r\nb " + command + (null == mail ? "\r\n" : " {" + mail.Length + "+}\r\n" + mail + "\r\n");
                var bytes = Encoding.ASCII.GetBytes(text);
                stream.Write(bytes, 0, bytes.Length);
                string line, answer = "";
                while ((line = reader.ReadLine()) != null && !line.StartsWith("b "))
                    answer += line + "\n";
                return answer + line;
            }
        }

        static int Messages(string folder) =>
            int.Parse(Imap("STATUS " + folder + " (MESSAGES)").Split('\n').First(line => line.StartsWith("* STATUS")).Split(new[] { "MESSAGES " }, StringSplitOptions.None)[1].TrimEnd(')', '\r'));

        [Fact]
        public void AttachmentsBecomeDocumentsWithTheZipAndTheRarsUnpacked()
        {
            Assert.Contains("\nb OK", Imap("APPEND " + m_Watched, Mail("Scans", "Three scans", ("scans.zip", "application/zip", Zip()), ("more.rar", "application/octet-stream", Convert.FromBase64String(Rar)))));
            var import = Settings(ImportEmailSettings.ImportMode.Attachments);
            using (var server = Start(import, out var action))
            {
                ImportUnseen(action, import.ImapServer);

                var ids = server.Documents.ListWorkflowDocumentIds(m_WorkflowId, DateTime.MinValue, false, 10);
                Assert.Equal(3, ids.Length);
                foreach (var id in ids)
                {
                    var email = server.Documents.DeserializeDocument(server.Documents.DocumentFileName(id)).Email;
                    Assert.Equal("Scans", email.Header.Subject);
                    Assert.Equal(new[] { "a.pdf", "c.pdf", "c.pdf" }, email.Attachments.Select(attachment => attachment.DisplayName).OrderBy(name => name));
                }
                var saved = ids.SelectMany(id => Directory.GetFiles(server.Documents.DocumentEmailDirectory(id), "*.att")).Select(File.ReadAllText);
                Assert.Contains("%PDF-1.4 rar page", saved);
                Assert.Contains("%PDF-1.4 zip page", saved);
                // Imported mails are marked seen: the next listing finds none.
                ImportUnseen(action, import.ImapServer);
                Assert.Equal(3, server.Documents.ListWorkflowDocumentIds(m_WorkflowId, DateTime.MinValue, false, 10).Length);
            }
        }

        [Fact]
        public void ImportedMailIsForwardedThenArchived()
        {
            Imap("APPEND " + m_Watched, Mail("Invoice 7", "Please pay", ("invoice.pdf", "application/pdf", Encoding.ASCII.GetBytes("%PDF-1.4 invoice"))));
            var import = Settings(ImportEmailSettings.ImportMode.EmailBodyAndAttachments);
            using (var server = Start(import, out var action))
            {
                ImportUnseen(action, import.ImapServer);
                server.RunQueueOnce(new ForwardEmailAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(2), 50, new RefBoolean()));

                var forwarded = Assert.Single(m_Receiver.Received);
                Assert.Equal(new[] { "accounts@example.test" }, forwarded.To.ToArray());
                Assert.Contains("Subject: Forwarded invoice", forwarded.Data);
                Assert.Contains("Please pay", forwarded.Data);
                Assert.Contains("invoice.pdf", forwarded.Data);

                server.RunQueueOnce(new ArchiveEmailAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(3), 50, new RefBoolean()));
                var document = server.Documents.DeserializeDocument(server.Documents.DocumentFileName(server.Documents.ListWorkflowDocumentIds(m_WorkflowId, DateTime.MinValue, false, 10)[0]));
                Assert.Equal("", document.Validated.ErrorMessage);
                Assert.Equal(1, Messages(m_Archive));
                Assert.Equal(0, Messages(m_Watched));
            }
        }

        [Fact]
        public void ForwardRefusedByTheSmtpServerLeavesTheDocumentInError()
        {
            m_Receiver.RefusedRecipients.Add("accounts@example.test");
            Imap("APPEND " + m_Watched, Mail("Invoice 8", "Please pay", ("invoice.pdf", "application/pdf", Encoding.ASCII.GetBytes("%PDF-1.4 invoice"))));
            var import = Settings(ImportEmailSettings.ImportMode.EmailBodyAndAttachments);
            using (var server = Start(import, out var action))
            {
                ImportUnseen(action, import.ImapServer);
                server.RunQueueOnce(new ForwardEmailAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(2), 50, new RefBoolean()));

                var document = server.Documents.DeserializeDocument(server.Documents.DocumentFileName(server.Documents.ListWorkflowDocumentIds(m_WorkflowId, DateTime.MinValue, false, 10)[0]));
                Assert.StartsWith("Action #(2), Forward Email: ", document.Validated.ErrorMessage);
                Assert.Contains("accounts@example.test", document.Validated.ErrorMessage);
                Assert.Empty(m_Receiver.Received);
            }
        }

        [Fact]
        public void UnlicensedImporterWaitsAndLeavesTheMailUnseen()
        {
            Imap("APPEND " + m_Watched, Mail("Scan", "One scan", ("a.pdf", "application/pdf", Encoding.ASCII.GetBytes("%PDF-1.4 a"))));
            var import = Settings(ImportEmailSettings.ImportMode.Attachments);
            using (var server = Start(import, out var action))
            {
                ServerStart.PassDailyLicenceCheck(action);
                ServerStart.RunUntil(action, () => "Paused: Module is not licensed" == action.QueueStatus.Message);

                Assert.Equal("Paused: Module is not licensed", action.QueueStatus.Message);
                Assert.Empty(server.Documents.ListWorkflowDocumentIds(m_WorkflowId, DateTime.MinValue, false, 10));
                Assert.Contains("UNSEEN 1", Imap("STATUS " + m_Watched + " (UNSEEN)"));
            }
        }

        [Fact]
        public void MailboxRefusingTheLoginAbortsTheImporterAndSendsTheAlert()
        {
            using (Start(Settings(ImportEmailSettings.ImportMode.Attachments, "wrong"), out var action))
            {
                ServerStart.RunUntil(action, () => QueueProgress.QueueStatus.Aborted == action.QueueStatus.Status, 60);

                Assert.Equal(QueueProgress.QueueStatus.Aborted, action.QueueStatus.Status);
                Assert.StartsWith("Aborted\r\nConnect\r\nError: ", action.QueueStatus.Message);
                Assert.Contains("Connect", Assert.Single(m_Receiver.Received).Data);
            }
        }
    }
}
