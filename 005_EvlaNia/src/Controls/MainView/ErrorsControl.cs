/*
 * Lists documents held in the workflow server's error action and exceptions logged by the server,
 * shows a selected document's pages and field values, and sends retry, reprocess, set-reprocess,
 * delete and save-as requests for the selected rows. Initialize must run first: it stores the main
 * form, hooks the shared ribbon buttons and restores splitter positions, and Close unhooks the
 * same buttons. Enable and the refresh button clear the lists and start a timer whose tick fills
 * the list of whichever view button is down. Focusing a document row opens it on the server, loads
 * its settings and files into a temporary directory, and DisplayDocument fills the values list and
 * shows page 0. The fields m_Document, m_PageIndex, m_FileBrowser and m_DontRefresh carry that
 * state between the handlers.
 */
using RaltaVik.Extensions;
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EvlaNia.Environment;
using EvlaNia.Dialogs;
using EvlaNia.Modes.Program;
using EvlaNia.Document;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Actions.Validate.Fields.Text;
using EvlaNia.WorkflowService;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using RaltaVik;

namespace EvlaNia.Controls.MainView
{
  public partial class ErrorsControl : XtraUserControl, ITabControl
  {
    /// <summary>
    /// Set by the owner and read only inside the control; the constructor gives them an empty URL
    /// and new empty objects, so code that runs before the owner assigns them does not see null.
    /// </summary>
    public string ServerUrl { private get; set; }
    public ServerInfo ServerInfo { private get; set; }
    public LicenseService.RemoteUserInfo ConnectedUserInfo { private get; set; }
    public SelectedWorkflows SelectedWorkflows { private get; set; }

    /// <summary>
    /// Type id of the error action; every RemoteDocumentId built to list or fetch error documents
    /// uses it as ActionId, and GetValidationSettings puts it in its failure message.
    /// </summary>
    private readonly Guid ErrorActionId = new Actions.Error.ErrorSettings().TypeId;

    private MainForm m_Main;
    private bool m_IsAdmin;
    private RaltaVik.AppSettings m_AppSettings;
    private FileBrowser m_FileBrowser;
    private RibbonPageGroup grpPage;
    private string m_PageNoNumberText;
    /// <summary>
    /// Starts at the user's Personal folder and is replaced with the folder of each confirmed save,
    /// so the next Save As dialog opens where the last file went.
    /// </summary>
    private string m_SaveAsDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
    /// <summary>
    /// Replaced by the dictionary passed to Initialize; DisplayDocument stores the server URL in it
    /// under Shared.ServerUrl each time a document is shown.
    /// </summary>
    private IDictionary<Guid, object> m_Share = new Dictionary<Guid, object>();

    /// <summary>
    /// The document currently shown; non-null is what DocumentDisplayed tests, LoadDocument refuses
    /// to load while it is set, and CloseDocument resets it.
    /// </summary>
    private RemoteDocument m_Document = null;
    private bool m_DocumentIsEmail;
    /// <summary>
    /// Set to the same module temp path by LoadDocument and ListErrorExceptions; ClearDocument and
    /// the end of ListErrorExceptions delete it.
    /// </summary>
    private string m_DocumentTempDirectory = string.Empty;
    private string m_EmlFileName = string.Empty;
    private string m_PdfFileName = string.Empty;
    private string m_ExceptionFileName = string.Empty;
    private ValidationSettings ValidationSettings = null;
    /// <summary>
    /// Can be null, because GetFieldValues returns null on null input, on an unexpected leading
    /// version or on a read error.
    /// </summary>
    private IDictionary<Guid, FieldValue> m_FieldValues = new Dictionary<Guid, FieldValue>();
    private DiskDocument m_DiskDocument = null;
    /// <summary>
    /// -1 means no page is shown; SetPage redraws only when the requested index differs from this,
    /// so resetting it to -1 forces the next SetPage(0) to draw.
    /// </summary>
    private int m_PageIndex = -1;
    /// <summary>
    /// Raised while DocumentsReprocessed and SetsReprocessed remove nodes, so the
    /// FocusedNodeChanged events caused by each removal close the shown document without opening
    /// the next focused one on the server.
    /// </summary>
    private bool m_DontRefresh = false;

    /// <summary>
    /// Message box captions use the main form's title; this reads m_Main, so it works only after
    /// Initialize.
    /// </summary>
    private new string Text { get { return m_Main.Text; } }

    public ErrorsControl() {
      ServerUrl = string.Empty;
      ServerInfo = new ServerInfo();
      ConnectedUserInfo = new LicenseService.RemoteUserInfo();
      SelectedWorkflows = new SelectedWorkflows();

      InitializeComponent();
      // Repaints the panels with the current skin colour whenever the look-and-feel style changes.
      LookAndFeel.StyleChanged += new EventHandler(lookAndFeel_StyleChanged);
    }

    /// <summary>
    /// Must be called once before any other member that touches the ribbon or Text. m_IsAdmin is
    /// true only for ProgModeAdmin and lets ShowProcessedValues edit field values.
    /// </summary>
    public void Initialize(MainForm mainForm, IProgramMode programMode, RaltaVik.AppSettings appSettings, FileBrowser fileBrowser, IDictionary<Guid, object> share) {
      m_Main = mainForm;
      m_IsAdmin = programMode is ProgModeAdmin;
      m_AppSettings = appSettings;
      m_FileBrowser = fileBrowser;
      m_Share = share;

      grpPage = mainForm.Ribbon.GetGroupByName("grpErrorsPage");
      // Keeps the designer caption of the page group so ClearDocument and the load-failure path
      // can restore it after SetPage replaced it with the page-of-count text.
      m_PageNoNumberText = grpPage.Text;

			// Without tab headers the user cannot switch pages, so the page selected in the
			// designer (the document image) is the one shown.
			tabAdminMode.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
      WindowSettings windowSettings = m_AppSettings.WindowSettings("Main");
      // The three view panels are stacked at the same place below a one-pixel line and sized to
      // the whole control; SelectView then shows exactly the one whose Tag matches.
      foreach(SplitContainerControl splitPanel in new SplitContainerControl[] { splitDocuments, splitExceptions, splitCheckDb }) {
        splitPanel.Location = new Point(0, 1);
        splitPanel.Size = new Size(Size.Width, Size.Height - 1);
      }

      // Positions come from the "Main" window settings with defaults 600 and 350; the
      // SplitterMoved handlers are attached only after this restore.
      splitDocuments.SplitterPosition = windowSettings.ReadInt32("SplitterErrorsListPosition", 600);
      splitDocumentValues.SplitterPosition = windowSettings.ReadInt32("SplitterErrorsValuesPosition", 350);
      splitDocuments.SplitterMoved += new EventHandler(splitDocuments_SplitterMoved);
      splitExceptions.SplitterMoved += new EventHandler(splitExceptions_SplitterMoved);
      splitCheckDb.SplitterMoved += new EventHandler(splitCheckDb_SplitterMoved);
      splitDocumentValues.SplitterMoved += new EventHandler(splitValues_SplitterMoved);

      // These buttons live on the main form's ribbon; every handler attached here is removed again
      // in Close, so a button added here must also be added to that list.
      RibbonItem("btnErrorsViewDocuments").ItemClick += new ItemClickEventHandler(btnErrorsViewDocuments_ItemClick);
      RibbonItem("btnErrorsViewExceptions").ItemClick += new ItemClickEventHandler(btnErrorsViewExceptions_ItemClick);
      RibbonItem("btnErrorsViewCheckDb").ItemClick += new ItemClickEventHandler(btnErrorsViewCheckDb_ItemClick);
      RibbonItem("btnErrorsRetryAction").ItemClick += new ItemClickEventHandler(btnErrorsRetryAction_ItemClick);
      RibbonItem("btnErrorsReprocess").ItemClick += new ItemClickEventHandler(btnErrorsReprocess_ItemClick);
      RibbonItem("btnErrorsSetReprocess").ItemClick += new ItemClickEventHandler(btnErrorsSetReprocess_ItemClick);
      RibbonItem("btnErrorsDelete").ItemClick += new ItemClickEventHandler(btnErrorsDelete_ItemClick);
      RibbonItem("btnErrorsSaveAs").ItemClick += new ItemClickEventHandler(btnErrorsSaveAs_ItemClick);
      RibbonItem("btnErrorsPageFirst").ItemClick += new ItemClickEventHandler(btnErrorsPageFirst_ItemClick);
      RibbonItem("btnErrorsPagePrevious").ItemClick += new ItemClickEventHandler(btnErrorsPagePrevious_ItemClick);
      RibbonItem("btnErrorsPageNext").ItemClick += new ItemClickEventHandler(btnErrorsPageNext_ItemClick);
      RibbonItem("btnErrorsPageLast").ItemClick += new ItemClickEventHandler(btnErrorsPageLast_ItemClick);
      RibbonItem("btnErrorsPageGoTo").ItemClick += new ItemClickEventHandler(btnErrorsPageGoTo_ItemClick);
      RibbonItem("btnErrorsListRefresh").ItemClick += new ItemClickEventHandler(btnErrorsListRefresh_ItemClick);
      RibbonItem("btnErrorsHelp").ItemClick += new ItemClickEventHandler(btnErrorsHelp_ItemClick);
    }

