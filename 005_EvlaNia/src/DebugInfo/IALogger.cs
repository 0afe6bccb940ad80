namespace EvlaNia.DebugInfo
{
    /// <summary>
    /// A trace log written into the activity log under one tag (see ASimpleLogger).
    /// </summary>
    public interface IALogger
    {
        void Open(string directory, string moduleName, ActivityLog.Tag logTag, bool startNew = false);
        void Attach(string directory, ActivityLog.Tag logTag);
        void Append(string textLine);
        void Close();
    }
}
