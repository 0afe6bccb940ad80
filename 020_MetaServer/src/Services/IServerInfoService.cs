/*
 * Declares a one-operation WCF contract that returns a RemoteServerInfo.
 */
using System.ServiceModel;
using RaltaVik.Database;
using EvlaNia;
using MetaServer.Managers;

namespace MetaServer.Services
{
    [ServiceContract]
    public interface IServerInfoService
    {
        [OperationContract]
        RemoteServerInfo                ServerInfo();
    }
}
