/*
 * Lets the user edit one set of export-to-Enadoc settings: connection details, file sources,
 * library (tag profile), document name, field mapping, date format and document link. The
 * constructor calls Display to load the settings into the controls; if a client id is stored,
 * Display starts a timer whose tick calls Connect once. Connect signs in, fills the library list
 * and reselects the stored profile, and that selection rebuilds the mapping tree through
 * UpdateFieldMapping. OK runs CheckSettings and then Save, which writes the controls back into
 * m_Settings. The copy and paste menu items reuse Save and Display on a deep copy or on a
 * clipboard object.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Text;
using System.Linq;
using System.Collections.Generic;
using EvlaNia.Evaluate;
using DevExpress.XtraEditors.ViewInfo;
using EvlaNia.Evaluate.Values;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using EvlaNia.Evaluate.Formats;
using RaltaVik;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToEnadoc
{
    public partial class ExportToEnadocSetupDialog: XtraForm
    {
        #region Private declarations

        private readonly AppSettings m_AppSettings;
		public readonly ExportToEnadocSettings m_Settings;
        private readonly ServerInfo m_ServerInfo;
		private readonly DateTime m_SetupStart;
        private readonly Field[] m_Fields;
        /// <summary>
        /// Both spin editors are limited to 1..999 in the designer, so these conversions stay
        /// within that range.
        /// </summary>
        private int TimeoutSeconds => Convert.ToInt32(txtTimeout.Value);
        private int RetryDelaySeconds => Convert.ToInt32(txtRetryDelay.Value);
        /// <summary>
        /// Profile id read from the settings, kept until Connect has loaded the profiles and can
        /// reselect the matching one.
        /// </summary>
        private int m_TagProfileId;
        /// <summary>
        /// Stored mapping from index-field id to its normalized value; UpdateFieldMapping uses it
        /// only to fill the Value cells of a freshly built tree.
        /// </summary>
        private IDictionary<int, string[]> m_FieldMapping;
        private Guid m_InstanceId;
        private string m_UserName;
		private EvlaNia.Dialogs.FileSourceLabelsSettings m_FileSourceLabels = new EvlaNia.Dialogs.FileSourceLabelsSettings();
		private readonly EnadocManager m_EnadocManager = new EnadocManager();
		private readonly EnadocConnection m_EnadocConnection = new EnadocConnection();
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();
        private readonly Color m_ValidForeColor;
        /// <summary>
        /// Syntax popup rebuilt on each click of the Value cell's first button; m_Field is the
        /// editor it was opened from and receives the chosen option.
        /// </summary>
        private PopupMenu m_PopupMenu;
        private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;
        private ButtonEdit m_Field;

        /// <summary>
        /// Each of the 18 entries is a distinct power of two, listed in the same order as the 18
        /// items of lstFileSource; CheckList and ListChecked match check boxes to numbers by that
        /// position, so both lists must be reordered together.
        /// </summary>
        private readonly int[] FileTypes = new[]
        {
			16,
			512,
			1024,
			2048,
			1048576,
			2097152,
			32,
			64,
			128,
			256,
			65536,
			4096,
			16384,
			32768,
			4194304,
			16777216,
			8192,
			131072,
		};

		string m_Password = string.Empty;

        #endregion
        #region Initialization

        public ExportToEnadocSetupDialog(AppSettings appSettings, ExportToEnadocSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields, bool trace)
        {
			InitializeComponent();

            // The form starts fully transparent.
            Opacity = 0;
            Text = actionNumber + " " + settings.Label + " - Setup";
            
            m_AppSettings = appSettings;
            m_Settings = settings;
			m_ServerInfo = serverInfo;
			m_SetupStart = DateTime.Now;
            m_Fields = fields;
            // Captures the Value editor's normal text colour so ShowPreview can restore it after
            // an invalid expression turned it red.
            m_ValidForeColor = txtValue.Appearance.ForeColor;

            var evaluateDocument = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            // The preview document is dated ten minutes before the setup started and is given page
            // index 4 on a 21 x 29.7 cm page; the same evaluator drives both the document name
            // preview and the syntax menu.
            evaluateDocument.Evaluate(m_ServerInfo, Document.WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null, new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21.0F, 29.7F) });
            txtDocumentName.Evaluator = m_Menu.Evaluator = evaluateDocument;
            
            txtDateFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
            ((EvaluateExtractDate) txtDateFormat.Evaluator).Evaluate(654321);

            // A blank Field goes first in the list so a document link can be left unset; Save
            // stores Guid.Empty when nothing is selected.
            lstDocumentLink.Properties.Items.Add(new Field());
            lstDocumentLink.Properties.Items.AddRange(m_Fields);

            Display(m_Settings);

            // The show-password button on the client secret is visible at start only if Ctrl and
            // Shift are both held down while the dialog is being created.
            txtClientSecret.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
        }

		private void ExportToEnadocSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Disconnect only disables the document group and OK and changes the accept button; it
			// does nothing with m_EnadocConnection.
			Disconnect();
		}


        void ExportToEnadocSetupDialog_Load(object sender, EventArgs e)
        {
	        this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 600, 750, true);
        }

        #endregion
        #region Settings

        private void Display(ExportToEnadocSettings settings)
        {
	        m_InstanceId = settings.InstanceId;
	        m_UserName = settings.UserName;

	        txtDescription.Text = settings.Description;

	        txtUrl.Text = settings.ServerUrl;
	        txtEipUrl.Text = settings.EipUrl;
	        // Index 0 is "Cloud" and index 1 "On Premise"; the change event fired here also
	        // enables or disables the client id, secret and redirect url controls.
	        lstServer.SelectedIndex = settings.OnPremise ? 1 : 0;
	        txtClientId.Text = settings.ClientId;
	        txtClientSecret.Text = settings.ClientSecret;
	        txtRedirectUrl.Text = settings.RedirectUrl;
	        txtTimeout.Value = settings.TimeoutSeconds;
	        txtRetryDelay.Value = settings.RetryDelaySeconds;
	        chkLog.Checked = settings.Log;

	        lstFileSource.CheckList(settings.FileSource, FileTypes);
	        m_FileSourceLabels = settings.FileSourceLabels.DeepCopy();

	        // Clears the library selection because the profile list can only be filled after
	        // connecting; the stored id is kept in m_TagProfileId until then.
	        lstTagProfile.SelectedItem = null;
	        m_TagProfileId = settings.TagProfileId;

	        txtDocumentName.Value = settings.DocumentName;
	        m_FieldMapping = settings.FieldMapping;
	        txtDateFormat.Value = settings.DateFormat;

	        lstDocumentLink.SelectTypeId(settings.DocumentLink);

	        // Only settings with a client id connect automatically. Connecting is deferred to the
	        // timer so it runs from the message loop after construction rather than inside the
	        // constructor.
	        if (!string.IsNullOrWhiteSpace(settings.ClientId))
	        {
				timerLoadConnect.Start();
			}
		}

        private void timerLoadConnect_Tick(object sender, EventArgs e)
        {
	        // Stopped first so the tick runs Connect only once.
	        timerLoadConnect.Stop();
			Connect();
        }

        private void Save(ExportToEnadocSettings settings)
        {
            settings.InstanceId = m_InstanceId;
            settings.UserName = m_UserName;

            settings.Description = txtDescription.Text.Trim();

			settings.ServerUrl = txtUrl.Text.Trim().TrimEnd('/');
			settings.EipUrl = txtEipUrl.Text.Trim().TrimEnd('/');
			settings.OnPremise = (1 == lstServer.SelectedIndex);
			settings.ClientId = txtClientId.Text;
			settings.ClientSecret = txtClientSecret.Text;
			settings.RedirectUrl = txtRedirectUrl.Text;
			settings.TimeoutSeconds = TimeoutSeconds;
			settings.RetryDelaySeconds = RetryDelaySeconds;
			settings.Log = chkLog.Checked;

			settings.FileSource = FileSource;
            settings.FileSourceLabels = m_FileSourceLabels;

            // With no library selected both ids become -1.
            settings.TagProfileId = ((TagProfile)lstTagProfile.SelectedItem)?.Id ?? -1;
            settings.LibraryId = ((TagProfile)lstTagProfile.SelectedItem)?.LibraryId ?? -1;
            settings.DocumentName = txtDocumentName.Value;
            settings.FieldMapping = FieldMapping;
            settings.DateFormat = txtDateFormat.Value;

            settings.DocumentLink = ((Field) lstDocumentLink.SelectedItem)?.Id ?? Guid.Empty;
        }

        private int FileSource => lstFileSource.ListChecked(FileTypes);

        /// <summary>
        /// Rebuilt from the tree on each read: one entry per row with a non-empty Value, keyed by
        /// the index field id and normalized by the syntax menu. Rows left empty are omitted, and
        /// Dictionary.Add would throw on a repeated id, which UpdateFieldMapping avoids by never
        /// adding the same index field twice.
        /// </summary>
        private IDictionary<int, string[]> FieldMapping
        {
            get
            {
                var fieldMapping = new Dictionary<int, string[]>();
                foreach (TreeListNode node in lstMapping.Nodes)
                {
                    var id = ((IndexField)node.GetValue(colField)).Id;
                    var value = (string)node.GetValue(colValue);
                    if (!string.IsNullOrEmpty(value))
                    {
                        fieldMapping.Add(id, m_Menu.Normalize(value));
                    }
                }
                return fieldMapping;
            }
        }
        
		#endregion
		#region Connect and update tag profiles and field mapping

        private void Connect(bool forceLogin = false)
        {
            using (new WaitCursor(this))
            {
				try
                {
                    // Disables the document group and OK first, so they are enabled again only
                    // when the connect and the profile load below both succeed.
                    Disconnect();

                    CheckConnectionSettings();

					// For On Premise the client id, secret and redirect url come from the dialog;
					// for Cloud the EnadocConnector values are used. A forced login starts from an
					// empty EnadocUser, otherwise the user stored on the meta server under
					// m_UserName is reused.
					m_EnadocConnection.Connect(m_AppSettings.ModuleLabel, Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), false, txtUrl.Text.Trim().TrimEnd('/'), txtEipUrl.Text.Trim().TrimEnd('/'), 1 == lstServer.SelectedIndex ? txtClientId.Text : EnadocConnector.ClientId, 1 == lstServer.SelectedIndex ? txtClientSecret.Text : EnadocConnector.ClientSecret, 1 == lstServer.SelectedIndex ? txtRedirectUrl.Text : EnadocConnector.RedirectUrl, TimeoutSeconds, RetryDelaySeconds, forceLogin ? new EnadocUser() : EnadocUser.FromBytes(EvlaNia.MetaServer.Server.UserInfo(m_ServerInfo.Url, "Enadoc", m_UserName, 0)));

                    Cursor.Current = Cursors.WaitCursor;

                    m_UserName = m_EnadocConnection.User.Name;
                }
                catch (Exception e)
                {
                    // A missing WebView2 runtime opens the download dialog instead of an error
                    // box. Other errors are shown after a forced login, and after an automatic
                    // connect only when the message lacks "(400)", so a failed silent sign-in
                    // through the timer shows no box.
                    if (e.AnyMessageStartsWith("Couldn't find a compatible Webview2 Runtime installation to host WebViews."))
                        new WebView2DownloadDialog().ShowDialog();
                    else if (forceLogin || !e.Message.Contains("(400)"))
                        RalritorMessageBox.Show(e, Text);
                }

                if (!m_EnadocConnection.Connected)
                {
                    // When not connected the library list and the mapping tree are emptied so no
                    // data from an earlier connection stays visible.
                    lstTagProfile.Properties.Items.Clear();
                    lstTagProfile.SelectedItem = null;

                    lstMapping.Nodes.Clear();
                }

                if (m_EnadocConnection.Connected)
                {
                    // The signed-in user's bytes are stored back on the meta server under the
                    // "Enadoc" key after every successful connect.
                    EvlaNia.MetaServer.Server.SaveUserInfo(m_ServerInfo.Url, "Enadoc", "", m_EnadocConnection.User.ToBytes(), 0);

                    lstTagProfile.Properties.Items.Clear();

                    try
					{
						var tagProfiles = EnadocConnector.GetTagProfiles(m_EnadocConnection);
						lstTagProfile.Properties.Items.AddRange(tagProfiles);

						// Setting the selected item raises lstTagProfile_SelectedIndexChanged,
						// which rebuilds the mapping tree; if no profile has the stored id the
						// selection becomes null and the tree stays empty.
						lstTagProfile.SelectedItem = tagProfiles.FirstOrDefault(tp => tp.Id == m_TagProfileId);

						AcceptButton = btnOK;
						grpDocuments.Enabled = true;
						btnOK.Enabled = true;
					}
					catch (Exception ex)
					{
						XtraMessageBox.Show(this, ex.Message, Text);
					}
                }
                else
                {
	                // Without a connection Enter triggers Cancel rather than the disabled OK.
	                AcceptButton = btnCancel;
					grpDocuments.Enabled = false;
					btnOK.Enabled = false;
                }
            }
        }

        private void lstTagProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateFieldMapping();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }
        }

        private void UpdateFieldMapping()
        {
            try
            {
                // The tree is always cleared first, so an unselected profile or one with id -1
                // leaves it empty.
                lstMapping.Nodes.Clear();
                if (lstTagProfile.SelectedItem is TagProfile tagProfile && -1 != tagProfile.Id)
                {
                    var indexFields = EnadocConnector.GetIndexFields(m_EnadocConnection, tagProfile.LibraryId);
                    foreach (var indexField in indexFields)
                    {
                        // Skips an index field already present in the tree, so each field appears
                        // once and FieldMapping never sees a duplicate key.
                        if (lstMapping.FindNodeByFieldValue(colField.FieldName, indexField) == null)
                        {
                            // Each row holds the IndexField itself, its type name (which picks the
                            // Type cell editor) and an empty Value filled below from the stored
                            // mapping.
                            var node = lstMapping.AppendNode(new object[] { indexField, indexField.TypeName, "" }, -1);

                            foreach (var fieldMapping in m_FieldMapping)
                            {
                                if (indexField.Id == fieldMapping.Key)
                                {
                                    node[colValue] = m_Menu.Localize(fieldMapping.Value, false);
                                    break;
                                }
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

        private void Disconnect()
        {
			// Enter goes to Login when that button is enabled, otherwise to Cancel.
			AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;
            grpDocuments.Enabled = false;
            btnOK.Enabled = false;
        }

        #endregion
        #region Buttons

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // A button click always forces a fresh login, unlike the timer-driven connect.
            Connect(true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
	        // btnOK has no DialogResult of its own; it is cleared here so a failed check keeps the
	        // dialog open and set to OK only after Save succeeds.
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

        private void CheckSettings()
        {
			CheckConnectionSettings();

			// A zero result means no file source is checked.
			if (0 == FileSource)
			{
                lstFileSource.Focus();
				throw new Exception("Please select a File source.");
			}

            if (string.IsNullOrEmpty(txtDocumentName.Text))
            {
                txtDocumentName.Focus();
                throw new Exception("Please provide a Document name.");
            }

            Control control = null;
            try
            {
                control = txtDocumentName;
                // Reading Value is done only so that an invalid document name throws here; the
                // editor is focused and the exception is rethrown for btnOK_Click to show.
                _ = txtDocumentName.Value;
            }
            catch
            {
                control?.Focus();
                throw;
            }
        }

		private void CheckConnectionSettings()
		{
		}

        #endregion
        #region Settings button

		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard holds an ExportToEnadocSettings object.
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExportToEnadocSettings>();
		}

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Save runs on a deep copy, so copying to the clipboard leaves m_Settings unchanged
            // until OK.
            var settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportToEnadocSettings settings = ClipBoard.FromClipboard<ExportToEnadocSettings>();
            if (null != settings)
            {
                // The pasted settings keep this dialog's instance id; Display then loads them and
                // may reconnect if they contain a client id.
                settings.InstanceId = m_InstanceId;
				Display(settings);
            }
        }
        #endregion

        #region Help

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/metaserver/help/export/030-100");
		}

		#endregion
		#region Text

		private void txtValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 is the first button of the Value cell editor in the designer; it opens the
            // syntax popup just below that button.
            if (e.Button.Index == 0)
            {
                CreatePopupMenu();
                if (null != m_PopupMenu)
                {
                    m_Field = (ButtonEdit)sender;
                    Rectangle bounds = ((ButtonEditViewInfo)m_Field.GetViewInfo()).RightButtons[0].Bounds;
                    m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(bounds.X, bounds.Bottom)));
                }
            }
        }

        private void CreatePopupMenu()
        {
            m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, new ItemClickEventHandler(menu_Click), new EventHandler(menu_RightClick), out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());
            FilterSyntaxMenu();
        }

        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            ApplyMenuOption((EvaluateOption)e.Item.Tag);
        }

        public void menu_RightClick(object sender, EventArgs e)
        {
            ApplyMenuOption((EvaluateOption)(sender as DevExpress.Utils.Menu.DXMenuItem)?.Tag);
        }

        private void ApplyMenuOption(EvaluateOption option)
        {
            // Options without a value name insert their Parameters as they are. Otherwise the tag,
            // followed by a comma and the parameters when there are any, is localized, so tag "X"
            // with parameters "a" gives the localized form of "X,a".
            string insert = string.IsNullOrEmpty(option.ValueName) ? option.Parameters :
                m_Menu.Localize(new[] { "", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" }, false);

                // An empty insert clears the whole field; otherwise it replaces only the selected
                // text with the block's text form.
                if (string.IsNullOrEmpty(insert))
                m_Field.Text = string.Empty;
            else
                m_Field.SelectedText = new Block(insert).Text(EvaluateText.SyntaxType.Text);
        }

        private void FilterSyntaxMenu()
        {
            if (null != m_PopupMenu)
            {
                foreach (BarItemLink itemLink in m_PopupMenu.ItemLinks)
                {
					if (itemLink is BarButtonItemLink link)
					{
	                    // Captions are passed through the same text conversion as the inserted
	                    // values so the menu matches what will be inserted.
	                    link.Caption = new Block(link.Caption).Text(EvaluateText.SyntaxType.Text);
					}
                }
            }
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview(sender);
        }

        public void ShowPreview(object sender)
        {
            var field = (ButtonEdit)sender;
            try
            {
                // The field is rewritten only when the converted text differs from the trimmed
                // input, to avoid raising the change event again for nothing.
                var s = new Block(field.Text).Text(EvaluateText.SyntaxType.Text);
                if (string.Compare(s, field.Text.Trim()) != 0)
                    field.Text = s;

                // Evaluation only checks the expression: success restores the normal colour and
                // any exception turns the text red.
                m_Menu.Evaluate(field.Text);

                field.Properties.Appearance.ForeColor = m_ValidForeColor;
            }
            catch
            {
                field.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        #endregion
        #region File source setup

        private void btnFileSourceSetup_Click(object sender, EventArgs e)
        {
            // The dialog edits m_FileSourceLabels, which Display set from a deep copy, so changes
            // reach the settings only through Save.
            using (var dialog = new FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels))
            {
				dialog.ShowDialog();
            }
		}

		#endregion
		#region Field mapping

        private void lstMapping_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column == colFieldType && e.Node != null)
            {
                var type = e.Node[e.Column] as string;
                // "List" fields get the drop-down lstType editor; every other type gets the
                // read-only txtType editor.
                e.RepositoryItem = "List" == type ? lstType : (RepositoryItem)txtType;
            }
		}

        private void lstMapping_ShownEditor(object sender, EventArgs e)
        {
			var editor = lstMapping.ActiveEditor as ComboBoxEdit;
			if (editor != null)
			{
                editor.Properties.Items.Clear();
                var node = lstMapping.FocusedNode;
                if (null != node)
                {
                    var fieldType = node[colFieldType] as string;
                    if ("List" == fieldType)
                    {
                        // The drop-down is rebuilt on each open: a header followed by the second
                        // element of each allowed value, indented by two spaces.
                        editor.Properties.Items.Add("Valid values:");
                        foreach (var value in ((IndexField) node[colField]).Values)
                        {
                            editor.Properties.Items.Add("  " + value[1]);
                        }
                    }
                }
			}
		}

        private void lstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var node = lstMapping.FocusedNode;
            if (null != node)
            {
                // Picking an entry cancels the edit with Esc, so the list only shows the allowed
                // values and the Type cell keeps its type name.
                SendKeys.Send("{Esc}");
            }
        }

        #endregion
        #region Connection

        private void txtClientSecret_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
	        // The secret is shown in plain text while the button is pressed, and MouseUp masks it
	        // again with '#'.
	        txtClientSecret.Properties.PasswordChar = '\0';
		}

        private void txtClientSecret_Properties_MouseUp(object sender, MouseEventArgs e)
        {
	        txtClientSecret.Properties.PasswordChar = '#';
		}

		private void txtClientSecret_EditValueChanging(object sender, ChangingEventArgs e)
		{
			// This runs only while the show-password button is hidden. Any new value that differs
			// from m_Password makes the button visible, writes the value into the editor and
			// empties m_Password.
			if (!txtClientSecret.Properties.Buttons[1].Visible)
	        {
				if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1)
				{
					e.NewValue = string.Empty;
				}
				if (m_Password != (string)e.NewValue)
				{
					txtClientSecret.Properties.Buttons[1].Visible = true;
					txtClientSecret.Text = (string)e.NewValue;
					m_Password = "";
				}
			}
		}

		private void lstServer_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (var control in new Control[] { lblClientId, txtClientId, lblClientSecret, txtClientSecret, lblRedirectUrl, txtRedirectUrl })
			{
				// The client id, secret and redirect url apply only to On Premise (index 1); for
				// Cloud they stay disabled and Connect uses the built-in values.
				control.Enabled = (1 == lstServer.SelectedIndex);
			}
		}
		#endregion
		#region Debug log

		private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp runs after the click has toggled the box, so the warning is shown when
            // logging has just been turned on.
            if (chkLog.Checked)
            {
                XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
	}
}
