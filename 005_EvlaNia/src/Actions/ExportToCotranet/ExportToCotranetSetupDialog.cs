/*
 * Edits the settings of an export to Cotranet in a modal form, then writes them back into the
 * ExportToCotranetSettings object it was given. The constructor sets up the preview evaluators and
 * calls Display, which copies the settings into the controls. If the settings were saved while
 * connected, a timer runs Connect. A successful Connect reloads folder types and document types
 * through txtFolder_EditValueChanged. Choosing a document type rebuilds the index-field grid in
 * UpdateFieldMapping. Any edit to the URL, user name or password calls Disconnect, which disables
 * the document group and OK until Connect succeeds again; OK runs CheckSettings and then Save.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.ExportToCotranet
{
  public class ExportToCotranetSetupDialog : DevExpress.XtraEditors.XtraForm
  {
    private readonly AppSettings m_AppSettings;
    /// <summary>
    /// Edited in place: Save writes into this same object only after CheckSettings passes, so a
    /// cancelled dialog leaves it as it was.
    /// </summary>
    public readonly ExportToCotranetSettings m_Settings;
    private readonly ServerInfo m_ServerInfo;
    private readonly DateTime m_SetupStart;
    private readonly Field[] m_Fields;
    private FileSourceLabelsSettings m_FileSourceLabels = new();
    /// <summary>
    /// One connector for the whole dialog. Connect reopens it, the browse dialog reuses it, and its
    /// Connected flag decides whether the document controls are enabled.
    /// </summary>
    private readonly CotranetConnector m_Connector = new();
    /// <summary>
    /// Shared by the value grid's popup menu, Normalize/Localize of mapping values and ShowPreview;
    /// its Evaluator is the same preview evaluator as txtTitle and txtDocumentFolder.
    /// </summary>
    private readonly EvaluateMenu m_Menu = new();
    /// <summary>
    /// Remembered folder-type id. It outlives clearing the combo, so a reload can reselect the
    /// matching item by id.
    /// </summary>
    private string m_FolderTypeId;
    private string m_DocumentTypeId;
    /// <summary>
    /// Eighteen powers of two, one for each of the eighteen entries of lstFileSource. CheckList and
    /// ListChecked use it to convert between the FileSource integer and the checked items.
    /// </summary>
    private readonly int[] FileTypes = new int[]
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
      131072
    };
    /// <summary>
    /// Id-to-formula map taken from the last displayed settings. UpdateFieldMapping reads it to
    /// refill the grid, but grid edits are never written back into it.
    /// </summary>
    private IDictionary<string, string[]> m_FieldMapping;
    /// <summary>
    /// Default colour of the value editor, captured in the constructor so ShowPreview can restore
    /// it after showing an invalid formula in red.
    /// </summary>
    private readonly Color m_ValidForeColor;
    private DevExpress.XtraBars.PopupMenu m_PopupMenu;
    private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;
    /// <summary>
    /// The grid editor whose popup menu is open; ApplyMenuOption inserts the chosen text into it.
    /// </summary>
    private DevExpress.XtraEditors.ButtonEdit m_Field;
    private System.ComponentModel.IContainer components;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.XtraBars.BarManager barManagerPopupMenu;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem mnuCopy;
    private DevExpress.XtraBars.BarButtonItem mnuPaste;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
    private DevExpress.XtraBars.PopupMenu popupMenuSettings;
    private System.Windows.Forms.Timer timerLoadConnect;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraEditors.DropDownButton btnSettings;
    private CbGroupControl grpDocuments;
    private Formula txtFileName;
    private DevExpress.XtraEditors.LabelControl lblFileName;
    private DevExpress.XtraEditors.LabelControl lblMapping;
    private DevExpress.XtraTreeList.TreeList lstMapping;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colFieldType;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox txtType;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit txtValue;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lstType;
    private DevExpress.XtraEditors.PictureEdit tipDateFormat;
    private Formula txtDateFormat;
    private DevExpress.XtraEditors.LabelControl lblDateFormat;
    private Formula txtDocumentFolder;
    private DevExpress.XtraEditors.ComboBoxEdit txtFolder;
    private DevExpress.XtraEditors.LabelControl lblDocumentFolder;
    private DevExpress.XtraEditors.LabelControl lblRepository;
    private CbGroupControl grpSettings;
    private DevExpress.XtraEditors.SimpleButton btnFileSourceSetup;
    private DevExpress.XtraEditors.LabelControl lblDescription;
    private DevExpress.XtraEditors.TextEdit txtDescription;
    private DevExpress.XtraEditors.PictureEdit tipDescription;
    private DevExpress.XtraEditors.CheckedComboBoxEdit lstFileSource;
    private DevExpress.XtraEditors.LabelControl lblFileSource;
    private CbGroupControl grpConnection;
    private DevExpress.XtraEditors.SpinEdit txtTimeout;
    private DevExpress.XtraEditors.SimpleButton btnConnect;
    private DevExpress.XtraEditors.CheckEdit chkLog;
    private DevExpress.XtraEditors.LabelControl lblSeconds;
    private DevExpress.XtraEditors.LabelControl lblTimeout;
    private DevExpress.XtraEditors.LabelControl lblDocumentType;
    private DevExpress.XtraEditors.ComboBoxEdit lstDocumentType;
    private DevExpress.XtraEditors.LabelControl lblUrl;
    private DevExpress.XtraEditors.TextEdit txtUrl;
    private DevExpress.XtraEditors.TextEdit txtUserName;
    private DevExpress.XtraEditors.LabelControl lblPassword;
    private DevExpress.XtraEditors.LabelControl lblUserName;
    private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
    /// <summary>
    /// Password as last loaded by Display. txtPassword_EditValueChanging compares against it and
    /// clears it once the user changes the field.
    /// </summary>
    private string m_Password = string.Empty;
    private DevExpress.XtraEditors.SpinEdit txtRetryDelay;
    private DevExpress.XtraEditors.LabelControl lblRetrySeconds;
    private DevExpress.XtraEditors.LabelControl lblRetryDelay;
    private Formula txtTitle;
    private DevExpress.XtraEditors.LabelControl lblTitle;
    private DevExpress.XtraEditors.PictureEdit tipUrl;
    private DevExpress.XtraEditors.LabelControl lblFolderType;
    private DevExpress.XtraEditors.ComboBoxEdit lstFolderType;
    private DevExpress.XtraEditors.PictureEdit topMapping;
    private DevExpress.XtraEditors.PictureEdit tipFileName;
    private DevExpress.XtraEditors.PictureEdit tipTitle;
    private DevExpress.XtraEditors.PictureEdit tipDocumentType;
    private DevExpress.XtraEditors.PictureEdit tipFolderType;
    private DevExpress.XtraEditors.PictureEdit tipDocumentFolder;
    private DevExpress.XtraEditors.PictureEdit tipFileSource;

    private string ServerUrl => txtUrl.Text;
    private string UserName => txtUserName.Text.Trim();
    /// <summary>
    /// UserName and Password are trimmed here and again in CheckConnectionSettings, but ServerUrl
    /// is used as typed.
    /// </summary>
    private string Password => txtPassword.Text.Trim();
    /// <summary>
    /// The spin editors limit the value to whole numbers from 1 to 999, so the conversion from
    /// decimal does not overflow.
    /// </summary>
    private int TimeoutSeconds => Convert.ToInt32(txtTimeout.Value);
    private int RetryDelaySeconds => Convert.ToInt32(txtRetryDelay.Value);

    /// <summary>
    /// Copies every setting into the controls. It also serves paste, so it can run more than once
    /// during the dialog's life.
    /// </summary>
    private void Display(ExportToCotranetSettings settings)
    {
      // The ids are stored before the combos are cleared below, so the next type reload can
      // reselect them.
      m_FolderTypeId = settings.FolderTypeId;
      m_DocumentTypeId = settings.DocumentTypeId;
      txtUrl.Text = settings.Url;
      txtUserName.Text = settings.UserName;
      // Text is set before m_Password, so the changing handler still sees the old stored value
      // while this assignment runs.
      m_Password = txtPassword.Text = settings.Password;
      txtDescription.Text = settings.Description;
      txtTimeout.Value = settings.TimeoutSeconds;
      txtRetryDelay.Value = settings.RetryDelaySeconds;
      chkLog.Checked = settings.Log;
      // Setting txtFolder.Text below raises txtFolder_EditValueChanged, which does nothing until
      // the connector is connected.
      lstFileSource.CheckList(settings.FileSource, FileTypes);
      m_FileSourceLabels = settings.FileSourceLabels.DeepCopy();
      txtFolder.Text = settings.FolderPath;
      txtDocumentFolder.Value = settings.DocumentFolder;
      lstFolderType.SelectedItem = null;
      lstDocumentType.SelectedItem = null;
      txtFileName.Value = settings.FileName;
      m_FieldMapping = settings.FieldMapping;
      txtDateFormat.Value = settings.DateFormat;
      // Pushes the file label and extension derived from the new FileSource into the file-name
      // preview.
      UpdateFileInfo();
      // Connected was saved from btnOK.Enabled. The timer delays the reconnect until the message
      // loop runs, so the constructor itself does no network call.
      if (settings.Connected)
      {
        timerLoadConnect.Start();
      }
    }

    private void timerLoadConnect_Tick(object sender, EventArgs e)
    {
      // Stopped first so the reconnect happens only once.
      timerLoadConnect.Stop();
      Connect();
    }

    private void Save(ExportToCotranetSettings settings)
    {
      settings.Url = ServerUrl;
      settings.UserName = UserName;
      settings.Password = Password;
      // Records whether the dialog was connected, so reopening it reconnects automatically through
      // Display.
      settings.Connected = btnOK.Enabled;
      settings.Description = txtDescription.Text.Trim();
      settings.TimeoutSeconds = TimeoutSeconds;
      settings.RetryDelaySeconds = RetryDelaySeconds;
      settings.Log = chkLog.Checked;
      settings.FileSource = FileSource;
      settings.FileSourceLabels = m_FileSourceLabels;
      settings.FolderPath = txtFolder.Text;
      settings.DocumentFolder = txtDocumentFolder.Value;
      // Empty string when no type is selected, because the combo may be empty after a failed load.
      settings.FolderTypeId = lstFolderType.SelectedItem == null ? string.Empty : (lstFolderType.SelectedItem as Folder).Id;
      settings.FileName = txtFileName.Value;
      settings.DocumentTypeId = lstDocumentType.SelectedItem == null ? string.Empty : (lstDocumentType.SelectedItem as DocumentType).Id;
      settings.FieldMapping = FieldMapping;
      settings.DateFormat = txtDateFormat.Value;
    }

    private int FileSource => lstFileSource.ListChecked(FileTypes);

    /// <summary>
    /// Built from the controls on each read. The title's identifier field comes first, then one
    /// entry per grid row with a non-empty value; Dictionary.Add throws if an id repeats.
    /// </summary>
    private IDictionary<string, string[]> FieldMapping
    {
      get
      {
        Dictionary<string, string[]> fieldMapping = new();
        // The title counts only when UpdateFieldMapping found an identifier field (Tag set) and
        // enabled the editor.
        if (txtTitle.Tag != null && txtTitle.Enabled && !string.IsNullOrEmpty(txtTitle.Text))
        {
          IndexField field = txtTitle.Tag as IndexField;
          fieldMapping.Add(field.Id, txtTitle.Value);
        }
        foreach (TreeListNode node in lstMapping.Nodes)
        {
          string fieldId = (node.GetValue(colField) as IndexField).Id;
          string value = node.GetValue(colValue) as string;
          if (!string.IsNullOrEmpty(value))
          {
            // The grid holds the localized text; Normalize turns it back into the stored form, the
            // reverse of Localize in UpdateFieldMapping.
            string[] text = m_Menu.Normalize(value);
            fieldMapping.Add(fieldId, text);
          }
        }
        return fieldMapping;
      }
    }

    public ExportToCotranetSetupDialog(AppSettings appSettings, ExportToCotranetSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields, bool trace)
    {
      InitializeComponent();
      Opacity = 0;
      m_AppSettings = appSettings;
      m_Settings = settings;
      m_ServerInfo = serverInfo;
      m_SetupStart = DateTime.Now;
      m_Fields = fields;
      m_ValidForeColor = txtValue.Appearance.ForeColor;
      // Evaluators must be in place before Display, because UpdateFileInfo casts
      // txtFileName.Evaluator and would fail on null.
      txtFileName.Evaluator = new EvaluateFileFileNamePreview(txtFileName);
      (txtFileName.Evaluator as EvaluateFileFileNamePreview).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null, 2, "");
      EvaluateDocument evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
      evaluator.Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null, new SeparatePageInfo() { PageIndex = 4, PageSizeCm = new SizeF(21f, 29.7f) });
      // One evaluator serves the folder formula, the title and the grid menu, so all three preview
      // the same sample document.
      txtDocumentFolder.Evaluator = txtTitle.Evaluator = m_Menu.Evaluator = evaluator;
      txtDateFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
      (txtDateFormat.Evaluator as EvaluateExtractDate).Evaluate(654321);
      Display(m_Settings);
      // Display's password assignment can make the reveal button visible, so its visibility is
      // reset here: it shows only if Ctrl and Shift are both held while the dialog opens.
      txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
      txtTitle.Tag = null;
    }

    private void ExportToCotranetSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Only resets the dialog's buttons and group; the connector itself is not closed here.
      Disconnect();
    }

    private void ExportToCotranetSetupDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 600, 750);
    }

    /// <summary>
    /// Reconnects from the current fields and then refreshes the document controls. forceLogin is
    /// true only for the Connect button; the timer reconnect passes false.
    /// </summary>
    private void Connect(bool forceLogin = false)
    {
      using (new WaitCursor(this))
      {
        try
        {
          // Disables OK and the document group first, so they stay disabled if Open throws.
          Disconnect();
          // Trims the user name and password back into their boxes. This raises their change
          // handlers, which call Disconnect again.
          CheckConnectionSettings();
          EvlaNia.DebugInfo.Log log = new(EvlaNia.DebugInfo.Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), "Cotranet");
          m_Connector.Open(m_AppSettings.ModuleLabel, log, ServerUrl, UserName, Password, TimeoutSeconds, RetryDelaySeconds);
          Cursor.Current = Cursors.WaitCursor;
        }
        catch (Exception error)
        {
          // On the automatic reconnect, an error whose message contains "(400)" is not shown; any
          // other error, or any error after the Connect button, is shown.
          if (forceLogin || !error.Message.Contains("(400)"))
          {
            XtraMessageBox.Show(this, error.Message, Text);
          }
        }
        // Cleared in every case; txtFolder_EditValueChanged refills them when connected.
        lstFolderType.Properties.Items.Clear();
        lstDocumentType.Properties.Items.Clear();
        if (!m_Connector.Connected)
        {
          lstFolderType.SelectedItem = null;
          lstDocumentType.SelectedItem = null;
          lstMapping.Nodes.Clear();
        }
        if (m_Connector.Connected)
        {
          // The second path segment is replaced with the root folder's name. For example
          // "/Old/Sub" splits to "", "Old", "Sub" and becomes "/Root/Sub" when the root is named
          // Root.
          string[] folderPath = txtFolder.Text.Split('/');
          if (folderPath.Length >= 2)
          {
            folderPath[1] = CotranetConnector.RootFolder.Name;
            txtFolder.Text = string.Join("/", folderPath);
          }
          // Called directly because the folder text may not have changed, and then the change
          // event would not fire to load the types.
          txtFolder_EditValueChanged();
          AcceptButton = btnOK;
          grpDocuments.Enabled = btnOK.Enabled = true;
          txtDocumentFolder.CursorAtEnd();
        }
        else
        {
          AcceptButton = btnCancel;
          grpDocuments.Enabled = btnOK.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Reloads folder types and document types for the selected folder, then reselects the
    /// remembered ids. Any failure is swallowed, which can leave the lists partly filled.
    /// </summary>
    private void txtFolder_EditValueChanged(object sender = null, EventArgs e = null)
    {
      if (m_Connector.Connected)
      {
        try
        {
          lstFolderType.Properties.Items.Clear();
          lstFolderType.Text = "";
          lstDocumentType.Properties.Items.Clear();
          lstDocumentType.Text = "";
          // With the document list just cleared, this empties the grid and disables the title
          // until a document type is selected again.
          UpdateFieldMapping();
          string folderId = m_Connector.GetFolderId(txtFolder.Text, "");
          Folder[] folderTypes = m_Connector.GetFolderTypes(folderId);
          lstFolderType.Properties.Items.Clear();
          lstFolderType.Properties.Items.AddRange(folderTypes);
          // FirstOrDefault yields null when the remembered id is absent, which leaves nothing
          // selected.
          lstFolderType.SelectedItem = folderTypes.FirstOrDefault(t => t.Id == m_FolderTypeId);
          DocumentType[] documentTypes = m_Connector.GetDocumentTypes(folderId);
          lstDocumentType.Properties.Items.AddRange(documentTypes);
          // Setting SelectedItem raises lstDocumentType_SelectedIndexChanged, which rebuilds the
          // grid for that type.
          lstDocumentType.SelectedItem = documentTypes.FirstOrDefault(t => t.Id == m_DocumentTypeId);
        }
        catch { }
      }
    }

    private void lstFolderType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A null selection, for example from clearing the list, keeps the remembered id so a later
      // reload can restore it.
      if (lstFolderType.SelectedItem != null)
      {
        m_FolderTypeId = (lstFolderType.SelectedItem as Folder).Id;
      }
    }

    private void lstDocumentType_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (lstDocumentType.SelectedItem != null)
        {
          m_DocumentTypeId = (lstDocumentType.SelectedItem as DocumentType).Id;
        }
        UpdateFieldMapping();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Rebuilds the grid from the selected document type's index fields. The identifier field goes
    /// to the title editor instead of a grid row, and values come from m_FieldMapping.
    /// </summary>
    private void UpdateFieldMapping()
    {
      try
      {
        lstMapping.Nodes.Clear();
        lblTitle.Text = "";
        txtTitle.Tag = null;
        txtTitle.Value = new string[0];
        bool titleMandatory = false;
        DocumentType documentType = lstDocumentType.SelectedItem as DocumentType;
        if (documentType != null && !string.IsNullOrEmpty(documentType.Id))
        {
          IList<IndexField> fields = m_Connector.GetIndexFields(documentType.Id);
          foreach (IndexField field in fields)
          {
            // A field already present in the grid is not added a second time.
            if (lstMapping.FindNodeByFieldValue(colField.FieldName, field) == null)
            {
              // The field named as the type's identifier is edited through txtTitle. Its Tag holds
              // the field for FieldMapping and CheckSettings.
              if (documentType.IdentifierFieldId == field.Id)
              {
                lblTitle.Text = field.Name;
                txtTitle.Value = m_FieldMapping.TryGetValue(field.Id, out string[] value) ? value : new string[0];
                txtTitle.Tag = field;
                titleMandatory = true;
              }
              else
              {
                // The cells are field, type and an empty value; the value is filled below when the
                // map has an entry for this id.
                TreeListNode node = lstMapping.AppendNode(new object[] { field, field.Type, "" }, -1);
                foreach (KeyValuePair<string, string[]> mapping in m_FieldMapping)
                {
                  // Ordinal comparison of ids; the first match wins.
                  if (String.Compare(field.Id, mapping.Key) == 0)
                  {
                    node[colValue] = m_Menu.Localize(mapping.Value);
                    break;
                  }
                }
              }
            }
          }
        }
        // The title stays disabled when the type has no identifier field among its index fields.
        lblTitle.Enabled = txtTitle.Enabled = titleMandatory;
      }
      catch (Exception error)
      {
        XtraMessageBox.Show(error.Message, Text);
      }
    }

    /// <summary>
    /// Changes only the dialog's state: it disables the document group and OK, and makes Enter
    /// press Connect (or Cancel if Connect is disabled).
    /// </summary>
    private void Disconnect()
    {
      AcceptButton = btnConnect.Enabled ? btnConnect : (IButtonControl) btnCancel;
      grpDocuments.Enabled = btnOK.Enabled = false;
    }

    private void txtUrl_EditValueChanged(object sender, EventArgs e)
    {
      Disconnect();
    }

    private void txtUserName_EditValueChanged(object sender, EventArgs e)
    {
      Disconnect();
    }

    private void txtPassword_EditValueChanged(object sender, EventArgs e)
    {
      Disconnect();
      // The reveal button shows once the text differs from the stored password, so a stored
      // password is never shown unless Ctrl+Shift was held at opening.
      txtPassword.Properties.Buttons[1].Visible = (m_Password != txtPassword.Text);
      txtPassword.Properties.PasswordChar = '#';
    }

    private void btnConnect_Click(object sender, EventArgs e)
    {
      Connect(true);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Reset first so that a validation failure leaves the dialog open with its message shown.
      DialogResult = DialogResult.None;
      try
      {
        CheckSettings();
        Save(m_Settings);
        DialogResult = DialogResult.OK;
      }
      catch (Exception error)
      {
        XtraMessageBox.Show(this, error.Message, Text);
      }
    }

    /// <summary>
    /// Checks the fields in tab order. The first failure focuses its control and throws, and
    /// btnOK_Click shows the message.
    /// </summary>
    private void CheckSettings()
    {
      CheckConnectionSettings();
      if (0 == FileSource)
      {
        lstFileSource.Focus();
        throw new Exception("Veuillez sélectionner le(s) fichier(s).");
      }
      if (string.IsNullOrEmpty(txtFolder.Text))
      {
        txtFolder.Focus();
        throw new Exception("Veuillez sélectionner un répertoire.");
      }
      Control control = null;
      try
      {
        control = txtDocumentFolder;
        // Reading Value runs the formula's own check. If it throws, focus moves to the folder
        // editor and the same exception is rethrown.
        _ = txtDocumentFolder.Value;
      }
      catch
      {
        control?.Focus();
        throw;
      }
      if (string.Empty == lstDocumentType.Text)
      {
        lstDocumentType.Focus();
        throw new Exception("Veuillez sélectionner un type de document.");
      }
      // Only an identifier field flagged Mandatory requires a title.
      if ((txtTitle.Tag != null) && (txtTitle.Tag as IndexField).Mandatory && string.IsNullOrEmpty(txtTitle.Text))
      {
        txtTitle.Focus();
        throw new Exception("Ce champ est obligatoire.");
      }

      if (string.IsNullOrEmpty(txtFileName.Text))
      {
        txtFileName.Focus();
        throw new Exception("Veuillez indiquer le nom de fichier.");
      }

      // Every mandatory grid field needs a value. The first empty one becomes the focused row, so
      // the user sees which field failed.
      foreach (TreeListNode node in lstMapping.Nodes)
      {
        IndexField field = node.GetValue(colField) as IndexField;
        if (field.Mandatory)
        {
          string value = node.GetValue(colValue) as string;
          if (string.IsNullOrEmpty(value))
          {
            lstMapping.Focus();
            lstMapping.FocusedNode = node;
            throw new Exception("Ce champ est obligatoire.");
          }
        }
      }
    }

    private void CheckConnectionSettings()
    {
      // Writes the trimmed values back into the boxes, so the trimmed user name and password are
      // what the user sees.
      txtUserName.Text = UserName;
      txtPassword.Text = Password;
    }

    private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
    {
      mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExportToCotranetSettings>();
    }

    private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The copy starts from m_Settings and then takes the current control values, so the
      // clipboard holds unsaved edits while m_Settings itself is unchanged.
      ExportToCotranetSettings settingsCopy = m_Settings.DeepCopy();
      try
      {
        Save(settingsCopy);
        ClipBoard.ToClipboard(settingsCopy);
      }
      catch
      {
        XtraMessageBox.Show(this, "La copie dans le presse-papiers a échoué.", Text);
      }
    }

    private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      ExportToCotranetSettings settingsCopy = ClipBoard.FromClipboard<ExportToCotranetSettings>();
      if (settingsCopy != null)
      {
        // The pasted settings go through Display, so a pasted Connected flag also starts the
        // automatic reconnect.
        Display(settingsCopy);
      }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      Process.Start("https://help.example/metaserver/help/export/030-140");
    }

    private void txtFolder_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // Index 1 is the ellipsis button. The combo (0) and glyph (2) buttons are not handled here.
      if (e.Button.Index == 1)
      {
        using BrowseCotranetFolderDialog dlg = new(m_Connector, txtFolder.Text);
        if (DialogResult.OK == dlg.ShowDialog())
        {
          // Changing the text raises txtFolder_EditValueChanged, which reloads the types for the
          // new folder.
          txtFolder.Text = dlg.Folder;
        }
      }
    }

    private void lstFileSource_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
    {
      UpdateFileInfo();
    }

    private void UpdateFileInfo()
    {
      // sourceExtensions is computed but not passed on; both the file extension and the preview
      // suffix get the export extensions.
      GetFileInfo(out string fileLabel, out string sourceExtensions, out string exportExtensions);
      (txtFileName.Evaluator as EvaluateFileFileNamePreview).ImportFileLabel = fileLabel;
      (txtFileName.Evaluator as EvaluateFileFileNamePreview).FileExtension = exportExtensions;
      (txtFileName.Evaluator as EvaluateFileFileNamePreview).PreviewSuffix = exportExtensions;
    }

    /// <summary>
    /// Each set bit of FileSource adds the label at a fixed index and its extensions, skipping
    /// repeats. For example FileSource 16|1024 gives labels Labels[4] and Labels[10] and ".PDF or
    /// .JPG" for both extension outputs; with no bits set all three are empty.
    /// </summary>
    private void GetFileInfo(out string sourceLabel, out string sourceExtensions, out string exportExtensions)
    {
      List<string> labels = new();
      List<string> extensions = new();
      List<string> exports = new();
      if (0 != (FileSource & 1))
      {
        labels.Add(m_FileSourceLabels.Labels[0]);
        if (!extensions.Contains(".XML")) extensions.Add(".XML");
        if (!exports.Contains(".XML")) exports.Add(".XML");
      }
      if (0 != (FileSource & 2))
      {
        labels.Add(m_FileSourceLabels.Labels[1]);
        if (!extensions.Contains(".PDF")) extensions.Add(".PDF");
        if (!exports.Contains(".PDF")) exports.Add(".PDF");
      }
      if (0 != (FileSource & 4))
      {
        labels.Add(m_FileSourceLabels.Labels[2]);
        if (!exports.Contains(".PDF")) exports.Add(".PDF");
      }
      if (0 != (FileSource & 8))
      {
        labels.Add(m_FileSourceLabels.Labels[3]);
        if (!extensions.Contains(".XML")) extensions.Add(".XML");
        if (!exports.Contains(".XML")) exports.Add(".XML");
      }
      if (0 != (FileSource & 512))
      {
        labels.Add(m_FileSourceLabels.Labels[9]);
        if (!extensions.Contains(".TIF")) extensions.Add(".TIF");
        if (!exports.Contains(".TIF")) exports.Add(".TIF");
      }
      if (0 != (FileSource & 4096))
      {
        labels.Add(m_FileSourceLabels.Labels[12]);
        if (!extensions.Contains(".TIF")) extensions.Add(".TIF");
        if (!exports.Contains(".TIF")) exports.Add(".TIF");
      }
      if (0 != (FileSource & 16))
      {
        labels.Add(m_FileSourceLabels.Labels[4]);
        if (!extensions.Contains(".PDF")) extensions.Add(".PDF");
        if (!exports.Contains(".PDF")) exports.Add(".PDF");
      }
      if (0 != (FileSource & 65536))
      {
        labels.Add(m_FileSourceLabels.Labels[16]);
        if (!extensions.Contains(".PDF")) extensions.Add(".PDF");
        if (!exports.Contains(".PDF")) exports.Add(".PDF");
      }
      if (0 != (FileSource & 1024))
      {
        labels.Add(m_FileSourceLabels.Labels[10]);
        if (!extensions.Contains(".JPG")) extensions.Add(".JPG");
        if (!exports.Contains(".JPG")) exports.Add(".JPG");
      }
      if (0 != (FileSource & 16384))
      {
        labels.Add(m_FileSourceLabels.Labels[14]);
        if (!extensions.Contains(".JPG")) extensions.Add(".JPG");
        if (!exports.Contains(".JPG")) exports.Add(".JPG");
      }
      if (0 != (FileSource & 2048))
      {
        labels.Add(m_FileSourceLabels.Labels[11]);
        if (!extensions.Contains(".PNG")) extensions.Add(".PNG");
        if (!exports.Contains(".PNG")) exports.Add(".PNG");
      }
      if (0 != (FileSource & 32768))
      {
        labels.Add(m_FileSourceLabels.Labels[15]);
        if (!extensions.Contains(".PNG")) extensions.Add(".PNG");
        if (!exports.Contains(".PNG")) exports.Add(".PNG");
      }
      if (0 != (FileSource & 32))
      {
        labels.Add(m_FileSourceLabels.Labels[5]);
        if (!exports.Contains(".PDF")) exports.Add(".PDF");
      }
      if (0 != (FileSource & 64))
      {
        labels.Add(m_FileSourceLabels.Labels[6]);
        if (!exports.Contains(".PDF")) exports.Add(".PDF");
      }
      if (0 != (FileSource & 128))
      {
        labels.Add(m_FileSourceLabels.Labels[7]);
        if (!exports.Contains(".EML")) exports.Add(".EML");
      }
      if (0 != (FileSource & 256))
      {
        labels.Add(m_FileSourceLabels.Labels[8]);
        if (!exports.Contains(".MSG")) exports.Add(".MSG");
      }
      if (0 != (FileSource & 8192))
      {
        labels.Add(m_FileSourceLabels.Labels[13]);
        if (!extensions.Contains(".PDF")) extensions.Add(".PDF");
        if (!exports.Contains(".PDF")) exports.Add(".PDF");
      }
      if (0 != (FileSource & 131072))
      {
        labels.Add(m_FileSourceLabels.Labels[17]);
        if (!exports.Contains(".TIF")) exports.Add(".TIF");
      }
      sourceLabel = string.Join(" or ", labels);
      sourceExtensions = string.Join(" or ", extensions);
      exportExtensions = string.Join(" or ", exports);
    }

    private void txtValue_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // Button 0 is the drop-down arrow; the Delete button (1) is not handled here.
      if (e.Button.Index == 0)
      {
        // The menu is rebuilt on every click and then has its captions converted.
        CreatePopupMenu();
        if (null != m_PopupMenu)
        {
          // Remembers the active in-place editor, so the menu click inserts its text there and the
          // menu opens under that editor's right button.
          m_Field = sender as DevExpress.XtraEditors.ButtonEdit;
          Rectangle rc = (m_Field.GetViewInfo() as DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo).RightButtons[0].Bounds;
          m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(rc.X, rc.Bottom)));
        }
      }
    }

    private void CreatePopupMenu()
    {
      m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, new DevExpress.XtraBars.ItemClickEventHandler(menu_Click), new EventHandler(menu_RightClick), out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());
      FilterSyntaxMenu();
    }

    public void menu_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      ApplyMenuOption(e.Item.Tag as EvaluateOption);
    }

    public void menu_RightClick(object sender, EventArgs e)
    {
      ApplyMenuOption((sender as DevExpress.Utils.Menu.DXMenuItem)?.Tag as EvaluateOption);
    }

    /// <summary>
    /// An option without ValueName inserts its Parameters as they are. Otherwise it inserts a
    /// localized reference: for example Tag "X" with Parameters "2" becomes "X,2", and with empty
    /// Parameters just "X".
    /// </summary>
    private void ApplyMenuOption(EvaluateOption option)
    {
      string text = string.IsNullOrEmpty(option.ValueName) ? option.Parameters :
        m_Menu.Localize(new string[] { "", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" });
      // Empty text clears the whole field. Otherwise the text replaces only the current selection.
      if (string.IsNullOrEmpty(text))
        m_Field.Text = string.Empty;
      else
        (m_Field as DevExpress.XtraEditors.TextEdit).SelectedText = new Block(text, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
    }

    private void FilterSyntaxMenu()
    {
      if (null != m_PopupMenu)
      {
        foreach (object itemLink in m_PopupMenu.ItemLinks)
        {
          DevExpress.XtraBars.BarButtonItemLink item = itemLink as DevExpress.XtraBars.BarButtonItemLink;
          if (null != item)
          {
            item.Caption = new Block(item.Caption, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
          }
        }
      }
    }

    private void txtValue_EditValueChanged(object sender, EventArgs e)
    {
      ShowPreview(sender);
    }

    /// <summary>
    /// Normalizes the editor's text through Block and then evaluates it. The text turns red if
    /// evaluation throws and gets its default colour back otherwise.
    /// </summary>
    public void ShowPreview(object sender)
    {
      DevExpress.XtraEditors.ButtonEdit field = sender as DevExpress.XtraEditors.ButtonEdit;
      try
      {
        string text = new Block(field.Text, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
        // The text is written back only when it differs from the trimmed original. The re-raised
        // change event then finds them equal and stops.
        if (string.Compare(text, field.Text.Trim()) != 0)
        {
          field.Text = text;
        }
        m_Menu.Evaluate(field.Text);
        field.Properties.Appearance.ForeColor = m_ValidForeColor;
      }
      catch
      {
        field.Properties.Appearance.ForeColor = Color.Red;
      }
    }

    private void btnFileSourceSetup_Click(object sender, EventArgs e)
    {
      using EvlaNia.Dialogs.FileSourceLabelsDialog dlg = new(m_AppSettings, m_FileSourceLabels);
      // The dialog edits m_FileSourceLabels; the labels are refreshed afterwards whatever the
      // dialog result.
      dlg.ShowDialog();
      UpdateFileInfo();
    }

    private void txtPassword_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // Reveals the text while a button is held; the MouseUp handler masks it again.
      txtPassword.Properties.PasswordChar = '\0';
    }

    private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
    {
      txtPassword.Properties.PasswordChar = '#';
    }

    /// <summary>
    /// Until the reveal button is visible, a stored password cannot be edited in place. Any change
    /// of length other than 1 clears it. For example, with "abc" stored, typing "d" gives "abcd",
    /// which becomes empty; the button then appears and m_Password is cleared.
    /// </summary>
    private void txtPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
      if (!txtPassword.Properties.Buttons[1].Visible)
      {
        if (!string.IsNullOrEmpty(m_Password) && ((string) e.OldValue == m_Password) && (((string) e.NewValue).Length != 1))
        {
          e.NewValue = string.Empty;
        }

        if (m_Password != (string) e.NewValue)
        {
          txtPassword.Properties.Buttons[1].Visible = true;
          txtPassword.Text = (string) e.NewValue;
          m_Password = "";
        }
      }
    }

    private void lstMapping_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
    {
      if (e.Column == colFieldType && e.Node != null)
      {
        string text = e.Node.GetValue(e.Column) as string;
        // Rows whose type is "enum" get the lstType combo; every other row gets the read-only
        // txtType.
        e.RepositoryItem = "enum" != text ? txtType : lstType;
      }
    }

    private void lstMapping_ShownEditor(object sender, EventArgs e)
    {
      if (lstMapping.ActiveEditor is DevExpress.XtraEditors.ComboBoxEdit editor)
      {
        editor.Properties.Items.Clear();
        TreeListNode node = lstMapping.FocusedNode;
        if (node != null)
        {
          object columnValue = node.GetValue(colFieldType);
        }
      }
    }
    private void lstType_SelectedIndexChanged(object sender, EventArgs e)
    {
      TreeListNode node = lstMapping.FocusedNode;
      if (node != null)
      {
        // Sends Escape to close the active cell editor once a value is chosen.
        SendKeys.Send("{Esc}");
      }
    }

    private void chkLog_MouseUp(object sender, MouseEventArgs e)
    {
      // Checked is read after the click has toggled it, so the warning shows only when logging has
      // just been turned on.
      if (chkLog.Checked)
      {
        XtraMessageBox.Show(this, EvlaNia.DebugInfo.Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls. The document group starts disabled, and the retry-delay controls are
    /// hidden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToCotranetSetupDialog));
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
      this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
      this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
      this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
      this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
      this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
      this.timerLoadConnect = new System.Windows.Forms.Timer(this.components);
      this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
      this.grpDocuments = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
      this.tipFileName = new DevExpress.XtraEditors.PictureEdit();
      this.tipTitle = new DevExpress.XtraEditors.PictureEdit();
      this.tipDocumentType = new DevExpress.XtraEditors.PictureEdit();
      this.tipFolderType = new DevExpress.XtraEditors.PictureEdit();
      this.tipDocumentFolder = new DevExpress.XtraEditors.PictureEdit();
      this.lblFolderType = new DevExpress.XtraEditors.LabelControl();
      this.lstFolderType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.txtTitle = new EvlaNia.Controls.Formula();
      this.lblTitle = new DevExpress.XtraEditors.LabelControl();
      this.txtDateFormat = new EvlaNia.Controls.Formula();
      this.lblDateFormat = new DevExpress.XtraEditors.LabelControl();
      this.lblDocumentType = new DevExpress.XtraEditors.LabelControl();
      this.lstDocumentType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.txtFileName = new EvlaNia.Controls.Formula();
      this.lblFileName = new DevExpress.XtraEditors.LabelControl();
      this.lblMapping = new DevExpress.XtraEditors.LabelControl();
      this.lstMapping = new DevExpress.XtraTreeList.TreeList();
      this.colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colFieldType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.txtType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.lstType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.tipDateFormat = new DevExpress.XtraEditors.PictureEdit();
      this.txtDocumentFolder = new EvlaNia.Controls.Formula();
      this.txtFolder = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblDocumentFolder = new DevExpress.XtraEditors.LabelControl();
      this.lblRepository = new DevExpress.XtraEditors.LabelControl();
      this.topMapping = new DevExpress.XtraEditors.PictureEdit();
      this.grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
      this.tipFileSource = new DevExpress.XtraEditors.PictureEdit();
      this.btnFileSourceSetup = new DevExpress.XtraEditors.SimpleButton();
      this.lblDescription = new DevExpress.XtraEditors.LabelControl();
      this.txtDescription = new DevExpress.XtraEditors.TextEdit();
      this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
      this.lstFileSource = new DevExpress.XtraEditors.CheckedComboBoxEdit();
      this.lblFileSource = new DevExpress.XtraEditors.LabelControl();
      this.grpConnection = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
      this.tipUrl = new DevExpress.XtraEditors.PictureEdit();
      this.txtRetryDelay = new DevExpress.XtraEditors.SpinEdit();
      this.lblRetrySeconds = new DevExpress.XtraEditors.LabelControl();
      this.lblRetryDelay = new DevExpress.XtraEditors.LabelControl();
      this.txtPassword = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblUrl = new DevExpress.XtraEditors.LabelControl();
      this.txtUrl = new DevExpress.XtraEditors.TextEdit();
      this.txtUserName = new DevExpress.XtraEditors.TextEdit();
      this.lblPassword = new DevExpress.XtraEditors.LabelControl();
      this.lblUserName = new DevExpress.XtraEditors.LabelControl();
      this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
      this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
      this.chkLog = new DevExpress.XtraEditors.CheckEdit();
      this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
      this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpDocuments)).BeginInit();
      this.grpDocuments.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipFileName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipTitle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDocumentType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipFolderType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDocumentFolder.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstFolderType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstDocumentType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.topMapping.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
      this.grpSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipFileSource.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpConnection)).BeginInit();
      this.grpConnection.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipUrl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRetryDelay.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // toolTipController
      // 
      this.toolTipController.AutoPopDelay = 20000;
      // 
      // barManagerPopupMenu
      // 
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
      this.barManagerPopupMenu.Form = this;
      this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste});
      this.barManagerPopupMenu.MaxItemId = 2;
      this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Manager = this.barManagerPopupMenu;
      this.barDockControlTop.Size = new System.Drawing.Size(614, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 631);
      this.barDockControlBottom.Manager = this.barManagerPopupMenu;
      this.barDockControlBottom.Size = new System.Drawing.Size(614, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Manager = this.barManagerPopupMenu;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 631);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(614, 0);
      this.barDockControlRight.Manager = this.barManagerPopupMenu;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 631);
      // 
      // mnuCopy
      // 
      this.mnuCopy.Caption = "Copier";
      this.mnuCopy.Id = 0;
      this.mnuCopy.Name = "mnuCopy";
      this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
      // 
      // mnuPaste
      // 
      this.mnuPaste.Caption = "Coller";
      this.mnuPaste.Id = 1;
      this.mnuPaste.Name = "mnuPaste";
      this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
      // 
      // toolTipControllerPopupMenu
      // 
      this.toolTipControllerPopupMenu.AutoPopDelay = 30000;
      this.toolTipControllerPopupMenu.KeepWhileHovered = true;
      // 
      // popupMenuSettings
      // 
      this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
      this.popupMenuSettings.Manager = this.barManagerPopupMenu;
      this.popupMenuSettings.Name = "popupMenuSettings";
      this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
      // 
      // timerLoadConnect
      // 
      this.timerLoadConnect.Tick += new System.EventHandler(this.timerLoadConnect_Tick);
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHelp.Location = new System.Drawing.Point(341, 596);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(75, 23);
      this.btnHelp.TabIndex = 4;
      this.btnHelp.Text = "Aide";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(527, 596);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "Annuler";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(434, 596);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 5;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnSettings
      // 
      this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hidden;
      this.btnSettings.DropDownControl = this.popupMenuSettings;
      this.btnSettings.Location = new System.Drawing.Point(12, 596);
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new System.Drawing.Size(90, 23);
      this.btnSettings.TabIndex = 3;
      this.btnSettings.Text = "Paramètres";
      // 
      // grpDocuments
      // 
      this.grpDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpDocuments.Controls.Add(this.tipFileName);
      this.grpDocuments.Controls.Add(this.tipTitle);
      this.grpDocuments.Controls.Add(this.tipDocumentType);
      this.grpDocuments.Controls.Add(this.tipFolderType);
      this.grpDocuments.Controls.Add(this.tipDocumentFolder);
      this.grpDocuments.Controls.Add(this.lblFolderType);
      this.grpDocuments.Controls.Add(this.lstFolderType);
      this.grpDocuments.Controls.Add(this.txtTitle);
      this.grpDocuments.Controls.Add(this.lblTitle);
      this.grpDocuments.Controls.Add(this.txtDateFormat);
      this.grpDocuments.Controls.Add(this.lblDateFormat);
      this.grpDocuments.Controls.Add(this.lblDocumentType);
      this.grpDocuments.Controls.Add(this.lstDocumentType);
      this.grpDocuments.Controls.Add(this.txtFileName);
      this.grpDocuments.Controls.Add(this.lblFileName);
      this.grpDocuments.Controls.Add(this.lblMapping);
      this.grpDocuments.Controls.Add(this.lstMapping);
      this.grpDocuments.Controls.Add(this.tipDateFormat);
      this.grpDocuments.Controls.Add(this.txtDocumentFolder);
      this.grpDocuments.Controls.Add(this.txtFolder);
      this.grpDocuments.Controls.Add(this.lblDocumentFolder);
      this.grpDocuments.Controls.Add(this.lblRepository);
      this.grpDocuments.Controls.Add(this.topMapping);
      this.grpDocuments.Enabled = false;
      this.grpDocuments.Location = new System.Drawing.Point(12, 207);
      this.grpDocuments.Name = "grpDocuments";
      this.grpDocuments.Size = new System.Drawing.Size(590, 377);
      this.grpDocuments.TabIndex = 2;
      this.grpDocuments.Text = "Document";
      // 
      // tipFileName
      // 
      this.tipFileName.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipFileName.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipFileName.Location = new System.Drawing.Point(105, 187);
      this.tipFileName.Name = "tipFileName";
      this.tipFileName.Properties.AllowFocused = false;
      this.tipFileName.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipFileName.Properties.Appearance.Options.UseBackColor = true;
      this.tipFileName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipFileName.Size = new System.Drawing.Size(24, 24);
      toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
      superToolTip1.Items.Add(toolTipItem1);
      this.tipFileName.SuperTip = superToolTip1;
      this.tipFileName.TabIndex = 15;
      this.tipFileName.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // tipTitle
      // 
      this.tipTitle.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipTitle.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipTitle.Location = new System.Drawing.Point(105, 142);
      this.tipTitle.Name = "tipTitle";
      this.tipTitle.Properties.AllowFocused = false;
      this.tipTitle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipTitle.Properties.Appearance.Options.UseBackColor = true;
      this.tipTitle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipTitle.Size = new System.Drawing.Size(24, 24);
      toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
      superToolTip2.Items.Add(toolTipItem2);
      this.tipTitle.SuperTip = superToolTip2;
      this.tipTitle.TabIndex = 12;
      this.tipTitle.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // tipDocumentType
      // 
      this.tipDocumentType.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipDocumentType.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipDocumentType.Location = new System.Drawing.Point(105, 116);
      this.tipDocumentType.Name = "tipDocumentType";
      this.tipDocumentType.Properties.AllowFocused = false;
      this.tipDocumentType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipDocumentType.Properties.Appearance.Options.UseBackColor = true;
      this.tipDocumentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipDocumentType.Size = new System.Drawing.Size(24, 24);
      toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
      superToolTip3.Items.Add(toolTipItem3);
      this.tipDocumentType.SuperTip = superToolTip3;
      this.tipDocumentType.TabIndex = 9;
      this.tipDocumentType.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // tipFolderType
      // 
      this.tipFolderType.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipFolderType.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipFolderType.Location = new System.Drawing.Point(105, 90);
      this.tipFolderType.Name = "tipFolderType";
      this.tipFolderType.Properties.AllowFocused = false;
      this.tipFolderType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipFolderType.Properties.Appearance.Options.UseBackColor = true;
      this.tipFolderType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipFolderType.Size = new System.Drawing.Size(24, 24);
      toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
      superToolTip4.Items.Add(toolTipItem4);
      this.tipFolderType.SuperTip = superToolTip4;
      this.tipFolderType.TabIndex = 6;
      this.tipFolderType.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // tipDocumentFolder
      // 
      this.tipDocumentFolder.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipDocumentFolder.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipDocumentFolder.Location = new System.Drawing.Point(105, 44);
      this.tipDocumentFolder.Name = "tipDocumentFolder";
      this.tipDocumentFolder.Properties.AllowFocused = false;
      this.tipDocumentFolder.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipDocumentFolder.Properties.Appearance.Options.UseBackColor = true;
      this.tipDocumentFolder.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipDocumentFolder.Size = new System.Drawing.Size(24, 24);
      toolTipItem5.Text = "Vous pouvez définir plusieurs niveaux de sous-répertoires à l\'aide de valeurs fix" +
    "es ou de variables.\r\nSéparez les répertoires par un /";
      superToolTip5.Items.Add(toolTipItem5);
      this.tipDocumentFolder.SuperTip = superToolTip5;
      this.tipDocumentFolder.TabIndex = 3;
      this.tipDocumentFolder.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lblFolderType
      // 
      this.lblFolderType.Location = new System.Drawing.Point(9, 95);
      this.lblFolderType.Name = "lblFolderType";
      this.lblFolderType.Size = new System.Drawing.Size(94, 13);
      this.lblFolderType.TabIndex = 5;
      this.lblFolderType.Text = "Type de répertoire:";
      // 
      // lstFolderType
      // 
      this.lstFolderType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstFolderType.Location = new System.Drawing.Point(135, 92);
      this.lstFolderType.Name = "lstFolderType";
      this.lstFolderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstFolderType.Properties.DropDownRows = 15;
      this.lstFolderType.Properties.Sorted = true;
      this.lstFolderType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstFolderType.Size = new System.Drawing.Size(446, 20);
      this.lstFolderType.TabIndex = 7;
      this.lstFolderType.SelectedIndexChanged += new System.EventHandler(this.lstFolderType_SelectedIndexChanged);
      // 
      // txtTitle
      // 
      this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtTitle.Evaluator = null;
      this.txtTitle.Location = new System.Drawing.Point(135, 144);
      this.txtTitle.Manager = this.barManagerPopupMenu;
      this.txtTitle.Name = "txtTitle";
      this.txtTitle.PreviewPrefix = "";
      this.txtTitle.Size = new System.Drawing.Size(446, 41);
      this.txtTitle.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.UnixPath;
      this.txtTitle.TabIndex = 13;
      this.txtTitle.Value = new string[0];
      // 
      // lblTitle
      // 
      this.lblTitle.Location = new System.Drawing.Point(9, 147);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(26, 13);
      this.lblTitle.TabIndex = 11;
      this.lblTitle.Text = "Titre:";
      // 
      // txtDateFormat
      // 
      this.txtDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDateFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.txtDateFormat.Appearance.Options.UseBackColor = true;
      this.txtDateFormat.Evaluator = null;
      this.txtDateFormat.Location = new System.Drawing.Point(135, 347);
      this.txtDateFormat.Manager = this.barManagerPopupMenu;
      this.txtDateFormat.Name = "txtDateFormat";
      this.txtDateFormat.Preview = false;
      this.txtDateFormat.Size = new System.Drawing.Size(446, 20);
      this.txtDateFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
      this.txtDateFormat.TabIndex = 22;
      this.txtDateFormat.Value = new string[0];
      // 
      // lblDateFormat
      // 
      this.lblDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblDateFormat.Location = new System.Drawing.Point(9, 350);
      this.lblDateFormat.Name = "lblDateFormat";
      this.lblDateFormat.Size = new System.Drawing.Size(78, 13);
      this.lblDateFormat.TabIndex = 20;
      this.lblDateFormat.Text = "Format de date:";
      // 
      // lblDocumentType
      // 
      this.lblDocumentType.Location = new System.Drawing.Point(9, 121);
      this.lblDocumentType.Name = "lblDocumentType";
      this.lblDocumentType.Size = new System.Drawing.Size(93, 13);
      this.lblDocumentType.TabIndex = 8;
      this.lblDocumentType.Text = "Type de document:";
      // 
      // lstDocumentType
      // 
      this.lstDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstDocumentType.Location = new System.Drawing.Point(135, 118);
      this.lstDocumentType.Name = "lstDocumentType";
      this.lstDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstDocumentType.Properties.DropDownRows = 15;
      this.lstDocumentType.Properties.Sorted = true;
      this.lstDocumentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstDocumentType.Size = new System.Drawing.Size(446, 20);
      this.lstDocumentType.TabIndex = 10;
      this.lstDocumentType.SelectedIndexChanged += new System.EventHandler(this.lstDocumentType_SelectedIndexChanged);
      // 
      // txtFileName
      // 
      this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFileName.Evaluator = null;
      this.txtFileName.Location = new System.Drawing.Point(135, 189);
      this.txtFileName.Manager = this.barManagerPopupMenu;
      this.txtFileName.Name = "txtFileName";
      this.txtFileName.PreviewPrefix = "";
      this.txtFileName.Size = new System.Drawing.Size(446, 41);
      this.txtFileName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.UnixPath;
      this.txtFileName.TabIndex = 16;
      this.txtFileName.Value = new string[0];
      // 
      // lblFileName
      // 
      this.lblFileName.Location = new System.Drawing.Point(9, 192);
      this.lblFileName.Name = "lblFileName";
      this.lblFileName.Size = new System.Drawing.Size(72, 13);
      this.lblFileName.TabIndex = 14;
      this.lblFileName.Text = "Nom du fichier:";
      // 
      // lblMapping
      // 
      this.lblMapping.Location = new System.Drawing.Point(9, 238);
      this.lblMapping.Name = "lblMapping";
      this.lblMapping.Size = new System.Drawing.Size(42, 13);
      this.lblMapping.TabIndex = 17;
      this.lblMapping.Text = "Champs:";
      // 
      // lstMapping
      // 
      this.lstMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colField,
            this.colFieldType,
            this.colValue});
      this.lstMapping.Cursor = System.Windows.Forms.Cursors.Default;
      this.lstMapping.Location = new System.Drawing.Point(135, 235);
      this.lstMapping.Name = "lstMapping";
      this.lstMapping.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
      this.lstMapping.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
      this.lstMapping.OptionsFind.AllowIncrementalSearch = true;
      this.lstMapping.OptionsMenu.EnableColumnMenu = false;
      this.lstMapping.OptionsNavigation.UseTabKey = false;
      this.lstMapping.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
      this.lstMapping.OptionsView.ShowIndicator = false;
      this.lstMapping.OptionsView.ShowRoot = false;
      this.lstMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtValue,
            this.txtType,
            this.lstType});
      this.lstMapping.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
      this.lstMapping.Size = new System.Drawing.Size(446, 106);
      this.lstMapping.TabIndex = 19;
      this.lstMapping.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.lstMapping_CustomNodeCellEdit);
      this.lstMapping.ShownEditor += new System.EventHandler(this.lstMapping_ShownEditor);
      // 
      // colField
      // 
      this.colField.Caption = "Nom Cotranet";
      this.colField.FieldName = "Cotranet field";
      this.colField.Name = "colField";
      this.colField.OptionsColumn.AllowEdit = false;
      this.colField.OptionsColumn.AllowFocus = false;
      this.colField.OptionsColumn.AllowMove = false;
      this.colField.OptionsColumn.AllowSort = false;
      this.colField.OptionsFilter.AllowFilter = false;
      this.colField.Visible = true;
      this.colField.VisibleIndex = 0;
      this.colField.Width = 180;
      // 
      // colFieldType
      // 
      this.colFieldType.Caption = "Type";
      this.colFieldType.ColumnEdit = this.txtType;
      this.colFieldType.FieldName = "Type";
      this.colFieldType.Name = "colFieldType";
      this.colFieldType.Visible = true;
      this.colFieldType.VisibleIndex = 1;
      this.colFieldType.Width = 109;
      // 
      // txtType
      // 
      this.txtType.AutoHeight = false;
      this.txtType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
      this.txtType.Name = "txtType";
      this.txtType.ReadOnly = true;
      this.txtType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // colValue
      // 
      this.colValue.Caption = "Valeur";
      this.colValue.ColumnEdit = this.txtValue;
      this.colValue.FieldName = "Value";
      this.colValue.Name = "colValue";
      this.colValue.OptionsColumn.AllowMove = false;
      this.colValue.OptionsColumn.AllowSort = false;
      this.colValue.OptionsFilter.AllowFilter = false;
      this.colValue.Visible = true;
      this.colValue.VisibleIndex = 2;
      this.colValue.Width = 180;
      // 
      // txtValue
      // 
      this.txtValue.AutoHeight = false;
      this.txtValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
      this.txtValue.Name = "txtValue";
      this.txtValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_ButtonClick);
      this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
      // 
      // lstType
      // 
      this.lstType.AutoHeight = false;
      this.lstType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstType.DropDownRows = 15;
      this.lstType.Name = "lstType";
      this.lstType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstType.SelectedIndexChanged += new System.EventHandler(this.lstType_SelectedIndexChanged);
      // 
      // tipDateFormat
      // 
      this.tipDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.tipDateFormat.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipDateFormat.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipDateFormat.Location = new System.Drawing.Point(105, 345);
      this.tipDateFormat.Name = "tipDateFormat";
      this.tipDateFormat.Properties.AllowFocused = false;
      this.tipDateFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipDateFormat.Properties.Appearance.Options.UseBackColor = true;
      this.tipDateFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipDateFormat.Size = new System.Drawing.Size(24, 24);
      toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
      superToolTip6.Items.Add(toolTipItem6);
      this.tipDateFormat.SuperTip = superToolTip6;
      this.tipDateFormat.TabIndex = 21;
      this.tipDateFormat.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // txtDocumentFolder
      // 
      this.txtDocumentFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDocumentFolder.Evaluator = null;
      this.txtDocumentFolder.Location = new System.Drawing.Point(135, 46);
      this.txtDocumentFolder.Manager = this.barManagerPopupMenu;
      this.txtDocumentFolder.Name = "txtDocumentFolder";
      this.txtDocumentFolder.PreviewPrefix = "";
      this.txtDocumentFolder.Size = new System.Drawing.Size(446, 41);
      this.txtDocumentFolder.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.UnixPath;
      this.txtDocumentFolder.TabIndex = 4;
      this.txtDocumentFolder.Value = new string[0];
      // 
      // txtFolder
      // 
      this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFolder.Location = new System.Drawing.Point(135, 20);
      this.txtFolder.Name = "txtFolder";
      toolTipItem7.Text = "Browse";
      superToolTip7.Items.Add(toolTipItem7);
      editorButtonImageOptions5.Image = global::EvlaNia.Properties.Resources.EditSetup_14;
      toolTipItem8.Text = "Subfolder Setup";
      superToolTip8.Items.Add(toolTipItem8);
      this.txtFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, superToolTip7, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, superToolTip8, DevExpress.Utils.ToolTipAnchor.Default)});
      this.txtFolder.Properties.DropDownRows = 15;
      this.txtFolder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.txtFolder.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtFolder_Properties_ButtonClick);
      this.txtFolder.Size = new System.Drawing.Size(446, 20);
      this.txtFolder.TabIndex = 1;
      this.txtFolder.EditValueChanged += new System.EventHandler(this.txtFolder_EditValueChanged);
      // 
      // lblDocumentFolder
      // 
      this.lblDocumentFolder.Location = new System.Drawing.Point(9, 49);
      this.lblDocumentFolder.Name = "lblDocumentFolder";
      this.lblDocumentFolder.Size = new System.Drawing.Size(79, 13);
      this.lblDocumentFolder.TabIndex = 2;
      this.lblDocumentFolder.Text = "Sous-répertoire:";
      // 
      // lblRepository
      // 
      this.lblRepository.Location = new System.Drawing.Point(9, 23);
      this.lblRepository.Name = "lblRepository";
      this.lblRepository.Size = new System.Drawing.Size(55, 13);
      this.lblRepository.TabIndex = 0;
      this.lblRepository.Text = "Répertoire:";
      // 
      // topMapping
      // 
      this.topMapping.Cursor = System.Windows.Forms.Cursors.Default;
      this.topMapping.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.topMapping.Location = new System.Drawing.Point(105, 233);
      this.topMapping.Name = "topMapping";
      this.topMapping.Properties.AllowFocused = false;
      this.topMapping.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.topMapping.Properties.Appearance.Options.UseBackColor = true;
      this.topMapping.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.topMapping.Size = new System.Drawing.Size(24, 24);
      toolTipItem9.Text = "Les champs marqués d\'un * sont obligatoires.";
      superToolTip9.Items.Add(toolTipItem9);
      this.topMapping.SuperTip = superToolTip9;
      this.topMapping.TabIndex = 18;
      this.topMapping.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // grpSettings
      // 
      this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpSettings.Controls.Add(this.tipFileSource);
      this.grpSettings.Controls.Add(this.btnFileSourceSetup);
      this.grpSettings.Controls.Add(this.lblDescription);
      this.grpSettings.Controls.Add(this.txtDescription);
      this.grpSettings.Controls.Add(this.tipDescription);
      this.grpSettings.Controls.Add(this.lstFileSource);
      this.grpSettings.Controls.Add(this.lblFileSource);
      this.grpSettings.Location = new System.Drawing.Point(12, 1);
      this.grpSettings.Name = "grpSettings";
      this.grpSettings.Size = new System.Drawing.Size(590, 76);
      this.grpSettings.TabIndex = 0;
      // 
      // tipFileSource
      // 
      this.tipFileSource.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipFileSource.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipFileSource.Location = new System.Drawing.Point(105, 44);
      this.tipFileSource.Name = "tipFileSource";
      this.tipFileSource.Properties.AllowFocused = false;
      this.tipFileSource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipFileSource.Properties.Appearance.Options.UseBackColor = true;
      this.tipFileSource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipFileSource.Size = new System.Drawing.Size(24, 24);
      toolTipItem10.Text = resources.GetString("toolTipItem10.Text");
      superToolTip10.Items.Add(toolTipItem10);
      this.tipFileSource.SuperTip = superToolTip10;
      this.tipFileSource.TabIndex = 4;
      this.tipFileSource.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // btnFileSourceSetup
      // 
      this.btnFileSourceSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFileSourceSetup.Location = new System.Drawing.Point(506, 44);
      this.btnFileSourceSetup.Name = "btnFileSourceSetup";
      this.btnFileSourceSetup.Size = new System.Drawing.Size(75, 23);
      this.btnFileSourceSetup.TabIndex = 5;
      this.btnFileSourceSetup.Text = "Libellés";
      this.btnFileSourceSetup.Click += new System.EventHandler(this.btnFileSourceSetup_Click);
      // 
      // lblDescription
      // 
      this.lblDescription.Location = new System.Drawing.Point(9, 23);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new System.Drawing.Size(57, 13);
      this.lblDescription.TabIndex = 0;
      this.lblDescription.Text = "Description:";
      // 
      // txtDescription
      // 
      this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDescription.Location = new System.Drawing.Point(135, 20);
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.Size = new System.Drawing.Size(446, 20);
      this.txtDescription.TabIndex = 2;
      // 
      // tipDescription
      // 
      this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipDescription.Location = new System.Drawing.Point(105, 18);
      this.tipDescription.Name = "tipDescription";
      this.tipDescription.Properties.AllowFocused = false;
      this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
      this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipDescription.Size = new System.Drawing.Size(24, 24);
      toolTipItem11.Text = "Décrivez ici le but de la règle (facultatif).";
      superToolTip11.Items.Add(toolTipItem11);
      this.tipDescription.SuperTip = superToolTip11;
      this.tipDescription.TabIndex = 1;
      this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lstFileSource
      // 
      this.lstFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstFileSource.EditValue = "";
      this.lstFileSource.Location = new System.Drawing.Point(135, 46);
      this.lstFileSource.Name = "lstFileSource";
      this.lstFileSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstFileSource.Properties.DropDownRows = 20;
      this.lstFileSource.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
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
      this.lstFileSource.Properties.SelectAllItemVisible = false;
      this.lstFileSource.Size = new System.Drawing.Size(357, 20);
      this.lstFileSource.TabIndex = 5;
      this.lstFileSource.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.lstFileSource_Closed);
      // 
      // lblFileSource
      // 
      this.lblFileSource.Location = new System.Drawing.Point(9, 49);
      this.lblFileSource.Name = "lblFileSource";
      this.lblFileSource.Size = new System.Drawing.Size(40, 13);
      this.lblFileSource.TabIndex = 3;
      this.lblFileSource.Text = "Fichiers:";
      // 
      // grpConnection
      // 
      this.grpConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpConnection.Controls.Add(this.tipUrl);
      this.grpConnection.Controls.Add(this.txtRetryDelay);
      this.grpConnection.Controls.Add(this.lblRetrySeconds);
      this.grpConnection.Controls.Add(this.lblRetryDelay);
      this.grpConnection.Controls.Add(this.txtPassword);
      this.grpConnection.Controls.Add(this.lblUrl);
      this.grpConnection.Controls.Add(this.txtUrl);
      this.grpConnection.Controls.Add(this.txtUserName);
      this.grpConnection.Controls.Add(this.lblPassword);
      this.grpConnection.Controls.Add(this.lblUserName);
      this.grpConnection.Controls.Add(this.txtTimeout);
      this.grpConnection.Controls.Add(this.btnConnect);
      this.grpConnection.Controls.Add(this.chkLog);
      this.grpConnection.Controls.Add(this.lblSeconds);
      this.grpConnection.Controls.Add(this.lblTimeout);
      this.grpConnection.Location = new System.Drawing.Point(12, 78);
      this.grpConnection.Name = "grpConnection";
      this.grpConnection.Size = new System.Drawing.Size(590, 128);
      this.grpConnection.TabIndex = 1;
      this.grpConnection.Text = "GED";
      // 
      // tipUrl
      // 
      this.tipUrl.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipUrl.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipUrl.Location = new System.Drawing.Point(105, 18);
      this.tipUrl.Name = "tipUrl";
      this.tipUrl.Properties.AllowFocused = false;
      this.tipUrl.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipUrl.Properties.Appearance.Options.UseBackColor = true;
      this.tipUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipUrl.Size = new System.Drawing.Size(24, 24);
      toolTipItem12.Text = "Vous pouvez trouver l\'Url correcte dans le \"A propos\" de votre solution Cotranet" +
    ", à côté du libellé \"Url Api Rest\".";
      superToolTip12.Items.Add(toolTipItem12);
      this.tipUrl.SuperTip = superToolTip12;
      this.tipUrl.TabIndex = 1;
      this.tipUrl.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // txtRetryDelay
      // 
      this.txtRetryDelay.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.txtRetryDelay.Location = new System.Drawing.Point(135, 124);
      this.txtRetryDelay.Name = "txtRetryDelay";
      this.txtRetryDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.txtRetryDelay.Properties.MaskSettings.Set("mask", "##0");
      this.txtRetryDelay.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
      this.txtRetryDelay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.txtRetryDelay.Size = new System.Drawing.Size(75, 20);
      this.txtRetryDelay.TabIndex = 13;
      this.txtRetryDelay.Visible = false;
      // 
      // lblRetrySeconds
      // 
      this.lblRetrySeconds.Location = new System.Drawing.Point(191, 127);
      this.lblRetrySeconds.Name = "lblRetrySeconds";
      this.lblRetrySeconds.Size = new System.Drawing.Size(39, 13);
      this.lblRetrySeconds.TabIndex = 14;
      this.lblRetrySeconds.Text = "seconds";
      this.lblRetrySeconds.Visible = false;
      // 
      // lblRetryDelay
      // 
      this.lblRetryDelay.Location = new System.Drawing.Point(9, 127);
      this.lblRetryDelay.Name = "lblRetryDelay";
      this.lblRetryDelay.Size = new System.Drawing.Size(60, 13);
      this.lblRetryDelay.TabIndex = 12;
      this.lblRetryDelay.Text = "Retry delay:";
      this.lblRetryDelay.Visible = false;
      // 
      // txtPassword
      // 
      this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtPassword.Location = new System.Drawing.Point(135, 72);
      this.txtPassword.Name = "txtPassword";
      editorButtonImageOptions7.Image = global::EvlaNia.Properties.Resources.PasswordView_14;
      toolTipItem13.Text = "Show password";
      superToolTip13.Items.Add(toolTipItem13);
      this.txtPassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, superToolTip13, DevExpress.Utils.ToolTipAnchor.Default)});
      this.txtPassword.Properties.DropDownRows = 15;
      this.txtPassword.Properties.PasswordChar = '#';
      this.txtPassword.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPassword_Properties_ButtonPressed);
      this.txtPassword.Properties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPassword_Properties_MouseUp);
      this.txtPassword.Size = new System.Drawing.Size(446, 20);
      this.txtPassword.TabIndex = 6;
      this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
      this.txtPassword.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPassword_EditValueChanging);
      // 
      // lblUrl
      // 
      this.lblUrl.Location = new System.Drawing.Point(9, 23);
      this.lblUrl.Name = "lblUrl";
      this.lblUrl.Size = new System.Drawing.Size(17, 13);
      this.lblUrl.TabIndex = 0;
      this.lblUrl.Text = "Url:";
      // 
      // txtUrl
      // 
      this.txtUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUrl.Location = new System.Drawing.Point(135, 20);
      this.txtUrl.Name = "txtUrl";
      this.txtUrl.Size = new System.Drawing.Size(446, 20);
      this.txtUrl.TabIndex = 2;
      this.txtUrl.EditValueChanged += new System.EventHandler(this.txtUrl_EditValueChanged);
      // 
      // txtUserName
      // 
      this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUserName.Location = new System.Drawing.Point(135, 46);
      this.txtUserName.Name = "txtUserName";
      this.txtUserName.Size = new System.Drawing.Size(446, 20);
      this.txtUserName.TabIndex = 4;
      this.txtUserName.EditValueChanged += new System.EventHandler(this.txtUserName_EditValueChanged);
      // 
      // lblPassword
      // 
      this.lblPassword.Location = new System.Drawing.Point(9, 75);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(68, 13);
      this.lblPassword.TabIndex = 5;
      this.lblPassword.Text = "Mot de passe:";
      // 
      // lblUserName
      // 
      this.lblUserName.Location = new System.Drawing.Point(9, 49);
      this.lblUserName.Name = "lblUserName";
      this.lblUserName.Size = new System.Drawing.Size(83, 13);
      this.lblUserName.TabIndex = 3;
      this.lblUserName.Text = "Nom d\'utilisateur:";
      // 
      // txtTimeout
      // 
      this.txtTimeout.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.txtTimeout.Location = new System.Drawing.Point(135, 98);
      this.txtTimeout.Name = "txtTimeout";
      this.txtTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.txtTimeout.Properties.MaskSettings.Set("mask", "##0");
      this.txtTimeout.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
      this.txtTimeout.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.txtTimeout.Size = new System.Drawing.Size(75, 20);
      this.txtTimeout.TabIndex = 8;
      // 
      // btnConnect
      // 
      this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnConnect.Location = new System.Drawing.Point(506, 96);
      this.btnConnect.Name = "btnConnect";
      this.btnConnect.Size = new System.Drawing.Size(75, 23);
      this.btnConnect.TabIndex = 11;
      this.btnConnect.Text = "Connexion";
      this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
      // 
      // chkLog
      // 
      this.chkLog.Location = new System.Drawing.Point(360, 98);
      this.chkLog.Name = "chkLog";
      this.chkLog.Properties.Caption = "Journal";
      this.chkLog.Size = new System.Drawing.Size(64, 19);
      this.chkLog.TabIndex = 10;
      this.chkLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkLog_MouseUp);
      // 
      // lblSeconds
      // 
      this.lblSeconds.Location = new System.Drawing.Point(216, 101);
      this.lblSeconds.Name = "lblSeconds";
      this.lblSeconds.Size = new System.Drawing.Size(45, 13);
      this.lblSeconds.TabIndex = 9;
      this.lblSeconds.Text = "secondes";
      // 
      // lblTimeout
      // 
      this.lblTimeout.Location = new System.Drawing.Point(9, 101);
      this.lblTimeout.Name = "lblTimeout";
      this.lblTimeout.Size = new System.Drawing.Size(42, 13);
      this.lblTimeout.TabIndex = 7;
      this.lblTimeout.Text = "Timeout:";
      // 
      // ExportToCotranetSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(614, 631);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnSettings);
      this.Controls.Add(this.grpDocuments);
      this.Controls.Add(this.grpSettings);
      this.Controls.Add(this.grpConnection);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ExportToCotranetSetupDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Exporter vers Cotranet - Configuration";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExportToCotranetSetupDialog_FormClosed);
      this.Load += new System.EventHandler(this.ExportToCotranetSetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpDocuments)).EndInit();
      this.grpDocuments.ResumeLayout(false);
      this.grpDocuments.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipFileName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipTitle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDocumentType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipFolderType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDocumentFolder.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstFolderType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstDocumentType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDateFormat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.topMapping.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
      this.grpSettings.ResumeLayout(false);
      this.grpSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipFileSource.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpConnection)).EndInit();
      this.grpConnection.ResumeLayout(false);
      this.grpConnection.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipUrl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRetryDelay.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
