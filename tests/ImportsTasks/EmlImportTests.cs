using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EvlaNia.Document;
using EmailAttachment = EvlaNia.RebexExt.EmailAttachment;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>An .eml taken in the way ImportEmailAction does: MailMessage.Load, an EmailAttachment per attachment, then new Email(...) into the document's folder.</summary>
    public class EmlImportTests
    {
        static readonly string Eml =
            "From: Ann Sender <ann@example.test>\r\n" +
            "To: Bob <bob@example.test>, carl@example.test\r\n" +
            "Cc: dora@example.test\r\n" +
            "Subject: Invoice 42\r\n" +
            "Date: Tue, 01 Dec 2026 10:00:00 +0000\r\n" +
            "MIME-Version: 1.0\r\n" +
            "Content-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n" +
            "--b1\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nPlease find the invoice.\r\n" +
            "--b1\r\nContent-Type: text/plain; name=\"invoice.txt\"\r\nContent-Disposition: attachment; filename=\"invoice.txt\"\r\n" +
            "Content-Transfer-Encoding: base64\r\n\r\n" + Convert.ToBase64String(Encoding.ASCII.GetBytes("total 42")) + "\r\n" +
            "--b1--\r\n";

        [Fact]
        public void EmlBecomesTheDocumentsEmailWithItsAttachmentSaved()
        {
            var folder = Path.Combine(Path.GetTempPath(), "it-eml-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                var emlFile = Path.Combine(folder, "in.eml");
                File.WriteAllText(emlFile, Eml);
                var message = new Rebex.Mail.MailMessage();
                message.Load(emlFile);
                var attachments = new List<EmailAttachment>();
                foreach (Rebex.Mail.Attachment attachment in message.Attachments)
                    attachments.Add(new EmailAttachment(attachment, global::RaltaVik.Mime.Type(Path.GetExtension(attachment.DisplayName))));

                var documentFolder = Path.Combine(folder, "doc");
                var email = new Email(1, "", message, attachments.ToArray(), Email.ImportConditionType.AllFilesConditionMet, message.BodyText,
                    new ImapServer(), new ImapDestination[0], documentFolder);

                Assert.Equal("Invoice 42", email.Header.Subject);
                Assert.Equal("ann@example.test", email.Header.From[0].Address);
                Assert.Equal("Ann Sender", email.Header.From[0].DisplayName);
                Assert.Equal(new[] { "bob@example.test", "carl@example.test" }, Array.ConvertAll(email.Header.To, a => a.Address));
                Assert.Equal("dora@example.test", email.Header.Cc[0].Address);
                Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), email.Header.Date);
                Assert.Equal(new[] { "invoice.txt" }, email.Header.Attachments);
                Assert.Equal("invoice.txt", email.Attachments[0].DisplayName);
                Assert.Equal("total 42", File.ReadAllText(Path.Combine(documentFolder, "0.att")));
                Assert.Contains("Subject: Invoice 42", File.ReadAllText(Path.Combine(documentFolder, email.EmlFileName)));
                Assert.Contains("Please find the invoice.", email.Body);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UnreadableEmlFails()
        {
            var message = new Rebex.Mail.MailMessage();
            Assert.ThrowsAny<Exception>(() => message.Load(Path.Combine(Path.GetTempPath(), "it-missing-" + Guid.NewGuid() + ".eml")));
        }
    }
}
