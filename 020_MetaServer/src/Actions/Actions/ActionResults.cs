namespace MetaServer.Actions.Actions
{
    // The values an ApplyAction returns: the next-action offset index CloseDocument follows. 0 is
    // the error branch, 1 the normal next action, and -1 makes the same action ready again.

    /// <summary>
    /// Result of an action that goes on or goes back to retry.
    /// </summary>
    internal enum ActionResult
    {
        Back = -1,
        Next = 1,
    }

    /// <summary>
    /// Result of an action that sends, or fails and is retried after its delay.
    /// </summary>
    internal enum SuccessCodes
    {
        Failure = -1,
        Success = 1,
    }

    /// <summary>
    /// Result of an action that selects files.
    /// </summary>
    internal enum SelectedResult
    {
        Success = 1,
    }

    /// <summary>
    /// Result of an action that decides whether a document is valid.
    /// </summary>
    internal enum ProcessedAs
    {
        Erroneous = 0,
        Validated = 1,
    }

    /// <summary>
    /// Results of the actions that edit or separate a document: Repeat makes the same action
    /// ready again, SetDocumentUnchanged takes the "Empty Document" branch (index 2).
    /// </summary>
    internal static class SettingsBase
    {
        internal enum ResultType
        {
            Repeat = -1,
            Ok = 1,
            SetDocumentUnchanged = 2,
        }
    }
}
