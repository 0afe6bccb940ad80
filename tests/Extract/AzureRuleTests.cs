// The Azure AI rules (Extract Text (Azure AI Vision), Extract Text (Azure AI Document Intelligence), Format Azure AI
// Summarize) against the local stand-in stubs/AzureAiServer, reached through the server's Azure resource (its
// endpoint setting pointed at 127.0.0.1). Licensed modules: run as their setup dialogs test them, with no licence check.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;
using EvlaNia.Actions.Extract.Format.AzureAISummarize;
using EvlaNia.AzureLib;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.Extract
{
    [Collection("MetaServer")]
    public class AzureRuleTests : IDisposable
    {
        private static readonly Guid Text = Guid.NewGuid(), Summary = Guid.NewGuid();
        private const string Key = "stand-in-key";
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "extract-azure-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly AzureAiServer.AzureAiServer m_Azure;
        private string Pdf => Path.Combine(m_Dir, "in.pdf");

        public AzureRuleTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            m_Azure = new AzureAiServer.AzureAiServer(port, Key);
            m_Azure.Start();
            // The workers' traces go below the data drive.
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", ExtractDocuments.Drive);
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

        /// <summary>A resource as the designer uploads it to the server, its endpoint the stand-in.</summary>
        private Guid Resource(AzureResourceSettings.AzureResourceType type, string key = Key)
        {
            var resource = new AzureResourceSettings
            {
                Name = type + "-" + key, ResourceType = type, ServerKey = key, ServerEndpoint = m_Azure.Endpoint,
                GetResultDelaySeconds = 0, ApiVersion = type == AzureResourceSettings.AzureResourceType.DocumentIntelligence ? "2024-11-30" : ""
            };
            AzureResourceManager.Instance.UploadAzureResource(true, resource);
            return resource.ResourceId;
        }

        private static string Value(WfDocument document, Guid field) => document.FieldValues.GetValue(field).Value.Text("\n");

        [Fact]
        public void ExtractAzure_ReadsTheScannedPage()
        {
            ExtractDocuments.ScannedPdf(Pdf, new[] { "Invoice Number 4711", "Total 128.50 EUR" });
            WfDocument document = ExtractDocuments.Document(Text);
            var rule = new ExtractRuleExtractAzure { FieldId = Text, BrowseFileName = Pdf, ConvertToSearchable = false };
            rule.ExtractAzureSetupSettings.ServerSettings.AzureResource = Resource(AzureResourceSettings.AzureResourceType.Vision);
            ExtractDocuments.Apply(rule, document, m_Dir, true);
            Assert.Equal("Invoice Number 4711\nTotal 128.50 EUR", Value(document, Text));
        }

        [Fact]
        public void ExtractAzure_AWrongKeyIsRefusedByTheService()
        {
            ExtractDocuments.ScannedPdf(Pdf, new[] { "Invoice Number 4711" });
            WfDocument document = ExtractDocuments.Document(Text);
            var rule = new ExtractRuleExtractAzure { FieldId = Text, BrowseFileName = Pdf, ConvertToSearchable = false };
            rule.ExtractAzureSetupSettings.ServerSettings.AzureResource = Resource(AzureResourceSettings.AzureResourceType.Vision, "wrong-key");
            var ex = Assert.ThrowsAny<Exception>(() => ExtractDocuments.Apply(rule, document, m_Dir, true));
            Assert.Contains("Error occurred calling Azure AI Vision", ex.Message);
        }

        [Fact]
        public void ExtractAzureForm_TakesTheFormsKeyValue()
        {
            ExtractDocuments.ScannedPdf(Pdf, new[] { "Invoice Number: 4711", "Total 128.50 EUR" });
            WfDocument document = ExtractDocuments.Document(Text, Summary);
            var rule = new ExtractRuleExtractAzureForm { BrowseFileName = Pdf };
            rule.ExtractAzureForm.Deskew = rule.ExtractAzureForm.AutoRotate = rule.ExtractAzureForm.ConvertToSearchable = false;
            rule.ExtractAzureFormSetupSettings.ServerSettings.AzureResource = Resource(AzureResourceSettings.AzureResourceType.DocumentIntelligence);
            rule.ExtractAzureFormSetupSettings.ServerSettings.ReadModel = "prebuilt-document";   // Other Form: layout with key-value pairs
            rule.ExtractAzureForm.FieldMapping = new Dictionary<Guid, string[]> { { Text, new[] { "FieldDocumentContent" } }, { Summary, new[] { "Invoice Number" } } };
            ExtractDocuments.Apply(rule, document, m_Dir, true);
            Assert.Equal("Invoice Number: 4711\nTotal 128.50 EUR", Value(document, Text));
            Assert.Equal("4711", Value(document, Summary));
        }

        [Fact]
        public void ExtractAzureForm_ArrayFieldNextToAFieldSharingItsNameIsRead()
        {
            var fields = new DynamicFields();
            fields.ParseCustomFieldsFromJson("{\"analyzeResult\":{\"documents\":[{\"fields\":{"
                + "\"ItemsCount\":{\"type\":\"number\",\"content\":\"2\"},"
                + "\"Items\":{\"type\":\"array\",\"valueArray\":[{\"type\":\"object\",\"valueObject\":{\"Price\":{\"type\":\"number\",\"content\":\"5\"}}},"
                + "{\"type\":\"object\",\"valueObject\":{\"Price\":{\"type\":\"number\",\"content\":\"7\"}}}]}}}]}}", 0);
            Assert.Contains("Items - Price.1", fields.CustomDictionary.Keys);
        }

        [Fact]
        public void FormatAzureAISummarize_SummarizesTheSourceField()
        {
            WfDocument document = ExtractDocuments.Document(Text, Summary);
            document.SetFieldValue(Text, new EvlaNia.Text.Block(new[] { "The parcel left the depot on Monday.", "It reaches the customer on Friday. Payment is due in 30 days." }));
            var rule = new ExtractRuleFormatSummarizeSetup { FieldId = Summary, SourceFieldId = Text, SummaryType = "Extractive", Sentences = 1 };
            rule.SummarizeSettings.ServerSettings.AzureResource = Resource(AzureResourceSettings.AzureResourceType.Language);
            File.WriteAllText(Pdf, "%PDF-1.4");
            ExtractDocuments.Apply(rule, document, m_Dir, true);
            // Sentences counts from 0: the job asks for two.
            Assert.Equal("The parcel left the depot on Monday.\nIt reaches the customer on Friday.", Value(document, Summary));
        }
    }
}
