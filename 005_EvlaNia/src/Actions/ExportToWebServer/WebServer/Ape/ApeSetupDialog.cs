/*
 * A DevExpress dialog for editing an ApeSettings object. The constructor loads field labels and a
 * formula evaluator, then calls Display to copy the settings into the controls. OK validates the
 * input and calls Save, which writes the controls back into the caller's m_Settings. The user name
 * and password boxes can hold literal text or field references, converted between label and tag
 * form through Field. Connect tests the URL and credentials. When either entry tests as a GUID, it
 * uses separate connect credentials kept in m_ConnectUserName and m_ConnectPassword.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Ape
{
	public class ApeSetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		/// <summary>
		/// This is the caller's object. Save writes into it only from the OK button.
		/// </summary>
		public readonly ApeSettings m_Settings;
		private readonly ServerInfo m_ServerInfo;
		private readonly DateTime m_SetupStart;
		private readonly Field[] m_Fields;
		/// <summary>
		/// These are credentials asked for by ApeConnectDialog. They are used for test connections
		/// when the user name or password is a GUID, and are saved with the rest of the settings.
		/// </summary>
		private string m_ConnectUserName;
		private string m_ConnectPassword;

		private IContainer components;
		private TextEdit txtUrl;
		private LabelControl lblUrl;
		private ComboBoxEdit lstPassword;
		private ComboBoxEdit lstUserName;
		private LabelControl lblMapping;
		private ToolTipController toolTipControllerPopupMenu;
		private BarManager barManagerPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private SimpleButton btnHelp;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private DropDownButton btnSettings;
		private PopupMenu popupMenuSettings;
		private BarButtonItem mnuCopy;
		private BarButtonItem mnuPaste;
		private LabelControl lblUserName;
		private LabelControl lblPassword;
		private CheckEdit chkLog;
		private ToolTipController toolTipController;
		private ValueList lstMapping;
		private SimpleButton btnConnect;
		private PictureEdit tipFields;
		private Formula txtFileName;
		private LabelControl lblFileName;

		/// <summary>
		/// The combo text is trimmed and mapped from a field label back to its tag. Text that
		/// matches no label is passed to LabelToTag as it stands.
		/// </summary>
		private string UserName { get { return Field.LabelToTag(m_Fields, lstUserName.Text.Trim()); } }
		private string Password { get { return Field.LabelToTag(m_Fields, lstPassword.Text.Trim()); } }

		private void Display(ApeSettings settings)
		{
			txtUrl.Text = settings.Url;
			lstUserName.Text = Field.TagToLabel(m_Fields, settings.UserName.Trim());
			// m_Password is set before lstPassword.Text. The EditValueChanging handler then sees
			// the incoming text equal to m_Password and leaves the reveal button hidden.
			m_Password = Field.TagToLabel(m_Fields, settings.Password.Trim());
			lstPassword.Text = Field.TagToLabel(m_Fields, settings.Password.Trim());
			m_ConnectUserName = settings.ConnectUserName;
			m_ConnectPassword = settings.ConnectPassword;
			chkLog.Checked = settings.Log;
			txtFileName.Value = settings.FileName;
			lstMapping.Value = settings.FieldValues;
		}

		private void Save(ApeSettings settings)
		{
			// Trailing slashes are removed so the stored URL has one form, e.g. "abc//" becomes
			// "abc". Connect normalizes the URL the same way.
			settings.Url = txtUrl.Text.Trim().TrimEnd('/');
			settings.UserName = UserName;
			settings.Password = Password;
			settings.ConnectUserName = m_ConnectUserName;
			settings.ConnectPassword = m_ConnectPassword;
			settings.Log = chkLog.Checked;
			settings.FileName = txtFileName.Value;
			settings.FieldValues = lstMapping.Value;
		}

		private string m_Password = string.Empty;

		public ApeSetupDialog(AppSettings appSettings, ApeSettings settings, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
		{
			InitializeComponent();
			Opacity = 0;
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			m_SetupStart = setupStart;
			m_Fields = fields;
			// The mapping list must be initialized before Display assigns lstMapping.Value.
			lstMapping.Init(serverInfo, setupStart, fields);
			var fieldLabels = fields.Select(field => field.FieldLabel).ToArray();
			foreach (ComboBoxEdit comboBoxEdit in new[] { lstUserName, lstPassword })
			{
				comboBoxEdit.Properties.Items.AddRange(fieldLabels);
			}
			var evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
			// The evaluator runs against a preview document stamped ten minutes before setupStart,
			// on page index 4 of an A4-sized (21 x 29.7 cm) page. This gives the file-name formula
			// a sample context.
			evaluator.Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), (SelectedFile)null, new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21f, 29.7f) });
			txtFileName.Evaluator = evaluator;
			Display(m_Settings);
			// The reveal button is shown only if Ctrl and Shift are both held while the dialog is
			// constructed.
			lstPassword.Properties.Buttons[0].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
		}

		private void ApeSetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750, true);
		}

		private void lstUserName_SelectedIndexChanged(object sender, EventArgs e)
		{
			ToTag(sender);
		}

		private void lstPassword_EditValueChanged(object sender, EventArgs e)
		{
			// Text containing "{" is treated as a field reference and shown unmasked. Otherwise
			// the text is masked with '#', and the reveal button appears only once the text
			// differs from the loaded password.
			if (lstPassword.Text.Contains("{"))
			{
				lstPassword.Properties.Buttons[0].Visible = false;
				lstPassword.Properties.PasswordChar = '\0';
			}
			else
			{
				lstPassword.Properties.Buttons[0].Visible = (m_Password != lstPassword.Text);
				lstPassword.Properties.PasswordChar = '#';
			}
		}

		private void lstPassword_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			// Button 0 is the reveal glyph, and button 1 is the drop-down combo. Clearing
			// PasswordChar shows the text in clear.
			if (0 == e.Button.Index)
			{
				lstPassword.Properties.PasswordChar = '\0';
			}
		}

		private void lstPassword_MouseUp(object sender, MouseEventArgs e)
		{
			// Re-runs the masking rules after a click. The handler ignores its arguments, so
			// passing null is acceptable.
			lstPassword_EditValueChanged(null, null);
		}

		private void lstPassword_EditValueChanging(object sender, ChangingEventArgs e)
		{
			if (!lstPassword.Properties.Buttons[0].Visible)
			{
				// While the reveal button is hidden, an edit to the loaded password clears it,
				// unless the new value is one character or a field label. For example, with
				// m_Password "abc", Backspace gives "ab", which becomes "".
				if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1 && m_Fields.All(field => field.FieldLabel != (string)(e.NewValue)))
				{
					e.NewValue = string.Empty;
				}
				// The first real change shows the reveal button and empties m_Password, so later
				// edits are no longer intercepted.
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

		private void btnConnect_Click(object sender, EventArgs e)
		{
			if (UserName.IsGuid() || Password.IsGuid())
			{
				// Cancelling this dialog aborts the test without connecting.
				using (var dlg = new ApeConnectDialog(m_AppSettings, m_ConnectUserName, m_ConnectPassword))
				{
					if (DialogResult.OK != dlg.ShowDialog())
					{
						return;
					}
					m_ConnectUserName = dlg.UserName;
					m_ConnectPassword = dlg.Password;
				}
			}
			Connect();
		}

		private void Connect()
		{
			try
			{
				// The log directory depends on the Log checkbox and the module label.
				var log = new Log(Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), "Ape");
				string userName = UserName, password = Password;
				// GUID entries are swapped for the separately entered connect credentials. Only
				// this test call uses the swapped values.
				if (userName.IsGuid() || password.IsGuid())
				{
					userName = m_ConnectUserName; password = m_ConnectPassword;
				}
				using (new WaitCursor(this))
				{
					ApeConnector.Connect(log, txtUrl.Text.Trim().TrimEnd('/'), userName, password);
				}
				XtraMessageBox.Show("Successfully connected", "Connect to APE");
			}
			catch (Exception exception)
			{
				exception.Show("Connect to APE");
			}
		}

		/// <summary>
		/// Wraps the chosen item as a field tag, e.g. "Invoice" becomes "{ Field, Invoice }". The
		/// prefix check keeps an item that is already a tag from being wrapped twice.
		/// </summary>
		private static void ToTag(object sender)
		{
			var tag = "{ Field, " + ((ComboBoxEdit)sender).SelectedItem + " }";
			if (!tag.StartsWith("{ Field, { Field, "))
			{
				((ComboBoxEdit)sender).Text = tag;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// None keeps the dialog open. The result becomes OK only if validation and Save both
			// succeed, and any exception is shown in a message box.
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch (Exception exception)
			{
				XtraMessageBox.Show(this, exception.Message, Text);
			}
		}

		private void CheckSettings()
		{
			CheckConnectionSettings();
			if (string.IsNullOrEmpty(txtFileName.Text))
			{
				txtFileName.Focus();
				throw new Exception("Please provide a File name.");
			}
			// Reading txtFileName.Value can throw while the formula is evaluated. In that case
			// focus moves to the field and the exception reaches btnOK_Click.
			Control focus = null;
			try
			{
				focus = txtFileName; var value = txtFileName.Value;
			}
			catch
			{
				if (focus != null) { focus.Focus(); }
				throw;
			}
		}

		private void CheckConnectionSettings()
		{
		}

		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
		{
			// Paste is enabled only when the clipboard holds an ApeSettings object.
			mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ApeSettings>());
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Save writes into a deep copy so that copying leaves m_Settings unchanged.
			var settings = m_Settings.DeepCopy();
			try
			{
				Save(settings);
				ClipBoard.ToClipboard((ISerializable)settings);
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			ApeSettings settings = ClipBoard.FromClipboard<ApeSettings>();
			if (null != settings)
			{
				// Pasting fills only the controls. m_Settings changes only when OK is pressed.
				Display(settings);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
		}

		private void chkLog_MouseUp(object sender, MouseEventArgs e)
		{
			// This runs after the click has toggled the box, so the warning appears when logging
			// is being switched on.
			if (chkLog.Checked)
			{
				XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
			SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
			SuperToolTip superToolTip1 = new SuperToolTip();
			ToolTipItem toolTipItem1 = new ToolTipItem();
			SuperToolTip superToolTip2 = new SuperToolTip();
			ToolTipItem toolTipItem2 = new ToolTipItem();
			this.txtUrl = new TextEdit();
			this.lblUrl = new LabelControl();
			this.lstPassword = new ComboBoxEdit();
			this.lstUserName = new ComboBoxEdit();
			this.lblMapping = new LabelControl();
			this.toolTipControllerPopupMenu = new ToolTipController(this.components);
			this.barManagerPopupMenu = new BarManager(this.components);
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			this.mnuCopy = new BarButtonItem();
			this.mnuPaste = new BarButtonItem();
			this.toolTipController = new ToolTipController(this.components);
			this.lblUserName = new LabelControl();
			this.btnHelp = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.btnOK = new SimpleButton();
			this.btnSettings = new DropDownButton();
			this.popupMenuSettings = new PopupMenu(this.components);
			this.lstMapping = new ValueList();
			this.lblPassword = new LabelControl();
			this.chkLog = new CheckEdit();
			this.btnConnect = new SimpleButton();
			this.tipFields = new PictureEdit();
			this.txtFileName = new Formula();
			this.lblFileName = new LabelControl();
			((ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
			((ISupportInitialize)(this.lstPassword.Properties)).BeginInit();
			((ISupportInitialize)(this.lstUserName.Properties)).BeginInit();
			((ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((ISupportInitialize)(this.chkLog.Properties)).BeginInit();
			((ISupportInitialize)(this.tipFields.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// txtUrl
			// 
			this.txtUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtUrl.Location = new Point(113, 12);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.Size = new Size(400, 20);
			this.txtUrl.TabIndex = 1;
			// 
			// lblUrl
			// 
			this.lblUrl.Location = new Point(12, 15);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new Size(17, 13);
			this.lblUrl.TabIndex = 0;
			this.lblUrl.Text = "Url:";
			// 
			// lstPassword
			// 
			this.lstPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lstPassword.Location = new Point(113, 64);
			this.lstPassword.Name = "lstPassword";
			this.lstPassword.Properties.ActionButtonIndex = 1;
			this.lstPassword.Properties.AutoComplete = false;
			editorButtonImageOptions1.Image = EvlaNia.Properties.Resources.PasswordView_14;
			toolTipItem1.Text = "Show password";
			superToolTip1.Items.Add(toolTipItem1);
			this.lstPassword.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Glyph, "", -1, true, false, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, ToolTipAnchor.Default),
				new EditorButton(ButtonPredefines.Combo)});
			this.lstPassword.Properties.DropDownRows = 15;
			this.lstPassword.Properties.PasswordChar = '#';
			this.lstPassword.Size = new Size(400, 20);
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
			this.lstUserName.Location = new Point(113, 38);
			this.lstUserName.Name = "lstUserName";
			this.lstUserName.Properties.AutoComplete = false;
			this.lstUserName.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)});
			this.lstUserName.Properties.DropDownRows = 15;
			this.lstUserName.Size = new Size(400, 20);
			this.lstUserName.TabIndex = 3;
			this.lstUserName.SelectedIndexChanged += new EventHandler(this.lstUserName_SelectedIndexChanged);
			// 
			// lblMapping
			// 
			this.lblMapping.Location = new Point(12, 165);
			this.lblMapping.Name = "lblMapping";
			this.lblMapping.Size = new Size(31, 13);
			this.lblMapping.TabIndex = 10;
			this.lblMapping.Text = "Fields:";
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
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
			this.barDockControlBottom.Location = new Point(0, 392);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new Size(614, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new Size(0, 392);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(614, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new Size(0, 392);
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
			// toolTipController
			// 
			this.toolTipController.AutoPopDelay = 20000;
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new Point(12, 41);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new Size(55, 13);
			this.lblUserName.TabIndex = 2;
			this.lblUserName.Text = "User name:";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnHelp.Enabled = false;
			this.btnHelp.Location = new Point(341, 357);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size(75, 23);
			this.btnHelp.TabIndex = 14;
			this.btnHelp.Text = "Help";
			this.btnHelp.Visible = false;
			this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(527, 357);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 16;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(434, 357);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 15;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnSettings.DropDownArrowStyle = DropDownArrowStyle.Show;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new Point(12, 357);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new Size(75, 23);
			this.btnSettings.TabIndex = 13;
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
			// lstMapping
			// 
			this.lstMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lstMapping.Caption = "";
			this.lstMapping.Location = new Point(113, 162);
			this.lstMapping.Name = "lstMapping";
			this.lstMapping.Size = new Size(489, 183);
			this.lstMapping.TabIndex = 12;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new Point(12, 67);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new Size(50, 13);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "Password:";
			// 
			// chkLog
			// 
			this.chkLog.Location = new Point(112, 90);
			this.chkLog.Name = "chkLog";
			this.chkLog.Properties.Caption = "Log";
			this.chkLog.Size = new Size(44, 19);
			this.chkLog.TabIndex = 7;
			this.chkLog.MouseUp += new MouseEventHandler(this.chkLog_MouseUp);
			// 
			// btnConnect
			// 
			this.btnConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnConnect.Location = new Point(527, 62);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new Size(75, 23);
			this.btnConnect.TabIndex = 6;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
			// 
			// tipFields
			// 
			this.tipFields.Cursor = Cursors.Default;
			this.tipFields.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipFields.Location = new Point(83, 160);
			this.tipFields.Name = "tipFields";
			this.tipFields.Properties.AllowFocused = false;
			this.tipFields.Properties.Appearance.BackColor = Color.Transparent;
			this.tipFields.Properties.Appearance.Options.UseBackColor = true;
			this.tipFields.Properties.BorderStyle = BorderStyles.NoBorder;
			this.tipFields.Size = new Size(24, 24);
			toolTipItem2.Text = "The first field is the company code.\r\nThe second is the document type. ";
			superToolTip2.Items.Add(toolTipItem2);
			this.tipFields.SuperTip = superToolTip2;
			this.tipFields.TabIndex = 11;
			this.tipFields.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// txtFileName
			// 
			this.txtFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtFileName.Evaluator = null;
			this.txtFileName.Location = new Point(113, 115);
			this.txtFileName.Manager = this.barManagerPopupMenu;
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.PreviewPrefix = "";
			this.txtFileName.Size = new Size(400, 41);
			this.txtFileName.Syntax = EvaluateText.SyntaxType.Text;
			this.txtFileName.TabIndex = 9;
			this.txtFileName.Value = new string[0];
			// 
			// lblFileName
			// 
			this.lblFileName.Location = new Point(12, 118);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new Size(49, 13);
			this.lblFileName.TabIndex = 8;
			this.lblFileName.Text = "File name:";
			// 
			// ApeSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(614, 392);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.lblFileName);
			this.Controls.Add(this.tipFields);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.lstMapping);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.txtUrl);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblUrl);
			this.Controls.Add(this.lstPassword);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstUserName);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.lblMapping);
			this.Controls.Add(this.chkLog);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApeSetupDialog";
			this.Text = "APE - Setup";
			this.Load += new EventHandler(this.ApeSetupDialog_Load);
			((ISupportInitialize)(this.txtUrl.Properties)).EndInit();
			((ISupportInitialize)(this.lstPassword.Properties)).EndInit();
			((ISupportInitialize)(this.lstUserName.Properties)).EndInit();
			((ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((ISupportInitialize)(this.chkLog.Properties)).EndInit();
			((ISupportInitialize)(this.tipFields.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
