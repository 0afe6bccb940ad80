using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArchiveLink;
using ArchiveLinkAPI;
using ArchiveLinkCommon;
using ArchiveLinkRFC;
using ArchiveLinkSCAN;
using Xunit;

namespace Tests.ArchiveLink
{
    /// <summary>
    /// SAPOle's own entries that the licence check does not guard, the check refusing, and the
    /// guarded jobs run behind the check with the classes it guards.
    /// </summary>
    [Collection("ArchiveLink")]
    public class SapOleTests
    {
        readonly ArchiveLinkFixture f;
        public SapOleTests(ArchiveLinkFixture fixture) { f = fixture; }

        [Fact]
        public void LicenceCheckRefusesGuardedCalls()
        {
            var sap = new SAPOle();
            sap.SetGlobalOptions("|LK=not-a-licence|DebugLevel=0");
            Assert.Equal("-1", sap.DocumentBarcodeSend(f.NewFile("refused.pdf", "x"), "A1", "BC-0", "PDF"));
            Assert.Equal("Invalid Licence Key", sap.GetLastErrorMsg());
            Assert.Equal(-1, sap.ConnectionSave("c", "100", "TESTER", "secret", "localhost", 0, "", "", "EN"));
        }

        [Fact]
        public void ConnectionOpensTestsAndCloses()
        {
            var sap = new SAPOle();
            Assert.Equal(0, sap.ConnectionOpen("100", "TESTER", "secret", "localhost", 0, "gw", "sapgw00", "EN"));
            Assert.Equal("", sap.GetLastErrorMsg());
            Assert.Equal(0, sap.ConnectionClose());

            // ConnectionTest behind the check: a logon that is dropped again.
            RFCConnection tested = f.Connect();
            Assert.Equal("gw", tested.GatewayHost);
            Assert.Equal("sapgw00", tested.GatewayService);
        }

        [Fact]
        public void RefusedConnectionsReportTheirError()
        {
            var sap = new SAPOle();
            Assert.Equal(-1, sap.ConnectionOpen("100", "TESTER", "secret", "nohost", 0, "", "", "EN"));
            Assert.Contains("not reached", sap.GetLastErrorMsg());
            Assert.Equal(-1, sap.ConnectionOpen("100", "TESTER", "wrong", "localhost", 0, "", "", "EN"));
            Assert.Contains("password is incorrect", sap.GetLastErrorMsg());
        }

        [Fact]
        public void SavedConnectionsAndScanProfilesReadBack()
        {
            // ConnectionSave and ScannerProfileSave behind the check.
            new RFCConnection { Name = "dev", Client = "100", User = "TESTER", Password = "secret", AppServer = "localhost", System = 0, Language = "EN" }.SaveConfig();
            new ScanProfile { Name = "inbox", WatchDirectory = "/tmp/in", RfcDestination = "dev", ContRep = "A1", Barcode = "Code39" }.SaveConfig();

            var sap = new SAPOle();
            Assert.Contains("dev", sap.SavedConnectionsNames().Split(';'));
            Assert.Contains("Password=secret", sap.SavedConnectionGetByName("dev").Split(';'));
            Assert.Contains("inbox", sap.SavedScannerProfileNames().Split(';'));
            Assert.Contains("ContRep=A1", sap.SavedScannerProfileGetByName("inbox").Split(';'));
            Assert.Null(sap.SavedScannerProfileGetByName("unknown"));
        }

        [Fact]
        public void DocumentBarcodeSendStoresAndSendsTheBarcode()
        {
            RFCConnection connection = f.Connect();
            string file = f.NewFile("bc.pdf", "%PDF barcode document");
            string docId = f.Archive(connection, "A1", file);
            new BapiBarcodeSendList(connection).send(new List<BarcodeData> {
                new BarcodeData { Barcode = "EXT-1", DocId = docId, Contrep = "A1", ArDate = DateTime.Now.ToString("yyyyMMdd"), DocType = "PDF" } });

            Assert.True(File.Exists(Path.Combine(f.Dir, "store", "A1", docId, "data")));
            Assert.True(new BDSBarcodeCheck(connection).checkBarcode(BDSBarcodeCheck.Table.BDS_BAR_EX, "EXT-1"));
            var again = Assert.Throws<Exception>(() => new BapiBarcodeSendList(connection).send(new List<BarcodeData> {
                new BarcodeData { Barcode = "EXT-1", DocId = docId, Contrep = "A1", ArDate = "20240101", DocType = "PDF" } }));
            Assert.Equal("BAPI execution failed: Barcode EXT-1 already exists", again.Message);
        }

        [Fact]
        public void DocumentBarcodeSendExtLinksAnInternalBarcode()
        {
            RFCConnection connection = f.Connect();
            string docId = f.Archive(connection, "A1", f.NewFile("bcext.pdf", "%PDF"));
            new BapiBarcodeSendList(connection).send(new List<BarcodeData> {
                new BarcodeData { Barcode = "INT-1", DocId = docId, Contrep = "A1", ArDate = "20240131", DocType = "PDF" } });

            Assert.Contains($"100\tBUS2081\t5100000001\tA1\t{docId}\tZINVOICE\t20240131\tPDF\t\t\t", f.Table("TOA01"));
            Assert.False(new BDSBarcodeCheck(connection).checkBarcode(BDSBarcodeCheck.Table.BDS_BAR_IN, "INT-1"));
        }

