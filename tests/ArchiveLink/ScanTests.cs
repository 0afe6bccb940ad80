using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ArchiveLink;
using ArchiveLinkBCR;
using ArchiveLinkCommon;
using ArchiveLinkSCAN;
using ArchiveLinkSCANNER;
using Xunit;

namespace Tests.ArchiveLink
{
    /// <summary>Barcode splitting (010) and the folder scanner (015) up to SAPOle's licence check.</summary>
    [Collection("ArchiveLink")]
    public class ScanTests
    {
        readonly ArchiveLinkFixture f;
        public ScanTests(ArchiveLinkFixture fixture) { f = fixture; }

        [Fact]
        public void PdfIsSplitAtItsBarcodePages()
        {
            string pdf = f.BarcodePdf("split.pdf", null, "4711", null, "4712");
            var parts = new PdfSplitter(new BarcodeReader1D("Code39")).Split(pdf, Path.Combine(f.Dir, "split"));

            Assert.Equal(new[] { "~OPB::barcode,1~", "4711", "4712" }, parts.Select(p => p.ObjectKey));
            Assert.Equal(new[] { 1, 2, 4 }, parts.Select(p => p.PageFrom));
            Assert.Equal(new[] { 1, 3, 4 }, parts.Select(p => p.PageTo));
            using (var reader = new iTextSharp.text.pdf.PdfReader(parts[1].FilePath))
                Assert.Equal(2, reader.NumberOfPages);

            // A type that is not enabled starts no part.
            var single = new PdfSplitter(new BarcodeReader1D("Code128")).Split(pdf, Path.Combine(f.Dir, "split128"));
            Assert.Equal(4, single.Single().PageTo);
        }

        [Fact]
        public void PartsWithTheSameBarcodeGoToFilesOfTheirOwn()
        {
            string pdf = f.BarcodePdf("repeat.pdf", "4711", null, "4711");
            var parts = new PdfSplitter(new BarcodeReader1D("Code39")).Split(pdf, Path.Combine(f.Dir, "repeat"));

            Assert.NotEqual(parts[0].FilePath, parts[1].FilePath);
            using (var reader = new iTextSharp.text.pdf.PdfReader(parts[0].FilePath))
                Assert.Equal(2, reader.NumberOfPages);
        }

        [Fact]
        public async Task ScanProcessorSplitsAndStopsAtTheLicenceCheck()
        {
            string watch = Directory.CreateDirectory(Path.Combine(f.Dir, "watch")).FullName;
            string pdf = f.BarcodePdf(Path.Combine("watch", "batch_20240101_120000.pdf"), "4711", null);
            var profile = new ScanProfile { Name = "inbox", WatchDirectory = watch, ContRep = "A1", SapObject = "BUS2012", ArchiveObject = "ZINVOICE", Barcode = "Code39" };

            var refused = await Assert.ThrowsAsync<Exception>(() => new ScanProcessor(new SAPOle(), profile).ProcessFileAsync(pdf));
            Assert.Equal("Invalid Licence Key", refused.Message);
            Assert.StartsWith("4711_", Path.GetFileName(Directory.GetFiles(Path.Combine(watch, "error")).Single()));
            Assert.True(File.Exists(pdf));

            // A first part without barcode is never linked.
            string unmarked = f.BarcodePdf(Path.Combine("watch", "loose_20240101_120000.pdf"), null, "4712");
            var noBarcode = await Assert.ThrowsAsync<Exception>(() => new ScanProcessor(new SAPOle(), profile).ProcessFileAsync(unmarked));
            Assert.StartsWith("document ~OPB::barcode,1~_", noBarcode.Message);
        }

        [Fact]
        public void ScannerStartsOnlyKnownProfilesWithALicence()
        {
            new ScanProfile { Name = "night", WatchDirectory = f.Dir, RfcDestination = "dev", ContRep = "A1" }.SaveConfig();
            var scanner = new FileSystemScanner();
            Assert.False(scanner.StartProfile("night"));
            Assert.False(scanner.IsRunning("night"));
            Assert.Throws<NullReferenceException>(() => scanner.StartProfile("no-such-profile"));
        }

        [Fact]
        public async Task StoppedScanLoopClosesItsConnection()
        {
            var sap = new SAPOle();
            Assert.Equal(0, sap.ConnectionOpen("100", "TESTER", "secret", "localhost", 0, "gw", "sapgw00", "EN"));
            var loop = typeof(FileSystemScanner).GetMethod("ScanLoop", BindingFlags.NonPublic | BindingFlags.Instance);
            await (Task)loop.Invoke(new FileSystemScanner(), new object[] { sap, new ScanProfile { Name = "night", WatchDirectory = f.Dir }, new CancellationToken(true) });
            Assert.Null(typeof(SAPOle).GetField("rfcDestination", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sap));
        }
    }
}
