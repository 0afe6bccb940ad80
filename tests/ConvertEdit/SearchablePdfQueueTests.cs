using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ConvertToSearchablePdf;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.Preprocess;
using EvlaNia.Actions.Select;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.PdfLib;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using MiroNor;
using Tests.Server;
using Xunit;

namespace Tests.ConvertEdit
{
    /// <summary>
    /// Convert to Searchable PDF as the server's queue runs it on a scanned image that Preprocess made a PDF: the document's temp
    /// folder in the server's documents folder is longer than PathLinker's 128, so the pages are converted through the link it
    /// makes in the server's data folder with cmd.exe's mklink (stubs/Cmd), removed when done; each page goes to MS_Organize,
    /// which runs Tesseract from its install folder, and comes back with its text layer over the original image.
    /// </summary>
    [Collection("MetaServer")]
    public class SearchablePdfQueueTests : IDisposable
    {
        private readonly ServerQueue m_Server = new ServerQueue();

        public void Dispose() => m_Server.Dispose();

        [Fact]
        public void ConvertToSearchablePdf_ScannedImageInTheServersDataFolderGetsItsTextLayer()
        {
            // The server's data folder (DorreNia/MsData on DORRENIA_DRIVE) lies outside the temp path, as C:\DorreNia\MsData does
            // on Windows, and holds the documents as MetaServer.StartServer puts them: Preprocess sends DordaDor the scanned image's
            // folder from there, and PathLinker makes its link there.
            string drive = Path.Combine("/var/tmp", Path.GetFileName(m_Server.Root));
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", drive);
            try
            {
                string dataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer");
                string watched = Directory.CreateDirectory(Path.Combine(drive, "In")).FullName;
                var import = new ImportFromFolderSettings { WatchedDirectory = watched, NextActionOffsets = new[] { new int[0], new[] { 1 } } };
                var preprocess = new PreprocessSettings { NextActionOffsets = new[] { new int[0], new[] { 1 }, new int[0], new int[0] } };
                var searchable = new ConvertToSearchablePdfSetupSettings { NextActionOffsets = new[] { new int[0], new[] { 1 } } };
                // The document then waits at a Select, its processed file kept.
                var select = new SelectSettings { NextActionOffsets = new[] { new int[0], new int[0] } };
                var workflow = new WorkflowDefinition(Guid.NewGuid(), "Scans", true, DateTime.Now, "", new Field[0], "", false, false, new IActionSettings[] { import, preprocess, searchable, select });
                using (var bitmap = ConvertTests.ScannedPage(0))
                    bitmap.Save(Path.Combine(watched, "scan.tif"), ImageFormat.Tiff);
                m_Server.Documents = ServerQueue.StartManagers(dataDirectory);
                WfDocument document = ServerQueue.Import(m_Server.Documents, workflow, watched, "scan.tif");
                m_Server.RunQueueOnce(new PreprocessAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
                int result = m_Server.RunQueueOnce(new ConvertToSearchablePdfAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
                Assert.True("" == document.Validated.ErrorMessage, document.Validated.ErrorMessage);
                Assert.Equal(1, result);
                Assert.Empty(Directory.GetFileSystemEntries(dataDirectory, "VRS_*"));

                string page = Path.Combine(m_Server.Documents.DocumentProcessedDirectory(document.Id), document.DiskDocument.DiskFiles[0].ProcessedFileName);
                string text = OrganizeTests.PdfToText(page);
                Assert.Contains("INVOICE", text);
                Assert.Contains("Total due", text);
                Assert.Contains("1234.56", text);
                using (var pdf = new Pdf(page))
                {
                    pdf.ImageDpi(0, out Size size, out _);
                    Assert.Equal(new Size(850, 1100), size);
                }
            }
            finally
            {
                ServerQueue.StopManagers();
                System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", ServerQueue.Drive);
                Directory.Delete(drive, true);
            }
        }
    }
}
