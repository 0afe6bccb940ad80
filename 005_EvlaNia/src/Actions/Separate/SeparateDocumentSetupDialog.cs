/*
 * A setup dialog for a document-separation action. It loads a SeparateDocumentSettings object into
 * combo boxes, spin edits and a rules tree list, and lets the user browse a test directory and
 * step through its files and pages. The edited values are written back only when the user answers
 * Yes on closing. The constructor prepares a temp folder and two file browsers, fills the settings
 * controls and the results list, then selects the first stored test directory. Shared state
 * includes m_PageIndex, which SetRulePage uses with the focused rule to choose the shown page, and
 * m_SetupFields, a separate Fields object that is copied into m_Fields only when the user saves.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Separate
{
  public partial class SeparateDocumentSetupDialog : XtraForm
  {
    #region members
    /// <summary>
    /// Combined with m_ModuleTempDirectory in the constructor to form m_ProcessedFileName.
    /// </summary>
    private const string ProcessedFileName = "Vrs.pdf";
    private readonly AppSettings m_AppSettings;
    private readonly SeparateDocumentSettings m_Settings;
    private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;

    private readonly string[] m_GroupNames;

    private readonly Guid m_WorkflowId;
    private readonly string m_WorkflowName;
    private readonly string[] m_Passwords;
    private readonly int m_FitTypes;
    private readonly string m_PageSize;
    private readonly int m_JpegQuality;
    private readonly Fields m_Fields;
    private readonly Fields m_SetupFields;
    /// <summary>
    /// Read in FormClosing: when true, closing asks whether to save; the constructor sets it to
    /// false.
    /// </summary>
    private bool m_Changed;
    private readonly string m_Caption;

    /// <summary>
    /// -1 means no page has been shown yet; SetRulePage passes Math.Max(m_PageIndex, 0) to a rule,
    /// so -1 is treated as page 0 there.
    /// </summary>
    private int m_PageIndex = -1;
    private readonly EvlaNia.Controls.FileBrowser m_Browser;
    private string m_BrowserPdfFileName;
    private readonly EvlaNia.Controls.FileBrowser m_ProcessedBrowser;
    /// <summary>
    /// Ends in ...\Separate\Browse; it is created in the constructor, and on close its parent
    /// folder (Separate) is deleted with everything in it.
    /// </summary>
    private readonly string m_ModuleTempDirectory;
    private readonly string m_ProcessedFileName;
    private string PreviewProcessedFileName { get; set; }
    private readonly RaltaVik.Database.DbManager m_DbManager;
    private const string Cancelled = "Preview was cancelled.";
    #endregion

    #region controls
    private System.ComponentModel.IContainer components;
    private SimpleButton btnCancel;
    private SimpleButton btnOK;
    private SplitContainerControl splitResult;
    private SplitContainerControl splitSettings;
    private EvlaNia.Controls.CbGroupControl.CbGroupControl grpResult;
    private EvlaNia.Controls.ImageEditor imgPage;
    private SimpleButton btnDocumentPrevious;
    private EvlaNia.Controls.VerticalLine verticalLine1;
    private SimpleButton btnDocumentNext;
    private LabelControl grpDocument;
    private SimpleButton btnPageFirst;
    private EvlaNia.Controls.VerticalLine verticalLine2;
    private SimpleButton btnPageGoTo;
    private SimpleButton btnPageLast;
    private SimpleButton btnPageNext;
    private SimpleButton btnPagePrevious;
    private LabelControl grpPage;
    private DropDownButton btnRuleAdd;
    private SimpleButton btnRuleDuplicate;
    private SimpleButton btnRuleEdit;
    private SimpleButton btnRuleDelete;
    private TreeList lstRules;
    private TreeListColumn colNumber;
    private TreeListColumn colEnabled;
    private RepositoryItemCheckEdit chkEnabled;
    private TreeListColumn colDescription;
    private TreeListColumn colRule;
    private TreeListColumn colSettings;
    private TreeList lstValues;
    private EvlaNia.Controls.CbGroupControl.CbGroupControl grpRules;
    private LabelControl grpTest;
    private PopupMenu popupMenuSettings;
    private BarButtonItem mnuCopy;
    private BarButtonItem mnuPaste;
    private BarManager barManagerPopupMenu;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem btnRuleExtractBarcode;
    private BarSubItem mnuRuleExtract;
    private BarSubItem mnuRuleEdit;
    private BarButtonItem btnRuleEditSetFieldValue;
    private BarSubItem mnuRuleFind;
    private ToolTipController toolTipControllerPopupMenu;
    private PopupMenu popupMenuAdd;
    private SimpleButton btnRuleMoveDown;
    private SimpleButton btnRuleMoveUp;
    private EvlaNia.Controls.VerticalLine verticalLine3;
    private BarButtonItem btnRuleTestToThis;
    private PopupMenu popupMenuRightClick;
    private BarButtonItem btnRuleExtractText;
    private BarButtonItem btnRuleTestAll;
    private DropDownButton btnSettings;
    private EvlaNia.Controls.VerticalLine verticalLine4;
    private SimpleButton btnDocumentLast;
    private SimpleButton btnDocumentFirst;
    private ComboBoxEdit lstFile;
    private LabelControl lblFile;
    private DropDownButton btnDirectory;
    private BarCheckItem chkAutoTest;
    private PopupMenu popupMenuTest;
    private DropDownButton btnTest;
    private PopupControlContainer lstMruContainer;
    private ListBoxControl lstMru;
    private TreeListColumn colFieldName;
    private TreeListColumn colOriginalValue;
    private TreeListColumn colProcessedValue;
    private System.Windows.Forms.Timer timerAutoTest;
    private RepositoryItemPictureEdit lblNothing;
    private SimpleButton btnDocumentGoTo;
    private BarButtonItem btnRuleEditReplaceText;
    private TreeListColumn colProcessed;
    private TreeListColumn colSetup;
    private RepositoryItemButtonEdit btnEditSetup;
    private TreeListColumn colShowProcessed;
    private RepositoryItemButtonEdit btnShowProcessed;
    private BarSubItem mnuRuleFindWord;
    private BarButtonItem btnRuleFindWordWithMask;
    private BarButtonItem btnRuleFindWordWithType;
    private BarButtonItem btnRuleFindNumber;
    private SimpleButton btnRuleTestTo;
    private RepositoryItemMemoEdit txtProcessed;
    private BarSubItem mnuRuleFormat;
    private BarButtonItem btnRuleFormatChangeCase;
    private BarButtonItem btnRuleFormatDateAndTime;
    private BarButtonItem btnRuleFormatNumber;
    private BarButtonItem btnRuleFormatText;
    private BarSubItem mnuRuleFindLine;
    private BarButtonItem btnRuleFindLineWithMask;
    private BarButtonItem btnRuleEditRemove;
    private BarButtonItem popTestUpTo;
    private BarButtonItem btnRuleFindLineWithLineNumber;
    private BarButtonItem btnRuleEditReserve;
    private BarSubItem mnuRuleFindWordGroup;
    private BarButtonItem btnRuleFindWordGroupWithMask;
    private ComboBoxEdit lstSeparator1;
    private LabelControl lblSeparator1;
    private ComboBoxEdit lstSeparatorField1;
    private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSeparation;
    private ComboBoxEdit lstSeparatorCondition1;
    private ComboBoxEdit lstAfterSeparator1;
    private LabelControl lblAfterSeparator1;
    private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
    private PanelControl panelSeparator1;
    private LabelControl lblIsSeparator;
    private TextEdit txtIsSeparator;
    private EvlaNia.Controls.VerticalLine verticalLine6;
    private SimpleButton btnPreview;
    private BarSubItem mnuRuleCalculate;
    private BarButtonItem btnRuleEditCalcDate;
    private BarButtonItem btnRuleEditCalcNumber;
    private BarButtonItem btnRuleEditCalcTimeSpan;
    private LabelControl grpOrganizer;
    private EvlaNia.Controls.CbGroupControl.CbGroupControl grpEditing;
    private PanelControl panelDeletePage;
    private ComboBoxEdit lstDeletePageField;
    private ComboBoxEdit lstDeletePageCondition;
    private ComboBoxEdit lstRotatePageField;
    private LabelControl lblRotatePage;
    private ComboBoxEdit lstDeletePage;
    private LabelControl lblDeletePage;
    private SpinEdit txtSeparatePageCount1;
    private PanelControl panelSeparateNPage1;
    private LabelControl lblSeparateCount1;
    private LabelControl lblIsDeletePage;
    private TextEdit txtIsDeletePage;
    private LabelControl lblRotation;
    private TextEdit txtRotation;
    private XtraScrollableControl xtraScrollableControl1;
    private SimpleButton btnHelp;
    private BarButtonItem btnRuleExtractMark;
    private ComboBoxEdit lstSeparator2;
    private LabelControl lblSeparator2;
    private PanelControl panelSeparateNPage2;
    private LabelControl lblSeparateCount2;
    private SpinEdit txtSeparatePageCount2;
    private PanelControl panelSeparator2;
    private ComboBoxEdit lstSeparatorField2;
    private ComboBoxEdit lstSeparatorCondition2;
    private ComboBoxEdit lstAfterSeparator2;
    private LabelControl lblAfterSeparator2;
    private PictureEdit tipDescription;
    private TextEdit txtDescription;
    private LabelControl lblDescription;
    private EvlaNia.Controls.HorizontalLine horizontalLine1;
    private BarButtonItem btnRuleExtractAzure;
    private BarButtonItem btnRuleFindSelectedText;
    private BarButtonItem btnRuleFindWordWithConfidence;
    private BarSubItem mnuLookup;
    private BarButtonItem btnRuleFindLookupDatabase;
    private BarButtonItem btnRuleFindWithRegEx;
    private BarButtonItem btnRuleExtractAzureForm;
    private BarButtonItem btnRuleExtractTextHiAcc;
    private BarButtonItem mnuPasteRules;
    #endregion

    /// <summary>
    /// Scalar settings are shown before the rules, so the field combo boxes are filled from
    /// m_SetupFields before anything depends on them.
    /// </summary>
    private void DisplayAll(SeparateDocumentSettings settings)
    {
      Display(settings);
      Display(settings.Rules);
    }

    private void Display(SeparateDocumentSettings settings)
    {
      // Each field combo box is refilled from m_SetupFields so that SelectTypeId below can find
      // the stored field ids among its items.
      foreach (ComboBoxEdit comboBoxEdit in new[] { lstSeparatorField1, lstSeparatorField2, lstDeletePageField, lstRotatePageField })
      {
        comboBoxEdit.Properties.Items.Clear();
        comboBoxEdit.Properties.Items.AddRange(m_SetupFields.AllFields);
      }
      // Only the rotate-page combo gets this extra Field at index 0, ahead of the real fields; the
      // other three lists hold just the setup fields.
      lstRotatePageField.Properties.Items.Insert(0, new Field());
      txtDescription.Text = settings.Description;

      // Combo indexes map straight onto enum values through casts, and Save casts them back, so
      // the item order in each combo must match its enum's declaration order.
      lstSeparator1.SelectedIndex = (int)settings.SeparatePageMode1;
      txtSeparatePageCount1.Value = settings.SeparatePageCount1;
      lstSeparatorField1.SelectTypeId(settings.SeparateConditionFieldId1);
      lstSeparatorCondition1.SelectedIndex = (int)settings.SeparateCondition1;
      // The bool is stored as index 1 for true and 0 for false; Save reverses this with 1 ==
      // SelectedIndex.
      lstAfterSeparator1.SelectedIndex = settings.ApplyAfterSeparator1 ? 1 : 0;

      lstSeparator2.SelectedIndex = (int)settings.SeparatePageMode2;
      txtSeparatePageCount2.Value = settings.SeparatePageCount2;
      lstSeparatorField2.SelectTypeId(settings.SeparateConditionFieldId2);
      lstSeparatorCondition2.SelectedIndex = (int)settings.SeparateCondition2;
      lstAfterSeparator2.SelectedIndex = settings.ApplyAfterSeparator2 ? 1 : 0;

      lstDeletePage.SelectedIndex = (int)settings.DeletePageMode;
      lstDeletePageField.SelectTypeId(settings.DeleteConditionFieldId);
      lstDeletePageCondition.SelectedIndex = (int)settings.DeleteCondition;
      lstRotatePageField.SelectTypeId(settings.RotatePageFieldId);
    }

    /// <summary>
    /// Each rule is deep-copied before it is added, so edits in the tree do not touch
    /// settings.Rules until Save assigns ExtractRules. BeginUnboundLoad/EndUnboundLoad batch the
    /// node additions into one update.
    /// </summary>
    private void Display(IExtractRule[] rules)
    {
      lstRules.Nodes.Clear();
      lstRules.BeginUnboundLoad();
      foreach (var extractRule in rules)
      {
        AppendNewRule(extractRule.DeepCopy());
      }
      lstRules.EndUnboundLoad();
      // The focused-node handler is called directly with null sender and args, so it runs once
      // after the reload even if the focus itself did not change.
      lstRules_FocusedNodeChanged(null, null);
    }

    /// <summary>
    /// If no item is selected, SelectedIndex is -1 and the cast yields an enum value of -1. With no
    /// selected field, the id properties return Guid.Empty.
    /// </summary>
    private SeparateDocumentSettings.ApplySeparateCondition SeparateCondition1 { get { return (SeparateDocumentSettings.ApplySeparateCondition)lstSeparatorCondition1.SelectedIndex; } }
    private Guid SeparateConditionFieldId1 { get { return ((Field)lstSeparatorField1.SelectedItem)?.Id ?? Guid.Empty; } }
    private SeparateDocumentSettings.ApplySeparateCondition SeparateCondition2 { get { return (SeparateDocumentSettings.ApplySeparateCondition)lstSeparatorCondition2.SelectedIndex; } }
    private Guid SeparateConditionFieldId2 { get { return ((Field)lstSeparatorField2.SelectedItem)?.Id ?? Guid.Empty; } }

    private SeparateDocumentSettings.ApplyDeleteCondition DeletePageCondition { get { return (SeparateDocumentSettings.ApplyDeleteCondition)lstDeletePageCondition.SelectedIndex; } }
    private Guid DeletePageConditionFieldId { get { return ((Field)lstDeletePageField.SelectedItem)?.Id ?? Guid.Empty; } }
    private Guid RotatePageFieldId { get { return ((Field)lstRotatePageField.SelectedItem)?.Id ?? Guid.Empty; } }

    /// <summary>
    /// Mirrors Display(SeparateDocumentSettings) field by field, so a setting added to one must be
    /// added to the other or it will not round-trip.
    /// </summary>
    private void Save(SeparateDocumentSettings settings)
    {
      settings.Description = txtDescription.Text;

      settings.SeparatePageMode1 = (SeparateDocumentSettings.SeparateMode)lstSeparator1.SelectedIndex;
      settings.SeparatePageCount1 = (int)txtSeparatePageCount1.Value;
      settings.SeparateCondition1 = SeparateCondition1;
      settings.SeparateConditionFieldId1 = SeparateConditionFieldId1;
      settings.ApplyAfterSeparator1 = 1 == lstAfterSeparator1.SelectedIndex;

      settings.SeparatePageMode2 = (SeparateDocumentSettings.SeparateMode)lstSeparator2.SelectedIndex;
      settings.SeparatePageCount2 = (int)txtSeparatePageCount2.Value;
      settings.SeparateCondition2 = SeparateCondition2;
      settings.SeparateConditionFieldId2 = SeparateConditionFieldId2;
      settings.ApplyAfterSeparator2 = 1 == lstAfterSeparator2.SelectedIndex;

      settings.DeletePageMode = (SeparateDocumentSettings.DeleteMode)lstDeletePage.SelectedIndex;
      settings.DeleteCondition = DeletePageCondition;
      settings.DeleteConditionFieldId = DeletePageConditionFieldId;
      settings.RotatePageFieldId = RotatePageFieldId;

      // Replaces the rules with the objects held in the tree, which are the deep copies made in
      // Display(IExtractRule[]).
      settings.Rules = ExtractRules;
    }

    /// <summary>
    /// Returns the rule object stored in each node's colRule cell, in display order, so the order
    /// in the tree becomes the order saved in the settings. A cell holding something other than an
    /// IExtractRule yields null through the as cast.
    /// </summary>
    public IExtractRule[] ExtractRules
    {
      get
      {
        IExtractRule[] rules = new IExtractRule[lstRules.Nodes.Count];
        for (int i = 0; i < lstRules.AllNodesCount; i++)
        {
          rules[i] = lstRules.Nodes[i][colRule] as IExtractRule;
        }
        return rules;
      }
    }

    /// <summary>
    /// Fields are assigned before DisplayAll and SelectDirectory run, because both read
    /// m_SetupFields, m_AppSettings and m_WorkflowId.
    /// </summary>
    public SeparateDocumentSetupDialog(AppSettings appSettings, SeparateDocumentSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields)
    {
      InitializeComponent();
      Opacity = 0;
      m_Changed = false;
      // For example, actionNumber "3" and a settings label "Split" give the caption "3 Split -
      // Setup", which is used in the window title and the save prompt.
      m_Caption = actionNumber + " " + settings.Label + " - Setup";

      m_AppSettings = appSettings;
      m_Settings = settings;
      m_GroupNames = groupNames;
      // The server info is fetched again through Server.ServerInfo using the passed object's Url;
      // the passed object itself is not stored.
      m_ServerInfo = Server.ServerInfo(serverInfo.Url);

      m_Browser = new EvlaNia.Controls.FileBrowser(m_AppSettings.ModuleLabel);
      m_ProcessedBrowser = new FileBrowser(m_AppSettings.ModuleLabel);
      // Built as <module temp directory for "MS_" + ModuleLabel>\Separate\Browse and created at
      // once, so files for the processed preview have a place to go.
      m_ModuleTempDirectory = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, @"MS_" + m_AppSettings.ModuleLabel), "Separate"), @"Browse");
      Utilities.CreateDirectory(m_ModuleTempDirectory);
      m_ProcessedFileName = Path.Combine(m_ModuleTempDirectory, ProcessedFileName);

      m_WorkflowId = workflowId;
      m_WorkflowName = workflowName;
      m_Passwords = passwords;
      m_FitTypes = fitTypes;
      m_PageSize = pageSize;
      m_JpegQuality = jpegQuality;
      m_Fields = fields;
      m_SetupFields = new Fields(fields.AllFields);
      m_DbManager = new RaltaVik.Database.DbManager(m_AppSettings.ModuleLabel);

      // Lets the form's KeyDown/KeyUp handlers receive Ctrl and Shift even while a child control
      // has focus.
      KeyPreview = true;

      Mru.Initialize(btnDirectory, m_AppSettings.TestFolder(workflowId).Directories);

      DisplayAll(m_Settings);

      InitResultsList();
      // Runs last, after the controls are filled. It indexes Directories[0], so the stored test
      // folder must hold at least one directory entry.
      SelectDirectory(m_AppSettings.TestFolder(workflowId).Directories[0]);
    }

    /// <summary>
    /// Adds one row per setup field, with the Field object in the first column, in the order of
    /// m_SetupFields.AllFields.
    /// </summary>
    private void InitResultsList()
    {
      lstValues.Nodes.Clear();
      foreach(Field field in m_SetupFields.AllFields)
      {
        lstValues.AppendNode(new object[] { field }, -1);
      }
    }

    #region events

    /// <summary>
    /// The group boxes are first sized to the widths of their splitter panels.
    /// </summary>
    private void SeparateDocumentSetupDialog_Load(object sender, EventArgs e)
    {
      grpViewer.Size = new Size(splitSettings.Panel1.Width, grpViewer.Height);
      grpSeparation.Size = new Size(splitSettings.Panel2.Width, grpSeparation.Height);
      grpEditing.Size = new Size(splitSettings.Panel2.Width, grpEditing.Height);
      grpRules.Size = new Size(splitSettings.Panel2.Width, grpRules.Height);
      grpResult.Size = new Size(splitResult.Panel2.Width - 4, grpResult.Height);

      var windowSettings = m_AppSettings.WindowSettings("SharedSetup");
      int splitterResultPosition = windowSettings.ReadInt32("SplitterResult", splitResult.SplitterPosition);
      // Stored splitter positions are read before AllowResize and applied after it, so the saved
      // values, not whatever AllowResize leaves, end up in effect. If nothing is stored, the
      // current positions are kept.
      int splitterSettingsPosition = windowSettings.ReadInt32("SplitterSettings", splitSettings.SplitterPosition);

      this.AllowResize(m_AppSettings.WindowSettings("SharedSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 750);

      splitResult.SplitterPosition = splitterResultPosition;
      splitSettings.SplitterPosition = splitterSettingsPosition;
    }

    /// <summary>
    /// Cancel keeps the form open and skips all cleanup. Yes writes the controls into m_Settings,
    /// copies the setup fields into m_Fields and sets DialogResult to OK. No closes without writing
    /// anything back.
    /// </summary>
    private void SeparateDocumentSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (m_Changed)
      {
        switch (XtraMessageBox.Show(this, "Do you want to save your changes?", m_Caption, MessageBoxButtons.YesNoCancel))
        {
          case DialogResult.Cancel:
            e.Cancel = true;
            return;
          case DialogResult.Yes:
            Save(m_Settings);
            m_Fields.AllFields = m_SetupFields.AllFields;
            DialogResult = DialogResult.OK;
            break;
        }
      }
      // Cleanup runs for Yes, No and unchanged closes alike: window layout is saved, the image and
      // both browsers and the database manager are released, and the Separate temp folder is
      // removed.
      SaveWindowSettings();
      imgPage.Clear();
      m_Browser.Close();
      m_ProcessedBrowser.Close();
      m_DbManager.Close();
      Utilities.DeleteDirectory(Path.GetDirectoryName(m_ModuleTempDirectory));
    }
    #endregion

    #region document + page

    /// <summary>
    /// Escape first ends mouse capture on the image editor if it has it; only a second Escape
    /// closes the form. The numeric-keypad + and - keys zoom by one step unless capture is active.
    /// All three keys return true, so they are consumed even when nothing is done.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      switch (keyData)
      {
        case Keys.Escape:
          if (imgPage.Capture)
            imgPage.Capture = false;
          else
            Close();
          return true;
        case Keys.Add:
          if (!imgPage.Capture)
            imgPage.ZoomIn(1);
          return true;
        case Keys.Subtract:
          if (!imgPage.Capture)
            imgPage.ZoomOut(1);
          return true;
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Ctrl and Shift presses are forwarded to the image editor, and KeyUp below forwards the
    /// releases, so the editor can track which modifier is currently held.
    /// </summary>
    private void SeparateDocumentSetupDialog_KeyDown(object sender, KeyEventArgs e)
    {
      if (Keys.ControlKey == e.KeyCode)
      {
        imgPage.CtrlDown();
      }
      else if (Keys.ShiftKey == e.KeyCode)
      {
        imgPage.ShiftDown();
      }
    }

    void SeparateDocumentSetupDialog_KeyUp(object sender, KeyEventArgs e)
    {
      if (Keys.ControlKey == e.KeyCode)
      {
        imgPage.CtrlUp();
      }
      else if (Keys.ShiftKey == e.KeyCode)
      {
        imgPage.ShiftUp();
      }
    }

    /// <summary>
    /// The browse dialog starts at the first stored directory; a null or empty result is ignored by
    /// SelectDirectory's first check.
    /// </summary>
    private void btnDirectory_Click(object sender, EventArgs e)
    {
      SelectDirectory(Utilities.BrowseForDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0], ""));
    }

    private void SelectDirectory(string directory)
    {
      if (string.IsNullOrEmpty(directory))
      {
        return;
      }

      // The title becomes "<caption> - <directory>"; the directory is then pushed into the MRU
      // list and the stored list is replaced with the refreshed one.
      Text = string.Format(string.IsNullOrEmpty(directory) ? @"{0}" : @"{0} - {1}", m_Caption, directory);
      m_AppSettings.TestFolder(m_WorkflowId).Directories = Mru.Refresh(btnDirectory, m_AppSettings.TestFolder(m_WorkflowId).Directories, directory);
      // Forces a repaint of the new title before the file listing, which may take a while on large
      // folders.
      Update();
      lstFile.Properties.Items.Clear();

      bool noMatch = true;
      if (Directory.Exists(directory))
      {
        // The combo is filled with NumberedFileName entries, the type the loop below casts each
        // item to.
        Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);
        if (0 < lstFile.Properties.Items.Count)
        {
          NumberedFileName lastFileName = null;
          int firstFileName = -1;
          string file = m_AppSettings.TestFolder(m_WorkflowId).File;
          noMatch = false;
          // Selection is reset to -1 first, so the assignment below always moves from no selection
          // to a chosen item.
          lstFile.SelectedIndex = -1;
          // Looks for the last-used file by a case-insensitive full-path compare, while noting the
          // first entry whose FileName has no backslash. For example, items "sub\a.pdf" and
          // "b.pdf" with no stored match select index 1. If every entry contains a backslash,
          // index 0 is used.
          for (int i = 0; i < lstFile.Properties.Items.Count; i++)
          {
            var fileName = (NumberedFileName)lstFile.Properties.Items[i];
            if (0 == string.Compare(fileName.FullFileName, file, true))
            {
              lastFileName = fileName;
              break;
            }
            if (-1 == fileName.FileName.IndexOf('\\') && -1 == firstFileName)
            {
              firstFileName = i;
            }
          }
          if (null == lastFileName)
          {
            lstFile.SelectedIndex = 0 <= firstFileName ? firstFileName : 0;
          }
          else
          {
            lstFile.SelectedItem = lastFileName;
          }
        }
      }

      // noMatch stays true when the directory is missing or has no files. The stored file is then
      // cleared, document navigation is disabled, the page is cleared and both browsers are
      // closed.
      if (noMatch)
      {
        m_AppSettings.TestFolder(m_WorkflowId).File = string.Empty;
        lstFile.SelectedIndex = -1;
        btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
        grpDocument.Text = @"Document";
        ClearPage();
        m_Browser.Close();
        m_ProcessedBrowser.Close();
      }
    }

    /// <summary>
    /// The navigation buttons only compute an index. SetDocument ignores out-of-range values, so
    /// Previous on the first file, Next on the last file, or Last on an empty list (index -1) does
    /// nothing.
    /// </summary>
    private void btnDocumentFirst_Click(object sender, EventArgs e)
    {
      SetDocument(0);
    }

    private void btnDocumentPrevious_Click(object sender, EventArgs e)
    {
      SetDocument(lstFile.SelectedIndex - 1);
    }

    private void btnDocumentNext_Click(object sender, EventArgs e)
    {
      SetDocument(lstFile.SelectedIndex + 1);
    }

    private void btnDocumentLast_Click(object sender, EventArgs e)
    {
      SetDocument(lstFile.Properties.Items.Count - 1);
    }

    private void btnDocumentGoTo_Click(object sender, EventArgs e)
    {
      GotoDocument();
    }
    #endregion

    private void SetDocument(int documentIndex)
    {
      if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
      {
        lstFile.SelectedIndex = documentIndex;
      }
    }

    /// <summary>
    /// Records what triggered the page choice; SetRulePage moves pages more readily on a document
    /// change than on a rule focus change or rule edit.
    /// </summary>
    private enum SetRulePageMode { DocumentChanged, RuleFocusChanged, RuleChanged }

    /// <summary>
    /// With no file selected, the page is cleared. With no focused rule, only a document change
    /// jumps to page 0; otherwise the current page stays.
    /// </summary>
    private void SetRulePage(SetRulePageMode mode)
    {
      if (-1 == lstFile.SelectedIndex)
      {
        ClearPage();
      }
      else if (!HasFocusedLine())
      {
        if (SetRulePageMode.DocumentChanged == mode)
        {
          SetPage(0, true);
        }
      }
      else
      {
        IExtractRuleExtract extractRule = ExtractionRule();
        // A null extraction rule gives an empty page list, which is then handled exactly like a
        // rule that names no pages.
        int[] pages = null == extractRule ? new int[0] : extractRule.PageIndexes(m_Browser.PageCount, Math.Max(m_PageIndex, 0));
        if (0 == pages.Length)
        {
          if (SetRulePageMode.DocumentChanged == mode)
          {
            SetPage(0, true);
          }
          return;
        }
        // The page moves on a document change, when the current page is not among the rule's
        // pages, when the rule's selection type differs from the editor's, or when both use a
        // lasso with a different SelectionCm. For example, pages {2, 5} with m_PageIndex 3 shows
        // page 2; with m_PageIndex 5 and matching selections, no page change is made.
        if (SetRulePageMode.DocumentChanged == mode || !pages.Contains(m_PageIndex) || extractRule.ImageSelection.SelectionType != imgPage.SelectionTyp || (SelectionType.Lasso == extractRule.ImageSelection.SelectionType && extractRule.ImageSelection.SelectionCm != imgPage.SelectionCm))
        {
          SetPage(pages.Contains(m_PageIndex) ? m_PageIndex : pages[0], true);
        }
      }
    }
  }
}
