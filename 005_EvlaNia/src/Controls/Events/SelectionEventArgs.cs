using System.Drawing;

namespace EvlaNia.Controls.Events
{
    /// <summary>
    /// Carries a pixel rectangle with its SelectMode, plus flags for a move and a button release.
    /// </summary>
    public class SelectionEventArgs : System.EventArgs
    {
        public readonly Rectangle RectanglePx;
        public readonly SelectMode ToolType;
        public readonly bool Move;
        public readonly bool ButtonUp;

        /// <summary>
        /// Both flags default to false, so a plain selection event needs only the rectangle and
        /// mode.
        /// </summary>
        public SelectionEventArgs(Rectangle rectanglePx, SelectMode toolType, bool move = false, bool buttonUp = false)
        {
            this.RectanglePx = rectanglePx;
            this.ToolType = toolType;
            this.Move = move;
            this.ButtonUp = buttonUp;
        }
    }
}
