/*
 * Wraps the base file-name evaluator for a FormulaControl, and asks that control to redraw its
 * preview whenever a new file extension is assigned.
 */
using EvlaNia.Controls;

namespace EvlaNia.Evaluate.Values
{
    public class EvaluateDIndexFileNamePreview : EvaluateDIndexFileName
    {
        readonly FormulaControl m_Ui;

        public EvaluateDIndexFileNamePreview(FormulaControl ui) : base(null, SyntaxType.WindowsPath)
        {
            m_Ui = ui;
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
