using DevExpress.XtraEditors;

namespace EvlaNia.Controls
{
    /// <summary>
    /// Base of the formula editors (Formula, FormulaMultiLine): the preview evaluators redraw
    /// through ShowPreview, and IsValid tells whether the last evaluation succeeded.
    /// </summary>
    public abstract class FormulaControl : XtraUserControl
    {
        public abstract bool IsValid { get; }

        public abstract void ShowPreview();
    }
}
