using System.ServiceModel;

namespace EvlaNia.ServerInfoService
{
    /// <summary>
    /// Client side of the server's MetaServer.Services.IServerInfoService.
    /// </summary>
    [ServiceContract(ConfigurationName = "ServerInfoService.IServerInfoService")]
    public interface IServerInfoService
    {
        [OperationContract]
        RemoteServerInfo ServerInfo();
    }
}
