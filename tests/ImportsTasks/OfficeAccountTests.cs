using System;
using EvlaNia.Office;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>Office 365 accounts as the server's refresh-tokens queue keeps and connects them.</summary>
    public class OfficeAccountTests
    {
        [Fact]
        public void AccountBytesKeepTheTokensAndUnreadableBytesGiveNoName()
        {
            var user = new OfficeUser { Name = "ana@contoso.example", AccessToken = "a1", RefreshToken = "r1", AccessExpiration = new DateTime(2026, 3, 10, 9, 0, 0) };
            var read = OfficeUser.FromBytes(user.ToBytes());
            Assert.Equal(("ana@contoso.example", "a1", "r1", user.AccessExpiration), (read.Name, read.AccessToken, read.RefreshToken, read.AccessExpiration));
            Assert.Equal("", OfficeUser.FromBytes(new byte[] { 1, 2, 3 }).Name);
        }

        [Fact]
        public void QueueRefusesAnAccountWithoutTokens()
        {
            var connection = new OfficeConnection();
            var error = Assert.Throws<Exception>(() => connection.Connect("MetaServer", "/tmp", true, 100, 30, new OfficeUser { Name = "bo@contoso.example" }));
            Assert.Contains("requires a login", error.Message);
            connection.Connect("MetaServer", "/tmp", true, 100, 30, new OfficeUser { Name = "bo@contoso.example", AccessToken = "a" });
            Assert.Equal("bo@contoso.example", connection.User.Name);
        }
    }
}
