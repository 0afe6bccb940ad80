using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace EvlaNia.LicenseService
{
    /// <summary>
    /// Client side of the server's licence service (MetaServer.Services.ILicenseService): seats
    /// and the server's licence.
    /// </summary>
    [ServiceContract(ConfigurationName = "LicenseService.ILicenseService")]
    public interface ILicenseService
    {
        [OperationContract]
        RemoteConnectInfo Connect(string userName, string computerName, string clientType);

        [OperationContract]
        bool IsConnected(RemoteUserInfo userInfo);

        [OperationContract]
        void Disconnect(RemoteUserInfo userInfo);

        [OperationContract]
        RemoteUserInfo[] ActiveUsers();

        [OperationContract]
        RemoteServerLicenseInfo ServerLicenseInfo();

        [OperationContract]
        bool ComputerIdMatch(string act_computer_id);

        [OperationContract]
        void SaveLicense(bool deactivate, bool manual, string licenseCodes);
    }

    public class LicenseServiceClient : ClientBase<ILicenseService>, ILicenseService
    {
        public LicenseServiceClient() { }

        public LicenseServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public RemoteConnectInfo Connect(string userName, string computerName, string clientType) => Channel.Connect(userName, computerName, clientType);
        public bool IsConnected(RemoteUserInfo userInfo) => Channel.IsConnected(userInfo);
        public void Disconnect(RemoteUserInfo userInfo) => Channel.Disconnect(userInfo);
        public RemoteUserInfo[] ActiveUsers() => Channel.ActiveUsers();
        public RemoteServerLicenseInfo ServerLicenseInfo() => Channel.ServerLicenseInfo();
        public bool ComputerIdMatch(string act_computer_id) => Channel.ComputerIdMatch(act_computer_id);
        public void SaveLicense(bool deactivate, bool manual, string licenseCodes) => Channel.SaveLicense(deactivate, manual, licenseCodes);
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/MetaServer.Services")]
    public class RemoteConnectInfo
    {
        [DataMember] public DateTime SessionId { get; set; }
        [DataMember] public int[] Counts { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/MetaServer.Services")]
    public class RemoteUserInfo
    {
        [DataMember] public DateTime SessionId { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string ComputerName { get; set; }
        [DataMember] public string ClientType { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/MetaServer.Services")]
    public class RemoteServerLicenseInfo
    {
        [DataMember] public Dictionary<string, string> Info { get; set; }
    }
}
