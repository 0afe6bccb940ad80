/*
 * Drives the workflows tab of the main ribbon. It turns ribbon items on and off as the tab is
 * enabled or disabled, and detaches every handler when the tab closes. It applies workflow
 * management changes on the server through a wait dialog. When the user picks a workflow in the
 * ribbon list, pending edits of the previous workflow are published first. The picked definition
 * is then loaded from a leftover local publishing file or downloaded from the server, and shown in
 * the actions tree. m_SelectedWorkflow, m_WorkflowDefinition, m_ImportHasChanged and
 * btnPublish.Enabled together describe the current selection and whether it has unpublished edits.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using WaitDialog = EvlaNia.Dialogs.WaitDialog;
using File = System.IO.File;
using Server = EvlaNia.MetaServer.Server;

namespace EvlaNia.Controls.MainView
{
    public partial class WorkflowsControl : XtraUserControl, ITabControl
    {
        #region Event Methods

        /// <summary>
        /// Called upon user clicking Help button.
        /// Display help on the web.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWorkflowsHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only starts the help page through the shell; no state of the control is read or
            // changed.
            Process.Start("https://www.dorrenia.com/metaserver/help/workflows");
        }

        #endregion

        #region ITabControl Members

        /// <summary>
        /// The ribbon items are looked up by name in m_Main's ribbon, so they are shared with the
        /// rest of the main window; each handler attached to them is removed here so they no longer
        /// call into this control once it is closed.
        /// </summary>
        public void Close()
        {
            // The popup is disposed and the field nulled, so a repeated Close skips it; the -=
            // detaches are also harmless when repeated.
            m_SearchPopup?.Dispose();
            m_SearchPopup = null;
            txtWorkflow.ButtonClick -= txtWorkflow_ButtonClick;
            txtWorkflow.QueryPopUp -= txtWorkflow_QueryPopUp;
            txtWorkflow.KeyPress -= txtWorkflow_KeyPress;
            chkEnabled.DownChanged -= chkEnabled_DownChanged;
            txtDescription.Edit.EditValueChanged -= txtDescription_EditValueChanged;
            btnHighlight.DownChanged -= btnHighlight_DownChanged;
            chkLogEmail.DownChanged -= chkLogEmail_DownChanged;
            chkLogVrs.DownChanged -= chkLogVrs_DownChanged;
            RibbonItem("btnWorkflowsManagement").ItemClick -= btnWorkflowsManagement_ItemClick;
            ((BarEditItem)RibbonItem("lstWorkflowsWorkflows")).EditValueChanged -= lstWorkflowsWorkflows_EditValueChanged;
            RibbonItem("btnWorkflowsPublish").ItemClick -= btnWorkflowsPublish_ItemClick;
            RibbonItem("btnWorkflowsFields").ItemClick -= btnWorkflowsFields_ItemClick;
            RibbonItem("btnWorkflowsActionGraph").ItemClick -= btnWorkflowsActionGraph_ItemClick;
            RibbonItem("btnWorkflowsEmailAlert").ItemClick -= btnWorkflowsEmailAlert_ItemClick;
            RibbonItem("btnWorkflowsActionDuplicate").ItemClick -= btnWorkflowsActionDuplicate_ItemClick;
            RibbonItem("btnWorkflowsActionMoveUp").ItemClick -= btnWorkflowsActionMoveUp_ItemClick;
            RibbonItem("btnWorkflowsActionMoveDown").ItemClick -= btnWorkflowsActionMoveDown_ItemClick;
            RibbonItem("btnWorkflowsActionEdit").ItemClick -= btnWorkflowsActionEdit_ItemClick;
            RibbonItem("btnWorkflowsActionDelete").ItemClick -= btnWorkflowsActionDelete_ItemClick;
            RibbonItem("btnActionApplyPageProcessing").ItemClick -= btnActionApplyPageProcessing_ItemClick;
            RibbonItem("btnActionApplySeparation").ItemClick -= btnActionApplySeparation_ItemClick;
            RibbonItem("btnActionConvertToBw").ItemClick -= btnActionConvertToBw_ItemClick;
            RibbonItem("btnActionConvertToFormat").ItemClick -= btnActionConvertToFormat_ItemClick;
            RibbonItem("btnActionConvertToImagePdf").ItemClick -= btnActionConvertToImagePdf_ItemClick;
            RibbonItem("btnActionConvertToJpg").ItemClick -= btnActionConvertToJpg_ItemClick;
            RibbonItem("btnActionConvertToMultipageTif").ItemClick -= btnActionConvertToMultipageTif_ItemClick;
            RibbonItem("btnActionConvertToPdfA").ItemClick -= btnActionConvertToPdfA_ItemClick;
            RibbonItem("btnActionConvertToPdfMrc").ItemClick -= btnActionConvertToPdfMrc_ItemClick;
            RibbonItem("btnActionConvertToSearchablePdf").ItemClick -= btnActionConvertToSearchablePdf_ItemClick;
            RibbonItem("btnActionDistribute").ItemClick -= btnActionDistribute_ItemClick;
            RibbonItem("btnActionEditAddDocument").ItemClick -= btnActionEditAddDocument_ItemClick;
            RibbonItem("btnActionEditDeletePage").ItemClick -= btnActionEditDeletePage_ItemClick;
            RibbonItem("btnActionEditDigitalImprinter").ItemClick -= btnActionEditDigitalImprinter_ItemClick;
            RibbonItem("btnActionEditRedact").ItemClick -= btnActionEditRedact_ItemClick;
            RibbonItem("btnActionEditScalePage").ItemClick -= btnActionEditScalePage_ItemClick;
            RibbonItem("btnActionEditSplitBooklets").ItemClick -= btnActionEditSplitBooklets_ItemClick;
            RibbonItem("btnActionEditVrs").ItemClick -= btnActionEditVrs_ItemClick;
            RibbonItem("btnActionExportToAlfresco").ItemClick -= btnActionExportToAlfresco_ItemClick;
            RibbonItem("btnActionExportToBox").ItemClick -= btnActionExportToBox_ItemClick;
            RibbonItem("btnActionExportToCotranet").ItemClick -= btnActionExportToCotranet_ItemClick;
            RibbonItem("btnActionExportToDatabase").ItemClick -= btnActionExportToDatabase_ItemClick;
            RibbonItem("btnActionExportToDocuWare").ItemClick -= btnActionExportToDocuWare_ItemClick;
            RibbonItem("btnActionExportToEmail").ItemClick -= btnActionExportToEmail_ItemClick;
            RibbonItem("btnActionExportToEnadoc").ItemClick -= btnActionExportToEnadoc_ItemClick;
            RibbonItem("btnActionExportToFolder").ItemClick -= btnActionExportToFolder_ItemClick;
            RibbonItem("btnActionExportToSap").ItemClick -= btnActionExportToSap_ItemClick;
            RibbonItem("btnActionExportToSharePoint").ItemClick -= btnActionExportToSharePoint_ItemClick;
            RibbonItem("btnActionExportToRestApi").ItemClick -= btnActionExportToRestApi_ItemClick;
            RibbonItem("btnActionExportToWebServer").ItemClick -= btnActionExportToWebServer_ItemClick;
            RibbonItem("btnActionExportToWorkflow").ItemClick -= btnActionExportToWorkflow_ItemClick;
            RibbonItem("btnActionExtract").ItemClick -= btnActionExtract_ItemClick;
            RibbonItem("btnActionForwardEmail").ItemClick -= btnActionForwardEmail_ItemClick;
            RibbonItem("btnActionImportEmail").ItemClick -= btnActionImportEmail_ItemClick;
            RibbonItem("btnActionImportFromFolder").ItemClick -= btnActionImportFromFolder_ItemClick;
            RibbonItem("btnActionImportFromWebService").ItemClick -= btnActionImportFromWebService_ItemClick;
            RibbonItem("btnActionImportFromWorkflow").ItemClick -= btnActionImportFromWorkflow_ItemClick;
            RibbonItem("btnActionMetaServerDeleteDatabase").ItemClick -= btnActionMetaServerDeleteDatabase_ItemClick;
            RibbonItem("btnActionOrganize").ItemClick -= btnActionOrganize_ItemClick;
            RibbonItem("btnActionRepeat").ItemClick -= btnActionRepeat_ItemClick;
            RibbonItem("btnActionRunPrograms").ItemClick -= btnActionRunPrograms_ItemClick;
            RibbonItem("btnActionRunTask").ItemClick -= btnActionRunTask_ItemClick;
            RibbonItem("btnActionSeparateAndClassify").ItemClick -= btnActionSeparateAndClassify_ItemClick;
            RibbonItem("btnActionSeparateDocument").ItemClick -= btnActionSeparateDocument_ItemClick;
            RibbonItem("btnActionConvertSetPdfProperties").ItemClick -= btnActionConvertSetPdfProperties_ItemClick;
            RibbonItem("btnActionValidate").ItemClick -= btnActionValidate_ItemClick;
            // Each of the eight highlight buttons, 0 to 7, has its own handler, and the stop
            // button has a separate one.
            RibbonItem("btnActionHighlight0").ItemClick -= btnActionHighlight0_ItemClick;
            RibbonItem("btnActionHighlight1").ItemClick -= btnActionHighlight1_ItemClick;
            RibbonItem("btnActionHighlight2").ItemClick -= btnActionHighlight2_ItemClick;
            RibbonItem("btnActionHighlight3").ItemClick -= btnActionHighlight3_ItemClick;
            RibbonItem("btnActionHighlight4").ItemClick -= btnActionHighlight4_ItemClick;
            RibbonItem("btnActionHighlight5").ItemClick -= btnActionHighlight5_ItemClick;
            RibbonItem("btnActionHighlight6").ItemClick -= btnActionHighlight6_ItemClick;
            RibbonItem("btnActionHighlight7").ItemClick -= btnActionHighlight7_ItemClick;
            RibbonItem("btnActionHighlightStop").ItemClick -= btnActionHighlightStop_ItemClick;
            RibbonItem("btnWorkflowsHelp").ItemClick -= btnWorkflowsHelp_ItemClick;
        }

        /// <summary>
        /// Nothing is released here; stopping the refresh timer and publishing pending edits happen
        /// in Disable.
        /// </summary>
        public void Deactivate()
        {
        }

        /// <summary>
        /// Only the management button and the workflow list are turned on; the per-workflow panel
        /// stays off until a workflow is selected and loaded, when the selection handler calls
        /// EnablePanel(true).
        /// </summary>
        public void Enable(bool init)
        {
            // Enable
            EnableItems(new[]
            {
                "btnWorkflowsManagement"
                , "lstWorkflowsWorkflows"
            }, true);

            // The current user's group names are read from the server again on every Enable,
            // before the view is cleared.
            m_UserGroupNames = Server.UserMetaServerGroups(ServerUrl, MsEnvironment.UserName);

            Clear();

            // The refresh timer is started last, after the view has been cleared.
            timerRefreshPanel.Start();
        }

        /// <summary>
        /// The order of steps matters here. The timer is stopped first so no refresh runs during
        /// teardown. EnsurePublished reads m_SelectedWorkflow and btnPublish.Enabled, so it runs
        /// before anything else resets the view.
        /// </summary>
        public void Disable()
        {
            timerRefreshPanel.Stop();

            EnsurePublished();

            Clear();

            // Disable
            EnableItems(new[]
            {
                "btnWorkflowsManagement"
                , "lstWorkflowsWorkflows"
                , "txtWorkflowsDescription"
                , "btnWorkflowsPublish"
                , "chkWorkflowsOn"
                , "btnWorkflowsLog"
                , "btnWorkflowsFields"
                , "btnWorkflowsActionGraph"
                , "btnWorkflowsEmailAlert"
                , "btnWorkflowsActionAdd"
                , "btnWorkflowsActionDuplicate"
                , "btnWorkflowsActionMoveUp"
                , "btnWorkflowsActionMoveDown"
                , "btnWorkflowsActionEdit"
                , "btnWorkflowsActionDelete"
                , "btnWorkflowsActionHighlight"
                , "mnuActionConvert"
                , "btnActionConvertToBw"
                , "btnActionConvertToFormat"
                , "btnActionConvertToImagePdf"
                , "btnActionConvertToJpg"
                , "btnActionConvertToMultipageTif"
                , "btnActionConvertToPdfA"
                , "btnActionConvertToPdfMrc"
                , "btnActionConvertToSearchablePdf"
                , "mnuActionEdit"
                , "btnActionEditDeletePage"
                , "btnActionEditAddDocument"
                , "btnActionEditRedact"
                , "btnActionEditScalePage"
                , "btnActionEditVrs"
                , "mnuActionExport"
                , "btnActionExportToAlfresco"
                , "btnActionExportToBox"
                , "btnActionExportToDatabase"
                , "btnActionExportToDocuWare"
                , "btnActionExportToEmail"
                , "btnActionExportToEnadoc"
                , "btnActionExportToFolder"
                , "btnActionExportToSap"
                , "btnActionExportToSharePoint"
                , "btnActionExportToWebServer"
                , "btnActionExportToWorkflow"
                , "btnActionExtract"
                , "btnActionForwardEmail"
                , "mnuActionImport"
                , "btnActionImportEmail"
                , "btnActionImportFromFolder"
                , "btnActionImportFromWebService"
                , "btnActionImportFromWorkflow"
                , "btnActionOrganize"
                , "btnActionSeparateDocument"
                , "btnActionValidate"
            }, false);
        }

        /// <summary>
        /// Applies one enabled flag to every named ribbon item, in the order given.
        /// </summary>
        private void EnableItems(string[] itemNames, bool enable)
        {
            foreach (var itemName in itemNames)
            {
                EnableItem(itemName, enable);
            }
        }

        private void EnableItem(string buttonName, bool enable)
        {
            RibbonItem(buttonName).Enabled = enable;
        }

        /// <summary>
        /// Every enable, disable and handler detach goes through this lookup, so each name passed
        /// in must match the name of an item in m_Main's ribbon.
        /// </summary>
        private BarItem RibbonItem(string buttonName)
        {
            return m_Main.Ribbon.Items[buttonName];
        }
        #endregion

        #region Event Methods
        /// <summary>
        /// Pending edits are published before the management dialog can change workflows on the
        /// server. On OK, ApplyChanges runs inside a wait dialog, and the selected ids are handed
        /// over in the parameter dictionary under the keys "DeleteIds" and "ActivateIds".
        /// </summary>
        private void btnWorkflowsManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            EnsurePublished();

            using (var workflowManagementDialog = new WorkflowManagementDialog(m_AppSettings, ServerUrl))
            {
                if (DialogResult.OK == workflowManagementDialog.ShowDialog())
                {
                    try
                    {
                        using (var waitDialog = new WaitDialog(m_AppSettings, "Workflow Management", new WaitDialog.DoWorkHandler(ApplyChanges), new WaitDialog.PostWorkHandler(ChangesApplied),
                            new Dictionary<string, object>
                            {
                                {"DeleteIds", workflowManagementDialog.DeleteIds }
                                ,{"ActivateIds", workflowManagementDialog.ActivateIds }
                            }))
                        {
                            // An Abort result means the work handler failed; its stored exception
                            // is rethrown so the catch below shows it to the user.
                            if (DialogResult.Abort == waitDialog.ShowDialog())
                            {
                                throw waitDialog.Exception;
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        RalritorMessageBox.Show(error, Text);
                    }

                    // Restarted whether applying the changes succeeded or failed.
                    timerRefreshPanel.Start();
                }
            }
        }

        /// <summary>
        /// Runs as the wait dialog's work handler. It reads back the two Guid arrays under the keys
        /// set by the management handler; a missing key or a different type throws. Importers are
        /// paused before any change is sent to the server.
        /// </summary>
        private void ApplyChanges(EvlaNia.Dialogs.WaitDialog waitDialog)
        {
            var parameters = waitDialog.Parameters;
            var deleteIds = (Guid[])parameters["DeleteIds"];
            var activiteIds = (Guid[])parameters["ActivateIds"];

            PauseImporters(waitDialog);

            waitDialog.Progress("Applying changes...");

            try
            {
                // A non-empty array returned by ChangeWorkflows counts as a rejection, and nothing
                // else below runs.
                if (0 != Server.ChangeWorkflows(ServerUrl, true, deleteIds, activiteIds).Length)
                {
                    throw new Exception("Your changes have not been applied. You are exceeding the maximum number of workflows.");
                }

                // Only after the server has accepted the changes is each deleted workflow's id
                // passed to ProcessDocuments.
                foreach (var deleteId in deleteIds)
                {
                    ProcessDocuments(deleteId, waitDialog, null, true);
                }
            }
            finally
            {
                // Runs in finally, so importers are resumed even when the server rejects the
                // changes or processing throws; the exception still propagates to the wait dialog.
                waitDialog.Progress("Resuming importers...");
                Server.PauseImport(ServerUrl, false, null);
            }
        }

        /// <summary>
        /// Post-work handler; it only reports the success text in the wait dialog.
        /// </summary>
        private void ChangesApplied(EvlaNia.Dialogs.WaitDialog waitDialog)
        {
            waitDialog.Progress("Your changes have been applied.");
        }

        private void lstWorkflowsWorkflows_EditValueChanged(object sender, EventArgs e)
        {
            // While this flag is set, a change of the list value is ignored entirely, including
            // publishing of pending edits.
            if (m_DoNotHandleIndexChangedEvent)
            {
                return;
            }

            // Only a DisplayWorkflow value selects a workflow; any other value, such as the empty
            // string ClearWorkflow writes, takes the else branch.
            if (lstWorkflows.EditValue is DisplayWorkflow displayWorkflow)
            {
                // Publishing must happen before m_SelectedWorkflow is overwritten, because
                // EnsurePublished finds the workflow to publish by that id.
                EnsurePublished();

                // The list value and the panel's enabled state are kept; only the shown definition
                // and the controls are reset.
                ClearWorkflow(false, false);

                btnPublish.Enabled = m_ImportHasChanged = false;

                m_SelectedWorkflow = displayWorkflow.WorkflowId;

                // The selection is stored in the "Main" window settings under "WorkflowId".
                m_AppSettings.WindowSettings("Main").Write("WorkflowId", m_SelectedWorkflow);

                // A publishing file left on disk for this workflow name marks an earlier publish
                // that did not complete.
                var filePath = PublishingFileName(displayWorkflow.Name);
                var unpublishedHasChanges = false;
                WorkflowDefinition workflowDefinition = null;

                if (File.Exists(filePath))
                {
                    try
                    {
                        var published = TextDeserializer.FromFile<WorkflowDefinition>(filePath);
                        // Yes keeps the local copy and marks it as changed, so Publish becomes
                        // enabled. No deletes the file and falls back to the server copy.
                        switch (XtraMessageBox.Show(this, "MetaServer was not able to publish the last changes of this workflow. Do you want to load the changed version?", Text, MessageBoxButtons.YesNo))
                        {
                            case DialogResult.Yes:
                                unpublishedHasChanges = true;
                                workflowDefinition = published;
                                break;
                            case DialogResult.No:
                                Utilities.DeleteFile(filePath);
                                break;
                        }
                    }
                    catch
                    {
                    }
                }

                try
                {
                    EnablePanel(true);

                    if (null == workflowDefinition)
                    {
                        // The download goes to a fixed file name in the module temp directory. It
                        // is deleted before downloading so a stale copy is never read, and again
                        // in finally so nothing lingers when download or deserialization fails.
                        var downloadedWorkflowDefinitionFullName = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""), "Workflow.CBEvlaNia");

                        try
                        {
                            Utilities.DeleteFile(downloadedWorkflowDefinitionFullName);

                            Server.DownloadWorkflowDefinition(ServerUrl, displayWorkflow.WorkflowId, downloadedWorkflowDefinitionFullName);

                            workflowDefinition = TextDeserializer.FromFile<WorkflowDefinition>(downloadedWorkflowDefinitionFullName);
                        }
                        finally
                        {
                            Utilities.DeleteFile(downloadedWorkflowDefinitionFullName);
                        }
                    }

                    ShowWorkflow(workflowDefinition);

                    // Publish is enabled only when the unpublished local copy was loaded; a fresh
                    // server copy starts with no changes.
                    btnPublish.Enabled = m_ImportHasChanged = unpublishedHasChanges;
                }
                catch (Exception error)
                {
                    // On any load failure, the panel and Publish are both turned off, and the
                    // error is shown.
                    btnPublish.Enabled = false;
                    EnablePanel(false);
                    RalritorMessageBox.Show(error, Text);
                }
            }
            else
            {
                // Pending edits are published while m_SelectedWorkflow still holds the old id;
                // only then is the selection cleared and the list emptied.
                EnsurePublished();

                m_SelectedWorkflow = Guid.Empty;

                ClearWorkflow(true);

                btnPublish.Enabled = m_ImportHasChanged = false;
            }
        }

        /// <summary>
        /// Publishes only when a workflow is selected and Publish is enabled. Both flags are always
        /// reset afterwards, so a second call does nothing. The null check returns early before the
        /// ribbon controls exist.
        /// </summary>
        public void EnsurePublished()
        {
            // Ensure published
            if (null == btnPublish)
            {
                return;
            }

            if (Guid.Empty != m_SelectedWorkflow && btnPublish.Enabled)
            {
                // Workflow returns null when the id is no longer among the list items, and the
                // cast then passes null on to Publish.
                Publish((DisplayWorkflow)Workflow(m_SelectedWorkflow));
            }

            btnPublish.Enabled = m_ImportHasChanged = false;
        }

        /// <summary>
        /// Toggles every per-workflow ribbon item. The publish button is not in this list; its
        /// state follows pending edits instead.
        /// </summary>
        private void EnablePanel(bool enable)
        {
            EnableItems(new[]
            {
                "txtWorkflowsDescription"
                , "chkWorkflowsOn"
                , "btnWorkflowsLog"
                , "btnWorkflowsFields"
                , "btnWorkflowsActionGraph"
                , "btnWorkflowsEmailAlert"
                , "btnWorkflowsActionAdd"
                , "btnWorkflowsActionDuplicate"
                , "btnWorkflowsActionMoveUp"
                , "btnWorkflowsActionMoveDown"
                , "btnWorkflowsActionEdit"
                , "btnWorkflowsActionDelete"
                , "btnWorkflowsActionHighlight"
                , "mnuActionConvert"
                , "btnActionConvertToBw"
                , "btnActionConvertToFormat"
                , "btnActionConvertToImagePdf"
                , "btnActionConvertToJpg"
                , "btnActionConvertToMultipageTif"
                , "btnActionConvertToFormat"
                , "btnActionConvertToPdfA"
                , "btnActionConvertToPdfMrc"
                , "btnActionConvertToSearchablePdf"
                , "mnuActionEdit"
                , "btnActionEditDeletePage"
                , "btnActionEditAddDocument"
                , "btnActionEditRedact"
                , "btnActionEditScalePage"
                , "btnActionEditVrs"
                , "mnuActionExport"
                , "btnActionExportToAlfresco"
                , "btnActionExportToBox"
                , "btnActionExportToDatabase"
                , "btnActionExportToDocuWare"
                , "btnActionExportToEmail"
                , "btnActionExportToEnadoc"
                , "btnActionExportToFolder"
                , "btnActionExportToSap"
                , "btnActionExportToSharePoint"
                , "btnActionExportToWebServer"
                , "btnActionExportToWorkflow"
                , "btnActionExtract"
                , "btnActionForwardEmail"
                , "mnuActionImport"
                , "btnActionImportEmail"
                , "btnActionImportFromFolder"
                , "btnActionImportFromWebService"
                , "btnActionImportFromWorkflow"
                , "btnActionOrganize"
                , "btnActionSeparateDocument"
                , "btnActionValidate"
            }, enable);

            // Enable up down controls
            txtWorkflow.Buttons[2].Enabled = txtWorkflow.Buttons[3].Enabled = enable;
        }

        /// <summary>
        /// Scans the list items for the DisplayWorkflow with this id; returns null when none
        /// matches.
        /// </summary>
        private object Workflow(Guid workflowId)
        {
            return txtWorkflow.Items.Cast<object>().FirstOrDefault(lstItem =>
            {
                return lstItem is DisplayWorkflow displayWorkflow && workflowId == displayWorkflow.WorkflowId;
            });
        }

        /// <summary>
        /// Returns the first list item whose workflow is enabled, or null when there is none.
        /// </summary>
        private object FirstWorkflowEnabled()
        {
            return txtWorkflow.Items.Cast<object>().FirstOrDefault(lstItem =>
            {
                return lstItem is DisplayWorkflow displayWorkflow && displayWorkflow.Enabled;
            });
        }

        /// <summary>
        /// Drops the loaded definition and resets the panel controls. clearName also empties the
        /// list selection, and disablePanel, which defaults to true, also turns the panel items
        /// off.
        /// </summary>
        private void ClearWorkflow(bool clearName, bool disablePanel = true)
        {
            m_WorkflowDefinition = null;

            if (clearName)
            {
                lstWorkflows.EditValue = string.Empty;
            }

            if (disablePanel)
            {
                EnablePanel(false);
            }

            chkEnabled.Down = false;
            txtDescription.EditValue = string.Empty;
            chkLogEmail.Down = false;
            chkLogVrs.Down = false;
            lstActions.Nodes.Clear();
        }

        /// <summary>
        /// Write-only property that swaps the group icon and the button icons between the on and
        /// off images, at 16 pixels for the small icons and 32 for the large one.
        /// </summary>
        private bool EmailAlert
        {
            set
            {
                grpWorkflowsSettings.ImageOptions.Image = btnEmailAlert.ImageOptions.Image = (Image)(value ? Resources.ActionEmailAlert_16 : Resources.ActionEmailAlertOff_16);
                btnEmailAlert.ImageOptions.LargeImage = (Image)(value ? Resources.ActionEmailAlert_32 : Resources.ActionEmailAlertOff_32);
            }
        }

        /// <summary>
        /// Loads a definition into the view. It resets the controls, copies the workflow settings
        /// into them, pads branch data in edit mode, then rebuilds the tree.
        /// </summary>
        private void ShowWorkflow(WorkflowDefinition workflowDefinition)
        {
            // Fill new
            m_WorkflowDefinition = workflowDefinition;

            chkEnabled.Down = false;
            txtDescription.EditValue = string.Empty;
            chkLogEmail.Down = false;
            chkLogVrs.Down = false;
            lstActions.Nodes.Clear();

            var workflow = m_WorkflowDefinition;
            // A non-empty test folder is remembered in the app settings under this workflow's id.
            if (!string.IsNullOrEmpty(workflow.TestFolder))
            {
                m_AppSettings.TestFolder(workflow.WorkflowId, workflow.TestFolder);
            }

            chkEnabled.Down = workflow.Enabled;
            txtDescription.EditValue = workflow.Description;
            // Actions[0] must be EmailAlertSettings; any other type throws InvalidCastException,
            // which the selection handler catches and shows.
            EmailAlert = ((EmailAlertSettings)workflow.Actions[0]).Enabled;
            chkLogEmail.Down = workflow.LogEmail;
            chkLogVrs.Down = workflow.LogVrs;
            // Edit mode is off only when both Ctrl and Shift are held while loading; the
            // definition is then shown without padding or BeforeEditing.
            m_EditMode = !KeyBoard.IsControlKeyDown() || !KeyBoard.IsShiftKeyDown();
            // Computed from the actions as loaded, before BeforeEditing replaces them.
            m_PublishedHasMultipleSeparators = WorkflowActions.HasMultipleSeparators(m_WorkflowDefinition.Actions);

            if (m_EditMode)
            {
                foreach (var actionSettings in m_WorkflowDefinition.Actions)
                {
                    // NextActionOffsets is padded with empty arrays until it has one entry per
                    // label. For example, 3 labels with 1 offset array get two empty arrays,
                    // giving a length of 3. An empty array later means no next action.
                    if (actionSettings.NextActionLabels.Length > actionSettings.NextActionOffsets.Length)
                    {
                        var nextActionOffsets = actionSettings.NextActionOffsets.ToList();

                        for (var i = actionSettings.NextActionOffsets.Length; i < actionSettings.NextActionLabels.Length; i++)
                        {
                            nextActionOffsets.Add(Array.Empty<int>());
                        }

                        actionSettings.NextActionOffsets = nextActionOffsets.ToArray();
                    }
                }

                m_WorkflowDefinition.Actions = BeforeEditing(m_WorkflowDefinition.Actions);
            }

            ShowWorkflow();
        }

        /// <summary>
        /// Rebuilds the actions tree from m_WorkflowDefinition under a wait cursor. Node creation
        /// is batched between BeginUnboundLoad and EndUnboundLoad.
        /// </summary>
        private void ShowWorkflow()
        {
            using (new WaitCursor(this))
            {
                var actions = m_WorkflowDefinition.Actions;

                lstActions.Nodes.Clear();
                lstActions.BeginUnboundLoad();

                // Starts at 1 because action 0 holds the email alert settings, which are shown
                // through the EmailAlert icons rather than as a tree row.
                for (var actionIndex = 1; actionIndex < actions.Length; actionIndex++)
                {
                    var action = actions[actionIndex];
                    var actionNode = AppendNewAction(action, actionIndex);

                    // Slot 0 holds the error branch, and each of its offsets must lead back to
                    // index 0. For action 3, an offset of -3 is accepted and -2 triggers the
                    // warning.
                    foreach (var offset in action.NextActionOffsets[0])
                    {
                        if (actionIndex + offset != 0)
                        {
                            XtraMessageBox.Show(this, "The error action of " + action.Label + " is invalid", Text);
                        }
                    }
                    RefreshChildActions(actions, actionIndex, actionNode, action.NextActionOffsets);
                }

                UpdateColors();

                lstActions.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Rebuilds the branch display of one action node. Children are copied to a list before
        /// removal, so the node collection is not changed while it is being enumerated.
        /// </summary>
        private void RefreshChildActions(IActionSettings[] actions, int actionIndex, TreeListNode actionNode, int[][] nextActionOffsets)
        {
            var childActionNodes = new List<TreeListNode>();

            foreach (TreeListNode childNode in actionNode.Nodes)
            {
                childActionNodes.Add(childNode);
            }

            foreach (var childActionNode in childActionNodes)
            {
                actionNode.Nodes.Remove(childActionNode);
            }

            // With exactly two slots, the error branch and one next branch, the next action is
            // shown on the action's own row with no condition and no child rows.
            if (2 == nextActionOffsets.Length)
            {
                // The target is actionIndex plus the slot's first offset. For example, action 4
                // with slot {2} gives 6, described as "6 " plus that action's label. An empty slot
                // gives -1 and a blank description.
                var nextActionIndex = 0 == nextActionOffsets[1].Length ? -1 : actionIndex + nextActionOffsets[1][0];
                var nextActionDescription = 0 == nextActionOffsets[1].Length ? "" : Convert.ToString(nextActionIndex) + " " + actions[nextActionIndex].Label;

                actionNode[colNextAction] = nextActionDescription.Trim();
                actionNode[colCondition] = "";

                UpdateNextActionDescription(actionNode, nextActionIndex);
            }
            else
            {
                // With more slots, each slot from 1 onward becomes a child row carrying its
                // condition label, and the parent row shows "..." as its condition.
                for (var nextActionOffsetsIndex = 1; nextActionOffsetsIndex < nextActionOffsets.Length; nextActionOffsetsIndex++)
                {
                    var nextActionIndex = 0 == nextActionOffsets[nextActionOffsetsIndex].Length ? -1 : actionIndex + nextActionOffsets[nextActionOffsetsIndex][0];
                    var nextActionDescription = 0 == nextActionOffsets[nextActionOffsetsIndex].Length ? "" : Convert.ToString(nextActionIndex) + " " + actions[nextActionIndex].Label;

                    actionNode[colCondition] = "...";

                    var label = actions[actionIndex].NextActionLabels[nextActionOffsetsIndex];

                    // Labels starting with '*' are hidden; holding Ctrl and Shift strips the star
                    // so those branches are shown as well.
                    if (KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown() && !string.IsNullOrEmpty(label) && '*' == label[0])
                    {
                        label = label.Substring(1);
                    }

                    if (!string.IsNullOrEmpty(label) && '*' != label[0])
                    {
                        var childActionNode = lstActions.AppendNode(new object[0], actionNode);

                        // The two tabs indent the condition text under its parent row.
                        childActionNode[colCondition] = "\t\t" + label;
                        childActionNode[colNextAction] = nextActionDescription.Trim();
                        // Records which branch slot this child row stands for.
                        childActionNode[colNextActionIndex] = nextActionOffsetsIndex;

                        UpdateNextActionDescription(childActionNode, nextActionIndex);
                    }
                }
            }
        }
        #endregion
    }
}
