/*
 * Immutable bundle of an image selection, a scale mode and a font size. The parameterless
 * constructor gives a lasso selection with an empty rectangle and size, top-left alignment,
 * FitPage and font size 12.
 */
using EvlaNia.Controls;
using System.Drawing;

namespace EvlaNia.Actions.Validate
{
    public class DisplayInfo
    {
        public ImageSelection ImageSelection { get; }
        public ScaleMode ScaleMode { get; }
        public int FontSize { get; }

        public DisplayInfo()
            : this(new ImageSelection(true, SelectionType.Lasso, RectangleF.Empty, ContentAlignment.TopLeft, SizeF.Empty), ScaleMode.FitPage, 12)
        {
        }
        public DisplayInfo(ImageSelection imageSelection, ScaleMode scaleMode, int fontSize)
        {
            ImageSelection = imageSelection;
            ScaleMode = scaleMode;
            FontSize = fontSize;
        }
    }// class
}