    private void btnErrorsHelp_ItemClick(object sender, ItemClickEventArgs e) => 
      Process.Start("https://www.vendor.example/metaserver/help/errors");

    /// <summary>
    /// F5 runs the same path as the refresh button; returning true reports the key as handled, any
    /// other key returns false so the caller keeps processing it.
    /// </summary>
    public bool CmdKey(Keys keyData) {
      if(Keys.F5 == keyData) {
        btnErrorsListRefresh_ItemClick(null, null);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Modifier key changes are forwarded to the page image editor, which reacts to Ctrl and Shift.
    /// </summary>
    public void CtrlDown() => 
      imgPage.CtrlDown();

    public void ShiftDown() => 
      imgPage.ShiftDown();

    public void CtrlUp() => 
      imgPage.CtrlUp();

    public void ShiftUp() => 
      imgPage.ShiftUp();

    public bool CanClose { get { return true; } }
    /// <summary>
    /// Stops the list timer, clears the image and detaches each handler Initialize attached,
    /// matching it by method and instance.
    /// </summary>
    public void Close() {
      imgPage.Clear();
      timerListErrors.Stop();
      splitDocuments.SplitterMoved -= new EventHandler(splitDocuments_SplitterMoved);
      splitExceptions.SplitterMoved -= new EventHandler(splitExceptions_SplitterMoved);
      splitCheckDb.SplitterMoved -= new EventHandler(splitCheckDb_SplitterMoved);
      splitDocumentValues.SplitterMoved -= new EventHandler(splitValues_SplitterMoved);

      RibbonItem("btnErrorsViewDocuments").ItemClick -= new ItemClickEventHandler(btnErrorsViewDocuments_ItemClick);
      RibbonItem("btnErrorsViewExceptions").ItemClick -= new ItemClickEventHandler(btnErrorsViewExceptions_ItemClick);
      RibbonItem("btnErrorsViewCheckDb").ItemClick -= new ItemClickEventHandler(btnErrorsViewCheckDb_ItemClick);
      RibbonItem("btnErrorsRetryAction").ItemClick -= new ItemClickEventHandler(btnErrorsRetryAction_ItemClick);
      RibbonItem("btnErrorsReprocess").ItemClick -= new ItemClickEventHandler(btnErrorsReprocess_ItemClick);
      RibbonItem("btnErrorsSetReprocess").ItemClick -= new ItemClickEventHandler(btnErrorsSetReprocess_ItemClick);
      RibbonItem("btnErrorsDelete").ItemClick -= new ItemClickEventHandler(btnErrorsDelete_ItemClick);
      RibbonItem("btnErrorsSaveAs").ItemClick -= new ItemClickEventHandler(btnErrorsSaveAs_ItemClick);
      RibbonItem("btnErrorsPageFirst").ItemClick -= new ItemClickEventHandler(btnErrorsPageFirst_ItemClick);
      RibbonItem("btnErrorsPagePrevious").ItemClick -= new ItemClickEventHandler(btnErrorsPagePrevious_ItemClick);
      RibbonItem("btnErrorsPageNext").ItemClick -= new ItemClickEventHandler(btnErrorsPageNext_ItemClick);
      RibbonItem("btnErrorsPageLast").ItemClick -= new ItemClickEventHandler(btnErrorsPageLast_ItemClick);
      RibbonItem("btnErrorsPageGoTo").ItemClick -= new ItemClickEventHandler(btnErrorsPageGoTo_ItemClick);
      RibbonItem("btnErrorsListRefresh").ItemClick -= new ItemClickEventHandler(btnErrorsListRefresh_ItemClick);
      RibbonItem("btnErrorsHelp").ItemClick -= new ItemClickEventHandler(btnErrorsHelp_ItemClick);
    }
    public void Deactivate() { }

    /// <summary>
    /// Only refresh is enabled here; the action buttons wait for a selection or a displayed
    /// document. The listing itself runs on the timer tick, after this method returns.
    /// </summary>
    public void Enable(bool init) {
      EnableItems(
        new string[] {
          "btnErrorsListRefresh",
        },
        true
      );
      Clear();
      lstDocuments.Focus();
      timerListErrors.Start();
    }
    /// <summary>
    /// The timer is stopped before the document is closed so a pending tick cannot list again after
    /// the view is disabled; refresh is disabled together with the action buttons.
    /// </summary>
    public void Disable() {
      timerListErrors.Stop();
      CloseDocument();
      EnableItems(
        new string[] {
          "btnErrorsRetryAction",
          "btnErrorsReprocess",
          "btnErrorsSetReprocess",
          "btnErrorsDelete",
          "btnErrorsSaveAs",
          "btnErrorsListRefresh",
        },
        false
      );
    }

    private void EnableItems(string[] itemNames, bool enable) {
      foreach(string itemName in itemNames) {
        EnableItem(itemName, enable);
      }
    }
    private void EnableItem(string buttonName, bool enable) {
      RibbonItem(buttonName).Enabled = enable;
    }
    /// <summary>
    /// Looks the item up by name on the main ribbon and casts it to BarItem; the name must exist
    /// there.
    /// </summary>
    private BarItem RibbonItem(string buttonName) {
      return (BarItem)m_Main.Ribbon.Items[buttonName];
    }

    /// <summary>
    /// A new XtraForm takes the current skin's form background colour, which is then applied to the
    /// image editor and all four split panels.
    /// </summary>
    private void lookAndFeel_StyleChanged(object sender, EventArgs e) {
      Color backColor = splitDocumentValues.BackColor = imgPage.BackColor = new XtraForm().BackColor;
      splitCheckDb.BackColor = backColor;
      splitExceptions.BackColor = backColor;
      splitDocuments.BackColor = backColor;
    }

    private void splitDocuments_SplitterMoved(object sender, EventArgs e) => SaveWindowSettings();
    private void splitExceptions_SplitterMoved(object sender, EventArgs e) => SaveWindowSettings();
    private void splitCheckDb_SplitterMoved(object sender, EventArgs e) => SaveWindowSettings();
    private void splitValues_SplitterMoved(object sender, EventArgs e) => SaveWindowSettings();
    /// <summary>
    /// Both persisted positions are written whichever splitter moved, and the settings are
    /// serialized on every move; the exceptions and check panels' positions are not stored.
    /// </summary>
    private void SaveWindowSettings() {
      if(m_AppSettings != null) {
        WindowSettings windowSettings = m_AppSettings.WindowSettings("Main");
        windowSettings.Write("SplitterErrorsListPosition", splitDocuments.SplitterPosition);
        windowSettings.Write("SplitterErrorsValuesPosition", splitDocumentValues.SplitterPosition);
        m_AppSettings.Serialize();
      }
    }

    private bool DocumentDisplayed { get { return null != m_Document; } }

    /// <summary>
    /// Clamps the index to the page range: with 5 pages, 7 becomes 4 and -1 becomes 0. Page
    /// controls, caption and image change only when the clamped index differs from m_PageIndex. The
    /// last two lines always write row 1 of lstDocValues, the DPI row added second by
    /// DisplayDocument, so at least two rows must exist; dpi is filled only when the page changed,
    /// otherwise that row gets an empty string.
    /// </summary>
    private void SetPage(int pageIndex) {
      string dpi = string.Empty;
      if(0 != m_FileBrowser.PageCount) {
        pageIndex = Math.Max(Math.Min(pageIndex, m_FileBrowser.PageCount - 1), 0);
        DisplayInfo displayInfo = new DisplayInfo(new ImageSelection(), ScaleMode.FitPage, 10);
        RectangleF[] showSelections = new RectangleF[0];
        if(m_PageIndex != pageIndex) {
          m_PageIndex = pageIndex;
          // With 3 pages on index 2, first and previous are enabled, next and last are disabled,
          // and go-to is enabled because there is more than one page.
          EnableItem("btnErrorsPageFirst", 0 < m_PageIndex);
          EnableItem("btnErrorsPagePrevious", 0 < m_PageIndex);
          EnableItem("btnErrorsPageNext", m_FileBrowser.PageCount > m_PageIndex + 1);
          EnableItem("btnErrorsPageLast", m_FileBrowser.PageCount > m_PageIndex + 1);
          EnableItem("btnErrorsPageGoTo", 1 < m_FileBrowser.PageCount);

          grpPage.Text = string.Format(Properties.Resources.Message_PageOf, 1 + m_PageIndex, m_FileBrowser.PageCount);
          grpPage.Ribbon.Update();
          imgPage.SetPage(m_FileBrowser, m_PageIndex, displayInfo, showSelections);
          // An OriginalDpi of zero shows the text-based page message instead of a number.
          dpi = (0 != imgPage.OriginalDpi) ? $"{imgPage.OriginalDpi}" : Properties.Resources.Message_PageIsTextBased;
          // Passing false redraws the focused field's highlights on the new page without letting
          // ShowFieldSelection call SetPage again.
          ShowFieldSelection(false);
        }
      }
      TreeListNode processedNode = lstDocValues.Nodes[1];
      processedNode[colDocValue] = dpi;
      processedNode[colDocProcessed] = new Block(dpi);
    }

    /// <summary>
    /// viewIndex is compared with the string Tags of the view buttons, the two ribbon groups and
    /// the split panels ("0", "1" and "2" on the panels). The matching panel is made visible before
    /// the others are hidden, so one panel is shown throughout the switch.
    /// </summary>
    private void SelectView(string viewIndex) {
      foreach(string viewButtonName in new string[] { "btnErrorsViewDocuments", "btnErrorsViewExceptions", "btnErrorsViewCheckDb" }) {
        BarButtonItem viewButton = (BarButtonItem)RibbonItem(viewButtonName);
        viewButton.Down = viewIndex == (string)viewButton.Tag;
      }
      foreach(string pageName in new string[] { "grpErrorsDocuments", "grpErrorsPage" }) {
        RibbonPageGroup pageGroup = m_Main.Ribbon.GetGroupByName(pageName);
        pageGroup.Visible = viewIndex == (string)pageGroup.Tag;
      }
      foreach(SplitContainerControl splitPanel in new SplitContainerControl[] { splitDocuments, splitExceptions, splitCheckDb }) {
        if(viewIndex == (string)splitPanel.Tag) {
          splitPanel.Visible = true;
        }
      }
      foreach(SplitContainerControl splitPanel in new SplitContainerControl[] { splitDocuments, splitExceptions, splitCheckDb }) {
        if(viewIndex != (string)splitPanel.Tag) {
          splitPanel.Visible = false;
        }
      }
    }

    private void btnErrorsViewDocuments_ItemClick(object sender, EventArgs e) => SelectView((string)((ItemClickEventArgs)e).Item.Tag);
    private void btnErrorsViewExceptions_ItemClick(object sender, EventArgs e) => SelectView((string)((ItemClickEventArgs)e).Item.Tag);
    private void btnErrorsViewCheckDb_ItemClick(object sender, EventArgs e) => SelectView((string)((ItemClickEventArgs)e).Item.Tag);

    /// <summary>
    /// Nodes for which Invalid is true are skipped, so the count in the question can be smaller
    /// than the selection. Each valid node is opened on the server, closed with the values from
    /// SetDocumentActionSettings, removed from the list and counted, and its action queue name is
    /// collected. Queues are restarted and the result shown only when every node succeeded; on an
    /// exception the count already reached is put in front of the error text.
    /// </summary>
    private void btnErrorsRetryAction_ItemClick(object sender, EventArgs e) {
      RemoteDocumentId[] documentIds = lstDocuments.Selection
        .Where(node => !Invalid(node))
        .Select(node => ((RemoteDocument)node[colDocDocument]).DocumentId)
        .ToArray();
      if(0 != documentIds.Length) {
        if(DialogResult.Yes == XtraMessageBox.Show(string.Format((1 == documentIds.Length) ? EvlaNia.Properties.Resources.Question_RetryOneDocument : EvlaNia.Properties.Resources.Question_RetryDocuments, documentIds.Length), Text, MessageBoxButtons.YesNo)) {
          int documentsResubmitCount = 0;
          List<string> actionQueues = new List<string>();
          try {
            try {
              lstDocuments.BeginUpdate();
              using(new WaitCursor(this)) {
                // The selection is copied to an array first because removing nodes changes
                // lstDocuments.Selection during the loop.
                foreach(TreeListNode node in lstDocuments.Selection.Where(node => !Invalid(node)).ToArray()) {
                  RemoteDocument document = OpenDocument(node);
                  string documentUserName = DocumentUserName(node);
                  // Edited field values are sent only when one node is selected and it is the
                  // displayed document; otherwise SetDocumentActionSettings returns null.
                  Server.CloseDocument(ServerUrl, document, documentUserName, false, 3, -1, MsEnvironment.ComputerName, MsEnvironment.UserName, -2, string.Empty, false, null, null, SetDocumentActionSettings());
                  lstDocuments.Nodes.Remove(node);
                  ++documentsResubmitCount;
                  ListActionQueue(actionQueues, document.ErrorException);
                }
              }
            } finally { lstDocuments.EndUpdate(); }
            RestartQueues(actionQueues.ToArray());
            string message = string.Format((0 == documentsResubmitCount) ? EvlaNia.Properties.Resources.Message_NoDocumentResubmitted : (1 == documentsResubmitCount) ? EvlaNia.Properties.Resources.Message_OneDocumentResubmitted : EvlaNia.Properties.Resources.Message_DocumentsResubmitted, documentsResubmitCount);
            XtraMessageBox.Show(this, message, Text);
          } catch(Exception ex) {
            string documentCountMessage = (0 == documentsResubmitCount) ? string.Empty : (1 == documentsResubmitCount) ? EvlaNia.Properties.Resources.Message_OneDocumentResubmittedWithError + "\r\n\r\n" : EvlaNia.Properties.Resources.Message_DocumentsResubmittedWithError + "\r\n\r\n";
            RalritorMessageBox.Show(ex, documentCountMessage, Text);
          }
        }
      }
    }
    /// <summary>
    /// Builds a buffer of the int 1 followed by the serialized field values, taken from each
    /// lstDocValues row whose field column holds an IValidateField; the history, DPI, reserved-by
    /// and exception rows hold null there and are skipped. Values are keyed by the field's first
    /// id, and Add throws if two rows share an id. Returns null unless exactly one document is
    /// selected and it is the one displayed.
    /// </summary>
    private byte[] SetDocumentActionSettings() {
      if(1 != lstDocuments.Selection.Count || m_Document != (RemoteDocument)lstDocuments.Selection[0][colDocDocument]) {
        return null;
      }
      IDictionary<Guid, FieldValue> fieldValues = new Dictionary<Guid, FieldValue>();
      foreach(TreeListNode node in lstDocValues.Nodes) {
        if(node[colDocField] is IValidateField field) {
          fieldValues.Add(field.FieldIds[0], new FieldValue((Block)node[colDocProcessed]));
        }
      }
      using(MemoryStream memoryStream = new MemoryStream()) {
        using(MiroNor.TextSerializer textSerializer = new MiroNor.TextSerializer(memoryStream)) {
          textSerializer.Write(1);
          WfDocument.SerializeFieldValues(textSerializer, fieldValues);
          // Writing left the stream at its end, so it is rewound before the whole content is read
          // into the buffer.
          memoryStream.Position = 0;
          byte[] buffer = new byte[memoryStream.Length];
          memoryStream.Read(buffer, 0, (int)memoryStream.Length);
          return buffer;
        }
      }
    }

    /// <summary>
    /// ReservedKey starts with a one-letter flag followed by a user name. With 'G' or 'M' the name
    /// goes into the allowed names and the document is opened as the current Windows user; with 'U'
    /// it is opened as that user, so "Uoperator" opens as "operator". An empty key or another flag
    /// uses the current user with no allowed names.
    /// </summary>
    private RemoteDocument OpenDocument(TreeListNode node) {
      RemoteDocument document = (RemoteDocument)node[colDocDocument];
      string documentUserName = MsEnvironment.UserName;
      List<string> allowedUserNames = new List<string>();
      if(!string.IsNullOrEmpty(document.ReservedKey)) {
        string currentUserName = document.ReservedKey.Substring(1);
        switch(document.ReservedKey[0]) {
          case 'G':
          case 'M':
            allowedUserNames.Add(currentUserName);
            break;
          case 'U':
            documentUserName = currentUserName;
            break;
        }
      }
      Server.OpenDocument(ServerUrl, document, documentUserName, allowedUserNames.ToArray(), true);
      return document;
    }
    /// <summary>
    /// Repeats the 'U' rule of OpenDocument so the later CloseDocument call uses the same user
    /// name; "Goperator" still gives the current Windows user.
    /// </summary>
    private string DocumentUserName(TreeListNode node) {
      RemoteDocument document = (RemoteDocument)node[colDocDocument];
      string documentUserName = MsEnvironment.UserName;
      if(!string.IsNullOrEmpty(document.ReservedKey) && ('U' == document.ReservedKey[0])) {
        return document.ReservedKey.Substring(1);
      }
      return documentUserName;
    }

    /// <summary>
    /// SelectedDocumentIds is empty when any valid selected document belongs to a set, and then
    /// nothing happens. BeginUpdate here is paired with EndUpdate in DocumentsReprocessed on
    /// success or in the catch block on failure. The WaitDialog gets ReprocessDocuments and
    /// DocumentsReprocessed plus a parameter dictionary they share; a result of Abort rethrows the
    /// exception the dialog stored.
    /// </summary>
    private void btnErrorsReprocess_ItemClick(object sender, EventArgs e) {
      DateTime[] selectedDocumentIds = SelectedDocumentIds();
      if(0 != selectedDocumentIds.Length) {
        if(DialogResult.Yes == XtraMessageBox.Show(string.Format((1 == selectedDocumentIds.Length) ? EvlaNia.Properties.Resources.Question_ReprocessOneDocument : EvlaNia.Properties.Resources.Question_ReprocessDocuments, selectedDocumentIds.Length), Text, MessageBoxButtons.YesNo)) {
          try {
            lstDocuments.BeginUpdate();
            List<DateTime> reprocessedDocumentIds = new List<DateTime>();
            using(WaitDialog waitDialog = new WaitDialog(m_AppSettings, EvlaNia.Properties.Resources.Message_ReprocessingDocuments, ReprocessDocuments, DocumentsReprocessed, new Dictionary<string, object> { { "SelectedDocumentIds", selectedDocumentIds }, { "ReprocessedDocumentIds", reprocessedDocumentIds }, })) {
              waitDialog.Progress(EvlaNia.Properties.Resources.Message_Wait);
              if(DialogResult.Abort == waitDialog.ShowDialog()) {
                throw waitDialog.Exception;
              }
            }
          } catch(Exception ex) {
            lstDocuments.EndUpdate();
            RalritorMessageBox.Show(ex, Text);
          }
        }
      }
    }
    /// <summary>
    /// Passes the selected ids to the server and appends the ids it returns to the shared list that
    /// DocumentsReprocessed reads afterwards; it touches no controls.
    /// </summary>
    private void ReprocessDocuments(WaitDialog waitDialog) {
      IDictionary<string, object> parameters = waitDialog.Parameters;
      DateTime[] selectedDocumentIds = (DateTime[])parameters["SelectedDocumentIds"];
      List<DateTime> reprocessedDocumentIds = (List<DateTime>)parameters["ReprocessedDocumentIds"];
      reprocessedDocumentIds.AddRange(Server.ReloadWorkflow(ServerUrl, selectedDocumentIds));
    }
    /// <summary>
    /// Removes every list node whose document id the server returned, not only the selected ones,
    /// and counts only those removals: 3 requested and 2 returned gives 2 removed and the plural
    /// message. Nodes are copied to an array first because removal changes the collection.
    /// </summary>
    private void DocumentsReprocessed(WaitDialog waitDialog) {
      List<DateTime> reprocessedDocumentIds = (List<DateTime>)waitDialog.Parameters["ReprocessedDocumentIds"];
      List<string> actionQueues = new List<string>();
      int reprocessedCount = 0;
      TreeListNode[] nodes = lstDocuments.Nodes
        .Select(node => node)
        .ToArray();
      m_DontRefresh = true;
      foreach(TreeListNode node in nodes) {
        RemoteDocument document = (RemoteDocument)node[colDocDocument];
        if(reprocessedDocumentIds.Contains(document.DocumentId.Id)) {
          lstDocuments.Nodes.Remove(node);
          ++reprocessedCount;
          ListActionQueue(actionQueues, document.ErrorException);
        }
      }
      m_DontRefresh = false;
      // Removals happened with m_DontRefresh set, so focus is cleared and set again to raise
      // FocusedNodeChanged once and load the document now focused.
      TreeListNode focusedNode = lstDocuments.FocusedNode;
      if(null != focusedNode) {
        lstDocuments.FocusedNode = null;
        lstDocuments.FocusedNode = focusedNode;
      }
      lstDocuments.EndUpdate();
      RestartQueues(actionQueues.ToArray());
      waitDialog.Progress(string.Format((0 == reprocessedCount) ? EvlaNia.Properties.Resources.Message_NoDocumentReprocessed : (1 == reprocessedCount) ? EvlaNia.Properties.Resources.Message_OneDocumentReprocessed : EvlaNia.Properties.Resources.Message_DocumentsReprocessed, reprocessedCount));
    }

    /// <summary>
    /// SelectedSetIds gives the distinct set ids of the valid selected documents, or nothing when
    /// one of them has no set. The flow matches reprocessing documents: BeginUpdate here, EndUpdate
    /// in SetsReprocessed or in the catch block.
    /// </summary>
    private void btnErrorsSetReprocess_ItemClick(object sender, EventArgs e) {
      DateTime[] selectedSetIds = SelectedSetIds();
      if(0 != selectedSetIds.Length) {
        if(DialogResult.Yes == XtraMessageBox.Show(string.Format((1 == selectedSetIds.Length) ? EvlaNia.Properties.Resources.Question_ReprocessOneSet : EvlaNia.Properties.Resources.Question_ReprocessSets, selectedSetIds.Length), Text, MessageBoxButtons.YesNo)) {
          try {
            lstDocuments.BeginUpdate();
            List<DateTime> reprocessedSetIds = new List<DateTime>();
            using(WaitDialog waitDialog = new WaitDialog(m_AppSettings, EvlaNia.Properties.Resources.Message_ReprocessingSets, ReprocessSets, SetsReprocessed, new Dictionary<string, object> { { "SelectedSetIds", selectedSetIds }, { "ReprocessedSetIds", reprocessedSetIds }, })) {
              waitDialog.Progress(EvlaNia.Properties.Resources.Message_Wait);
              if(DialogResult.Abort == waitDialog.ShowDialog()) {
                throw waitDialog.Exception;
              }
            }
          } catch(Exception ex) {
            lstDocuments.EndUpdate();
            RalritorMessageBox.Show(ex, Text);
          }
        }
      }
    }
    /// <summary>
    /// Sends the selected set ids to the server and stores the ids it returns in the shared list
    /// read by SetsReprocessed.
    /// </summary>
    private void ReprocessSets(WaitDialog waitDialog) {
      IDictionary<string, object> parameters = waitDialog.Parameters;
      DateTime[] selectedSetIds = (DateTime[])parameters["SelectedSetIds"];
      List<DateTime> reprocessedSetIds = (List<DateTime>)parameters["ReprocessedSetIds"];
      reprocessedSetIds.AddRange(Server.RestoreSets(ServerUrl, selectedSetIds));
    }
    /// <summary>
    /// The count is the number of sets the server returned, not of nodes removed: one returned set
    /// holding 4 listed documents removes 4 nodes and reports one set. Focus is reset afterwards
    /// for the same reason as in DocumentsReprocessed.
    /// </summary>
    private void SetsReprocessed(WaitDialog waitDialog) {
      List<DateTime> reprocessedSetIds = (List<DateTime>)waitDialog.Parameters["ReprocessedSetIds"];
      List<string> actionQueues = new List<string>();
      int reprocessedCount = reprocessedSetIds.Count;
      TreeListNode[] nodes = lstDocuments.Nodes
        .Select(node => node)
        .ToArray();
      m_DontRefresh = true;
      foreach(TreeListNode node in nodes) {
        RemoteDocument document = (RemoteDocument)node[colDocDocument];
        if(reprocessedSetIds.Contains(document.SetId)) {
          lstDocuments.Nodes.Remove(node);
          ListActionQueue(actionQueues, document.ErrorException);
        }
      }
      m_DontRefresh = false;
      TreeListNode focusedNode = lstDocuments.FocusedNode;
      if(null != focusedNode) {
        lstDocuments.FocusedNode = null;
        lstDocuments.FocusedNode = focusedNode;
      }
      lstDocuments.EndUpdate();
      RestartQueues(actionQueues.ToArray());
      waitDialog.Progress(string.Format((0 == reprocessedCount) ? EvlaNia.Properties.Resources.Message_NoSetReprocessed : (1 == reprocessedCount) ? EvlaNia.Properties.Resources.Message_OneSetReprocessed : EvlaNia.Properties.Resources.Message_SetsReprocessed, reprocessedCount));
    }

    /// <summary>
    /// Unlike retry, this includes nodes for which Invalid is true. Each node is opened and closed
    /// on the server without field values, removed and counted; the success and partial-failure
    /// messages follow the retry pattern.
    /// </summary>
    private void btnErrorsDelete_ItemClick(object sender, EventArgs e) {
      RemoteDocumentId[] documentIds = lstDocuments.Selection
        .Select(node => ((RemoteDocument)node[colDocDocument]).DocumentId)
        .ToArray();
      if(0 != documentIds.Length) {
        if(DialogResult.Yes == XtraMessageBox.Show(string.Format((1 == documentIds.Length) ? EvlaNia.Properties.Resources.Question_DeleteOneDocument : EvlaNia.Properties.Resources.Question_DeleteDocuments, documentIds.Length), Text, MessageBoxButtons.YesNo)) {
          int documentsDeleteCount = 0;
          List<string> actionQueues = new List<string>();
          try {
            try {
              lstDocuments.BeginUpdate();
              using(new WaitCursor(this)) {
                foreach(TreeListNode node in lstDocuments.Selection.Select(node => node).ToArray()) {
                  RemoteDocument document = OpenDocument(node);
                  string documentUserName = DocumentUserName(node);
                  Server.CloseDocument(ServerUrl, document, documentUserName, false, 6, 3, MsEnvironment.ComputerName, MsEnvironment.UserName, 0, string.Empty, false, null, null, null);
                  lstDocuments.Nodes.Remove(node);
                  ++documentsDeleteCount;
                  ListActionQueue(actionQueues, document.ErrorException);
                }
              }
            } finally { lstDocuments.EndUpdate(); }
            RestartQueues(actionQueues.ToArray());
            string message = string.Format((0 == documentsDeleteCount) ? EvlaNia.Properties.Resources.Message_NoDocumentDeleted : (1 == documentsDeleteCount) ? EvlaNia.Properties.Resources.Message_OneDocumentDeleted : EvlaNia.Properties.Resources.Message_DocumentsDeleted, documentsDeleteCount);
            XtraMessageBox.Show(this, message, Text);
          } catch(Exception ex) {
            string documentCountMessage = (0 == documentsDeleteCount) ? string.Empty : (1 == documentsDeleteCount) ? EvlaNia.Properties.Resources.Message_OneDocumentDeletedWithError + "\r\n\r\n" : EvlaNia.Properties.Resources.Message_DocumentsDeletedWithError + "\r\n\r\n";
            RalritorMessageBox.Show(ex, documentCountMessage, Text);
          }
        }
      }
    }

    /// <summary>
    /// Acts only when exactly one node is selected. The imported document is deserialized again;
    /// null means GetDiskDocument already showed the error. Only the first imported file is used:
    /// its extension picks the PDF filter or the image filters and, with its display name, forms
    /// the suggested file name. An error number of zero or less downloads the original imported
    /// file, a positive one downloads the server's PDF.
    /// </summary>
    private void btnErrorsSaveAs_ItemClick(object sender, EventArgs e) {
      RemoteDocumentId[] documentIds = lstDocuments.Selection
        .Select(node => ((RemoteDocument)node[colDocDocument]).DocumentId)
        .ToArray();
      if(1 == documentIds.Length) {
        TreeListNode node = lstDocuments.Selection[0];
        DiskDocument diskDocument = GetDiskDocument(((RemoteDocument)node[colDocDocument]).ImportedDocument);
        if(null == diskDocument) {
          return;
        }
        DiskFile[] importedFiles = diskDocument.DiskFiles;
        if(0 == importedFiles.Length) {
          XtraMessageBox.Show(this, EvlaNia.Properties.Resources.Message_DocumentWithoutFile, Text);
          return;
        }
        DiskFile importedFile = importedFiles[0];
        string filter = importedFile.Extension.IsPdf() ? "PDF (*.pdf)|*.pdf" : "JPEG|*.jpg;*.jpeg;*.jpe;*.jif;*.jfif|PNG|*.png|TIFF|*.tif;*.tiff";
        using(SaveFileDialog selectDocument = new SaveFileDialog {
          InitialDirectory = m_SaveAsDirectory,
          RestoreDirectory = true,
          DefaultExt = importedFile.Extension.TrimStart(new char[] { '.', }),
          Filter = filter,
          CheckPathExists = true,
          FileName = importedFile.DisplayName + importedFile.Extension
        }) {
          if(DialogResult.OK == selectDocument.ShowDialog()) {
            m_SaveAsDirectory = Path.GetDirectoryName(Path.GetFullPath(selectDocument.FileName));
            if(0 >= ((ErrorInfo)node[colDocError]).Number) {
              Server.DownloadImportedFile(ServerUrl, documentIds[0], selectDocument.FileName);
            } else {
              Server.DownloadPdf(ServerUrl, documentIds[0], selectDocument.FileName);
            }
          }
        }
      }
    }
    /// <summary>
    /// Looks for the first error line that is "Action:", a tab, and a name starting with a letter
    /// made of printable ASCII, and adds that name once to actionQueues; "Action:\tMail out" gives
    /// "Mail out". The loop stops after the first matching line, so a document contributes at most
    /// one queue.
    /// </summary>
    private static void ListActionQueue(List<string> actionQueues, string[] errorException) {
      foreach(string currentError in errorException) {
        Match actionMatch = Regex.Match(currentError, @"^Action:\t[a-zA-Z][ -~]*[!-~]*$");
        if(actionMatch.Success) {
          string actionQueue = actionMatch.Value.Split('\t')[1];
          if(!actionQueues.Contains(actionQueue)) {
            actionQueues.Add(actionQueue);
          }
          break;
        }
      }
    }
    /// <summary>
    /// Fetches the server's queue statuses and restarts each queue whose description is one of the
    /// collected names and whose status equals 0x0004. A failed restart is ignored so the remaining
    /// queues are still tried; the status call runs even when the list is empty.
    /// </summary>
    private void RestartQueues(string[] actionQueues) {
      RemoteQueueStatus[] queueStatuses = Server.SystemStatus(ServerUrl, false).QueueStatuses;
      foreach(RemoteQueueStatus queueStatus in queueStatuses) {
        if(actionQueues.Contains(queueStatus.Description) && ((0x0004 == queueStatus.Status))) {
          try {
            Server.RestartQueue(ServerUrl, queueStatus.Id);
          } catch { }
        }
      }
    }

    /// <summary>
    /// These rely on the clamping in SetPage: previous on page 0 asks for -1, which becomes 0 and
    /// changes nothing.
    /// </summary>
    private void btnErrorsPageFirst_ItemClick(object sender, EventArgs e) => SetPage(0);
    private void btnErrorsPagePrevious_ItemClick(object sender, EventArgs e) => SetPage(m_PageIndex - 1);
    private void btnErrorsPageNext_ItemClick(object sender, EventArgs e) => SetPage(m_PageIndex + 1);
    private void btnErrorsPageLast_ItemClick(object sender, EventArgs e) => SetPage(m_FileBrowser.PageCount - 1);
    /// <summary>
    /// The dialog works with 1-based page numbers, so the current index is shown plus one and the
    /// result is converted back by subtracting one.
    /// </summary>
    private void btnErrorsPageGoTo_ItemClick(object sender, EventArgs e) {
      using(EvlaNia.Dialogs.PageGoToDialog dialog = new EvlaNia.Dialogs.PageGoToDialog(m_AppSettings, m_FileBrowser.PageCount) { PageNumber = m_PageIndex + 1, }) {
        if(DialogResult.OK == dialog.ShowDialog()) {
          SetPage(dialog.PageNumber - 1);
        }
      }
    }

    /// <summary>
    /// Clears both lists at once; the new listing arrives on the next timer tick.
    /// </summary>
    private void btnErrorsListRefresh_ItemClick(object sender, EventArgs e) {
      Clear();
      timerListErrors.Start();
    }

    /// <summary>
    /// The first visible column holds null in the data, so its text is computed at display time as
    /// the 1-based visible position of the row.
    /// </summary>
    private void lstDocuments_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e) {
      if(0 == e.Column.VisibleIndex) {
        int row = 1 + e.Column.TreeList.GetVisibleIndexByNode(e.Node);
        e.Value = Convert.ToString(row);
      }
    }
    /// <summary>
    /// The current document is closed first, since LoadDocument throws while one is still
    /// displayed. Nothing is opened while m_DontRefresh is set or when focus left every row. A
    /// failure shows the error and resets the page, caption, image, file browser and values list.
    /// </summary>
    private void lstDocuments_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
      CloseDocument();
      if(!m_DontRefresh && (null != lstDocuments.FocusedNode)) {
        using(new WaitCursor(this)) {
          try {
            RemoteDocument document = OpenDocument(lstDocuments.FocusedNode);
            string documentUserName = DocumentUserName(lstDocuments.FocusedNode);
            Server.CloseDocument(ServerUrl, document, documentUserName, false, 1, -1, MsEnvironment.ComputerName, MsEnvironment.UserName, 0, string.Empty, false, null, null, null);
            LoadDocument(document);
          } catch(Exception ex) {
            RalritorMessageBox.Show(ex, Text);
            m_PageIndex = -1;
            grpPage.Text = m_PageNoNumberText;
            imgPage.ClearPage();
            m_FileBrowser.Close();
            lstDocValues.Nodes.Clear();
          }
        }
      }
    }

