using System;

// WARNING: This class must remain backward compatible.

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// Keeps track of the column within a field that received focus.
    /// </summary>
    public class FieldColumnChangedEventArgs : EventArgs
    {
        /// <summary>
        /// FieldIndex is a position in the panel's field list. ColumnIndex is a position within
        /// that field.
        /// </summary>
        public readonly int FieldIndex;
        public readonly int ColumnIndex;
        /// <summary>
        /// Enter is true when the column gains focus and false when it loses it.
        /// </summary>
        public readonly bool Enter;

        public FieldColumnChangedEventArgs(
            int fieldIndex,
            int columnIndex,
            bool enter)
        {
            FieldIndex = fieldIndex;
            ColumnIndex = columnIndex;
            Enter = enter;
        }
    }
}
