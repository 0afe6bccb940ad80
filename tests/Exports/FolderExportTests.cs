using System;
using System.IO;
using System.Text;
using EvlaNia.Actions.ExportToFolder.Destination;
using Rebex.Net;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// Export to folder through its destinations as ExportToFolderAction drives them: disk, FTP
    /// (vsftpd on 21021 from .ci/servers) and SFTP (sshd on 22022), user exporttest, root
    /// /srv/exporttest, where the test reads back what arrived.
    /// </summary>
    public class FolderExportTests : IDisposable
    {
        private const string FtpRoot = "/srv/exporttest";
        private readonly string m_Directory = Path.Combine(Path.GetTempPath(), "exports-" + Guid.NewGuid().ToString("N"));
        private readonly string m_Remote = "exp" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string m_Source;

        public FolderExportTests()
        {
            Directory.CreateDirectory(m_Directory);
            m_Source = Path.Combine(m_Directory, "source.txt");
            File.WriteAllText(m_Source, "Invoice=4711\r\nCustomer=Acme\r\n");
        }

        public void Dispose()
        {
            Directory.Delete(m_Directory, true);
            if (Directory.Exists(Path.Combine(FtpRoot, m_Remote)))
                Directory.Delete(Path.Combine(FtpRoot, m_Remote), true);
        }

        [Fact]
        public void DiskExportCreatesTheFolderAndOverwrites()
        {
            string target = Path.Combine(m_Directory, "out", "sub", "4711.txt");
            using (IDestination destination = new DestDisk())
            {
                Assert.False(destination.FileExists(target));
                destination.UploadFile(m_Source, destination.ValidateFileName(target), true, false);
                Assert.True(destination.FileExists(target));
                // Exists choice "overwrite": the disk destination always replaces the file.
                File.WriteAllText(m_Source, "Invoice=4712\r\n");
                destination.UploadFile(m_Source, target, true, false);
            }
            Assert.Equal("Invoice=4712\r\n", File.ReadAllText(target));
        }

        [Fact]
        public void DiskRefusesATooLongFolderAndShortensATooLongName()
        {
            var destination = new DestDisk();
            Assert.Throws<PathTooLongException>(() => destination.ValidateFileName(Path.Combine(m_Directory, new string('d', 250), "a.pdf")));
            string name = destination.ValidateFileName(Path.Combine(m_Directory, new string('n', 300) + ".pdf"));
            Assert.Equal(259, name.Length);
            Assert.EndsWith(".pdf", name);
        }

        private DestRebexFtps Ftp(bool doNotCreatePath = false, string password = "exporttest") =>
            new DestRebexFtps("127.0.0.1", 21021, "exporttest", password, 0, TlsVersion.TLS12, 0, "", 0, "", "", 30, false, doNotCreatePath, "");

        [Fact]
        public void FtpExportArrivesAndSkipsASameSizedFile()
        {
            string target = FtpRoot + "/" + m_Remote + "/in/4711.txt";
            using (var destination = Ftp())
            {
                Assert.False(destination.FileExists(target));
                destination.UploadFile(m_Source, target, false, true);
                Assert.True(destination.FileExists(target));
                // Exists choice "overwrite if the size changed": same size, so it stays.
                File.WriteAllText(m_Source, "Invoice=4799\r\nCustomer=Acme\r\n");
                destination.UploadFile(m_Source, target, true, false);
                Assert.Equal("Invoice=4711\r\nCustomer=Acme\r\n", File.ReadAllText(target));
                // Other size: replaced.
                File.WriteAllText(m_Source, "Invoice=4800\r\n");
                destination.UploadFile(m_Source, target, true, false);
            }
            Assert.Equal("Invoice=4800\r\n", File.ReadAllText(target));
        }

        [Fact]
        public void FtpAndSftpRefuseAnEmptyFileWithoutTouchingTheExportedOne()
        {
            string target = FtpRoot + "/" + m_Remote + "/4711.txt";
            string empty = Path.Combine(m_Directory, "empty.txt");
            File.WriteAllText(empty, "");
            using (var destination = Ftp())
            {
                destination.UploadFile(m_Source, target, false, false);
                Assert.ThrowsAny<Exception>(() => destination.UploadFile(empty, target, false, false));
            }
            Assert.Equal("Invoice=4711\r\nCustomer=Acme\r\n", File.ReadAllText(target));
            using (var destination = new DestRebexSftp("127.0.0.1", 22022, "exporttest", false, "", "/srv/ci-servers/client_key",
                       0, "", 0, "", "", 30, false, false, ""))
                Assert.ThrowsAny<Exception>(() => destination.UploadFile(empty, target, false, false));
            Assert.Equal("Invoice=4711\r\nCustomer=Acme\r\n", File.ReadAllText(target));
        }

        [Fact]
        public void FtpRefusesAWrongPasswordAndAMissingFolder()
        {
            Assert.ThrowsAny<Exception>(() => Ftp(password: "wrong"));
            using (var destination = Ftp(doNotCreatePath: true))
                Assert.ThrowsAny<Exception>(() => destination.UploadFile(m_Source, FtpRoot + "/" + m_Remote + "/none/a.txt", false, false));
            Assert.False(Directory.Exists(Path.Combine(FtpRoot, m_Remote)));
        }

        [Fact]
        public void SftpExportArrivesWithKeyLogin()
        {
            string target = FtpRoot + "/" + m_Remote + "/4711.txt";
            using (var destination = new DestRebexSftp("127.0.0.1", 22022, "exporttest", false, "", "/srv/ci-servers/client_key",
                       0, "", 0, "", "", 30, false, false, ""))
            {
                destination.UploadFile(m_Source, target, false, true);
                Assert.True(destination.FileExists(target));
            }
            Assert.Equal("Invoice=4711\r\nCustomer=Acme\r\n", File.ReadAllText(target));
        }

        [Fact]
        public void SftpRefusesAWrongPassword()
        {
            Assert.ThrowsAny<Exception>(() => new DestRebexSftp("127.0.0.1", 22022, "exporttest", true, "wrong", "",
                0, "", 0, "", "", 30, false, false, ""));
        }
    }
}
