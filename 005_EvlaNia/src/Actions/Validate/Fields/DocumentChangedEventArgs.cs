using System;

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// DocumentIndex -1 means the receiver must choose the document itself.
    /// </summary>
    public class DocumentChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Index of the document to select, -1 if selection needed.
        /// </summary>
        public readonly int DocumentIndex;

        public DocumentChangedEventArgs(int documentIndex)
        {
            DocumentIndex = documentIndex;
        }
    }
}
