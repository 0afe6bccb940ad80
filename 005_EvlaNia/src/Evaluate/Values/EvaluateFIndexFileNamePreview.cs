/*
 * Wraps the base file-name evaluator for a FormulaControl. Assigning either the import file label
 * or the file extension first updates the base value, then asks the control to redraw its preview.
 */
using EvlaNia.Controls;

namespace EvlaNia.Evaluate.Values
{
    public class EvaluateFIndexFileNamePreview : EvaluateFIndexFileName
    {
        readonly FormulaControl m_Ui;

        public EvaluateFIndexFileNamePreview(FormulaControl ui) : base(null, SyntaxType.WindowsPath)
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
    }
}
