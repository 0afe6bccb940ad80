using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EvlaNia.Actions.Validate.Fields.Note
{
    /// <summary>
    /// What FieldNote asks of its rich text box that the box does not offer itself: hiding the
    /// text while the field is not focused, and keeping the scroll position over a reload of Rtf.
    /// Both work on the box's own members, so they run the same on every platform.
    /// </summary>
    public static class RichTextBoxExtension
    {
        private static readonly ConditionalWeakTable<RichTextBox, object> s_ShownColors = new ConditionalWeakTable<RichTextBox, object>();

        /// <summary>
        /// Any character but '\0' hides the text (drawn in the background colour, the text itself
        /// is kept); '\0' shows it again in the colour it had.
        /// </summary>
        public static void SetPasswordChar(this RichTextBox box, char passwordChar)
        {
            bool hidden = s_ShownColors.TryGetValue(box, out object shownColor);
            if ('\0' != passwordChar && !hidden)
            {
                s_ShownColors.Add(box, box.ForeColor);
                box.ForeColor = box.BackColor;
            }
            else if ('\0' == passwordChar && hidden)
            {
                s_ShownColors.Remove(box);
                box.ForeColor = (Color)shownColor;
            }
        }

        /// <summary>
        /// The index of the first character shown at the top of the box.
        /// </summary>
        public static int GetVerticalScrollPosition(this RichTextBox box)
        {
            return box.GetCharIndexFromPosition(new Point(1, 1));
        }

        /// <summary>
        /// Scrolls so that the character at the given index is shown, keeping the selection.
        /// </summary>
        public static void SetVerticalScrollPosition(this RichTextBox box, int position)
        {
            int start = box.SelectionStart;
            int length = box.SelectionLength;
            box.Select(position, 0);
            box.ScrollToCaret();
            box.Select(start, length);
        }
    }
}
