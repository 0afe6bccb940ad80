using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;

namespace EvlaNia.Actions.ApplySeparation
{
    /// <summary>
    /// Plain setup of the Apply Separation action: it has no settings of its own but its
    /// description.
    /// </summary>
    public class ApplySeparationSetupDialog : PlainSetupDialog
    {
        private readonly ApplySeparationSettings m_Settings;
        private readonly TextEdit txtDescription;

        public ApplySeparationSetupDialog(AppSettings appSettings, ApplySeparationSettings settings, string actionNumber)
            : base(actionNumber + " " + settings.Label + " - Setup")
        {
            m_Settings = settings;
            txtDescription = Row("Description", new TextEdit { Text = settings.Description });
        }

        protected override void Save()
        {
            m_Settings.Description = txtDescription.Text;
        }
    }
}
