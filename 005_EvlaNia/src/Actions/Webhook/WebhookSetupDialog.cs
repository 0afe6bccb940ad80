/*
 * Edits a caller-supplied WebhookSettings object in a modal form. The constructor fills combo
 * lists from the workflow fields, prepares formula evaluators, and calls Display to copy the
 * settings into the controls. OK runs CheckSettings and then Save, which writes the controls back
 * into the same m_Settings instance, so Cancel leaves that object unchanged. User name and
 * password are shown as field labels but stored as tags, translated by Field.TagToLabel and
 * Field.LabelToTag against m_Fields. The Settings menu copies the current edits to the clipboard
 * as a detached copy, and pastes them back through Display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Pdf;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Webhook
{
    public class WebhookSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        #region &&&& Members

        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// The caller's object. Only Save writes into it, and only from btnOK_Click after
        /// CheckSettings returns without throwing.
        /// </summary>
        public readonly WebhookSettings m_Settings;
        private readonly ServerInfo m_ServerInfo;
        private readonly Guid m_WorkflowId;
        private readonly string m_WorkflowName;
        /// <summary>
        /// One timestamp shared by lstMapping.Init and the preview document, so both see the same
        /// moment.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly Field[] m_Fields;
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();
        /// <summary>
        /// Passed to CheckList and ListChecked with lstFileSource, and its 18 entries line up one
        /// to one with the 18 items added to that list in the designer. Adding or reordering an
        /// item means changing this array in step.
        /// </summary>
        private readonly int[] FileTypes = new int[] {16, 512, 1024, 2048, 1048576, 2097152, 32, 64, 128, 256, 65536, 4096, 16384, 32768, 4194304, 16777216, 8192, 131072};
        /// <summary>
        /// Working copy that the Labels dialog edits. Display replaces it with a deep copy, so
        /// label edits reach the settings only through Save.
        /// </summary>
        private Dialogs.FileSourceLabelsSettings m_FileSourceLabels = new FileSourceLabelsSettings();
        
        /// <summary>
        /// Label form of the password as last displayed. It is emptied once the user changes the
        /// text, which lets the reveal button show only for newly typed passwords.
        /// </summary>
        private string m_Password = string.Empty;

        #endregion

        private string UserName
        {
            // A label picked from the list is stored as its field tag, and free text passes
            // through LabelToTag.
            get { return Field.LabelToTag(m_Fields, lstUserName.Text.Trim()); }
        }

        private string Password
        {
            get
            {
                return Field.LabelToTag(m_Fields, lstPassword.Text.Trim());
            }
        }

        private int TimeoutSeconds
        {
            // The spin editors are bounded to 1..999 with mask "##0", so the conversion from
            // decimal always has a whole number in range.
            get { return Convert.ToInt32(txtTimeout.Value); }
        }

        private int RetryDelaySeconds
        {
            get { return Convert.ToInt32(txtRetryDelay.Value); }
        }
        
        public WebhookSetupDialog(AppSettings appSettings, string label, WebhookSettings settings,
            ServerInfo serverInfo, Guid workflowId, string workflowName, Field[] fields)
        {
            InitializeComponent();
            
            Opacity = 0;
            Text = "Webhook " + label + " - Setup";

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;
            m_WorkflowName = workflowName;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;

            lstMapping.Init(serverInfo, m_SetupStart, fields);

            var labels = fields.Select(field => field.FieldLabel).ToArray();
            foreach (var formTab in new[] {lstUserName, lstPassword})
            {
                formTab.Properties.Items.AddRange(labels);
            }

            // Evaluates a preview document dated ten minutes before m_SetupStart. This gives the
            // formula menu sample values to show.
            var evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            evaluator.Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null,
                new SeparatePageInfo {PageIndex = 4, PageSizeCm = new SizeF(21.0f, 29.7f)});
            m_Menu.Evaluator = evaluator;

            txtDateFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
            ((EvaluateExtractDate)txtDateFormat.Evaluator).Evaluate(654321);

            // Display runs before the reveal-button line below, so the Ctrl+Shift check has the
            // final say on the button's visibility after Display's edit events.
            Display(m_Settings);
            // The reveal glyph starts visible only if Ctrl and Shift are both held while the
            // dialog is being constructed.
            lstPassword.Properties.Buttons[0].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown(); 
        }

        private void WebhookSetupDialog_Load(object sender, EventArgs e)
        {
            // Restores size and position from window settings keyed by the form's Name, allowing
            // resizing in both directions.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 750, 600, true);
        }
        
        private void Display(WebhookSettings settings)
        {
            chkEnabled.Checked = settings.Enabled;
            lstFileSource.CheckList(settings.FileSource, FileTypes);

            // A deep copy, so cancelling the dialog after editing labels leaves
            // settings.FileSourceLabels untouched.
            m_FileSourceLabels = settings.FileSourceLabels.DeepCopy();

            txtUrl.Text = settings.Url;
            lstUserName.Text = Field.TagToLabel(m_Fields, settings.UserName.Trim());
            // m_Password must be set before lstPassword.Text. The EditValueChanging handler
            // compares the incoming text with m_Password, and a mismatch would show the reveal
            // button and clear m_Password.
            m_Password = Field.TagToLabel(m_Fields, settings.Password.Trim());
            lstPassword.Text = Field.TagToLabel(m_Fields, settings.Password.Trim());
            txtTimeout.Value = settings.TimeoutSeconds;
            txtRetryDelay.Value = settings.RetryDelaySeconds;
            chkLog.Checked = settings.Log;
            lstMapping.Value = settings.FieldMapping;
            txtDateFormat.Value = settings.DateFormat;
        }

        private void Save(WebhookSettings settings)
        {
            settings.Enabled = chkEnabled.Checked;
            settings.FileSource = FileSource;

            // Hands over the working copy itself, so the saved settings and this dialog then share
            // one labels object.
            settings.FileSourceLabels = m_FileSourceLabels;

            // Trailing slashes are removed, so a value ending in "/api//" is stored ending in
            // "/api".
            settings.Url = txtUrl.Text.Trim().TrimEnd('/');
            settings.UserName = UserName;
            settings.Password = Password;
            settings.TimeoutSeconds = TimeoutSeconds;
            settings.RetryDelaySeconds = RetryDelaySeconds;
            settings.Log = chkLog.Checked;
            settings.FieldMapping = lstMapping.Value;
            settings.DateFormat = txtDateFormat.Value;
        }

        private int FileSource
        {
            get
            {
                return lstFileSource.ListChecked(FileTypes);
            }
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts grpSettings disabled. Display sets chkEnabled, which raises this
            // event and syncs the group.
            grpSettings.Enabled = chkEnabled.Checked;
        }

        private void lstUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        private void lstPassword_EditValueChanged(object sender, EventArgs e)
        {
            // Text holding a brace is treated as a field tag. It is shown in plain text with no
            // reveal button.
            if (lstPassword.Text.Contains("{"))
            {
                lstPassword.Properties.Buttons[0].Visible = false;
                lstPassword.Properties.PasswordChar = '\0';

                return;
            }

            // A password is masked, and it can be revealed only once it differs from the one
            // loaded by Display.
            lstPassword.Properties.Buttons[0].Visible = m_Password != lstPassword.Text;
            lstPassword.Properties.PasswordChar = '#';
        }

        private void lstPassword_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Button 0 is the eye glyph. Button 1 is the combo arrow, set as ActionButtonIndex in
            // the designer.
            if (e.Button.Index == 0)
            {
                lstPassword.Properties.PasswordChar = '\0';
            }
        }

        private void lstPassword_MouseUp(object sender, MouseEventArgs e)
        {
            // Re-applies the mask and button rule after a mouse release on the editor.
            lstPassword_EditValueChanged(null, null);
        }

        private void lstPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Applies only while the reveal button is hidden, which is the state for a loaded,
            // unchanged password.
            if (!lstPassword.Properties.Buttons[0].Visible)
            {
                // If the stored password is being edited in place, the new text is cleared, so a
                // partly edited hidden password cannot be kept. A single character, such as one
                // typed over a full selection, or a field label picked from the list is kept.
                if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && 
                    ((string)e.NewValue).Length != 1 && 
                    m_Fields.All(field => field.FieldLabel != (string)e.NewValue))
                {
                    e.NewValue = string.Empty;
                }

                // Any other change counts as a new password. The reveal button appears and
                // m_Password is emptied, so this branch does not run again.
                if (m_Password != (string)e.NewValue)
                {
                    lstPassword.Properties.Buttons[0].Visible = true;
                    lstPassword.Text = (string)e.NewValue;
                    m_Password = "";
                }
            }
        }

        private void lstPassword_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        private static void ToTag(object sender)
        {
            // Wraps the chosen label, so "Invoice" becomes "{ Field, Invoice }". The check below
            // keeps an already wrapped item from being wrapped a second time.
            var tag = "{ Field, " + ((DevExpress.XtraEditors.ComboBoxEdit)sender).SelectedItem + " }";
            if (!tag.StartsWith("{ Field, { Field, "))
            {
                ((DevExpress.XtraEditors.ComboBoxEdit)sender).Text = tag;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset first so that the form stays open when a check throws. The message box shows
            // the exception text, and only a full Save sets OK.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exception.Message, Text);
            }
        }

        private void CheckSettings()
        {
            CheckConnectionSettings();
        }

        private void CheckConnectionSettings()
        {

        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Enables Paste only when the clipboard currently yields a WebhookSettings instance.
            dynamic settings = ClipBoard.FromClipboard<WebhookSettings>();
            mnuPaste.Enabled = settings != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save writes into a deep copy, so the current unsaved edits go to the clipboard
            // without touching m_Settings.
            var settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                ISerializable iSerializable = settings;
                ClipBoard.ToClipboard(iSerializable);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Pasted values only reach the controls. They reach m_Settings only when OK is
            // pressed.
            WebhookSettings settings = ClipBoard.FromClipboard<WebhookSettings>();
            if (settings != null)
            {
                Display(settings);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
        }

        private void btnFileSourceSetup_Click(object sender, EventArgs e)
        {
            // The dialog works on m_FileSourceLabels directly, and its result is not checked.
            using (var dialog = new Dialogs.FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels))
            {
                dialog.ShowDialog();
            }
        }

        private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp fires after the toggle, so the warning appears only when logging has just
            // been switched on.
            if (chkLog.Checked)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private KeyValueList lstMapping;
        private DevExpress.XtraEditors.LabelControl lblMapping;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraEditors.LabelControl lblUrl;
        private DevExpress.XtraEditors.ComboBoxEdit lstPassword;
        private DevExpress.XtraEditors.ComboBoxEdit lstUserName;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.SpinEdit txtRetryDelay;
        private DevExpress.XtraEditors.LabelControl lblRetrySeconds;
        private DevExpress.XtraEditors.LabelControl lblRetryDelay;
        private DevExpress.XtraEditors.SpinEdit txtTimeout;
        private DevExpress.XtraEditors.CheckEdit chkLog;
        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.LabelControl lblTimeout;
        private DevExpress.XtraEditors.PictureEdit tipDateFormat;
        private Formula txtDateFormat;
        private DevExpress.XtraEditors.LabelControl lblDateFormat;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraEditors.SimpleButton btnFileSourceSetup;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstFileSource;
        private DevExpress.XtraEditors.LabelControl lblFileSource;

        /// <summary>
        /// Disposes the components container, which owns the popup menu, bar manager and tooltip
        /// controller created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. grpSettings starts disabled. lstPassword carries a hidden eye glyph
        /// at index 0 before its combo button and masks with '#'. The date format label, editor and
        /// tip start hidden. Cancel is bound to DialogResult.Cancel, while OK sets its result in
        /// code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            var serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            var superToolTip1 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            btnSettings = new DevExpress.XtraEditors.DropDownButton();
            popupMenuSettings = new DevExpress.XtraBars.PopupMenu(components);
            mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            barManagerPopupMenu = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            btnHelp = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            lstMapping = new KeyValueList();
            lblMapping = new DevExpress.XtraEditors.LabelControl();
            txtUrl = new DevExpress.XtraEditors.TextEdit();
            lblUrl = new DevExpress.XtraEditors.LabelControl();
            lstPassword = new DevExpress.XtraEditors.ComboBoxEdit();
            lstUserName = new DevExpress.XtraEditors.ComboBoxEdit();
            lblUserName = new DevExpress.XtraEditors.LabelControl();
            lblPassword = new DevExpress.XtraEditors.LabelControl();
            txtRetryDelay = new DevExpress.XtraEditors.SpinEdit();
            lblRetrySeconds = new DevExpress.XtraEditors.LabelControl();
            lblRetryDelay = new DevExpress.XtraEditors.LabelControl();
            txtTimeout = new DevExpress.XtraEditors.SpinEdit();
            chkLog = new DevExpress.XtraEditors.CheckEdit();
            lblSeconds = new DevExpress.XtraEditors.LabelControl();
            lblTimeout = new DevExpress.XtraEditors.LabelControl();
            tipDateFormat = new DevExpress.XtraEditors.PictureEdit();
            txtDateFormat = new Formula();
            lblDateFormat = new DevExpress.XtraEditors.LabelControl();
            grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            btnFileSourceSetup = new DevExpress.XtraEditors.SimpleButton();
            lstFileSource = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            lblFileSource = new DevExpress.XtraEditors.LabelControl();
            chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            ((ISupportInitialize)popupMenuSettings).BeginInit();
            ((ISupportInitialize)barManagerPopupMenu).BeginInit();
            ((ISupportInitialize)txtUrl.Properties).BeginInit();
            ((ISupportInitialize)lstPassword.Properties).BeginInit();
            ((ISupportInitialize)lstUserName.Properties).BeginInit();
            ((ISupportInitialize)txtRetryDelay.Properties).BeginInit();
            ((ISupportInitialize)txtTimeout.Properties).BeginInit();
            ((ISupportInitialize)chkLog.Properties).BeginInit();
            ((ISupportInitialize)tipDateFormat.Properties).BeginInit();
            ((ISupportInitialize)grpSettings).BeginInit();
            grpSettings.SuspendLayout();
            ((ISupportInitialize)lstFileSource.Properties).BeginInit();
            ((ISupportInitialize)chkEnabled.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnSettings
            // 
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new Point(12, 376);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new Size(75, 23);
            btnSettings.TabIndex = 18;
            btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(mnuCopy),
                new DevExpress.XtraBars.LinkPersistInfo(mnuPaste, true)});
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
            // 
            // mnuCopy
            // 
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 0;
            mnuCopy.Name = "mnuCopy";
            mnuCopy.ItemClick += mnuCopy_ItemClick;
            // 
            // mnuPaste
            // 
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 1;
            mnuPaste.Name = "mnuPaste";
            mnuPaste.ItemClick += mnuPaste_ItemClick;
            // 
            // barManagerPopupMenu
            // 
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {mnuCopy, mnuPaste});
            barManagerPopupMenu.MaxItemId = 2;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new Size(684, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 411);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new Size(684, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new Size(0, 411);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(684, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new Size(0, 411);
            // 
            // toolTipControllerPopupMenu
            // 
            toolTipControllerPopupMenu.AutoPopDelay = 20000;
            toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new Point(419, 376);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(75, 23);
            btnHelp.TabIndex = 19;
            btnHelp.Text = "Help";
            btnHelp.Visible = false;
            btnHelp.Click += btnHelp_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(597, 376);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 21;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(508, 376);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 20;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // lstMapping
            // 
            lstMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstMapping.Location = new Point(110, 176);
            lstMapping.Name = "lstMapping";
            lstMapping.Size = new Size(541, 146);
            lstMapping.TabIndex = 17;
            // 
            // lblMapping
            // 
            lblMapping.Location = new Point(9, 179);
            lblMapping.Name = "lblMapping";
            lblMapping.Size = new Size(59, 13);
            lblMapping.TabIndex = 16;
            lblMapping.Text = "Parameters:";
            // 
            // txtUrl
            // 
            txtUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUrl.Location = new Point(110, 46);
            txtUrl.Name = "txtUrl";
            txtUrl.Size = new Size(541, 20);
            txtUrl.TabIndex = 4;
            // 
            // lblUrl
            // 
            lblUrl.Location = new Point(9, 49);
            lblUrl.Name = "lblUrl";
            lblUrl.Size = new Size(17, 13);
            lblUrl.TabIndex = 3;
            lblUrl.Text = "Url:";
            // 
            // lstPassword
            // 
            lstPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstPassword.Location = new Point(110, 98);
            lstPassword.Name = "lstPassword";
            lstPassword.Properties.ActionButtonIndex = 1;
            lstPassword.Properties.AutoComplete = false;
            editorButtonImageOptions1.Image = Resources.PasswordView_14;
            toolTipItem1.Text = "Show password";
            superToolTip1.Items.Add(toolTipItem1);
            lstPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false,
                    editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1,
                    serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null,
                    superToolTip1, DevExpress.Utils.ToolTipAnchor.Default),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lstPassword.Properties.DropDownRows = 15;
            lstPassword.Properties.PasswordChar = '#';
            lstPassword.Size = new Size(541, 20);
            lstPassword.TabIndex = 8;
            lstPassword.SelectedIndexChanged += lstPassword_SelectedIndexChanged;
            lstPassword.ButtonPressed += lstPassword_ButtonPressed;
            lstPassword.EditValueChanging += lstPassword_EditValueChanging;
            lstPassword.MouseUp += lstPassword_MouseUp;
            // 
            // lstUserName
            // 
            lstUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstUserName.Location = new Point(110, 72);
            lstUserName.Name = "lstUserName";
            lstUserName.Properties.AutoComplete = false;
            lstUserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lstUserName.Properties.DropDownRows = 15;
            lstUserName.Size = new Size(541, 20);
            lstUserName.TabIndex = 6;
            lstUserName.SelectedIndexChanged += lstUserName_SelectedIndexChanged;
            // 
            // lblUserName
            // 
            lblUserName.Location = new Point(9, 75);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new Size(55, 13);
            lblUserName.TabIndex = 5;
            lblUserName.Text = "User name:";
            // 
            // lblPassword
            // 
            lblPassword.Location = new Point(9, 101);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(50, 13);
            lblPassword.TabIndex = 7;
            lblPassword.Text = "Password:";
            // 
            // txtRetryDelay
            // 
            txtRetryDelay.EditValue = new decimal(1);
            txtRetryDelay.Location = new Point(110, 150);
            txtRetryDelay.Name = "txtRetryDelay";
            txtRetryDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            txtRetryDelay.Properties.MaskSettings.Set("mask", "##0");
            txtRetryDelay.Properties.MaxValue = new decimal(999);
            txtRetryDelay.Properties.MinValue = new decimal(1);
            txtRetryDelay.Size = new Size(75, 20);
            txtRetryDelay.TabIndex = 13;
            // 
            // lblRetrySeconds
            // 
            lblRetrySeconds.Location = new Point(191, 153);
            lblRetrySeconds.Name = "lblRetrySeconds";
            lblRetrySeconds.Size = new Size(39, 13);
            lblRetrySeconds.TabIndex = 14;
            lblRetrySeconds.Text = "seconds";
            // 
            // lblRetryDelay
            // 
            lblRetryDelay.Location = new Point(9, 153);
            lblRetryDelay.Name = "lblRetryDelay";
            lblRetryDelay.Size = new Size(60, 13);
            lblRetryDelay.TabIndex = 12;
            lblRetryDelay.Text = "Retry delay:";
            // 
            // txtTimeout
            // 
            txtTimeout.EditValue = new decimal(1);
            txtTimeout.Location = new Point(110, 124);
            txtTimeout.Name = "txtTimeout";
            txtTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            txtTimeout.Properties.MaskSettings.Set("mask", "##0");
            txtTimeout.Properties.MaxValue = new decimal(999);
            txtTimeout.Properties.MinValue = new decimal(1);
            txtTimeout.Size = new Size(75, 20);
            txtTimeout.TabIndex = 10;
            // 
            // chkLog
            // 
            chkLog.Location = new Point(375, 150);
            chkLog.Name = "chkLog";
            chkLog.Properties.Caption = "Log";
            chkLog.Size = new Size(44, 19);
            chkLog.TabIndex = 15;
            chkLog.MouseUp += chkLog_MouseUp;
            // 
            // lblSeconds
            // 
            lblSeconds.Location = new Point(191, 127);
            lblSeconds.Name = "lblSeconds";
            lblSeconds.Size = new Size(39, 13);
            lblSeconds.TabIndex = 11;
            lblSeconds.Text = "seconds";
            // 
            // lblTimeout
            // 
            lblTimeout.Location = new Point(9, 127);
            lblTimeout.Name = "lblTimeout";
            lblTimeout.Size = new Size(42, 13);
            lblTimeout.TabIndex = 9;
            lblTimeout.Text = "Timeout:";
            // 
            // tipDateFormat
            // 
            tipDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tipDateFormat.Cursor = Cursors.Default;
            tipDateFormat.EditValue = Resources.Info;
            tipDateFormat.Location = new Point(80, 300);
            tipDateFormat.Name = "tipDateFormat";
            tipDateFormat.Properties.AllowFocused = false;
            tipDateFormat.Properties.Appearance.BackColor = Color.Transparent;
            tipDateFormat.Properties.Appearance.Options.UseBackColor = true;
            tipDateFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipDateFormat.Size = new Size(24, 24);
            tipDateFormat.TabIndex = 19;
            tipDateFormat.ToolTipController = toolTipControllerPopupMenu;
            tipDateFormat.Visible = false;
            // 
            // txtDateFormat
            // 
            txtDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtDateFormat.Appearance.BackColor = Color.Transparent;
            txtDateFormat.Appearance.Options.UseBackColor = true;
            txtDateFormat.Evaluator = null;
            txtDateFormat.Location = new Point(110, 302);
            txtDateFormat.Manager = barManagerPopupMenu;
            txtDateFormat.Name = "txtDateFormat";
            txtDateFormat.Preview = false;
            txtDateFormat.Size = new Size(541, 20);
            txtDateFormat.Syntax = EvaluateText.SyntaxType.Text;
            txtDateFormat.TabIndex = 20;
            txtDateFormat.Value = new string[0];
            txtDateFormat.Visible = false;
            // 
            // lblDateFormat
            // 
            lblDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDateFormat.Location = new Point(9, 305);
            lblDateFormat.Name = "lblDateFormat";
            lblDateFormat.Size = new Size(62, 13);
            lblDateFormat.TabIndex = 18;
            lblDateFormat.Text = "Date format:";
            lblDateFormat.Visible = false;
            // 
            // grpSettings
            // 
            grpSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpSettings.Controls.Add(btnFileSourceSetup);
            grpSettings.Controls.Add(lstMapping);
            grpSettings.Controls.Add(lstFileSource);
            grpSettings.Controls.Add(lblFileSource);
            grpSettings.Controls.Add(tipDateFormat);
            grpSettings.Controls.Add(lblUrl);
            grpSettings.Controls.Add(txtDateFormat);
            grpSettings.Controls.Add(lblMapping);
            grpSettings.Controls.Add(lblDateFormat);
            grpSettings.Controls.Add(txtRetryDelay);
            grpSettings.Controls.Add(lblPassword);
            grpSettings.Controls.Add(lblRetrySeconds);
            grpSettings.Controls.Add(lblUserName);
            grpSettings.Controls.Add(lblRetryDelay);
            grpSettings.Controls.Add(lstUserName);
            grpSettings.Controls.Add(txtTimeout);
            grpSettings.Controls.Add(lstPassword);
            grpSettings.Controls.Add(chkLog);
            grpSettings.Controls.Add(txtUrl);
            grpSettings.Controls.Add(lblSeconds);
            grpSettings.Controls.Add(lblTimeout);
            grpSettings.Enabled = false;
            grpSettings.Location = new Point(12, 32);
            grpSettings.Name = "grpSettings";
            grpSettings.Size = new Size(660, 332);
            grpSettings.TabIndex = 1;
            // 
            // btnFileSourceSetup
            // 
            btnFileSourceSetup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFileSourceSetup.Location = new Point(576, 18);
            btnFileSourceSetup.Name = "btnFileSourceSetup";
            btnFileSourceSetup.Size = new Size(75, 23);
            btnFileSourceSetup.TabIndex = 2;
            btnFileSourceSetup.Text = "Labels";
            btnFileSourceSetup.Click += btnFileSourceSetup_Click;
            // 
            // lstFileSource
            // 
            lstFileSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstFileSource.EditValue = "";
            lstFileSource.Location = new Point(110, 20);
            lstFileSource.Name = "lstFileSource";
            lstFileSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lstFileSource.Properties.DropDownRows = 20;
            lstFileSource.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PDF attachment"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "TIF attachment"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "JPG attachment"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PNG attachment"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Excel attachment"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Word attachment"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Original Body PDF"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email PDF"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email EML"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email MSG"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported PDF"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported TIF"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported JPG"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported PNG"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported Excel"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported Word"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed PDF"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed TIF")});
            lstFileSource.Properties.SelectAllItemVisible = false;
            lstFileSource.Size = new Size(452, 20);
            lstFileSource.TabIndex = 1;
            // 
            // lblFileSource
            // 
            lblFileSource.Location = new Point(9, 23);
            lblFileSource.Name = "lblFileSource";
            lblFileSource.Size = new Size(55, 13);
            lblFileSource.TabIndex = 0;
            lblFileSource.Text = "File source:";
            // 
            // chkEnabled
            // 
            chkEnabled.Location = new Point(11, 12);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Properties.Caption = "Enabled";
            chkEnabled.Size = new Size(127, 19);
            chkEnabled.TabIndex = 0;
            chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
            // 
            // WebhookSetupDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(684, 411);
            Controls.Add(chkEnabled);
            Controls.Add(btnSettings);
            Controls.Add(btnHelp);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(grpSettings);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WebhookSetupDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Webhook - Setup";
            Load += WebhookSetupDialog_Load;
            ((ISupportInitialize)popupMenuSettings).EndInit();
            ((ISupportInitialize)barManagerPopupMenu).EndInit();
            ((ISupportInitialize)txtUrl.Properties).EndInit();
            ((ISupportInitialize)lstPassword.Properties).EndInit();
            ((ISupportInitialize)lstUserName.Properties).EndInit();
            ((ISupportInitialize)txtRetryDelay.Properties).EndInit();
            ((ISupportInitialize)txtTimeout.Properties).EndInit();
            ((ISupportInitialize)chkLog.Properties).EndInit();
            ((ISupportInitialize)tipDateFormat.Properties).EndInit();
            ((ISupportInitialize)grpSettings).EndInit();
            grpSettings.ResumeLayout(false);
            grpSettings.PerformLayout();
            ((ISupportInitialize)lstFileSource.Properties).EndInit();
            ((ISupportInitialize)chkEnabled.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
