using System;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace Tests.EvlaNiaLicense
{
    /// <summary>
    /// The designer's WCF data contracts and the server's are one contract: what one side
    /// writes, the other reads.
    /// </summary>
    public class ContractRoundTripTests
    {
        private static TTo Cross<TFrom, TTo>(TFrom value)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractSerializer(typeof(TFrom)).WriteObject(stream, value);
                stream.Position = 0;
                return (TTo)new DataContractSerializer(typeof(TTo)).ReadObject(stream);
            }
        }

        [Fact]
        public void ClientUserInfoReadsOnTheServer()
        {
            var sent = new EvlaNia.LicenseService.RemoteUserInfo { SessionId = new DateTime(2024, 5, 6, 7, 8, 9), UserName = "ana", ComputerName = "ws1", ClientType = "Admin" };
            var read = Cross<EvlaNia.LicenseService.RemoteUserInfo, MetaServer.Services.RemoteUserInfo>(sent);
            Assert.Equal(sent.SessionId, read.SessionId);
            Assert.Equal("ana", read.UserName);
            Assert.Equal("ws1", read.ComputerName);
            Assert.Equal("Admin", read.ClientType);
        }

        [Fact]
        public void ServerRepliesReadOnTheClient()
        {
            var connect = Cross<MetaServer.Services.RemoteConnectInfo, EvlaNia.LicenseService.RemoteConnectInfo>(
                new MetaServer.Services.RemoteConnectInfo { SessionId = new DateTime(2024, 1, 2), Counts = new[] { 3, 2, 1 } });
            Assert.Equal(new DateTime(2024, 1, 2), connect.SessionId);
            Assert.Equal(new[] { 3, 2, 1 }, connect.Counts);

            var field = Cross<MetaServer.Services.RemoteDbField, EvlaNia.DatabaseService.RemoteDbField>(
                new MetaServer.Services.RemoteDbField { Id = "c1", Name = "Amount", SystemType = "System.Decimal", DbType = "money", Size = 8, Blob = false, TableId = "t" });
            Assert.Equal(("c1", "Amount", "System.Decimal", "money", 8L, "t"), (field.Id, field.Name, field.SystemType, field.DbType, field.Size, field.TableId));
        }
    }
}
