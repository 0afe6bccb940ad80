/*
 * Provides the workflow-editing tab of the main window as a DevExpress user control that
 * implements ITabControl. The constructor gives the public settings properties non-null defaults
 * and builds the designer components. Initialize must run next: it stores the main form, program
 * mode and settings, looks up the ribbon items by name and attaches every ribbon handler. Members
 * that read m_Main or m_ProgramMode, such as Text and PublishingFileName, depend on that call. The
 * keyboard hooks required by ITabControl do nothing, and CmdKey reports every key as unhandled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

using EvlaNia.MetaServer;
using EvlaNia.Environment;
using EvlaNia.Modes.Program;
using RaltaVik;
using EvlaNia.LicenseService;

namespace EvlaNia.Controls.MainView
{
    public partial class WorkflowsControl : XtraUserControl, ITabControl
    {
        /// <summary>
        /// Other code can set this but only this class can read it. GroupNames passes it to the
        /// group lookup, and the constructor starts it as an empty string rather than null.
        /// </summary>
        public string ServerUrl { private get; set; }
        /// <summary>
        /// Starts as a new ServerInfo in the constructor, so it is not null before the owner sets
        /// it.
        /// </summary>
        public ServerInfo ServerInfo { private get; set; }
        public RemoteUserInfo ConnectedUserInfo { private get; set; }
        /// <summary>
        /// Holds the id of the chosen workflow and starts as Guid.Empty until one is chosen.
        /// </summary>
        private Guid m_SelectedWorkflow = Guid.Empty;
        public SelectedWorkflows SelectedWorkflows { private get; set; }
        /// <summary>
        /// This private property hides the inherited Control.Text inside this class, so Text here
        /// reads the main form's caption, not the control's own. Reading it before Initialize sets
        /// m_Main throws NullReferenceException.
        /// </summary>
        private string Text
        {
            get { return m_Main.Text; }
        }

        /// <summary>
        /// Reading this property calls EnsurePublished every time. Because it always returns true,
        /// it never blocks the tab from closing.
        /// </summary>
        public bool CanClose { get { EnsurePublished(); return true; } }

        /// <summary>
        /// Only turns the publish button on and never off. Outside edit mode it does nothing, so
        /// btnPublish keeps whatever state it had.
        /// </summary>
        private void EnablePublish()
        {
            if (m_EditMode)
            {
                btnPublish.Enabled = true;
            }
        }

        private MainForm m_Main;
        private IProgramMode m_ProgramMode;
        /// <summary>
        /// Set in Initialize; stays null until then.
        /// </summary>
        private AppSettings m_AppSettings;
        private WorkflowDefinition m_WorkflowDefinition;
        /// <summary>
        /// Starts as an empty array rather than null, so the List constructor in GroupNames has a
        /// source even before any names are loaded.
        /// </summary>
        private string[] m_UserGroupNames = new string[] { };
        /// <summary>
        /// Defaults to false, so EnablePublish has no effect until edit mode is turned on.
        /// </summary>
        private bool m_EditMode;
        private bool m_PublishedHasMultipleSeparators;
        private bool m_ImportHasChanged;

        /// <summary>
        /// Gives the four public properties defaults before InitializeComponent runs, so no
        /// component event can see them as null. m_Main, m_ProgramMode and the ribbon fields stay
        /// null until Initialize.
        /// </summary>
        public WorkflowsControl()
        {
            ServerUrl = string.Empty;
            ServerInfo = new ServerInfo();
            ConnectedUserInfo = new RemoteUserInfo();
            SelectedWorkflows = new SelectedWorkflows();
            InitializeComponent();
        }

        /// <summary>
        /// Builds the path of the publishing file for a workflow. It first deletes the
        /// PublishErrors folder, so every call clears earlier error output as a side effect. It
        /// needs m_ProgramMode from Initialize, or it throws NullReferenceException.
        /// </summary>
        string PublishingFileName(string workflowName)
        {
            // The PublishErrors folder sits under the same module data directory and LabelId as
            // the Publishing folder used below.
            Utilities.DeleteDirectory(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, m_ProgramMode.LabelId, "PublishErrors"));
            // The file sits under the Publishing subfolder for the current mode's LabelId, named
            // after the workflow. For example, a workflow named "Invoices" gives
            // ...\Publishing\Invoices.CBEvlaNia. The name is not sanitised here, so characters
            // that are not valid in a file name reach Path.Combine unchanged.
            return Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, m_ProgramMode.LabelId, "Publishing"), workflowName + ".CBEvlaNia");
        }

        /// <summary>
        /// This field and the ribbon fields after it down to chkLogVrs are not built with the
        /// control. Initialize fetches them from the main form's ribbon by name, so they are null
        /// before that call.
        /// </summary>
        private BarEditItem lstWorkflows;
        private RepositoryItemComboBox txtWorkflow;
        /// <summary>
        /// Created in Initialize with this control's barManager and a reference to the control
        /// itself.
        /// </summary>
        private WorkflowSearchPopup m_SearchPopup;
        private BarButtonItem btnPublish;
        private BarButtonItem chkEnabled;
        private BarEditItem txtDescription;
        /// <summary>
        /// Fetched from the main form's Ribbon with GetGroupByName, not through RibbonItem.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpWorkflowsSettings;
        private BarButtonItem btnHighlight;
        private BarButtonItem btnEmailAlert;
        private BarButtonItem chkLogEmail;
        private BarButtonItem chkLogVrs;

        private IContainer components;
        private TreeList lstActions;
        private TreeListColumn colNumber;
        private TreeListColumn colAction;
        private TreeListColumn colLabel;
        private TreeListColumn colSettings;
        private TreeListColumn colSetup;
        private RepositoryItemButtonEdit btnEditActionSettings;
        private TreeListColumn colCondition;
        private TreeListColumn colNextAction;
        private RepositoryItemComboBox lstNextAction;
        private TreeListColumn colNextActionIndex;
        private RepositoryItemPictureEdit lblNothing;
        private ToolTipController toolTipControllerCell;
        private System.Windows.Forms.Timer timerRefreshPanel;
        private PopupMenu popupMenuRightClick;
        private BarSubItem mnuActionAdd;
        private BarButtonItem btnActionDuplicate;
        private BarButtonItem btnActionEdit;
        private BarButtonItem btnActionDelete;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarSubItem mnuActionConvert;
        private BarButtonItem btnActionConvertToFormat;
        private BarButtonItem btnActionConvertToSearchablePdf;
        private BarSubItem mnuActionEdit;
        private BarButtonItem btnActionEditDeletePage;
        private BarButtonItem btnActionEditScalePage;
        private BarSubItem mnuActionExport;
        private BarButtonItem btnActionExportToDatabase;
        private BarButtonItem btnActionExportToEmail;
        private BarButtonItem btnActionExportToFolder;
        private BarButtonItem btnActionExtract;
        private BarButtonItem btnActionForwardEmail;
        private BarSubItem mnuActionImport;
        private BarButtonItem btnActionImportEmail;
        private BarButtonItem btnActionImportFromFolder;
        private BarButtonItem btnActionOrganize;
        private BarButtonItem btnActionSeparateDocument;
        private BarButtonItem btnActionValidate;
        private BarButtonItem btnActionExportToWorkflow;
        private BarButtonItem btnActionImportFromWorkflow;
        private BarButtonItem btnActionDistribute;
        private TreeListColumn colNextActionDescription;
        private BarButtonItem btnActionExportToSap;
        private BarButtonItem btnActionExportToAlfresco;
        private BarButtonItem btnActionExportToSharePoint;
        private BarButtonItem btnActionExportToDocuWare;
        private BarButtonItem btnActionEditVrs;
        private BarButtonItem btnActionConvertToPdfA;
        private BarButtonItem btnActionConvertToBw;
        private BarButtonItem btnActionConvertToMultipageTif;
        private BarButtonItem btnActionEditAddDocument;
        private BarButtonItem btnActionExportToBox;
        private BarButtonItem btnActionConertToPdfMrc;
        private BarButtonItem btnActionExportToEnadoc;
        /// <summary>
        /// Groups the colour choices for highlighting: eight numbered items, 0 to 7, plus a stop
        /// item.
        /// </summary>
        private PopupMenu popupMenuHighlight;
        private BarButtonItem btnActionHighlight0;
        private BarButtonItem btnActionHighlight1;
        private BarButtonItem btnActionHighlight2;
        private BarButtonItem btnActionHighlight3;
        private BarButtonItem btnActionHighlight4;
        private BarButtonItem btnActionHighlight5;
        private BarButtonItem btnActionHighlight6;
        private BarButtonItem btnActionHighlight7;
        private BarButtonItem btnActionHighlight;
        private BarButtonItem btnActionHighlightStop;
        private BarButtonItem btnActionConvertToJpg;
        private BarButtonItem btnActionEditSplitBooklets;
        private BarButtonItem btnActionMoveUp;
        private BarButtonItem btnActionMoveDown;
        private BarButtonItem btnActionConvertSetPdfProperties;
        private BarButtonItem btnActionRunPrograms;
        private BarButtonItem btnActionExportToWebServer;
        private BarButtonItem btnActionApplySeparation;
        private BarButtonItem btnActionApplyPageProcessing;
        private BarButtonItem btnActionConvertToImagePdf;
        private BarButtonItem btnActionImportFromWebService;
        private BarButtonItem btnActionEditDigitalImprinter;
        private BarSubItem mnuActionRun;
        private BarButtonItem btnActionRunTask;
        private BarButtonItem btnActionExportToCotranet;
        private BarButtonItem btnActionSeparateAndClassify;
        private BarSubItem mnuActionMetaServer;
        private BarButtonItem btnActionMetaServerDeleteDatabase;
        private BarButtonItem btnActionExportToRestApi;
        private BarButtonItem btnActionEditRedact;
        private BarButtonItem btnActionRepeat;

        /// <summary>
        /// Builds the group list with the locally held names first, then the groups that
        /// MetaServer.Server.ADGroupNames returns for ServerUrl and the current user name.
        /// Duplicates are kept. Every call repeats the server lookup, so callers that need the list
        /// more than once should keep the result.
        /// </summary>
        private string[] GroupNames()
        {
            List<string> group = new List<string>(m_UserGroupNames);
            group.AddRange(MetaServer.Server.ADGroupNames(ServerUrl, MsEnvironment.UserName));
            return group.ToArray();
        }

        /// <summary>
        /// Wires the control to the main window. Call it once, after construction and before the
        /// tab is used. Each handler is added with +=, so a second call would attach every handler
        /// again and each event would then fire its handler twice.
        /// </summary>
        public void Initialize(MainForm mainForm, IProgramMode programMode, AppSettings appSettings, FileBrowser fileBrowser, IDictionary<Guid, object> share)
        {
            m_Main = mainForm;
            m_ProgramMode = programMode;
            m_AppSettings = appSettings;

            // RibbonItem finds the item by its string name. The cast throws InvalidCastException
            // if the item with that name is not a BarEditItem.
            lstWorkflows = (BarEditItem)RibbonItem("lstWorkflowsWorkflows");
            // The combo box handlers below are attached to the repository item that the
            // BarEditItem uses as its editor, not to the bar item itself.
            txtWorkflow = (RepositoryItemComboBox)lstWorkflows.Edit;
            txtWorkflow.ButtonClick += new ButtonPressedEventHandler(txtWorkflow_ButtonClick);
            txtWorkflow.QueryPopUp += new CancelEventHandler(txtWorkflow_QueryPopUp);
            txtWorkflow.KeyPress += new KeyPressEventHandler(txtWorkflow_KeyPress);
            // Created after txtWorkflow is wired and receives the same barManager.
            m_SearchPopup = new WorkflowSearchPopup(barManager, this);

            // The same "btnWorkflowsPublish" item is fetched again further down to attach its
            // ItemClick handler, so both lookups refer to one button.
            btnPublish = (BarButtonItem)RibbonItem("btnWorkflowsPublish");

            chkEnabled = (BarButtonItem)RibbonItem("chkWorkflowsOn");
            // DownChanged follows the toggle state of the check button, not a click.
            chkEnabled.DownChanged += new ItemClickEventHandler(chkEnabled_DownChanged);

            txtDescription = (BarEditItem)RibbonItem("txtWorkflowsDescription");
            // Listens on the editor's EditValueChanged, unlike the workflow list further down,
            // which listens on the BarEditItem's own EditValueChanged.
            txtDescription.Edit.EditValueChanged += new EventHandler(txtDescription_EditValueChanged);

            grpWorkflowsSettings = m_Main.Ribbon.GetGroupByName("grpWorkflowsSettings");

            btnHighlight = (BarButtonItem)RibbonItem("btnWorkflowsActionHighlight");
            btnHighlight.DownChanged += new ItemClickEventHandler(btnHighlight_DownChanged);

            btnEmailAlert = (BarButtonItem)RibbonItem("btnWorkflowsEmailAlert");

            chkLogEmail = (BarButtonItem)RibbonItem("chkWorkflowsLogEmail");
            chkLogEmail.DownChanged += new ItemClickEventHandler(chkLogEmail_DownChanged);

            chkLogVrs = (BarButtonItem)RibbonItem("chkWorkflowsLogVrs");
            chkLogVrs.DownChanged += new ItemClickEventHandler(chkLogVrs_DownChanged);

            // Each handler below is attached to the item returned for its name. The field with a
            // matching name is not used for this wiring, so a renamed ribbon item must be changed
            // here.
            RibbonItem("btnWorkflowsManagement").ItemClick += new ItemClickEventHandler(btnWorkflowsManagement_ItemClick);
            ((BarEditItem)(RibbonItem("lstWorkflowsWorkflows"))).EditValueChanged += new EventHandler(lstWorkflowsWorkflows_EditValueChanged);
            RibbonItem("btnWorkflowsPublish").ItemClick += new ItemClickEventHandler(btnWorkflowsPublish_ItemClick);
            RibbonItem("btnWorkflowsFields").ItemClick += new ItemClickEventHandler(btnWorkflowsFields_ItemClick);
            RibbonItem("btnWorkflowsActionGraph").ItemClick += new ItemClickEventHandler(btnWorkflowsActionGraph_ItemClick);
            RibbonItem("btnWorkflowsEmailAlert").ItemClick += new ItemClickEventHandler(btnWorkflowsEmailAlert_ItemClick);
            RibbonItem("btnWorkflowsActionDuplicate").ItemClick += new ItemClickEventHandler(btnWorkflowsActionDuplicate_ItemClick);
            RibbonItem("btnWorkflowsActionMoveUp").ItemClick += new ItemClickEventHandler(btnWorkflowsActionMoveUp_ItemClick);
            RibbonItem("btnWorkflowsActionMoveDown").ItemClick += new ItemClickEventHandler(btnWorkflowsActionMoveDown_ItemClick);
            RibbonItem("btnWorkflowsActionEdit").ItemClick += new ItemClickEventHandler(btnWorkflowsActionEdit_ItemClick);
            RibbonItem("btnWorkflowsActionDelete").ItemClick += new ItemClickEventHandler(btnWorkflowsActionDelete_ItemClick);
            RibbonItem("btnActionApplyPageProcessing").ItemClick += new ItemClickEventHandler(btnActionApplyPageProcessing_ItemClick);
            RibbonItem("btnActionApplySeparation").ItemClick += new ItemClickEventHandler(btnActionApplySeparation_ItemClick);
            RibbonItem("btnActionConvertToBw").ItemClick += new ItemClickEventHandler(btnActionConvertToBw_ItemClick);
            RibbonItem("btnActionConvertToFormat").ItemClick += new ItemClickEventHandler(btnActionConvertToFormat_ItemClick);
            RibbonItem("btnActionConvertToImagePdf").ItemClick += new ItemClickEventHandler(btnActionConvertToImagePdf_ItemClick);
            RibbonItem("btnActionConvertToJpg").ItemClick += new ItemClickEventHandler(btnActionConvertToJpg_ItemClick);
            RibbonItem("btnActionConvertToMultipageTif").ItemClick += new ItemClickEventHandler(btnActionConvertToMultipageTif_ItemClick);
            RibbonItem("btnActionConvertToPdfA").ItemClick += new ItemClickEventHandler(btnActionConvertToPdfA_ItemClick);
            RibbonItem("btnActionConvertToPdfMrc").ItemClick += new ItemClickEventHandler(btnActionConvertToPdfMrc_ItemClick);
            RibbonItem("btnActionConvertToSearchablePdf").ItemClick += new ItemClickEventHandler(btnActionConvertToSearchablePdf_ItemClick);
            RibbonItem("btnActionDistribute").ItemClick += new ItemClickEventHandler(btnActionDistribute_ItemClick);
            RibbonItem("btnActionEditAddDocument").ItemClick += new ItemClickEventHandler(btnActionEditAddDocument_ItemClick);
            RibbonItem("btnActionEditDeletePage").ItemClick += new ItemClickEventHandler(btnActionEditDeletePage_ItemClick);
            RibbonItem("btnActionEditDigitalImprinter").ItemClick += new ItemClickEventHandler(btnActionEditDigitalImprinter_ItemClick);
            RibbonItem("btnActionEditRedact").ItemClick += new ItemClickEventHandler(btnActionEditRedact_ItemClick);
            RibbonItem("btnActionEditScalePage").ItemClick += new ItemClickEventHandler(btnActionEditScalePage_ItemClick);
            RibbonItem("btnActionEditSplitBooklets").ItemClick += new ItemClickEventHandler(btnActionEditSplitBooklets_ItemClick);
            RibbonItem("btnActionEditVrs").ItemClick += new ItemClickEventHandler(btnActionEditVrs_ItemClick);
            RibbonItem("btnActionExportToAlfresco").ItemClick += new ItemClickEventHandler(btnActionExportToAlfresco_ItemClick);
            RibbonItem("btnActionExportToBox").ItemClick += new ItemClickEventHandler(btnActionExportToBox_ItemClick);
            RibbonItem("btnActionExportToCotranet").ItemClick += new ItemClickEventHandler(btnActionExportToCotranet_ItemClick);
            RibbonItem("btnActionExportToDatabase").ItemClick += new ItemClickEventHandler(btnActionExportToDatabase_ItemClick);
            RibbonItem("btnActionExportToDocuWare").ItemClick += new ItemClickEventHandler(btnActionExportToDocuWare_ItemClick);
            RibbonItem("btnActionExportToEmail").ItemClick += new ItemClickEventHandler(btnActionExportToEmail_ItemClick);
            RibbonItem("btnActionExportToEnadoc").ItemClick += new ItemClickEventHandler(btnActionExportToEnadoc_ItemClick);
            RibbonItem("btnActionExportToFolder").ItemClick += new ItemClickEventHandler(btnActionExportToFolder_ItemClick);
            RibbonItem("btnActionExportToSap").ItemClick += new ItemClickEventHandler(btnActionExportToSap_ItemClick);
            RibbonItem("btnActionExportToSharePoint").ItemClick += new ItemClickEventHandler(btnActionExportToSharePoint_ItemClick);
            RibbonItem("btnActionExportToRestApi").ItemClick += new ItemClickEventHandler(btnActionExportToRestApi_ItemClick);
            RibbonItem("btnActionExportToWebServer").ItemClick += new ItemClickEventHandler(btnActionExportToWebServer_ItemClick);
            RibbonItem("btnActionExportToWorkflow").ItemClick += new ItemClickEventHandler(btnActionExportToWorkflow_ItemClick);
            RibbonItem("btnActionExtract").ItemClick += new ItemClickEventHandler(btnActionExtract_ItemClick);
            RibbonItem("btnActionForwardEmail").ItemClick += new ItemClickEventHandler(btnActionForwardEmail_ItemClick);
            RibbonItem("btnActionImportEmail").ItemClick += new ItemClickEventHandler(btnActionImportEmail_ItemClick);
            RibbonItem("btnActionImportFromFolder").ItemClick += new ItemClickEventHandler(btnActionImportFromFolder_ItemClick);
            RibbonItem("btnActionImportFromWebService").ItemClick += new ItemClickEventHandler(btnActionImportFromWebService_ItemClick);
            RibbonItem("btnActionImportFromWorkflow").ItemClick += new ItemClickEventHandler(btnActionImportFromWorkflow_ItemClick);
            RibbonItem("btnActionMetaServerDeleteDatabase").ItemClick += new ItemClickEventHandler(btnActionMetaServerDeleteDatabase_ItemClick);
            RibbonItem("btnActionOrganize").ItemClick += new ItemClickEventHandler(btnActionOrganize_ItemClick);
            RibbonItem("btnActionRepeat").ItemClick += new ItemClickEventHandler(btnActionRepeat_ItemClick);
            RibbonItem("btnActionRunPrograms").ItemClick += new ItemClickEventHandler(btnActionRunPrograms_ItemClick);
            RibbonItem("btnActionRunTask").ItemClick += new ItemClickEventHandler(btnActionRunTask_ItemClick);
            RibbonItem("btnActionSeparateAndClassify").ItemClick += new ItemClickEventHandler(btnActionSeparateAndClassify_ItemClick);
            RibbonItem("btnActionSeparateDocument").ItemClick += new ItemClickEventHandler(btnActionSeparateDocument_ItemClick);
            RibbonItem("btnActionConvertSetPdfProperties").ItemClick += new ItemClickEventHandler(btnActionConvertSetPdfProperties_ItemClick);
            RibbonItem("btnActionValidate").ItemClick += new ItemClickEventHandler(btnActionValidate_ItemClick);
            // The nine highlight items, 0 to 7 and stop, each get their own handler. The numbered
            // suffix matches the colour choice.
            RibbonItem("btnActionHighlight0").ItemClick += new ItemClickEventHandler(btnActionHighlight0_ItemClick);
            RibbonItem("btnActionHighlight1").ItemClick += new ItemClickEventHandler(btnActionHighlight1_ItemClick);
            RibbonItem("btnActionHighlight2").ItemClick += new ItemClickEventHandler(btnActionHighlight2_ItemClick);
            RibbonItem("btnActionHighlight3").ItemClick += new ItemClickEventHandler(btnActionHighlight3_ItemClick);
            RibbonItem("btnActionHighlight4").ItemClick += new ItemClickEventHandler(btnActionHighlight4_ItemClick);
            RibbonItem("btnActionHighlight5").ItemClick += new ItemClickEventHandler(btnActionHighlight5_ItemClick);
            RibbonItem("btnActionHighlight6").ItemClick += new ItemClickEventHandler(btnActionHighlight6_ItemClick);
            RibbonItem("btnActionHighlight7").ItemClick += new ItemClickEventHandler(btnActionHighlight7_ItemClick);
            RibbonItem("btnActionHighlightStop").ItemClick += new ItemClickEventHandler(btnActionHighlightStop_ItemClick);
            RibbonItem("btnWorkflowsHelp").ItemClick += new ItemClickEventHandler(btnWorkflowsHelp_ItemClick);

            // Selects colour item 1 as the starting highlight choice before both toggles are
            // released.
            SetHighlight(btnActionHighlight1);
            // The chained assignment sets btnActionHighlight.Down first, then btnHighlight.Down,
            // so highlighting starts switched off. btnHighlight_DownChanged was attached above, so
            // it runs if this changes that button's state.
            btnHighlight.Down = btnActionHighlight.Down = false;
        }

        /// <summary>
        /// Starts at -1, below the 0 to 7 numbering of the highlight items.
        /// </summary>
        private int m_HighlightColorIndex = -1;

        #region Processing

        /// <summary>
        /// Returns false for every key, so this tab never consumes a command key and the caller
        /// keeps handling it.
        /// </summary>
        public bool CmdKey(Keys keyData)
        {
            return false;
        }

        /// <summary>
        /// These four ITabControl hooks are empty, so Ctrl and Shift presses have no effect on this
        /// tab.
        /// </summary>
        public void CtrlDown()
        {
        }

        public void ShiftDown()
        {
        }

        public void CtrlUp()
        {
        }

        public void ShiftUp()
        {
        }
        #endregion Processing

        /// <summary>
        /// Explicitly starts as false, which is also the default for a bool field.
        /// </summary>
        private bool m_DoNotHandleIndexChangedEvent = false;
    }
}
