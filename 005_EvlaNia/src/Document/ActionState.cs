namespace EvlaNia.Document
{
    /// <summary>
    /// Where a document stands at one action of its workflow (ActionsState.State); stored as a
    /// number with the name beside it for reading.
    /// </summary>
    public enum ActionState
    {
        ToDo,
        Ready,
        Open,
        Edit,
        Done,
        Skipped,
        Waiting,
        Pending
    }
}
