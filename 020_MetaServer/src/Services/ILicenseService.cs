/*
 * Declares a WCF contract for client sessions and licensing: a client connects with its user,
 * computer and client type and gets a RemoteConnectInfo, then checks or ends its session by
 * passing a RemoteUserInfo; other operations list active users, read server license details,
 * compare a computer id and save license codes.
 */
using EvlaNia;
using System.ServiceModel;
using MetaServer.Environment;
using System.ServiceModel.Discovery;
using MetaServer.Managers;
using System.Windows.Forms;
using RaltaVik;

namespace MetaServer.Services
{
    [ServiceContract]
    public interface ILicenseService
    {
        [OperationContract]
        RemoteConnectInfo           Connect(string userName, string computerName, string clientType);

        [OperationContract]
        bool                        IsConnected(RemoteUserInfo userInfo);

        [OperationContract]
        void                        Disconnect(RemoteUserInfo userInfo);

        [OperationContract]
        RemoteUserInfo[]            ActiveUsers();

        [OperationContract]
        RemoteServerLicenseInfo     ServerLicenseInfo();

        [OperationContract]
        bool                        ComputerIdMatch(string act_computer_id);

        [OperationContract]
        void                        SaveLicense(bool deactivate, bool manual, string licenseCodes);
    }
}
