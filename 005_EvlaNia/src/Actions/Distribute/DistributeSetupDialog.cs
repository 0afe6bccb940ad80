using System.Linq;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Distribute
{
    /// <summary>
    /// Plain setup of the Distribute action: the field whose value is matched, one condition a
    /// line (each gives a branch, in order), or the e-mail/web service split instead.
    /// </summary>
    public class DistributeSetupDialog : PlainSetupDialog
    {
        private readonly DistributeSettings m_Settings;
        private readonly TextEdit txtDescription;
        private readonly CheckEdit chkIfEmail;
        private readonly ComboBoxEdit lstField;
        private readonly MemoEdit txtConditions;

        public DistributeSetupDialog(AppSettings appSettings, DistributeSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields)
            : base(actionNumber + " " + settings.Label + " - Setup")
        {
            m_Settings = settings;
            txtDescription = Row("Description", new TextEdit { Text = settings.Description });
            chkIfEmail = Row("", new CheckEdit { Text = "Distribute by e-mail or web service", Checked = settings.IfEmail });
            lstField = FieldChoice("Field", fields, settings.FieldId);
            txtConditions = Row("Values (one a branch)", new MemoEdit { Height = 120 });
            txtConditions.Lines = settings.Conditions;
            chkIfEmail.CheckedChanged += (sender, e) => lstField.Enabled = txtConditions.Enabled = !chkIfEmail.Checked;
            lstField.Enabled = txtConditions.Enabled = !settings.IfEmail;
        }

        protected override void Save()
        {
            var fieldId = chkIfEmail.Checked ? FieldId(lstField) : RequiredFieldId(lstField);
            m_Settings.Description = txtDescription.Text;
            m_Settings.IfEmail = chkIfEmail.Checked;
            m_Settings.FieldId = fieldId;
            m_Settings.Conditions = txtConditions.Lines.Where(line => 0 < line.Length).ToArray();
        }
    }
}
