namespace EvlaNia.Controls.MainView
{
  using RaltaVik;
  using RaltaVik.Exceptions;
  using RaltaVik.Extensions;
  using MiroNor;
  using EvlaNia.Actions;
  using EvlaNia.Actions.DelayedApply;
  using EvlaNia.Actions.Organize;
  using EvlaNia.Actions.OrganizeSkipped;
  using EvlaNia.Actions.RenderThumbnails;
  using EvlaNia.Actions.Validate;
  using EvlaNia.Actions.Validate.Fields;
  using EvlaNia.Controls.Organizer;
  using EvlaNia.Dialogs;
  using EvlaNia.Document;
  using EvlaNia.Environment;
  using EvlaNia.MetaServer;
  using EvlaNia.Modes.Program;
  using EvlaNia.Properties;
  using EvlaNia.WorkflowService;
  using EvlaNia.LicenseService;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.Globalization;
  using System.IO;
  using System.Windows.Forms;
  using Control = System.Windows.Forms.Control;
  using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
  using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;
  using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

  public partial class OrganizerControl : DevExpress.XtraEditors.XtraUserControl, EvlaNia.Controls.MainView.ITabControl
  {
    public OrganizerControl()
    {
      ServerUrl = String.Empty;
      ServerInfo = new ServerInfo();
      ConnectedUserInfo = new RemoteUserInfo();
      SelectedWorkflows = new SelectedWorkflows();

      InitializeComponent();
    }

    public string ServerUrl { private get; set; }
    public ServerInfo ServerInfo { private get; set; }
    public RemoteUserInfo ConnectedUserInfo { private get; set; }
    public SelectedWorkflows SelectedWorkflows { private get; set; }

    public bool CanClose { get { return true; } }

