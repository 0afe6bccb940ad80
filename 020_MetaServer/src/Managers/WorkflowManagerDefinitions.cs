namespace MetaServer.Managers
{
    /// <summary>
    /// Numbers the clients send in the transfer requests.
    /// </summary>
    internal static class WorkflowManagerDefinitions
    {
        /// <summary>
        /// UploadDefinitionRequest.RequestType: what the uploaded stream holds.
        /// </summary>
        internal static class UploadDefinitions
        {
            internal const int Workflow = 0;
            internal const int Task = 1;
            internal const int Monitoring = 2;
            internal const int MasterForm = 3;
            internal const int AzureResource = 4;
        }
    }
}
