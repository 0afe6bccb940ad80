using System;

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// Raised when an option is checked or unchecked. DocumentIndex -1 means the receiver must
    /// choose the document itself.
    /// </summary>
    public class CheckChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Index of the document to select, -1 if selection needed.
        /// </summary>
        public readonly int DocumentIndex;

        /// <summary>
        /// True if selecting option, false if unselecting.
        /// </summary>
        public readonly bool Checked;

        public CheckChangedEventArgs(int documentIndex, bool check)
        {
            DocumentIndex = documentIndex;
            Checked = check;
        }
    }
}
