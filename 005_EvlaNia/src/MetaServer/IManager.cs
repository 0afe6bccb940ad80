namespace EvlaNia.MetaServer
{
    /// <summary>
    /// A server-side manager (licence, workflows, documents, databases, connectors): a label for
    /// the logs, and start and stop with the server.
    /// </summary>
    public interface IManager
    {
        string Label { get; }
        void Start();
        void Stop();
    }
}
