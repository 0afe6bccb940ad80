/*
 * Event data that passes an anchor to a handler, which can set Cancel or fill FieldValue, which
 * starts as an empty Block.
 */
namespace EvlaNia.Actions.Extract.Extract.Mark
{
    using System;
    using EvlaNia.Text;

    public class RegisterNeededEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public readonly Anchor Anchor;
        public Block FieldValue;

        public RegisterNeededEventArgs(Anchor anchor)
        {
            Cancel = false;
            Anchor = anchor;
            FieldValue = new Block();
        }
    }
}
