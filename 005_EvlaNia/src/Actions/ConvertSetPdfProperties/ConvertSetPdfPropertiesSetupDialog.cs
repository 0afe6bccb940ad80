/*
 * Edits one set-PDF-properties settings object in a modal DevExpress dialog. The constructor fills
 * both password combo boxes with the field labels and loads the settings through Display. OK
 * validates, writes the controls back through Save and closes; Copy and Paste move settings
 * through the clipboard without touching the edited object. The password combos accept typed
 * passwords, masked with '#', or "{ Field, label }" tags picked from the list. Their Changing and
 * Changed handlers share m_OpenPassword and m_PermissionPassword so that a loaded password can be
 * replaced but not revealed.
 */
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;


namespace EvlaNia.Actions.ConvertSetPdfProperties {
    public partial class ConvertSetPdfPropertiesSetupDialog : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// Read-only references; m_Settings is updated in place, but only when OK succeeds.
        /// </summary>
        readonly AppSettings m_AppSettings;
        readonly ConvertSetPdfPropertiesSettings m_Settings;
        readonly Field[] m_Fields;

        /// <summary>
        /// Trimmed combo text, passed through Field.LabelToTag before it is saved or compared.
        /// </summary>
        string OpenPassword {
            get { return Field.LabelToTag(m_Fields, lstOpenPassword.Text.Trim()); }
        }
        string PermissionPassword {
            get { return Field.LabelToTag(m_Fields, lstPermissionPassword.Text.Trim()); }
        }

        /// <summary>
        /// Each m_ field is assigned before its combo's Text so the change handlers fired by that
        /// assignment see the loaded value as unchanged. The reveal button then stays hidden for a
        /// stored password.
        /// </summary>
        void Display(ConvertSetPdfPropertiesSettings settings) {
            txtDescription.Text = settings.Description;
            m_OpenPassword = Field.TagToLabel(m_Fields, settings.OpenPassword.Trim());
            lstOpenPassword.Text = Field.TagToLabel(m_Fields, settings.OpenPassword.Trim());
            m_PermissionPassword = Field.TagToLabel(m_Fields, settings.PermissionPassword.Trim());
            lstPermissionPassword.Text = Field.TagToLabel(m_Fields, settings.PermissionPassword.Trim());
            // The stored integers are used directly as list indices, in the order of the items
            // listed in the designer.
            lstPrinting.SelectedIndex = settings.PrintingPermission;
            lstDataExtraction.SelectedIndex = settings.DataExtractionPermission;
            lstModification.SelectedIndex = settings.ModificationPermission;
            lstInteractivity.SelectedIndex = settings.InteractivityPermission;
            lstAlgorithm.SelectedIndex = settings.Algorithm;
        }

        void Save(ConvertSetPdfPropertiesSettings settings) {
            settings.Description = txtDescription.Text.Trim();
            settings.OpenPassword = OpenPassword;
            settings.PermissionPassword = PermissionPassword;
            settings.PrintingPermission = lstPrinting.SelectedIndex;
            settings.DataExtractionPermission = lstDataExtraction.SelectedIndex;
            settings.ModificationPermission = lstModification.SelectedIndex;
            settings.InteractivityPermission = lstInteractivity.SelectedIndex;
            settings.Algorithm = lstAlgorithm.SelectedIndex;
        }

        /// <summary>
        /// The password as loaded into the combo. The handlers reset it to "" once the user
        /// replaces the value.
        /// </summary>
        string m_OpenPassword = string.Empty;
        string m_PermissionPassword = string.Empty;

        /// <summary>
        /// The show-password buttons start visible only if Ctrl and Shift are both held while the
        /// dialog is created.
        /// </summary>
        public ConvertSetPdfPropertiesSetupDialog(AppSettings appSettings, ConvertSetPdfPropertiesSettings settings, string actionNumber, Field[] fields) { // constructor
            InitializeComponent();
            Opacity = 0; // so we can hide the dialog while positioning it. 
            Text = actionNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_Fields = fields;
            string[] items = fields.Select(x => x.FieldLabel).ToArray();
            foreach (DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit in new DevExpress.XtraEditors.ComboBoxEdit[] { lstOpenPassword, lstPermissionPassword }) {
                comboBoxEdit.Properties.Items.AddRange(items);
            }
            Display(m_Settings);
            lstOpenPassword.Properties.Buttons[0].Visible = lstPermissionPassword.Properties.Buttons[0].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
        }

        /// <summary>
        /// Applies the window settings stored under this form's Name.
        /// </summary>
        void ConvertSetPdfPropertiesSetupDialog_Load(object sender, EventArgs e) {
            this.AllowResize(m_AppSettings.WindowSettings(Name));
        }

        /// <summary>
        /// DialogResult is reset to None first so that a failed check leaves the dialog open with a
        /// message. It is set to OK only after CheckSettings and Save both succeed.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.None;
            try {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// An empty permission password is always accepted. Otherwise the two values, in tag form,
        /// must differ; for example, "abc" and "abc" are rejected.
        /// </summary>
        void CheckSettings() {
            if (string.Empty != PermissionPassword && OpenPassword == PermissionPassword) {
                throw new Exception("The Open and Permissions passwords cannot be the same.");
            }
        }


        /// <summary>
        /// Paste is enabled only when the clipboard yields a settings object of this type.
        /// </summary>
        void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e) {
            mnuPaste.Enabled = ClipBoard.FromClipboard<ConvertSetPdfPropertiesSettings>() is not null;
        }

