using System;
using EvlaNia.Actions.ExportToSap;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// SAP export: SapConnector hands on to ArchiveLink.SAPOle, whose licence check stays in
    /// force, so the upload ExportToSapAction makes is refused.
    /// </summary>
    [Collection("ArchiveLink")]
    public class SapExportTests
    {
        private readonly Tests.ArchiveLink.ArchiveLinkFixture m_Sap;
        public SapExportTests(Tests.ArchiveLink.ArchiveLinkFixture fixture) { m_Sap = fixture; }

        [Fact]
        public void SapUploadIsRefusedByTheLicenceCheck()
        {
            // The connection opens on the SAP stand-in (client 100, user TESTER); the upload is refused.
            var settings = new ExportToSapSettings { SapServer = "localhost", ClientNumber = "100", UserName = "TESTER", Password = "secret", Language = "EN",
                GatewayHost = "gw", GatewayService = "sapgw00", RepositoryId = "A1", DocumentClass = "PDF" };
            var exception = Assert.ThrowsAny<Exception>(() =>
                SapConnector.UploadFile(m_Sap.Dir, "", settings, m_Sap.NewFile("sap-export.pdf", "%PDF-1.4"), "BC-4711", "PDF"));
            Assert.Equal("Export to SAP failed:\r\nInvalid Licence Key", exception.Message);
        }
    }
}
