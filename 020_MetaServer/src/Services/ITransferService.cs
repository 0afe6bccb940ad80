using RaltaVik.Messaging;
using MetaServer.Managers;
using System.ServiceModel;
using static MetaServer.Dynamsoft.WebTwainService;
using MetaServer.Environment;
using Dynamsoft;
using RaltaVik;

namespace MetaServer.Services
{
    /// <summary>
    /// Transfers workflow definitions between client and server as message contracts.
    /// </summary>
    [ServiceContract]
    public interface ITransferService
    {
        [OperationContract]
        RemoteFileInfo                        DownloadDefinition(DownloadDefinitionRequest request);

        [OperationContract]
        void                                  UploadDefinition(UploadDefinitionRequest request);
    }
}
