namespace EvlaNia.Controls.MainView
{
    /// <summary>
    /// A server queue's state as RemoteQueueStatus.Status carries it, in the server's order
    /// (Initializing, Running, Pause, AutoResumeError, RestartableError, Aborted): a queue that
    /// stopped on an error and waits for a restart is Stopped.
    /// </summary>
    public enum QueueStatus
    {
        Initializing,
        Running,
        Paused,
        ErrorAutoRecover,
        Stopped,
        Aborted
    }
}
