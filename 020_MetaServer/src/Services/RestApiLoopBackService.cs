namespace MetaServer.Services
{
    /// <summary>
    /// Tells the server's REST service, which the REST front end calls, what changed on the
    /// server.
    /// </summary>
    internal static class RestApiLoopBackService
    {
        /// <summary>
        /// Reopens the REST service, after the server restarted or its document limit changed.
        /// </summary>
        internal static void RestartRestApi()
        {
            MetaServer.RestartService(typeof(RestService));
        }

        /// <summary>
        /// The workflows changed. The REST service reads them from the workflow manager on every
        /// call and keeps no copy, so nothing is to refresh.
        /// </summary>
        internal static void RefreshWorkflowCache()
        {
        }

        /// <summary>
        /// A server setting changed. The REST service reads no server setting, so nothing is to
        /// tell it.
        /// </summary>
        internal static void ServerSettingChanged(string key)
        {
        }
    }
}
