using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EvlaNia.Actions.DownloadUrl;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.Webhook;
using EvlaNia.Document;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// 020's WebhookAction and DownloadUrlAction as the server runs them, against the HttpReceiver
    /// stand-in started here (it keeps what arrives and serves what a test sets).
    /// </summary>
    [Collection("MetaServer")]
    public class WebhookExportTests : IDisposable
    {
        private readonly HttpReceiver.HttpReceiver m_Server = new HttpReceiver.HttpReceiver(EmailExportTests.FreePort());
        private ServerRun m_Run;

        public WebhookExportTests() { m_Server.Start(); }

        public void Dispose()
        {
            m_Run?.Dispose();
            m_Server.Stop();
        }

        private int Webhook(EvlaNia.Dialogs.FileSourceSettings.Enum fileSource = EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf)
        {
            m_Run = new ServerRun(new WebhookSettings
            {
                Enabled = true, Url = m_Server.Url + "hook", UserName = "scanner", Password = "secret", TimeoutSeconds = 30,
                FileSource = (int)fileSource,
                FieldMapping = new Dictionary<string, string[]> { ["invoice"] = new[] { "", "IxVa," + ServerRun.InvoiceId } },
                NextActionOffsets = new[] { new int[0], new int[0] },
            });
            return m_Run.RunQueueOnce(new WebhookAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
        }

        [Fact]
        public void WebhookPutsTheFieldsAndTheFile()
        {
            int result = Webhook();
            Assert.True(1 == result, m_Run.ErrorMessage);
            var request = Assert.Single(m_Server.Received);
            Assert.Equal("PUT", request.Method);
            Assert.Equal("/hook", request.Path);
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("scanner:secret")), request.Headers["Authorization"]);
            var parts = new HttpMultipartParser.MultipartFormDataParser(new MemoryStream(request.Body)).Files;
            Assert.Equal("4711", Encoding.UTF8.GetString(((MemoryStream)parts.Single(part => part.Name == "invoice").Data).ToArray()));
            var file = parts.Single(part => part.Name == "file");
            Assert.Equal("Imported_PDF.scan.PDF", file.FileName);
            Assert.StartsWith("%PDF-1.4", Encoding.ASCII.GetString(((MemoryStream)file.Data).ToArray()));
        }

        [Fact]
        public void WebhookSendsEachOfSeveralFilesWhole()
        {
            int result = Webhook(EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedPdf | EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf);
            Assert.True(1 == result, m_Run.ErrorMessage);
            var files = new HttpMultipartParser.MultipartFormDataParser(new MemoryStream(Assert.Single(m_Server.Received).Body)).Files.Where(part => part.Name == "file").ToList();
            Assert.Equal(2, files.Count);
            Assert.All(files, file => Assert.EndsWith("%%EOF\n", Encoding.ASCII.GetString(((MemoryStream)file.Data).ToArray())));
        }

        [Fact]
        public void WebhookRefusedLeavesTheDocumentInError()
        {
            m_Server.Reply("/hook", 403, "{}");
            Assert.Equal(0, Webhook());
            Assert.Contains("(403)", m_Run.ErrorMessage);
        }

        private int Download(string path)
        {
            // An export follows, so that the document stays in the queues with what was downloaded.
            m_Run = new ServerRun(new DownloadUrlSettings { NextActionOffsets = new[] { new int[0], new[] { 1 } } }, new ExportToFolderSettings { NextActionOffsets = new[] { new int[0], new int[0], new int[0] } });
            m_Run.Document.Validated.SelectedLinks = new[] { new Link(m_Server.Url + path) };
            return m_Run.RunQueueOnce(new DownloadUrlAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
        }

        [Fact]
        public void DownloadUrlAddsTheLinkedPdfToTheFilesForExport()
        {
            m_Server.Reply("/invoice", 200, "%PDF-1.4 linked invoice", "application/pdf");
            int result = Download("invoice?id=4711");
            Assert.True(1 == result, m_Run.ErrorMessage);
            var file = Assert.Single(m_Run.Document.Validated.FilesForExport, f => f.Source == FileSourceType.Downloaded);
            Assert.Equal("Link0.PDF", Path.GetFileName(file.FileName));
            Assert.Equal("%PDF-1.4 linked invoice", File.ReadAllText(file.FileName));
            Assert.Equal("id=4711", m_Server.Received.Single().QueryString.ToString());
        }

        [Fact]
        public void DownloadUrlRefusesAnUnexpectedFileType()
        {
            m_Server.Reply("/picture", 200, "GIF89a", "image/gif");
            Assert.Equal(0, Download("picture"));
            Assert.Equal("Action #(1), Download URL: Failed to download link " + m_Server.Url + "picture\r\nError: The selected Link points to an unexpected file type: image/gif", m_Run.ErrorMessage);
        }
    }
}
