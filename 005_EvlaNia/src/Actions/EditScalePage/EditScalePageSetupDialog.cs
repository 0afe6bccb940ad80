// The setup screen EditScalePageSettings.Setup opens, in its plainest working form: the controls for what the
// settings class reads and writes, with OK and Cancel.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;

namespace EvlaNia.Actions.EditScalePage
{
    public class EditScalePageSetupDialog : XtraForm
    {
        private readonly EditScalePageSettings m_Settings;
        private readonly TextEdit txtDescription = new TextEdit();
        private readonly TextEdit txtDpi = new TextEdit();
        private readonly TextEdit txtJpegQuality = new TextEdit();

        public EditScalePageSetupDialog(AppSettings appSettings, EditScalePageSettings settings, string actionNumber)
        {
            m_Settings = settings;
            Text = actionNumber + " " + settings.Label + " - Setup";
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            table.Controls.Add(new LabelControl { Text = "Description" });
            table.Controls.Add(txtDescription);
            table.Controls.Add(new LabelControl { Text = "Resolution (dpi)" });
            table.Controls.Add(txtDpi);
            table.Controls.Add(new LabelControl { Text = "JPEG quality" });
            table.Controls.Add(txtJpegQuality);
            var btnOK = new SimpleButton { Text = "OK" };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            table.Controls.Add(btnOK);
            table.Controls.Add(btnCancel);
            Controls.Add(table);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Display(settings);
        }

        private void Display(EditScalePageSettings settings)
        {
            txtDescription.Text = settings.Description;
            txtDpi.Text = Convert.ToString(settings.Dpi);
            txtJpegQuality.Text = Convert.ToString(settings.JpegQuality);
        }

        private void Save(EditScalePageSettings settings)
        {
            settings.Description = txtDescription.Text.Trim();
            settings.Dpi = Convert.ToInt32(txtDpi.Text.Trim());
            settings.JpegQuality = Convert.ToInt32(txtJpegQuality.Text.Trim());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }
    }
}
