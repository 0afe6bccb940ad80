using EvlaNia.Controls;
using EvlaNia.Controls.MainView;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace EvlaNia;

public partial class MainForm : RibbonFormWithStatusBar
{

    #region Windows Form Designer generated code.

    /// <summary>
    /// Creates every ribbon item first, then InitializeComponentPart2 through Part6 continue
    /// configuring them.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        ribbonControl = new RibbonControl();
        backstage = new BackstageViewControl();
        panelLicense = new BackstageViewClientControl();
        licenseControl = new Controls.Backstage.LicenseControl();
        panelAbout = new BackstageViewClientControl();
        aboutControl = new Controls.Backstage.AboutControl();
        tabLicense = new BackstageViewTabItem();
        aboutSeparator = new BackstageViewItemSeparator();
        tabAbout = new BackstageViewTabItem();
        btnAppSkin = new BarSubItem();
        btnAppHelp = new BarButtonItem();
        btnWorkflowSelect = new BarButtonItem();
        btnServerSelect = new BarButtonItem();
        mnuServer = new PopupMenu(components);
        btnServerUrl = new BarButtonItem();
        btnSelectServer0 = new BarButtonItem();
        btnSelectServer1 = new BarButtonItem();
        btnSelectServer2 = new BarButtonItem();
        btnSelectServer3 = new BarButtonItem();
        btnSelectServer4 = new BarButtonItem();
        btnSelectServer5 = new BarButtonItem();
        btnSelectServer6 = new BarButtonItem();
        btnSelectServer7 = new BarButtonItem();
        btnSelectServer8 = new BarButtonItem();
        btnSelectServer9 = new BarButtonItem();
        btnServerConnect = new BarButtonItem();
        btnErrorsRetryAction = new BarButtonItem();
        btnErrorsDelete = new BarButtonItem();
        btnErrorsListRefresh = new BarButtonItem();
        btnOrganizerDocPrevious = new BarButtonItem();
        btnOrganizerDocOpen = new BarButtonItem();
        btnOrganizerDocNext = new BarButtonItem();
        btnOrganizerOrgSeparate = new BarButtonItem();
        btnOrganizerOrgMerge = new BarButtonItem();
        btnOrganizerOrgDeletePage = new BarButtonItem();
        btnOrganizerOrgRotateLeft = new BarButtonItem();
        btnOrganizerOrgRotateRight = new BarButtonItem();
        btnOrganizerOrgRotate180 = new BarButtonItem();
        btnOrganizerOrgUndoAll = new BarButtonItem();
        btnOrganizerOrgUndoLast = new BarButtonItem();
        btnOrganizerLayoutLarge = new BarButtonItem();
        btnOrganizerLayoutMedium = new BarButtonItem();
        btnOrganizerLayoutDetails = new BarButtonItem();
        btnOrganizerLayoutPreview = new BarButtonItem();
        btnOrganizerDocLastOrganized = new BarButtonItem();
        btnOrganizerDocValidate = new BarButtonItem();
        btnOrganizerDocReject = new BarButtonItem();
        mnuOrganizerDocReject = new PopupMenu(components);
        btnOrganizerDocReject1 = new BarButtonItem();
        btnOrganizerDocReject2 = new BarButtonItem();
        btnOrganizerDocReject3 = new BarButtonItem();
        btnOrganizerDocReject4 = new BarButtonItem();
        btnOrganizerDocReject5 = new BarButtonItem();
        btnOrganizerDocReject6 = new BarButtonItem();
        btnOrganizerDocReject7 = new BarButtonItem();
        btnOrganizerDocReject8 = new BarButtonItem();
        btnOrganizerDocReject9 = new BarButtonItem();
        btnOrganizerDocReject10 = new BarButtonItem();
        btnOrganizerDocReject1_2 = new BarButtonItem();
        btnOrganizerDocReject2_2 = new BarButtonItem();
        btnOrganizerDocReject3_2 = new BarButtonItem();
        btnOrganizerDocReject4_2 = new BarButtonItem();
        btnOrganizerDocReject5_2 = new BarButtonItem();
        btnOrganizerDocReject6_2 = new BarButtonItem();
        btnOrganizerDocReject7_2 = new BarButtonItem();
        btnOrganizerDocReject8_2 = new BarButtonItem();
        btnOrganizerDocReject9_2 = new BarButtonItem();
        btnOrganizerDocReject10_2 = new BarButtonItem();
        btnOrganizerDocDelete = new BarButtonItem();
        btnOrganizerDocSkip = new BarButtonItem();
        btnOrganizerDocSkippedPrevious = new BarButtonItem();
        btnOrganizerDocSkippedOpen = new BarButtonItem();
        btnOrganizerDocSkippedNext = new BarButtonItem();
        btnValidationDocPrevious = new BarButtonItem();
        btnValidationDocOpen = new BarButtonItem();
        btnValidationDocNext = new BarButtonItem();
        btnValidationDocLastValidated = new BarButtonItem();
        btnValidationDocValidate = new BarButtonItem();
        btnValidationDocValidateMultiple = new BarButtonItem();
        btnValidationDocReject = new BarButtonItem();
        mnuValidationDocReject = new PopupMenu(components);
        btnValidationDocReject1 = new BarButtonItem();
        btnValidationDocReject2 = new BarButtonItem();
        btnValidationDocReject3 = new BarButtonItem();
        btnValidationDocReject4 = new BarButtonItem();
        btnValidationDocReject5 = new BarButtonItem();
        btnValidationDocReject6 = new BarButtonItem();
        btnValidationDocReject7 = new BarButtonItem();
        btnValidationDocReject8 = new BarButtonItem();
        btnValidationDocReject9 = new BarButtonItem();
        btnValidationDocReject10 = new BarButtonItem();
        btnValidationDocReject1_2 = new BarButtonItem();
        btnValidationDocReject2_2 = new BarButtonItem();
        btnValidationDocReject3_2 = new BarButtonItem();
        btnValidationDocReject4_2 = new BarButtonItem();
        btnValidationDocReject5_2 = new BarButtonItem();
        btnValidationDocReject6_2 = new BarButtonItem();
        btnValidationDocReject7_2 = new BarButtonItem();
        btnValidationDocReject8_2 = new BarButtonItem();
        btnValidationDocReject9_2 = new BarButtonItem();
        btnValidationDocReject10_2 = new BarButtonItem();
        btnValidationDocDelete = new BarButtonItem();
        btnValidationDocSkip = new BarButtonItem();
        btnValidationDocSkippedPrevious = new BarButtonItem();
        btnValidationDocSkippedOpen = new BarButtonItem();
        btnValidationDocSkippedNext = new BarButtonItem();
        btnValidationPageFirst = new BarButtonItem();
        btnValidationPagePrevious = new BarButtonItem();
        btnValidationPageNext = new BarButtonItem();
        btnValidationPageLast = new BarButtonItem();
        btnValidationPageGoTo = new BarButtonItem();
        lblServer = new BarStaticItem();
        txtServer = new BarStaticItem();
        lblAttachmentCount = new BarStaticItem();
        txtAttachmentCount = new BarStaticItem();
        lblLinkCount = new BarStaticItem();
        txtLinkCount = new BarStaticItem();
        lblDocumentCount = new BarStaticItem();
        txtDocumentCount = new BarStaticItem();
        lblInOrganizer = new BarStaticItem();
        txtInOrganizer = new BarStaticItem();
        lblInOrganizerSkipped = new BarStaticItem();
        txtInOrganizerSkipped = new BarStaticItem();
        lblInValidation = new BarStaticItem();
        txtInValidation = new BarStaticItem();
        lblInValidationSkipped = new BarStaticItem();
        txtInValidationSkipped = new BarStaticItem();
        lblErrorCount = new BarStaticItem();
        txtErrorCount = new BarStaticItem();
        lblOrganizedCount = new BarStaticItem();
        txtOrganizedCount = new BarStaticItem();
        btnErrorsPageFirst = new BarButtonItem();
        btnErrorsPagePrevious = new BarButtonItem();
        btnErrorsPageNext = new BarButtonItem();
        btnErrorsPageLast = new BarButtonItem();
        btnErrorsPageGoTo = new BarButtonItem();
        btnServerFolders = new BarButtonItem();
        btnServerPause = new BarButtonItem();
        btnServerResume = new BarButtonItem();
        btnServerRestart = new BarButtonItem();
        btnImportPause = new BarButtonItem();
        btnImportResume = new BarButtonItem();
        btnQueuesRefresh = new BarButtonItem();
        btnQueuesRestart = new BarButtonItem();
        btnServerCounters = new BarButtonItem();
        lblServerUpTime = new BarStaticItem();
        txtServerUpTime = new BarStaticItem();
        lstWorkflowsWorkflows = new BarEditItem();
        txtWorkflows = new RepositoryItemComboBox();
        btnWorkflowsPublish = new BarButtonItem();
        btnWorkflowsFields = new BarButtonItem();
        lstServerLimit = new BarEditItem();
        txtServerLimit = new RepositoryItemComboBox();
        chkWorkflowsLogEmail = new BarButtonItem();
        txtWorkflowsDescription = new BarEditItem();
        txtWorkflowDescription = new RepositoryItemTextEdit();
        btnWorkflowsEmailAlert = new BarButtonItem();
        btnWorkflowsActionDuplicate = new BarButtonItem();
        btnWorkflowsActionEdit = new BarButtonItem();
        btnWorkflowsActionGraph = new BarButtonItem();
        btnWorkflowsActionDelete = new BarButtonItem();
        mnuActionConvert = new BarSubItem();
        btnActionConvertToBw = new BarButtonItem();
        btnActionConvertToFormat = new BarButtonItem();
        btnActionConvertToImagePdf = new BarButtonItem();
        btnActionConvertToJpg = new BarButtonItem();
        btnActionEditVrs = new BarButtonItem();
        btnActionConvertToMultipageTif = new BarButtonItem();
        btnActionConvertToPdfA = new BarButtonItem();
        btnActionConvertToPdfMrc = new BarButtonItem();
        btnActionEditScalePage = new BarButtonItem();
        btnActionConvertSetPdfProperties = new BarButtonItem();
        btnActionConvertToSearchablePdf = new BarButtonItem();
        mnuActionEdit = new BarSubItem();
        btnActionEditAddDocument = new BarButtonItem();
        btnActionEditDeletePage = new BarButtonItem();
        btnActionEditDigitalImprinter = new BarButtonItem();
        btnActionEditRedact = new BarButtonItem();
        btnActionEditSplitBooklets = new BarButtonItem();
        mnuActionExport = new BarSubItem();
        btnActionExportToAlfresco = new BarButtonItem();
        btnActionExportToBox = new BarButtonItem();
        btnActionExportToCotranet = new BarButtonItem();
        btnActionExportToDatabase = new BarButtonItem();
        btnActionExportToDocuWare = new BarButtonItem();
        btnActionExportToEmail = new BarButtonItem();
        btnActionExportToEnadoc = new BarButtonItem();
        btnActionExportToFolder = new BarButtonItem();
        btnActionExportToRestApi = new BarButtonItem();
        btnActionExportToSap = new BarButtonItem();
        btnActionExportToSharePoint = new BarButtonItem();
        btnActionExportToWebServer = new BarButtonItem();
        btnActionExportToWorkflow = new BarButtonItem();
        btnActionExtract = new BarButtonItem();
        btnActionForwardEmail = new BarButtonItem();
        mnuActionImport = new BarSubItem();
        btnActionImportEmail = new BarButtonItem();
        btnActionImportFromFolder = new BarButtonItem();
        btnActionImportFromWebService = new BarButtonItem();
        btnActionImportFromWorkflow = new BarButtonItem();
        btnActionOrganize = new BarButtonItem();
        btnActionSeparateDocument = new BarButtonItem();
        btnActionValidate = new BarButtonItem();
        btnWorkflowsActionAdd = new BarButtonItem();
        mnuWorkflowsActionAdd = new PopupMenu(components);
        btnActionApplyPageProcessing = new BarButtonItem();
        btnActionApplySeparation = new BarButtonItem();
        btnActionDistribute = new BarButtonItem();
        mnuActionMetaServer = new BarSubItem();
        btnActionMetaServerDeleteDatabase = new BarButtonItem();
        btnActionRepeat = new BarButtonItem();
        mnuActionRun = new BarSubItem();
        btnActionRunPrograms = new BarButtonItem();
        btnActionRunTask = new BarButtonItem();
        btnActionSeparateAndClassify = new BarButtonItem();
        chkWorkflowsOn = new BarButtonItem();
        lblWorkflowsDescription = new BarStaticItem();
        btnErrorsReprocess = new BarButtonItem();
        btnServerHelp = new BarButtonItem();
        btnWorkflowsHelp = new BarButtonItem();
        btnErrorsHelp = new BarButtonItem();
        btnOrganizerHelp = new BarButtonItem();
        btnValidationHelp = new BarButtonItem();
        btnQueuesHelp = new BarButtonItem();
        btnErrorsSetReprocess = new BarButtonItem();
        btnOrganizerLayoutExtraLarge = new BarButtonItem();
        chkServerErrorManagement = new BarEditItem();
        chkErrorManagement = new RepositoryItemCheckEdit();
        chkServerOrganizer = new BarEditItem();
        chkOrganizer = new RepositoryItemCheckEdit();
        chkServerSkipDocuments = new BarEditItem();
        chkSkipDocuments = new RepositoryItemCheckEdit();
        btnWorkflowsManagement = new BarButtonItem();
        btnOrganizerDocClose = new BarButtonItem();
        btnValidationDocClose = new BarButtonItem();
        btnOpenDbSetup = new BarButtonItem();
        btnErrorsSaveAs = new BarButtonItem();
        chkServerOkAll = new BarEditItem();
        chkOkAll = new RepositoryItemCheckEdit();
        btnValidationDocValidateAll = new BarButtonItem();
        btnOrganizerSelectAll = new BarButtonItem();
        btnOrganizerSelectNone = new BarButtonItem();
        btnErrorsViewDocuments = new BarButtonItem();
        btnErrorsViewExceptions = new BarButtonItem();
        btnErrorsViewCheckDb = new BarButtonItem();
        lblImportedCount = new BarStaticItem();
        txtImportedCount = new BarStaticItem();
        btnTasksHelp = new BarButtonItem();
        btnTasksManagement = new BarButtonItem();
        lstTasksTasks = new BarEditItem();
        txtTasks = new RepositoryItemComboBox();
        lblTasksDescription = new BarStaticItem();
        txtTasksDescription = new BarEditItem();
        txtTaskDescription = new RepositoryItemTextEdit();
        btnTasksPublish = new BarButtonItem();
        chkTasksOn = new BarButtonItem();
        btnTasksRun = new BarButtonItem();
        btnTasksTaskAdd = new BarButtonItem();
        mnuTasksTaskAdd = new PopupMenu(components);
        btnTaskTrigger = new BarButtonItem();
        btnTaskFileDeleteOld = new BarButtonItem();
        mnuMetaServer = new BarSubItem();
        mnuTasksTaskDatabase = new BarSubItem();
        btnTaskDbBackup = new BarButtonItem();
        btnTaskDbCleanup = new BarButtonItem();
        btnTaskDbImport = new BarButtonItem();
        btnTaskDbSync = new BarButtonItem();
        btnTaskMetaServerRestart = new BarButtonItem();
        btnTaskActionRestart = new BarButtonItem();
        mnuTaksTaskErrors = new BarSubItem();
        btnTaskActionRetry = new BarButtonItem();
        btnTasksTaskDuplicate = new BarButtonItem();
        btnTasksTaskEdit = new BarButtonItem();
        btnTasksTaskDelete = new BarButtonItem();
        btnTasksEmailAlert = new BarButtonItem();
        chkTasksLogEmail = new BarEditItem();
        chkTaskLogEmail = new RepositoryItemCheckEdit();
        btnServerDb = new BarButtonItem();
        mnuServerDb = new PopupMenu(components);
        btnSelectDatabase0 = new BarButtonItem();
        btnSelectDatabase1 = new BarButtonItem();
        btnSelectDatabase2 = new BarButtonItem();
        btnSelectDatabase3 = new BarButtonItem();
        btnSelectDatabase4 = new BarButtonItem();
        btnSelectDatabase5 = new BarButtonItem();
        btnSelectDatabase6 = new BarButtonItem();
        btnSelectDatabase7 = new BarButtonItem();
        btnSelectDatabase8 = new BarButtonItem();
        btnSelectDatabase9 = new BarButtonItem();
        txtRunNow = new BarStaticItem();
        lstLoadBalancingLimit = new BarEditItem();
        txtLoadBalancingLimit = new RepositoryItemComboBox();
        chkLoadBalancing = new BarEditItem();
        chkLoadBalancingState = new RepositoryItemCheckEdit();
        chkSelectWorkflows = new BarEditItem();
        chkWorkflows = new RepositoryItemCheckEdit();
        btnServerActiveUsers = new BarButtonItem();
        lblQueues = new BarStaticItem();
        chkServerOkSelected = new BarEditItem();
        chkOkSelected = new RepositoryItemCheckEdit();
        btnWorkflowsActionHighlight = new BarButtonItem();
        mnuWorkflowsHighlight = new PopupMenu(components);
        btnActionHighlight0 = new BarButtonItem();
        btnActionHighlight1 = new BarButtonItem();
        btnActionHighlight2 = new BarButtonItem();
        btnActionHighlight3 = new BarButtonItem();
        btnActionHighlight4 = new BarButtonItem();
        btnActionHighlight5 = new BarButtonItem();
        btnActionHighlight6 = new BarButtonItem();
        btnActionHighlight7 = new BarButtonItem();
        btnActionHighlightStop = new BarButtonItem();
        btnServerDataFolder = new BarButtonItem();
        chkServerReservedOnly = new BarEditItem();
        chkReservedOnly = new RepositoryItemCheckEdit();
        btnForgetServer0 = new BarButtonItem();
        btnForgetServer1 = new BarButtonItem();
        btnForgetServer2 = new BarButtonItem();
        btnForgetServer3 = new BarButtonItem();
        btnForgetServer4 = new BarButtonItem();
        btnForgetServer5 = new BarButtonItem();
        btnForgetServer6 = new BarButtonItem();
        btnForgetServer7 = new BarButtonItem();
        btnForgetServer8 = new BarButtonItem();
        btnForgetServer9 = new BarButtonItem();
        btnAppLanguage = new BarSubItem();
        btnWorkflowsActionMoveUp = new BarButtonItem();
        btnWorkflowsActionMoveDown = new BarButtonItem();
        lstServerDocumentTimeout = new BarEditItem();
        txtServerDocumentTimeout = new RepositoryItemComboBox();
        lblMemoryInUse = new BarStaticItem();
        txtMemoryInUse = new BarStaticItem();
        lblPeakMemory = new BarStaticItem();
        txtPeakMemory = new BarStaticItem();
        chkServerUnreserve = new BarEditItem();
        chkUnreserve = new RepositoryItemCheckEdit();
        btnOrganizerOrgCopyPages = new BarButtonItem();
        btnOrganizerOrgPaste = new BarButtonItem();
        btnOrganizerOrgCutPages = new BarButtonItem();
        btnValidationBookmarks = new BarButtonItem();
        mnuValidationBookmarks = new PopupMenu(components);
        btnValidationEmailBody = new BarButtonItem();
        btnAppPalette = new BarButtonItem();
        btnWorkflowsLog = new BarButtonItem();
        mnuWorkflowsLog = new PopupMenu(components);
        chkWorkflowsLogVrs = new BarButtonItem();
        btnServerMonitoring = new BarButtonItem();
        chkValidationCompact = new BarButtonItem();
        chkValidationFont = new BarButtonItem();
        mnuFontSize = new PopupMenu(components);
        btnFontSizeLarge = new BarCheckItem();
        btnFontSizeMedium = new BarCheckItem();
        btnFontSizeStandard = new BarCheckItem();
        chkQueuesActiveOnly = new BarButtonItem();
        lstServerPriorityLimit = new BarEditItem();
        txtServerPriorityLimit = new RepositoryItemComboBox();
        btnServerCores = new BarButtonItem();
        btnServerAzure = new BarButtonItem();
        pgServer = new RibbonPage();
        grpServerWorkflows = new RibbonPageGroup();
        grpServerServer = new RibbonPageGroup();
        grpServerImport = new RibbonPageGroup();
        grpServerActions = new RibbonPageGroup();
        grpServerClients = new RibbonPageGroup();
        grpServerHelp = new RibbonPageGroup();
        pgWorkflows = new RibbonPage();
        pgWorkflowsWorkflow = new RibbonPageGroup();
        pgWorkflowsActions = new RibbonPageGroup();
        grpWorkflowsSettings = new RibbonPageGroup();
        grpWorkflowsServer = new RibbonPageGroup();
        grpWorkflowsHelp = new RibbonPageGroup();
        pgQueues = new RibbonPage();
        grpQueuesServer = new RibbonPageGroup();
        grpQueuesHelp = new RibbonPageGroup();
        pgTasks = new RibbonPage();
        pgTasksTask = new RibbonPageGroup();
        pgTasksTriggersActions = new RibbonPageGroup();
        grpTasksSettings = new RibbonPageGroup();
        grpTasksServer = new RibbonPageGroup();
        grpTasksHelp = new RibbonPageGroup();
        pgOrganizer = new RibbonPage();
        grpOrganizerWorkflows = new RibbonPageGroup();
        grpOrganizerDocument = new RibbonPageGroup();
        grpOrganizerOrganize = new RibbonPageGroup();
        grpOrganizerSelect = new RibbonPageGroup();
        grpOrganizerThumbnails = new RibbonPageGroup();
        grpOrganizerProcessing = new RibbonPageGroup();
        grpOrganizerSkipped = new RibbonPageGroup();
        grpOrganizerServer = new RibbonPageGroup();
        grpOrganizerHelp = new RibbonPageGroup();
        grpOrganizerView = new RibbonPageGroup();
        pgValidation = new RibbonPage();
        grpValidationWorkflows = new RibbonPageGroup();
        grpValidationDocument = new RibbonPageGroup();
        grpValidationView = new RibbonPageGroup();
        grpValidationProcessing = new RibbonPageGroup();
        grpValidationSkipped = new RibbonPageGroup();
        grpValidationPage = new RibbonPageGroup();
        grpValidationServer = new RibbonPageGroup();
        grpValidationHelp = new RibbonPageGroup();
        pgErrors = new RibbonPage();
        grpErrorsWorkflow = new RibbonPageGroup();
        grpErrorsView = new RibbonPageGroup();
        grpErrorsDocuments = new RibbonPageGroup();
        grpErrorsPage = new RibbonPageGroup();
        grpErrorsList = new RibbonPageGroup();
        grpErrorsServer = new RibbonPageGroup();
        grpErrorsHelp = new RibbonPageGroup();
        lstSPdfQueues = new RepositoryItemComboBox();
        ribbonStatusBar = new RibbonStatusBar();
        toolTipController = new ToolTipController(this.components);
        serverControl = new ServerControl();
        workflowsControl = new WorkflowsControl();
        queuesControl = new QueuesControl();
        tasksControl = new TasksControl();
        organizerControl = new OrganizerControl();
        validationControl = new ValidationControl();
        errorsControl = new ErrorsControl();
        panelClient = new DevExpress.XtraEditors.PanelControl();
        tabMode = new DevExpress.XtraTab.XtraTabControl();
        pageBackstage = new DevExpress.XtraTab.XtraTabPage();
        pageServer = new DevExpress.XtraTab.XtraTabPage();
        pageWorkflows = new DevExpress.XtraTab.XtraTabPage();
        pageQueues = new DevExpress.XtraTab.XtraTabPage();
        pageTasks = new DevExpress.XtraTab.XtraTabPage();
        pageOrganizer = new DevExpress.XtraTab.XtraTabPage();
        pageValidation = new DevExpress.XtraTab.XtraTabPage();
        pageErrors = new DevExpress.XtraTab.XtraTabPage();
        mnuMonitoring = new PopupMenu(components);
        mnuOrganizerDocReject_InvisibleShortcuts = new PopupMenu(components);
        mnuValidationDocReject_InvisibleShortcuts = new PopupMenu(components);
        defaultBarAndDockingController = new DefaultBarAndDockingController(components);
        timerConnect = new System.Windows.Forms.Timer(components);
        timerRefreshBackstagePanel = new System.Windows.Forms.Timer(components);
        timerDbDocCounter = new System.Windows.Forms.Timer(components);
        taskbarAssistant = new DevExpress.Utils.Taskbar.TaskbarAssistant();
        timerClose = new System.Windows.Forms.Timer(components);

