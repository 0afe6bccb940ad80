using System.IO;
using System.ServiceModel;

namespace EvlaNia.TransferService
{
    /// <summary>
    /// The server's download reply (MetaServer.Services.RemoteFileInfo): the file name in a
    /// header, the content as the streamed body.
    /// </summary>
    [MessageContract(WrapperName = "RemoteFileInfo", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class RemoteFileInfo
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public string FileName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public Stream Stream;
    }

    /// <summary>
    /// The empty reply of UploadDefinition, which returns nothing on the server.
    /// </summary>
    [MessageContract(WrapperName = "UploadDefinitionResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UploadDefinitionResponse
    {
    }

    public class TransferServiceClient : ClientBase<ITransferService>, ITransferService
    {
        public TransferServiceClient() { }

        public TransferServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        RemoteFileInfo ITransferService.DownloadDefinition(DownloadDefinitionRequest request) => Channel.DownloadDefinition(request);

        UploadDefinitionResponse ITransferService.UploadDefinition(UploadDefinitionRequest request) => Channel.UploadDefinition(request);
    }
}
