/*
 * Holds the progress of one queue: id, description, owning workflow, importer flag, last call and
 * last applied item with its time, status, message and a restart flag held by reference.
 */
using MetaServer.Actions;
using System;

namespace MetaServer.Managers
{
    internal class QueueProgress
    {
        internal enum QueueStatus
        {
            Initializing,
            Running,
            Pause,
            AutoResumeError,
            RestartableError,
            Aborted
        }

        internal readonly int Id;
        internal string Description = string.Empty;
        internal Guid WorkflowId = Guid.Empty;
        internal bool Importer;
        internal DateTime LastCall;
        internal DateTime LastTimeApplied;
        internal string LastApplied;
        internal QueueStatus Status;
        internal string Message = string.Empty;
        internal readonly Actions.Actions.RefBoolean Restart = new Actions.Actions.RefBoolean();

        internal QueueProgress(int id)
        {
            Id = id;

            // Creation counts as the latest call, while MinValue in LastTimeApplied marks that
            // nothing has been applied yet.
            LastCall = DateTime.Now;
            LastTimeApplied = DateTime.MinValue;
        }
    }
}
