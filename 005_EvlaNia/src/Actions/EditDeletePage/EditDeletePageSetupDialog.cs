// The setup screen EditDeletePageSettings.Setup opens, in its plainest working form: the controls for what the
// settings class reads and writes, with OK and Cancel.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;

namespace EvlaNia.Actions.EditDeletePage
{
    public class EditDeletePageSetupDialog : XtraForm
    {
        private readonly EditDeletePageSettings m_Settings;
        private readonly TextEdit txtDescription = new TextEdit();
        private readonly TextEdit txtPageList = new TextEdit();

        public EditDeletePageSetupDialog(AppSettings appSettings, EditDeletePageSettings settings, string actionNumber)
        {
            m_Settings = settings;
            Text = actionNumber + " " + settings.Label + " - Setup";
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            table.Controls.Add(new LabelControl { Text = "Description" });
            table.Controls.Add(txtDescription);
            table.Controls.Add(new LabelControl { Text = "Pages" });
            table.Controls.Add(txtPageList);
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

        private void Display(EditDeletePageSettings settings)
        {
            txtDescription.Text = settings.Description;
            txtPageList.Text = settings.PageList;
        }

        private void Save(EditDeletePageSettings settings)
        {
            settings.Description = txtDescription.Text.Trim();
            settings.PageList = txtPageList.Text.Trim();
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
