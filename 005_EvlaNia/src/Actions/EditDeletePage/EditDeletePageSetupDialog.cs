// The setup screen EditDeletePageSettings.Setup opens, in its plainest working form: the controls for what the
// settings class reads and writes, with OK and Cancel (the shared plain setup dialog).
using System;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;

namespace EvlaNia.Actions.EditDeletePage
{
    public class EditDeletePageSetupDialog : PlainSetupDialog
    {
        private readonly EditDeletePageSettings m_Settings;
        private readonly TextEdit txtDescription;
        private readonly TextEdit txtPageList;

        public EditDeletePageSetupDialog(AppSettings appSettings, EditDeletePageSettings settings, string actionNumber)
            : base(actionNumber + " " + settings.Label + " - Setup")
        {
            m_Settings = settings;
            txtDescription = Row("Description", new TextEdit { Text = settings.Description });
            txtPageList = Row("Pages", new TextEdit { Text = settings.PageList });
        }

        protected override void Save()
        {
            m_Settings.Description = txtDescription.Text.Trim();
            m_Settings.PageList = txtPageList.Text.Trim();
        }
    }
}
