/*
 * Carries the document count reported when a document count changes, fixed at construction.
 */
using System;

namespace EvlaNia.Controls.Organizer
{
    public class DocumentCountChangedEventArgs : EventArgs
    {
        public readonly int DocumentCount;

        public DocumentCountChangedEventArgs(int documentCount)
        {
            DocumentCount = documentCount;
        }
    }
}
