/*
 * Wraps the base file-name evaluator for a FormulaControl. Assigning the import file label or the
 * file extension updates the base value and then redraws the preview. A preview suffix, by
 * contrast, is stored on the control itself rather than the evaluator, before the redraw.
 */
using EvlaNia.Controls;

namespace EvlaNia.Evaluate.Values
{
    public class EvaluateFileFileNamePreview : EvaluateFileFileName
    {
        readonly FormulaControl m_Ui;

        public EvaluateFileFileNamePreview(FormulaControl ui) : base(null, SyntaxType.WindowsPath)
        {
            m_Ui = ui;
        }

        public string ImportFileLabel
        {
            set
            {
                base.ImportFileLabel = value;
                m_Ui.ShowPreview();
            }
        }

        public string FileExtension
        {
            set
            {
                base.FileExtension = value;
                m_Ui.ShowPreview();
            }
        }

        public string PreviewSuffix
        {
            set
            {
                m_Ui.PreviewSuffix = value;
                m_Ui.ShowPreview();
            }
        }
    }
}
