/*
 * Lets the user edit a Gouw7Settings object in a modal form and test a login before accepting it.
 * The constructor fills the three credential combo boxes with field labels and gives the shared
 * EvaluateMenu an evaluator. It then calls Display to copy the settings into the controls and
 * UpdateFieldMapping to build the mapping grid from m_FieldMapping, and that order must be kept.
 * Save is the reverse of Display and writes m_Settings only when OK passes CheckSettings. Copy
 * saves into a deep copy and Paste calls Display, so neither one changes m_Settings. The password
 * box handlers share m_Password to decide when to mask the text and when to show the reveal
 * button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using EvlaNia.Actions.ExportToFolder.Formatter;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7
{
    public class Gouw7SetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// Public, so the caller can read it after the dialog closes. The reference never changes,
        /// but Save overwrites its contents when OK succeeds.
        /// </summary>
        public readonly Gouw7Settings m_Settings;
        private readonly ServerInfo m_ServerInfo;
        private readonly DateTime m_SetupStart;
        /// <summary>
        /// Document fields offered in the credential boxes. The boxes show labels, and
        /// Field.LabelToTag and Field.TagToLabel convert between a label and the stored tag.
        /// </summary>
        private readonly Field[] m_Fields;
        /// <summary>
        /// Taken from the value editor's appearance before any preview can change it, so
        /// ShowPreview can restore it after it has painted an invalid value red.
        /// </summary>
        private readonly Color m_ValidForeColor;
        /// <summary>
        /// Shared by the mapping grid and the value editors. Localize turns stored tag arrays into
        /// display text, Normalize turns edited text back, and Evaluate checks an expression for
        /// ShowPreview.
        /// </summary>
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();

        /// <summary>
        /// Password text as Display loaded it. The password handlers compare the box against it to
        /// tell whether the loaded value is still untouched, and it is set to "" once the user
        /// changes it.
        /// </summary>
        private string m_Password = string.Empty;
        public Gouw7SetupDialog(AppSettings appSettings, Gouw7Settings settings, ServerInfo serverInfo, 
            DateTime setupStart, Field[] fields)
        {
            InitializeComponent();
            Opacity = 0;
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = setupStart;
            m_Fields = fields;
            // Read here, before Display or ShowPreview can change the editor's color.
            m_ValidForeColor = txtValue.Appearance.ForeColor;

            // All three credential boxes get the same label list. Picking an entry turns it into a
            // tag text through ToTag.
            string[] things = fields.Select(field => field.FieldLabel).ToArray();
            foreach (var comboBoxEdit in new[]{lstUserName, lstPassword, lstClientId})
                comboBoxEdit.Properties.Items.AddRange(things);

            var evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            // Evaluates a preview document dated ten minutes before m_SetupStart, with fixed page
            // info, so that m_Menu has an evaluated document to build menus from and to check
            // expressions against.
            evaluator.Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), (SelectedFile)null,
                new SeparatePageInfo
                {
	                PageIndex = 4,
	                PageSizeCm = new SizeF(21, 29.7f),
                });
            // m_Menu must have its evaluator before UpdateFieldMapping calls Localize and before
            // any popup menu or preview runs.
            m_Menu.Evaluator = evaluator;

            // The date format formula gets its own extract-date evaluator, evaluated once with a
            // fixed number before Display assigns the stored value.
            txtDateFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
            ((EvaluateExtractDate) txtDateFormat.Evaluator).Evaluate(654321);

            // Display fills m_FieldMapping, which UpdateFieldMapping reads, so these two calls
            // must stay in this order.
            Display(m_Settings);
            // At startup the reveal button shows only if Control and Shift are both held while the
            // dialog is built. The EditValueChanged handler may change this later.
            lstPassword.Properties.Buttons[0].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
            UpdateFieldMapping();
        }

        private void Gouw7SetupDialog_Load(object sender, EventArgs e)
        {
			// Resize
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 750, 600, true);
        }

        /// <summary>
        /// Rebuilds the grid with one row per index field from Gouw7Connector. A field already in
        /// the grid is skipped, so it appears once. When m_FieldMapping has a key equal to the
        /// field id under a current-culture compare, the first such entry is localized into the
        /// Value cell. Any exception is shown in a message box, and the grid keeps the rows added
        /// so far.
        /// </summary>
        private void UpdateFieldMapping()
        {
            try
            {
                lstMapping.Nodes.Clear();
                foreach (var indexField in Gouw7Connector.GetIndexFields())
                {
                    if (lstMapping.FindNodeByFieldValue(colField.FieldName, indexField) == null)
                    {
                        var newNode = lstMapping.AppendNode(new object[] { indexField, indexField.Type, "" }, -1);
                        foreach (var kvp in m_FieldMapping)
                        {
                            string fieldId = indexField.Id;
                            if (string.Compare(fieldId, kvp.Key, StringComparison.CurrentCulture) == 0)
                            {
                                newNode[colValue] = m_Menu.Localize(kvp.Value, false);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// Trimmed combo text passed through LabelToTag. Save, btnConnect_Click and Connect use
        /// this result, not the displayed label.
        /// </summary>
        private string UserName
        {
            get => Field.LabelToTag(m_Fields, lstUserName.Text.Trim());
        }

        private string Password
        {
            get => Field.LabelToTag(m_Fields, lstPassword.Text.Trim());
        }

        private string ClientId
        {
            get => Field.LabelToTag(m_Fields, lstClientId.Text.Trim());
        }

        /// <summary>
        /// The designer limits both spin editors to the range 1 to 999.
        /// </summary>
        private int TimeoutSeconds
        {
            get => Convert.ToInt32(txtTimeout.Value);
        }

        private int RetryDelaySeconds
        {
            get => Convert.ToInt32(txtRetryDelay.Value);
        }

        /// <summary>
        /// Copies settings into the controls and turns stored tags back into labels. The connect
        /// credentials go into fields because no control shows them.
        /// </summary>
        private void Display(Gouw7Settings settings)
        {
            txtUrl.Text = settings.Url;
            txtUploadUrl.Text = settings.UploadUrl;
            lstUserName.Text = Field.TagToLabel(m_Fields, settings.UserName.Trim());
            // Must be set before lstPassword.Text below. EditValueChanging compares the new text
            // with m_Password, and when the two are equal it leaves both the text and m_Password
            // unchanged.
            m_Password = Field.TagToLabel(m_Fields, settings.Password.Trim());
            lstPassword.Text = Field.TagToLabel(m_Fields, settings.Password.Trim());
            lstClientId.Text = Field.TagToLabel(m_Fields, settings.ClientId.Trim());
            m_ConnectUserName = settings.ConnectUserName;
            m_ConnectPassword = settings.ConnectPassword;
            m_ConnectClientId = settings.ConnectClientId;
            txtTimeout.Value = settings.TimeoutSeconds;
            txtRetryDelay.Value = settings.RetryDelaySeconds;
            chkLog.Checked = settings.Log;
            // Only stores the dictionary. The grid shows it after UpdateFieldMapping runs.
            m_FieldMapping = settings.FieldMapping;
            txtDateFormat.Value = settings.DateFormat;
        }

        private void Save(Gouw7Settings settings)
        {
            settings.Url = txtUrl.Text.Trim().TrimEnd('/');
            settings.UploadUrl = txtUploadUrl.Text.Trim().TrimEnd('/');
            settings.UserName = UserName;
            settings.Password = Password;
            settings.ClientId = ClientId;
            settings.ConnectUserName = m_ConnectUserName;
            settings.ConnectPassword = m_ConnectPassword;
            settings.ConnectClientId = m_ConnectClientId;
            settings.TimeoutSeconds = TimeoutSeconds;
            settings.RetryDelaySeconds = RetryDelaySeconds;
            settings.Log = chkLog.Checked;
            settings.FieldMapping = FieldMapping;
            settings.DateFormat = txtDateFormat.Value;
        }

        private IDictionary<string, string[]> m_FieldMapping;
        /// <summary>
        /// Builds a new dictionary from the grid rows, skipping rows with an empty value and
        /// normalizing the others through m_Menu. Add throws if two rows share an Id, and in
        /// btnOK_Click that ends in the error message box.
        /// </summary>
        private IDictionary<string, string[]> FieldMapping
        {
            get
            {
                var fieldMapping = new Dictionary<string, string[]>();
                foreach (TreeListNode node in lstMapping.Nodes)
                {
                    string fieldId = ((IndexField) node.GetValue(colField)).Id;
                    var value = (string) node.GetValue(colValue);
                    if (!string.IsNullOrEmpty(value))
                    {
                        var tags = m_Menu.Normalize(value);
                        fieldMapping.Add(fieldId, tags);
                    }
                }
                return fieldMapping;
            }
        }

        /// <summary>
        /// Credentials typed into Gouw7ConnectDialog for the login test. They are kept apart from
        /// the tag-valued credentials and saved with the settings.
        /// </summary>
        private string m_ConnectUserName;
        private string m_ConnectPassword;
        private string m_ConnectClientId;

        private void lstUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        /// <summary>
        /// Text containing "{", as a field tag does, is shown unmasked and without the reveal
        /// button. Any other text is masked with '#', and the reveal button appears only once the
        /// text differs from the loaded m_Password.
        /// </summary>
        private void lstPassword_EditValueChanged(object sender, EventArgs e)
        {
            if (lstPassword.Text.Contains("{"))
            {
                lstPassword.Properties.Buttons[0].Visible = false;
                lstPassword.Properties.PasswordChar = default;
            }
            else
            {
                lstPassword.Properties.Buttons[0].Visible = m_Password != lstPassword.Text;
                lstPassword.Properties.PasswordChar = '#';
            }
        }

        /// <summary>
        /// Button 0 is the reveal glyph and removes masking until the next EditValueChanged masks
        /// the text again.
        /// </summary>
        private void lstPassword_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0)
                lstPassword.Properties.PasswordChar = default;
        }

        /// <summary>
        /// Re-applies the masking rules after a mouse click in the box.
        /// </summary>
        private void lstPassword_MouseUp(object sender, MouseEventArgs e)
        {
            lstPassword_EditValueChanged(null, null);
        }

        /// <summary>
        /// Acts only while the reveal button is hidden. If the box still holds the loaded password
        /// and the new text is longer or shorter than one character and is no field label, the text
        /// is emptied. For example, deleting one character of "secret" gives "secre", which becomes
        /// "", while typing one character over it keeps that character. Any change then shows the
        /// reveal button and clears m_Password, so this rule applies only to the first edit.
        /// </summary>
        private void lstPassword_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!lstPassword.Properties.Buttons[0].Visible)
            {
                if (!string.IsNullOrEmpty(m_Password) && (string) e.OldValue == m_Password &&
                    ((string) e.NewValue).Length != 1)
                {
                    if (m_Fields.All(field => field.FieldLabel != (string) e.NewValue))
                        e.NewValue = string.Empty;
                }

                if (m_Password != (string) e.NewValue)
                {
                    lstPassword.Properties.Buttons[0].Visible = true;
                    lstPassword.Text = (string) e.NewValue;
                    m_Password = "";
                }
            }
        }

        private void lstPassword_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        private void lstClientId_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        /// <summary>
        /// Wraps the selected label in tag text, so picking "Customer" gives "{ Field, Customer }".
        /// The StartsWith check keeps a value that is already a tag from being wrapped twice.
        /// </summary>
        private static void ToTag(object sender)
        {
            var tag = "{ Field, " + (string) ((ComboBoxEdit) sender).SelectedItem + " }";
            if (!tag.StartsWith("{ Field, { Field, "))
                ((ComboBoxEdit)sender).Text = tag;
        }

        /// <summary>
        /// If any of the three credentials is a GUID, separate connect credentials are asked for
        /// first, prefilled with the current ones. Cancel ends the test with nothing changed, and
        /// OK stores them for Connect.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (Utilities.IsGuid(UserName) || Utilities.IsGuid(Password) || Utilities.IsGuid(ClientId))
            {
                using (var dlg = new Gouw7ConnectDialog(m_AppSettings, m_ConnectUserName, m_ConnectPassword, m_ConnectClientId))
                {
                    if (DialogResult.OK != dlg.ShowDialog())
                        return;

                    m_ConnectUserName = dlg.UserName;
                    m_ConnectPassword = dlg.Password;
                    m_ConnectClientId = dlg.ClientId;
                }
            }

            Connect();
        }

        /// <summary>
        /// Tests the connection with the same GUID rule for choosing credentials, the trimmed URL
        /// and the timeout and retry delay from the controls. Success and failure both end in a
        /// message box, and m_Settings is not touched.
        /// </summary>
        private void Connect()
        {
            try
            {
                var log = new Log(Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), "Gouw7");

                string userName = UserName, password = Password, clientId = ClientId;
                if (Utilities.IsGuid(userName) || Utilities.IsGuid(password) || Utilities.IsGuid(clientId))
                {
                    userName = m_ConnectUserName;
                    password = m_ConnectPassword;
                    clientId = m_ConnectClientId;
                }

                using (new WaitCursor(this))
                    Gouw7Connector.Connect(m_AppSettings.ModuleLabel, log, txtUrl.Text.Trim().TrimEnd('/'),
                        TimeoutSeconds, RetryDelaySeconds, new ServiceUser(), userName, password, clientId);

                XtraMessageBox.Show(@"Successfully connected", @"Connect to Gouw7");
            }
            catch (Exception ex) // When the connection settings were unable to connect
            {
                XtraMessageBox.Show(ex.Message, @"Connect to Gouw7");
            }
        }

        /// <summary>
        /// DialogResult.None keeps the form open if CheckSettings or Save throws. OK is set only
        /// after both have succeeded, and setting it closes the form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Any exception thrown from here stops OK before Save runs.
        /// </summary>
        private void CheckSettings()
        {
            CheckConnectionSettings();
        }

        private void CheckConnectionSettings()
        {
        }

        /// <summary>
        /// Paste is enabled only when the clipboard holds a Gouw7Settings.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            mnuPaste.Enabled = null != (ClipBoard.FromClipboard<Gouw7Settings>());
        }

        /// <summary>
        /// Saves the controls into a deep copy, so copying never changes m_Settings.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            var settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard((ISerializable)settings);
            }
            catch
            {
                XtraMessageBox.Show(this, @"Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            Gouw7Settings settings = ClipBoard.FromClipboard<Gouw7Settings>();
            if (settings != null)
            {
                // Pasting changes only the controls; m_Settings is written only when OK succeeds.
                // The mapping grid is rebuilt so that a pasted mapping is shown and saved.
                Display(settings);
                UpdateFieldMapping();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
        }

        private PopupMenu m_PopupMenu;
        private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;
        private ButtonEdit m_Field;
        /// <summary>
        /// Only button 0 opens the menu. The menu is rebuilt on every click and shown below the
        /// editor's first right button, and m_Field records the editor so ApplyMenuOption knows
        /// where to write.
        /// </summary>
        private void txtValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0) // Menu button
            {
                CreatePopupMenu();
                if (m_PopupMenu != null)
                {
                    m_Field = (ButtonEdit) sender;
                    var bounds = ((ButtonEditViewInfo) m_Field.GetViewInfo()).RightButtons[0].Bounds;
                    m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(bounds.X, bounds.Bottom)));
                }
            }
        }

        /// <summary>
        /// Builds the menu from m_Menu with both click handlers and an empty extra list, then
        /// cleans up the captions.
        /// </summary>
        private void CreatePopupMenu()
        {
            m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, 
                menu_Click,
                menu_RightClick,
                out m_PopupMenuRightClick,
                EvaluateText.SyntaxType.Text,
                new List<string[]>());

            FilterSyntaxMenu();
        }

        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            this.ApplyMenuOption((EvaluateOption) e.Item.Tag);
        }

        public void menu_RightClick(object sender, EventArgs e)
        {
            this.ApplyMenuOption((EvaluateOption) (sender as DevExpress.Utils.Menu.DXMenuItem)?.Tag);
        }

        /// <summary>
        /// An option without a ValueName inserts its Parameters unchanged. Otherwise the text "Tag"
        /// or "Tag,Parameters" is built, so Tag "Date" with Parameters "yyyy" gives "Date,yyyy",
        /// and it is localized as the middle item of a three-item array. An empty result clears the
        /// editor; any other result replaces the selection after conversion through Block.
        /// </summary>
        private void ApplyMenuOption(EvaluateOption option)
        {
            string text;
            if (string.IsNullOrEmpty(option.ValueName))
            {
                text = option.Parameters;
            }
            else
            {
                string format = string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}";
                text = m_Menu.Localize(new[] { "", string.Format(format, option.Tag, option.Parameters), "" }, false);
            }

            if (string.IsNullOrEmpty(text))
                m_Field.Text = string.Empty;
            else
                m_Field.SelectedText = new Block(text).Text(EvaluateText.SyntaxType.Text);
        }

        /// <summary>
        /// Passes each button caption through Block for text syntax and leaves other link kinds
        /// unchanged.
        /// </summary>
        private void FilterSyntaxMenu()
        {
            if (m_PopupMenu != null)
            {
                foreach (object menuItem in m_PopupMenu.ItemLinks)
                {
                    if (menuItem is BarButtonItemLink buttonItem)
                    {
                        buttonItem.Caption = new Block(buttonItem.Caption).Text(EvaluateText.SyntaxType.Text);
                    }
                }
            }
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview(sender);
        }

        /// <summary>
        /// Converts the text through Block and writes it back if it differs from the trimmed text.
        /// It then evaluates the text: success restores the normal color, and any exception paints
        /// the editor red.
        /// </summary>
        public void ShowPreview(object sender)
        {
            var textEdit = (ButtonEdit)sender;
            try
            {
                var cleanText = new Block(textEdit.Text).Text(EvaluateText.SyntaxType.Text);
                if (string.Compare(cleanText, textEdit.Text.Trim(), StringComparison.CurrentCulture) != 0)
                    textEdit.Text = cleanText;

                m_Menu.Evaluate(textEdit.Text);
                textEdit.Properties.Appearance.ForeColor = m_ValidForeColor;
            }
            catch
            {
                textEdit.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// A Type cell holding "enum" is edited with the lstType combo, and any other Type cell
        /// with the read-only txtType.
        /// </summary>
        private void lstMapping_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column == colFieldType && e.Node != null)
            {
                var type = e.Node.GetValue(e.Column) as string;
                e.RepositoryItem = "enum" == type ? lstType : (RepositoryItem)txtType;
            }
        }

        private void lstMapping_ShownEditor(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends Escape when a type is picked while a grid row has focus.
        /// </summary>
        private void lstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            TreeListNode node = lstMapping.FocusedNode;
            if (node != null)
                SendKeys.Send("{Esc}");
        }

        /// <summary>
        /// Shows the warning on every mouse-up that leaves the box checked.
        /// </summary>
        private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            if (chkLog.Checked)
            {
                XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private SimpleButton btnHelp;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private DropDownButton btnSettings;
        private PopupMenu popupMenuSettings;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpConnection;
        private ComboBoxEdit lstPassword;
        private ComboBoxEdit lstUserName;
        private LabelControl lblUserName;
        private LabelControl lblPassword;
        private SpinEdit txtRetryDelay;
        private LabelControl lblRetrySeconds;
        private LabelControl lblRetryDelay;
        private SpinEdit txtTimeout;
        private CheckEdit chkLog;
        private LabelControl lblSeconds;
        private LabelControl lblTimeout;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpDocuments;
        private LabelControl lblMapping;
        private TreeList lstMapping;
        private TreeListColumn colField;
        private TreeListColumn colFieldType;
        private RepositoryItemComboBox txtType;
        private TreeListColumn colValue;
        private RepositoryItemButtonEdit txtValue;
        private RepositoryItemComboBox lstType;
        private PictureEdit tipDateFormat;
        private ToolTipController toolTipControllerPopupMenu;
        private Formula txtDateFormat;
        private LabelControl lblDateFormat;
        private ToolTipController toolTipController;
        private SimpleButton btnConnect;
        private ComboBoxEdit lstClientId;
        private LabelControl lblClientId;
        private TextEdit txtUrl;
        private LabelControl lblUrl;
        private TextEdit txtUploadUrl;
        private LabelControl lblUploadUrl;

        /// <summary>
        /// Designer layout that also wires every event handler, so renaming a handler needs the
        /// matching change here. On the password box, button 0 is the reveal glyph and button 1 the
        /// dropdown, and the code that uses Buttons[0] depends on that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions3 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject9 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject10 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject11 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject12 = new SerializableAppearanceObject();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gouw7SetupDialog));
            this.btnHelp = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.btnSettings = new DropDownButton();
            this.popupMenuSettings = new PopupMenu(this.components);
            this.mnuCopy = new BarButtonItem();
            this.mnuPaste = new BarButtonItem();
            this.barManagerPopupMenu = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.toolTipControllerPopupMenu = new ToolTipController(this.components);
            this.grpConnection = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.txtUrl = new TextEdit();
            this.lblUrl = new LabelControl();
            this.lstClientId = new ComboBoxEdit();
            this.lblClientId = new LabelControl();
            this.btnConnect = new SimpleButton();
            this.lstPassword = new ComboBoxEdit();
            this.lstUserName = new ComboBoxEdit();
            this.lblUserName = new LabelControl();
            this.lblPassword = new LabelControl();
            this.txtRetryDelay = new SpinEdit();
            this.lblRetrySeconds = new LabelControl();
            this.lblRetryDelay = new LabelControl();
            this.txtTimeout = new SpinEdit();
            this.chkLog = new CheckEdit();
            this.lblSeconds = new LabelControl();
            this.lblTimeout = new LabelControl();
            this.grpDocuments = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.txtUploadUrl = new TextEdit();
            this.lblUploadUrl = new LabelControl();
            this.lblMapping = new LabelControl();
            this.lstMapping = new TreeList();
            this.colField = new TreeListColumn();
            this.colFieldType = new TreeListColumn();
            this.txtType = new RepositoryItemComboBox();
            this.colValue = new TreeListColumn();
            this.txtValue = new RepositoryItemButtonEdit();
            this.lstType = new RepositoryItemComboBox();
            this.tipDateFormat = new PictureEdit();
            this.txtDateFormat = new Formula();
            this.lblDateFormat = new LabelControl();
            this.toolTipController = new ToolTipController(this.components);
            ((ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((ISupportInitialize)(this.grpConnection)).BeginInit();
            this.grpConnection.SuspendLayout();
            ((ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstClientId.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstPassword.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstUserName.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtRetryDelay.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((ISupportInitialize)(this.grpDocuments)).BeginInit();
            this.grpDocuments.SuspendLayout();
            ((ISupportInitialize)(this.txtUploadUrl.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstMapping)).BeginInit();
            ((ISupportInitialize)(this.txtType)).BeginInit();
            ((ISupportInitialize)(this.txtValue)).BeginInit();
            ((ISupportInitialize)(this.lstType)).BeginInit();
            ((ISupportInitialize)(this.tipDateFormat.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnHelp.Location = new Point(341, 456);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.Visible = false;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(527, 456);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(434, 456);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSettings.DropDownArrowStyle = (DropDownArrowStyle)3;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new Point(12, 456);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new Size(75, 23);
            this.btnSettings.TabIndex = 2;
            this.btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.mnuCopy),
                new LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new BarItem[] {
                this.mnuCopy,
                this.mnuPaste});
            this.barManagerPopupMenu.MaxItemId = 2;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new Size(614, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 491);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new Size(614, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new Size(0, 491);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(614, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new Size(0, 491);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // grpConnection
            // 
            this.grpConnection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpConnection.Controls.Add(this.txtUrl);
            this.grpConnection.Controls.Add(this.lblUrl);
            this.grpConnection.Controls.Add(this.lstClientId);
            this.grpConnection.Controls.Add(this.lblClientId);
            this.grpConnection.Controls.Add(this.btnConnect);
            this.grpConnection.Controls.Add(this.lstPassword);
            this.grpConnection.Controls.Add(this.lstUserName);
            this.grpConnection.Controls.Add(this.lblUserName);
            this.grpConnection.Controls.Add(this.lblPassword);
            this.grpConnection.Controls.Add(this.txtRetryDelay);
            this.grpConnection.Controls.Add(this.lblRetrySeconds);
            this.grpConnection.Controls.Add(this.lblRetryDelay);
            this.grpConnection.Controls.Add(this.txtTimeout);
            this.grpConnection.Controls.Add(this.chkLog);
            this.grpConnection.Controls.Add(this.lblSeconds);
            this.grpConnection.Controls.Add(this.lblTimeout);
            this.grpConnection.Location = new Point(12, 1);
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.Size = new Size(590, 180);
            this.grpConnection.TabIndex = 0;
            this.grpConnection.Text = "Server";
            // 
            // txtUrl
            // 
            this.txtUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUrl.Location = new Point(110, 20);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new Size(471, 20);
            this.txtUrl.TabIndex = 1;
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new Point(9, 23);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new Size(17, 13);
            this.lblUrl.TabIndex = 0;
            this.lblUrl.Text = "Url:";
            // 
            // lstClientId
            // 
            this.lstClientId.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstClientId.Location = new Point(110, 98);
            this.lstClientId.Name = "lstClientId";
            this.lstClientId.Properties.AutoComplete = false;
            this.lstClientId.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lstClientId.Properties.DropDownRows = 15;
            this.lstClientId.Size = new Size(471, 20);
            this.lstClientId.TabIndex = 7;
            this.lstClientId.SelectedIndexChanged += new EventHandler(this.lstClientId_SelectedIndexChanged);
            // 
            // lblClientId
            // 
            this.lblClientId.Location = new Point(9, 101);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new Size(42, 13);
            this.lblClientId.TabIndex = 6;
            this.lblClientId.Text = "Client id:";
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnConnect.Location = new Point(506, 149);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(75, 23);
            this.btnConnect.TabIndex = 15;
            this.btnConnect.Text = "Login";
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // 
            // lstPassword
            // 
            this.lstPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstPassword.Location = new Point(110, 72);
            this.lstPassword.Name = "lstPassword";
            this.lstPassword.Properties.ActionButtonIndex = 1;
            this.lstPassword.Properties.AutoComplete = false;
            editorButtonImageOptions1.Image = EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem1.Text = "Show password";
            superToolTip1.Items.Add(toolTipItem1);
            this.lstPassword.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, ToolTipAnchor.Default),
                new EditorButton(ButtonPredefines.Combo)});
            this.lstPassword.Properties.DropDownRows = 15;
            this.lstPassword.Size = new Size(471, 20);
            this.lstPassword.TabIndex = 5;
            this.lstPassword.SelectedIndexChanged += new EventHandler(this.lstPassword_SelectedIndexChanged);
            this.lstPassword.ButtonPressed += new ButtonPressedEventHandler(this.lstPassword_ButtonPressed);
            this.lstPassword.EditValueChanged += new EventHandler(this.lstPassword_EditValueChanged);
            this.lstPassword.EditValueChanging += new ChangingEventHandler(this.lstPassword_EditValueChanging);
            this.lstPassword.MouseUp += new MouseEventHandler(this.lstPassword_MouseUp);
            // 
            // lstUserName
            // 
            this.lstUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstUserName.Location = new Point(110, 46);
            this.lstUserName.Name = "lstUserName";
            this.lstUserName.Properties.AutoComplete = false;
            this.lstUserName.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lstUserName.Properties.DropDownRows = 15;
            this.lstUserName.Size = new Size(471, 20);
            this.lstUserName.TabIndex = 3;
            this.lstUserName.SelectedIndexChanged += new EventHandler(this.lstUserName_SelectedIndexChanged);
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new Point(9, 49);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(55, 13);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "User name:";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(9, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(50, 13);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password:";
            // 
            // txtRetryDelay
            // 
            this.txtRetryDelay.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtRetryDelay.Location = new Point(110, 150);
            this.txtRetryDelay.Name = "txtRetryDelay";
            this.txtRetryDelay.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.txtRetryDelay.Properties.Mask.EditMask = "##0";
            this.txtRetryDelay.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            this.txtRetryDelay.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtRetryDelay.Size = new Size(75, 20);
            this.txtRetryDelay.TabIndex = 12;
            // 
            // lblRetrySeconds
            // 
            this.lblRetrySeconds.Location = new Point(191, 153);
            this.lblRetrySeconds.Name = "lblRetrySeconds";
            this.lblRetrySeconds.Size = new Size(39, 13);
            this.lblRetrySeconds.TabIndex = 13;
            this.lblRetrySeconds.Text = "seconds";
            // 
            // lblRetryDelay
            // 
            this.lblRetryDelay.Location = new Point(9, 153);
            this.lblRetryDelay.Name = "lblRetryDelay";
            this.lblRetryDelay.Size = new Size(60, 13);
            this.lblRetryDelay.TabIndex = 11;
            this.lblRetryDelay.Text = "Retry delay:";
            // 
            // txtTimeout
            // 
            this.txtTimeout.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtTimeout.Location = new Point(110, 124);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.txtTimeout.Properties.Mask.EditMask = "##0";
            this.txtTimeout.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            this.txtTimeout.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtTimeout.Size = new Size(75, 20);
            this.txtTimeout.TabIndex = 9;
            // 
            // chkLog
            // 
            this.chkLog.Location = new Point(375, 150);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log";
            this.chkLog.Size = new Size(44, 19);
            this.chkLog.TabIndex = 14;
            this.chkLog.MouseUp += new MouseEventHandler(this.chkLog_MouseUp);
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new Point(191, 127);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new Size(39, 13);
            this.lblSeconds.TabIndex = 10;
            this.lblSeconds.Text = "seconds";
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new Point(9, 127);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new Size(42, 13);
            this.lblTimeout.TabIndex = 8;
            this.lblTimeout.Text = "Timeout:";
            // 
            // grpDocuments
            // 
            this.grpDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpDocuments.Controls.Add(this.txtUploadUrl);
            this.grpDocuments.Controls.Add(this.lblUploadUrl);
            this.grpDocuments.Controls.Add(this.lblMapping);
            this.grpDocuments.Controls.Add(this.lstMapping);
            this.grpDocuments.Controls.Add(this.tipDateFormat);
            this.grpDocuments.Controls.Add(this.txtDateFormat);
            this.grpDocuments.Controls.Add(this.lblDateFormat);
            this.grpDocuments.Location = new Point(12, 182);
            this.grpDocuments.Name = "grpDocuments";
            this.grpDocuments.Size = new Size(590, 262);
            this.grpDocuments.TabIndex = 1;
            this.grpDocuments.Text = "Document";
            // 
            // txtUploadUrl
            // 
            this.txtUploadUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUploadUrl.Location = new Point(110, 20);
            this.txtUploadUrl.Name = "txtUploadUrl";
            this.txtUploadUrl.Size = new Size(471, 20);
            this.txtUploadUrl.TabIndex = 1;
            // 
            // lblUploadUrl
            // 
            this.lblUploadUrl.Location = new Point(9, 23);
            this.lblUploadUrl.Name = "lblUploadUrl";
            this.lblUploadUrl.Size = new Size(17, 13);
            this.lblUploadUrl.TabIndex = 0;
            this.lblUploadUrl.Text = "Url:";
            // 
            // lblMapping
            // 
            this.lblMapping.Location = new Point(9, 49);
            this.lblMapping.Name = "lblMapping";
            this.lblMapping.Size = new Size(69, 13);
            this.lblMapping.TabIndex = 2;
            this.lblMapping.Text = "Field mapping:";
            // 
            // lstMapping
            // 
            this.lstMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstMapping.Columns.AddRange(new TreeListColumn[] {
                this.colField,
                this.colFieldType,
                this.colValue});
            this.lstMapping.Cursor = Cursors.Default;
            this.lstMapping.Location = new Point(110, 46);
            this.lstMapping.Name = "lstMapping";
            this.lstMapping.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            this.lstMapping.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
            this.lstMapping.OptionsFind.AllowIncrementalSearch = true;
            this.lstMapping.OptionsMenu.EnableColumnMenu = false;
            this.lstMapping.OptionsNavigation.UseTabKey = false;
            this.lstMapping.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            this.lstMapping.OptionsView.ShowIndicator = false;
            this.lstMapping.OptionsView.ShowRoot = false;
            this.lstMapping.RepositoryItems.AddRange(new RepositoryItem[] {
                this.txtValue,
                this.lstType,
                this.txtType});
            this.lstMapping.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.lstMapping.Size = new Size(471, 180);
            this.lstMapping.TabIndex = 3;
            this.lstMapping.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.lstMapping_CustomNodeCellEdit);
            this.lstMapping.ShownEditor += new EventHandler(this.lstMapping_ShownEditor);
            // 
            // colField
            // 
            this.colField.Caption = "Field";
            this.colField.FieldName = "Field";
            this.colField.Name = "colField";
            this.colField.OptionsColumn.AllowEdit = false;
            this.colField.OptionsColumn.AllowFocus = false;
            this.colField.OptionsColumn.AllowMove = false;
            this.colField.OptionsColumn.AllowSort = false;
            this.colField.OptionsFilter.AllowFilter = false;
            this.colField.Visible = true;
            this.colField.VisibleIndex = 0;
            this.colField.Width = 130;
            // 
            // colFieldType
            // 
            this.colFieldType.Caption = "Type";
            this.colFieldType.ColumnEdit = this.txtType;
            this.colFieldType.FieldName = "Type";
            this.colFieldType.Name = "colFieldType";
            this.colFieldType.OptionsColumn.AllowMove = false;
            this.colFieldType.OptionsColumn.AllowSort = false;
            this.colFieldType.OptionsColumn.FixedWidth = true;
            this.colFieldType.OptionsFilter.AllowFilter = false;
            this.colFieldType.Visible = true;
            this.colFieldType.VisibleIndex = 1;
            this.colFieldType.Width = 50;
            // 
            // txtType
            // 
            this.txtType.AutoHeight = false;
            this.txtType.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, ToolTipAnchor.Default)});
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // colValue
            // 
            this.colValue.Caption = "Value";
            this.colValue.ColumnEdit = this.txtValue;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowMove = false;
            this.colValue.OptionsColumn.AllowSort = false;
            this.colValue.OptionsFilter.AllowFilter = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 2;
            this.colValue.Width = 289;
            // 
            // txtValue
            // 
            this.txtValue.AutoHeight = false;
            this.txtValue.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)8),
                new EditorButton((ButtonPredefines)2, "", -1, true, false, false, editorButtonImageOptions3, new KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, ToolTipAnchor.Default)});
            this.txtValue.Name = "txtValue";
            this.txtValue.ButtonClick += new ButtonPressedEventHandler(this.txtValue_ButtonClick);
            this.txtValue.EditValueChanged += new EventHandler(this.txtValue_EditValueChanged);
            // 
            // lstType
            // 
            this.lstType.AutoHeight = false;
            this.lstType.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lstType.DropDownRows = 15;
            this.lstType.Name = "lstType";
            this.lstType.TextEditStyle = TextEditStyles.HideTextEditor;
            this.lstType.SelectedIndexChanged += new EventHandler(this.lstType_SelectedIndexChanged);
            // 
            // tipDateFormat
            // 
            this.tipDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tipDateFormat.Cursor = Cursors.Default;
            this.tipDateFormat.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipDateFormat.Location = new Point(80, 230);
            this.tipDateFormat.Name = "tipDateFormat";
            this.tipDateFormat.Properties.AllowFocused = false;
            this.tipDateFormat.Properties.Appearance.BackColor = Color.Transparent;
            this.tipDateFormat.Properties.Appearance.Options.UseBackColor = true;
            this.tipDateFormat.Properties.BorderStyle = BorderStyles.NoBorder;
            this.tipDateFormat.Size = new Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipDateFormat.SuperTip = superToolTip2;
            this.tipDateFormat.TabIndex = 5;
            this.tipDateFormat.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDateFormat
            // 
            this.txtDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDateFormat.Appearance.BackColor = Color.Transparent;
            this.txtDateFormat.Appearance.Options.UseBackColor = true;
            this.txtDateFormat.Evaluator = null;
            this.txtDateFormat.Location = new Point(110, 232);
            this.txtDateFormat.Manager = this.barManagerPopupMenu;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.Preview = false;
            this.txtDateFormat.Size = new Size(471, 20);
            this.txtDateFormat.Syntax = EvaluateText.SyntaxType.Text;
            this.txtDateFormat.TabIndex = 6;
            this.txtDateFormat.Value = new string[0];
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDateFormat.Location = new Point(9, 235);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new Size(62, 13);
            this.lblDateFormat.TabIndex = 4;
            this.lblDateFormat.Text = "Date format:";
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            // 
            // Gouw7SetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(614, 491);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.grpConnection);
            this.Controls.Add(this.grpDocuments);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Gouw7SetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Gouw7 - Setup";
            this.Load += new EventHandler(this.Gouw7SetupDialog_Load);
            ((ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((ISupportInitialize)(this.grpConnection)).EndInit();
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            ((ISupportInitialize)(this.txtUrl.Properties)).EndInit();
            ((ISupportInitialize)(this.lstClientId.Properties)).EndInit();
            ((ISupportInitialize)(this.lstPassword.Properties)).EndInit();
            ((ISupportInitialize)(this.lstUserName.Properties)).EndInit();
            ((ISupportInitialize)(this.txtRetryDelay.Properties)).EndInit();
            ((ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
            ((ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((ISupportInitialize)(this.grpDocuments)).EndInit();
            this.grpDocuments.ResumeLayout(false);
            this.grpDocuments.PerformLayout();
            ((ISupportInitialize)(this.txtUploadUrl.Properties)).EndInit();
            ((ISupportInitialize)(this.lstMapping)).EndInit();
            ((ISupportInitialize)(this.txtType)).EndInit();
            ((ISupportInitialize)(this.txtValue)).EndInit();
            ((ISupportInitialize)(this.lstType)).EndInit();
            ((ISupportInitialize)(this.tipDateFormat.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
