#region Using
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using RaltaVik;
using RaltaVik.Extensions;

using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
#endregion
namespace EvlaNia.Actions.Extract
{
  /// <summary>
  /// The rest of the Extract setup: its state, the controls InitializeComponent builds, the
  /// constructor, showing and saving the settings, and browsing the test documents and pages.
  /// </summary>
  public partial class ExtractSetupDialog : XtraForm
  {
    private const string ProcessedFileName = "Vrs.pdf";
    private readonly AppSettings m_AppSettings;
    private readonly ExtractSettings m_Settings;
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
    private readonly SelectedFields m_SelectedFields;
    private bool m_Changed;
    private readonly string m_Caption;

    private int m_PageIndex = -1;
    private readonly FileBrowser m_Browser;
    private readonly string m_ModuleTempDirectory;
    private readonly string m_ProcessedFileName;
    private readonly RaltaVik.Database.DbManager m_DbManager;

    #region controls
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraEditors.SplitContainerControl splitResult;
    private DevExpress.XtraEditors.PictureEdit tipDescription;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
    private DevExpress.XtraEditors.SimpleButton btnDocumentGoTo;
    private DevExpress.XtraEditors.TextEdit txtDescription;
    private DevExpress.XtraEditors.LabelControl lblDescription;
    private DevExpress.XtraBars.PopupControlContainer lstMruContainer;
    private DevExpress.XtraEditors.ListBoxControl lstMru;
    private DevExpress.XtraBars.BarManager barManagerPopupMenu;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem mnuCopy;
    private DevExpress.XtraBars.BarButtonItem mnuPaste;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractBarcode;
    private DevExpress.XtraBars.BarSubItem mnuRuleExtract;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractMark;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractText;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractAzure;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractAzureForm;
    private DevExpress.XtraBars.BarButtonItem btnRuleExtractTextHiAcc;
    private DevExpress.XtraBars.BarSubItem mnuRuleEdit;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditRemove;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditReplaceText;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditReserve;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditSetFieldValue;
    private DevExpress.XtraBars.BarSubItem mnuRuleCalculate;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditCalcTotal;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditCalcDate;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditCalcNumber;
    private DevExpress.XtraBars.BarButtonItem btnRuleEditCalcTimeSpan;
    private DevExpress.XtraBars.BarSubItem mnuRuleFind;
    private DevExpress.XtraBars.BarSubItem mnuRuleFindLine;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindLineWithLineNumber;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindLineWithMask;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindNumber;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWithRegEx;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindSelectedText;
    private DevExpress.XtraBars.BarSubItem mnuRuleFindWord;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWordWithConfidence;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWordWithMask;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWordWithType;
    private DevExpress.XtraBars.BarSubItem mnuRuleFindWordGroup;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindWordGroupWithMask;
    private DevExpress.XtraBars.BarSubItem mnuLookup;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindLookupDatabase;
    private DevExpress.XtraBars.BarButtonItem btnRuleFindProcedure;
    private DevExpress.XtraBars.BarButtonItem btnRuleTestToThis;
    private DevExpress.XtraBars.BarButtonItem btnRuleTestAll;
    private DevExpress.XtraBars.BarCheckItem chkAutoTest;
    private DevExpress.XtraBars.BarSubItem mnuRuleFormat;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatAzureAISummarize;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatChangeCase;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatCsv;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatDateAndTime;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatNumber;
    private DevExpress.XtraBars.BarButtonItem btnRuleFormatText;
    private DevExpress.XtraBars.BarButtonItem popTestUpTo;
    private DevExpress.XtraBars.BarButtonItem btnResultListSetup;
    private DevExpress.XtraEditors.DropDownButton btnDirectory;
    private DevExpress.XtraEditors.LabelControl lblFile;
    private DevExpress.XtraEditors.ComboBoxEdit lstFile;
    private DevExpress.XtraEditors.SimpleButton btnDocumentLast;
    private DevExpress.XtraEditors.SimpleButton btnDocumentFirst;
    private DevExpress.XtraEditors.LabelControl grpPage;
    private EvlaNia.Controls.VerticalLine verticalLine2;
    private DevExpress.XtraEditors.SimpleButton btnPageGoTo;
    private DevExpress.XtraEditors.SimpleButton btnPageLast;
    private DevExpress.XtraEditors.SimpleButton btnPageNext;
    private DevExpress.XtraEditors.SimpleButton btnPagePrevious;
    private DevExpress.XtraEditors.LabelControl grpDocument;
    private DevExpress.XtraEditors.SimpleButton btnPageFirst;
    private EvlaNia.Controls.VerticalLine verticalLine1;
    private DevExpress.XtraEditors.SimpleButton btnDocumentNext;
    private DevExpress.XtraEditors.SimpleButton btnDocumentPrevious;
    private DevExpress.XtraEditors.SplitContainerControl splitSettings;
    private Controls.CbGroupControl.CbGroupControl grpViewer;
    private EvlaNia.Controls.ImageEditor imgPage;
    private Controls.CbGroupControl.CbGroupControl grpRules;
    private DevExpress.XtraEditors.DropDownButton btnRuleAdd;
    private DevExpress.XtraBars.PopupMenu popupMenuAdd;
    private DevExpress.XtraEditors.SimpleButton btnRuleEdit;
    private DevExpress.XtraEditors.SimpleButton btnRuleTestTo;
    private DevExpress.XtraEditors.SimpleButton btnRuleDelete;
    private DevExpress.XtraEditors.SimpleButton btnRuleMoveUp;
    private DevExpress.XtraEditors.SimpleButton btnRuleMoveDown;
    private DevExpress.XtraEditors.SimpleButton btnRuleDuplicate;
    private DevExpress.XtraTreeList.TreeList lstRules;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colEnabled;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEnabled;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colRule;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colSettings;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colSetup;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditSetup;
    private DevExpress.XtraEditors.DropDownButton btnTest;
    private DevExpress.XtraBars.PopupMenu popupMenuTest;
    private EvlaNia.Controls.VerticalLine verticalLine4;
    private EvlaNia.Controls.VerticalLine verticalLine3;
    private DevExpress.XtraEditors.LabelControl grpTest;
    private Controls.CbGroupControl.CbGroupControl grpResult;
    private DevExpress.XtraTreeList.TreeList lstValues;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colFieldName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colOriginalValue;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colProcessedValue;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit txtProcessed;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colProcessed;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colShowProcessed;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnShowProcessed;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit lblNothing;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
    private DevExpress.XtraBars.PopupMenu popupMenuSettings;
    private DevExpress.XtraBars.PopupMenu popupMenuRightClick;
    private DevExpress.XtraEditors.DropDownButton btnSettings;
    private System.Windows.Forms.Timer timerAutoTest;
    private System.Drawing.SizeF AutoScaleDimensions;
    private System.Drawing.Size ClientSize;
    #endregion

