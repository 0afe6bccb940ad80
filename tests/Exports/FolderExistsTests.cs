using System;
using System.IO;
using System.Text;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Document;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using Tests.Server;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// The folder export's "exists" choices run through 020's ExportToFolderAction as the server
    /// runs it: a file of the same name waits at the target (disk; FTP on vsftpd 21021 and SFTP on
    /// sshd 22022 from .ci/servers, root /srv/exporttest), and the error paths the action checks.
    /// </summary>
    [Collection("MetaServer")]
    public class FolderExistsTests : IDisposable
    {
        private const string FtpRoot = "/srv/exporttest";
        private readonly string m_Remote = "exists" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string m_Disk = Path.Combine(Path.GetTempPath(), "exists-" + Guid.NewGuid().ToString("N"));
        private ServerRun m_Run;

        public void Dispose()
        {
            m_Run?.Dispose();
            if (Directory.Exists(m_Disk)) Directory.Delete(m_Disk, true);
            if (Directory.Exists(Path.Combine(FtpRoot, m_Remote))) Directory.Delete(Path.Combine(FtpRoot, m_Remote), true);
        }

        // Invoice-4711-<sequence number>.PDF (the extension as the file type gives it)
        private static readonly string[] FileName = { "Invoice-", "IxVa," + ServerRun.InvoiceId, "-", "SNW0,3", "", "FTEx" };

        private int Export(ExportToFolderSettings settings)
        {
            settings.FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf;
            settings.FileFileName = FileName;
            settings.NextActionOffsets = new[] { new int[0], new int[0], new int[0] };
            m_Run = new ServerRun(settings);
            return m_Run.RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()));
        }

        private static void WriteExisting(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "existing");
        }

        [Theory]
        [InlineData(0, "Invoice-4711-002.PDF")] // Use sequence number: the next free number
        [InlineData(1, "Invoice-4711-001.PDF")] // Overwrite
        [InlineData(4, null)]                   // Skip: the file stays as it was
        public void DiskExistsChoice(int choice, string written)
        {
            string existing = Path.Combine(m_Disk, "Invoice-4711-001.PDF");
            WriteExisting(existing);
            Assert.Equal(1, Export(new ExportToFolderSettings { FileDiskDirectory = m_Disk, ImageFileDiskExists = choice }));
            Assert.Equal("", m_Run.ErrorMessage);
            Assert.Equal(written == "Invoice-4711-002.PDF" ? 2 : 1, Directory.GetFiles(m_Disk).Length);
            if (written != null)
                Assert.StartsWith("%PDF-1.4", File.ReadAllText(Path.Combine(m_Disk, written)));
            if (written != "Invoice-4711-001.PDF")
                Assert.Equal("existing", File.ReadAllText(existing));
        }

        [Theory]
        [InlineData(2)] // Append
        [InlineData(3)] // Prepend
        public void DiskAppendAndPrependMergeIntoTheExistingPdf(int choice)
        {
            string existing = Path.Combine(m_Disk, "Invoice-4711-001.PDF");
            Directory.CreateDirectory(m_Disk);
            ServerQueue.WriteOnePagePdf(existing);
            Assert.Equal(1, Export(new ExportToFolderSettings { FileDiskDirectory = m_Disk, ImageFileDiskExists = choice }));
            Assert.Equal("", m_Run.ErrorMessage);
            Assert.Single(Directory.GetFiles(m_Disk));
            Assert.Equal(2, m_Run.Document.LastExportFile.ExportPageCount);
        }

        [Fact]
        public void DiskFolderThatCannotBeMadeDelaysTheDocument()
        {
            // The export folder lies below a file, so it can be neither found nor created.
            WriteExisting(Path.Combine(m_Disk, "file"));
            var settings = new ExportToFolderSettings { FileDiskDirectory = Path.Combine(m_Disk, "file", "out"), FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf, FileFileName = FileName, NextActionOffsets = new[] { new int[0], new int[0], new int[0] } };
            m_Run = new ServerRun(settings);
            Assert.Equal(-1, m_Run.RunQueueOnce(new ExportToFolderAction(new EvlaNia.MetaServer.ServerInfo(), new QueueProgress(1), 50, new RefBoolean()), out int delaySeconds));
            Assert.Equal(10, delaySeconds);
        }

        private ExportToFolderSettings Ftp(int security, int port, int choice, string password = "exporttest") => new ExportToFolderSettings
        {
            ToFtp = true, FileFtpDirectory = FtpRoot + "/" + m_Remote, ImageFileFtpExists = choice, TimeoutSeconds = 30,
            FtpServer = new FtpServer { Url = "127.0.0.1", Port = port, Security = security, UserName = "exporttest", Password = password,
                UsePassword = security != 2, KeyFileName = security == 2 ? "/srv/ci-servers/client_key" : "" },
        };

        /// <summary>Puts a file at the FTP root through the FTP destination, so that the server's user owns it.</summary>
        private void WriteRemote(string name, string content)
        {
            string local = Path.Combine(Directory.CreateDirectory(m_Disk).FullName, "remote.tmp");
            File.WriteAllText(local, content);
            using (var ftp = new EvlaNia.Actions.ExportToFolder.Destination.DestRebexFtps("127.0.0.1", 21021, "exporttest", "exporttest", 0, Rebex.Net.TlsVersion.TLS12, 0, "", 0, "", "", 30, false, false, ""))
                ftp.UploadFile(local, FtpRoot + "/" + m_Remote + "/" + name, false, false);
        }

        [Theory]
        [InlineData(0, 0, "Invoice-4711-002.PDF")] // FTP, use sequence number
        [InlineData(0, 1, "Invoice-4711-001.PDF")] // FTP, overwrite
        [InlineData(0, 2, "Invoice-4711-001.PDF")] // FTP, overwrite if the size has changed (it has)
        [InlineData(2, 0, "Invoice-4711-002.PDF")] // SFTP, use sequence number
        public void FtpExistsChoice(int security, int choice, string written)
        {
            WriteRemote("Invoice-4711-001.PDF", "existing");
            Assert.Equal(1, Export(Ftp(security, security == 2 ? 22022 : 21021, choice)));
            Assert.Equal("", m_Run.ErrorMessage);
            Assert.StartsWith("%PDF-1.4", File.ReadAllText(Path.Combine(FtpRoot, m_Remote, written)));
        }

        [Fact]
        public void FtpSameSizedFileIsKeptUnderOverwriteIfSizeChanged()
        {
            string existing = Path.Combine(FtpRoot, m_Remote, "Invoice-4711-001.PDF");
            string local = Path.Combine(Directory.CreateDirectory(m_Disk).FullName, "same.pdf");
            ServerQueue.WriteOnePagePdf(local);
            WriteRemote("Invoice-4711-001.PDF", File.ReadAllText(local).Replace("%PDF-1.4", "%PDF-1.5"));
            Assert.Equal(1, Export(Ftp(0, 21021, 2)));
            Assert.StartsWith("%PDF-1.5", File.ReadAllText(existing));
        }

        [Fact]
        public void FtpRefusingTheLoginLeavesTheDocumentInError()
        {
            Assert.Equal(0, Export(Ftp(0, 21021, 0, "wrong")));
            Assert.StartsWith("Action #(1), Export to Folder: ", m_Run.ErrorMessage);
            Assert.False(Directory.Exists(Path.Combine(FtpRoot, m_Remote)));
        }

        [Fact]
        public void FtpMissingFolderIsAnErrorWhenPathsAreNotCreated()
        {
            var settings = Ftp(0, 21021, 0);
            settings.DoNotCreatePath = true;
            Assert.Equal(0, Export(settings));
            Assert.Equal("Action #(1), Export to Folder: Unable to export file: " + FtpRoot + "/" + m_Remote + "/Invoice-4711-001.PDF", m_Run.ErrorMessage);
        }
    }
}
