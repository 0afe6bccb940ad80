using System;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.SeparateAndClassify
{
    /// <summary>
    /// Plain setup of the Separate &amp; Classify action: the field that receives the class, page
    /// clean-up, and the confidence levels (percent) below which a class counts as low and very
    /// low. The classifier connection is kept as it is.
    /// </summary>
    public class SeparateAndClassifySetupDialog : PlainSetupDialog
    {
        private readonly SeparateAndClassifySettings m_Settings;
        private readonly TextEdit txtDescription;
        private readonly ComboBoxEdit lstField;
        private readonly CheckEdit chkDeskew;
        private readonly CheckEdit chkAutoRotate;
        private readonly SpinEdit txtLowLevel;
        private readonly SpinEdit txtVeryLowLevel;

        public SeparateAndClassifySetupDialog(AppSettings appSettings, SeparateAndClassifySettings settings, string actionNumber, ServerInfo serverInfo,
            string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields)
            : base(actionNumber + " " + settings.Label + " - Setup")
        {
            m_Settings = settings;
            txtDescription = Row("Description", new TextEdit { Text = settings.Description });
            lstField = FieldChoice("Class field", fields, settings.FieldId);
            chkDeskew = Row("", new CheckEdit { Text = "Deskew", Checked = settings.Deskew });
            chkAutoRotate = Row("", new CheckEdit { Text = "Auto rotate", Checked = settings.AutoRotate });
            txtLowLevel = Row("Low confidence (%)", Percent(settings.LowLevel));
            txtVeryLowLevel = Row("Very low confidence (%)", Percent(settings.VeryLowLevel));
        }

        private static SpinEdit Percent(int value)
        {
            var spin = new SpinEdit();
            spin.Properties.MinValue = 0;
            spin.Properties.MaxValue = 100;
            spin.Value = value;
            return spin;
        }

        protected override void Save()
        {
            var fieldId = RequiredFieldId(lstField);
            m_Settings.Description = txtDescription.Text;
            m_Settings.FieldId = fieldId;
            m_Settings.Deskew = chkDeskew.Checked;
            m_Settings.AutoRotate = chkAutoRotate.Checked;
            m_Settings.LowLevel = (int)txtLowLevel.Value;
            m_Settings.VeryLowLevel = (int)txtVeryLowLevel.Value;
        }
    }
}
