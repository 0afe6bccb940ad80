using System;
using EvlaNia.Text;

namespace EvlaNia.Actions.Validate.Fields
{
    public class HighlightChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Determines what to highlight.
        /// </summary>
        public readonly TextSourceInfo SourceInfo;

        /// <summary>
        /// Whether to highlight the entire page width.
        /// </summary>
        public bool PageWidth;

        /// <summary>
        /// PageWidth stays false unless it is set after construction.
        /// </summary>
        public HighlightChangedEventArgs(
            TextSourceInfo sourceInfo)
        {
            SourceInfo = sourceInfo;
        }
    }
}
