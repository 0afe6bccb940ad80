/*
 * Builds the setup dialog for an export action that sends a configured list of HTTP requests, and
 * lets the user try those requests against a real file from a per-workflow test folder. Display
 * copies an ExportToRestApiSettings into the controls and working fields, and Save writes the
 * dialog state back into any settings object. OK saves into the caller's object, while editing,
 * testing and copying first save into a temporary one. Before a request is set up or sent,
 * Document() builds a test WfDocument from the selected file and SelectedFile wraps its first disk
 * file. SendRequest adds each response to the history list, whose selection drives the header,
 * cookie and body views. JSON and XML bodies also feed mapped values back into field values, which
 * the next Document() call puts into the document.
 */
namespace EvlaNia.Actions.ExportToRestApi {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Diagnostics;
  using System.Drawing;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.Net;
  using System.Windows.Forms;
  using System.Xml.Linq;
  using System.Xml.XPath;
  using DevExpress.Utils;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using Newtonsoft.Json.Linq;
  using DevExpress.XtraTreeList.Nodes;
  using DevExpress.XtraTreeList.Columns;
  using DevExpress.XtraTab;
  using RaltaVik;
  using RaltaVik.Extensions;
  using EvlaNia.Actions.ExportToFolder.Formatter;
  using EvlaNia.Controls;
  using EvlaNia.DebugInfo;
  using EvlaNia.Document;
  using EvlaNia.Dialogs;
  using EvlaNia.Environment;
  using EvlaNia.Evaluate;
  using EvlaNia.Evaluate.Values;
  using EvlaNia.MetaServer;
  using EvlaNia.PdfLib.Exceptions;
  using EvlaNia.Properties;
  using EvlaNia.Actions.ExportToRestApi.Dialogs;
  using DevExpress.XtraTreeList;

  public class ExportToRestApiSetupDialog:XtraForm {
    /// <summary>
    /// This is only a file name. The constructor joins it to the module's temp browse directory to
    /// form m_ProcessedFileName, the path Document() passes to PdfTempFile and SetDiskDocument.
    /// </summary>
    private const string ProcessedFileName="Vrs.pdf";

    private readonly AppSettings m_AppSettings;
    private readonly ExportToRestApiSettings m_Settings;
    private readonly ServerInfo m_ServerInfo;
    private readonly Guid m_WorkflowId;
    private readonly string m_WorkflowName;
    private readonly string[] m_Passwords;
    private readonly int m_FitTypes;
    private readonly string m_PageSize;
    private readonly int m_JpegQuality;
    private readonly Fields m_Fields;
    private bool m_Changed;
    private readonly TestFolderSettings m_TestFolder;
    private readonly string m_Caption;
    /// <summary>
    /// Set once per Display and written into every saved settings object. It is the key for the
    /// stored OAuth2 user info in OAuth2Dialog and SendRequest.
    /// </summary>
    private Guid m_InstanceId;
    /// <summary>
    /// Holds one value per item of lstFileSource, 18 each, in the same order. CheckList and
    /// ListChecked use it to convert between the stored FileSource int and the checked items, and 0
    /// means nothing is checked.
    /// </summary>
    private readonly int[] FileTypes = new int[]{ 0x0010, 0x0200, 0x0400, 0x0800, 0x100000, 0x200000, 0x0020, 0x0040, 0x0080, 0x0100, 0x10000, 0x1000, 0x4000, 0x8000, 0x400000, 0x1000000, 0x2000, 0x20000 };
    /// <summary>
    /// The fields from here to m_SmallSize are filled in the Load handler from the designer
    /// geometry, and ResizeRibbon reads them. m_SmallOffset stays null until Load, and ResizeRibbon
    /// uses that null to do nothing before then.
    /// </summary>
    private int m_LargeSmallDifference;
    private int m_LineEndRight;
    private int[] m_LineTop;
    private int[] m_SmallOffset;
    private Size[] m_SmallSize;
    private readonly FileBrowser m_Browser;
    private readonly string m_ModuleTempDirectory;
    private readonly string m_ProcessedFileName;
    /// <summary>
    /// This is the request most recently passed to SendRequest. FormatJson and FormatXml read its
    /// ResponseMapping, so the mappings applied always belong to the last request sent, not to the
    /// history entry being shown.
    /// </summary>
    private RequestSettings m_RequestSettings;
    private RequestResponse m_RequestResponse = new RequestResponse();
    /// <summary>
    /// Starts false, which matches the small navigation layout the designer creates, so
    /// ResizeRibbon only rearranges when the large layout is first needed.
    /// </summary>
    private bool m_LargeDocumentButtons;
    private bool m_LargePageButtons;
    /// <summary>
    /// These three working objects are replaced in Display with the results of DeepCopy, and Save
    /// assigns them back. The caller's settings only receive them when OK runs Save(m_Settings).
    /// </summary>
    private ExporterFieldsSettings m_ExporterSettings = new ExporterFieldsSettings();

    private FileSourceLabelsSettings m_FileSourceLabels = new FileSourceLabelsSettings();
    private OAuth2Settings m_OAuth2Settings = new OAuth2Settings();

    /*****************************************************************************/
    // Window Controls

    private IContainer components;
    private SimpleButton btnOK;
    private ToolTipController toolTipControllerPopupMenu;
    private BarManager barManagerPopupMenu;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private SimpleButton btnHelp;
    private SimpleButton btnCancel;
    private SplitContainerControl splitResult;
    private PictureEdit tipDescription;
    private TextEdit txtDescription;
    private LabelControl lblDescription;
    private SimpleButton btnExportFields;
    private SimpleButton btnOAuth2Login;
    private VerticalLine lineExport;
    private LabelControl grpExport;
    private VerticalLine verticalLine5;
    private EvlaNia.Controls.CbGroupControl.CbGroupControl grpResult;
    private DropDownButton btnSettings;
    private PopupMenu popupMenuSettings;
    private BarButtonItem mnuCopy;
    private BarButtonItem mnuPaste;
    private PopupMenu popupMenuHistory;
    private SimpleButton btnFileSourceSetup;
    private CheckedComboBoxEdit lstFileSource;
    private LabelControl lblFileSource;
    private EvlaNia.Controls.CbGroupControl.CbGroupControl grpHttpRequests;
    private SimpleButton btnRequestEdit;
    private SimpleButton btnRequestTestSelected;
    private SimpleButton btnRequestDelete;
    private SimpleButton btnRequestMoveUp;
    private SimpleButton btnRequestMoveDown;
    private SimpleButton btnRequestDuplicate;
    private TreeList lstRequests;
    private TreeListColumn colNumber;
    private TreeListColumn colEnabled;
    private RepositoryItemCheckEdit chkEnabled;
    private TreeListColumn colMethod;
    private TreeListColumn colDescription;
    private TreeListColumn colSettings;
    private TreeListColumn colSetup;
    private RepositoryItemButtonEdit btnEditSetup;
    private VerticalLine verticalLine3;
    private SimpleButton btnRequestAdd;
    private BarButtonItem popTestSelected;
    private BarDockControl barDockControl1;
    private BarDockControl barDockControl2;
    private BarDockControl barDockControl3;
    private BarDockControl barDockControl4;
    private XtraTabControl tabResultSettings;
    private XtraTabPage tabResultBody;
    private XtraTabPage tabResultHeaders;
    private TreeList lstResultHeaders;
    private TreeListColumn colHeaderNumber;
    private TreeListColumn colHeader;
    private TreeListColumn colHeaderValue;
    private XtraTabPage tabResultCookies;
    private TreeList lstResultCookies;
    private TreeListColumn colCookieNumber;
    private TreeListColumn colCookie;
    private TreeListColumn colCookieValue;
    private RepositoryItemCheckEdit repositoryItemCheckEdit2;
    private RepositoryItemButtonEdit repositoryItemButtonEdit2;
    private CheckEdit chkStopOnError;
    private ComboBoxEdit lstHistory;
    private PopupMenu popupMenuRightClick;
    private LabelControl lblFile;
    private TextEdit txtSize;
    private TextEdit txtTime;
    private TextEdit txtStatus;
    private SimpleButton btnTest;
    private LabelControl grpTest;
    private CheckEdit chkLog;
    private LabelControl lblResultFormat;
    private ComboBoxEdit lstResultFormat;
    private XtraTabControl tabResult;
    private XtraTabPage tabResultRaw;
    private MemoEdit txtResult;
    private XtraTabPage tabResultTree;
    private TreeList lstResultTree;
    private TreeListColumn colTreeProperty;
    private TreeListColumn colTreeValue;
    private TreeListColumn colTreePath;
    private LabelControl lblHistory;
    private SimpleButton btnDocumentFirstLarge;
    private SimpleButton btnDocumentPreviousLarge;
    private VerticalLine lineDocumentStart;
    private VerticalLine lineDocumentLarge;
    private PopupControlContainer lstMruContainer;
    private ListBoxControl lstMru;
    private DropDownButton btnDirectory;
    private SimpleButton btnDocumentFirst;
    private SimpleButton btnDocumentLast;
    private SimpleButton btnDocumentPrevious;
    private SimpleButton btnDocumentNext;
    private SimpleButton btnDocumentGoTo;
    private VerticalLine lineDocumentSmall;
    private LabelControl grpDocument;
    private ComboBoxEdit lstFile;
    private XtraTabPage tabResultHtml;
    private HtmlContentControl lstResultHtml;
    private MemoEdit txtResultHtmlBorder;

    /*****************************************************************************/
    // Constructor

    public ExportToRestApiSetupDialog(AppSettings appSettings, ExportToRestApiSettings settings, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields) {
      // Every later step reads or sizes designer controls, so InitializeComponent must run first.
      InitializeComponent();

      base.Opacity=0;
      // tabResult's headers are hidden because lstResultFormat_SelectedIndexChanged chooses the
      // page in code.
      var tabs = new[]{tabResult};
      foreach (var tab in tabs) {
        tab.ShowTabHeader=DefaultBoolean.False;
        tab.LookAndFeel.Style=DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
        tab.LookAndFeel.UseDefaultLookAndFeel=false;
      }

      // Position this window over the none visible one because the latest DevXpress controls move when shown directly over a parent control
      lstResultHtml.Location=new Point(txtResultHtmlBorder.Left+1, txtResultHtmlBorder.Top+1);
      // The HTML view is two pixels smaller than the border box in each direction and offset by
      // one, so the box's one-pixel edge stays visible. For example, a 357x229 border gives a
      // 355x227 view at (1,1).
      lstResultHtml.Size=new Size(txtResultHtmlBorder.Width-2, txtResultHtmlBorder.Height-2);

      m_Changed=false;

      // Align first fields
      int width;
      // The width runs from lstFile's left edge to the Labels button's right edge. With designer
      // values that is 350+81-105 = 326, and the description box gets the same width so both
      // fields end in line.
      lstFile.Width=width=btnFileSourceSetup.Right-lstFile.Left;
      txtDescription.Width=width;

      // For example, action number "3" and label "Send" give "3 Send - Setup". SelectDirectory
      // later appends the folder. The Layout handler also treats a non-empty m_Caption as the sign
      // that construction got this far.
      m_Caption=actionNumber+" "+settings.Label+" - Setup";

      // Bind to objects
      m_AppSettings=appSettings;
      m_Settings=settings;

      // The server info is fetched again from the server by the passed object's Url rather than
      // used as passed.
      m_ServerInfo=Server.ServerInfo(serverInfo.Url);
      m_Browser=new FileBrowser(m_AppSettings.ModuleLabel);
      // The browse directory is the module's special temp directory for "MS_" plus the module
      // label, with "Xtr\Browse" appended. It is created up front because the processed temp file
      // is written there.
      m_ModuleTempDirectory=Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_"+m_AppSettings.ModuleLabel, ""), "Xtr", "Browse");
      Utilities.CreateDirectory(m_ModuleTempDirectory);
      m_ProcessedFileName=Path.Combine(m_ModuleTempDirectory, ProcessedFileName);

      m_WorkflowId=workflowId;
      m_WorkflowName=workflowName;
      m_Passwords=passwords;
      m_FitTypes=fitTypes;
      m_PageSize=pageSize;
      m_JpegQuality=jpegQuality;
      m_Fields=fields;
      m_Browser=new FileBrowser(m_AppSettings.ModuleLabel);

      // Test folder state is kept per workflow. Directories[0] is the current folder, and File is
      // the last selected file, which SelectDirectory tries to reselect.
      m_TestFolder=appSettings.TestFolder(workflowId);

      Mru.Initialize(btnDirectory, m_TestFolder.Directories);

      // Display fills the settings controls first. SelectDirectory then loads the file list, and
      // this indexing requires Directories to hold at least one entry.
      Display(m_Settings);
      SelectDirectory(m_TestFolder.Directories[0]);
    }

    /*****************************************************************************/
    // Settings

    private void Display(ExportToRestApiSettings settings) {
      // An empty instance id gets a new Guid here, once, so the OAuth2 login and every save use the
      // same id.
      m_InstanceId=Guid.Empty.Equals(settings.InstanceId) ? Guid.NewGuid() : settings.InstanceId;
      txtDescription.Text=settings.Description;
      lstFileSource.CheckList(settings.FileSource, FileTypes);
      // From here the dialog edits the objects that DeepCopy returns, and Cancel leaves
      // m_Settings' own references untouched.
      m_FileSourceLabels=settings.FileSourceLabels.DeepCopy();
      m_OAuth2Settings=settings.OAuth2Settings.DeepCopy();
      m_ExporterSettings=settings.ExporterSettings.DeepCopy();
      chkStopOnError.Checked=settings.StopOnError;
      chkLog.Checked=settings.Log;
      Display(settings.Requests);
    }

    /// <summary>
    /// Rebuilds the request list in the given order, one root node per request, each from DeepCopy.
    /// BeginUnboundLoad and EndUnboundLoad batch the appends. The focus handler is called directly
    /// so the Edit button matches the rebuilt list.
    /// </summary>
    private void Display(RequestSettings[] requests) {
      lstRequests.Nodes.Clear();
      lstRequests.BeginUnboundLoad();
      foreach (var request in requests) {
        AppendNewRequest(request.DeepCopy());
      }
      lstRequests.EndUnboundLoad();
      lstRequests_FocusedNodeChanged();
    }

    /// <summary>
    /// Besides OK, this also takes snapshots of the current state into throwaway settings for
    /// Document, AddRequest, request editing, SendRequest and Copy, so those see unsaved edits.
    /// </summary>
    private void Save(ExportToRestApiSettings settings) {
      // A pasted configuration keeps this dialog's id, so it stays linked to this instance's stored
      // OAuth2 user info.
      settings.InstanceId=m_InstanceId;
      settings.Description=txtDescription.Text.Trim();
      settings.FileSource=FileSource;
      settings.FileSourceLabels=m_FileSourceLabels;
      settings.OAuth2Settings=m_OAuth2Settings;
      settings.ExporterSettings=m_ExporterSettings;
      // The colDescription cell holds each RequestSettings object itself, as UpdateRequest stores
      // it, so the saved array follows the rows' current order after moves and deletes.
      settings.Requests=lstRequests.Nodes.Select(node => node[colDescription] as RequestSettings).ToArray();
      settings.StopOnError=chkStopOnError.Checked;
      settings.Log=chkLog.Checked;
    }

    /// <summary>
    /// A value of 0 means no item is checked, which CheckSettings rejects.
    /// </summary>
    private int FileSource {
      get {
        return lstFileSource.ListChecked(FileTypes);
      }
    }

    /*****************************************************************************/
    // Events

    private void ExportToRestApiSetupDialog_Load(object sender, EventArgs e) {
      // Measured from the designer layout: 321-209 = 112 between the two guide lines. lineExport's
      // right edge is 380+7 = 387. m_LineTop is {3, 28, 53}, and the small offsets from
      // lineDocumentStart's right edge (86) are 87-86 = 1 and 158-86 = 72.
      m_LargeSmallDifference=lineDocumentLarge.Left-lineDocumentSmall.Left;
      m_LineEndRight=lineExport.Right;
      m_LineTop=new[]{btnDocumentPrevious.Top, btnDocumentNext.Top, btnDocumentGoTo.Top};
      m_SmallOffset=new[]{btnDocumentPrevious.Left-lineDocumentStart.Right, btnDocumentFirst.Left-lineDocumentStart.Right};
      m_SmallSize=new[]{btnDocumentPrevious.Size, btnDocumentFirst.Size};

      // The saved splitter position is read before AllowResize and applied after it, so the stored
      // position wins over whatever the window resize leaves.
      int splitResultDefault=m_AppSettings.WindowSettings(Name).ReadInt32("SplitterResult", splitResult.SplitterPosition);

      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);

      splitResult.SplitterPosition=splitResultDefault;
    }

