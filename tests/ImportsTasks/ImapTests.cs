using System;
using System.Linq;
using EvlaNia.Document;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>The mailbox side of the email import and archive (RebexExt.Imap as ImportEmailAction opens and reads it), against the dovecot .ci/servers starts on 127.0.0.1:10143.</summary>
    public class ImapTests
    {
        static ImapServer Server(string password) => new ImapServer { Url = "127.0.0.1", Port = 10143, Security = 0, UserName = "exporttest", Password = password };

        [Fact]
        public void ConnectsAndCreatesTheArchivePathLevelByLevel()
        {
            var archive = "Archive/it-" + Guid.NewGuid().ToString("N");
            var imap = new EvlaNia.RebexExt.Imap(false, "MetaServer", "ImportEmailAction");
            imap.Connect(Server("exporttest"));
            try
            {
                imap.CreatePath(archive);
                Assert.True(imap.DirectoryExists(archive));
                Assert.Contains(archive.Split('/')[1], imap.GetFolders("Archive").Select(folder => folder.Name));
            }
            finally
            {
                imap.Disconnect();
                imap.Close();
            }
        }

        [Fact]
        public void MailboxRefusingTheLoginFails()
        {
            var imap = new EvlaNia.RebexExt.Imap(false, "MetaServer", "ImportEmailAction");
            Assert.ThrowsAny<Exception>(() => imap.Connect(Server("wrong")));
        }
    }
}
