using System.ServiceModel;
using EvlaNia.Database;
using RaltaVik.Database;
using EvlaNia;
using MetaServer.Managers;
using RaltaVik.Messaging;

namespace MetaServer.Services
{
    /// <summary>
    /// Single call that reports the server state.
    /// </summary>
    [ServiceContract]
    public interface IServerInfoService
    {
        [OperationContract]
        RemoteServerInfo                ServerInfo();
    }
}