        ((System.ComponentModel.ISupportInitialize)(ribbonControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(backstage)).BeginInit();
        backstage.SuspendLayout();
        panelLicense.SuspendLayout();
        panelAbout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(mnuServer)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuOrganizerDocReject)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuValidationDocReject)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtWorkflows)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtServerLimit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtWorkflowDescription)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuWorkflowsActionAdd)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkErrorManagement)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkOrganizer)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkSkipDocuments)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkOkAll)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtTasks)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtTaskDescription)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuTasksTaskAdd)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkTaskLogEmail)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuServerDb)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtLoadBalancingLimit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkLoadBalancingState)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkWorkflows)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkOkSelected)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuWorkflowsHighlight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkReservedOnly)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtServerDocumentTimeout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkUnreserve)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuValidationBookmarks)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuWorkflowsLog)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuFontSize)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtServerPriorityLimit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lstSPdfQueues)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(panelClient)).BeginInit();
        panelClient.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tabMode)).BeginInit();
        this.tabMode.SuspendLayout();
        this.pageBackstage.SuspendLayout();
        this.pageServer.SuspendLayout();
        this.pageWorkflows.SuspendLayout();
        this.pageQueues.SuspendLayout();
        this.pageTasks.SuspendLayout();
        this.pageOrganizer.SuspendLayout();
        this.pageValidation.SuspendLayout();
        this.pageErrors.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(mnuMonitoring)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuOrganizerDocReject_InvisibleShortcuts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mnuValidationDocReject_InvisibleShortcuts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(defaultBarAndDockingController.Controller)).BeginInit();
        SuspendLayout();
        // 
        // ribbonControl
        // 
        ribbonControl.AllowMinimizeRibbon = false;
        ribbonControl.ApplicationButtonDropDownControl = backstage;
        ribbonControl.AutoSizeItems = true;
        ribbonControl.ExpandCollapseItem.Id = 0;
        ribbonControl.Items.AddRange(new BarItem[] { ribbonControl.ExpandCollapseItem, btnAppSkin, btnAppHelp, btnWorkflowSelect, btnServerSelect, btnServerConnect, btnErrorsRetryAction, btnErrorsDelete, btnErrorsListRefresh, btnOrganizerDocPrevious, btnOrganizerDocOpen, btnOrganizerDocNext, btnOrganizerOrgSeparate, btnOrganizerOrgMerge, btnOrganizerOrgDeletePage, btnOrganizerOrgRotateLeft, btnOrganizerOrgRotateRight, btnOrganizerOrgRotate180, btnOrganizerOrgUndoAll, btnOrganizerOrgUndoLast, btnOrganizerLayoutLarge, btnOrganizerLayoutMedium, btnOrganizerLayoutDetails, btnOrganizerLayoutPreview, btnOrganizerDocLastOrganized, btnOrganizerDocValidate, btnOrganizerDocReject, btnOrganizerDocReject1, btnOrganizerDocReject2, btnOrganizerDocReject3, btnOrganizerDocReject4, btnOrganizerDocReject5, btnOrganizerDocReject6, btnOrganizerDocReject7, btnOrganizerDocReject8, btnOrganizerDocReject9, btnOrganizerDocReject10, btnOrganizerDocReject1_2, btnOrganizerDocReject2_2, btnOrganizerDocReject3_2, btnOrganizerDocReject4_2, btnOrganizerDocReject5_2, btnOrganizerDocReject6_2, btnOrganizerDocReject7_2, btnOrganizerDocReject8_2, btnOrganizerDocReject9_2, btnOrganizerDocReject10_2, btnOrganizerDocDelete, btnOrganizerDocSkip, btnOrganizerDocSkippedPrevious, btnOrganizerDocSkippedOpen, btnOrganizerDocSkippedNext, btnValidationDocPrevious, btnValidationDocOpen, btnValidationDocNext, btnValidationDocLastValidated, btnValidationDocValidate, btnValidationDocValidateMultiple, btnValidationDocReject, btnValidationDocReject1, btnValidationDocReject2, btnValidationDocReject3, btnValidationDocReject4, btnValidationDocReject5, btnValidationDocReject6, btnValidationDocReject7, btnValidationDocReject8, btnValidationDocReject9, btnValidationDocReject10, btnValidationDocReject1_2, btnValidationDocReject2_2, btnValidationDocReject3_2, btnValidationDocReject4_2, btnValidationDocReject5_2, btnValidationDocReject6_2, btnValidationDocReject7_2, btnValidationDocReject8_2, btnValidationDocReject9_2, btnValidationDocReject10_2, btnValidationDocDelete, btnValidationDocSkip, btnValidationDocSkippedPrevious, btnValidationDocSkippedOpen, btnValidationDocSkippedNext, btnValidationPageFirst, btnValidationPagePrevious, btnValidationPageNext, btnValidationPageLast, btnValidationPageGoTo, lblServer, txtServer, lblAttachmentCount, txtAttachmentCount, lblLinkCount, txtLinkCount, lblDocumentCount, txtDocumentCount, lblInOrganizer, txtInOrganizer, lblInOrganizerSkipped, txtInOrganizerSkipped, lblInValidation, txtInValidation, lblInValidationSkipped, txtInValidationSkipped, lblErrorCount, txtErrorCount, lblOrganizedCount, txtOrganizedCount, btnErrorsPageFirst, btnErrorsPagePrevious, btnErrorsPageNext, btnErrorsPageLast, btnErrorsPageGoTo, btnServerFolders, btnServerPause, btnServerResume, btnServerRestart, btnImportPause, btnImportResume, btnQueuesRefresh, btnQueuesRestart, btnServerCounters, lblServerUpTime, txtServerUpTime, lstWorkflowsWorkflows, btnWorkflowsPublish, btnWorkflowsFields, lstServerLimit, chkWorkflowsLogEmail, txtWorkflowsDescription, btnWorkflowsEmailAlert, btnWorkflowsActionDuplicate, btnWorkflowsActionEdit, btnWorkflowsActionGraph, btnWorkflowsActionDelete, mnuActionConvert, btnActionConvertToFormat, btnActionConvertToSearchablePdf, mnuActionEdit, btnActionEditDeletePage, btnActionEditScalePage, mnuActionExport, btnActionExportToDatabase, btnActionExportToEmail, btnActionExportToFolder, btnActionExtract, btnActionForwardEmail, mnuActionImport, btnActionImportEmail, btnActionImportFromFolder, btnActionOrganize, btnActionSeparateDocument, btnActionValidate, btnWorkflowsActionAdd, chkWorkflowsOn, lblWorkflowsDescription, btnServerUrl, btnSelectServer0, btnSelectServer1, btnSelectServer2, btnSelectServer3, btnSelectServer4, btnSelectServer5, btnSelectServer6, btnSelectServer7, btnSelectServer8, btnSelectServer9, btnErrorsReprocess, btnServerHelp, btnWorkflowsHelp, btnErrorsHelp, btnOrganizerHelp, btnValidationHelp, btnQueuesHelp, btnErrorsSetReprocess, btnOrganizerLayoutExtraLarge, chkServerErrorManagement, chkServerOrganizer, chkServerSkipDocuments, btnWorkflowsManagement, btnOrganizerDocClose, btnValidationDocClose, btnActionExportToWorkflow, btnActionImportFromWorkflow, btnActionDistribute, btnActionExportToSap, btnOpenDbSetup, btnErrorsSaveAs, chkServerOkAll, btnValidationDocValidateAll, btnOrganizerSelectAll, btnOrganizerSelectNone, btnErrorsViewDocuments, btnErrorsViewExceptions, btnErrorsViewCheckDb, lblImportedCount, txtImportedCount, btnTasksHelp, btnTasksManagement, lstTasksTasks, lblTasksDescription, txtTasksDescription, btnTasksPublish, chkTasksOn, btnTasksRun, btnTasksTaskAdd, btnTasksTaskDuplicate, btnTasksTaskEdit, btnTasksTaskDelete, btnTaskTrigger, btnTaskDbCleanup, btnTaskDbSync, btnTasksEmailAlert, chkTasksLogEmail, mnuTasksTaskDatabase, btnTaskFileDeleteOld, btnServerDb, btnSelectDatabase0, btnSelectDatabase1, btnSelectDatabase2, btnSelectDatabase3, btnSelectDatabase4, btnSelectDatabase5, btnSelectDatabase6, btnSelectDatabase7, btnSelectDatabase8, btnSelectDatabase9, txtRunNow, btnActionExportToAlfresco, lstLoadBalancingLimit, chkLoadBalancing, btnActionExportToSharePoint, chkSelectWorkflows, btnActionExportToDocuWare, btnActionEditVrs, btnServerActiveUsers, btnActionConvertToPdfA, btnActionConvertToMultipageTif, btnActionConvertToBw, btnActionEditAddDocument, btnActionExportToBox, lblQueues, btnActionConvertToPdfMrc, mnuMetaServer, btnTaskMetaServerRestart, chkServerOkSelected, btnActionExportToEnadoc, btnWorkflowsActionHighlight, btnActionHighlight0, btnActionHighlight1, btnActionHighlight2, btnActionHighlight3, btnActionHighlight4, btnActionHighlight5, btnActionHighlight6, btnActionHighlight7, btnActionHighlightStop, btnActionConvertToJpg, btnActionEditSplitBooklets, btnServerDataFolder, chkServerReservedOnly, btnForgetServer0, btnForgetServer1, btnForgetServer2, btnForgetServer3, btnForgetServer4, btnForgetServer5, btnForgetServer6, btnForgetServer7, btnForgetServer8, btnForgetServer9, btnAppLanguage, btnTaskActionRestart, btnTaskDbBackup, btnTaskDbImport, btnWorkflowsActionMoveUp, btnWorkflowsActionMoveDown, lstServerDocumentTimeout, btnActionRunPrograms, btnActionConvertSetPdfProperties, lblMemoryInUse, txtMemoryInUse, lblPeakMemory, txtPeakMemory, btnActionExportToWebServer, chkServerUnreserve, btnOrganizerOrgCopyPages, btnOrganizerOrgPaste, btnOrganizerOrgCutPages, btnValidationBookmarks, btnValidationEmailBody, btnActionApplySeparation, btnActionApplyPageProcessing, btnAppPalette, btnActionConvertToImagePdf, btnWorkflowsLog, chkWorkflowsLogVrs, btnServerMonitoring, chkValidationCompact, chkValidationFont, btnFontSizeStandard, btnFontSizeMedium, btnFontSizeLarge, btnActionImportFromWebService, btnActionEditDigitalImprinter, mnuActionRun, btnActionRunTask, chkQueuesActiveOnly, lstServerPriorityLimit, mnuTaksTaskErrors, btnTaskActionRetry, btnActionExportToCotranet, btnServerCores, btnActionSeparateAndClassify, btnServerAzure, mnuActionMetaServer, btnActionMetaServerDeleteDatabase, btnActionExportToRestApi, btnActionEditRedact, btnActionRepeat });
        resources.ApplyResources(ribbonControl, "ribbonControl");
        ribbonControl.MaxItemId = 388;
        ribbonControl.Name = "ribbonControl";
        ribbonControl.PageHeaderItemLinks.Add(btnAppLanguage);
        ribbonControl.PageHeaderItemLinks.Add(btnAppSkin);
        ribbonControl.PageHeaderItemLinks.Add(btnAppPalette);
        ribbonControl.PageHeaderItemLinks.Add(btnAppHelp);
        ribbonControl.Pages.AddRange(new RibbonPage[] { pgServer, pgWorkflows, pgQueues, pgTasks, pgOrganizer, pgValidation, pgErrors });
        ribbonControl.RepositoryItems.AddRange(new RepositoryItem[] { txtWorkflows, txtServerLimit, txtWorkflowDescription, chkErrorManagement, chkOrganizer, chkSkipDocuments, chkOkAll, txtTasks, txtTaskDescription, chkTaskLogEmail, txtLoadBalancingLimit, chkLoadBalancingState, chkWorkflows, lstSPdfQueues, chkOkSelected, chkReservedOnly, txtServerDocumentTimeout, chkUnreserve, txtServerPriorityLimit });
        ribbonControl.RibbonStyle = RibbonControlStyle.Office2013;
        ribbonControl.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
        ribbonControl.ShowExpandCollapseButton = DefaultBoolean.False;
        ribbonControl.ShowQatLocationSelector = false;
        ribbonControl.StatusBar = ribbonStatusBar;
        ribbonControl.ToolTipController = toolTipController;
        ribbonControl.BeforeApplicationButtonContentControlShow += ribbonControl_BeforeApplicationButtonContentControlShow;
        ribbonControl.ShowCustomizationMenu += ribbonControl_ShowCustomizationMenu;
        ribbonControl.SelectedPageChanging += ribbonControl_SelectedPageChanging;
        ribbonControl.SelectedPageChanged += ribbonControl_SelectedPageChanged;
        // 
        // backstage
        // 
        backstage.Controls.Add(panelLicense);
        backstage.Controls.Add(panelAbout);
        backstage.Items.Add(tabLicense);
        backstage.Items.Add(aboutSeparator);
        backstage.Items.Add(tabAbout);
        resources.ApplyResources(backstage, "backstage");
        backstage.Name = "backstage";
        backstage.OwnerControl = ribbonControl;
        backstage.SelectedTab = tabAbout;
        backstage.SelectedTabIndex = 2;
        backstage.Hidden += backstage_Hidden;
        // 
        // panelLicense
        // 
        panelLicense.Controls.Add(licenseControl);
        resources.ApplyResources(panelLicense, "panelLicense");
        panelLicense.Name = "panelLicense";
        panelLicense.VisibleChanged += panelLicense_VisibleChanged;
        // 
        // licenseControl
        // 
        licenseControl.Appearance.BackColor = System.Drawing.Color.Transparent;
        licenseControl.Appearance.Options.UseBackColor = true;
        resources.ApplyResources(licenseControl, "licenseControl");
        licenseControl.Name = "licenseControl";
        // 
        // panelAbout
        // 
        panelAbout.Controls.Add(aboutControl);
        resources.ApplyResources(panelAbout, "panelAbout");
        panelAbout.Name = "panelAbout";
        panelAbout.VisibleChanged += panelAbout_VisibleChanged;
        // 
        // aboutControl
        // 
        aboutControl.Appearance.BackColor = System.Drawing.Color.Transparent;
        aboutControl.Appearance.Options.UseBackColor = true;
        resources.ApplyResources(aboutControl, "aboutControl");
        aboutControl.Name = "aboutControl";
        // 
        // tabLicense
        // 
        resources.ApplyResources(tabLicense, "tabLicense");
        tabLicense.ContentControl = panelLicense;
        tabLicense.Name = "tabLicense";
        tabLicense.Tag = 15;
        // 
        // aboutSeparator
        // 
        aboutSeparator.Name = "aboutSeparator";
        // 
        // tabAbout
        // 
        resources.ApplyResources(tabAbout, "tabAbout");
        tabAbout.ContentControl = panelAbout;
        tabAbout.Name = "tabAbout";
        tabAbout.Selected = true;
        tabAbout.Tag = 15;
        // 
        // btnAppSkin
        // 
        resources.ApplyResources(btnAppSkin, "btnAppSkin");
        btnAppSkin.Id = 2;
        btnAppSkin.Name = "btnAppSkin";
        // 
        // btnAppHelp
        // 
        resources.ApplyResources(btnAppHelp, "btnAppHelp");
        btnAppHelp.Id = 3;
        btnAppHelp.ImageOptions.Image = Properties.Resources.Help_16;
        btnAppHelp.Name = "btnAppHelp";
        btnAppHelp.ItemClick += btnAppHelp_ItemClick;
        // 
        // btnWorkflowSelect
        // 
        resources.ApplyResources(btnWorkflowSelect, "btnWorkflowSelect");
        btnWorkflowSelect.Enabled = false;
        btnWorkflowSelect.Id = 8;
        btnWorkflowSelect.ImageOptions.Image = Properties.Resources.WorkflowSelect_16;
        btnWorkflowSelect.ImageOptions.LargeImage = Properties.Resources.WorkflowSelect_32;
        btnWorkflowSelect.Name = "btnWorkflowSelect";
        btnWorkflowSelect.ItemClick += btnWorkflowSelect_ItemClick;
        // 
        // btnServerSelect
        // 
        btnServerSelect.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
        resources.ApplyResources(btnServerSelect, "btnServerSelect");
        btnServerSelect.DropDownControl = mnuServer;
        btnServerSelect.Id = 9;
        btnServerSelect.ImageOptions.Image = Properties.Resources.ServerSelect_16;
        btnServerSelect.ImageOptions.LargeImage = Properties.Resources.ServerSelect_32;
        btnServerSelect.Name = "btnServerSelect";
        btnServerSelect.ItemClick += btnServerSelect_ItemClick;
        // 
        // mnuServer
        // 
        mnuServer.ItemLinks.Add(btnServerUrl);
        mnuServer.ItemLinks.Add(btnSelectServer0, true);
        mnuServer.ItemLinks.Add(btnSelectServer1);
        mnuServer.ItemLinks.Add(btnSelectServer2);
        mnuServer.ItemLinks.Add(btnSelectServer3);
        mnuServer.ItemLinks.Add(btnSelectServer4);
        mnuServer.ItemLinks.Add(btnSelectServer5);
        mnuServer.ItemLinks.Add(btnSelectServer6);
        mnuServer.ItemLinks.Add(btnSelectServer7);
        mnuServer.ItemLinks.Add(btnSelectServer8);
        mnuServer.ItemLinks.Add(btnSelectServer9);
        mnuServer.Name = "mnuServer";
        mnuServer.Ribbon = ribbonControl;
        // 
        // btnServerUrl
        // 
        resources.ApplyResources(btnServerUrl, "btnServerUrl");
        btnServerUrl.Id = 10;
        btnServerUrl.ImageOptions.Image = Properties.Resources.ServerSelect_16;
        btnServerUrl.Name = "btnServerUrl";
        btnServerUrl.ItemClick += btnServerUrl_ItemClick;
        // 
        // btnSelectServer0
        // 
        resources.ApplyResources(btnSelectServer0, "btnSelectServer0");
        btnSelectServer0.Id = 234;
        btnSelectServer0.ImageOptions.Image = Properties.Resources.ServerSelect_16;
        btnSelectServer0.Name = "btnSelectServer0";
        btnSelectServer0.ItemClick += btnSelectServer0_ItemClick;
        // 
        // btnSelectServer1
        // 
        resources.ApplyResources(btnSelectServer1, "btnSelectServer1");
        btnSelectServer1.Id = 235;
        InitializeComponentPart2();
        InitializeComponentPart3();
        InitializeComponentPart4();
        InitializeComponentPart5();
        InitializeComponentPart6();
    }

    #endregion
}
