namespace EvlaNia.Document
{
    /// <summary>
    /// Where a document stands at one action of its workflow (ActionsState.State); stored as a
    /// number with the name beside it for reading.
    /// </summary>
    public enum ActionState
    {
        ToDo,
        // The server's queues name the not-yet-reached state both ways (a new status sets Waiting,
        // a branch not taken changes ToDo to Skipped): one state.
        Waiting = ToDo,
        Ready,
        Open,
        Edit,
        Done,
        Skipped,
        Pending
    }
}