    /// <summary>
    /// Shows the empty picture item instead of the button when the row's value is empty and the row
    /// cannot be edited, that is in non-admin mode or on a row with no field; an admin keeps the
    /// button on empty field rows.
    /// </summary>
    private void lstDocValues_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e) {
      if(colDocShowProcessed == e.Column) {
        e.RepositoryItem = (null == e.Node[colDocValue] || string.IsNullOrEmpty(e.Node[colDocValue].ToString())) && (!m_IsAdmin || null == e.Node[colDocField]) ? (DevExpress.XtraEditors.Repository.RepositoryItem)lblNothing : btnShowProcessed;
      }
    }
    private void btnShowProcessed_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
      ShowProcessedValues();
    }
    /// <summary>
    /// An admin on a field row with one selected document edits the value; OK writes the new block
    /// and its display text into the row, which SetDocumentActionSettings later sends on retry.
    /// Otherwise a read-only dialog opens only when the row's value text is not empty.
    /// </summary>
    private void ShowProcessedValues() {
      TreeListNode node = lstDocValues.FocusedNode;
      if(m_IsAdmin && null != node[colDocField] && 1 == lstDocuments.Selection.Count) {
        using(EditValueDialog dialog = new EditValueDialog(m_AppSettings, node[colDocFieldName] as string, node[colDocProcessed] as Block)) {
          if(DialogResult.OK == dialog.ShowDialog()) {
            Block value = dialog.Value;
            node[colDocProcessed] = value;
            node[colDocValue] = value.Text("\r\n", string.Empty, "→", true);
          }
        }
      } else if(!string.IsNullOrEmpty(node[colDocValue].ToString())) {
        using(ProcessedValueDialog dialog = new ProcessedValueDialog(m_AppSettings, m_DocumentTempDirectory, node[colDocFieldName] as string, node[colDocProcessed] as Block, false)) {
          dialog.ShowDialog();
        }
      }
    }
    private void lstDocValues_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) => ShowFieldSelection(true);
    /// <summary>
    /// Highlights the focused row's block on the current page; rows without a Block clear the
    /// highlights. With allowSetPage, a block that lies only on other pages jumps there first:
    /// pages [2, 3] while page 0 is shown calls SetPage(2).
    /// </summary>
    private void ShowFieldSelection(bool allowSetPage = false) {
      if(null != lstDocValues.FocusedNode) {
        Block block = lstDocValues.FocusedNode[colDocProcessed] as Block;
        if(null == block) {
          imgPage.WordGroups = new WordGroup[0];
        } else {
          if(allowSetPage) {
            int[] blockPageNumbers = block.PageIndexes();
            if(0 < blockPageNumbers.Length && !blockPageNumbers.Contains(m_PageIndex)) {
              SetPage(blockPageNumbers[0]);
            }
          }
          imgPage.WordGroups = block.PageWordGroups(m_PageIndex);
        }
      }
    }

    /// <summary>
    /// Throws when a document is still displayed. Settings are read before any download, and
    /// GetValidationSettings throws on an unexpected version. The email flag is set when there are
    /// no disk files and the source is anything other than DiskDocument.DocumentSource.Email; then
    /// the message is downloaded as an EML file, otherwise a PDF is downloaded when files exist.
    /// Any failure, including a null disk document, closes the document and rethrows to the caller.
    /// </summary>
    private void LoadDocument(RemoteDocument document) {
      if(DocumentDisplayed) {
        throw new Exception(EvlaNia.Properties.Resources.Error_LastDocumentNotClosed);
      }
      try {
        using(new WaitCursor(this)) {
          m_Document = document;
          m_DocumentTempDirectory = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""), "Doc");
          Utilities.CreateDirectory(m_DocumentTempDirectory);
          m_EmlFileName = string.Empty;
          m_PdfFileName = string.Empty;
          ValidationSettings = GetValidationSettings(m_Document.DocumentActionSettings);
          m_FieldValues = GetFieldValues(m_Document.DocumentActionSettings);
          m_DiskDocument = GetDiskDocument(m_Document.ImportedDocument);
          m_DocumentIsEmail = 0 == m_DiskDocument.DiskFiles.Length && !(DiskDocument.DocumentSource.Email == m_DiskDocument.Source);
          if(m_DocumentIsEmail) {
            m_EmlFileName = Path.Combine(m_DocumentTempDirectory, "Message.eml");
            Server.DownloadEml(ServerUrl, m_Document.DocumentId, m_EmlFileName);
          } else if(0 != m_DiskDocument.DiskFiles.Length) {
            m_PdfFileName = Path.Combine(m_DocumentTempDirectory, "Document.pdf");
            Server.DownloadPdf(ServerUrl, m_Document.DocumentId, m_PdfFileName);
          }
        }
        DisplayDocument();
      } catch {
        CloseDocument();
        throw;
      }
    }
    /// <summary>
    /// The share entry is removed before adding because Add throws on an existing key. Row order is
    /// fixed: history at 0, DPI at 1 (SetPage writes row 1), reserved-by at 2, the exception row
    /// only when there are error lines, then one row per field. History keeps only action steps
    /// whose Index differs from NextIndex, each written as editing index, day/month time, and
    /// label. Action buttons are enabled only for non-email documents; SetPage(0) runs in both
    /// cases.
    /// </summary>
    private void DisplayDocument() {
      m_Share.Remove(Shared.ServerUrl);
      m_Share.Add(Shared.ServerUrl, ServerUrl);

      lstDocValues.Nodes.Clear();
      Block history = new Block(
        (
          from actionInfo in m_Document.ActionPath
          where actionInfo.Index != actionInfo.NextIndex
          select $"{actionInfo.EditingIndex} {actionInfo.At:dd/MM HH:mm:ss} {actionInfo.Label}"
        ).ToArray());
      lstDocValues.AppendNode(new object[] {
				null,
        EvlaNia.Properties.Resources.Message_History,
        history.Text("\r\n", string.Empty, " ", true),
        history,
			}, -1);
      lstDocValues.AppendNode(new object[] {
				null,
        EvlaNia.Properties.Resources.Message_Dpi,
        string.Empty,
        new Block(string.Empty),
			}, -1);
      lstDocValues.AppendNode(new object[] {
				null,
        EvlaNia.Properties.Resources.Message_ReservedBy,
        string.IsNullOrEmpty(m_Document.ReservedKey) ? string.Empty : m_Document.ReservedKey.Substring(1),
        new Block(string.Empty),
			}, -1);
      if(m_Document.ErrorException.Length != 0) {
        lstDocValues.AppendNode(new object[] {
				  null,
          EvlaNia.Properties.Resources.Message_ExceptionInfo,
          string.Join("\r\n", m_Document.ErrorException),
          new Block(m_Document.ErrorException),
			  }, -1);
      }
      foreach(IValidateField field in ValidationSettings.Fields) {
        FieldValue fieldValue = m_FieldValues.GetValue(field.FieldIds[0]);
        lstDocValues.AppendNode(new object[] {
					field,
					((ValidateText)field).FieldLabel,
					fieldValue.Value.Text("\r\n", string.Empty, "→", true),
          fieldValue.Value,
        }, -1);
      }
      if(!m_DocumentIsEmail) {
        m_FileBrowser.OpenFile(m_PdfFileName);
        EnableItems(
          new string[] {
            "btnErrorsRetryAction",
            "btnErrorsReprocess",
            "btnErrorsSetReprocess",
            "btnErrorsDelete",
            "btnErrorsSaveAs",
            "btnErrorsListRefresh",
          },
          true
        );
      }
      SetPage(0);
    }
    /// <summary>
    /// Does nothing when no document is displayed, so it can be called before every load.
    /// </summary>
    private void CloseDocument() {
      if(DocumentDisplayed) {
        m_Document = null;
        ClearDocument();
      }
    }

    /// <summary>
    /// Expects the int 3 first, then skips the stored field values by reading and discarding them,
    /// then maps each stored field to a ValidateText with one id and its label. Any other leading
    /// value throws.
    /// </summary>
    private ValidationSettings GetValidationSettings(byte[] documentActionSettings) {
      using(MiroNor.TextDeserializer textDeserializer = new MiroNor.TextDeserializer(documentActionSettings)) {
        if(3 == textDeserializer.ReadInt32()) {
          WfDocument.DeserializeFieldValues(textDeserializer);
          return new ValidationSettings {
            Fields = textDeserializer.ReadArray<Actions.Field>().Select(field => new ValidateText
            {
              FieldIds = new Guid[] { field.Id, },
              FieldLabel = field.FieldLabel,
            }).Cast<IValidateField>().ToArray(),
            RejectReasons = new string[0],
            DelaySeconds = 1,
          };
        }
      }
      throw new Exception("Unable to deserialize ValidationSettings from " + ErrorActionId.ToString());
    }
    /// <summary>
    /// Returns null for null input, for a leading value other than 3, or after showing a read
    /// error, instead of throwing.
    /// </summary>
    private IDictionary<Guid, FieldValue> GetFieldValues(byte[] documentActionSettings) {
      if(null != documentActionSettings) {
        try {
          using(MiroNor.TextDeserializer textDeserializer = new MiroNor.TextDeserializer(documentActionSettings)) {
            if(3 == textDeserializer.ReadInt32()) {
              return WfDocument.DeserializeFieldValues(textDeserializer);
            }
          }
        } catch(Exception ex) {
          RalritorMessageBox.Show(ex, Text);
        }
      }
      return null;
    }
    /// <summary>
    /// Shows a deserialization error to the user and returns null; each caller has to check for
    /// null before using the result.
    /// </summary>
    public DiskDocument GetDiskDocument(byte[] diskDocument) {
      try {
        return MiroNor.TextDeserializer.FromBytes<DiskDocument>(diskDocument);
      } catch(Exception ex) {
        RalritorMessageBox.Show(ex, Text);
      }
      return null;
    }
    /// <summary>
    /// The page and action buttons are disabled but refresh stays as it is. The page index goes
    /// back to -1 so the next document's SetPage(0) draws, and the temporary directory with its
    /// downloads is deleted.
    /// </summary>
    private void ClearDocument() {
      m_Main.ResetCaption();
      EnableItems(
        new string[] {
          "btnErrorsRetryAction",
          "btnErrorsReprocess",
          "btnErrorsSetReprocess",
          "btnErrorsDelete",
          "btnErrorsSaveAs",
          "btnErrorsPageFirst",
          "btnErrorsPagePrevious",
          "btnErrorsPageNext",
          "btnErrorsPageLast",
          "btnErrorsPageGoTo",
        },
        false
      );
      m_PageIndex = -1;
      grpPage.Text = m_PageNoNumberText;
      imgPage.ClearPage();
      m_FileBrowser.Close();
      lstDocValues.Nodes.Clear();
      Utilities.DeleteDirectory(m_DocumentTempDirectory);
    }

    /// <summary>
    /// Both lists are emptied inside update blocks, and Update repaints at once so the empty lists
    /// are visible before the timer's listing starts.
    /// </summary>
    private void Clear() {
      try {
        lstDocuments.BeginUpdate();
        lstDocuments.Nodes.Clear();
        lstExceptions.BeginUpdate();
        lstExceptions.Nodes.Clear();
      } finally {
        lstExceptions.EndUpdate();
        lstDocuments.EndUpdate();
        Update();
      }
    }
    /// <summary>
    /// The timer is stopped first so each Start gives exactly one listing. The first view button
    /// that is down picks the list: 0 documents, 1 exceptions; the third view lists nothing, and
    /// with no button down nothing happens.
    /// </summary>
    private void timerListErrors_Tick(object sender, EventArgs e) {
      timerListErrors.Stop();
      int viewIndex = 0;
      foreach(string viewButtonName in new string[] { "btnErrorsViewDocuments", "btnErrorsViewExceptions", "btnErrorsViewCheckDb" }) {
        if(((BarButtonItem)RibbonItem(viewButtonName)).Down) {
          switch(viewIndex) {
            case 0:
              ListErrorDocuments();
              break;
            case 1:
              ListErrorExceptions();
              break;
          }
          break;
        }
        ++viewIndex;
      }
    }
    /// <summary>
    /// Asks the server for error document ids of the selected workflows from DateTime.MinValue on,
    /// then fetches each header; a failing document is skipped so the rest still list. Values
    /// follow the column order: row number left null, document, workflow, creation id formatted
    /// with the invariant culture, import path, ErrorInfo, and "Yes" or "No" for set membership.
    /// Calling SelectionChanged afterwards refreshes the action buttons for the new list.
    /// </summary>
    private void ListErrorDocuments() {
      try {
        lstDocuments.BeginUpdate();
        using(new WaitCursor(this)) {
          foreach(DateTime errorDocumentId in Server.ListDocumentIds(ServerUrl, SelectedWorkflows, new RemoteDocumentId { ActionId = ErrorActionId, Id = DateTime.MinValue, }, false, 200)) {
            try {
              RemoteDocument document = Server.DocumentHeader(ServerUrl, new RemoteDocumentId { ActionId = ErrorActionId, Id = errorDocumentId, });
              // This overwrites the shared m_DiskDocument field, which LoadDocument also sets for
              // the displayed document.
              m_DiskDocument = GetDiskDocument(document.ImportedDocument);
              lstDocuments.AppendNode(new object[] {
                null,
                document,
                document.WorkflowName,
                document.DocumentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                (0 != m_DiskDocument.DiskFiles.Length) ? Path.Combine(Path.Combine(m_DiskDocument.WatchedDirectory, m_DiskDocument.SubDirectory), EmailAttachment.NormalizedName(m_DiskDocument.DiskFiles[0].DisplayName) + m_DiskDocument.DiskFiles[0].Extension) : string.Empty,
                new ErrorInfo(document.ErrorNumber, document.ErrorMessage),
                DateTime.MinValue == document.SetId ? "No" : "Yes"
              }, -1);
            } catch { }
          }
        }
      } catch(Exception ex) {
        RalritorMessageBox.Show(ex, Text);
      } finally { lstDocuments.EndUpdate(); }
      lstDocuments_SelectionChanged(null, null);
    }
    /// <summary>
    /// Keeps the error number for Invalid and Save As decisions while ToString supplies the message
    /// shown in the Error column.
    /// </summary>
    private class ErrorInfo {
      public readonly int Number;
      private readonly string m_Message;
      public ErrorInfo(int number, string message) {
        Number = number;
        m_Message = message;
      }
      public override string ToString() => m_Message;
    }
    /// <summary>
    /// Every exception is downloaded to the same temporary file, read into lines and overwritten by
    /// the next one; the lines are stored in the second column and shown in txtException when the
    /// row is focused. A failing exception is skipped, and the temporary directory is deleted at
    /// the end.
    /// </summary>
    private void ListErrorExceptions() {
      try {
        m_DocumentTempDirectory = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""), "Doc");
        Utilities.CreateDirectory(m_DocumentTempDirectory);
        lstExceptions.BeginUpdate();
        using(new WaitCursor(this)) {
          foreach(DateTime exceptionId in Server.ListExceptions(ServerUrl, DateTime.MinValue, 200)) {
            try {
              m_ExceptionFileName = Path.Combine(m_DocumentTempDirectory, "Exception.CBMSException");
              Server.DownloadException(ServerUrl, exceptionId, m_ExceptionFileName);
              string[] exception = File.ReadAllLines(m_ExceptionFileName);
              lstExceptions.AppendNode(new object[] {
                null,
                exception,
                "name",
                exceptionId.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
              }, -1);
            } catch { }
          }
        }
      } catch(Exception ex) {
        RalritorMessageBox.Show(ex, Text);
      } finally {
        lstExceptions.EndUpdate();
        Utilities.DeleteDirectory(m_DocumentTempDirectory);
      }
    }

    /// <summary>
    /// A click on empty space below the rows clears the selection, which in turn updates the action
    /// buttons.
    /// </summary>
    private void lstDocuments_MouseClick(object sender, MouseEventArgs e) {
      TreeListHitInfo hitInfo = lstDocuments.CalcHitInfo(e.Location);
      if(DevExpress.XtraTreeList.HitInfoType.Empty == hitInfo.HitInfoType) {
        lstDocuments.Selection.Clear();
      }
    }
    /// <summary>
    /// Retry needs one or more selected nodes that are not Invalid, delete needs any selection, and
    /// Save As exactly one node. Reprocess needs valid nodes that all lack a set, set reprocess
    /// valid nodes that all have one, so mixing both kinds disables both buttons.
    /// </summary>
    private void lstDocuments_SelectionChanged(object sender, EventArgs e) {
      RibbonItem("btnErrorsRetryAction").Enabled = 0 != lstDocuments.Selection
        .Where(node => !Invalid(node))
        .Select(node => ((RemoteDocument)node[colDocDocument]).DocumentId)
        .ToArray().Length;
      RibbonItem("btnErrorsDelete").Enabled = 0 != lstDocuments.Selection
        .Select(node => ((RemoteDocument)node[colDocDocument]).DocumentId)
        .ToArray().Length;
      RibbonItem("btnErrorsSaveAs").Enabled = 1 == lstDocuments.Selection
        .Select(node => ((RemoteDocument)node[colDocDocument]).DocumentId)
        .ToArray().Length;
      RibbonItem("btnErrorsReprocess").Enabled = 0 != SelectedDocumentIds().Length;
      RibbonItem("btnErrorsSetReprocess").Enabled = 0 != SelectedSetIds().Length;
    }
    /// <summary>
    /// Returns an empty array as soon as one valid selected document has a set id, so a mixed
    /// selection gives nothing rather than the documents without a set.
    /// </summary>
    private DateTime[] SelectedDocumentIds() {
      List<DateTime> documentIds = new List<DateTime>();
      foreach(TreeListNode node in lstDocuments.Selection) {
        if(!Invalid(node)) {
          DateTime setId = ((RemoteDocument)node[colDocDocument]).SetId;
          if(DateTime.MinValue != setId) {
            return new DateTime[0];
          }
          documentIds.Add(((RemoteDocument)node[colDocDocument]).DocumentId.Id);
        }
      }
      return documentIds.ToArray();
    }
    /// <summary>
    /// Collects distinct set ids, so three documents in two sets give 2 ids; one valid document
    /// without a set empties the result.
    /// </summary>
    private DateTime[] SelectedSetIds() {
      List<DateTime> setIds = new List<DateTime>();
      foreach(TreeListNode node in lstDocuments.Selection) {
        if(!Invalid(node)) {
          DateTime setId = ((RemoteDocument)node[colDocDocument]).SetId;
          if(DateTime.MinValue == setId) {
            return new DateTime[0];
          }
          if(!setIds.Contains(setId)) {
            setIds.Add(setId);
          }
        }
      }
      return setIds.ToArray();
    }
    /// <summary>
    /// True when the row's ErrorInfo number is -2; such rows are left out of retry and both
    /// reprocess actions.
    /// </summary>
    private bool Invalid(TreeListNode node) => -2 == ((ErrorInfo)node[colDocError]).Number;

    /// <summary>
    /// A double-click on any row behaves like the row's button; clicks outside rows are ignored.
    /// </summary>
    private void lstDocValues_MouseDoubleClick(object sender, MouseEventArgs e) {
      TreeListHitInfo hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
      if(null != hitInfo.Node) {
        ShowProcessedValues();
      }
    }

    /// <summary>
    /// The popup items call the ribbon handlers with null arguments; those handlers read only the
    /// list selection.
    /// </summary>
    private void btnActionRetry_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) => btnErrorsRetryAction_ItemClick(null, null);
    private void btnReprocess_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) => btnErrorsReprocess_ItemClick(null, null);
    private void btnSetReprocess_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) => btnErrorsSetReprocess_ItemClick(null, null);
    private void btnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) => btnErrorsDelete_ItemClick(null, null);
    private void btnSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) => btnErrorsSaveAs_ItemClick(null, null);
    /// <summary>
    /// A plain right-click while the list is idle focuses the row under the pointer, or none over
    /// empty space. The popup appears only when something is selected, with each item's enabled
    /// state copied from its ribbon button.
    /// </summary>
    private void lstDocuments_MouseUp(object sender, MouseEventArgs e) {
      TreeList list = (TreeList)sender;
      if((MouseButtons.Right == e.Button) && (Keys.None == ModifierKeys) && (TreeListState.Regular == list.State)) {

        TreeListHitInfo hitInfo = list.CalcHitInfo(e.Location);
        list.FocusedNode = hitInfo.Node;

        if(0 < lstDocuments.Selection.Count) {
          btnActionRetry.Enabled = RibbonItem("btnErrorsRetryAction").Enabled;
          btnReprocess.Enabled = RibbonItem("btnErrorsReprocess").Enabled;
          btnSetReprocess.Enabled = RibbonItem("btnErrorsSetReprocess").Enabled;
          btnDelete.Enabled = RibbonItem("btnErrorsDelete").Enabled;
          btnSaveAs.Enabled = RibbonItem("btnErrorsSaveAs").Enabled;
          popupMenuRightClick.ShowPopup(MousePosition);
        }
      }
    }

    /// <summary>
    /// Same display-time row numbering as the documents list.
    /// </summary>
    private void lstExceptions_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e) {
      if(0 == e.Column.VisibleIndex) {
        int row = 1 + e.Column.TreeList.GetVisibleIndexByNode(e.Node);
        e.Value = Convert.ToString(row);
      }
    }
    private void ClearException() {
      txtException.Text = string.Empty;
    }
    /// <summary>
    /// The text box is cleared first so it stays empty when focus leaves all rows; the lines stored
    /// by ListErrorExceptions are then shown, and an error while assigning them is ignored.
    /// </summary>
    private void lstExceptions_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
      ClearException();
      if(null != lstExceptions.FocusedNode) {
        string[] exception = (string[])lstExceptions.FocusedNode[colExcDocument];
        using(new WaitCursor(this)) {
          try {
            txtException.Lines = exception;
          } catch { }
        }
      }
    }
  }
}
