// The setup screen EditScalePageSettings.Setup opens, in its plainest working form: the controls for what the
// settings class reads and writes, with OK and Cancel (the shared plain setup dialog).
using System;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;

namespace EvlaNia.Actions.EditScalePage
{
    public class EditScalePageSetupDialog : PlainSetupDialog
    {
        private readonly EditScalePageSettings m_Settings;
        private readonly TextEdit txtDescription;
        private readonly TextEdit txtDpi;
        private readonly TextEdit txtJpegQuality;

        public EditScalePageSetupDialog(AppSettings appSettings, EditScalePageSettings settings, string actionNumber)
            : base(actionNumber + " " + settings.Label + " - Setup")
        {
            m_Settings = settings;
            txtDescription = Row("Description", new TextEdit { Text = settings.Description });
            txtDpi = Row("Resolution (dpi)", new TextEdit { Text = Convert.ToString(settings.Dpi) });
            txtJpegQuality = Row("JPEG quality", new TextEdit { Text = Convert.ToString(settings.JpegQuality) });
        }

        protected override void Save()
        {
            m_Settings.Description = txtDescription.Text.Trim();
            m_Settings.Dpi = Convert.ToInt32(txtDpi.Text.Trim());
            m_Settings.JpegQuality = Convert.ToInt32(txtJpegQuality.Text.Trim());
        }
    }
}
