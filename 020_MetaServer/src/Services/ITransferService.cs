/*
 * Declares a WCF contract for definitions: DownloadDefinition turns a request object into a
 * RemoteFileInfo, and UploadDefinition sends a request object and returns nothing.
 */
using MetaServer.Managers;
using System.ServiceModel;
using MetaServer.Environment;
using RaltaVik;

namespace MetaServer.Services
{
    [ServiceContract]
    public interface ITransferService
    {
        [OperationContract]
        RemoteFileInfo                        DownloadDefinition(DownloadDefinitionRequest request);

        [OperationContract]
        void                                  UploadDefinition(UploadDefinitionRequest request);
    }
}
