// Separate & Classify past its licence check (AzureClassification cannot be licensed here; ServerQueueTests checks the
// refusal): the request written and MS_Organize run as SeparateAndClassifySettings.Apply does after that check, the
// worker calling the classifier of the local stand-in stubs/AzureAiServer through the server's Azure resource.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DevExpress.Pdf;
using EvlaNia.Actions.SeparateAndClassify;
using EvlaNia.AzureLib;
using EvlaNia.MetaServer;
using Xunit;

namespace Tests.ValidateOrganize
{
    [Collection("MetaServer")]
    public class SeparateAndClassifyTests : IDisposable
    {
        private const string Key = "stand-in-key";
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vo-classify-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly AzureAiServer.AzureAiServer m_Azure;

        public SeparateAndClassifyTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The classifier as trained in Azure: document type -> the word that tells it.
            m_Azure = new AzureAiServer.AzureAiServer(port, Key, new Dictionary<string, IDictionary<string, string>>
            {
                ["invoices-and-notes"] = new Dictionary<string, string> { ["Invoice"] = "invoice", ["DeliveryNote"] = "delivery" }
            });
            m_Azure.Start();
            // MS_Organize's trace goes below the data drive.
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", Path.Combine(m_Dir, "Drive"));
            // A server started earlier in this process (tests/Server) leaves its resource manager behind.
            AzureResourceManager.Instance = null;
            new AzureResourceManager(Path.Combine(m_Dir, "Resources"));
        }

        public void Dispose()
        {
            m_Azure.Stop();
            AzureResourceManager.Instance = null;
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", null);
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void TheWorkerSeparatesTheFileIntoClassifiedDocuments()
        {
            string pdfFile = Path.Combine(m_Dir, "scan.pdf");
            using (var pdf = new PdfDocumentProcessor())
            using (var font = new Font("Liberation Sans", 14))
            {
                pdf.CreateEmptyDocument(pdfFile);
                foreach (string[] lines in new[]
                {
                    new[] { "Invoice 4711", "Total 128.50 EUR" },
                    new[] { "Invoice 4711 page 2", "Invoice total due on delivery" },
                    new[] { "Delivery Note 88", "Delivery to Berlin" }
                })
                {
                    PdfPage page = pdf.AddNewPage(new PdfRectangle(0, 0, 595, 842));
                    using (PdfGraphics graphics = pdf.CreateGraphics())
                    {
                        for (int i = 0; i < lines.Length; i++)
                            graphics.DrawString(lines[i], font, new SolidBrush(Color.Black), new PointF(72, 72 + 30 * i));
                        graphics.AddToPageForeground(page, 72, 72);
                    }
                }
                pdf.SaveDocument(pdfFile);
            }

            // The action's settings: the designer's Azure resource, and the classifier chosen as its list marks it.
            var resource = new AzureResourceSettings
            {
                Name = "classify", ResourceType = AzureResourceSettings.AzureResourceType.DocumentIntelligence, ServerKey = Key,
                ServerEndpoint = m_Azure.Endpoint, GetResultDelaySeconds = 0, ApiVersion = "2024-11-30"
            };
            AzureResourceManager.Instance.UploadAzureResource(true, resource);
            var settings = new SeparateAndClassifySettings();
            settings.ServerSettings.AzureResource = resource.ResourceId;
            settings.ServerSettings.ReadModel = "+invoices-and-notes";

            // As Apply past RequiresLicense: Document.CBMSOrganize written, MS_Organize run, its results read back.
            string temp = Directory.CreateDirectory(Path.Combine(m_Dir, "Documents", "temp", settings.TypeId + "_1_1")).FullName;
            SeparateAzureResults results = SeparateAndClassifySettings.Separate(
                new AzureFormServerSettings(AzureResourceSettings.ResourceSettings(settings.ServerSettings.AzureResource), settings.ServerSettings.ReadModel), temp, pdfFile);

            Assert.Equal(new[] { "Invoice", "DeliveryNote" }, results.Results.Select(r => r.DocType).ToArray());
            Assert.Equal(new[] { new[] { 0, 1 }, new[] { 2 } }, results.Results.Select(r => r.PageIndexes.ToArray()).ToArray());
            // Invoice: 3 of the 4 keywords on its pages; the delivery note only its own.
            Assert.Equal(new[] { 75, 100 }, results.Results.Select(r => r.Confidence).ToArray());

            // As Apply gives them: each document its own type in the configured field, over the value the file already had.
            settings.FieldId = Guid.NewGuid();
            var file = new EvlaNia.Document.WfDocument(DateTime.Now);
            file.FieldValues[settings.FieldId] = new EvlaNia.Document.FieldValue(new EvlaNia.Text.Block("Unsorted"));
            EvlaNia.Document.SeparateDocument[] documents = settings.Apply(temp, null, true, file, pdfFile);
            Assert.Equal(new[] { "Invoice", "DeliveryNote", "Unsorted" }, documents.Select(d => d.FieldValues[settings.FieldId]).Append(file.FieldValues[settings.FieldId]).Select(v => v.Value.Text()));
        }
    }
}