    public ExtractSetupDialog(AppSettings appSettings, ExtractSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields)
    {
      InitializeComponent();
      m_Changed = false;
      m_Caption = actionNumber + " " + settings.Label + " - Setup";

      m_AppSettings = appSettings;
      m_Settings = settings;
      // the result list shows the fields the settings select; its setup edits this selection
      m_SelectedFields = settings.SelectedFields;
      m_ServerInfo = serverInfo;
      m_GroupNames = groupNames;
      m_WorkflowId = workflowId;
      m_WorkflowName = workflowName;
      m_Passwords = passwords;
      m_FitTypes = fitTypes;
      m_PageSize = pageSize;
      m_JpegQuality = jpegQuality;
      m_Fields = fields;
      // Rules are tried on a copy of the fields; the workflow's fields change only when the
      // settings are saved.
      m_SetupFields = new Fields(fields.AllFields);

      m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);
      m_ModuleTempDirectory = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), "Extract"), "Browse");
      Utilities.CreateDirectory(m_ModuleTempDirectory);
      m_ProcessedFileName = Path.Combine(m_ModuleTempDirectory, ProcessedFileName);
      m_DbManager = new RaltaVik.Database.DbManager(m_AppSettings.ModuleLabel);

      KeyPreview = true;

      Mru.Initialize(btnDirectory, m_AppSettings.TestFolder(workflowId).Directories);
      Display(m_Settings);
      InitResultsList();
      SelectDirectory(m_AppSettings.TestFolder(workflowId).Directories[0]);
    }

    /// <summary>The rules in list order, as they run.</summary>
    public IExtractRule[] ExtractRules
    {
      get
      {
        var rules = new IExtractRule[lstRules.Nodes.Count];
        for (int i = 0; i < rules.Length; i++)
        {
          rules[i] = lstRules.Nodes[i][colRule] as IExtractRule;
        }
        return rules;
      }
    }

    private void Display(ExtractSettings settings)
    {
      txtDescription.Text = settings.Description;
      Display(settings.Rules);
    }

    private void Display(IExtractRule[] rules)
    {
      lstRules.Nodes.Clear();
      lstRules.BeginUnboundLoad();
      foreach (var rule in rules)
      {
        // the list edits copies; the settings get them back only by Save
        AppendNewRule(rule.DeepCopy());
      }
      lstRules.EndUnboundLoad();
      lstRules_FocusedNodeChanged(null, null);
    }

    private void Save(ExtractSettings settings)
    {
      settings.Description = txtDescription.Text;
      settings.Rules = ExtractRules;
    }

    private void InitResultsList()
    {
      // one row a field, in the order of the setup fields; Test fills the rows by that order
      lstValues.Nodes.Clear();
      foreach (Field field in m_SetupFields.AllFields)
      {
        lstValues.AppendNode(new object[] { field }, -1);
      }
    }

    #region events

    private void ExtractSetupDialog_Load(object sender, EventArgs e)
    {
      var windowSettings = m_AppSettings.WindowSettings("SharedSetup");
      // the splitters are read before the form takes its stored size, and set after
      int splitterResultPosition = windowSettings.ReadInt32("SplitterResult", splitResult.SplitterPosition);
      int splitterSettingsPosition = windowSettings.ReadInt32("SplitterSettings", splitSettings.SplitterPosition);

      this.AllowResize(windowSettings, XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 750);

      splitResult.SplitterPosition = splitterResultPosition;
      splitSettings.SplitterPosition = splitterSettingsPosition;
    }

    private void ExtractSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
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
      timerAutoTest.Stop();
      SaveWindowSettings();
      imgPage.Clear();
      m_Browser.Close();
      m_DbManager.Close();
      // the whole "Extract" scratch folder goes, once nothing in it is open
      Utilities.DeleteDirectory(Path.GetDirectoryName(m_ModuleTempDirectory));
    }

    private void ExtractSetupDialog_KeyDown(object sender, KeyEventArgs e)
    {
      // the image editor sees Ctrl and Shift through KeyPreview
      if (Keys.ControlKey == e.KeyCode)
      {
        imgPage.CtrlDown();
      }
      else if (Keys.ShiftKey == e.KeyCode)
      {
        imgPage.ShiftDown();
      }
    }

    private void ExtractSetupDialog_KeyUp(object sender, KeyEventArgs e)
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

    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.None;
      try
      {
        Save(m_Settings);
        m_Fields.AllFields = m_SetupFields.AllFields;
        m_Changed = false;
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, Text);
      }
    }

    #endregion

    #region document

    private void btnDirectory_Click(object sender, EventArgs e)
    {
      SelectDirectory(Utilities.BrowseForDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0], ""));
    }

    /// <summary>
    /// Lists the documents of the directory and selects the one tested last, else the first one
    /// directly in it; an empty name is ignored.
    /// </summary>
    private void SelectDirectory(string directory)
    {
      if (string.IsNullOrEmpty(directory))
      {
        return;
      }

      Text = string.Format("{0} - {1}", m_Caption, directory);
      m_AppSettings.TestFolder(m_WorkflowId).Directories = Mru.Refresh(btnDirectory, m_AppSettings.TestFolder(m_WorkflowId).Directories, directory);
      Update();
      lstFile.Properties.Items.Clear();

      if (Directory.Exists(directory))
      {
        Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);
      }
      if (0 == lstFile.Properties.Items.Count)
      {
        m_AppSettings.TestFolder(m_WorkflowId).File = string.Empty;
        btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
        grpDocument.Text = "Document";
        ClearPage();
        m_Browser.Close();
        return;
      }

      string file = m_AppSettings.TestFolder(m_WorkflowId).File;
      var items = lstFile.Properties.Items.Cast<NumberedFileName>().ToList();
      var last = items.FirstOrDefault(item => 0 == string.Compare(item.FullFileName, file, true));
      var first = items.FirstOrDefault(item => -1 == item.FileName.IndexOf('\\'));
      // cleared first, so that selecting the same index again still opens the document
      lstFile.SelectedIndex = -1;
      lstFile.SelectedItem = last ?? first ?? items[0];
    }

    private void SetDocument(int documentIndex)
    {
      if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
      {
        lstFile.SelectedIndex = documentIndex;
      }
    }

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

    private void lstFile_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // button 1 of the file list is its go-to button
      if (1 == e.Button.Index)
      {
        GotoDocument();
      }
    }

    private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (-1 == lstFile.SelectedIndex)
      {
        return;
      }
      // values found in the document shown before no longer apply
      ClearProcessedValues();
      string fileName = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
      grpDocument.Text = $"Document {1 + lstFile.SelectedIndex} / {lstFile.Properties.Items.Count}";
      btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
      btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > 1 + lstFile.SelectedIndex;
      btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;
      m_AppSettings.TestFolder(m_WorkflowId).File = fileName;
      try
      {
        m_Browser.OpenFile(fileName, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, Text);
      }
      SetRulePage(SetRulePageMode.DocumentChanged);
    }

    #endregion

    #region page

    private void ClearPage()
    {
      m_PageIndex = -1;
      btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
      grpPage.Text = "Page";
      imgPage.ClearPage();
    }

    /// <summary>
    /// Shows the page (kept within the document) with the selection of the focused extract rule
    /// when the rule reads that page; test runs the rules again a moment later.
    /// </summary>
    private void SetPage(int pageIndex, bool test = true)
    {
      if (0 == m_Browser.PageCount)
      {
        ClearPage();
        return;
      }
      m_PageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
      btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
      btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > m_PageIndex + 1;
      btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
      grpPage.Text = $"Page {1 + m_PageIndex} / {m_Browser.PageCount}";
      grpPage.Update();

      var extractRule = ExtractionRule();
      var selection = null != extractRule && extractRule.PageIndexes(m_Browser.PageCount, m_PageIndex).Contains(m_PageIndex) ? extractRule.ImageSelection : null;
      imgPage.SetPage(m_Browser, m_PageIndex, selection, 0, 300);
      ShowProcessedSelection(false);

      if (test)
      {
        AutoTest(500);
      }
    }

    /// <summary>The focused rule when it reads an image selection, else null.</summary>
    private IExtractRuleExtract ExtractionRule()
    {
      return HasFocusedLine() ? lstRules.FocusedNode[colRule] as IExtractRuleExtract : null;
    }

    /// <summary>
    /// After a document or rule change, moves to a page the focused extract rule reads, or
    /// shows its selection again; without such a rule a new document opens on its first page.
    /// </summary>
    private void SetRulePage(SetRulePageMode mode)
    {
      if (-1 == lstFile.SelectedIndex)
      {
        ClearPage();
        return;
      }
      var extractRule = ExtractionRule();
      int[] pages = null == extractRule ? new int[0] : extractRule.PageIndexes(m_Browser.PageCount, Math.Max(m_PageIndex, 0));
      if (0 == pages.Length)
      {
        if (SetRulePageMode.DocumentChanged == mode)
        {
          SetPage(0, true);
        }
        return;
      }
      if (SetRulePageMode.DocumentChanged == mode || !pages.Contains(m_PageIndex) || extractRule.ImageSelection.SelectionType != imgPage.SelectionTyp || (SelectionType.Lasso == extractRule.ImageSelection.SelectionType && extractRule.ImageSelection.SelectionCm != imgPage.SelectionCm))
      {
        SetPage(pages.Contains(m_PageIndex) ? m_PageIndex : pages[0], true);
      }
    }

    private void btnPageFirst_Click(object sender, EventArgs e)
    {
      SetPage(0);
    }

    private void btnPagePrevious_Click(object sender, EventArgs e)
    {
      SetPage(m_PageIndex - 1);
    }

    private void btnPageNext_Click(object sender, EventArgs e)
    {
      SetPage(m_PageIndex + 1);
    }

    private void btnPageLast_Click(object sender, EventArgs e)
    {
      SetPage(m_Browser.PageCount - 1);
    }

    private void btnPageGoTo_Click(object sender, EventArgs e)
    {
      using (var dialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount) { PageNumber = 1 + m_PageIndex })
      {
        if (DialogResult.OK == dialog.ShowDialog())
        {
          SetPage(dialog.PageNumber - 1);
        }
      }
    }

    #endregion
  }
}