    public void Initialize(MainForm mainForm, IProgramMode programMode, AppSettings appSettings, FileBrowser fileBrowser, IDictionary<Guid, object> share)
    {
      m_Main = mainForm;
      m_ProgramMode = programMode;
      m_AppSettings = appSettings;
      m_Filter = new FieldFilter(m_AppSettings.WindowSettings("DocumentOpenDialog"));

      m_Share = share;
      grpSkipped = mainForm.Ribbon.GetGroupByName("grpOrganizerSkipped");
      chkCompact = (DevExpress.XtraBars.BarButtonItem)RibbonItem("chkValidationCompact");
      mnuFontSize = new DevExpress.XtraBars.BarCheckItem[]
      {
          RibbonItem("btnFontSizeStandard") as DevExpress.XtraBars.BarCheckItem,
          RibbonItem("btnFontSizeMedium") as DevExpress.XtraBars.BarCheckItem,
          RibbonItem("btnFontSizeLarge") as DevExpress.XtraBars.BarCheckItem
      };

      chkCompact.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(chkCompact_DownChanged);

      WindowSettings windowSettings = m_AppSettings.WindowSettings("Main");

      // The value is set to the inverse first and then flipped, so Down really changes and
      // DownChanged fires once, pushing the saved compact mode into panelOrganize.CompactView
      // during start-up.
      chkCompact.Down = !windowSettings.ReadBoolean("CompactView", false);
      // Assigning the same value twice would not raise DownChanged; the double toggle guarantees
      // the handler runs whatever the saved value is.
      chkCompact.Down = !chkCompact.Down;

      FontSize(windowSettings.ReadInt32("FontSize", 0));
      panelOrganize.SplitterOrganizePosition = windowSettings.ReadInt32("SplitterOrganizePreview", 600);
      panelOrganize.SplitterValidationPosition = windowSettings.ReadInt32("SplitterValidation", 300);
      panelOrganize.ShowPreview = windowSettings.ReadBoolean("OrganizePreview", true);
      panelOrganize.View = (DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle)windowSettings.ReadInt32("OrganizeView", (int)DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Large);

      (RibbonItem("btnOrganizerLayoutPreview") as DevExpress.XtraBars.BarButtonItem).Down = panelOrganize.ShowPreview;
      (RibbonItem(
          DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.ExtraLarge == panelOrganize.View ? "btnOrganizerLayoutExtraLarge" :
          DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Large == panelOrganize.View ? "btnOrganizerLayoutLarge" :
          DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Medium == panelOrganize.View ? "btnOrganizerLayoutMedium" : "btnOrganizerLayoutDetails") as DevExpress.XtraBars.BarButtonItem).Down = true;

      panelOrganize.PageDoubleClick += new EventHandler(panelOrganize_PageDoubleClick);
      panelOrganize.DocumentCountChanged += new OrganizeControl.DocumentCountChangedEventHandler(panelOrganize_DocumentCountChanged);
      panelOrganize.FileChanged += new EventHandler(panelOrganize_FileChanged);
      panelOrganize.SplitterOrganizeMoved += new EventHandler(panelOrganize_SplitterOrganizeMoved);
      panelOrganize.SplitterValidateMoved += new EventHandler(panelOrganize_SplitterValidateMoved);

      RibbonItem("btnOrganizerDocPrevious").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocPrevious_ItemClick);
      RibbonItem("btnOrganizerDocOpen").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocOpen_ItemClick);
      RibbonItem("btnOrganizerDocNext").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocNext_ItemClick);
      RibbonItem("btnOrganizerDocClose").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocClose_ItemClick);
      RibbonItem("btnOrganizerOrgCutPages").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgCutPages_ItemClick);
      RibbonItem("btnOrganizerOrgCopyPages").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgCopyPages_ItemClick);
      RibbonItem("btnOrganizerOrgPaste").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgPastePages_ItemClick);
      RibbonItem("btnOrganizerOrgSeparate").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgSeparate_ItemClick);
      RibbonItem("btnOrganizerOrgMerge").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgMerge_ItemClick);
      RibbonItem("btnOrganizerOrgDeletePage").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgDeletePage_ItemClick);
      RibbonItem("btnOrganizerOrgRotateLeft").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgRotateLeft_ItemClick);
      RibbonItem("btnOrganizerOrgRotateRight").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgRotateRight_ItemClick);
      RibbonItem("btnOrganizerOrgRotate180").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgRotate180_ItemClick);
      RibbonItem("btnOrganizerOrgUndoAll").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgUndoAll_ItemClick);
      RibbonItem("btnOrganizerOrgUndoLast").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerOrgUndoLast_ItemClick);
      RibbonItem("btnOrganizerSelectAll").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerSelectAll_ItemClick);
      RibbonItem("btnOrganizerSelectNone").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerSelectNone_ItemClick);
      RibbonItem("btnOrganizerLayoutExtraLarge").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerLayoutExtraLarge_ItemClick);
      RibbonItem("btnOrganizerLayoutLarge").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerLayoutLarge_ItemClick);
      RibbonItem("btnOrganizerLayoutMedium").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerLayoutMedium_ItemClick);
      RibbonItem("btnOrganizerLayoutDetails").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerLayoutDetails_ItemClick);
      RibbonItem("btnOrganizerLayoutPreview").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerLayoutPreview_ItemClick);

      RibbonItem("btnOrganizerDocLastOrganized").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocLastOrganized_ItemClick);
      RibbonItem("btnOrganizerDocValidate").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocValidate_ItemClick);
      RibbonItem("btnOrganizerDocReject1").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber1_ItemClick);
      RibbonItem("btnOrganizerDocReject2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber2_ItemClick);
      RibbonItem("btnOrganizerDocReject3").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber3_ItemClick);
      RibbonItem("btnOrganizerDocReject4").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber4_ItemClick);
      RibbonItem("btnOrganizerDocReject5").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber5_ItemClick);
      RibbonItem("btnOrganizerDocReject6").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber6_ItemClick);
      RibbonItem("btnOrganizerDocReject7").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber7_ItemClick);
      RibbonItem("btnOrganizerDocReject8").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber8_ItemClick);
      RibbonItem("btnOrganizerDocReject9").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber9_ItemClick);
      RibbonItem("btnOrganizerDocReject10").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber10_ItemClick);

      RibbonItem("btnOrganizerDocReject1_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber1_ItemClick);
      RibbonItem("btnOrganizerDocReject2_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber2_ItemClick);
      RibbonItem("btnOrganizerDocReject3_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber3_ItemClick);
      RibbonItem("btnOrganizerDocReject4_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber4_ItemClick);
      RibbonItem("btnOrganizerDocReject5_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber5_ItemClick);
      RibbonItem("btnOrganizerDocReject6_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber6_ItemClick);
      RibbonItem("btnOrganizerDocReject7_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber7_ItemClick);
      RibbonItem("btnOrganizerDocReject8_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber8_ItemClick);
      RibbonItem("btnOrganizerDocReject9_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber9_ItemClick);
      RibbonItem("btnOrganizerDocReject10_2").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocRejectNumber10_ItemClick);

      RibbonItem("btnOrganizerDocDelete").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocDelete_ItemClick);
      RibbonItem("btnOrganizerDocSkip").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocSkip_ItemClick);
      RibbonItem("btnOrganizerDocSkippedPrevious").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocSkippedPrevious_ItemClick);
      RibbonItem("btnOrganizerDocSkippedOpen").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocSkippedOpen_ItemClick);
      RibbonItem("btnOrganizerDocSkippedNext").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerDocSkippedNext_ItemClick);

      RibbonItem("btnOrganizerHelp").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnOrganizerHelp_ItemClick);

      RibbonItem("btnFontSizeLarge").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnFontSizeLarge_ItemClick);
      RibbonItem("btnFontSizeMedium").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnFontSizeMedium_ItemClick);
      RibbonItem("btnFontSizeStandard").ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnFontSizeStandard_ItemClick);
    }

    public bool CmdKey(Keys keyData)
    {
      switch (keyData)
      {
        case Keys.Enter:
          Validate(false);
          return true;

        case Keys.F5:
          NextDocument(CurrentDocumentId(OrganizeActionId), false);
          return true;
      }

      return false;
    }

    public void CtrlDown()
    {
      panelOrganize.CtrlDown();
    }

    public void ShiftDown()
    {
      panelOrganize.ShiftDown();
    }

    public void CtrlUp()
    {
      panelOrganize.CtrlUp();
    }

    public void ShiftUp()
    {
      panelOrganize.ShiftUp();
    }

    public void Close()
    {
      ClearDocument();

      chkCompact.DownChanged -= new DevExpress.XtraBars.ItemClickEventHandler(chkCompact_DownChanged);
      panelOrganize.PageDoubleClick -= new System.EventHandler(this.panelOrganize_PageDoubleClick);
      panelOrganize.DocumentCountChanged -= new OrganizeControl.DocumentCountChangedEventHandler(this.panelOrganize_DocumentCountChanged);
      panelOrganize.FileChanged -= new EventHandler(panelOrganize_FileChanged);
      panelOrganize.SplitterOrganizeMoved -= new EventHandler(panelOrganize_SplitterOrganizeMoved);
      panelOrganize.SplitterValidateMoved -= new EventHandler(panelOrganize_SplitterValidateMoved);

      RibbonItem("btnOrganizerDocPrevious").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocPrevious_ItemClick);
      RibbonItem("btnOrganizerDocOpen").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocOpen_ItemClick);
      RibbonItem("btnOrganizerDocNext").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocNext_ItemClick);
      RibbonItem("btnOrganizerDocClose").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocClose_ItemClick);
      RibbonItem("btnOrganizerOrgCutPages").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgCutPages_ItemClick);
      RibbonItem("btnOrganizerOrgCopyPages").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgCopyPages_ItemClick);
      RibbonItem("btnOrganizerOrgPaste").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgPastePages_ItemClick);
      RibbonItem("btnOrganizerOrgSeparate").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgSeparate_ItemClick);
      RibbonItem("btnOrganizerOrgMerge").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgMerge_ItemClick);
      RibbonItem("btnOrganizerOrgDeletePage").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgDeletePage_ItemClick);
      RibbonItem("btnOrganizerOrgRotateLeft").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgRotateLeft_ItemClick);
      RibbonItem("btnOrganizerOrgRotateRight").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgRotateRight_ItemClick);
      RibbonItem("btnOrganizerOrgRotate180").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgRotate180_ItemClick);
      RibbonItem("btnOrganizerOrgUndoAll").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgUndoAll_ItemClick);
      RibbonItem("btnOrganizerOrgUndoLast").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerOrgUndoLast_ItemClick);
      RibbonItem("btnOrganizerSelectAll").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerSelectAll_ItemClick);
      RibbonItem("btnOrganizerSelectNone").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerSelectNone_ItemClick);
      RibbonItem("btnOrganizerLayoutExtraLarge").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerLayoutExtraLarge_ItemClick);
      RibbonItem("btnOrganizerLayoutLarge").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerLayoutLarge_ItemClick);
      RibbonItem("btnOrganizerLayoutMedium").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerLayoutMedium_ItemClick);
      RibbonItem("btnOrganizerLayoutDetails").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerLayoutDetails_ItemClick);
      RibbonItem("btnOrganizerLayoutPreview").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerLayoutPreview_ItemClick);

      RibbonItem("btnOrganizerDocLastOrganized").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocLastOrganized_ItemClick);
      RibbonItem("btnOrganizerDocValidate").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocValidate_ItemClick);
      RibbonItem("btnOrganizerDocReject1").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber1_ItemClick);
      RibbonItem("btnOrganizerDocReject2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber2_ItemClick);
      RibbonItem("btnOrganizerDocReject3").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber3_ItemClick);
      RibbonItem("btnOrganizerDocReject4").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber4_ItemClick);
      RibbonItem("btnOrganizerDocReject5").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber5_ItemClick);
      RibbonItem("btnOrganizerDocReject6").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber6_ItemClick);
      RibbonItem("btnOrganizerDocReject7").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber7_ItemClick);
      RibbonItem("btnOrganizerDocReject8").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber8_ItemClick);
      RibbonItem("btnOrganizerDocReject9").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber9_ItemClick);
      RibbonItem("btnOrganizerDocReject10").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber10_ItemClick);

      RibbonItem("btnOrganizerDocReject1_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber1_ItemClick);
      RibbonItem("btnOrganizerDocReject2_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber2_ItemClick);
      RibbonItem("btnOrganizerDocReject3_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber3_ItemClick);
      RibbonItem("btnOrganizerDocReject4_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber4_ItemClick);
      RibbonItem("btnOrganizerDocReject5_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber5_ItemClick);
      RibbonItem("btnOrganizerDocReject6_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber6_ItemClick);
      RibbonItem("btnOrganizerDocReject7_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber7_ItemClick);
      RibbonItem("btnOrganizerDocReject8_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber8_ItemClick);
      RibbonItem("btnOrganizerDocReject9_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber9_ItemClick);
      RibbonItem("btnOrganizerDocReject10_2").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocRejectNumber10_ItemClick);
    
      RibbonItem("btnOrganizerDocDelete").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocDelete_ItemClick);
      RibbonItem("btnOrganizerDocSkip").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocSkip_ItemClick);
      RibbonItem("btnOrganizerDocSkippedPrevious").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocSkippedPrevious_ItemClick);
      RibbonItem("btnOrganizerDocSkippedOpen").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocSkippedOpen_ItemClick);
      RibbonItem("btnOrganizerDocSkippedNext").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerDocSkippedNext_ItemClick);

      RibbonItem("btnOrganizerHelp").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrganizerHelp_ItemClick);

      RibbonItem("btnFontSizeLarge").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnFontSizeLarge_ItemClick);
      RibbonItem("btnFontSizeMedium").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnFontSizeMedium_ItemClick);
      RibbonItem("btnFontSizeStandard").ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.btnFontSizeStandard_ItemClick);
    }

    private void btnOrganizerHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Open the help page in user's web browser.
      Process.Start("https://www.dorrenia.com/metaserver/help/organize/#01");
    }

    public void Deactivate()
    {
    }

    public void Enable(bool init)
    {
      EnableItems(new string[]
      {
          "btnOrganizerDocPrevious", "btnOrganizerDocOpen", "btnOrganizerDocNext", "btnOrganizerDocClose",
          "btnOrganizerDocSkippedPrevious", "btnOrganizerDocSkippedOpen", "btnOrganizerDocSkippedNext"
      }, true);

      m_UserGroupNames = Server.UserMetaServerGroups(ServerUrl, MsEnvironment.UserName);
      // DateTime.MinValue makes the search begin at the first queued document.
      NextDocument(new WorkflowService.RemoteDocumentId { ActionId = OrganizeActionId, Id = DateTime.MinValue }, init);
    }

    public void Disable()
    {
      CloseDocument();

      EnableItems(new string[]
      {
          "btnOrganizerDocPrevious", "btnOrganizerDocOpen", "btnOrganizerDocNext", "btnOrganizerDocClose",
          "btnOrganizerDocSkippedPrevious", "btnOrganizerDocSkippedOpen", "btnOrganizerDocSkippedNext"
      }, false);
    }

    private void EnableItems(string[] itemNames, bool enable)
    {
      foreach (string itemName in itemNames)
        EnableItem(itemName, enable);
    }

    private void EnableItem(string buttonName, bool enable)
    {
      RibbonItem(buttonName).Enabled = enable;
    }

    private DevExpress.XtraBars.BarItem RibbonItem(string buttonName)
    {
      return m_Main.Ribbon.Items[buttonName];
    }

    private void panelOrganize_SplitterOrganizeMoved(object sender, EventArgs e)
    {
      SaveWindowSettings();
    }

    private void panelOrganize_SplitterValidateMoved(object sender, EventArgs e)
    {
      SaveWindowSettings();
    }

    private void SaveWindowSettings()
    {
      if (m_AppSettings != null)
      {
        WindowSettings windowSettings = m_AppSettings.WindowSettings("Main");

        windowSettings.Write("SplitterOrganizePreview", panelOrganize.SplitterOrganizePosition);
        windowSettings.Write("SplitterValidation", panelOrganize.SplitterValidationPosition);
        windowSettings.Write("OrganizePreview", panelOrganize.ShowPreview);
        windowSettings.Write("OrganizeView", (int)panelOrganize.View);

        m_AppSettings.Serialize();
      }
    }

    private bool DocumentDisplayed
    {
      get { return null != m_Document; }
    }

    private WorkflowService.RemoteDocumentId CurrentDocumentId(Guid actionId)
    {
      // A document from another queue cannot be a position in this one, so the search starts from
      // DateTime.MinValue, that is before every document.
      return
          null == m_Document || !actionId.Equals(m_Document.DocumentId.ActionId)
          ? new WorkflowService.RemoteDocumentId { ActionId = actionId, Id = DateTime.MinValue }
          : m_Document.DocumentId;
    }

    private void panelOrganize_DocumentCountChanged(object sender, DocumentCountChangedEventArgs e)
    {
      RibbonItem("btnOrganizerDocValidate").Enabled = 0 < e.DocumentCount;
      RibbonItem("txtOrganizedCount").Caption = Convert.ToString(e.DocumentCount);
    }

    private void panelOrganize_PageDoubleClick(object sender = null, EventArgs e = null)
    {
      panelOrganize.ShowPreview = !panelOrganize.ShowPreview;
      (RibbonItem("btnOrganizerLayoutPreview") as DevExpress.XtraBars.BarButtonItem).Down = panelOrganize.ShowPreview;
      SaveWindowSettings();
    }

    private void panelOrganize_FileChanged(object sender, EventArgs e)
    {
      // Once the file changes, only undoing the last change is offered; UndoIsAll restores the
      // initial state.
      RibbonItem("btnOrganizerOrgUndoAll").Enabled = false;
      RibbonItem("btnOrganizerOrgUndoAll").Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      RibbonItem("btnOrganizerOrgUndoLast").Enabled = true;
      RibbonItem("btnOrganizerOrgUndoLast").Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
    }

    private void btnOrganizerDocPrevious_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      PrevDocument(CurrentDocumentId(OrganizeActionId));
    }

    private void PrevDocument(WorkflowService.RemoteDocumentId documentId)
    {
      if (!Visible)
        return;

      try
      {
        if (!CloseDocument())
          return;

        // A failed connection check is reported as the too-many-users error.
        if (!Server.IsConnected(ServerUrl, ConnectedUserInfo))
          throw new Exception(Resources.Error_TooManyUsers);

        WorkflowService.RemoteDocument document =
            Server.OpenFilteredDocument(
                ServerUrl, SelectedWorkflows, documentId, MsEnvironment.UserName, GroupNames(),
                Convert.ToBoolean(ServerInfo.Info["SI.ClientValidateReservedOnly"]), false, false, m_Filter.FieldName, m_Filter.Values);

        if (null != document)
          LoadDocument(document);
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, Text);
      }
    }

    private void btnOrganizerDocOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (!Visible)
        return;

      OpenDocument(OrganizeActionId);
    }

    private void OpenDocument(Guid actionId)
    {
      if (!Visible)
        return;

      try
      {
        WorkflowService.RemoteDocumentId documentId = CurrentDocumentId(actionId);

        if (!CloseDocument())
          return;

        m_ADGroupNames = Server.ADGroupNames(ServerUrl, MsEnvironment.UserName);

        using (DocumentOpenDialog dialog =
            new DocumentOpenDialog
            (m_AppSettings, ServerUrl, actionId, ConnectedUserInfo, GroupNames(), m_ProgramMode,
            m_ProgramMode is ProgModeAdmin || Convert.ToBoolean(ServerInfo.Info["SI.ClientUnreserve"]), false))
        {
          if (DialogResult.OK == dialog.ShowDialog())
            LoadDocument(dialog.Document);
          // The dialog may change the field filter, so it is reloaded from the dialog's saved
          // settings.
          m_Filter = new FieldFilter(m_AppSettings.WindowSettings("DocumentOpenDialog"));
          SaveWindowSettings();
        }
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, Text);
      }
    }

    private void btnOrganizerDocNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      NextDocument(CurrentDocumentId(OrganizeActionId), true);
    }

    /// <summary>
    /// Closes the current document, then asks the server for the one after documentId;
    /// continueAfterEoList allows the wrap-around and queue-switch prompts when nothing follows.
    /// </summary>
    private void NextDocument(WorkflowService.RemoteDocumentId documentId, bool continueAfterEoList, bool reservedFirst = false)
    {
      if (!Visible)
        return;

      try
      {
        if (!CloseDocument())
          return;

        if (!Server.IsConnected(ServerUrl, ConnectedUserInfo))
          throw new Exception(Resources.Error_TooManyUsers);

        WorkflowService.RemoteDocument document =
            Server.OpenFilteredDocument(ServerUrl, SelectedWorkflows, documentId, MsEnvironment.UserName, GroupNames(),
                        Convert.ToBoolean(ServerInfo.Info["SI.ClientValidateReservedOnly"]), reservedFirst, true, m_Filter.FieldName, m_Filter.Values);

        if (document != null)
        {
          LoadDocument(document);
        }
        else if (continueAfterEoList)
        {
          DateTime[] ids =
              Server.ListDocumentIds(
                  ServerUrl, SelectedWorkflows,
                  new WorkflowService.RemoteDocumentId { ActionId = documentId.ActionId, Id = DateTime.MinValue }, false, 1);

          // The list restarts from the lowest id; if its first entry differs from the current one,
          // there are documents before where the operator stopped, so starting over from the top
          // is offered.
          if (0 != ids.Length && ids[0] != documentId.Id)
          {
            if (DialogResult.Yes == XtraMessageBox.Show(Resources.Question_ContinueAfterEoList, Text, MessageBoxButtons.YesNo))
              NextDocument(new WorkflowService.RemoteDocumentId { ActionId = documentId.ActionId, Id = DateTime.MinValue }, false);
          }
          else
          {
            // When this queue is exhausted, the other queue (organize versus skipped) is checked,
            // but only while the skipped group is visible in the ribbon.
            Guid otherActionId = documentId.ActionId.Equals(OrganizeActionId) ? OrganizeSkippedActionId : OrganizeActionId;
            ids = grpSkipped.Visible ? Server.ListDocumentIds(ServerUrl, SelectedWorkflows, new WorkflowService.RemoteDocumentId { ActionId = otherActionId, Id = DateTime.MinValue }, false, 1) : new DateTime[0];

            if (0 != ids.Length)
            {
              if (DialogResult.Yes == XtraMessageBox.Show(documentId.ActionId.Equals(OrganizeActionId) ? Resources.Question_ContinueSkippedOrganized : Resources.Question_ContinueOrganized, Text, MessageBoxButtons.YesNo))
                NextDocument(new WorkflowService.RemoteDocumentId { ActionId = otherActionId, Id = DateTime.MinValue }, false);
            }
            else
            {
              XtraMessageBox.Show(this, Resources.Message_AllOrganized, Text);
            }
          }
        }
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, Text);
      }
    }

    private void btnOrganizerDocClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      CloseDocument();
    }

    private void LoadDocument(WorkflowService.RemoteDocument document)
    {
      // LoadDocument requires that the previous document was closed first; callers always run
      // CloseDocument before opening another.
      if (null != m_Document)
        throw new Exception(Resources.Error_LastDocumentNotClosed);

      try
      {
        using (new WaitCursor(this))
        {
          m_Document = document;
          m_DocumentTempDirectory = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), "Doc");
          Utilities.CreateDirectory(m_DocumentTempDirectory);

          m_EmlFileName = String.Empty;
          m_PdfFileName = String.Empty;
          m_ThumbnailsPdfFileName = String.Empty;
          ValidationSettings = GetValidationSettings(m_Document.DocumentId.ActionId, m_Document.ActionSettings);
          FieldValues = GetFieldValues(m_Document.DocumentActionSettings);
          SeparateDocuments = GetSeparateDocuments(m_Document.DocumentActionSettings);
          Classified = GetClassified(m_Document.Classified);
          DiskDocument = GetDiskDocument(m_Document.ImportedDocument);
          // A document with no disk files and a source other than Email gets the eml download; a
          // document that has files goes the PDF route instead. With neither, both file names stay
          // empty.
          m_DocumentIsEmail = (0 == DiskDocument.DiskFiles.Length && DiskDocument.DocumentSource.Email != DiskDocument.Source);

          if (m_DocumentIsEmail)
          {
            m_EmlFileName = Path.Combine(m_DocumentTempDirectory, "Message.eml");
            Server.DownloadEml(ServerUrl, m_Document.DocumentId, m_EmlFileName);
          }
          else if (0 != DiskDocument.DiskFiles.Length)
          {
            m_PdfFileName = Path.Combine(m_DocumentTempDirectory, "Document.pdf");
            Server.DownloadFastPdf(ServerUrl, m_Document.DocumentId, m_PdfFileName);

            m_ThumbnailsPdfFileName = Path.Combine(m_DocumentTempDirectory, "Thumbnails.pdf");
            Server.DownloadThumbnailsPdf(ServerUrl, m_Document.DocumentId, m_ThumbnailsPdfFileName);
            // An empty thumbnails file means the server had none; thumbnails are then rendered
            // locally from the downloaded PDF at 70, using the document id time as a label.
            if (new FileInfo(m_ThumbnailsPdfFileName).Length == 0)
            {
              Utilities.DeleteFile(m_ThumbnailsPdfFileName);
              RenderThumbnailsSettings.Apply(m_DocumentTempDirectory, m_Document.DocumentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture), m_PdfFileName, 70, m_ThumbnailsPdfFileName);
            }
          }

          // Any of these being null means deserialization failed and was already reported, so the
          // half-loaded document is closed instead of displayed.
          if (null == ValidationSettings || null == FieldValues || null == Classified)
          {
            CloseDocument();
            return;
          }
        }

        DisplayDocument();
      }
      catch
      {
        // On any failure the document is closed before the exception goes on, so m_Document is
        // null again and the next LoadDocument does not throw "last document not closed".
        CloseDocument(); throw;
      }
    }

    private void chkCompact_DownChanged(object sender, EventArgs e)
    {
      m_AppSettings.WindowSettings("Main").Write("CompactView", chkCompact.Down);
      panelOrganize.CompactView = chkCompact.Down;
    }

    private void btnFontSizeLarge_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      FontSize(2);
    }

    private void btnFontSizeMedium_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      FontSize(1);
    }

    private void btnFontSizeStandard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      FontSize(0);
    }

    private void FontSize(int size)
    {
      m_AppSettings.WindowSettings("Main").Write("FontSize", size);
      // size indexes the three font items, so only 0 (standard), 1 (medium) and 2 (large) are
      // valid; a saved value outside that range throws.
      mnuFontSize[size].Checked = true;
      panelOrganize.FontSize = size;
    }

    private bool DocumentWasSkipped
    {
      set { panelOrganize.Skipped = value; }
    }

    private void DisplayDocument()
    {
      // Remove before Add because Dictionary.Add throws when the key is already there from a
      // previous document.
      m_Share.Remove(Shared.ServerUrl);
      m_Share.Add(Shared.ServerUrl, ServerUrl);

      // DisplayDocument requires at least one disk file; with none, DiskFiles[0] throws.
      Text = DiskDocument.DiskFiles[0].DisplayName + " - " + m_Document.WorkflowName + " - Organizer";
      DocumentWasSkipped = OrganizeSkippedActionId.Equals(m_Document.DocumentId.ActionId);
      Update();

      // With rejecting turned off, the empty list hides every reject link and the main reject
      // button.
      string[] rejectReasons = ValidationSettings.AllowReject ? ValidationSettings.RejectReasons : new string[0];
      foreach (DevExpress.XtraBars.PopupMenu rejectMenu in m_Main.MnuOrganizerDocReject)
      {
        for (int i = 0; i < rejectMenu.ItemLinks.Count; ++i)
        {
          bool visible = i < rejectReasons.Length;
          rejectMenu.ItemLinks[i].Visible = visible;
          rejectMenu.ItemLinks[i].Item.Enabled = visible;
          // Links beyond the number of reasons are hidden, disabled and blanked so no stale
          // caption from an earlier document remains.
          rejectMenu.ItemLinks[i].Caption = visible ? rejectReasons[i] :
              String.Empty;
        }
      }

      if (1 == ValidationSettings.Mode)
      {
        panelOrganize.Classify = true;
        panelOrganize.ClassifyFieldId = ValidationSettings.ClassifyFieldId;
        panelOrganize.ClassifyLowLevel = ValidationSettings.ClassifyLowLevel;
        panelOrganize.ClassifyVeryLowLevel = ValidationSettings.ClassifyVeryLowLevel;
      }
      else
      {
        panelOrganize.Classify = false;
        panelOrganize.ClassifyFieldId = Guid.Empty;
      }

      if (ValidationSettings.AllowClipping)
      {
        panelOrganize.EditMode = EditMode.Edit;
        panelOrganize.SelectMode = SelectMode.BlankOutside;
        // Clipping needs the preview panel, so it is opened through the same toggle a double click
        // uses, which also updates the ribbon button and saves the setting.
        if (!panelOrganize.ShowPreview)
          panelOrganize_PageDoubleClick();
        panelOrganize.AllowClipping = ValidationSettings.AllowClipping;
        panelOrganize.ClipIsDocument = ValidationSettings.ClipIsDocument;
      }
      else
      {
        panelOrganize.EditMode = EditMode.View;
        panelOrganize.AllowClipping = false;
      }

      if (0 == rejectReasons.Length)
      {
        RibbonItem("btnOrganizerDocReject").Enabled = false;
        RibbonItem("btnOrganizerDocReject").Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      }
      else
      {
        RibbonItem("btnOrganizerDocReject").Caption = ValidationSettings.MenuLabel;
        // MenuIcon indexes a ten-entry table, so it must lie from 0 to 9 or an
        // IndexOutOfRangeException is thrown.
        RibbonItem("btnOrganizerDocReject").ImageOptions.Image =
            new[] {
                Resources.Reject_16, Resources.RejectClassify_16, Resources.RejectSendToFolder_16, Resources.RejectOrganizer_16, Resources.RejectReprocessLater_16,
                Resources.RejectReroute_16, Resources.RejectEmail_16, Resources.RejectValidate_16, Resources.RejectUnidentified_16, Resources.RejectUnidentifiedRed_16
                } [ValidationSettings.MenuIcon];
        RibbonItem("btnOrganizerDocReject").ImageOptions.LargeImage =
            new[] {
                Resources.Reject_32, Resources.RejectClassify_32, Resources.RejectSendToFolder_32, Resources.RejectOrganizer_32, Resources.RejectReprocessLater_32,
                Resources.RejectReroute_32, Resources.RejectEmail_32, Resources.RejectValidate_32, Resources.RejectUnidentified_32, Resources.RejectUnidentifiedRed_32
                } [ValidationSettings.MenuIcon];

        // Icons 0 and 9 use the plain numbered reject images; all others use the green ones.
        bool isHard = 0 == ValidationSettings.MenuIcon || 9 == ValidationSettings.MenuIcon;

        for (int i = 0; i < 10; ++i)
        {
          RibbonItem(String.Format("btnOrganizerDocReject{0}", i + 1)).ImageOptions.Image =
          isHard ?
          new[] {
            Resources.DocReject1_16, Resources.DocReject2_16, Resources.DocReject3_16, Resources.DocReject4_16, Resources.DocReject5_16,
            Resources.DocReject6_16, Resources.DocReject7_16, Resources.DocReject8_16, Resources.DocReject9_16, Resources.DocReject10_16 }[i] :
          new[] {
            Resources.DocReject1Green_16, Resources.DocReject2Green_16, Resources.DocReject3Green_16, Resources.DocReject4Green_16, Resources.DocReject5Green_16,
            Resources.DocReject6Green_16, Resources.DocReject7Green_16, Resources.DocReject8Green_16, Resources.DocReject9Green_16, Resources.DocReject10Green_16 }[i];

        }

        RibbonItem("btnOrganizerDocReject").Enabled = true;
        RibbonItem("btnOrganizerDocReject").Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
      }

      panelOrganize.InitializeFields(
        m_PdfFileName,
        m_ThumbnailsPdfFileName,
        m_DocumentTempDirectory,
        DiskDocument.WatchedDirectory,
        DiskDocument.SubDirectory,
        DiskDocument.DiskFiles[0].DisplayName, DiskDocument.DiskFiles[0].Extension,
        WorkflowFields(m_Document.WorkflowId),
        m_Share, m_AppSettings, ServerInfo, m_Document.WorkflowId, FieldValues, Fields, SeparateDocuments,
        (ImageFileFormat.Format)m_Document.FileFormat, ValidationSettings.ClassifyLookup, new string[0]);

      EnableItems(new string[]
      {
          "btnOrganizerOrgCutPages", "btnOrganizerOrgCopyPages", "btnOrganizerOrgPaste",
          "btnOrganizerOrgSeparate", "btnOrganizerOrgMerge", "btnOrganizerOrgDeletePage",
          "btnOrganizerOrgRotateLeft", "btnOrganizerOrgRotateRight", "btnOrganizerOrgRotate180",
          "btnOrganizerOrgUndoAll", "btnOrganizerOrgUndoLast", "btnOrganizerSelectAll", "btnOrganizerSelectNone",
          "btnOrganizerDocValidate", "btnOrganizerDocReject", "btnOrganizerDocDelete",
          "btnOrganizerDocSkip"
      }, true);

      // HideOk overrides the general enable above; the validate button is hidden entirely instead
      // of greyed.
      RibbonItem("btnOrganizerDocValidate").Enabled = !ValidationSettings.HideOk;
      RibbonItem("btnOrganizerDocValidate").Visibility = RibbonItem("btnOrganizerDocValidate").Enabled ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

      panelOrganize.InitialFocus();

      UndoIsAll();
    }

    private EvlaNia.Actions.Field[] WorkflowFields(Guid workflowId)
    {
      string tempFile = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), "Workflow.CBEvlaNia");
      try
      {
        // The file is deleted before and after downloading so no definition from an earlier
        // workflow is read; on failure an empty field list is returned after the error is shown.
        Utilities.DeleteFile(tempFile);
        Server.DownloadWorkflowDefinition(ServerUrl, workflowId, tempFile);
        return TextDeserializer.FromFile<WorkflowDefinition>(tempFile).Fields;
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, Text);
      }
      finally
      {
        Utilities.DeleteFile(tempFile);
      }

      return new EvlaNia.Actions.Field[] { };
    }

    private void UndoIsAll()
    {
      RibbonItem("btnOrganizerOrgUndoAll").Enabled = false;
      RibbonItem("btnOrganizerOrgUndoAll").Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      RibbonItem("btnOrganizerOrgUndoLast").Enabled = false;
      RibbonItem("btnOrganizerOrgUndoLast").Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
    }

    private bool CloseDocument(bool duplicate = false, int nextActionOffset = 1, int validatedAs = -1, int errorNumber = 0, string errorMessage = "", bool body = false, int[] attachmentIndexes = null, string[] urls = null, bool saveDocumentActionSettings = true)
    {
      if (DocumentDisplayed)
      {
        try
        {
          using (new WaitCursor(this))
          {
            Server.CloseDocument(
                  ServerUrl, m_Document, MsEnvironment.UserName,
                  duplicate, nextActionOffset, validatedAs, MsEnvironment.ComputerName, MsEnvironment.UserName,
                  errorNumber, errorMessage,
                  body, attachmentIndexes, urls,
                  saveDocumentActionSettings ? SetDocumentActionSettings() : null);
          }
        }
        catch (Exception ex)
        {
          // A document-lock failure while plainly closing (offset 1) is shown to no one, since the
          // caller is only moving on; every other failure is reported. Either way false is
          // returned so the caller stops.
          if (ex.Message != new ExpectingDocumentLockException().Message || 1 != nextActionOffset)
          {
            // The server's queue message is turned into a changes-not-saved error so the operator
            // learns the edits were lost, not that the document vanished.
            if (ex.Message.Contains("document not found in queue"))
              ex = new ChangesNotSavedException();

            RalritorMessageBox.Show(ex, Text);
          }

          return false;
        }
        finally
        {
          // The document is forgotten and the view cleared even when the server call failed, so
          // the control never keeps a document it may no longer hold.
          m_Document = null;
          ClearDocument();
        }
      }

      return true;
    }

    private ValidationSettings GetValidationSettings(Guid actionId, byte[] actionSettings)
    {
      try
      {
        using (TextDeserializer deserializer = new TextDeserializer(actionSettings))
        {
          if (actionId.Equals(OrganizeActionId))
            return ((OrganizeSettings)(new OrganizeSettings()).Deserialize(deserializer)).ValidationSettings;

          if (actionId.Equals(OrganizeSkippedActionId))
            return ((OrganizeSkippedSettings)(new OrganizeSkippedSettings()).Deserialize(deserializer)).ValidationSettings;

          if (actionId.Equals(DelayedApplyActionId))
            return ((DelayedApplySettings)(new DelayedApplySettings()).Deserialize(deserializer)).ValidationSettings;

          // An unknown action id is reported like a bad blob, and null is returned.
          throw new Exception("Unable to deserialize ValidationSettings from " + actionId);
        }
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, Text);
      }

      return null;
    }

    private byte[] SetDocumentActionSettings()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        using (TextSerializer serializer = new TextSerializer(stream))
        {
          // The leading 3 is a format marker; readers here only accept settings starting with 2,
          // so bytes written by this method are not read back as field values.
          serializer.Write(3);
          serializer.Write(panelOrganize.SeparateDocuments);

          stream.Position = 0;
          byte[] bytes = new byte[stream.Length];
          stream.Read(bytes, 0, (int)stream.Length);

          return bytes;
        }
      }
    }

    private IDictionary<Guid, FieldValue> GetFieldValues(byte[] documentActionSettings)
    {
      if (null != documentActionSettings)
      {
        try
        {
          using (TextDeserializer binDeserializer = new TextDeserializer(documentActionSettings))
          {
            // Only format 2 carries field values; any other marker yields null, which makes
            // LoadDocument close the document.
            if (2 == binDeserializer.ReadInt32())
              return WfDocument.DeserializeFieldValues(binDeserializer);
          }
        }
        catch (Exception ex)
        {
          RalritorMessageBox.Show(ex, Text);
        }
      }

      return null;
    }

    public SeparateDocuments GetSeparateDocuments(byte[] documentActionSettings)
    {
      if (null == documentActionSettings)
        return null;

      try
      {
        using (TextDeserializer binDeserializer = new TextDeserializer(documentActionSettings))
        {
          if (2 == binDeserializer.ReadInt32())
          {
            // Field values come first in the format-2 stream and must be read past before
            // SeparateDocuments can be read.
            WfDocument.DeserializeFieldValues(binDeserializer);
            return binDeserializer.Read<SeparateDocuments>();
          }
        }
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, Text);
      }

      return null;
    }

    public EvlaNia.Document.Classified GetClassified(byte[] classified)
    {
      try
      {
        return TextDeserializer.FromBytes<EvlaNia.Document.Classified>(classified);
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, Text);
      }

      return null;
    }

    public EvlaNia.Document.DiskDocument GetDiskDocument(byte[] diskDocument)
    {
      try
      {
        return TextDeserializer.FromBytes<EvlaNia.Document.DiskDocument>(diskDocument);
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, Text);
      }

      return null;
    }

    private void ClearDocument()
    {
      m_Main.ResetCaption();

      EnableItems(new string[]
      {
          "btnOrganizerOrgCutPages", "btnOrganizerOrgCopyPages", "btnOrganizerOrgPaste",
          "btnOrganizerOrgSeparate", "btnOrganizerOrgMerge", "btnOrganizerOrgDeletePage",
          "btnOrganizerOrgRotateLeft", "btnOrganizerOrgRotateRight", "btnOrganizerOrgRotate180",
          "btnOrganizerOrgUndoAll", "btnOrganizerOrgUndoLast", "btnOrganizerSelectAll", "btnOrganizerSelectNone",
          "btnOrganizerDocValidate", "btnOrganizerDocReject",
          "btnOrganizerDocReject1", "btnOrganizerDocReject2", "btnOrganizerDocReject3", "btnOrganizerDocReject4", "btnOrganizerDocReject5", "btnOrganizerDocReject6", "btnOrganizerDocReject7", "btnOrganizerDocReject8", "btnOrganizerDocReject9", "btnOrganizerDocReject10",
          "btnOrganizerDocReject1_2", "btnOrganizerDocReject2_2", "btnOrganizerDocReject3_2", "btnOrganizerDocReject4_2", "btnOrganizerDocReject5_2", "btnOrganizerDocReject6_2", "btnOrganizerDocReject7_2", "btnOrganizerDocReject8_2", "btnOrganizerDocReject9_2", "btnOrganizerDocReject10_2",
          "btnOrganizerDocDelete",
          "btnOrganizerDocSkip"
      }, false);

      RibbonItem("txtOrganizedCount").Caption = String.Empty;

      panelOrganize.Close(true);

      // Removes the whole document folder, including downloaded PDF, thumbnails and eml files.
      if (!String.IsNullOrEmpty(m_DocumentTempDirectory))
        Utilities.DeleteDirectory(m_DocumentTempDirectory);
    }

    private void btnOrganizerOrgCutPages_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.CutPages();
    }

    private void btnOrganizerOrgCopyPages_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.CopyPages();
    }

    private void btnOrganizerOrgPastePages_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.PastePages();
    }

    private void btnOrganizerOrgSeparate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.Separate();
    }

    private void btnOrganizerOrgMerge_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.Merge();
    }

    private void btnOrganizerOrgDeletePage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.DeletePages();
    }

    private void btnOrganizerOrgRotateLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.Rotate(270);
    }

    private void btnOrganizerOrgRotateRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.Rotate(90);
    }

    private void btnOrganizerOrgRotate180_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.Rotate(180);
    }

    private void btnOrganizerOrgUndoAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (DialogResult.Yes == XtraMessageBox.Show(Resources.Question_ReloadDocument, Text, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2))
        panelOrganize.Undo(true);
    }

    private void btnOrganizerOrgUndoLast_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (DialogResult.Yes == XtraMessageBox.Show(Resources.Question_UndoChanges, Text, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2))
      {
        panelOrganize.Undo(false);
        // After one undo nothing further can be undone step by step, so both undo buttons return
        // to their initial state.
        UndoIsAll();
      }
    }

    private void btnOrganizerSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.SelectAll();
    }

    private void btnOrganizerSelectNone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.SelectNone();
    }

    private void btnOrganizerLayoutExtraLarge_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.View = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.ExtraLarge;
      SaveWindowSettings();
    }

    private void btnOrganizerLayoutLarge_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.View = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Large;
      SaveWindowSettings();
    }

    private void btnOrganizerLayoutMedium_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.View = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Medium;
      SaveWindowSettings();
    }

    private void btnOrganizerLayoutDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The Details button shows the Tiles style, matching how Initialize maps saved styles back
      // to buttons.
      panelOrganize.View = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Tiles;
      SaveWindowSettings();
    }

    private void btnOrganizerLayoutPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      panelOrganize.ShowPreview = !panelOrganize.ShowPreview;
      SaveWindowSettings();
    }

    private void btnOrganizerDocLastOrganized_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (!Visible)
        return;

      if (m_LastDocumentId == null)
        return;

      try
      {
        if (!CloseDocument())
          return;

        if (!Server.IsConnected(ServerUrl, ConnectedUserInfo))
          throw new Exception(Resources.Error_TooManyUsers);

        try
        {
          WorkflowService.RemoteDocument lastOrganized =
              Server.DocumentHeader(ServerUrl, new WorkflowService.RemoteDocumentId { ActionId = DelayedApplyActionId, Id = m_LastDocumentId.Id });

          lastOrganized = Server.OpenDocument(ServerUrl, lastOrganized, MsEnvironment.UserName, GroupNames(), true);

          RibbonItem("btnOrganizerDocLastOrganized").Enabled = false;
          LoadDocument(lastOrganized);
        }
        catch (Exception ex)
        {
          // If last document not found in queue.
          // There is the theoretical possibility than the last document 
          // has been released by supervisor or admin.
          if (!ex.Message.Contains("document not found"))
            throw;

          m_LastDocumentId = null;
          RibbonItem("btnOrganizerDocLastOrganized").Enabled = false;
          XtraMessageBox.Show(this, Resources.Error_LastDocumentNotAvailable, Text);
        }
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, Text);
      }
    }

    private void btnOrganizerDocValidate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      Validate(false);
    }

    private void Validate(bool duplicate)
    {
      if (!Visible || m_Document == null)
        return;

      if (!panelOrganize.IsValid(false))
        return;

      WorkflowService.RemoteDocumentId documentId = m_Document.DocumentId;

      // Validation closes with next action offset 3 and validated-as 1; the document id is kept
      // beforehand because CloseDocument clears m_Document.
      if (!CloseDocument(duplicate, 3, 1, 0))
        return;

      m_LastDocumentId = documentId;
      RibbonItem("btnOrganizerDocLastOrganized").Enabled = true;

      // After a document reopened from the delayed-apply queue is validated, no next document is
      // opened.
      if (!documentId.ActionId.Equals(DelayedApplyActionId))
        NextDocument(documentId, true, true);
    }

    private void btnOrganizerDocRejectNumber1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Both ribbon copies of each reject button use the first reject menu, whose captions and
      // visibility DisplayDocument keeps in step with the reject reasons.
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[0]);
    }

    private void btnOrganizerDocRejectNumber2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[1]);
    }

    private void btnOrganizerDocRejectNumber3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[2]);
    }

    private void btnOrganizerDocRejectNumber4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[3]);
    }

    private void btnOrganizerDocRejectNumber5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[4]);
    }

    private void btnOrganizerDocRejectNumber6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[5]);
    }

    private void btnOrganizerDocRejectNumber7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[6]);
    }

    private void btnOrganizerDocRejectNumber8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[7]);
    }

    private void btnOrganizerDocRejectNumber9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[8]);
    }

    private void btnOrganizerDocRejectNumber10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RejectDocument(m_Main.MnuOrganizerDocReject[0].ItemLinks[9]);
    }

    private void RejectDocument(DevExpress.XtraBars.BarItemLink errorButton)
    {
      if (!Visible)
        return;

      // Hidden or disabled links stand for reject slots with no reason, so clicks on them are
      // ignored.
      if (DocumentDisplayed && errorButton.Enabled && errorButton.Visible)
      {
        WorkflowService.RemoteDocumentId documentId = m_Document.DocumentId;

        int seinErrorNumber = (int)errorButton.Item.Tag;

        // The tag of the menu item holds the zero-based reject number; the server receives it plus
        // one, so the first reason goes as 1, next action offset 4 and validated-as 5.
        if (!CloseDocumentOpenNext(4, 5, seinErrorNumber + 1, errorButton.Caption))
          return;

        m_LastDocumentId = documentId;
        RibbonItem("btnOrganizerDocLastOrganized").Enabled = true;
      }
    }

    private void btnOrganizerDocDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (DocumentDisplayed && DialogResult.Yes == XtraMessageBox.Show(Resources.Question_DeleteSet, Text, MessageBoxButtons.YesNo))
      {
        WorkflowService.RemoteDocumentId documentId = m_Document.DocumentId;

        // Deleting closes with next action offset 6, validated-as 3 and the fixed message
        // "Deleted".
        if (!CloseDocumentOpenNext(6, 3, 0, "Deleted"))
          return;

        m_LastDocumentId = documentId;
        RibbonItem("btnOrganizerDocLastOrganized").Enabled = true;
      }
    }

    private void btnOrganizerDocSkip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Skipping closes with next action offset 2 and validated-as 4 and does not change the
      // last-organized document.
      CloseDocumentOpenNext(2, 4);
    }

    private bool CloseDocumentOpenNext(int nextActionOffset = 1, int validatedAs = -1, int errorNumber = 0, string errorMessage = "")
    {
      if (!Visible)
        return false;

      // The position is taken before closing, because CloseDocument clears m_Document; the next
      // document is then searched after it in the organize queue.
      WorkflowService.RemoteDocumentId documentId = CurrentDocumentId(OrganizeActionId);

      if (!CloseDocument(false, nextActionOffset, validatedAs, errorNumber, errorMessage))
        return false;

      NextDocument(documentId, true);

      return true;
    }

    private void btnOrganizerDocSkippedPrevious_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      PrevDocument(CurrentDocumentId(OrganizeSkippedActionId));
    }

    private void btnOrganizerDocSkippedOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (!Visible)
        return;

      OpenDocument(OrganizeSkippedActionId);
    }

    private void btnOrganizerDocSkippedNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      NextDocument(CurrentDocumentId(OrganizeSkippedActionId), true);
    }

    readonly Guid OrganizeActionId = (new OrganizeSettings()).TypeId;
    readonly Guid OrganizeSkippedActionId = (new OrganizeSkippedSettings()).TypeId;
    readonly Guid DelayedApplyActionId = (new DelayedApplySettings()).TypeId;

    MainForm m_Main;
    IProgramMode m_ProgramMode = null;
    AppSettings m_AppSettings;
    FieldFilter m_Filter;

    DevExpress.XtraBars.BarButtonItem chkCompact;
    DevExpress.XtraBars.Ribbon.RibbonPageGroup grpSkipped;
    DevExpress.XtraBars.BarCheckItem[] mnuFontSize;

    IDictionary<Guid, object> m_Share = new Dictionary<Guid, object>();

    WorkflowService.RemoteDocumentId m_LastDocumentId = null;
    WorkflowService.RemoteDocument m_Document;
    string m_DocumentTempDirectory = String.Empty;
    string m_EmlFileName = String.Empty;
    string m_PdfFileName = String.Empty;
    string m_ThumbnailsPdfFileName = String.Empty;
    bool m_DocumentIsEmail = false;

    readonly Actions.Validate.Fields.IValidateField[] Fields = new IValidateField[0];
    ValidationSettings ValidationSettings;
    IDictionary<Guid, FieldValue> FieldValues;
    SeparateDocuments SeparateDocuments;
    EvlaNia.Document.Classified Classified;
    EvlaNia.Document.DiskDocument DiskDocument;

    string[] m_UserGroupNames = new string[0];
    string[] m_ADGroupNames = new string[0];

    /// <summary>
    /// Combines the metaserver groups read on enable with the directory groups read when the open
    /// dialog is used.
    /// </summary>
    string[] GroupNames()
    {
      List<string> result = new List<string>(m_UserGroupNames);
      result.AddRange(m_ADGroupNames);

      return result.ToArray();
    }

    /// <summary>
    /// The control has no caption of its own; it shows and changes the main form's title.
    /// </summary>
    string Text
    {
      get { return m_Main.Text; }
      set { m_Main.Text = value; }
    }
  }
}
