// Stand-in for DevExpress.XtraEditors.ViewInfo and .Drawing (DevExpress WinForms): the layout objects the code reads
// (button bounds of button editors, list item height, drop-down button state); filled from the hosted WinForms controls.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Drawing
{
    public class EditorButtonObjectInfoArgs : ObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public class EditorButtonObjectCollection : DXCollection<EditorButtonObjectInfoArgs> { }

    public class EditorButtonPainter : ObjectPainter
    {
        /// <summary>Smallest bounds of an editor button: its set width (or the default 20) by the row height.</summary>
        public Rectangle CalcObjectMinBounds(EditorButtonObjectInfoArgs e)
            => new Rectangle(Point.Empty, new Size(e.Button.Width > 0 ? e.Button.Width : 20, 16));
    }

    public class DropDownButtonObjectInfoArgs : ObjectInfoArgs
    {
        public ObjectInfoArgs BaseButtonInfo { get; } = new ObjectInfoArgs();
        public ObjectInfoArgs ArrowButtonInfo { get; } = new ObjectInfoArgs();
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    using DevExpress.XtraEditors.Drawing;

    public class BaseControlViewInfo
    {
        public Rectangle Bounds { get; set; }
    }

    public class BaseStyleControlViewInfo : BaseControlViewInfo { }

    public class BaseEditViewInfo : BaseStyleControlViewInfo { }

    public class TextEditViewInfo : BaseEditViewInfo
    {
        public Rectangle MaskBoxRect { get; set; }
    }

    public class ButtonEditViewInfo : TextEditViewInfo
    {
        public EditorButtonObjectCollection RightButtons { get; } = new EditorButtonObjectCollection();
    }

    public class ComboBoxViewInfo : ButtonEditViewInfo
    {
        public EditorButtonPainter EditorButtonPainter { get; } = new EditorButtonPainter();
        public EditorButtonObjectInfoArgs ButtonInfoByButton(EditorButton button)
        {
            foreach (var b in RightButtons) if (b.Button == button) return b;
            return new EditorButtonObjectInfoArgs(button);
        }
    }

    public class BaseButtonViewInfo : BaseStyleControlViewInfo
    {
        public BaseButtonViewInfo(Control owner) { OwnerControl = owner; }
        public Control OwnerControl { get; }
        protected virtual bool UpdateObjectState() => true;
    }

    public class DropDownButtonViewInfo : BaseButtonViewInfo
    {
        public DropDownButtonViewInfo(DropDownButton owner) : base(owner) { }
        public DropDownButtonObjectInfoArgs ButtonInfo { get; } = new DropDownButtonObjectInfoArgs();
    }

    public class BaseListBoxViewInfo : BaseStyleControlViewInfo
    {
        public int ItemHeight { get; set; }

        public class ItemInfo
        {
            public int Index { get; set; }
            public Rectangle Bounds { get; set; }
        }
    }
}
