using DevExpress.XtraEditors;

namespace EvlaNia.Controls
{
    /// <summary>
    /// Base of the formula editors (Formula, FormulaMultiLine): the preview evaluators redraw
    /// through ShowPreview, and IsValid tells whether the last evaluation succeeded. PreviewSuffix
    /// is shown after the evaluated preview (e.g. the file extensions an export writes).
    /// </summary>
    public abstract class FormulaControl : XtraUserControl
    {
        public string PreviewSuffix { get; set; }

        public abstract bool IsValid { get; }

        public abstract void ShowPreview();
    }
}
