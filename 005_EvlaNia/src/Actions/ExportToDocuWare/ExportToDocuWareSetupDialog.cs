using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.IO;

using DocuWare.Platform.ServerClient;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Internal;

using RaltaVik;
using RaltaVik.Extensions;

using EvlaNia.DebugInfo;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Evaluate.Values;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Dialogs;
using EvlaNia.Controls;



namespace EvlaNia.Actions.ExportToDocuWare
	{
	public partial class ExportToDocuWareSetupDialog: XtraForm
		{
		private readonly AppSettings m_AppSettings;
		public readonly ExportToDocuWareSettings m_Settings;
		private readonly ServerInfo	m_ServerInfo;
		private readonly	DateTime 	m_SetupStart;
		private readonly Field[]	   m_Fields;

		private FileSourceLabelsSettings m_FileSourceLabels = new FileSourceLabelsSettings();

		private Guid m_CabinetFieldId = Guid.Empty;

		private string				m_CabinetId;
		private IDictionary<string, string[]> m_FieldMapping;

		private readonly DocuWareConnector m_Connector = new DocuWareConnector();
		private string					   m_Connected_Url;
		private string					   m_Connected_UserName;
		private string					   m_Connected_Password;
		private readonly Color			   m_ValidForeColor;

		private PopupMenu				   m_PopupMenu;
		private DXSubMenuItem			   m_PopupMenuRightClick;
		private ButtonEdit				   m_Field;
		private readonly EvaluateMenu	   m_Menu  = new EvaluateMenu();

		/// <summary>
		/// Bit flag for each File source checklist item, in the item order set up in the designer:
		/// PDF attachment is 16, TIF attachment 512, and so on down to Processed TIF at 131072.
		/// Reordering either list silently remaps saved settings. For example, checking PDF
		/// attachment and Email EML gives 16 | 128 = 144.
		/// </summary>
		private readonly int[] FileTypes = new int[]
		   {
			16, 512, 1024,
			2048, 1048576, 2097152,
			32, 64,
			128, 256,
 			65536, 4096, 16384,
			32768, 4194304, 16777216,
			8192, 131072
		   };

		private string m_Password = string.Empty;

		private string ServerUrl => txtUrl.Text.Trim();
		private string UserName  => txtUserName.Text.Trim();
		private string Password  => txtPassword.Text.Trim();
		private string Organization => txtOrganization.Text.Trim();

		private void Display(ExportToDocuWareSettings settings)
			{
			txtDescription.Text 	= settings.Description;
			txtUrl.Text			    = settings.ServerUrl;
			txtUserName.Text		= settings.UserName;
			m_Password				= settings.Password;
			txtPassword.Text		= settings.Password;
			txtOrganization.Text	= settings.Organization;
			chkLog.Checked			= settings.Log;
			lstFileSource.CheckList(settings.FileSource, FileTypes);
			m_FileSourceLabels = settings.FileSourceLabels.DeepCopy();
			// The cabinet selection is cleared before m_CabinetId is set. This stops a stale
			// selection from overwriting the stored id through SelectedIndexChanged.
			lstCabinet.SelectedItem	= null;
			m_CabinetId			    = settings.CabinetId;
			m_CabinetFieldId		= settings.CabinetFieldId;
			txtDocumentName.Value	= settings.DocumentName;
			m_FieldMapping			= settings.FieldMapping;
			txtDateFormat.Value		= settings.DateFormat;
			lstDocumentLink.SelectTypeId(settings.DocumentLink);
			UpdateFileInfo();
			// Connecting is deferred to a timer tick so the dialog is already shown before the
			// wait cursor and any server error box appear.
			if (settings.Connected) timerLoadConnect.Start();
			}

		/// <summary>
		/// The connected URL, user and password are set to the current values first. Connect then
		/// sees no credential change and does not clear the lists before reloading them.
		/// </summary>
		private void timerLoadConnect_Tick(object sender, EventArgs e)
			{
			timerLoadConnect.Stop();
			m_Connected_Url		= ServerUrl;
			m_Connected_UserName = UserName;
			m_Connected_Password = Password;
			btnConnect.PerformClick();
			}

		private void Save(ExportToDocuWareSettings settings)
			{
			settings.Description	= txtDescription.Text.Trim();
			settings.ServerUrl		= ServerUrl;
			// OK is enabled only while connected, so this records whether the dialog should
			// reconnect the next time it is opened.
			settings.Connected		= btnOK.Enabled;
			settings.UserName		= UserName;
			settings.Password		= Password;
			settings.Organization	= Organization;
			settings.Log			= chkLog.Checked;
			settings.FileSource		= FileSource;
			settings.FileSourceLabels = m_FileSourceLabels;
			settings.CabinetId		= (lstCabinet.SelectedItem == null) ? string.Empty : ((Cabinet) lstCabinet.SelectedItem).Id;
			settings.CabinetFieldId	= m_CabinetFieldId;
			settings.DocumentName	= txtDocumentName.Value;
			settings.FieldMapping	= FieldMapping;
			settings.DateFormat		= txtDateFormat.Value;
			settings.DocumentLink	= ((Field)lstDocumentLink.SelectedItem)?.Id ?? Guid.Empty;
			}
		private int FileSource => lstFileSource.ListChecked(FileTypes);

		private IDictionary<string, string[]> FieldMapping
			{
			get
				{
				Dictionary<string, string[]> fieldMapping = new Dictionary<string, string[]>();
				AddMapping(fieldMapping, lstMapping.Nodes);
				return fieldMapping;
				}
			}

		/// <summary>
		/// Table fields add only their child columns, recursing one level per table. Rows with an
		/// empty value are left out of the mapping. Dictionary.Add throws if the same field id
		/// appears twice.
		/// </summary>
		private void AddMapping(Dictionary<string, string[]> fieldMapping, TreeListNodes nodes)
			{
			foreach (TreeListNode node in nodes)
				{
				IndexField indexField = (IndexField) node.GetValue(colField);
				if (DWFieldType.Table != indexField.FieldType)
					{
					string id		= indexField.Id;
					var eventValue	= (string) node.GetValue(colValue);
					if (!string.IsNullOrEmpty(eventValue))
						{
						string[] value = m_Menu.Normalize(eventValue);
						fieldMapping.Add(id, value);
						}
					}
				else
					{
					AddMapping(fieldMapping, node.Nodes);
					}
				}
			}

		public ExportToDocuWareSetupDialog(AppSettings appSettings, ExportToDocuWareSettings settings,
			string actionNumber, ServerInfo serverInfo, Field[] fields, bool trace)
			{
			InitializeComponent();
			// The form is created transparent.
			Opacity					= 0;

			Text					= actionNumber + " " + settings.Label + " - Setup";
			m_AppSettings			=	appSettings;
			m_Settings				=	settings;
			m_ServerInfo			=	serverInfo;
			m_SetupStart			=	DateTime.Now;
			m_Fields				=	fields;

			m_ValidForeColor		=	txtValue.Appearance.ForeColor;

			txtDocumentName.Evaluator = new EvaluateFileFileNamePreview(txtDocumentName);
			// Both previews use a sample document stamped ten minutes before the dialog opened.
			var all = WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields);
			((EvaluateFileFileNamePreview) txtDocumentName.Evaluator).Evaluate(serverInfo, all, null, 2, "");

			var menu =  new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
			menu.Evaluate(m_ServerInfo,	WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields),
						  null, new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21, 29.7f) });
			m_Menu.Evaluator		= menu;

			txtDateFormat.Evaluator 	= new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
			((EvaluateExtractDate) txtDateFormat.Evaluator).Evaluate(654321);

			// A blank Field is placed first so that no link field can be chosen. Save maps a null
			// selection to Guid.Empty.
			lstDocumentLink.Properties.Items.Add(new Field());
			lstDocumentLink.Properties.Items.AddRange(fields);
			Display(m_Settings);
			// The password reveal button is only available from the start when Ctrl+Shift are held
			// while the dialog opens.
			txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
 			}

		private void ExportToDocuWareSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
			{
			Disconnect();
			}

		private void ExportToDocuWareSetupDialog_Load(object sender, EventArgs e)
			{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 600, 750);
			}

		private void Connect()
			{
			// Disconnect runs first so a failed attempt leaves the dialog in the disconnected
			// state. An exception is reported and then falls through to the not-connected branch
			// below.
			using (new WaitCursor(this))
				{
				try
					{
					Disconnect();
					CheckConnectionSettings();

					var log = new Log(Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), "DocuWare");
					m_Connector.Open(log, new Uri(ServerUrl), UserName, Password, Organization);
					Cursor.Current = Cursors.WaitCursor;
					}
				catch (Exception x)
					{
					XtraMessageBox.Show(this, x.Message, Text);
					}

				// Dependent lists are cleared when the connection failed or the credentials
				// changed since the last connect. This keeps cabinets from another server from
				// being shown.
				if (!m_Connector.Connected || string.Compare(m_Connected_Url,		ServerUrl, StringComparison.CurrentCulture) != 0 ||
											  string.Compare(m_Connected_UserName,	UserName,  StringComparison.CurrentCulture) != 0 ||
											  string.Compare(m_Connected_Password,	Password,  StringComparison.CurrentCulture) != 0)
					{
					lstCabinet.Properties.Items.Clear();
					lstCabinet.SelectedItem = null;
					lstContentType.Properties.Items.Clear();
					lstContentType.SelectedItem = null;
					lstMapping.Nodes.Clear();
					}

				m_Connected_Url			= ServerUrl;
				m_Connected_UserName	= UserName;
				m_Connected_Password	= Password;

				if (m_Connector.Connected)
					{
					lstCabinet.Properties.Items.Clear();
					Cabinet[] libraryInfos  = m_Connector.GetCabinets(true);
					lstCabinet.Properties.Items.AddRange(libraryInfos);
					// The previously chosen cabinet is reselected by id. If it no longer exists,
					// the selection stays null.
					lstCabinet.SelectedItem	= libraryInfos.FirstOrDefault<Cabinet>(lib => lib.Id == m_CabinetId);
					UpdateFieldMapping();

					AcceptButton							= btnOK;
					grpDocuments.Enabled					= true;
					btnOK.Enabled							= true;
					txtDocumentName.CursorAtEnd();
					}
				else
					{
					AcceptButton							= btnCancel;
					grpDocuments.Enabled					= false;
					btnOK.Enabled							= false;

					txtDocuWareVersion.Text					= string.Empty;
					}
				}
			}

		private void lstCabinet_SelectedIndexChanged(object sender, EventArgs e)
			{
			try
				{
				if (lstCabinet.SelectedItem is Cabinet cabinet)	m_CabinetId		= cabinet.Id;
				UpdateFieldMapping();
				}
			catch (Exception x)
				{
				XtraMessageBox.Show(x.Message, Text);
				}
			}

		/// <summary>
		/// Rebuilds the mapping tree from the selected cabinet's index fields. Saved values are
		/// matched by field id, and fields already present in the tree are skipped. Table fields
		/// become parent rows whose columns are child rows.
		/// </summary>
		private void UpdateFieldMapping()
			{
			try
				{
				lstMapping.Nodes.Clear();

				if (lstCabinet.SelectedItem is Cabinet cabinet)
					{
					foreach (IndexField indexField in m_Connector.GetIndexFields(cabinet))
						{
						// The lookup is by the IndexField object in the field column, so a
						// repeated object is added only once.
						if (lstMapping.FindNodeByFieldValue(colField.FieldName, indexField) == null)
							{
							TreeListNode node = lstMapping.AppendNode(new object[] {indexField, indexField.FieldType, ""}, -1);

							if (DWFieldType.Table != indexField.FieldType)
								{
								foreach (KeyValuePair<string, string[]> keyValuePair in m_FieldMapping)
									if (string.Compare(indexField.Id, keyValuePair.Key, StringComparison.CurrentCulture) == 0)
									   {
									   node[colValue] = m_Menu.Localize(keyValuePair.Value, false);
									   break;
									   }
								}
							else
								{
								foreach (IndexField tableField in indexField.TableFields)
									{
									TreeListNode subNode = lstMapping.AppendNode(new object[] {tableField, tableField.FieldType, ""}, node);
									foreach (KeyValuePair<string, string[]> keyValuePair in m_FieldMapping)
										if (string.Compare(tableField.Id, keyValuePair.Key, StringComparison.CurrentCulture) == 0)
											{
											subNode[colValue] = m_Menu.Localize(keyValuePair.Value, false);
											break;
											}
									}
								node.Expand(false);
								}
							}
						}
					}
				}
			catch (Exception x)
				{
				XtraMessageBox.Show(x.Message, Text);
				}
			}

		/// <summary>
		/// With no connection, Enter goes to Connect if that button is enabled, otherwise to
		/// Cancel.
		/// </summary>
		private void Disconnect()
			{
			m_Connector.Disconnect();
			AcceptButton							= btnConnect.Enabled ? btnConnect : btnCancel;
			grpDocuments.Enabled					= false;
			btnOK.Enabled							= false;
			txtDocuWareVersion.Text					= string.Empty;
			}

		private void txtUrl_EditValueChanged(object sender, EventArgs e)			{ Disconnect(); }
		private void txtUserName_EditValueChanged(object sender, EventArgs e)		{ Disconnect(); }
		private void txtPassword_EditValueChanged(object sender, EventArgs e)	    { Disconnect(); }
		private void txtDomain_EditValueChanged(object sender, EventArgs e)			{ Disconnect(); }

		private void btnConnect_Click(object sender, EventArgs e)					{ Connect(); }

		private void btnOK_Click(object sender, EventArgs e)						
			{
			// DialogResult starts as None so that a failed check keeps the dialog open. It becomes
			// OK only after Save succeeds.
			DialogResult = DialogResult.None;
			try
				{
				CheckSettings();
				Save(m_Settings);
				DialogResult = DialogResult.OK;
				}
			catch (Exception x)
				{
				XtraMessageBox.Show(this, x.Message, Text);			
				}
			}

		private void CheckSettings()
			{
			CheckConnectionSettings();
			if (FileSource == 0)
				{
				lstFileSource.Focus();
				throw new Exception("Please select a File source.");
				}
			if (string.IsNullOrEmpty(lstCabinet.Text))
				{
				lstCabinet.Focus();
				throw new Exception("Please select a Cabinet.");
				}
			if (string.IsNullOrEmpty(txtDocumentName.Text))
				{
				txtDocumentName.Focus();
				throw new Exception("Please provide a Document name.");
				}
			
			// Reading Value evaluates the document name formula, which throws on invalid syntax.
			// Focus is moved to the field before the error is rethrown.
			Control control = null;
			try
				{
				control = txtDocumentName;
				_ = txtDocumentName.Value;
				}
			catch
				{
				control?.Focus();
				throw;
				}
			}

		/// <summary>
		/// The trimmed values are written back into the boxes. If trimming changes the text, the
		/// change handlers call Disconnect.
		/// </summary>
		private void CheckConnectionSettings()
			{
			txtUserName.Text	= UserName;
			txtPassword.Text	= Password;
			}

		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
			{
			mnuPaste.Enabled	= null != ClipBoard.FromClipboard<ExportToDocuWareSettings>();
			}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
			{
			// Copy saves into a deep copy, so the dialog's own settings object is left unchanged
			// until OK.
			var settingsCopy = m_Settings.DeepCopy();
			try
				{
				Save(settingsCopy);

				ClipBoard.ToClipboard(settingsCopy);
				}
			catch
				{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
				}
			}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
			{
			ExportToDocuWareSettings settings = ClipBoard.FromClipboard<ExportToDocuWareSettings>();
			// A paste reloads all fields. If the pasted settings were connected, the dialog
			// reconnects.
			if (settings != null) Display(settings);
			}

		private void btnHelp_Click(object sender, EventArgs e)
			{
			System.Diagnostics.Process.Start("https://www.metaserver-help.example/metaserver/help/export/030-080");
			}

		private void lstFileSource_Closed(object sender, ClosedEventArgs e)
			{
			UpdateFileInfo();
			}

		private void UpdateFileInfo()
			{
			GetFileInfo(out string sourceLabel, out string _, out string exportExtensions);

			((EvaluateFileFileNamePreview) txtDocumentName.Evaluator).ImportFileLabel	= sourceLabel;
			((EvaluateFileFileNamePreview) txtDocumentName.Evaluator).FileExtension		= exportExtensions;
			((EvaluateFileFileNamePreview) txtDocumentName.Evaluator).PreviewSuffix		= exportExtensions;
			}

		/// <summary>
		/// Builds the " or "-joined label and extension strings used by the document name preview.
		/// Labels are indexed by the FileSourceLabels slot, not by bit position. Extensions appear
		/// once each, in the order the bits are tested here. For example, 16 | 65536 yields two
		/// labels but exports only ".PDF".
		/// </summary>
		private void GetFileInfo(out string sourceLabel, out string sourceExtensions, out string exportExtensions)
			{
			var labels = new List<string>();
			var sources = new List<string>();
			var exports = new List<string>();

			if ((1 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[00]);
				if (!sources.Contains(".XML")) sources.Add(".XML");
				if (!exports.Contains(".XML")) exports.Add(".XML");
				}
			if ((2 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[01]);
				if (!sources.Contains(".PDF")) sources.Add(".PDF");
				if (!exports.Contains(".PDF")) exports.Add(".PDF");
				}
			if ((4 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[02]);
				if (!exports.Contains(".PDF")) exports.Add(".PDF");
				}
			if ((8 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[03]);
				if (!sources.Contains(".XML")) sources.Add(".XML");
				if (!exports.Contains(".XML")) exports.Add(".XML");
				}
			if ((512 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[09]);
				if (!sources.Contains(".TIF"))  sources.Add(".TIF");
				if (!exports.Contains(".TIF")) exports.Add(".TIF");
				}
			if ((4096 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[12]);
				if (!sources.Contains(".TIF")) sources.Add(".TIF");
				if (!exports.Contains(".TIF")) exports.Add(".TIF");
				}
			if ((16 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[04]);
				if (!sources.Contains(".PDF")) sources.Add(".PDF");
				if (!exports.Contains(".PDF")) exports.Add(".PDF");
				}
			if ((65536 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[16]);
				if (!sources.Contains(".PDF")) sources.Add(".PDF");
				if (!exports.Contains(".PDF")) exports.Add(".PDF");
				}
			if ((1024 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[10]);
				if (!sources.Contains(".JPG")) sources.Add(".JPG");
				if (!exports.Contains(".JPG")) exports.Add(".JPG");
				}
			if ((16384 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[14]);
				if (!sources.Contains(".JPG")) sources.Add(".JPG");
				if (!exports.Contains(".JPG")) exports.Add(".JPG");
				}
			if ((2048 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[11]);
				if (!sources.Contains(".PNG")) sources.Add(".PNG");
				if (!exports.Contains(".PNG")) exports.Add(".PNG");
				}
			if ((32768 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[15]);
				if (!sources.Contains(".PNG")) sources.Add(".PNG");
				if (!exports.Contains(".PNG")) exports.Add(".PNG");
				}
			if ((32 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[05]);
				if (!exports.Contains(".PDF")) exports.Add(".PDF");
				}
			if ((64 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[06]);
				if (!exports.Contains(".PDF")) exports.Add(".PDF");
				}
			if ((128 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[07]);
				if (!exports.Contains(".EML")) exports.Add(".EML");
				}
			if ((256 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[08]);
				if (!exports.Contains(".MSG")) exports.Add(".MSG");
				}
			if ((8192 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[13]);
				if (!sources.Contains(".PDF")) sources.Add(".PDF");
				if (!exports.Contains(".PDF")) exports.Add(".PDF");
				}
			if ((131072 & FileSource) != 0)
				{
				labels.Add(m_FileSourceLabels.Labels[17]);
				if (!exports.Contains(".TIF")) exports.Add(".TIF");
				}

			// When FileSource is 0, all three outputs are empty strings.
			sourceLabel		= string.Join(" or ", labels);
			sourceExtensions	= string.Join(" or ", sources);
			exportExtensions	= string.Join(" or ", exports);
			}

		private void txtValue_ButtonClick(object sender, ButtonPressedEventArgs e)
			{
			if (e.Button.Index == 0)
				{
				CreatePopupMenu();
				if (m_PopupMenu != null)
					{
					m_Field = ((ButtonEdit) sender);
					// The menu opens under the first right-hand button of the editor that was
					// clicked. m_Field remembers that editor so the menu's choice is inserted
					// there.
					Rectangle bounds = ((ButtonEditViewInfo) m_Field.GetViewInfo()).RightButtons[0].Bounds;
					m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(bounds.X, bounds.Bottom)));
					}
				}
			}

		private void CreatePopupMenu()
			{
			m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, menu_Click, menu_RightClick,
												 out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());
			FilterSyntaxMenu();
			}

		public void menu_Click(object sender, ItemClickEventArgs e)
			{
			ApplyMenuOption((EvaluateOption) e.Item.Tag);
			}

		public void menu_RightClick(object sender, EventArgs e)
			{
			ApplyMenuOption((EvaluateOption) (sender as IDXMenuItem)?.Tag);
			}

		/// <summary>
		/// An option with no value name inserts its parameters verbatim. Otherwise it is formatted
		/// as "tag" or "tag,parameters" and localized. An empty result clears the whole field
		/// instead of inserting.
		/// </summary>
		private void ApplyMenuOption(EvaluateOption option)
			{
			string menu = string.IsNullOrEmpty(option.ValueName) ? option.Parameters :
											m_Menu.Localize(new[] {"", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), ""}, false);
			if (string.IsNullOrEmpty(menu))
				{
				m_Field.Text = string.Empty;
				return;
				}
			m_Field.SelectedText = new Text.Block(menu).Text(EvaluateText.SyntaxType.Text, "", "", "");
			}

		private void FilterSyntaxMenu()
			{
			if (m_PopupMenu != null)
				foreach (object barItemLink in m_PopupMenu.ItemLinks)
					{
					var buttonItemLink	= barItemLink as BarButtonItemLink;
					if (buttonItemLink != null)
						buttonItemLink.Caption = new Text.Block(buttonItemLink.Caption).Text(EvaluateText.SyntaxType.Text, "", "", "");
					}
			}

		private void txtValue_EditValueChanged(object sender, EventArgs e)	{ ShowPreview(sender); }

		/// <summary>
		/// The text is normalized to Text syntax and is written back only if it differs from the
		/// trimmed text. A failed evaluation turns the text red instead of raising an error.
		/// </summary>
		public void ShowPreview(object sender)
			{
			var edit = ((ButtonEdit) sender);
			try
				{
				var text = new Text.Block(edit.Text).Text(EvaluateText.SyntaxType.Text, "", "", "");
				if (string.Compare(text, edit.Text.Trim(), StringComparison.CurrentCulture) != 0)
					edit.Text = text;

				m_Menu.Evaluate(edit.Text);
				edit.Properties.Appearance.ForeColor = m_ValidForeColor;
				}
			catch
				{
				edit.Properties.Appearance.ForeColor = Color.Red;
				}
			}

		private void btnFileSourceSetup_Click(object sender, EventArgs e)
			{
			// The labels dialog edits m_FileSourceLabels, so the preview is refreshed after it
			// closes.
			using (FileSourceLabelsDialog dialog = new FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels))
				{
				dialog.ShowDialog();

				UpdateFileInfo();
				}
			}

		/// <summary>
		/// The password is shown only while the reveal button is held. MouseUp masks it again.
		/// </summary>
		private void txtPassword_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
			{
			txtPassword.Properties.PasswordChar	= '\0';
			}

		private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
			{
			txtPassword.Properties.PasswordChar	= '#';
			}

		/// <summary>
		/// While the reveal button is hidden and a stored password is loaded, an edit that starts
		/// from that stored password is replaced with an empty string, unless the new text is
		/// exactly one character. Once the text differs from the stored password, the button
		/// becomes visible and the stored copy is dropped. From then on, only text the user typed
		/// can be revealed.
		/// </summary>
		private void txtPassword_EditValueChanging(object sender, ChangingEventArgs e)
			{
			if (!txtPassword.Properties.Buttons[1].Visible)
				{
				if (!string.IsNullOrEmpty(m_Password) && (string) e.OldValue == m_Password && ((string) e.NewValue).Length != 1)
					e.NewValue = string.Empty;
				if (m_Password != (string) e.NewValue)
					{
					txtPassword.Properties.Buttons[1].Visible = true;
					txtPassword.Text = (string) e.NewValue;
					m_Password = "";  
					}
				}
			}

		/// <summary>
		/// Button index 1 is the extra button on the cabinet box. The cabinet field id is kept only
		/// when that dialog returns OK.
		/// </summary>
		private void lstCabinet_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
			{
			if (e.Button.Index == 1)
				using (CabinetDialog dialog = new CabinetDialog(m_Fields, m_CabinetFieldId))
					{
					if (DialogResult.OK == dialog.ShowDialog())
						m_CabinetFieldId = dialog.CabinetFieldId;
					}
			}

		/// <summary>
		/// Table rows get a read-only blank editor, because values are entered on their columns.
		/// </summary>
		private void lstMapping_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
			{
			if (e.Column == colValue && e.Node != null)
				{
				IndexField indexField	= (IndexField) e.Node.GetValue(colField);
				if (DWFieldType.Table == indexField.FieldType)
					{
					e.RepositoryItem = lblNothing;
					return;
					}

				e.RepositoryItem	= txtValue;
				}
			}

		private void lstMapping_ShowingEditor(object sender, CancelEventArgs e)
			{
			// Rows with children, meaning table fields, never open an editor.
			if (lstMapping.FocusedNode != null && 0 < lstMapping.FocusedNode.Nodes.Count)
				e.Cancel		= true;
			}

		private void chkLog_MouseUp(object sender, MouseEventArgs e)
			{
			if (chkLog.Checked)
				XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel),
							  Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