        [Fact]
        public void DocumentConnectionCreateLinksAfterCommit()
        {
            RFCConnection connection = f.Connect();
            string file = f.NewFile("link.pdf", "%PDF link");
            string docId = f.Archive(connection, "A1", file);
            new ArchivConnectionInsert(connection).Insert(new ArchivConnectionData {
                ArchivId = "A1", ArcDocId = docId, ObjectId = "4711", SapObject = "BUS2012", ArObject = "ZINVOICE", FileName = "link.pdf", Descr = "order" });

            string row = f.Table("TOA01").Single(r => r.Contains(docId));
            Assert.StartsWith("100\tBUS2012\t0000004711\tA1\t" + docId + "\tZINVOICE\t", row);
            Assert.Throws<ArgumentException>(() => new ArchivConnectionInsert(connection).Insert(new ArchivConnectionData { ArchivId = "A1", ArcDocId = docId }));
        }

        [Fact]
        public void DocumentWorkItemCreateStartsAWorkItem()
        {
            RFCConnection connection = f.Connect();
            string docId = f.Archive(connection, "A1", f.NewFile("wi.pdf", "%PDF work item"));
            new ArchivProcessInput(connection).Insert("A1", docId, "ZINVOICE", "PDF");
            Assert.Contains(f.Table("SWWWIHEAD"), r => r.EndsWith($"\tA1\t{docId}\tZINVOICE\tPDF"));

            var refused = Assert.Throws<Exception>(() => new ArchivProcessInput(connection).Insert("A1", docId, "ZUNKNOWN", "PDF"));
            Assert.Equal("ArchivProcessInput error: ER -> document type ZUNKNOWN is not defined", refused.Message);
        }

        [Fact]
        public void DmsDocumentIsCreatedAndRelatedOnCommit()
        {
            var result = new BapiDocumentCreate2(f.Connect()).Create(new DocumentData { DocumentType = "DRW", Description = "drawing" },
                null, new List<DocumentObjectLink> { new DocumentObjectLink { ObjectType = "BUS2012", ObjectKey = "4500000001" } });
            Assert.Equal("DRW", result.DocumentType);
            Assert.Contains($"100\tDRW\t{result.DocumentNumber}\t00\t000\tdrawing\t", f.Table("DRAW"));
            Assert.Contains($"100\tA008\tBUS2012\t4500000001\tDMS_PCD1\tDRW{result.DocumentNumber.PadRight(25)}00000", f.Table("SRGBTBREL"));
            Assert.Throws<Exception>(() => new BapiDocumentCreate2(f.Connect()).Create(new DocumentData { DocumentType = "" }));
        }

        [Fact]
        public void DoesBarcodeExistsReadsTheBarcodeTables()
        {
            File.AppendAllText(Path.Combine(f.Dir, "sap", "localhost_00", "BDS_BAR_IN.tab"), "100\tO'NEIL-7\tBUS2081\t5100000002\tZINVOICE\n");
            RFCConnection connection = f.Connect();
            Assert.True(new BDSBarcodeCheck(connection).checkBarcode(BDSBarcodeCheck.Table.BDS_BAR_IN, "O'NEIL-7"));
            Assert.False(new BDSBarcodeCheck(connection).checkBarcode(BDSBarcodeCheck.Table.BDS_BAR_EX, "O'NEIL-7"));
        }

        [Fact]
        public void RepositoriesAreListedAndTheCertificateSent()
        {
            Dictionary<string, OACRepository> table = new CREPHTTP(f.Connect()).read();
            Assert.Equal(new[] { "A1", "S1" }, table.Keys.OrderBy(k => k).ToArray());
            Assert.False(table["A1"].Signature);

            // SendCertificate behind the check, for the repository that wants signatures.
            OACRepository s1 = table["S1"];
            var client = new AlClient(s1.URI) { UseSecurity = s1.Signature, ProtocolVersion = s1.Protocol };
            f.MakeClientCertificate();
            AlRepository repo = client.GetRepository("S1");
            AlDocument doc = repo.GetDocument();
            doc.GetComponent().DataFile = f.NewFile("signed.txt", "signed");
            Assert.Equal(401, Assert.Throws<AlCommandException>(() => doc.CreatePut()).Result.Status);

            repo.PutCert();
            Assert.Equal("Sent", repo.CertificateStatus);
            Assert.True(File.Exists(Path.Combine(f.Dir, "store", "S1.cer")));
            doc.CreatePut();
            AlComponent signedRead = repo.GetDocument(doc.ID).GetComponent("data");
            client.TempDir = f.Dir;
            signedRead.Get();
            Assert.Equal("signed", File.ReadAllText(signedRead.DataFile));
        }
    }
}