        /// <summary>
        /// Saves into a deep copy, so copying never changes m_Settings before OK is pressed.
        /// </summary>
        void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            ConvertSetPdfPropertiesSettings settings = m_Settings.DeepCopy();
            try {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        /// <summary>
        /// Only refreshes the controls; the pasted values reach m_Settings only through a later OK.
        /// </summary>
        void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            ConvertSetPdfPropertiesSettings? settings = ClipBoard.FromClipboard<ConvertSetPdfPropertiesSettings>();
            if (settings is not null) {
                Display(settings);
            }
        }

        void btnHelp_Click(object sender, EventArgs e) {
            Process.Start("https://www.vendor.example/help/convert/160-100/");
        }


        /// <summary>
        /// Text containing "{" is treated as a field tag, shown unmasked and without a reveal
        /// button. Other text is masked, and the reveal button appears only when the text differs
        /// from the loaded password. The permissions panel is enabled while either password combo
        /// has text.
        /// </summary>
        void lstOpenPassword_EditValueChanged(object sender, EventArgs e) {
            if (lstOpenPassword.Text.Contains("{")) {
                lstOpenPassword.Properties.Buttons[0].Visible = false;
                lstOpenPassword.Properties.PasswordChar = '\0';
            }
            else {
                lstOpenPassword.Properties.Buttons[0].Visible = (m_OpenPassword != lstOpenPassword.Text);
                lstOpenPassword.Properties.PasswordChar = '#';
            }
            panelPermissions.Enabled = !string.IsNullOrEmpty(lstOpenPassword.Text) || !string.IsNullOrEmpty(lstPermissionPassword.Text);
        }

        /// <summary>
        /// Button 0 is the reveal glyph; pressing it clears the mask character.
        /// </summary>
        void lstOpenPassword_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if (0 == e.Button.Index) {
                lstOpenPassword.Properties.PasswordChar = '\0';
            }
        }

        /// <summary>
        /// Re-runs the Changed logic after a click; that handler ignores its arguments, so null is
        /// passed.
        /// </summary>
        void lstOpenPassword_MouseUp(object sender, MouseEventArgs e) {
            lstOpenPassword_EditValueChanged(null, null);
        }

        /// <summary>
        /// This applies only while the reveal button is hidden. An edit to the loaded password is
        /// turned into an empty value unless it is a single character or a field label. For
        /// example, with "secret" loaded, a Backspace yields "secre", which becomes "". The button
        /// then shows, the text is set, and m_OpenPassword becomes "", so later edits count as new
        /// input.
        /// </summary>
        void lstOpenPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            if (!lstOpenPassword.Properties.Buttons[0].Visible) {
                if (!string.IsNullOrEmpty(m_OpenPassword) && (string)(e.OldValue) == m_OpenPassword && ((string)e.NewValue).Length != 1 && m_Fields.All(field => field.FieldLabel != ((string)e.NewValue))) {
                    e.NewValue = string.Empty;
                }
                if (m_OpenPassword != (string)e.NewValue) {
                    lstOpenPassword.Properties.Buttons[0].Visible = true;
                    lstOpenPassword.Text = (string)e.NewValue;
                    m_OpenPassword = "";
                }
            }
        }

        void lstOpenPassword_SelectedIndexChanged(object sender, EventArgs e) {
            ToTag(sender);
        }

        /// <summary>
        /// Same logic as the open-password handler, applied to the permission combo.
        /// </summary>
        void lstPermissionPassword_EditValueChanged(object sender, EventArgs e) {
            if (lstPermissionPassword.Text.Contains("{")) {
                lstPermissionPassword.Properties.Buttons[0].Visible = false;
                lstPermissionPassword.Properties.PasswordChar = '\0';
            }
            else {
                lstPermissionPassword.Properties.Buttons[0].Visible = (m_PermissionPassword != lstPermissionPassword.Text);
                lstPermissionPassword.Properties.PasswordChar = '#';
            }
            panelPermissions.Enabled = !string.IsNullOrEmpty(lstOpenPassword.Text) || !string.IsNullOrEmpty(lstPermissionPassword.Text);
        }

        void lstPermissionPassword_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if (0 == e.Button.Index) {
                lstPermissionPassword.Properties.PasswordChar = '\0';
            }
        }

        void lstPermissionPassword_MouseUp(object sender, MouseEventArgs e) {
            lstPermissionPassword_EditValueChanged(null, null);
        }

        /// <summary>
        /// Same replace-not-edit rule as for the open password, but tracked through
        /// m_PermissionPassword.
        /// </summary>
        void lstPermissionPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            if (!lstPermissionPassword.Properties.Buttons[0].Visible) {
                if (!string.IsNullOrEmpty(m_PermissionPassword) && (string)(e.OldValue) == m_PermissionPassword && ((string)e.NewValue).Length != 1 && m_Fields.All(field => field.FieldLabel != ((string)e.NewValue))) {
                    e.NewValue = string.Empty;
                }
                if (m_PermissionPassword != (string)e.NewValue) {
                    lstPermissionPassword.Properties.Buttons[0].Visible = true;
                    lstPermissionPassword.Text = (string)e.NewValue;
                    m_PermissionPassword = "";
                }
            }
        }

        void lstPermissionPassword_SelectedIndexChanged(object sender, EventArgs e) {
            ToTag(sender);
        }

        /// <summary>
        /// Wraps the chosen label as a field tag and writes it back as the combo text; selecting
        /// "Name" gives "{ Field, Name }". The prefix check stops a value that is already a tag
        /// from being wrapped a second time.
        /// </summary>
        static void ToTag(object sender) {
            string fieldTag = "{ Field, " + (string)((DevExpress.XtraEditors.ComboBoxEdit)sender).SelectedItem + " }";
            if (!fieldTag.StartsWith("{ Field, { Field, ")) {
                ((DevExpress.XtraEditors.ComboBoxEdit)sender).Text = fieldTag;
            }
        }
    }
}
