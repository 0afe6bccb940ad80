namespace EvlaNia
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraTab;
    public partial class MainForm
    {
        private void InitializeComponentPart6()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            
            // 
            // pgWorkflowsWorkflow
            // 
            this.pgWorkflowsWorkflow.ItemLinks.Add(this.lblWorkflowsDescription);
            this.pgWorkflowsWorkflow.ItemLinks.Add(this.txtWorkflowsDescription);
            this.pgWorkflowsWorkflow.ItemLinks.Add(this.btnWorkflowsPublish);
            this.pgWorkflowsWorkflow.ItemLinks.Add(this.chkWorkflowsOn, true);
            this.pgWorkflowsWorkflow.ItemLinks.Add(this.btnWorkflowsFields);
            this.pgWorkflowsWorkflow.ItemLinks.Add(this.btnWorkflowsActionGraph);
            this.pgWorkflowsWorkflow.Name = "pgWorkflowsWorkflow";
            resources.ApplyResources(this.pgWorkflowsWorkflow, "pgWorkflowsWorkflow");
            
            // 
            // pgWorkflowsActions
            // 
            this.pgWorkflowsActions.AllowTextClipping = false;
            this.pgWorkflowsActions.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.pgWorkflowsActions.Enabled = false;
            this.pgWorkflowsActions.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionAdd_16;
            this.pgWorkflowsActions.ItemLinks.Add(this.btnWorkflowsActionAdd, true);
            this.pgWorkflowsActions.ItemLinks.Add(this.btnWorkflowsActionDuplicate);
            this.pgWorkflowsActions.ItemLinks.Add(this.btnWorkflowsActionEdit);
            this.pgWorkflowsActions.ItemLinks.Add(this.btnWorkflowsActionDelete);
            this.pgWorkflowsActions.ItemLinks.Add(this.btnWorkflowsActionMoveUp, true);
            this.pgWorkflowsActions.ItemLinks.Add(this.btnWorkflowsActionMoveDown);
            this.pgWorkflowsActions.ItemLinks.Add(this.btnWorkflowsActionHighlight, true);
            this.pgWorkflowsActions.Name = "pgWorkflowsActions";
            resources.ApplyResources(this.pgWorkflowsActions, "pgWorkflowsActions");
            
            // 
            // grpWorkflowsSettings
            // 
            this.grpWorkflowsSettings.AllowTextClipping = false;
            this.grpWorkflowsSettings.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpWorkflowsSettings.Enabled = false;
            this.grpWorkflowsSettings.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionEmailAlert_16;
            this.grpWorkflowsSettings.ItemLinks.Add(this.btnWorkflowsEmailAlert);
            this.grpWorkflowsSettings.ItemLinks.Add(this.btnWorkflowsLog);
            this.grpWorkflowsSettings.Name = "grpWorkflowsSettings";
            resources.ApplyResources(this.grpWorkflowsSettings, "grpWorkflowsSettings");
            
            // 
            // grpWorkflowsServer
            // 
            this.grpWorkflowsServer.AllowTextClipping = false;
            this.grpWorkflowsServer.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpWorkflowsServer.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.grpWorkflowsServer.ItemLinks.Add(this.btnServerSelect);
            this.grpWorkflowsServer.ItemLinks.Add(this.btnServerConnect);
            this.grpWorkflowsServer.ItemLinks.Add(this.btnServerCounters);
            this.grpWorkflowsServer.ItemLinks.Add(this.btnServerActiveUsers);
            this.grpWorkflowsServer.Name = "grpWorkflowsServer";
            resources.ApplyResources(this.grpWorkflowsServer, "grpWorkflowsServer");
            
            // 
            // grpWorkflowsHelp
            // 
            this.grpWorkflowsHelp.AllowTextClipping = false;
            this.grpWorkflowsHelp.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpWorkflowsHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
            this.grpWorkflowsHelp.ItemLinks.Add(this.btnWorkflowsHelp);
            this.grpWorkflowsHelp.Name = "grpWorkflowsHelp";
            
            // 
            // pgQueues
            // 
            this.pgQueues.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.grpQueuesServer,
            this.grpQueuesHelp});
            this.pgQueues.ImageOptions.Image = global::EvlaNia.Properties.Resources.ModeQueues_16;
            this.pgQueues.Name = "pgQueues";
            this.pgQueues.Tag = 32;
            resources.ApplyResources(this.pgQueues, "pgQueues");
            
            // 
            // grpQueuesServer
            // 
            this.grpQueuesServer.AllowTextClipping = false;
            this.grpQueuesServer.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpQueuesServer.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.grpQueuesServer.ItemLinks.Add(this.btnServerSelect);
            this.grpQueuesServer.ItemLinks.Add(this.btnServerConnect);
            this.grpQueuesServer.Name = "grpQueuesServer";
            resources.ApplyResources(this.grpQueuesServer, "grpQueuesServer");
            
            // 
            // grpQueuesHelp
            // 
            this.grpQueuesHelp.AllowTextClipping = false;
            this.grpQueuesHelp.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpQueuesHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
            this.grpQueuesHelp.ItemLinks.Add(this.btnQueuesHelp);
            this.grpQueuesHelp.Name = "grpQueuesHelp";
            
            // 
            // pgTasks
            // 
            this.pgTasks.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.pgTasksTask,
            this.pgTasksTriggersActions,
            this.grpTasksSettings,
            this.grpTasksServer,
            this.grpTasksHelp});
            this.pgTasks.ImageOptions.Image = global::EvlaNia.Properties.Resources.Task_16;
            this.pgTasks.Name = "pgTasks";
            this.pgTasks.Tag = 64;
            resources.ApplyResources(this.pgTasks, "pgTasks");
            
            // 
            // pgTasksTask
            // 
            this.pgTasksTask.AllowTextClipping = false;
            this.pgTasksTask.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.pgTasksTask.ImageOptions.Image = global::EvlaNia.Properties.Resources.Task_16;
            this.pgTasksTask.ItemLinks.Add(this.btnTasksManagement);
            this.pgTasksTask.ItemLinks.Add(this.lstTasksTasks);
            this.pgTasksTask.ItemLinks.Add(this.lblTasksDescription);
            this.pgTasksTask.ItemLinks.Add(this.txtTasksDescription);
            this.pgTasksTask.ItemLinks.Add(this.btnTasksPublish);
            this.pgTasksTask.ItemLinks.Add(this.chkTasksOn, true);
            this.pgTasksTask.ItemLinks.Add(this.btnTasksRun);
            this.pgTasksTask.ItemLinks.Add(this.btnServerFolders, true);
            this.pgTasksTask.ItemLinks.Add(this.btnServerDb);
            this.pgTasksTask.Name = "pgTasksTask";
            resources.ApplyResources(this.pgTasksTask, "pgTasksTask");

            // 
            // pgTasksTriggersActions
            // 
            this.pgTasksTriggersActions.AllowTextClipping = false;
            this.pgTasksTriggersActions.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.pgTasksTriggersActions.ItemLinks.Add(this.btnTasksTaskAdd);
            this.pgTasksTriggersActions.ItemLinks.Add(this.btnTasksTaskDuplicate);
            this.pgTasksTriggersActions.ItemLinks.Add(this.btnTasksTaskEdit);
            this.pgTasksTriggersActions.ItemLinks.Add(this.btnTasksTaskDelete);
            this.pgTasksTriggersActions.Name = "pgTasksTriggersActions";
            resources.ApplyResources(this.pgTasksTriggersActions, "pgTasksTriggersActions");
            
            // 
            // grpTasksSettings
            // 
            this.grpTasksSettings.AllowTextClipping = false;
            this.grpTasksSettings.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpTasksSettings.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionEmailAlert_16;
            this.grpTasksSettings.ItemLinks.Add(this.btnTasksEmailAlert);
            this.grpTasksSettings.ItemLinks.Add(this.chkTasksLogEmail);
            this.grpTasksSettings.Name = "grpTasksSettings";
            resources.ApplyResources(this.grpTasksSettings, "grpTasksSettings");
            
            // 
            // grpTasksServer
            // 
            this.grpTasksServer.AllowTextClipping = false;
            this.grpTasksServer.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpTasksServer.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.grpTasksServer.ItemLinks.Add(this.btnServerSelect);
            this.grpTasksServer.ItemLinks.Add(this.btnServerConnect);
            this.grpTasksServer.ItemLinks.Add(this.btnServerCounters);
            this.grpTasksServer.ItemLinks.Add(this.btnServerActiveUsers);
            this.grpTasksServer.Name = "grpTasksServer";
            resources.ApplyResources(this.grpTasksServer, "grpTasksServer");
            
            // 
            // grpTasksHelp
            // 
            this.grpTasksHelp.AllowTextClipping = false;
            this.grpTasksHelp.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpTasksHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
            this.grpTasksHelp.ItemLinks.Add(this.btnTasksHelp);
            this.grpTasksHelp.Name = "grpTasksHelp";
            
            // 
            // pgOrganizer
            // 
            this.pgOrganizer.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.grpOrganizerWorkflows,
            this.grpOrganizerDocument,
            this.grpOrganizerOrganize,
            this.grpOrganizerSelect,
            this.grpOrganizerThumbnails,
            this.grpOrganizerProcessing,
            this.grpOrganizerSkipped,
            this.grpOrganizerServer,
            this.grpOrganizerHelp,
            this.grpOrganizerView});
            this.pgOrganizer.ImageOptions.Image = global::EvlaNia.Properties.Resources.ModeOrganizer_16;
            this.pgOrganizer.Name = "pgOrganizer";
            this.pgOrganizer.Tag = 4;
            resources.ApplyResources(this.pgOrganizer, "pgOrganizer");
            
            // 
            // grpOrganizerWorkflows
            // 
            this.grpOrganizerWorkflows.AllowTextClipping = false;
            this.grpOrganizerWorkflows.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpOrganizerWorkflows.Enabled = false;
            this.grpOrganizerWorkflows.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowSelect_16;
            this.grpOrganizerWorkflows.ItemLinks.Add(this.btnWorkflowSelect);
            this.grpOrganizerWorkflows.Name = "grpOrganizerWorkflows";
            resources.ApplyResources(this.grpOrganizerWorkflows, "grpOrganizerWorkflows");
            
            // 
            // grpOrganizerDocument
            // 
            this.grpOrganizerDocument.AllowTextClipping = false;
            this.grpOrganizerDocument.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpOrganizerDocument.Enabled = false;
            this.grpOrganizerDocument.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_16;
            this.grpOrganizerDocument.ItemLinks.Add(this.btnOrganizerDocPrevious);
            this.grpOrganizerDocument.ItemLinks.Add(this.btnOrganizerDocOpen);
            this.grpOrganizerDocument.ItemLinks.Add(this.btnOrganizerDocNext);
            this.grpOrganizerDocument.ItemLinks.Add(this.btnOrganizerDocClose);
            this.grpOrganizerDocument.Name = "grpOrganizerDocument";
            resources.ApplyResources(this.grpOrganizerDocument, "grpOrganizerDocument");
            
            // 
            // grpOrganizerOrganize
            // 
            this.grpOrganizerOrganize.AllowTextClipping = false;
            this.grpOrganizerOrganize.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpOrganizerOrganize.Enabled = false;
            this.grpOrganizerOrganize.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgSeparate_16;
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgCutPages);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgCopyPages);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgPaste);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgSeparate, true);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgMerge);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgDeletePage, true);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgRotateLeft, true);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgRotateRight);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgRotate180);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgUndoAll, true);
            this.grpOrganizerOrganize.ItemLinks.Add(this.btnOrganizerOrgUndoLast, true);
            this.grpOrganizerOrganize.Name = "grpOrganizerOrganize";
            resources.ApplyResources(this.grpOrganizerOrganize, "grpOrganizerOrganize");
            
            // 
            // grpOrganizerSelect
            // 
            this.grpOrganizerSelect.AllowTextClipping = false;
            this.grpOrganizerSelect.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpOrganizerSelect.Enabled = false;
            this.grpOrganizerSelect.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgSelectAll_16;
            this.grpOrganizerSelect.ItemLinks.Add(this.btnOrganizerSelectAll);
            this.grpOrganizerSelect.ItemLinks.Add(this.btnOrganizerSelectNone);
            this.grpOrganizerSelect.Name = "grpOrganizerSelect";
            resources.ApplyResources(this.grpOrganizerSelect, "grpOrganizerSelect");
            
            // 
            // grpOrganizerThumbnails
            // 
            this.grpOrganizerThumbnails.AllowTextClipping = false;
            this.grpOrganizerThumbnails.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpOrganizerThumbnails.Enabled = false;
            this.grpOrganizerThumbnails.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewSmall_16;
            this.grpOrganizerThumbnails.ItemLinks.Add(this.btnOrganizerLayoutExtraLarge);
            this.grpOrganizerThumbnails.ItemLinks.Add(this.btnOrganizerLayoutLarge);
            this.grpOrganizerThumbnails.ItemLinks.Add(this.btnOrganizerLayoutMedium);
            this.grpOrganizerThumbnails.ItemLinks.Add(this.btnOrganizerLayoutDetails);
            this.grpOrganizerThumbnails.ItemLinks.Add(this.btnOrganizerLayoutPreview);
            this.grpOrganizerThumbnails.Name = "grpOrganizerThumbnails";
            resources.ApplyResources(this.grpOrganizerThumbnails, "grpOrganizerThumbnails");
            
            // 
            // grpOrganizerProcessing
            // 
            this.grpOrganizerProcessing.AllowTextClipping = false;
            this.grpOrganizerProcessing.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpOrganizerProcessing.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocValidate_16;
            this.grpOrganizerProcessing.ItemLinks.Add(this.btnOrganizerDocLastOrganized);
            this.grpOrganizerProcessing.ItemLinks.Add(this.btnOrganizerDocValidate);
            this.grpOrganizerProcessing.ItemLinks.Add(this.btnOrganizerDocReject);
            this.grpOrganizerProcessing.ItemLinks.Add(this.btnOrganizerDocDelete);
            this.grpOrganizerProcessing.ItemLinks.Add(this.btnOrganizerDocSkip);
            this.grpOrganizerProcessing.Name = "grpOrganizerProcessing";
            resources.ApplyResources(this.grpOrganizerProcessing, "grpOrganizerProcessing");
            
            // 
            // grpOrganizerSkipped
            // 
            this.grpOrganizerSkipped.AllowTextClipping = false;
            this.grpOrganizerSkipped.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpOrganizerSkipped.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocSkippedOpen_16;
            this.grpOrganizerSkipped.ItemLinks.Add(this.btnOrganizerDocSkippedPrevious);
            this.grpOrganizerSkipped.ItemLinks.Add(this.btnOrganizerDocSkippedOpen);
            this.grpOrganizerSkipped.ItemLinks.Add(this.btnOrganizerDocSkippedNext);
            this.grpOrganizerSkipped.Name = "grpOrganizerSkipped";
            resources.ApplyResources(this.grpOrganizerSkipped, "grpOrganizerSkipped");
            
            // 
            // grpOrganizerServer
            // 
            this.grpOrganizerServer.AllowTextClipping = false;
            this.grpOrganizerServer.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpOrganizerServer.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.grpOrganizerServer.ItemLinks.Add(this.btnServerSelect);
            this.grpOrganizerServer.ItemLinks.Add(this.btnServerConnect);
            this.grpOrganizerServer.ItemLinks.Add(this.btnServerCounters);
            this.grpOrganizerServer.ItemLinks.Add(this.btnServerActiveUsers);
            this.grpOrganizerServer.Name = "grpOrganizerServer";
            resources.ApplyResources(this.grpOrganizerServer, "grpOrganizerServer");
            
            // 
            // grpOrganizerHelp
            // 
            this.grpOrganizerHelp.AllowTextClipping = false;
            this.grpOrganizerHelp.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpOrganizerHelp.ItemLinks.Add(this.btnOrganizerHelp);
            this.grpOrganizerHelp.Name = "grpOrganizerHelp";
            
            // 
            // grpOrganizerView
            // 
            this.grpOrganizerView.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            this.grpOrganizerView.ItemLinks.Add(this.chkValidationCompact);
            this.grpOrganizerView.ItemLinks.Add(this.chkValidationFont);
            this.grpOrganizerView.Name = "grpOrganizerView";
            
            // 
            // pgValidation
            // 
            this.pgValidation.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.grpValidationWorkflows,
            this.grpValidationDocument,
            this.grpValidationView,
            this.grpValidationProcessing,
            this.grpValidationSkipped,
            this.grpValidationPage,
            this.grpValidationServer,
            this.grpValidationHelp});
            this.pgValidation.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowFields_16;
            this.pgValidation.Name = "pgValidation";
            this.pgValidation.Tag = 8;
            resources.ApplyResources(this.pgValidation, "pgValidation");
            
            // 
            // grpValidationWorkflows
            // 
            this.grpValidationWorkflows.AllowTextClipping = false;
            this.grpValidationWorkflows.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpValidationWorkflows.Enabled = false;
            this.grpValidationWorkflows.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowSelect_16;
            this.grpValidationWorkflows.ItemLinks.Add(this.btnWorkflowSelect);
            this.grpValidationWorkflows.Name = "grpValidationWorkflows";
            resources.ApplyResources(this.grpValidationWorkflows, "grpValidationWorkflows");
            
            // 
            // grpValidationDocument
            // 
            this.grpValidationDocument.AllowTextClipping = false;
            this.grpValidationDocument.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpValidationDocument.Enabled = false;
            this.grpValidationDocument.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_16;
            this.grpValidationDocument.ItemLinks.Add(this.btnValidationDocPrevious);
            this.grpValidationDocument.ItemLinks.Add(this.btnValidationDocOpen);
            this.grpValidationDocument.ItemLinks.Add(this.btnValidationDocNext);
            this.grpValidationDocument.ItemLinks.Add(this.btnValidationDocClose);
            this.grpValidationDocument.Name = "grpValidationDocument";
            resources.ApplyResources(this.grpValidationDocument, "grpValidationDocument");
            
            // 
            // grpValidationView
            // 
            this.grpValidationView.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            this.grpValidationView.ItemLinks.Add(this.chkValidationCompact);
            this.grpValidationView.ItemLinks.Add(this.chkValidationFont);
            this.grpValidationView.Name = "grpValidationView";
            
            // 
            // grpValidationProcessing
            // 
            this.grpValidationProcessing.AllowTextClipping = false;
            this.grpValidationProcessing.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpValidationProcessing.Enabled = false;
            this.grpValidationProcessing.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocValidate_16;
            this.grpValidationProcessing.ItemLinks.Add(this.btnValidationDocLastValidated);
            this.grpValidationProcessing.ItemLinks.Add(this.btnValidationDocValidate);
            this.grpValidationProcessing.ItemLinks.Add(this.btnValidationDocValidateAll);
            this.grpValidationProcessing.ItemLinks.Add(this.btnValidationDocValidateMultiple);
            this.grpValidationProcessing.ItemLinks.Add(this.btnValidationDocReject);
            this.grpValidationProcessing.ItemLinks.Add(this.btnValidationDocDelete);
            this.grpValidationProcessing.ItemLinks.Add(this.btnValidationDocSkip);
            this.grpValidationProcessing.Name = "grpValidationProcessing";
            resources.ApplyResources(this.grpValidationProcessing, "grpValidationProcessing");
            
            // 
            // grpValidationSkipped
            // 
            this.grpValidationSkipped.AllowTextClipping = false;
            this.grpValidationSkipped.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpValidationSkipped.Enabled = false;
            this.grpValidationSkipped.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocSkippedOpen_16;
            this.grpValidationSkipped.ItemLinks.Add(this.btnValidationDocSkippedPrevious);
            this.grpValidationSkipped.ItemLinks.Add(this.btnValidationDocSkippedOpen);
            this.grpValidationSkipped.ItemLinks.Add(this.btnValidationDocSkippedNext);
            this.grpValidationSkipped.Name = "grpValidationSkipped";
            resources.ApplyResources(this.grpValidationSkipped, "grpValidationSkipped");
            
            // 
            // grpValidationPage
            // 
            this.grpValidationPage.AllowTextClipping = false;
            this.grpValidationPage.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpValidationPage.Enabled = false;
            this.grpValidationPage.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_16;
            this.grpValidationPage.ItemLinks.Add(this.btnValidationBookmarks);
            this.grpValidationPage.ItemLinks.Add(this.btnValidationPageFirst, true);
            this.grpValidationPage.ItemLinks.Add(this.btnValidationPagePrevious);
            this.grpValidationPage.ItemLinks.Add(this.btnValidationPageNext);
            this.grpValidationPage.ItemLinks.Add(this.btnValidationPageLast);
            this.grpValidationPage.ItemLinks.Add(this.btnValidationPageGoTo);
            this.grpValidationPage.Name = "grpValidationPage";
            resources.ApplyResources(this.grpValidationPage, "grpValidationPage");
            
            // 
            // grpValidationServer
            // 
            this.grpValidationServer.AllowTextClipping = false;
            this.grpValidationServer.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpValidationServer.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.grpValidationServer.ItemLinks.Add(this.btnServerSelect);
            this.grpValidationServer.ItemLinks.Add(this.btnServerConnect);
            this.grpValidationServer.ItemLinks.Add(this.btnServerCounters);
            this.grpValidationServer.ItemLinks.Add(this.btnServerActiveUsers);
            this.grpValidationServer.Name = "grpValidationServer";
            resources.ApplyResources(this.grpValidationServer, "grpValidationServer");
            
            // 
            // grpValidationHelp
            // 
            this.grpValidationHelp.AllowTextClipping = false;
            this.grpValidationHelp.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpValidationHelp.ItemLinks.Add(this.btnValidationHelp);
            this.grpValidationHelp.Name = "grpValidationHelp";

            // pgErrors
            this.pgErrors.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.grpErrorsWorkflow,
                this.grpErrorsView,
                this.grpErrorsDocuments,
                this.grpErrorsPage,
                this.grpErrorsList,
                this.grpErrorsServer,
                this.grpErrorsHelp});
            this.pgErrors.ImageOptions.Image = global::EvlaNia.Properties.Resources.ModeErrors_16;
            this.pgErrors.Name = "pgErrors";
            this.pgErrors.Tag = 2;
            resources.ApplyResources(this.pgErrors, "pgErrors");

            // grpErrorsWorkflow
            this.grpErrorsWorkflow.AllowTextClipping = false;
            this.grpErrorsWorkflow.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpErrorsWorkflow.Enabled = false;
            this.grpErrorsWorkflow.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowSelect_16;
            this.grpErrorsWorkflow.ItemLinks.Add(this.btnWorkflowSelect);
            this.grpErrorsWorkflow.Name = "grpErrorsWorkflow";
            resources.ApplyResources(this.grpErrorsWorkflow, "grpErrorsWorkflow");

            // grpErrorsView
            this.grpErrorsView.AllowTextClipping = false;
            this.grpErrorsView.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpErrorsView.ItemLinks.Add(this.btnErrorsViewDocuments);
            this.grpErrorsView.ItemLinks.Add(this.btnErrorsViewExceptions);
            this.grpErrorsView.ItemLinks.Add(this.btnErrorsViewCheckDb);
            this.grpErrorsView.Name = "grpErrorsView";
            resources.ApplyResources(this.grpErrorsView, "grpErrorsView");
            this.grpErrorsView.Visible = false;

            // grpErrorsDocuments
            this.grpErrorsDocuments.AllowTextClipping = false;
            this.grpErrorsDocuments.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpErrorsDocuments.Enabled = false;
            this.grpErrorsDocuments.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReprocess_16;
            this.grpErrorsDocuments.ItemLinks.Add(this.btnErrorsRetryAction);
            this.grpErrorsDocuments.ItemLinks.Add(this.btnErrorsReprocess);
            this.grpErrorsDocuments.ItemLinks.Add(this.btnErrorsSetReprocess);
            this.grpErrorsDocuments.ItemLinks.Add(this.btnErrorsDelete);
            this.grpErrorsDocuments.ItemLinks.Add(this.btnErrorsSaveAs);
            this.grpErrorsDocuments.Name = "grpErrorsDocuments";
            this.grpErrorsDocuments.Tag = "0";
            resources.ApplyResources(this.grpErrorsDocuments, "grpErrorsDocuments");

            // grpErrorsPage
            this.grpErrorsPage.AllowTextClipping = false;
            this.grpErrorsPage.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpErrorsPage.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_16;
            this.grpErrorsPage.ItemLinks.Add(this.btnErrorsPageFirst);
            this.grpErrorsPage.ItemLinks.Add(this.btnErrorsPagePrevious);
            this.grpErrorsPage.ItemLinks.Add(this.btnErrorsPageNext);
            this.grpErrorsPage.ItemLinks.Add(this.btnErrorsPageLast);
            this.grpErrorsPage.ItemLinks.Add(this.btnErrorsPageGoTo);
            this.grpErrorsPage.Name = "grpErrorsPage";
            this.grpErrorsPage.Tag = "0";
            resources.ApplyResources(this.grpErrorsPage, "grpErrorsPage");

            // grpErrorsList
            this.grpErrorsList.AllowTextClipping = false;
            this.grpErrorsList.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpErrorsList.Enabled = false;
            this.grpErrorsList.ImageOptions.Image = global::EvlaNia.Properties.Resources.ListRefresh_16;
            this.grpErrorsList.ItemLinks.Add(this.btnErrorsListRefresh);
            this.grpErrorsList.Name = "grpErrorsList";
            resources.ApplyResources(this.grpErrorsList, "grpErrorsList");

            // grpErrorsServer
            this.grpErrorsServer.AllowTextClipping = false;
            this.grpErrorsServer.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpErrorsServer.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.grpErrorsServer.ItemLinks.Add(this.btnServerSelect);
            this.grpErrorsServer.ItemLinks.Add(this.btnServerConnect);
            this.grpErrorsServer.ItemLinks.Add(this.btnServerCounters);
            this.grpErrorsServer.ItemLinks.Add(this.btnServerActiveUsers);
            this.grpErrorsServer.Name = "grpErrorsServer";
            resources.ApplyResources(this.grpErrorsServer, "grpErrorsServer");

            // grpErrorsHelp
            this.grpErrorsHelp.AllowTextClipping = false;
            this.grpErrorsHelp.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpErrorsHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
            this.grpErrorsHelp.ItemLinks.Add(this.btnErrorsHelp);
            this.grpErrorsHelp.Name = "grpErrorsHelp";
            // lstSPdfQueues
            // 
            resources.ApplyResources(this.lstSPdfQueues, "lstSPdfQueues");
            this.lstSPdfQueues.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lstSPdfQueues.Buttons")))),
            });
            this.lstSPdfQueues.Items.AddRange(new object[] {
            resources.GetString("lstSPdfQueues.Items"),
            resources.GetString("lstSPdfQueues.Items1"),
            resources.GetString("lstSPdfQueues.Items2"),
            resources.GetString("lstSPdfQueues.Items3")});
            this.lstSPdfQueues.Name = "lstSPdfQueues";
            this.lstSPdfQueues.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.lblServer);
            this.ribbonStatusBar.ItemLinks.Add(this.txtServer);
            this.ribbonStatusBar.ItemLinks.Add(this.lblServerUpTime, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtServerUpTime);
            this.ribbonStatusBar.ItemLinks.Add(this.lblAttachmentCount, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtAttachmentCount);
            this.ribbonStatusBar.ItemLinks.Add(this.lblLinkCount, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtLinkCount);
            this.ribbonStatusBar.ItemLinks.Add(this.lblImportedCount, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtImportedCount);
            this.ribbonStatusBar.ItemLinks.Add(this.lblDocumentCount, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtDocumentCount);
            this.ribbonStatusBar.ItemLinks.Add(this.lblInOrganizer, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtInOrganizer);
            this.ribbonStatusBar.ItemLinks.Add(this.lblInOrganizerSkipped, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtInOrganizerSkipped);
            this.ribbonStatusBar.ItemLinks.Add(this.lblInValidation, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtInValidation);
            this.ribbonStatusBar.ItemLinks.Add(this.lblInValidationSkipped, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtInValidationSkipped);
            this.ribbonStatusBar.ItemLinks.Add(this.lblErrorCount, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtErrorCount);
            this.ribbonStatusBar.ItemLinks.Add(this.lblOrganizedCount, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtOrganizedCount);
            this.ribbonStatusBar.ItemLinks.Add(this.txtRunNow);
            this.ribbonStatusBar.ItemLinks.Add(this.lblMemoryInUse);
            this.ribbonStatusBar.ItemLinks.Add(this.txtMemoryInUse);
            this.ribbonStatusBar.ItemLinks.Add(this.lblPeakMemory, true);
            this.ribbonStatusBar.ItemLinks.Add(this.txtPeakMemory);
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            // 
            // serverControl
            // 
            resources.ApplyResources(this.serverControl, "serverControl");
            this.serverControl.Name = "serverControl";
            // 
            // workflowsControl
            // 
            resources.ApplyResources(this.workflowsControl, "workflowsControl");
            this.workflowsControl.Name = "workflowsControl";
            // 
            // queuesControl
            // 
            resources.ApplyResources(this.queuesControl, "queuesControl");
            this.queuesControl.Name = "queuesControl";
            // 
            // tasksControl
            // 
            resources.ApplyResources(this.tasksControl, "tasksControl");
            this.tasksControl.Name = "tasksControl";
            // 
            // organizerControl
            // 
            resources.ApplyResources(this.organizerControl, "organizerControl");
            this.organizerControl.Name = "organizerControl";
            // 
            // validationControl
            // 
            resources.ApplyResources(this.validationControl, "validationControl");
            this.validationControl.Name = "validationControl";
            // 
            // errorsControl
            // 
            resources.ApplyResources(this.errorsControl, "errorsControl");
            this.errorsControl.Name = "errorsControl";
            // 
            // panelClient
            // 
            this.panelClient.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelClient.Controls.Add(this.tabMode);
            resources.ApplyResources(this.panelClient, "panelClient");
            this.panelClient.Name = "panelClient";
            // 
            // tabMode
            // 
            resources.ApplyResources(this.tabMode, "tabMode");
            this.tabMode.Name = "tabMode";
            this.tabMode.SelectedTabPage = this.pageBackstage;
            this.tabMode.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageBackstage,
            this.pageServer,
            this.pageWorkflows,
            this.pageQueues,
            this.pageTasks,
            this.pageOrganizer,
            this.pageValidation,
            this.pageErrors});
            this.tabMode.TabStop = false;
            this.tabMode.Tag = "";
            this.tabMode.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabMode_SelectedPageChanged);
            // 
            // pageBackstage
            // 
            this.pageBackstage.Controls.Add(this.backstage);
            this.pageBackstage.Name = "pageBackstage";
            resources.ApplyResources(this.pageBackstage, "pageBackstage");
            this.pageBackstage.Tag = "0";
            // 
            // pageServer
            // 
            this.pageServer.Controls.Add(this.serverControl);
            this.pageServer.Name = "pageServer";
            resources.ApplyResources(this.pageServer, "pageServer");
            this.pageServer.Tag = "1";
            // 
            // pageWorkflows
            // 
            this.pageWorkflows.Controls.Add(this.workflowsControl);
            this.pageWorkflows.Name = "pageWorkflows";
            resources.ApplyResources(this.pageWorkflows, "pageWorkflows");
            this.pageWorkflows.Tag = "16";
            // 
            // pageQueues
            // 
            this.pageQueues.Controls.Add(this.queuesControl);
            this.pageQueues.Name = "pageQueues";
            resources.ApplyResources(this.pageQueues, "pageQueues");
            this.pageQueues.Tag = "32";
            // 
            // pageTasks
            // 
            this.pageTasks.Controls.Add(this.tasksControl);
            this.pageTasks.Name = "pageTasks";
            resources.ApplyResources(this.pageTasks, "pageTasks");
            this.pageTasks.Tag = "64";
            // 
            // pageOrganizer
            // 
            this.pageOrganizer.Controls.Add(this.organizerControl);
            this.pageOrganizer.Name = "pageOrganizer";
            resources.ApplyResources(this.pageOrganizer, "pageOrganizer");
            this.pageOrganizer.Tag = "4";
            // 
            // pageValidation
            // 
            this.pageValidation.Controls.Add(this.validationControl);
            this.pageValidation.Name = "pageValidation";
            resources.ApplyResources(this.pageValidation, "pageValidation");
            this.pageValidation.Tag = "8";
            // 
            // pageErrors
            // 
            this.pageErrors.Controls.Add(this.errorsControl);
            this.pageErrors.Name = "pageErrors";
            resources.ApplyResources(this.pageErrors, "pageErrors");
            this.pageErrors.Tag = "2";
            // 
            // mnuMonitoring
            // 
            this.mnuMonitoring.ItemLinks.Add(this.btnServerMonitoring);
            this.mnuMonitoring.Name = "mnuMonitoring";
            this.mnuMonitoring.Ribbon = this.ribbonControl;
            // 
            // mnuOrganizerDocReject_InvisibleShortcuts
            //
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject1_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject2_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject3_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject5_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject4_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject7_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject6_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject8_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject9_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnOrganizerDocReject10_2);
            this.mnuOrganizerDocReject_InvisibleShortcuts.Name = "mnuOrganizerDocReject_InvisibleShortcuts";
            this.mnuOrganizerDocReject_InvisibleShortcuts.Ribbon = this.ribbonControl;
            // 
            // mnuValidationDocReject_InvisibleShortcuts
            // 
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject1_2);
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject2_2);
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject3_2);
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject5_2);
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject4_2);
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject7_2);
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject6_2);
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject8_2);
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject9_2);
            this.mnuValidationDocReject_InvisibleShortcuts.ItemLinks.Add(this.btnValidationDocReject10_2);
            this.mnuValidationDocReject_InvisibleShortcuts.Name = "mnuValidationDocReject_InvisibleShortcuts";
            this.mnuValidationDocReject_InvisibleShortcuts.Ribbon = this.ribbonControl;
            // 
            // defaultBarAndDockingController
            // 
            // 
            // defaultBarAndDockingController.Controller
            // 
            this.defaultBarAndDockingController.Controller.AppearancesRibbon.FormCaption.Font = ((System.Drawing.Font)(resources.GetObject("defaultBarAndDockingController.Controller.AppearancesRibbon.FormCaption.Font")));
            this.defaultBarAndDockingController.Controller.AppearancesRibbon.FormCaption.Options.UseFont = true;
            this.defaultBarAndDockingController.Controller.PropertiesDocking.ViewStyle = DevExpress.XtraBars.Docking2010.Views.DockingViewStyle.Light;
            // 
            // timerConnect
            // 
            this.timerConnect.Tick += new System.EventHandler(this.timerConnect_Tick);
            // 
            // timerRefreshBackstagePanel
            // 
            this.timerRefreshBackstagePanel.Tick += new System.EventHandler(this.timerRefreshBackstagePanel_Tick);
            // 
            // timerDbDocCounter
            //
            this.timerDbDocCounter.Interval = 1000;
            this.timerDbDocCounter.Tick += new System.EventHandler(this.timerDbDocCounter_Tick);
            // 
            // taskbarAssistant
            // 
            this.taskbarAssistant.ParentControl = this;
            // 
            // timerClose
            // 
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);

            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.ribbonControl);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "MainForm";
            this.Ribbon = this.ribbonControl;
            this.StatusBar = this.ribbonStatusBar;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MainForm_Layout);
            this.Move += new System.EventHandler(this.MainForm_Move);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstage)).EndInit();
            this.backstage.ResumeLayout(false);
            this.panelLicense.ResumeLayout(false);
            this.panelAbout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mnuServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuOrganizerDocReject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuValidationDocReject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkflows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkflowDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuWorkflowsActionAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorManagement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrganizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOkAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTasksTaskAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaskLogEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuServerDb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadBalancingLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoadBalancingState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWorkflows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOkSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuWorkflowsHighlight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReservedOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerDocumentTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnreserve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuValidationBookmarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuWorkflowsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPriorityLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSPdfQueues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelClient)).EndInit();
            this.panelClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMode)).EndInit();
            this.tabMode.ResumeLayout(false);
            this.pageBackstage.ResumeLayout(false);
            this.pageServer.ResumeLayout(false);
            this.pageWorkflows.ResumeLayout(false);
            this.pageQueues.ResumeLayout(false);
            this.pageTasks.ResumeLayout(false);
            this.pageOrganizer.ResumeLayout(false);
            this.pageValidation.ResumeLayout(false);
            this.pageErrors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mnuMonitoring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuOrganizerDocReject_InvisibleShortcuts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuValidationDocReject_InvisibleShortcuts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController.Controller)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