    /// <summary>
    /// Browsing starts in the current folder. An empty or null result is ignored by
    /// SelectDirectory's guard.
    /// </summary>
    private void btnDirectory_Click(object sender, EventArgs e) {
      SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0], ""));
    }

    /// <summary>
    /// Switches the test folder. It updates the caption and MRU list, repaints, refills lstFile,
    /// and then selects a file, which opens it through lstFile_SelectedIndexChanged. When the
    /// folder is missing or has no files, it clears the selection and disables navigation instead.
    /// </summary>
    private void SelectDirectory(string directory) {
      if (string.IsNullOrEmpty(directory)) {
        return;
      }

      Text=string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);

      // The MRU list returned by Mru.Refresh replaces the stored one.
      m_TestFolder.Directories=Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);

      this.Update();

      lstFile.Properties.Items.Clear();
      bool selectFirst=true;
      if (Directory.Exists(directory)) {
        Utilities.ListFiles(lstFile, 0, directory, 1+directory.Length);
        if (0<lstFile.Properties.Items.Count) {
          NumberedFileName fileName=null;
          int defaultIndex=-1;
          string selectedFileName=m_TestFolder.File;
          selectFirst=false;
          // Resetting to -1 first means the selection below is a change, so it raises
          // lstFile_SelectedIndexChanged even when the same index is picked again.
          lstFile.SelectedIndex=-1;
          // The saved file wins if present, compared case-insensitively. Otherwise the first name
          // without a backslash is chosen, and failing that, item 0. For example, with
          // "sub\a.pdf", "b.pdf", "c.pdf" and no saved match, defaultIndex becomes 1 and "b.pdf"
          // is selected.
          for (int i=0; i<lstFile.Properties.Items.Count; i++) {
            var item=(NumberedFileName)lstFile.Properties.Items[i];
            if (string.Compare(item.FullFileName, selectedFileName, StringComparison.CurrentCultureIgnoreCase)==0) {
              fileName=item;
              break;
            } else if (-1==item.FileName.IndexOf('\\')&&-1==defaultIndex) {
              defaultIndex=i;
            }
          }

          if (null==fileName) {
            lstFile.SelectedIndex=0<=defaultIndex ? defaultIndex : 0;
          } else {
            lstFile.SelectedItem=fileName;
          }
        }
      }
      // This runs when the folder does not exist or lists no files. The browser is closed so no
      // earlier file stays open.
      if (selectFirst) {
        // Select default
        m_TestFolder.File=string.Empty;
        lstFile.SelectedIndex=-1;

        btnDocumentFirst.Enabled=btnDocumentPrevious.Enabled=btnDocumentNext.Enabled=btnDocumentLast.Enabled=btnDocumentGoTo.Enabled=false;
        grpDocument.Text="Document";
        m_Browser.Close();
      }
    }

    private void btnDocumentFirst_Click(object sender, EventArgs e) {
      SetDocument(0);
    }

    private void btnDocumentPrevious_Click(object sender, EventArgs e) {
      SetDocument(lstFile.SelectedIndex-1);
    }

    private void btnDocumentNext_Click(object sender, EventArgs e) {
      SetDocument(lstFile.SelectedIndex+1);
    }

    private void btnDocumentLast_Click(object sender, EventArgs e) {
      SetDocument(lstFile.Properties.Items.Count-1);
    }

    private void btnDocumentGoTo_Click(object sender, EventArgs e) {
      GotoDocument();
    }

    /// <summary>
    /// Out-of-range indexes are ignored, so Previous on item 0 (-1) and Next on the last item do
    /// nothing. Setting the index raises the change handler, which does the loading.
    /// </summary>
    private void SetDocument(int documentIndex) {
      if (0<=documentIndex&&documentIndex<lstFile.Properties.Items.Count) {
        lstFile.SelectedIndex=documentIndex;
      }
    }

    /// <summary>
    /// The header shows the 1-based position, for example "Document 3 / 10" for index 2 of 10. The
    /// file is reopened only when it differs, case-insensitively, from the one the browser holds.
    /// </summary>
    private void lstFile_SelectedIndexChanged(object sender, EventArgs e) {
      lstFile.Update();
      if (null==lstFile.SelectedItem) {
        return;
      }
      string fileName=((NumberedFileName)lstFile.SelectedItem).FullFileName;
      grpDocument.Text=string.Format("Document {0} / {1}", 1+lstFile.SelectedIndex, lstFile.Properties.Items.Count);
      if (string.Compare(fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase)!=0) {
        m_TestFolder.File=fileName;
        // With 10 items at index 0, First and Previous are disabled while Next and Last are
        // enabled. Go To needs at least two files.
        btnDocumentFirst.Enabled=btnDocumentPrevious.Enabled=(0<lstFile.SelectedIndex);
        btnDocumentNext.Enabled=btnDocumentLast.Enabled=(lstFile.Properties.Items.Count>lstFile.SelectedIndex+1);
        btnDocumentGoTo.Enabled=(1<lstFile.Properties.Items.Count);
        // Open errors are shown rather than thrown, so a bad file leaves the dialog usable. An
        // InvalidPasswordException gets an extra hint about where passwords are entered.
        try {
          m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
        } catch (Exception ex) {
          string message=ex.Message;
          if (ex is InvalidPasswordException) {
            message+="\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
          }
          XtraMessageBox.Show(this, message, Text);
        }
      }
    }

    /// <summary>
    /// DialogResult is reset to None first, so a failed check or save keeps the dialog open. Only a
    /// complete save closes it with OK.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e) {
      DialogResult=DialogResult.None;
      try {
        CheckSettings();
        Save(m_Settings);
        DialogResult=DialogResult.OK;
      } catch (Exception ex) {
        XtraMessageBox.Show(this, ex.Message, Text);
      }
    }

    /// <summary>
    /// The only check is that at least one file source is chosen. The control gets focus before the
    /// throw so the caller's message points at it.
    /// </summary>
    private void CheckSettings() {
      if (0==FileSource) {
        lstFileSource.Focus();
        throw new Exception("Please select a File source.");
      }
    }

    /// <summary>
    /// Button 0 is the combo arrow and button 1 the ellipsis, in the order the designer adds them.
    /// </summary>
    private void lstFile_Properties_ButtonClick(object sender, ButtonPressedEventArgs e) {
      if (1==e.Button.Index) {
        GotoDocument();
      }
    }

    /// <summary>
    /// Needs a selected file. The dialog's answer is joined to Directories[0] and matched
    /// case-insensitively against FullFileName. If nothing matches, the selection stays as it was.
    /// </summary>
    private void GotoDocument() {
      if (0<lstFile.Properties.Items.Count&&-1!=lstFile.SelectedIndex) {
        using (var dialog=new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName)) {
          if (DialogResult.OK==dialog.ShowDialog()) {
            foreach (NumberedFileName item in lstFile.Properties.Items) {
              if (string.Compare(Path.Combine(m_TestFolder.Directories[0], dialog.FileName), item.FullFileName, StringComparison.CurrentCultureIgnoreCase)==0) {
                lstFile.SelectedItem=item;
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// The dialog receives the working m_FileSourceLabels object that Save writes back, and its
    /// result is not inspected.
    /// </summary>
    private void btnFileSourceSetup_Click(object sender, EventArgs e) {
      using (var dialog=new FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels)) {
        dialog.ShowDialog();
      }
    }

    private void splitResult_SplitterMoved(object sender, EventArgs e) {
      SaveWindowSettings();
      ResizeRibbon();
    }

    /// <summary>
    /// Layouts raised inside InitializeComponent come before m_Caption is set, and m_AppSettings is
    /// not assigned yet then either, so saving is skipped.
    /// </summary>
    private void ExportToRestApiSetupDialog_Layout(object sender, LayoutEventArgs e) {
      if (!string.IsNullOrEmpty(m_Caption)) {
        SaveWindowSettings();
      }
    }

    /// <summary>
    /// Every call writes the splitter position and serializes the whole AppSettings object.
    /// </summary>
    private void SaveWindowSettings() {
      m_AppSettings.WindowSettings(Name).Write("SplitterResult", splitResult.SplitterPosition);
      m_AppSettings.Serialize();
    }

    private void btnHelp_Click(object sender, EventArgs e) {
      Process.Start("https://www.dorrenia.com/metaserver/help/export/030-150");
    }

    // OAuth2

    private void btnOAuth2Login_Click(object sender, EventArgs e) {
      // The same m_InstanceId is the key SendRequest uses for Server.UserInfo, so tokens from this
      // login are the ones the tests refresh and use.
      using (var dialog=new OAuth2Dialog(m_AppSettings, m_ServerInfo, m_InstanceId, m_OAuth2Settings)) {
        dialog.ShowDialog();
      }
    }

    // Fields

    private void btnExportFields_Click(object sender, EventArgs e) {
      using (var dialog=new ExporterFieldsDialog(m_AppSettings, m_ExporterSettings, m_ServerInfo, m_Fields)) {
        // After OK, each default field whose Id is missing is appended. For example, fields {A,B}
        // with defaults {B,C} become {A,B,C}.
        if (DialogResult.OK==dialog.ShowDialog()) {
          List<Field> exporterFields=new List<Field>(m_ExporterSettings.ExporterFields);
          foreach (Field defaultField in ExporterFieldsSettings.DefaultFields) {
            if (exporterFields.All(f => f.Id!=defaultField.Id)) {
              exporterFields.Add(defaultField);
              m_ExporterSettings.ExporterFields=exporterFields.ToArray();
            }
          }
        }
      }
    }

    // Requests

    private void btnRequestAdd_Click(object sender, EventArgs e) {
      try {
        if (string.IsNullOrWhiteSpace(lstFile.Text)) {
          lstFile.Focus();
          throw new FileNotFoundException("This field is required");
        }
        FileInfo fileInfo=new FileInfo(m_TestFolder.File);
        if (!fileInfo.Exists) {
          lstFile.Focus();
          throw new FileNotFoundException("File not found");
        }
        AddRequest(new RequestSettings());
      } catch (Exception exception) {
        XtraMessageBox.Show(this, exception.Message, Text);
      }
    }

    /// <summary>
    /// The sender is the row's in-place check editor. Its state is copied onto the RequestSettings
    /// stored in the focused row, which Save later reads.
    /// </summary>
    private void chkEnabled_CheckedChanged(object sender, EventArgs e) {
      if (HasFocusedLine()) {
        m_Changed=true;
        var requestSettings=lstRequests.FocusedNode[colDescription] as RequestSettings;
        if (null!=requestSettings) {
          requestSettings.Enabled=(CheckState.Checked==((CheckEdit)sender).CheckState);
        }
      }
    }

    /// <summary>
    /// With one selected row, a copy of the focused request goes through AddRequest, so its setup
    /// dialog opens first. With several, the copies are inserted together after the last selected
    /// row and the list is rebuilt without any setup dialog.
    /// </summary>
    private void btnRequestDuplicate_Click(object sender, EventArgs e) {
      var count=lstRequests.Selection.Count;
      if (0!=count) {
        if (1==count) {
          if (HasFocusedLine()) {
            var request=lstRequests.FocusedNode[colDescription] as RequestSettings;
            request=request.DeepCopy();
            AddRequest(request);
          }
        } else {
          // For example, with rows A B C D E and B and D selected, D is the last node. The loop
          // below ends with beforeLastNode = A B C D and afterLastNode = E, so the rebuilt list is
          // A B C D B' D' E, with the copies selected at rows 4 and 5.
          var nodes=lstRequests.Selection.OrderBy(node => lstRequests.GetVisibleIndexByNode(node)).ToArray();
          var lastNode=nodes[nodes.Length-1];
          List<RequestSettings> beforeLastNode=new List<RequestSettings>();
          List<RequestSettings> afterLastNode=new List<RequestSettings>();
          foreach (TreeListNode node in lstRequests.Nodes) {
            afterLastNode.Add(node[colDescription] as RequestSettings);
            if (node==lastNode) {
              beforeLastNode=afterLastNode;
              afterLastNode=new List<RequestSettings>();
            }
          }
          var selectedStartIndex=beforeLastNode.Count;
          var selectedRequests=nodes.Select(node => (node[colDescription] as RequestSettings).DeepCopy()).ToArray();
          beforeLastNode.AddRange(selectedRequests);
          beforeLastNode.AddRange(afterLastNode);
          m_Changed=true;
          Display(beforeLastNode.ToArray());
          // Row 0 is deselected so that only the new copies stay selected.
          lstRequests.Nodes[0].Selected=false;
          for (int i=0; i<nodes.Length; i++) {
            lstRequests.Nodes[selectedStartIndex+i].Selected=true;
          }
          lstRequests.FocusedNode=lstRequests.Nodes[selectedStartIndex];
          MakeFocusedLineVisible();
          lstRequests.Focus();
          SaveWindowSettings();
        }
      }
    }

    private void btnEditSetup_ButtonClick(object sender, ButtonPressedEventArgs e) {
      btnRequestEdit.PerformClick();
    }

    /// <summary>
    /// The row's 1-based number is passed to Setup as its label, along with a snapshot of the
    /// current dialog state. The row is refreshed only when Setup returns true. Errors, including a
    /// missing file source from Document(), are shown rather than thrown.
    /// </summary>
    private void btnRequestEdit_Click(object sender, EventArgs e) {
      if (HasFocusedLine()) {
        var requestSettings=lstRequests.FocusedNode[colDescription] as RequestSettings;
        int ruleNumber=lstRequests.GetVisibleIndexByNode(lstRequests.FocusedNode);
        ExportToRestApiSettings settings=new ExportToRestApiSettings();
        Save(settings);
        try {
          WfDocument document=Document();
          if (requestSettings.Setup(m_AppSettings, this, Convert.ToString(ruleNumber+1), m_ServerInfo, document, SelectedFile(document), settings, m_ExporterSettings, m_Fields)) {
            UpdateRequest(lstRequests.FocusedNode, requestSettings, m_Fields);
          }
        } catch (Exception exception) {
          exception.Show(Text);
        }
      }
    }

    /// <summary>
    /// Builds the test document that request setup and sending need. It checks the file source
    /// first so nothing is built without one. It then reopens the test file, prepares the processed
    /// temp file, selects the exported files, names them, and copies every field's current Value
    /// into the document.
    /// </summary>
    private WfDocument Document() {
      CheckSettings();
      var settings=new ExportToRestApiSettings();
      Save(settings);

      // base
      var document=new WfDocument(DateTime.Now) {
        WorkflowDefinition=new WorkflowDefinition(m_WorkflowName) {
          Fields=m_Fields.AllFields
        },
        Validated=new Validated() {
          UserName=MsEnvironment.UserName,
          ComputerName=MsEnvironment.ComputerName
        },
        JpegQuality=m_JpegQuality,
      };

      // Source Document
      string modulesTempRoot=MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_"+m_AppSettings.ModuleLabel, "");
      // The folder name comes from the document Id formatted with an invariant timestamp pattern,
      // under the module temp root's "Xtr" folder.
      Utilities.CreateDirectory(Path.Combine(modulesTempRoot, "Xtr", document.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture)));
      m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
      string path=Path.GetDirectoryName(m_Browser.FileName);
      string workflowTempFile=string.Empty;
      m_Browser.PdfTempFile(m_ModuleTempDirectory, m_ProcessedFileName);
      // No workflow temp file is used, so an empty string is passed.
      document.SetDiskDocument(path, workflowTempFile, Path.GetFileName(m_Browser.FileName), m_ProcessedFileName);
      document.FileFormat=m_Browser.FileFormat;
      document.PdfFormat=m_Browser.PdfFormat;

      string extDir=Path.GetDirectoryName(m_ProcessedFileName);

      // Load selected files
      var selectedFiles=new DocumentSelection(document, "", "", "", extDir).SelectedFiles(settings.FileSource, settings.FileSourceLabels);

      // Evaluate exported file names
      EvaluateFileNames(document, selectedFiles);

      // Fields
      foreach (var field in m_Fields.AllFields) {
        // Values written by the response mappings in FormatJson and FormatXml land in field.Value,
        // so the next document built here carries them into later requests.
        document.SetFieldValue(field.Id, new FieldValue(new EvlaNia.Text.Block(field.Value, null)));
      }

      return document;
    }

    /// <summary>
    /// Gives each selected file a unique export path. For each file it evaluates the name with
    /// counter 1, 2, 3 and so on until the result is unused, compared case-insensitively. An empty
    /// result, or any evaluation error, becomes "Invalid export file name." with the cause as the
    /// inner exception.
    /// </summary>
    private void EvaluateFileNames(WfDocument document, IEnumerable<SelectedFile> selectedFiles) {
      var evaluateFileName=new EvaluateFileFileName(new[]{"", "SoFN", "", "FTEx"}, EvaluateText.SyntaxType.UnixPath);
      var exportedFileNames=new List<string>();
      foreach (var file in selectedFiles) {

        // Evaluate file name and find a name that will not replace another
        string previousExportedFileName=string.Empty;
        for (int unusedNumber=1; ; unusedNumber++) {

          string exportedFileName;
          try {
            // Backslashes become slashes and outer slashes are trimmed. For example, "\out\a.pdf"
            // becomes "out/a.pdf", which splits below into directory "out", name "a" and extension
            // ".pdf".
            exportedFileName=evaluateFileName.Evaluate(m_ServerInfo, document, file, unusedNumber, file.MimeTypeExtension).Text(evaluateFileName.Syntax, "", "", " ").Replace('\\', '/').Trim('/');
            if (string.IsNullOrEmpty(exportedFileName)) {
              throw new Exception("No export file name defined.");
            }
          } catch (Exception exception) {
            throw new Exception("Invalid export file name.", exception);
          }

          if (!exportedFileNames.Contains(exportedFileName, StringComparer.CurrentCultureIgnoreCase)) {
            file.ExportDirectory=Path.GetDirectoryName(exportedFileName);
            file.ExportFileName=Path.GetFileNameWithoutExtension(exportedFileName);
            file.ExportExtension=Path.GetExtension(exportedFileName);

            // accept name
            exportedFileNames.Add(exportedFileName);
            break;
          } else if (previousExportedFileName==exportedFileName) {
            // Do not loop infinitely
            throw new Exception("Trying to export multiple files with the same name: "+exportedFileName);
          } else {
            previousExportedFileName=exportedFileName;
          }
        }
      }
    }

    /// <summary>
    /// Nodes are removed in visible order. MakeFocusedLineVisible then scrolls to whatever row gets
    /// focus and refreshes the Edit button.
    /// </summary>
    private void btnRequestDelete_Click(object sender, EventArgs e) {
      if (0!=lstRequests.Selection.Count) {
        var nodes=lstRequests.Selection.OrderBy(node => lstRequests.GetVisibleIndexByNode(node)).ToArray();
        m_Changed=true;
        foreach (var node in nodes) {
          lstRequests.Nodes.Remove(node);
        }
        MakeFocusedLineVisible();
      }
    }

    /// <summary>
    /// The selected rows are gathered into one block that starts one row above the first of them,
    /// clamped at 0. For example, with A B C D E and C and E selected, the block starts at 1 and
    /// the result is A C E B D. The block's first row gets focus.
    /// </summary>
    private void btnRequestMoveUp_Click(object sender, EventArgs e) {
      if (0!=lstRequests.Selection.Count) {
        var nodes=lstRequests.Selection.OrderBy(node => lstRequests.GetVisibleIndexByNode(node)).ToArray();
        int rootIndex=Math.Max(lstRequests.GetVisibleIndexByNode(nodes[0])-1, 0);
        int index=rootIndex;
        foreach (var node in nodes) {
          if (index!=lstRequests.GetNodeIndex(node)) {
            m_Changed=true;
            lstRequests.SetNodeIndex(node, index);
          }
          index++;
        }
        if (m_Changed) {
          lstRequests.FocusedNode=lstRequests.Nodes[rootIndex];
          MakeFocusedLineVisible();
          lstRequests.Focus();
        }
      }
    }

    /// <summary>
    /// Works from the bottom up. For example, with A B C D E and A and C selected, C goes to index
    /// 3 (A B D C E) and A to index 2 (B D A C E). The loop ends with index 1, so Nodes[2], which
    /// is A, gets focus.
    /// </summary>
    private void btnRequestMoveDown_Click(object sender, EventArgs e) {
      if (0!=lstRequests.Selection.Count) {
        var nodes=lstRequests.Selection.OrderByDescending(node => lstRequests.GetVisibleIndexByNode(node)).ToArray();
        int index=Math.Min(lstRequests.GetVisibleIndexByNode(nodes[0])+1, lstRequests.Nodes.Count-1);
        foreach (var node in nodes) {
          if (index!=lstRequests.GetNodeIndex(node)) {
            m_Changed=true;
            lstRequests.SetNodeIndex(node, index);
          }
          index--;
        }
        if (m_Changed) {
          lstRequests.FocusedNode=lstRequests.Nodes[index+1];
          MakeFocusedLineVisible();
          lstRequests.Focus();
        }
      }
    }

    /// <summary>
    /// True only when a row is focused and its colDescription cell holds a value. That value is the
    /// RequestSettings the edit and toggle handlers read.
    /// </summary>
    private bool HasFocusedLine() {
      return (null!=lstRequests.FocusedNode?[colDescription]);
    }

    /// <summary>
    /// Duplicate, Delete, Move Up, Move Down and Test Selected all work on the selection, so they
    /// need at least one selected row.
    /// </summary>
    private void lstRequests_SelectionChanged(object sender, EventArgs e) {
      foreach (var button in new[]{btnRequestDuplicate, btnRequestDelete, btnRequestMoveUp, btnRequestMoveDown, btnRequestTestSelected}) {
        button.Enabled=(0!=lstRequests.Selection.Count);
      }

    }

    /// <summary>
    /// The parameters are optional so Display and MakeFocusedLineVisible can call this directly to
    /// sync the Edit button.
    /// </summary>
    private void lstRequests_FocusedNodeChanged(object sender=null, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e=null) {
      btnRequestEdit.Enabled=HasFocusedLine();
    }

    /// <summary>
    /// Saves the window settings and builds the test document before the setup dialog opens. Errors
    /// from Document() propagate to the caller. The request is inserted only when Setup returns
    /// true, so a cancelled setup adds nothing.
    /// </summary>
    private void AddRequest(RequestSettings request) {
      var settings=new ExportToRestApiSettings();
      Save(settings);
      SaveWindowSettings();
      Cursor.Current=Cursors.WaitCursor;
      var document=Document();
      if (request.Setup(m_AppSettings, this, "", m_ServerInfo, document, SelectedFile(document), settings, m_ExporterSettings, m_Fields)) {
        InsertNewRequest(request);
      }
    }

    /// <summary>
    /// The new row goes just below the focused row, or to the top when nothing is focused. For
    /// example, with focus on index 2 of 5, it lands at index 3.
    /// </summary>
    private void InsertNewRequest(RequestSettings newRequest) {
      m_Changed=true;
      int newIndex=(null==lstRequests.FocusedNode) ? 0 : 1+lstRequests.Nodes.IndexOf(lstRequests.FocusedNode);
      var newNode=AppendNewRequest(newRequest);
      lstRequests.SetFocusedNode(newNode);
      lstRequests.SetNodeIndex(lstRequests.FocusedNode, newIndex);
      MakeFocusedLineVisible();
    }

    /// <summary>
    /// Appends at root level (null parent, -1 image index) and fills the cells through
    /// UpdateRequest.
    /// </summary>
    private TreeListNode AppendNewRequest(RequestSettings request) {
      var node=lstRequests.AppendNode(null, -1);
      UpdateRequest(node, request, m_Fields);
      return node;
    }

    /// <summary>
    /// colDescription stores the RequestSettings object itself, and every other part of the dialog
    /// reads it back from there. The Settings column gets a summary built against the workflow's
    /// fields.
    /// </summary>
    private void UpdateRequest(TreeListNode node, RequestSettings request, Fields fields) {
      node[colEnabled]=request.Enabled;
      node[colDescription]=request;
      node[colMethod]=request.Method;
      node[colSettings]=request.Settings(fields.AllFields);
    }

    /// <summary>
    /// Only a plain right-click on a cell, with no modifier keys and the list in its regular state,
    /// moves focus to that row and opens the Copy/Paste menu.
    /// </summary>
    private void lstRequests_MouseUp(object sender, MouseEventArgs e) {
      var list=(TreeList)sender;
      if (MouseButtons.Right==e.Button&&Keys.None==ModifierKeys&&TreeListState.Regular==list.State) {
        var info=list.CalcHitInfo(e.Location);
        if (DevExpress.XtraTreeList.HitInfoType.Cell==info.HitInfoType) {
          list.FocusedNode=info.Node;
          popupMenuRightClick.ShowPopup(Cursor.Position);
        }
      }
    }

    /// <summary>
    /// Sends every enabled request in row order. The loop stops at the first failure only when Stop
    /// On Error is checked, and Update repaints between requests so each result shows as it
    /// arrives.
    /// </summary>
    private void btnTest_Click(object sender, EventArgs e) {
      foreach (var node in lstRequests.Nodes) {
        var requestSettings=(node as DevExpress.XtraTreeList.Nodes.TreeListNode)[colDescription] as RequestSettings;
        if (null!=requestSettings&&requestSettings.Enabled) {
          if (!SendRequest(requestSettings)&&chkStopOnError.Checked) {
            break;
          }
          this.Update();
        }
      }
    }

    private void btnRequestTestSelected_Click(object sender, EventArgs e) {
      var requestSettings=lstRequests.FocusedNode[colDescription] as RequestSettings;
      SendRequest(requestSettings);
    }

    /// <summary>
    /// Snapshots the dialog state and builds the test document. It evaluates the request body with
    /// the exporter fields, gets an OAuth2 token when a provider is set, and sends the request
    /// without a worker thread. It returns the response's success flag, or false after any
    /// exception.
    /// </summary>
    private bool SendRequest(RequestSettings settings) {
      using (new WaitCursor(this)) {
        // Non-threaded
        var exportToRestApiSettings=new ExportToRestApiSettings();
        Save(exportToRestApiSettings);
        m_RequestSettings=settings;
        try {
          var debugLog=new Log(Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), "RestApi");
          var document=Document();
          var requestBody=new EvaluateRequest(m_AppSettings, m_Fields.AllFields, null);
          requestBody.Evaluate("", m_ServerInfo, document, SelectedFile(document), m_ExporterSettings.ExporterFields);

          // Refresh access tokens if necessary
          string accessToken="";
          if (!string.IsNullOrEmpty(m_OAuth2Settings.Provider)) {
            // The stored user info is keyed by "RestApi" and this dialog's instance id. It is
            // saved back only when RefreshTokens reports a refresh, and the current access token
            // is used either way.
            var user=RestUser.FromBytes(Server.UserInfo(m_ServerInfo.Url, "RestApi", exportToRestApiSettings.InstanceId.ToString(), 0));
            if (RestConnector.RefreshTokens(m_OAuth2Settings, user, debugLog)) {
              Server.SaveUserInfo(m_ServerInfo.Url, "RestApi", exportToRestApiSettings.InstanceId.ToString(), user.ToBytes(), 0);
            }
            accessToken=user.AccessToken;
          }

          var response=HttpWrapper.SendRequest(settings, accessToken, requestBody, SelectedFile(document), debugLog, -1);
          m_RequestResponse=response;
          // The newest response is added and selected, so it is shown right away.
          // Selecting it triggers the display.
          var history=new RequestHistory() { Description=settings.Description, Response=response};
          lstHistory.Properties.Items.Insert(0, history);
          lstHistory.SelectedItem=history;

          return response.IsSuccess;
        } catch (Exception exception) {
          // On failure an empty response replaces the last one, so the status, time and size boxes
          // are cleared.
          m_RequestResponse=new RequestResponse();
          Display(m_RequestResponse);
          exception.Show(Text);
        }
      }
      return false;
    }

    /// <summary>
    /// Wraps the document's first disk file, so Document() must have run first. The export name is
    /// the import name, and SelectedFileName is the file the browser has open.
    /// </summary>
    private SelectedFile SelectedFile(WfDocument document) {
      var file=new SelectedFile(document.DiskDocument.DiskFiles[0], Path.GetDirectoryName(m_Browser.FileName), "");
      file.ExportDirectory=file.ImportDir;
      file.ExportFileName=file.ImportFileName;
      file.ExportExtension=file.ImportExtension;
      file.SelectedFileName=m_Browser.FileName;
      return file;
    }

    /// <summary>
    /// The format is reset to -1 before Display sets it from the response. This makes the
    /// assignment a change, so the body is re-rendered even when the new entry uses the same
    /// format. The header and cookie lists are cleared here because Display only appends.
    /// </summary>
    private void lstHistory_SelectedIndexChanged(object sender, EventArgs e) {
      lstResultFormat.SelectedIndex=-1;
      lstResultHeaders.Nodes.Clear();
      lstResultCookies.Nodes.Clear();
      if (-1!=lstHistory.SelectedIndex) {
        var hist=(RequestHistory)lstHistory.SelectedItem;
        Display(hist.Response);
      }
    }

    /// <summary>
    /// Setting the format index triggers lstResultFormat_SelectedIndexChanged, which renders the
    /// body. Each header and cookie row gets a null first cell, and the row number for it is
    /// supplied when drawn.
    /// </summary>
    private void Display(RequestResponse response) {
      lstResultFormat.SelectedIndex=(int)response.DisplayFormat;

      foreach (var kvp in response.Headers) {
        lstResultHeaders.AppendNode(new object[]{null, kvp.Key, kvp.Value}, -1);
      }
      foreach (var kvp in response.Cookies) {
        lstResultCookies.AppendNode(new object[]{null, kvp.Key, kvp.Value}, -1);
      }

      txtStatus.Text=response.Status;
      txtTime.Text=response.Time;
      txtSize.Text=response.Size;
    }

    /// <summary>
    /// The successful body is shown, or the error message otherwise. The chosen format is stored on
    /// the response, so selecting that history entry later shows it the same way. An exception
    /// during rendering falls back to the raw text.
    /// </summary>
    private void lstResultFormat_SelectedIndexChanged(object sender, EventArgs e) {
      lstResultTree.Nodes.Clear();
      var response=((RequestHistory)lstHistory.SelectedItem).Response;
      var raw=response.IsSuccess ? response.Body : response.ErrorMessage;
      // Change selected format
      if (-1!=lstResultFormat.SelectedIndex) {
        response.DisplayFormat=(DisplayFormatType)lstResultFormat.SelectedIndex;
      }
      try {
        // Cases 0 to 3 follow the item order Raw, JSON, XML, HTML. Index -1 renders nothing.
        switch (lstResultFormat.SelectedIndex) {
        case 0:
          tabResult.SelectedTabPage=tabResultRaw;
          txtResult.Text=raw;
          break;
        case 1:
          tabResult.SelectedTabPage=tabResultTree;
          FormatJson(raw);
          break;
        case 2:
          tabResult.SelectedTabPage=tabResultTree;
          FormatXml(raw);
          break;
        case 3:
          tabResult.SelectedTabPage=tabResultHtml;
          FormatHtml(raw);
          break;
        }
      } catch {
        tabResult.SelectedTabPage=tabResultRaw;
        txtResult.Text=raw;
      }
    }

    /// <summary>
    /// Fills the tree, then applies the request's response mappings. Each mapping value is a tree
    /// path such as "\a\b[0]", which becomes "$.a.b[0]" for SelectToken. Exporter fields are
    /// searched before workflow fields. Parse errors are swallowed, and because JObject.Parse is
    /// used, mappings only run when the root is an object.
    /// </summary>
    private void FormatJson(string raw) {
      lstResultTree.Nodes.Clear();
      if (!string.IsNullOrWhiteSpace(raw)) {
        try {
          FillTreeJson(lstResultTree, JToken.Parse(raw));
          lstResultTree.ExpandAll();

          // Best effort
          JToken root=JObject.Parse(raw);
          foreach (var kvp in m_RequestSettings.ResponseMapping) {
            string jsonPath=kvp.Value;
            if (!string.IsNullOrWhiteSpace(jsonPath)) {
              var field=m_ExporterSettings.ExporterFields.FirstOrDefault(fld => fld.Id==kvp.Key)??m_Fields.AllFields.FirstOrDefault(fld => fld.Id==kvp.Key);
              var jToken=root.SelectToken("$"+jsonPath.Replace('\\', '.'));
              if (null!=field&&null!=jToken) {
                field.Value=jToken.ToString();
              }
            }
          }
        } catch {
        }
      }
    }
    /// <summary>
    /// Builds one node per property or array element, storing the path in the third cell. For
    /// example, {"a":[1,2]} gives node "a" with path "\a" and children "0" and "1" with paths
    /// "\a[0]" and "\a[1]". Only the first 10 elements of an array are shown. Scalar array elements
    /// are written by the default case onto their index node.
    /// </summary>
    private void FillTreeJson(TreeList list, JToken token, TreeListNode parentNode=null, string path="") {
      switch (token.Type) {
        case JTokenType.Object:
          foreach (var property in ((JObject)token).Properties()) {
            string propertyPath=path+'\\'+property.Name;
            var node=list.AppendNode(new object[]{property.Name, "", propertyPath}, parentNode?.Id??-1);
            if (JTokenType.Object==property.Value.Type||JTokenType.Array==property.Value.Type) {
              FillTreeJson(list, property.Value, node, propertyPath);
            } else {
              string value=property.Value.ToString();
              node[colTreeValue]=value;
            }
          }
          break;
        case JTokenType.Array:
          var array=(JArray)token;
          for (int i=0; i<array.Count; i++) {
            if (10<=i) {
              break;
            }
            string indexPath=path+'['+i+']';
            var node=list.AppendNode(new object[]{i.ToString(), "", indexPath}, parentNode?.Id??-1);
            FillTreeJson(list, array[i], node, indexPath);
          }
          break;
        default:
          string raw=token.ToString();
          parentNode[colTreeValue]=raw;
          break;
      }
    }

    /// <summary>
    /// Mapping values are tree paths such as "\order\id", turned into "/order/id" for
    /// XPathSelectElement. The field takes the element's text. Parse or XPath errors are swallowed.
    /// </summary>
    private void FormatXml(string raw) {
      lstResultTree.Nodes.Clear();
      if (!string.IsNullOrWhiteSpace(raw)) {
        try {
          XDocument xml=XDocument.Parse(raw);
          FillTreeXml(lstResultTree, xml.Document.Root);
          lstResultTree.ExpandAll();

          // Best effort
          foreach (var kvp in m_RequestSettings.ResponseMapping) {
            string xPath=kvp.Value;
            if (!string.IsNullOrWhiteSpace(xPath)) {
              var field=m_ExporterSettings.ExporterFields.FirstOrDefault(fld => fld.Id==kvp.Key)??m_Fields.AllFields.FirstOrDefault(fld => fld.Id==kvp.Key);
              var xElement=xml.XPathSelectElement(xPath.Replace('\\', '/'));
              if (null!=field&&null!=xElement) {
                field.Value=xElement.Value;
              }
            }
          }
        } catch {
        }
      }
    }
    /// <summary>
    /// Every element becomes a node whose path starts with the root element's name. Elements with
    /// children show an empty value and leaves show their text. Attributes are not listed.
    /// </summary>
    private void FillTreeXml(TreeList list, XElement xml, TreeListNode parentNode=null, string path="") {
      string propertyPath=path+'\\'+xml.Name.LocalName;
      var node=list.AppendNode(new object[]{xml.Name.LocalName, xml.HasElements ? "" : xml.Value, propertyPath}, parentNode?.Id??-1);
      foreach (var element in xml.Elements()) {
        FillTreeXml(list, element, node, propertyPath);
      }
    }

    /// <summary>
    /// The template is cleared first so an assignment that throws leaves an empty view rather than
    /// the previous body.
    /// </summary>
    private void FormatHtml(string raw) {
      lstResultHtml.HtmlTemplate.Template=string.Empty;
      try {
        lstResultHtml.HtmlTemplate.Template=raw;
      } catch {
      }
    }

    /*****************************************************************************/
    // RequestList borderline events

    private void lstRequests_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e) {
      if (0==e.Column.VisibleIndex) {
        int ruleNumber=e.Column.TreeList.GetVisibleIndexByNode(e.Node)+1;
        e.Value=Convert.ToString(ruleNumber);
      }
    }

    /*****************************************************************************/
    // Request Results

    private void lstHeaders_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e) {
      if (0==e.Column.VisibleIndex) {
        int ruleNumber=e.Column.TreeList.GetVisibleIndexByNode(e.Node)+1;
        e.Value=Convert.ToString(ruleNumber);
      }
    }

    private void lstCookies_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e) {
      if (0==e.Column.VisibleIndex) {
        int ruleNumber=e.Column.TreeList.GetVisibleIndexByNode(e.Node)+1;
        e.Value=Convert.ToString(ruleNumber);
      }
    }

    /*****************************************************************************/
    // Helpers

    private void MakeFocusedLineVisible() {
      lstRequests.MakeNodeVisible(lstRequests.FocusedNode);
      lstRequests_FocusedNodeChanged();
    }

    /// <summary>
    /// A double-click on any row opens Edit, while one on empty space does nothing.
    /// </summary>
    private void lstRequests_MouseDoubleClick(object sender, MouseEventArgs e) {
      TreeListHitInfo info=((TreeList)sender).CalcHitInfo(e.Location);
      if (null!=info.Node) {
        btnRequestEdit.PerformClick();
      }
    }

    /// <summary>
    /// Paste is enabled only when the clipboard holds something that reads back as
    /// ExportToRestApiSettings.
    /// </summary>
    private void popupMenuSettings_BeforePopup(object sender=null, CancelEventArgs e=null) {
      mnuPaste.Enabled=null!=ClipBoard.FromClipboard<ExportToRestApiSettings>();
    }

    private void popupMenuRightClick_BeforePopup(object sender, CancelEventArgs e) {
      popupMenuSettings_BeforePopup();
    }

    /// <summary>
    /// Starts from DeepCopy of m_Settings and overwrites it with the current dialog state, so the
    /// clipboard gets unsaved edits. Any error shows one generic message.
    /// </summary>
    private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e) {
      var settings=m_Settings.DeepCopy();
      try {
        Save(settings);
        settings.ToClipboard();
      } catch  {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
    }

    /// <summary>
    /// The pasted settings take this dialog's instance id, and Display then replaces every control,
    /// the request list and the working objects.
    /// </summary>
    private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e) {
      ExportToRestApiSettings settings=ClipBoard.FromClipboard<ExportToRestApiSettings>();
      if (null!=settings) {
        settings.InstanceId=m_InstanceId;
        Display(settings);
      }
    }

    private void lstTestFile_Properties_ButtonClick(object sender, ButtonPressedEventArgs e) {
      if (0==e.Button.Index) {
        lstFile.Text="";
      } else if (1==e.Button.Index) {
        Utilities.BrowseForFile(lstFile, "Select a File", "All Files|*.*|PDF Files|*.pdf|JPEG|*.jpg;*.jpeg;*.jpe;*.jif;*.jfif|PNG|*.png|TIFF|*.tif;*.tiff|All Image Files|*.jpg;*.jpeg;*.jpe;*.jif;*.jfif;*.png;*.tif;*.tiff");
      }
    }

    /// <summary>
    /// The Method cell holds the HttpMethodType stored by UpdateRequest. It is drawn bold in the
    /// colour HttpWrapper.MethodColor gives for that method.
    /// </summary>
    private void lstRequests_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
      if (Equals(colMethod, e.Column)) {
        var method=(HttpMethodType)e.CellValue;
        e.Appearance.Font=new Font(lstRequests.Font, FontStyle.Bold);
        e.Appearance.ForeColor=HttpWrapper.MethodColor(method);
      }
    }

    private void ExportToRestApiSetupDialog_SizeChanged(object sender, EventArgs e) {
      ResizeRibbon();
    }

    /// <summary>
    /// Chooses the large navigation layout when the left panel's right edge passes m_LineEndRight
    /// plus m_LargeSmallDifference, which is 387+112 = 499 with designer values. It acts only when
    /// the choice changes. The later ribbon controls then shift right or left by that difference,
    /// and the Document caption is resized to end at lineDocumentSmall.
    /// </summary>
    private void ResizeRibbon() {
      if (null==m_SmallOffset) {
        return;
      }

      bool newLargeDocument=splitResult.Panel1.Right>m_LineEndRight+m_LargeSmallDifference;
      if (newLargeDocument!=m_LargeDocumentButtons) {
        m_LargeDocumentButtons=newLargeDocument;
        int refRight=lineDocumentStart.Right;
        int offset;
        int y=m_SmallOffset[0];
        // Large mode puts all five buttons in one row at the first top position, each one
        // m_SmallOffset[0] to the right of the previous one. Small mode stacks them in two
        // columns.
        if (newLargeDocument) {
          LargeButton(btnDocumentFirst, new Point(refRight+y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocFirst_32);
          LargeButton(btnDocumentPrevious, new Point(btnDocumentFirst.Right+y, m_LineTop[0]), btnDocumentPreviousLarge.Size, Resources.DocPrevious_32);
          LargeButton(btnDocumentNext, new Point(btnDocumentPrevious.Right+y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocNext_32);
          LargeButton(btnDocumentLast, new Point(btnDocumentNext.Right+y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocLast_32);
          LargeButton(btnDocumentGoTo, new Point(btnDocumentLast.Right+y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocGoTo_32);
          offset=m_LargeSmallDifference;
        } else {
          SmallButton(btnDocumentPrevious, new Point(refRight+m_SmallOffset[0], m_LineTop[0]), m_SmallSize[0], Resources.DocPrevious_16);
          SmallButton(btnDocumentNext, new Point(refRight+m_SmallOffset[0], m_LineTop[1]), m_SmallSize[0], Resources.DocNext_16);
          SmallButton(btnDocumentGoTo, new Point(refRight+m_SmallOffset[0], m_LineTop[2]), m_SmallSize[0], Resources.DocGoTo_16);
          SmallButton(btnDocumentFirst, new Point(refRight+m_SmallOffset[1], m_LineTop[0]), m_SmallSize[1], Resources.DocFirst_16);
          SmallButton(btnDocumentLast, new Point(refRight+m_SmallOffset[1], m_LineTop[1]), m_SmallSize[1], Resources.DocLast_16);
          offset=-m_LargeSmallDifference;
        }

        foreach (var control in new Control[]{lineDocumentSmall, btnExportFields, btnOAuth2Login, grpExport, chkStopOnError, chkLog, lineExport}) {
          control.Location=new Point(control.Left+offset, control.Top);
        }
        grpDocument.Size=new Size(lineDocumentSmall.Left-1, grpDocument.Height);
      }
    }

    /// <summary>
    /// Large buttons put the icon above the text and drop the text alignment settings.
    /// </summary>
    private void LargeButton(SimpleButton button, Point location, Size size, Image image) {
      button.Location=location;
      button.Size=size;
      button.ImageOptions.Image=image;
      button.Appearance.Options.UseTextOptions=false;
      button.ImageOptions.Location=ImageLocation.TopCenter;
    }

    /// <summary>
    /// Small buttons put the icon on the left with text aligned to the near edge.
    /// </summary>
    private void SmallButton(SimpleButton button, Point location, Size size, Image image) {
      button.Location=location;
      button.Size=size;
      button.ImageOptions.Image=image;
      button.Appearance.Options.UseTextOptions=true;
      button.Appearance.TextOptions.HAlignment=HorzAlignment.Near;
      button.ImageOptions.Location=ImageLocation.MiddleLeft;
    }

    /// <summary>
    /// Each MRU entry carries the directory after its first tab. With no selected item, null
    /// reaches SelectDirectory, which ignores it.
    /// </summary>
    private void lstMru_MouseClick(object sender, MouseEventArgs e) {
      lstMruContainer.HidePopup();
      this.Update();
      SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
    }

    /*****************************************************************************/
    // Designer

    protected override void Dispose(bool disposing) {
      // Disposes the designer container, which owns the tooltip controller, bar manager, popup
      // menus and MRU popup created with it.
      if (disposing&&components!=null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout and event wiring. Some handlers depend on its details: lstResultFormat's
    /// items Raw, JSON, XML and HTML give the indexes the body switch and DisplayFormatType use,
    /// and lstFile's ellipsis is button index 1. colDescription is the column that holds each
    /// RequestSettings object.
    /// </summary>
    private void InitializeComponent() {
      components=new System.ComponentModel.Container();
      EditorButtonImageOptions editorButtonImageOptions1=new EditorButtonImageOptions();
      SerializableAppearanceObject serializableAppearanceObject1=new SerializableAppearanceObject();
      SerializableAppearanceObject serializableAppearanceObject2=new SerializableAppearanceObject();
      SerializableAppearanceObject serializableAppearanceObject3=new SerializableAppearanceObject();
      SerializableAppearanceObject serializableAppearanceObject4=new SerializableAppearanceObject();
      SuperToolTip superToolTip1=new SuperToolTip();
      ToolTipItem toolTipItem1=new ToolTipItem();
      EditorButtonImageOptions editorButtonImageOptions2=new EditorButtonImageOptions();
      SerializableAppearanceObject serializableAppearanceObject5=new SerializableAppearanceObject();
      SerializableAppearanceObject serializableAppearanceObject6=new SerializableAppearanceObject();
      SerializableAppearanceObject serializableAppearanceObject7=new SerializableAppearanceObject();
      SerializableAppearanceObject serializableAppearanceObject8=new SerializableAppearanceObject();
      SuperToolTip superToolTip2=new SuperToolTip();
      ToolTipItem toolTipItem2=new ToolTipItem();
      SuperToolTip superToolTip3=new SuperToolTip();
      ToolTipItem toolTipItem3=new ToolTipItem();
      SuperToolTip superToolTip4=new SuperToolTip();
      ToolTipTitleItem toolTipTitleItem1=new ToolTipTitleItem();
      ToolTipItem toolTipItem4=new ToolTipItem();
      repositoryItemCheckEdit2=new RepositoryItemCheckEdit();
      repositoryItemButtonEdit2=new RepositoryItemButtonEdit();
      btnOK=new SimpleButton();
      toolTipControllerPopupMenu=new ToolTipController(components);
      barManagerPopupMenu=new BarManager(components);
      barDockControlTop=new BarDockControl();
      barDockControlBottom=new BarDockControl();
      barDockControlLeft=new BarDockControl();
      barDockControlRight=new BarDockControl();
      mnuCopy=new BarButtonItem();
      mnuPaste=new BarButtonItem();
      popTestSelected=new BarButtonItem();
      btnHelp=new SimpleButton();
      btnCancel=new SimpleButton();
      grpResult=new EvlaNia.Controls.CbGroupControl.CbGroupControl();
      lblHistory=new LabelControl();
      lstHistory=new ComboBoxEdit();
      txtSize=new TextEdit();
      txtTime=new TextEdit();
      txtStatus=new TextEdit();
      tabResultSettings=new XtraTabControl();
      tabResultBody=new XtraTabPage();
      lblResultFormat=new LabelControl();
      lstResultFormat=new ComboBoxEdit();
      tabResult=new XtraTabControl();
      tabResultRaw=new XtraTabPage();
      txtResult=new MemoEdit();
      tabResultTree=new XtraTabPage();
      lstResultTree=new TreeList();
      colTreeProperty=new TreeListColumn();
      colTreeValue=new TreeListColumn();
      colTreePath=new TreeListColumn();
      tabResultHtml=new XtraTabPage();
      lstResultHtml=new HtmlContentControl();
      txtResultHtmlBorder=new MemoEdit();
      tabResultHeaders=new XtraTabPage();
      lstResultHeaders=new TreeList();
      colHeaderNumber=new TreeListColumn();
      colHeader=new TreeListColumn();
      colHeaderValue=new TreeListColumn();
      tabResultCookies=new XtraTabPage();
      lstResultCookies=new TreeList();
      colCookieNumber=new TreeListColumn();
      colCookie=new TreeListColumn();
      colCookieValue=new TreeListColumn();
      barDockControl1=new BarDockControl();
      barDockControl2=new BarDockControl();
      barDockControl3=new BarDockControl();
      barDockControl4=new BarDockControl();
      verticalLine5=new VerticalLine();
      grpExport=new LabelControl();
      popupMenuSettings=new PopupMenu(components);
      popupMenuHistory=new PopupMenu(components);
      btnExportFields=new SimpleButton();
      btnOAuth2Login=new SimpleButton();
      tipDescription=new PictureEdit();
      txtDescription=new TextEdit();
      lblDescription=new LabelControl();
      splitResult=new SplitContainerControl();
      lstFile=new ComboBoxEdit();
      lineDocumentStart=new VerticalLine();
      lineDocumentLarge=new VerticalLine();
      lstMruContainer=new PopupControlContainer(components);
      lstMru=new ListBoxControl();
      btnDirectory=new DropDownButton();
      btnDocumentFirst=new SimpleButton();
      btnDocumentLast=new SimpleButton();
      btnDocumentPrevious=new SimpleButton();
      btnDocumentNext=new SimpleButton();
      btnDocumentGoTo=new SimpleButton();
      lineDocumentSmall=new VerticalLine();
      grpDocument=new LabelControl();
      lblFile=new LabelControl();
      chkStopOnError=new CheckEdit();
      btnFileSourceSetup=new SimpleButton();
      lstFileSource=new CheckedComboBoxEdit();
      lblFileSource=new LabelControl();
      lineExport=new VerticalLine();
      grpHttpRequests=new EvlaNia.Controls.CbGroupControl.CbGroupControl();
      btnRequestAdd=new SimpleButton();
      btnRequestEdit=new SimpleButton();
      btnRequestTestSelected=new SimpleButton();
      btnRequestDelete=new SimpleButton();
      btnRequestMoveUp=new SimpleButton();
      btnRequestMoveDown=new SimpleButton();
      btnRequestDuplicate=new SimpleButton();
      lstRequests=new TreeList();
      colNumber=new TreeListColumn();
      colEnabled=new TreeListColumn();
      chkEnabled=new RepositoryItemCheckEdit();
      colDescription=new TreeListColumn();
      colMethod=new TreeListColumn();
      colSettings=new TreeListColumn();
      colSetup=new TreeListColumn();
      btnEditSetup=new RepositoryItemButtonEdit();
      chkLog=new CheckEdit();
      btnDocumentFirstLarge=new SimpleButton();
      btnDocumentPreviousLarge=new SimpleButton();
      btnTest=new SimpleButton();
      verticalLine3=new VerticalLine();
      grpTest=new LabelControl();
      btnSettings=new DropDownButton();
      popupMenuRightClick=new PopupMenu(components);
      ((ISupportInitialize)repositoryItemCheckEdit2).BeginInit();
      ((ISupportInitialize)repositoryItemButtonEdit2).BeginInit();
      ((ISupportInitialize)barManagerPopupMenu).BeginInit();
      ((ISupportInitialize)grpResult).BeginInit();
      grpResult.SuspendLayout();
      ((ISupportInitialize)lstHistory.Properties).BeginInit();
      ((ISupportInitialize)txtSize.Properties).BeginInit();
      ((ISupportInitialize)txtTime.Properties).BeginInit();
      ((ISupportInitialize)txtStatus.Properties).BeginInit();
      ((ISupportInitialize)tabResultSettings).BeginInit();
      tabResultSettings.SuspendLayout();
      tabResultBody.SuspendLayout();
      ((ISupportInitialize)lstResultFormat.Properties).BeginInit();
      ((ISupportInitialize)tabResult).BeginInit();
      tabResult.SuspendLayout();
      tabResultRaw.SuspendLayout();
      ((ISupportInitialize)txtResult.Properties).BeginInit();
      tabResultTree.SuspendLayout();
      ((ISupportInitialize)lstResultTree).BeginInit();
      tabResultHtml.SuspendLayout();
      ((ISupportInitialize)lstResultHtml).BeginInit();
      ((ISupportInitialize)txtResultHtmlBorder.Properties).BeginInit();
      tabResultHeaders.SuspendLayout();
      ((ISupportInitialize)lstResultHeaders).BeginInit();
      tabResultCookies.SuspendLayout();
      ((ISupportInitialize)lstResultCookies).BeginInit();
      ((ISupportInitialize)popupMenuSettings).BeginInit();
      ((ISupportInitialize)popupMenuHistory).BeginInit();
      ((ISupportInitialize)tipDescription.Properties).BeginInit();
      ((ISupportInitialize)txtDescription.Properties).BeginInit();
      ((ISupportInitialize)splitResult).BeginInit();
      ((ISupportInitialize)splitResult.Panel1).BeginInit();
      splitResult.Panel1.SuspendLayout();
      ((ISupportInitialize)splitResult.Panel2).BeginInit();
      splitResult.Panel2.SuspendLayout();
      splitResult.SuspendLayout();
      ((ISupportInitialize)lstFile.Properties).BeginInit();
      ((ISupportInitialize)lstMruContainer).BeginInit();
      lstMruContainer.SuspendLayout();
      ((ISupportInitialize)lstMru).BeginInit();
      ((ISupportInitialize)chkStopOnError.Properties).BeginInit();
      ((ISupportInitialize)lstFileSource.Properties).BeginInit();
      ((ISupportInitialize)grpHttpRequests).BeginInit();
      grpHttpRequests.SuspendLayout();
      ((ISupportInitialize)lstRequests).BeginInit();
      ((ISupportInitialize)chkEnabled).BeginInit();
      ((ISupportInitialize)btnEditSetup).BeginInit();
      ((ISupportInitialize)chkLog.Properties).BeginInit();
      ((ISupportInitialize)popupMenuRightClick).BeginInit();
      SuspendLayout();
      //
      // repositoryItemCheckEdit2
      //
      repositoryItemCheckEdit2.AutoHeight=false;
      repositoryItemCheckEdit2.Caption="Check";
      repositoryItemCheckEdit2.Name="repositoryItemCheckEdit2";
      //
      // repositoryItemButtonEdit2
      //
      repositoryItemButtonEdit2.AutoHeight=false;
      repositoryItemButtonEdit2.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Setup", null, null, ToolTipAnchor.Default)});
      repositoryItemButtonEdit2.Name="repositoryItemButtonEdit2";
      repositoryItemButtonEdit2.TextEditStyle=TextEditStyles.HideTextEditor;
      //
      // btnOK
      //
      btnOK.Anchor=AnchorStyles.Bottom|AnchorStyles.Right;
      btnOK.Location=new Point(658, 496);
      btnOK.Name="btnOK";
      btnOK.Size=new Size(75, 23);
      btnOK.TabIndex=8;
      btnOK.Text="OK";
      btnOK.Click+=new EventHandler(btnOK_Click);
      //
      // toolTipControllerPopupMenu
      //
      toolTipControllerPopupMenu.AutoPopDelay=20000;
      toolTipControllerPopupMenu.KeepWhileHovered=true;
      //
      // barManagerPopupMenu
      //
      barManagerPopupMenu.DockControls.Add(barDockControlTop);
      barManagerPopupMenu.DockControls.Add(barDockControlBottom);
      barManagerPopupMenu.DockControls.Add(barDockControlLeft);
      barManagerPopupMenu.DockControls.Add(barDockControlRight);
      barManagerPopupMenu.Form=this;
      barManagerPopupMenu.Items.AddRange(new BarItem[]{mnuCopy, mnuPaste, popTestSelected});
      barManagerPopupMenu.MaxItemId=13;
      barManagerPopupMenu.ToolTipController=toolTipControllerPopupMenu;
      //
      // barDockControlTop
      //
      barDockControlTop.CausesValidation=false;
      barDockControlTop.Dock=DockStyle.Top;
      barDockControlTop.Location=new Point(0, 0);
      barDockControlTop.Manager=barManagerPopupMenu;
      barDockControlTop.Size=new Size(834, 0);
      //
      // barDockControlBottom
      //
      barDockControlBottom.CausesValidation=false;
      barDockControlBottom.Dock=DockStyle.Bottom;
      barDockControlBottom.Location=new Point(0, 531);
      barDockControlBottom.Manager=barManagerPopupMenu;
      barDockControlBottom.Size=new Size(834, 0);
      //
      // barDockControlLeft
      //
      barDockControlLeft.CausesValidation=false;
      barDockControlLeft.Dock=DockStyle.Left;
      barDockControlLeft.Location=new Point(0, 0);
      barDockControlLeft.Manager=barManagerPopupMenu;
      barDockControlLeft.Size=new Size(0, 531);
      //
      // barDockControlRight
      //
      barDockControlRight.CausesValidation=false;
      barDockControlRight.Dock=DockStyle.Right;
      barDockControlRight.Location=new Point(834, 0);
      barDockControlRight.Manager=barManagerPopupMenu;
      barDockControlRight.Size=new Size(0, 531);
      //
      // mnuCopy
      //
      mnuCopy.Caption="Copy";
      mnuCopy.Id=0;
      mnuCopy.Name="mnuCopy";
      mnuCopy.ItemClick+=new ItemClickEventHandler(mnuCopy_ItemClick);
      //
      // mnuPaste
      //
      mnuPaste.Caption="Paste";
      mnuPaste.Id=1;
      mnuPaste.Name="mnuPaste";
      mnuPaste.ItemClick+=new ItemClickEventHandler(mnuPaste_ItemClick);
      //
      // popTestSelected
      //
      popTestSelected.Caption="Test Selected";
      popTestSelected.Id=12;
      popTestSelected.Name="popTestSelected";
      //
      // btnHelp
      //
      btnHelp.Anchor=AnchorStyles.Bottom|AnchorStyles.Right;
      btnHelp.Location=new Point(569, 496);
      btnHelp.Name="btnHelp";
      btnHelp.Size=new Size(75, 23);
      btnHelp.TabIndex=7;
      btnHelp.Text="Help";
      btnHelp.Click+=new EventHandler(btnHelp_Click);
      //
      // btnCancel
      //
      btnCancel.Anchor=AnchorStyles.Bottom|AnchorStyles.Right;
      btnCancel.DialogResult=DialogResult.Cancel;
      btnCancel.Location=new Point(747, 496);
      btnCancel.Name="btnCancel";
      btnCancel.Size=new Size(75, 23);
      btnCancel.TabIndex=9;
      btnCancel.Text="Cancel";
      //
      // grpResult
      //
      grpResult.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
      grpResult.Controls.Add(lblHistory);
      grpResult.Controls.Add(lstHistory);
      grpResult.Controls.Add(txtSize);
      grpResult.Controls.Add(txtTime);
      grpResult.Controls.Add(txtStatus);
      grpResult.Controls.Add(tabResultSettings);
      grpResult.Controls.Add(barDockControl1);
      grpResult.Controls.Add(barDockControl2);
      grpResult.Controls.Add(barDockControl3);
      grpResult.Controls.Add(barDockControl4);
      grpResult.Location=new Point(0, 92);
      grpResult.Name="grpResult";
      grpResult.Size=new Size(385, 392);
      grpResult.TabIndex=6;
      grpResult.Text="Result";
      //
      // lblHistory
      //
      lblHistory.Location=new Point(7, 20);
      lblHistory.Name="lblHistory";
      lblHistory.Size=new Size(38, 13);
      lblHistory.TabIndex=0;
      lblHistory.Text="History:";
      //
      // lstHistory
      //
      lstHistory.Location=new Point(75, 17);
      lstHistory.Name="lstHistory";
      lstHistory.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo)});
      lstHistory.Properties.DropDownRows=15;
      lstHistory.Properties.Sorted=true;
      lstHistory.Properties.TextEditStyle=TextEditStyles.DisableTextEditor;
      lstHistory.Size=new Size(304, 20);
      lstHistory.TabIndex=1;
      lstHistory.SelectedIndexChanged+=new EventHandler(lstHistory_SelectedIndexChanged);
      //
      // txtSize
      //
      txtSize.EditValue="";
      txtSize.Location=new Point(285, 43);
      txtSize.Name="txtSize";
      txtSize.Properties.AllowFocused=false;
      txtSize.Properties.Appearance.Options.UseTextOptions=true;
      txtSize.Properties.Appearance.TextOptions.HAlignment=HorzAlignment.Center;
      txtSize.Properties.ReadOnly=true;
      txtSize.Size=new Size(70, 20);
      txtSize.TabIndex=4;
      //
      // txtTime
      //
      txtTime.EditValue="";
      txtTime.Location=new Point(209, 43);
      txtTime.Name="txtTime";
      txtTime.Properties.AllowFocused=false;
      txtTime.Properties.Appearance.Options.UseTextOptions=true;
      txtTime.Properties.Appearance.TextOptions.HAlignment=HorzAlignment.Center;
      txtTime.Properties.ReadOnly=true;
      txtTime.Properties.UseMaskAsDisplayFormat=true;
      txtTime.Size=new Size(70, 20);
      txtTime.TabIndex=3;
      //
      // txtStatus
      //
      txtStatus.EditValue="";
      txtStatus.Location=new Point(6, 43);
      txtStatus.Name="txtStatus";
      txtStatus.Properties.AllowFocused=false;
      txtStatus.Properties.Appearance.Options.UseTextOptions=true;
      txtStatus.Properties.Appearance.TextOptions.HAlignment=HorzAlignment.Center;
      txtStatus.Properties.ReadOnly=true;
      txtStatus.Size=new Size(197, 20);
      txtStatus.TabIndex=2;
      //
      // tabResultSettings
      //
      tabResultSettings.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
      tabResultSettings.Location=new Point(6, 69);
      tabResultSettings.Name="tabResultSettings";
      tabResultSettings.SelectedTabPage=tabResultBody;
      tabResultSettings.ShowHeaderFocus=DefaultBoolean.True;
      tabResultSettings.Size=new Size(373, 317);
      tabResultSettings.TabIndex=5;
      tabResultSettings.TabPages.AddRange(new XtraTabPage[]{tabResultBody, tabResultHeaders, tabResultCookies});
      //
      // tabResultBody
      //
      tabResultBody.Controls.Add(lblResultFormat);
      tabResultBody.Controls.Add(lstResultFormat);
      tabResultBody.Controls.Add(tabResult);
      tabResultBody.Name="tabResultBody";
      tabResultBody.Size=new Size(371, 292);
      tabResultBody.Text="Body";
      //
      // lblResultFormat
      //
      lblResultFormat.Location=new Point(9, 9);
      lblResultFormat.Name="lblResultFormat";
      lblResultFormat.Size=new Size(38, 13);
      lblResultFormat.TabIndex=0;
      lblResultFormat.Text="Format:";
      //
      // lstResultFormat
      //
      lstResultFormat.EditValue="Raw";
      lstResultFormat.Location=new Point(68, 6);
      lstResultFormat.Name="lstResultFormat";
      lstResultFormat.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo)});
      lstResultFormat.Properties.DropDownRows=15;
      lstResultFormat.Properties.Items.AddRange(new object[]{"Raw", "JSON", "XML", "HTML"});
      lstResultFormat.Properties.TextEditStyle=TextEditStyles.DisableTextEditor;
      lstResultFormat.Size=new Size(128, 20);
      lstResultFormat.TabIndex=1;
      lstResultFormat.SelectedIndexChanged+=new EventHandler(lstResultFormat_SelectedIndexChanged);
      //
      // tabResult
      //
      tabResult.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
      tabResult.BorderStyle=BorderStyles.NoBorder;
      tabResult.BorderStylePage=BorderStyles.NoBorder;
      tabResult.Location=new Point(6, 32);
      tabResult.Name="tabResult";
      tabResult.SelectedTabPage=tabResultRaw;
      tabResult.ShowHeaderFocus=DefaultBoolean.True;
      tabResult.Size=new Size(359, 254);
      tabResult.TabIndex=2;
      tabResult.TabPages.AddRange(new XtraTabPage[]{tabResultRaw, tabResultTree, tabResultHtml});
      //
      // tabResultRaw
      //
      tabResultRaw.Controls.Add(txtResult);
      tabResultRaw.Name="tabResultRaw";
      tabResultRaw.Size=new Size(357, 229);
      tabResultRaw.Text="Raw";
      //
      // txtResult
      //
      txtResult.Dock=DockStyle.Fill;
      txtResult.Location=new Point(0, 0);
      txtResult.MenuManager=barManagerPopupMenu;
      txtResult.Name="txtResult";
      txtResult.Properties.HideSelection=false;
      txtResult.Properties.ReadOnly=true;
      txtResult.Size=new Size(357, 229);
      txtResult.TabIndex=0;
      //
      // tabResultTree
      //
      tabResultTree.Controls.Add(lstResultTree);
      tabResultTree.Name="tabResultTree";
      tabResultTree.Size=new Size(357, 229);
      tabResultTree.Text="Tree";
      //
      // lstResultTree
      //
      lstResultTree.Columns.AddRange(new TreeListColumn[]{colTreeProperty, colTreeValue, colTreePath});
      lstResultTree.Dock=DockStyle.Fill;
      lstResultTree.Location=new Point(0, 0);
      lstResultTree.MenuManager=barManagerPopupMenu;
      lstResultTree.Name="lstResultTree";
      lstResultTree.OptionsView.ShowIndicator=false;
      lstResultTree.Size=new Size(357, 229);
      lstResultTree.TabIndex=0;
      //
      // colTreeProperty
      //
      colTreeProperty.Caption="Property";
      colTreeProperty.FieldName="Property";
      colTreeProperty.Name="colTreeProperty";
      colTreeProperty.OptionsColumn.AllowMove=false;
      colTreeProperty.OptionsColumn.AllowSort=false;
      colTreeProperty.OptionsColumn.ReadOnly=true;
      colTreeProperty.OptionsFilter.AllowFilter=false;
      colTreeProperty.Visible=true;
      colTreeProperty.VisibleIndex=0;
      //
      // colTreeValue
      //
      colTreeValue.Caption="Value";
      colTreeValue.FieldName="Value";
      colTreeValue.Name="colTreeValue";
      colTreeValue.OptionsColumn.AllowMove=false;
      colTreeValue.OptionsColumn.AllowSort=false;
      colTreeValue.OptionsColumn.ReadOnly=true;
      colTreeValue.OptionsFilter.AllowFilter=false;
      colTreeValue.Visible=true;
      colTreeValue.VisibleIndex=1;
      //
      // colTreePath
      //
      colTreePath.Caption="Path";
      colTreePath.FieldName="Path";
      colTreePath.Name="colTreePath";
      //
      // tabResultHtml
      //
      tabResultHtml.Controls.Add(lstResultHtml);
      tabResultHtml.Controls.Add(txtResultHtmlBorder);
      tabResultHtml.Name="tabResultHtml";
      tabResultHtml.Size=new Size(357, 229);
      tabResultHtml.Text="HTML";
      //
      // lstResultHtml
      //
      lstResultHtml.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
      lstResultHtml.Location=new Point(72, 7);
      lstResultHtml.Name="lstResultHtml";
      lstResultHtml.Size=new Size(193, 34);
      lstResultHtml.TabIndex=5;
      //
      // txtResultHtmlBorder
      //
      txtResultHtmlBorder.Dock=DockStyle.Fill;
      txtResultHtmlBorder.Location=new Point(0, 0);
      txtResultHtmlBorder.Name="txtResultHtmlBorder";
      txtResultHtmlBorder.Properties.ScrollBars=ScrollBars.None;
      txtResultHtmlBorder.Size=new Size(357, 229);
      txtResultHtmlBorder.TabIndex=6;
      txtResultHtmlBorder.TabStop=false;
      //
      // tabResultHeaders
      //
      tabResultHeaders.Controls.Add(lstResultHeaders);
      tabResultHeaders.Name="tabResultHeaders";
      tabResultHeaders.Size=new Size(371, 292);
      tabResultHeaders.Text="Headers";
      //
      // lstResultHeaders
      //
      lstResultHeaders.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
      lstResultHeaders.Columns.AddRange(new TreeListColumn[]{colHeaderNumber, colHeader, colHeaderValue});
      lstResultHeaders.Cursor=Cursors.Default;
      lstResultHeaders.Location=new Point(5, 5);
      lstResultHeaders.Name="lstResultHeaders";
      lstResultHeaders.OptionsClipboard.AllowCopy=DefaultBoolean.True;
      lstResultHeaders.OptionsClipboard.CopyNodeHierarchy=DefaultBoolean.True;
      lstResultHeaders.OptionsMenu.EnableColumnMenu=false;
      lstResultHeaders.OptionsNavigation.UseTabKey=false;
      lstResultHeaders.OptionsSelection.EnableAppearanceFocusedCell=false;
      lstResultHeaders.OptionsView.FocusRectStyle=DrawFocusRectStyle.RowFocus;
      lstResultHeaders.OptionsView.ShowIndicator=false;
      lstResultHeaders.OptionsView.ShowRoot=false;
      lstResultHeaders.Size=new Size(333, 305);
      lstResultHeaders.TabIndex=0;
      lstResultHeaders.GetNodeDisplayValue+=new GetNodeDisplayValueEventHandler(lstHeaders_GetNodeDisplayValue);
      //
      // colHeaderNumber
      //
      colHeaderNumber.AppearanceCell.Options.UseTextOptions=true;
      colHeaderNumber.AppearanceCell.TextOptions.HAlignment=HorzAlignment.Center;
      colHeaderNumber.Name="colHeaderNumber";
      colHeaderNumber.OptionsColumn.AllowEdit=false;
      colHeaderNumber.OptionsColumn.AllowMove=false;
      colHeaderNumber.OptionsColumn.AllowSort=false;
      colHeaderNumber.OptionsColumn.FixedWidth=true;
      colHeaderNumber.OptionsColumn.ReadOnly=true;
      colHeaderNumber.OptionsFilter.AllowFilter=false;
      colHeaderNumber.Visible=true;
      colHeaderNumber.VisibleIndex=0;
      colHeaderNumber.Width=30;
      //
      // colHeader
      //
      colHeader.AppearanceHeader.Options.UseTextOptions=true;
      colHeader.AppearanceHeader.TextOptions.HAlignment=HorzAlignment.Center;
      colHeader.Caption="Header";
      colHeader.FieldName="Header";
      colHeader.Name="colHeader";
      colHeader.OptionsColumn.AllowMove=false;
      colHeader.OptionsColumn.AllowSort=false;
      colHeader.OptionsColumn.FixedWidth=true;
      colHeader.OptionsFilter.AllowFilter=false;
      colHeader.Visible=true;
      colHeader.VisibleIndex=1;
      colHeader.Width=110;
      //
      // colHeaderValue
      //
      colHeaderValue.Caption="Value";
      colHeaderValue.FieldName="Value";
      colHeaderValue.Name="colHeaderValue";
      colHeaderValue.OptionsColumn.AllowEdit=false;
      colHeaderValue.OptionsColumn.AllowMove=false;
      colHeaderValue.OptionsColumn.AllowSort=false;
      colHeaderValue.OptionsFilter.AllowFilter=false;
      colHeaderValue.Visible=true;
      colHeaderValue.VisibleIndex=2;
      colHeaderValue.Width=191;
      //
      // tabResultCookies
      //
      tabResultCookies.Controls.Add(lstResultCookies);
      tabResultCookies.Name="tabResultCookies";
      tabResultCookies.Size=new Size(371, 292);
      tabResultCookies.Text="Cookies";
      //
      // lstResultCookies
      //
      lstResultCookies.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
      lstResultCookies.Columns.AddRange(new TreeListColumn[]{colCookieNumber, colCookie, colCookieValue});
      lstResultCookies.Cursor=Cursors.Default;
      lstResultCookies.Location=new Point(5, 5);
      lstResultCookies.Name="lstResultCookies";
      lstResultCookies.OptionsClipboard.AllowCopy=DefaultBoolean.True;
      lstResultCookies.OptionsClipboard.CopyNodeHierarchy=DefaultBoolean.True;
      lstResultCookies.OptionsMenu.EnableColumnMenu=false;
      lstResultCookies.OptionsNavigation.UseTabKey=false;
      lstResultCookies.OptionsSelection.EnableAppearanceFocusedCell=false;
      lstResultCookies.OptionsView.FocusRectStyle=DrawFocusRectStyle.RowFocus;
      lstResultCookies.OptionsView.ShowIndicator=false;
      lstResultCookies.OptionsView.ShowRoot=false;
      lstResultCookies.Size=new Size(333, 305);
      lstResultCookies.TabIndex=0;
      lstResultCookies.GetNodeDisplayValue+=new GetNodeDisplayValueEventHandler(lstCookies_GetNodeDisplayValue);
      //
      // colCookieNumber
      //
      colCookieNumber.AppearanceCell.Options.UseTextOptions=true;
      colCookieNumber.AppearanceCell.TextOptions.HAlignment=HorzAlignment.Center;
      colCookieNumber.Name="colCookieNumber";
      colCookieNumber.OptionsColumn.AllowEdit=false;
      colCookieNumber.OptionsColumn.AllowMove=false;
      colCookieNumber.OptionsColumn.AllowSort=false;
      colCookieNumber.OptionsColumn.FixedWidth=true;
      colCookieNumber.OptionsColumn.ReadOnly=true;
      colCookieNumber.OptionsFilter.AllowFilter=false;
      colCookieNumber.Visible=true;
      colCookieNumber.VisibleIndex=0;
      colCookieNumber.Width=30;
      //
      // colCookie
      //
      colCookie.AppearanceHeader.Options.UseTextOptions=true;
      colCookie.AppearanceHeader.TextOptions.HAlignment=HorzAlignment.Center;
      colCookie.Caption="Cookie";
      colCookie.FieldName="Cookie";
      colCookie.Name="colCookie";
      colCookie.OptionsColumn.AllowMove=false;
      colCookie.OptionsColumn.AllowSort=false;
      colCookie.OptionsColumn.FixedWidth=true;
      colCookie.OptionsFilter.AllowFilter=false;
      colCookie.Visible=true;
      colCookie.VisibleIndex=1;
      colCookie.Width=110;
      //
      // colCookieValue
      //
      colCookieValue.Caption="Value";
      colCookieValue.FieldName="Value";
      colCookieValue.Name="colCookieValue";
      colCookieValue.OptionsColumn.AllowEdit=false;
      colCookieValue.OptionsColumn.AllowMove=false;
      colCookieValue.OptionsColumn.AllowSort=false;
      colCookieValue.OptionsFilter.AllowFilter=false;
      colCookieValue.Visible=true;
      colCookieValue.VisibleIndex=2;
      colCookieValue.Width=191;
      //
      // barDockControl1
      //
      barDockControl1.CausesValidation=false;
      barDockControl1.Dock=DockStyle.Left;
      barDockControl1.Location=new Point(2, 22);
      barDockControl1.Manager=barManagerPopupMenu;
      barDockControl1.Size=new Size(0, 368);
      //
      // barDockControl2
      //
      barDockControl2.CausesValidation=false;
      barDockControl2.Dock=DockStyle.Right;
      barDockControl2.Location=new Point(383, 22);
      barDockControl2.Manager=barManagerPopupMenu;
      barDockControl2.Size=new Size(0, 368);
      //
      // barDockControl3
      //
      barDockControl3.CausesValidation=false;
      barDockControl3.Dock=DockStyle.Bottom;
      barDockControl3.Location=new Point(2, 390);
      barDockControl3.Manager=barManagerPopupMenu;
      barDockControl3.Size=new Size(381, 0);
      //
      // barDockControl4
      //
      barDockControl4.CausesValidation=false;
      barDockControl4.Dock=DockStyle.Top;
      barDockControl4.Location=new Point(2, 22);
      barDockControl4.Manager=barManagerPopupMenu;
      barDockControl4.Size=new Size(381, 0);
      //
      // verticalLine5
      //
      verticalLine5.Location=new Point(-3, 6);
      verticalLine5.Margin=new System.Windows.Forms.Padding(3, 4, 3, 4);
      verticalLine5.Name="verticalLine5";
      verticalLine5.Size=new Size(7, 85);
      verticalLine5.TabIndex=0;
      verticalLine5.TabStop=false;
      //
      // grpExport
      //
      grpExport.Appearance.Options.UseTextOptions=true;
      grpExport.Appearance.TextOptions.HAlignment=HorzAlignment.Center;
      grpExport.AutoSizeMode=LabelAutoSizeMode.None;
      grpExport.Location=new Point(217, 80);
      grpExport.Name="grpExport";
      grpExport.Size=new Size(162, 13);
      grpExport.TabIndex=10;
      grpExport.Text="Export";
      //
      // popupMenuSettings
      //
      popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[]{new LinkPersistInfo(mnuCopy), new LinkPersistInfo(mnuPaste)});
      popupMenuSettings.Manager=barManagerPopupMenu;
      popupMenuSettings.Name="popupMenuSettings";
      popupMenuSettings.BeforePopup+=new CancelEventHandler(popupMenuSettings_BeforePopup);
      //
      // popupMenuHistory
      //
      popupMenuHistory.Manager=barManagerPopupMenu;
      popupMenuHistory.Name="popupMenuHistory";
      //
      // btnExportFields
      //
      btnExportFields.AllowFocus=false;
      btnExportFields.Appearance.Options.UseTextOptions=true;
      btnExportFields.Appearance.TextOptions.WordWrap=WordWrap.Wrap;
      btnExportFields.ButtonStyle=BorderStyles.UltraFlat;
      btnExportFields.ImageOptions.Image=Resources.WorkflowFields_32;
      btnExportFields.ImageOptions.Location=ImageLocation.TopCenter;
      btnExportFields.Location=new Point(217, 3);
      btnExportFields.Name="btnExportFields";
      btnExportFields.Size=new Size(59, 74);
      btnExportFields.TabIndex=11;
      btnExportFields.TabStop=false;
      btnExportFields.Text="Exporter Fields";
      btnExportFields.Click+=new EventHandler(btnExportFields_Click);
      //
      // btnOAuth2Login
      //
      btnOAuth2Login.AllowFocus=false;
      btnOAuth2Login.Appearance.Options.UseTextOptions=true;
      btnOAuth2Login.Appearance.TextOptions.WordWrap=WordWrap.Wrap;
      btnOAuth2Login.AppearanceDisabled.Options.UseTextOptions=true;
      btnOAuth2Login.AppearanceDisabled.TextOptions.WordWrap=WordWrap.Wrap;
      btnOAuth2Login.ButtonStyle=BorderStyles.UltraFlat;
      btnOAuth2Login.ImageOptions.Image=Resources.Oauth2_32;
      btnOAuth2Login.ImageOptions.Location=ImageLocation.TopCenter;
      btnOAuth2Login.Location=new Point(277, 3);
      btnOAuth2Login.Name="btnOAuth2Login";
      btnOAuth2Login.Size=new Size(53, 74);
      btnOAuth2Login.TabIndex=12;
      btnOAuth2Login.TabStop=false;
      btnOAuth2Login.Text="OAuth2 Login";
      btnOAuth2Login.Click+=new EventHandler(btnOAuth2Login_Click);
      //
      // tipDescription
      //
      tipDescription.Cursor=Cursors.Default;
      tipDescription.EditValue=Resources.Info;
      tipDescription.Location=new Point(75, 122);
      tipDescription.Name="tipDescription";
      tipDescription.Properties.AllowFocused=false;
      tipDescription.Properties.Appearance.BackColor=Color.Transparent;
      tipDescription.Properties.Appearance.Options.UseBackColor=true;
      tipDescription.Properties.BorderStyle=BorderStyles.NoBorder;
      tipDescription.Size=new Size(24, 24);
      toolTipItem1.Text="Describe the purpose of the rule here (optional). ";
      superToolTip1.Items.Add(toolTipItem1);
      tipDescription.SuperTip=superToolTip1;
      tipDescription.TabIndex=19;
      tipDescription.ToolTipController=toolTipControllerPopupMenu;
      //
      // txtDescription
      //
      txtDescription.Anchor=AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
      txtDescription.Location=new Point(105, 124);
      txtDescription.Name="txtDescription";
      txtDescription.Size=new Size(326, 20);
      txtDescription.TabIndex=20;
      //
      // lblDescription
      //
      lblDescription.Location=new Point(7, 127);
      lblDescription.Name="lblDescription";
      lblDescription.Size=new Size(57, 13);
      lblDescription.TabIndex=18;
      lblDescription.Text="Description:";
      //
      // splitResult
      //
      splitResult.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
      splitResult.FixedPanel=SplitFixedPanel.None;
      splitResult.Location=new Point(0, 0);
      splitResult.Name="splitResult";
      splitResult.Panel1.Controls.Add(lstFile);
      splitResult.Panel1.Controls.Add(lineDocumentStart);
      splitResult.Panel1.Controls.Add(lineDocumentLarge);
      splitResult.Panel1.Controls.Add(lstMruContainer);
      splitResult.Panel1.Controls.Add(btnDirectory);
      splitResult.Panel1.Controls.Add(btnDocumentFirst);
      splitResult.Panel1.Controls.Add(btnDocumentLast);
      splitResult.Panel1.Controls.Add(btnDocumentPrevious);
      splitResult.Panel1.Controls.Add(btnDocumentNext);
      splitResult.Panel1.Controls.Add(btnDocumentGoTo);
      splitResult.Panel1.Controls.Add(lineDocumentSmall);
      splitResult.Panel1.Controls.Add(grpDocument);
      splitResult.Panel1.Controls.Add(lblFile);
      splitResult.Panel1.Controls.Add(chkStopOnError);
      splitResult.Panel1.Controls.Add(btnFileSourceSetup);
      splitResult.Panel1.Controls.Add(lstFileSource);
      splitResult.Panel1.Controls.Add(lblFileSource);
      splitResult.Panel1.Controls.Add(tipDescription);
      splitResult.Panel1.Controls.Add(txtDescription);
      splitResult.Panel1.Controls.Add(lblDescription);
      splitResult.Panel1.Controls.Add(btnExportFields);
      splitResult.Panel1.Controls.Add(btnOAuth2Login);
      splitResult.Panel1.Controls.Add(lineExport);
      splitResult.Panel1.Controls.Add(grpExport);
      splitResult.Panel1.Controls.Add(grpHttpRequests);
      splitResult.Panel1.Controls.Add(chkLog);
      splitResult.Panel1.Text="Panel1";
      splitResult.Panel2.Controls.Add(btnDocumentFirstLarge);
      splitResult.Panel2.Controls.Add(btnDocumentPreviousLarge);
      splitResult.Panel2.Controls.Add(btnTest);
      splitResult.Panel2.Controls.Add(verticalLine3);
      splitResult.Panel2.Controls.Add(grpTest);
      splitResult.Panel2.Controls.Add(verticalLine5);
      splitResult.Panel2.Controls.Add(grpResult);
      splitResult.Panel2.Text="Panel2";
      splitResult.Size=new Size(834, 484);
      splitResult.SplitterPosition=432;
      splitResult.TabIndex=0;
      splitResult.Text="splitResult";
      splitResult.SplitterMoved+=new EventHandler(splitResult_SplitterMoved);
      //
      // lstFile
      //
      lstFile.Anchor=AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
      lstFile.Location=new Point(105, 98);
      lstFile.Name="lstFile";
      toolTipItem2.Text="Select file (Go To Document)";
      superToolTip2.Items.Add(toolTipItem2);
      lstFile.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip2, ToolTipAnchor.Default)});
      lstFile.Properties.DropDownRows=30;
      lstFile.Properties.TextEditStyle=TextEditStyles.DisableTextEditor;
      lstFile.Properties.ButtonClick+=new ButtonPressedEventHandler(lstFile_Properties_ButtonClick);
      lstFile.Size=new Size(326, 20);
      lstFile.TabIndex=17;
      lstFile.SelectedIndexChanged+=new EventHandler(lstFile_SelectedIndexChanged);
      //
      // lineDocumentStart
      //
      lineDocumentStart.Location=new Point(79, 6);
      lineDocumentStart.Name="lineDocumentStart";
      lineDocumentStart.Size=new Size(7, 85);
      lineDocumentStart.TabIndex=2;
      lineDocumentStart.TabStop=false;
      lineDocumentStart.Visible=false;
      //
      // lineDocumentLarge
      //
      lineDocumentLarge.Location=new Point(321, 6);
      lineDocumentLarge.Name="lineDocumentLarge";
      lineDocumentLarge.Size=new Size(7, 85);
      lineDocumentLarge.TabIndex=3;
      lineDocumentLarge.TabStop=false;
      lineDocumentLarge.Visible=false;
      //
      // lstMruContainer
      //
      lstMruContainer.BorderStyle=BorderStyles.NoBorder;
      lstMruContainer.Controls.Add(lstMru);
      lstMruContainer.Location=new Point(22, 69);
      lstMruContainer.Manager=barManagerPopupMenu;
      lstMruContainer.Name="lstMruContainer";
      lstMruContainer.Size=new Size(65, 14);
      lstMruContainer.TabIndex=44;
      lstMruContainer.Visible=false;
      //
      // lstMru
      //
      lstMru.BorderStyle=BorderStyles.NoBorder;
      lstMru.Cursor=Cursors.Default;
      lstMru.Dock=DockStyle.Fill;
      lstMru.HotTrackItems=true;
      lstMru.HotTrackSelectMode=HotTrackSelectMode.SelectItemOnHotTrackEx;
      lstMru.Items.AddRange(new object[]{"MRU"});
      lstMru.Location=new Point(0, 0);
      lstMru.Name="lstMru";
      lstMru.ShowFocusRect=false;
      lstMru.Size=new Size(65, 14);
      lstMru.TabIndex=0;
      lstMru.TabStop=false;
      lstMru.MouseClick+=new MouseEventHandler(lstMru_MouseClick);
      //
      // btnDirectory
      //
      btnDirectory.AllowFocus=false;
      btnDirectory.Appearance.Options.UseTextOptions=true;
      btnDirectory.Appearance.TextOptions.WordWrap=WordWrap.Wrap;
      btnDirectory.ButtonStyle=BorderStyles.UltraFlat;
      btnDirectory.DropDownControl=lstMruContainer;
      btnDirectory.ImageOptions.Image=Resources.DocOpen_32;
      btnDirectory.ImageOptions.Location=ImageLocation.TopCenter;
      btnDirectory.Location=new Point(3, 3);
      btnDirectory.MenuManager=barManagerPopupMenu;
      btnDirectory.Name="btnDirectory";
      btnDirectory.Size=new Size(83, 74);
      btnDirectory.TabIndex=1;
      btnDirectory.TabStop=false;
      btnDirectory.Text="Test Folder";
      btnDirectory.Click+=new EventHandler(btnDirectory_Click);
      //
      // btnDocumentFirst
      //
      btnDocumentFirst.AllowFocus=false;
      btnDocumentFirst.Appearance.Options.UseTextOptions=true;
      btnDocumentFirst.Appearance.TextOptions.HAlignment=HorzAlignment.Near;
      btnDocumentFirst.ButtonStyle=BorderStyles.UltraFlat;
      btnDocumentFirst.Enabled=false;
      btnDocumentFirst.ImageOptions.Image=Resources.DocFirst_16;
      btnDocumentFirst.ImageOptions.Location=ImageLocation.MiddleLeft;
      btnDocumentFirst.Location=new Point(158, 3);
      btnDocumentFirst.Name="btnDocumentFirst";
      btnDocumentFirst.Size=new Size(50, 24);
      btnDocumentFirst.TabIndex=7;
      btnDocumentFirst.TabStop=false;
      btnDocumentFirst.Text="First";
      btnDocumentFirst.Click+=new EventHandler(btnDocumentFirst_Click);
      //
      // btnDocumentLast
      //
      btnDocumentLast.AllowFocus=false;
      btnDocumentLast.Appearance.Options.UseTextOptions=true;
      btnDocumentLast.Appearance.TextOptions.HAlignment=HorzAlignment.Near;
      btnDocumentLast.ButtonStyle=BorderStyles.UltraFlat;
      btnDocumentLast.Enabled=false;
      btnDocumentLast.ImageOptions.Image=Resources.DocLast_16;
      btnDocumentLast.ImageOptions.Location=ImageLocation.MiddleLeft;
      btnDocumentLast.Location=new Point(158, 28);
      btnDocumentLast.Name="btnDocumentLast";
      btnDocumentLast.Size=new Size(50, 24);
      btnDocumentLast.TabIndex=8;
      btnDocumentLast.TabStop=false;
      btnDocumentLast.Text="Last";
      btnDocumentLast.Click+=new EventHandler(btnDocumentLast_Click);
      //
      // btnDocumentPrevious
      //
      btnDocumentPrevious.AllowFocus=false;
      btnDocumentPrevious.Appearance.Options.UseTextOptions=true;
      btnDocumentPrevious.Appearance.TextOptions.HAlignment=HorzAlignment.Near;
      btnDocumentPrevious.ButtonStyle=BorderStyles.UltraFlat;
      btnDocumentPrevious.ImageOptions.Image=Resources.DocPrevious_16;
      btnDocumentPrevious.ImageOptions.Location=ImageLocation.MiddleLeft;
      btnDocumentPrevious.Location=new Point(87, 3);
      btnDocumentPrevious.Name="btnDocumentPrevious";
      btnDocumentPrevious.Size=new Size(70, 24);
      btnDocumentPrevious.TabIndex=4;
      btnDocumentPrevious.TabStop=false;
      btnDocumentPrevious.Text="Previous";
      btnDocumentPrevious.Click+=new EventHandler(btnDocumentPrevious_Click);
      //
      // btnDocumentNext
      //
      btnDocumentNext.AllowFocus=false;
      btnDocumentNext.Appearance.Options.UseTextOptions=true;
      btnDocumentNext.Appearance.TextOptions.HAlignment=HorzAlignment.Near;
      btnDocumentNext.ButtonStyle=BorderStyles.UltraFlat;
      btnDocumentNext.ImageOptions.Image=Resources.DocNext_16;
      btnDocumentNext.ImageOptions.Location=ImageLocation.MiddleLeft;
      btnDocumentNext.Location=new Point(87, 28);
      btnDocumentNext.Name="btnDocumentNext";
      btnDocumentNext.Size=new Size(70, 24);
      btnDocumentNext.TabIndex=5;
      btnDocumentNext.TabStop=false;
      btnDocumentNext.Text="Next";
      btnDocumentNext.Click+=new EventHandler(btnDocumentNext_Click);
      //
      // btnDocumentGoTo
      //
      btnDocumentGoTo.AllowFocus=false;
      btnDocumentGoTo.Appearance.Options.UseTextOptions=true;
      btnDocumentGoTo.Appearance.TextOptions.HAlignment=HorzAlignment.Near;
      btnDocumentGoTo.ButtonStyle=BorderStyles.UltraFlat;
      btnDocumentGoTo.Enabled=false;
      btnDocumentGoTo.ImageOptions.Image=Resources.DocGoTo_16;
      btnDocumentGoTo.ImageOptions.Location=ImageLocation.MiddleLeft;
      btnDocumentGoTo.Location=new Point(87, 53);
      btnDocumentGoTo.Name="btnDocumentGoTo";
      btnDocumentGoTo.Size=new Size(70, 24);
      toolTipItem3.Text="Select file";
      superToolTip3.Items.Add(toolTipItem3);
      btnDocumentGoTo.SuperTip=superToolTip3;
      btnDocumentGoTo.TabIndex=6;
      btnDocumentGoTo.TabStop=false;
      btnDocumentGoTo.Text="Go To";
      btnDocumentGoTo.Click+=new EventHandler(btnDocumentGoTo_Click);
      //
      // lineDocumentSmall
      //
      lineDocumentSmall.Location=new Point(209, 6);
      lineDocumentSmall.Margin=new System.Windows.Forms.Padding(3, 4, 3, 4);
      lineDocumentSmall.Name="lineDocumentSmall";
      lineDocumentSmall.Size=new Size(7, 85);
      lineDocumentSmall.TabIndex=9;
      lineDocumentSmall.TabStop=false;
      //
      // grpDocument
      //
      grpDocument.Appearance.Options.UseTextOptions=true;
      grpDocument.Appearance.TextOptions.HAlignment=HorzAlignment.Center;
      grpDocument.AutoSizeMode=LabelAutoSizeMode.None;
      grpDocument.Location=new Point(3, 80);
      grpDocument.Name="grpDocument";
      grpDocument.Size=new Size(205, 13);
      grpDocument.TabIndex=0;
      grpDocument.Text="Document";
      //
      // lblFile
      //
      lblFile.Location=new Point(7, 101);
      lblFile.Name="lblFile";
      lblFile.Size=new Size(20, 13);
      lblFile.TabIndex=16;
      lblFile.Text="File:";
      //
      // chkStopOnError
      //
      chkStopOnError.Enabled=false;
      chkStopOnError.Location=new Point(335, 8);
      chkStopOnError.Name="chkStopOnError";
      chkStopOnError.Properties.AllowFocused=false;
      chkStopOnError.Properties.Caption="Stop On Error";
      chkStopOnError.Properties.GlyphAlignment=HorzAlignment.Far;
      chkStopOnError.Size=new Size(92, 19);
      toolTipTitleItem1.Text="Stop On Error";
      toolTipItem4.Text="Enable if you want to stop any remaining commands to be triggered as soon as an error occurs.\r\nThe document will then immediately be sent to the Errors tab.";
      superToolTip4.Items.Add(toolTipTitleItem1);
      superToolTip4.Items.Add(toolTipItem4);
      chkStopOnError.SuperTip=superToolTip4;
      chkStopOnError.TabIndex=13;
      chkStopOnError.ToolTipController=toolTipControllerPopupMenu;
      chkStopOnError.Visible=false;
      //
      // btnFileSourceSetup
      //
      btnFileSourceSetup.Anchor=AnchorStyles.Top|AnchorStyles.Right;
      btnFileSourceSetup.Location=new Point(350, 148);
      btnFileSourceSetup.Name="btnFileSourceSetup";
      btnFileSourceSetup.Size=new Size(81, 23);
      btnFileSourceSetup.TabIndex=23;
      btnFileSourceSetup.Text="Labels";
      btnFileSourceSetup.Click+=new EventHandler(btnFileSourceSetup_Click);
      //
      // lstFileSource
      //
      lstFileSource.Anchor=AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
      lstFileSource.EditValue="";
      lstFileSource.Location=new Point(105, 150);
      lstFileSource.Name="lstFileSource";
      lstFileSource.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton(ButtonPredefines.Combo)});
      lstFileSource.Properties.DropDownRows=20;
      lstFileSource.Properties.Items.AddRange(new CheckedListBoxItem[]{
        new CheckedListBoxItem(null, "PDF attachment"),
        new CheckedListBoxItem(null, "TIF attachment"),
        new CheckedListBoxItem(null, "JPG attachment"),
        new CheckedListBoxItem(null, "PNG attachment"),
        new CheckedListBoxItem(null, "Excel attachment"),
        new CheckedListBoxItem(null, "Word attachment"),
        new CheckedListBoxItem(null, "Original Body PDF"),
        new CheckedListBoxItem(null, "Email PDF"),
        new CheckedListBoxItem(null, "Email EML"),
        new CheckedListBoxItem(null, "Email MSG"),
        new CheckedListBoxItem(null, "Imported PDF"),
        new CheckedListBoxItem(null, "Imported TIF"),
        new CheckedListBoxItem(null, "Imported JPG"),
        new CheckedListBoxItem(null, "Imported PNG"),
        new CheckedListBoxItem(null, "Imported Excel"),
        new CheckedListBoxItem(null, "Imported Word"),
        new CheckedListBoxItem(null, "Processed PDF"),
        new CheckedListBoxItem(null, "Processed TIF")});
      lstFileSource.Properties.SelectAllItemVisible=false;
      lstFileSource.Size=new Size(240, 20);
      lstFileSource.TabIndex=22;
      //
      // lblFileSource
      //
      lblFileSource.Location=new Point(7, 153);
      lblFileSource.Name="lblFileSource";
      lblFileSource.Size=new Size(55, 13);
      lblFileSource.TabIndex=21;
      lblFileSource.Text="File source:";
      //
      // lineExport
      //
      lineExport.Location=new Point(380, 6);
      lineExport.Margin=new System.Windows.Forms.Padding(3, 4, 3, 4);
      lineExport.Name="lineExport";
      lineExport.Size=new Size(7, 85);
      lineExport.TabIndex=15;
      lineExport.TabStop=false;
      //
      // grpHttpRequests
      //
      grpHttpRequests.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
      grpHttpRequests.Controls.Add(btnRequestAdd);
      grpHttpRequests.Controls.Add(btnRequestEdit);
      grpHttpRequests.Controls.Add(btnRequestTestSelected);
      grpHttpRequests.Controls.Add(btnRequestDelete);
      grpHttpRequests.Controls.Add(btnRequestMoveUp);
      grpHttpRequests.Controls.Add(btnRequestMoveDown);
      grpHttpRequests.Controls.Add(btnRequestDuplicate);
      grpHttpRequests.Controls.Add(lstRequests);
      grpHttpRequests.Location=new Point(7, 170);
      grpHttpRequests.Name="grpHttpRequests";
      grpHttpRequests.Size=new Size(424, 314);
      grpHttpRequests.TabIndex=24;
      grpHttpRequests.Text="HTTP Requests";
      //
      // btnRequestAdd
      //
      btnRequestAdd.Anchor=AnchorStyles.Top|AnchorStyles.Right;
      btnRequestAdd.Location=new Point(343, 21);
      btnRequestAdd.Name="btnRequestAdd";
      btnRequestAdd.Size=new Size(75, 23);
      btnRequestAdd.TabIndex=1;
      btnRequestAdd.Text="Add";
      btnRequestAdd.Click+=new EventHandler(btnRequestAdd_Click);
      //
      // btnRequestEdit
      //
      btnRequestEdit.Anchor=AnchorStyles.Top|AnchorStyles.Right;
      btnRequestEdit.Enabled=false;
      btnRequestEdit.Location=new Point(343, 79);
      btnRequestEdit.Name="btnRequestEdit";
      btnRequestEdit.Size=new Size(75, 23);
      btnRequestEdit.TabIndex=3;
      btnRequestEdit.Text="Edit";
      btnRequestEdit.Click+=new EventHandler(btnRequestEdit_Click);
      //
      // btnRequestTestSelected
      //
      btnRequestTestSelected.AllowHtmlDraw=DefaultBoolean.True;
      btnRequestTestSelected.Anchor=AnchorStyles.Top|AnchorStyles.Right;
      btnRequestTestSelected.Appearance.Options.UseTextOptions=true;
      btnRequestTestSelected.Appearance.TextOptions.WordWrap=WordWrap.Wrap;
      btnRequestTestSelected.Enabled=false;
      btnRequestTestSelected.Location=new Point(343, 137);
      btnRequestTestSelected.Name="btnRequestTestSelected";
      btnRequestTestSelected.Size=new Size(75, 36);
      btnRequestTestSelected.TabIndex=4;
      btnRequestTestSelected.Text="Test<br>Selected";
      btnRequestTestSelected.Click+=new EventHandler(btnRequestTestSelected_Click);
      //
      // btnRequestDelete
      //
      btnRequestDelete.Anchor=AnchorStyles.Top|AnchorStyles.Right;
      btnRequestDelete.Enabled=false;
      btnRequestDelete.Location=new Point(343, 295);
      btnRequestDelete.Name="btnRequestDelete";
      btnRequestDelete.Size=new Size(75, 23);
      btnRequestDelete.TabIndex=7;
      btnRequestDelete.Text="Delete";
      btnRequestDelete.Click+=new EventHandler(btnRequestDelete_Click);
      //
      // btnRequestMoveUp
      //
      btnRequestMoveUp.Anchor=AnchorStyles.Top|AnchorStyles.Right;
      btnRequestMoveUp.Enabled=false;
      btnRequestMoveUp.Location=new Point(343, 208);
      btnRequestMoveUp.Name="btnRequestMoveUp";
      btnRequestMoveUp.Size=new Size(75, 23);
      btnRequestMoveUp.TabIndex=5;
      btnRequestMoveUp.Text="Move Up";
      btnRequestMoveUp.Click+=new EventHandler(btnRequestMoveUp_Click);
      //
      // btnRequestMoveDown
      //
      btnRequestMoveDown.Anchor=AnchorStyles.Top|AnchorStyles.Right;
      btnRequestMoveDown.Enabled=false;
      btnRequestMoveDown.Location=new Point(343, 237);
      btnRequestMoveDown.Name="btnRequestMoveDown";
      btnRequestMoveDown.Size=new Size(75, 23);
      btnRequestMoveDown.TabIndex=6;
      btnRequestMoveDown.Text="Move Down";
      btnRequestMoveDown.Click+=new EventHandler(btnRequestMoveDown_Click);
      //
      // btnRequestDuplicate
      //
      btnRequestDuplicate.Anchor=AnchorStyles.Top|AnchorStyles.Right;
      btnRequestDuplicate.Enabled=false;
      btnRequestDuplicate.Location=new Point(343, 50);
      btnRequestDuplicate.Name="btnRequestDuplicate";
      btnRequestDuplicate.Size=new Size(75, 23);
      btnRequestDuplicate.TabIndex=2;
      btnRequestDuplicate.Text="Duplicate";
      btnRequestDuplicate.Click+=new EventHandler(btnRequestDuplicate_Click);
      //
      // lstRequests
      //
      lstRequests.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
      lstRequests.Columns.AddRange(new TreeListColumn[]{colNumber, colEnabled, colDescription, colMethod, colSettings, colSetup});
      lstRequests.Cursor=Cursors.Default;
      lstRequests.Location=new Point(6, 21);
      lstRequests.Name="lstRequests";
      lstRequests.OptionsMenu.EnableColumnMenu=false;
      lstRequests.OptionsNavigation.UseTabKey=false;
      lstRequests.OptionsSelection.EnableAppearanceFocusedCell=false;
      lstRequests.OptionsView.FocusRectStyle=DrawFocusRectStyle.None;
      lstRequests.OptionsView.ShowIndicator=false;
      lstRequests.OptionsView.ShowRoot=false;
      lstRequests.RepositoryItems.AddRange(new RepositoryItem[]{chkEnabled, btnEditSetup});
      lstRequests.Size=new Size(332, 287);
      lstRequests.TabIndex=0;
      lstRequests.GetNodeDisplayValue+=new GetNodeDisplayValueEventHandler(lstRequests_GetNodeDisplayValue);
      lstRequests.FocusedNodeChanged+=new FocusedNodeChangedEventHandler(lstRequests_FocusedNodeChanged);
      lstRequests.SelectionChanged+=new EventHandler(lstRequests_SelectionChanged);
      lstRequests.CustomDrawNodeCell+=new CustomDrawNodeCellEventHandler(lstRequests_CustomDrawNodeCell);
      lstRequests.MouseDoubleClick+=new MouseEventHandler(lstRequests_MouseDoubleClick);
      lstRequests.MouseUp+=new MouseEventHandler(lstRequests_MouseUp);
      //
      // colNumber
      //
      colNumber.AppearanceCell.Options.UseTextOptions=true;
      colNumber.AppearanceCell.TextOptions.HAlignment=HorzAlignment.Center;
      colNumber.Name="colNumber";
      colNumber.OptionsColumn.AllowEdit=false;
      colNumber.OptionsColumn.AllowMove=false;
      colNumber.OptionsColumn.AllowSort=false;
      colNumber.OptionsColumn.FixedWidth=true;
      colNumber.OptionsColumn.ReadOnly=true;
      colNumber.OptionsFilter.AllowFilter=false;
      colNumber.Visible=true;
      colNumber.VisibleIndex=0;
      colNumber.Width=30;
      //
      // colEnabled
      //
      colEnabled.Caption="Apply";
      colEnabled.ColumnEdit=chkEnabled;
      colEnabled.FieldName="Apply";
      colEnabled.Name="colEnabled";
      colEnabled.OptionsColumn.AllowMove=false;
      colEnabled.OptionsColumn.AllowSort=false;
      colEnabled.OptionsColumn.FixedWidth=true;
      colEnabled.OptionsFilter.AllowFilter=false;
      colEnabled.ToolTip="Apply";
      colEnabled.Visible=true;
      colEnabled.VisibleIndex=1;
      colEnabled.Width=20;
      //
      // chkEnabled
      //
      chkEnabled.AutoHeight=false;
      chkEnabled.Caption="Check";
      chkEnabled.Name="chkEnabled";
      chkEnabled.CheckedChanged+=new EventHandler(chkEnabled_CheckedChanged);
      //
      // colDescription
      //
      colDescription.Caption="Description";
      colDescription.FieldName="Description";
      colDescription.Name="colDescription";
      colDescription.OptionsColumn.AllowEdit=false;
      colDescription.OptionsColumn.AllowMove=false;
      colDescription.OptionsColumn.AllowSort=false;
      colDescription.OptionsColumn.ReadOnly=true;
      colDescription.OptionsFilter.AllowFilter=false;
      colDescription.ToolTip="Description";
      colDescription.Visible=true;
      colDescription.VisibleIndex=2;
      colDescription.Width=100;
      //
      // colMethod
      //
      colMethod.AppearanceCell.Options.UseTextOptions=true;
      colMethod.AppearanceCell.TextOptions.HAlignment=HorzAlignment.Center;
      colMethod.AppearanceHeader.Options.UseTextOptions=true;
      colMethod.AppearanceHeader.TextOptions.HAlignment=HorzAlignment.Center;
      colMethod.Caption="Method";
      colMethod.FieldName="Method";
      colMethod.Name="colMethod";
      colMethod.OptionsColumn.AllowEdit=false;
      colMethod.OptionsColumn.AllowMove=false;
      colMethod.OptionsColumn.AllowSort=false;
      colMethod.OptionsColumn.FixedWidth=true;
      colMethod.OptionsColumn.ReadOnly=true;
      colMethod.OptionsFilter.AllowFilter=false;
      colMethod.Visible=true;
      colMethod.VisibleIndex=3;
      colMethod.Width=70;
      //
      // colSettings
      //
      colSettings.Caption="Settings";
      colSettings.FieldName="Settings";
      colSettings.Name="colSettings";
      colSettings.OptionsColumn.AllowEdit=false;
      colSettings.OptionsColumn.AllowMove=false;
      colSettings.OptionsColumn.AllowSort=false;
      colSettings.OptionsColumn.ReadOnly=true;
      colSettings.OptionsFilter.AllowFilter=false;
      colSettings.ShowButtonMode=ShowButtonModeEnum.ShowAlways;
      colSettings.Visible=true;
      colSettings.VisibleIndex=4;
      colSettings.Width=110;
      //
      // colSetup
      //
      colSetup.ColumnEdit=btnEditSetup;
      colSetup.Name="colSetup";
      colSetup.OptionsColumn.AllowMove=false;
      colSetup.OptionsColumn.AllowSort=false;
      colSetup.OptionsColumn.FixedWidth=true;
      colSetup.OptionsFilter.AllowFilter=false;
      colSetup.ToolTip="Setup";
      colSetup.Visible=true;
      colSetup.VisibleIndex=5;
      colSetup.Width=24;
      //
      // btnEditSetup
      //
      btnEditSetup.AutoHeight=false;
      btnEditSetup.Buttons.AddRange(new EditorButton[]{new EditorButton()});
      btnEditSetup.Name="btnEditSetup";
      btnEditSetup.TextEditStyle=TextEditStyles.HideTextEditor;
      btnEditSetup.ButtonClick+=new ButtonPressedEventHandler(btnEditSetup_ButtonClick);
      //
      // chkLog
      //
      chkLog.Location=new Point(335, 31);
      chkLog.Name="chkLog";
      chkLog.Properties.AllowFocused=false;
      chkLog.Properties.Caption="Log";
      chkLog.Properties.GlyphAlignment=HorzAlignment.Far;
      chkLog.Size=new Size(42, 19);
      chkLog.TabIndex=14;
      //
      // btnDocumentFirstLarge
      //
      btnDocumentFirstLarge.AllowFocus=false;
      btnDocumentFirstLarge.ButtonStyle=BorderStyles.UltraFlat;
      btnDocumentFirstLarge.Enabled=false;
      btnDocumentFirstLarge.ImageOptions.Image=Resources.DocFirst_32;
      btnDocumentFirstLarge.ImageOptions.Location=ImageLocation.TopCenter;
      btnDocumentFirstLarge.Location=new Point(152, 3);
      btnDocumentFirstLarge.Name="btnDocumentFirstLarge";
      btnDocumentFirstLarge.Size=new Size(44, 74);
      btnDocumentFirstLarge.TabIndex=4;
      btnDocumentFirstLarge.TabStop=false;
      btnDocumentFirstLarge.Text="First";
      btnDocumentFirstLarge.Visible=false;
      //
      // btnDocumentPreviousLarge
      //
      btnDocumentPreviousLarge.AllowFocus=false;
      btnDocumentPreviousLarge.ButtonStyle=BorderStyles.UltraFlat;
      btnDocumentPreviousLarge.Enabled=false;
      btnDocumentPreviousLarge.ImageOptions.Image=Resources.DocPrevious_32;
      btnDocumentPreviousLarge.ImageOptions.Location=ImageLocation.TopCenter;
      btnDocumentPreviousLarge.Location=new Point(197, 3);
      btnDocumentPreviousLarge.Name="btnDocumentPreviousLarge";
      btnDocumentPreviousLarge.Size=new Size(53, 74);
      btnDocumentPreviousLarge.TabIndex=5;
      btnDocumentPreviousLarge.TabStop=false;
      btnDocumentPreviousLarge.Text="Previous";
      btnDocumentPreviousLarge.Visible=false;
      //
      // btnTest
      //
      btnTest.AllowFocus=false;
      btnTest.ButtonStyle=BorderStyles.UltraFlat;
      btnTest.ImageOptions.Image=Resources.Test_32;
      btnTest.ImageOptions.Location=ImageLocation.TopCenter;
      btnTest.Location=new Point(5, 3);
      btnTest.Name="btnTest";
      btnTest.Size=new Size(58, 74);
      btnTest.TabIndex=2;
      btnTest.TabStop=false;
      btnTest.Text="Test";
      btnTest.Click+=new EventHandler(btnTest_Click);
      //
      // verticalLine3
      //
      verticalLine3.Location=new Point(64, 6);
      verticalLine3.Margin=new System.Windows.Forms.Padding(3, 4, 3, 4);
      verticalLine3.Name="verticalLine3";
      verticalLine3.Size=new Size(7, 85);
      verticalLine3.TabIndex=3;
      verticalLine3.TabStop=false;
      //
      // grpTest
      //
      grpTest.Appearance.Options.UseTextOptions=true;
      grpTest.Appearance.TextOptions.HAlignment=HorzAlignment.Center;
      grpTest.AutoSizeMode=LabelAutoSizeMode.None;
      grpTest.Location=new Point(5, 80);
      grpTest.Name="grpTest";
      grpTest.Size=new Size(58, 13);
      grpTest.TabIndex=1;
      grpTest.Text="Test";
      //
      // btnSettings
      //
      btnSettings.Anchor=AnchorStyles.Bottom|AnchorStyles.Left;
      btnSettings.DropDownArrowStyle=DropDownArrowStyle.Show;
      btnSettings.DropDownControl=popupMenuSettings;
      btnSettings.Location=new Point(12, 496);
      btnSettings.Name="btnSettings";
      btnSettings.Size=new Size(75, 23);
      btnSettings.TabIndex=6;
      btnSettings.Text="Settings";
      //
      // popupMenuRightClick
      //
      popupMenuRightClick.LinksPersistInfo.AddRange(new LinkPersistInfo[]{new LinkPersistInfo(mnuCopy, true), new LinkPersistInfo(mnuPaste)});
      popupMenuRightClick.Manager=barManagerPopupMenu;
      popupMenuRightClick.Name="popupMenuRightClick";
      popupMenuRightClick.BeforePopup+=new CancelEventHandler(popupMenuRightClick_BeforePopup);
      //
      // ExportToRestApiSetupDialog
      //
      AcceptButton=btnOK;
      AutoScaleDimensions=new SizeF(6F, 13F);
      AutoScaleMode=AutoScaleMode.Font;
      CancelButton=btnCancel;
      ClientSize=new Size(834, 531);
      Controls.Add(btnOK);
      Controls.Add(btnHelp);
      Controls.Add(btnCancel);
      Controls.Add(splitResult);
      Controls.Add(btnSettings);
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      IconOptions.ShowIcon=false;
      MinimizeBox=false;
      Name="ExportToRestApiSetupDialog";
      ShowInTaskbar=false;
      StartPosition=FormStartPosition.CenterParent;
      Text="ExportToRestApiSetupDialog";
      Load+=new EventHandler(ExportToRestApiSetupDialog_Load);
      SizeChanged+=new EventHandler(ExportToRestApiSetupDialog_SizeChanged);
      Layout+=new LayoutEventHandler(ExportToRestApiSetupDialog_Layout);
      ((ISupportInitialize)repositoryItemCheckEdit2).EndInit();
      ((ISupportInitialize)repositoryItemButtonEdit2).EndInit();
      ((ISupportInitialize)barManagerPopupMenu).EndInit();
      ((ISupportInitialize)grpResult).EndInit();
      grpResult.ResumeLayout(false);
      grpResult.PerformLayout();
      ((ISupportInitialize)lstHistory.Properties).EndInit();
      ((ISupportInitialize)txtSize.Properties).EndInit();
      ((ISupportInitialize)txtTime.Properties).EndInit();
      ((ISupportInitialize)txtStatus.Properties).EndInit();
      ((ISupportInitialize)tabResultSettings).EndInit();
      tabResultSettings.ResumeLayout(false);
      tabResultBody.ResumeLayout(false);
      tabResultBody.PerformLayout();
      ((ISupportInitialize)lstResultFormat.Properties).EndInit();
      ((ISupportInitialize)tabResult).EndInit();
      tabResult.ResumeLayout(false);
      tabResultRaw.ResumeLayout(false);
      ((ISupportInitialize)txtResult.Properties).EndInit();
      tabResultTree.ResumeLayout(false);
      ((ISupportInitialize)lstResultTree).EndInit();
      tabResultHtml.ResumeLayout(false);
      ((ISupportInitialize)lstResultHtml).EndInit();
      ((ISupportInitialize)txtResultHtmlBorder.Properties).EndInit();
      tabResultHeaders.ResumeLayout(false);
      ((ISupportInitialize)lstResultHeaders).EndInit();
      tabResultCookies.ResumeLayout(false);
      ((ISupportInitialize)lstResultCookies).EndInit();
      ((ISupportInitialize)popupMenuSettings).EndInit();
      ((ISupportInitialize)popupMenuHistory).EndInit();
      ((ISupportInitialize)tipDescription.Properties).EndInit();
      ((ISupportInitialize)txtDescription.Properties).EndInit();
      ((ISupportInitialize)splitResult.Panel1).EndInit();
      splitResult.Panel1.ResumeLayout(false);
      splitResult.Panel1.PerformLayout();
      ((ISupportInitialize)splitResult.Panel2).EndInit();
      splitResult.Panel2.ResumeLayout(false);
      ((ISupportInitialize)splitResult).EndInit();
      splitResult.ResumeLayout(false);
      ((ISupportInitialize)lstFile.Properties).EndInit();
      ((ISupportInitialize)lstMruContainer).EndInit();
      lstMruContainer.ResumeLayout(false);
      ((ISupportInitialize)lstMru).EndInit();
      ((ISupportInitialize)chkStopOnError.Properties).EndInit();
      ((ISupportInitialize)lstFileSource.Properties).EndInit();
      ((ISupportInitialize)grpHttpRequests).EndInit();
      grpHttpRequests.ResumeLayout(false);
      ((ISupportInitialize)lstRequests).EndInit();
      ((ISupportInitialize)chkEnabled).EndInit();
      ((ISupportInitialize)btnEditSetup).EndInit();
      ((ISupportInitialize)chkLog.Properties).EndInit();
      ((ISupportInitialize)popupMenuRightClick).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

  }

}
