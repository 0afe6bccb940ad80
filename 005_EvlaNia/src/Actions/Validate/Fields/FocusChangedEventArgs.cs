using System;
using EvlaNia.Text;

// WARNING: This class must remain backward compatible.

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// Keeps track of the field that received focus.
    /// </summary>
    public class FocusChangedEventArgs : EventArgs
    {
        public readonly int FieldIndex;
        /// <summary>
        /// This is not readonly, because FieldsPanel fills it on Enter. The value -1 means there
        /// was no earlier field.
        /// </summary>
        public int FromFieldIndex;
        public readonly bool Enter;

        /// <summary>
        /// The source field defaults to -1.
        /// </summary>
        public FocusChangedEventArgs(int fieldIndex, bool enter) :
            this(fieldIndex, -1, enter) { }

        public FocusChangedEventArgs(
            int fieldIndex, int fromFieldIndex, bool enter)
        {
            FieldIndex = fieldIndex;
            FromFieldIndex = fromFieldIndex;
            Enter = enter;
        }
    }
}
