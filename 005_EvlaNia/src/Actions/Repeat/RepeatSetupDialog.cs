using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.Controls;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;

namespace EvlaNia.Actions.Repeat
{
    /// <summary>
    /// Edits the number of cycles of a repeat action; OK writes it back.
    /// </summary>
    public class RepeatSetupDialog : XtraForm
    {
        public RepeatSetupDialog(RepeatSettings settings, string actionNumber)
        {
            var lblCycles = new LabelControl { Location = new Point(12, 15), Text = "Cycles:" };
            var txtCycles = new Formula { Location = new Point(80, 12), Size = new Size(300, 20), Name = "txtCycles" };
            txtCycles.Evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            txtCycles.Value = settings.Cycles;
            var btnOK = new SimpleButton { DialogResult = DialogResult.OK, Location = new Point(224, 48), Size = new Size(75, 23), Text = "OK" };
            btnOK.Click += (sender, e) => settings.Cycles = txtCycles.Value;
            var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(305, 48), Size = new Size(75, 23), Text = "Cancel" };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(392, 83);
            Controls.AddRange(new Control[] { lblCycles, txtCycles, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "RepeatSetupDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = actionNumber + " Repeat";
        }
    }
}
