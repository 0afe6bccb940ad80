using EvlaNia.Document;

namespace MetaServer.Managers
{
    /// <summary>
    /// Represents a pending workflow action in the action queue.
    /// </summary>
    internal class ActionQueueItem
    {
        /// <summary>
        /// Stored as given; the constructor never checks it for null.
        /// </summary>
        internal WfDocument Document { get; }
        /// <summary>
        /// No range check here; the index is taken as passed.
        /// </summary>
        internal int ActionIndex { get; }

        internal ActionQueueItem(WfDocument document, int actionIndex)
        {
            Document = document;
            ActionIndex = actionIndex;
        }
    }
}
