/*
 * Handles the editing side of the workflows main view. It covers finishing a publish, deleting a
 * workflow on the server behind a WaitDialog, the new, rename and search popups for workflows, and
 * changes to the action list: duplicate, move, edit, delete and insert. Action edits replace
 * m_WorkflowDefinition.Actions through WorkflowDefinition static helpers, then redraw the
 * lstActions tree and call EnablePublish so the change can be published. Top-level tree node i
 * shows action number i + 1, because slot 0 of Actions holds the email alert settings. m_EditMode
 * gates reordering, and m_ImportHasChanged records import edits made while the workflow is
 * enabled.
 */
namespace EvlaNia.Controls.MainView
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data;
    using System.Drawing;
    using System.Security;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Timers;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Localization;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Columns;
    using RaltaVik;
    using RaltaVik.Extensions;
    using EvlaNia;
    using EvlaNia.Actions;
    using EvlaNia.WorkflowService;
    using EvlaNia.MetaServer;
    using EvlaNia.Actions.EmailAlert;
    using EvlaNia.Actions.OnHoldAction;
    using EvlaNia.Actions.ApplySeparation;
    using EvlaNia.Actions.SeparateAndClassify;
    using EvlaNia.Actions.Separate;
    using EvlaNia.Actions.Organize;
    using EvlaNia.Dialogs;

    /// <summary>
    /// Represents the workflows main view.
    /// </summary>
    /// <seealso cref="EvlaNia.Controls.MainView.ITabControl" />
    public partial class WorkflowsControl : XtraUserControl, ITabControl
    {
        /// <summary>
        /// Completion handler after a publish. It reads the workflow and the temporary publishing
        /// file from the WaitDialog parameters, clears the publish state, reloads the panel when
        /// the published Enabled flag differs from the toggle, and finally removes the temporary
        /// file.
        /// </summary>
        private void WorkflowPublished(WaitDialog waitDialog)
        {
            // The keys "Workflow" and "PublishingFileName" must have been put in the dialog
            // parameters by the caller that started the publish; a missing key throws here.
            IDictionary<string, object> parameters = waitDialog.Parameters;
            DisplayWorkflow workflow = (DisplayWorkflow)parameters["Workflow"];
            string publishingFileName = (string)parameters["PublishingFileName"];

            // Publishing is done, so the button is disabled and the pending import change is
            // cleared in one assignment.
            btnPublish.Enabled = m_ImportHasChanged = false;

            // A mismatch means the list shown no longer reflects the published Enabled state, so
            // the panel is rebuilt.
            if (workflow.Enabled != chkEnabled.Down)
            {
                // Raised around RefreshPanel so the selection changes made by the rebuild are not
                // treated as user selection; it is reset right after.
                m_DoNotHandleIndexChangedEvent = true;
                DisplayWorkflow currentWorkflow = lstWorkflows.EditValue as DisplayWorkflow;
                // Remembers the selected workflow so RefreshPanel can select it again; Guid.Empty
                // is stored when nothing is selected.
                m_SelectedWorkflow = currentWorkflow?.WorkflowId ?? Guid.Empty;
                RefreshPanel();
                m_DoNotHandleIndexChangedEvent = false;
            }

            waitDialog.Progress("The workflow has been successfully published.");

            // Runs only when every earlier step succeeded, so a failure above leaves the file on
            // disk.
            Utilities.DeleteFile(publishingFileName);
        }

        /// <summary>
        /// Asks the server to pause all importers; the message is passed along for the server to
        /// show while importing is paused.
        /// </summary>
        private void PauseImporters(WaitDialog dialog)
        {
            dialog.Progress("Waiting for importers to pause...");
            Server.PauseImport(ServerUrl, true, "Please wait for all importers to pause and re-publish the workflow.");
        }

        /// <summary>
        /// Restarts workflow queues.
        /// </summary>
        private void RestartQueues(WaitDialog waitDialog)
        {
            // Takes a fresh system status snapshot and restarts only the queues it reports as
            // stopped.
            IList<RemoteQueueStatus> statuses = Server.SystemStatus(ServerUrl, false).QueueStatuses;

            foreach (RemoteQueueStatus status in statuses)
            {
                // Do not start imports because they will be started at the end with ResetImportQueues.
                if (!status.Description.StartsWith("Import "))
                {
                    // Queues in any other state are left alone.
                    if ((int) QueueStatus.Stopped == status.Status)
                    {
                        // A failure on one queue is swallowed so the remaining queues are still
                        // tried.
                        try
                        {
                            // Start the queue.
                            Server.RestartQueue(ServerUrl, status.Id);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edit the workflow document fields.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void btnWorkflowsFields_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog edits a copy, so m_WorkflowDefinition.Fields is replaced only when the
            // user confirms with OK.
            Fields fields = new Fields(m_WorkflowDefinition.Fields);

            using (WorkflowFieldsDialog dialog = new WorkflowFieldsDialog(m_AppSettings, fields))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    m_WorkflowDefinition.Fields = fields.AllFields;
                    EnablePublish();
                }
            }
        }

        /// <summary>
        /// Displays the workflow graph.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void btnWorkflowsActionGraph_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In edit mode the actions go through BeforeGraph before being saved as a graph;
            // otherwise the stored actions are drawn as they are. The returned file is then shown
            // in the graph dialog.
            string graphFileName = WorkflowDefinition.SaveAsGraph(m_EditMode ? BeforeGraph(m_WorkflowDefinition.Actions) : m_WorkflowDefinition.Actions, m_EditMode, m_AppSettings.ModuleLabel, m_WorkflowDefinition.Name);

            new WorkflowGraphDialog(m_AppSettings, graphFileName).ShowDialog();
        }

        /// <summary>
        /// Handles the ButtonClick event of the txtWorkflow control.
        /// Creates, renames or deletes a workflow.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> instance containing the event data.</param>
        private void txtWorkflow_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Buttons 1, 2 and 3 of the editor map to new, rename and delete; any other index,
            // including 0, does nothing.
            switch (e.Button.Index)
            {
                case 1:
                    NewWorkflow();
                    break;

                case 2:
                    RenameWorkflow();
                    break;

                case 3:
                    DeleteWorkflow();
                    break;
            }
        }

        /// <summary>
        /// Queries the popup.
        /// Shows the popup with the list of workflows.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txtWorkflow_QueryPopUp(object sender, CancelEventArgs e)
        {
            // When a search popup exists, the editor's own dropdown is cancelled and the search
            // popup opens with empty search text instead.
            if (null != m_SearchPopup)
            {
                // Cancel the popup.
                e.Cancel = true;
                SearchWorkflow(sender as Control, string.Empty);
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the txtWorkflow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtWorkflow_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A printable key opens the search popup seeded with that character; control keys such
            // as Backspace still reach the editor.
            if (null != m_SearchPopup && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                SearchWorkflow(sender as Control, e.KeyChar.ToString());
            }
        }

        /// <summary>
        /// Does nothing when m_SearchPopup is null. Otherwise it offers every item of the workflow
        /// editor, the initial text and the current workflow id (Guid.Empty if none), and selects
        /// the chosen workflow only when Workflow finds it by id.
        /// </summary>
        private void SearchWorkflow(Control anchor, string initialText)
        {
            m_SearchPopup?.Show(anchor, txtWorkflow.Items.Cast<object>(), initialText, (lstWorkflows.EditValue as DisplayWorkflow)?.WorkflowId ?? Guid.Empty, workflow =>
            {
                if (Workflow(workflow.WorkflowId) != null)
                {
                    lstWorkflows.EditValue = workflow;
                }
            });
        }

        /// <summary>
        /// Creates a new workflow.
        /// </summary>
        private void NewWorkflow()
        {
            // Pending changes are dealt with before the dialog opens, so switching to the new
            // workflow does not drop them.
            EnsurePublished();

            // The existing items are passed in, presumably so the dialog can check the new name
            // against them.
            using (WorkflowNewDialog dialog = new WorkflowNewDialog(m_AppSettings, ServerUrl, txtWorkflow.Items))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // The new id is stored first so that RefreshPanel selects the created
                    // workflow.
                    m_SelectedWorkflow = dialog.NewWorkflowId;
                    RefreshPanel();
                }
            }
        }

        /// <summary>
        /// Renames workflow.
        /// </summary>
        private void RenameWorkflow()
        {
            // Nothing happens when no workflow is selected.
            DisplayWorkflow workflow = lstWorkflows.EditValue as DisplayWorkflow;

            if (null != workflow)
            {
                EnsurePublished();
                // The dialog works on a copy rather than on the item held by the list; the copy
                // also keeps the name used at the start of the message.
                workflow = workflow.DeepCopy();

                using (WorkflowRenameDialog dialog = new WorkflowRenameDialog(m_AppSettings, ServerUrl, workflow, txtWorkflow.Items))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        RefreshPanel();
                        // The new name is read from m_WorkflowDefinition, which RefreshPanel has
                        // just reloaded.
                        XtraMessageBox.Show(this, "Workflow '" + workflow.Name + "' has been successfully renamed to '" + m_WorkflowDefinition.Name + "'.", Text);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes workflow.
        /// </summary>
        private void DeleteWorkflow()
        {
            // Pending changes are dealt with before asking, even when the user then answers No.
            EnsurePublished();

            // Requires a loaded definition and an explicit Yes; otherwise nothing is deleted.
            if ((null != m_WorkflowDefinition) && (DialogResult.Yes == XtraMessageBox.Show("Do you really want to permanently delete workflow '" + m_WorkflowDefinition.Name + "'?", Text, MessageBoxButtons.YesNo)))
            {
                // Repaints the control so the area under the closed message box is drawn before
                // the wait dialog opens.
                Update();

                try
                {
                    string workflowName = m_WorkflowDefinition.Name;

                    Dictionary<string, object> parameters = new Dictionary<string, object>
                    {
                        { "WorkflowName", workflowName },
                    };

                    // The WaitDialog runs DeleteWorkflow(WaitDialog) as the work and
                    // WorkflowDeleted as the completion handler, both reading the same parameters.
                    using (WaitDialog waitDialog = new WaitDialog(m_AppSettings, "Deleting Workflow", DeleteWorkflow, WorkflowDeleted, parameters))
                    {
                        // Abort means the work failed; its exception is rethrown so the catch
                        // below reports it like any other error.
                        if (DialogResult.Abort == waitDialog.ShowDialog())
                        {
                            throw waitDialog.Exception;
                        }
                    }

                    // Reached only after a successful delete; it reloads the list without the
                    // removed workflow.
                    RefreshPanel();
                }
                catch (Exception exception)
                {
                    // The message reads the name from m_WorkflowDefinition, so it names whatever
                    // definition is loaded when the error is shown.
                    exception.Show("Unable to delete workflow '" + m_WorkflowDefinition.Name + "'.\r\n\r\n", Text);
                }
            }
        }

        /// <summary>
        /// Deletes selected document workflow.
        /// </summary>
        /// <param name="waitDialog">The wait dialog.</param>
        private void DeleteWorkflow(WaitDialog waitDialog)
        {
            // Importers are paused only for an enabled workflow. The finally block below resumes
            // them in every case, whether or not they were paused.
            if (m_WorkflowDefinition.Enabled)
            {
                PauseImporters(waitDialog);
            }

            try
            {
                // Delete workflow.
                waitDialog.Progress("Deleting workflow...");
                // The workflow, then its master forms, then its documents are removed in that
                // order. A throw at any step skips the later ones but still resumes the importers.
                Server.DeleteWorkflow(ServerUrl, m_WorkflowDefinition.WorkflowId);

                Server.DeleteMasterForms(ServerUrl, m_WorkflowDefinition.WorkflowId);

                // Uses the default arguments: every document, whatever its timestamp, is deleted
                // in batches.
                ProcessDocuments(m_WorkflowDefinition.WorkflowId, waitDialog);
            }
            finally
            {
                waitDialog.Progress("Resuming importers...");
                Server.PauseImport(ServerUrl, false, null);
            }
        }

        /// <summary>
        /// Workflows deleted.
        /// </summary>
        /// <param name="waitDialog">The wait dialog.</param>
        private void WorkflowDeleted(WaitDialog waitDialog)
        {
            // An empty string clears the selection in the workflow list.
            lstWorkflows.EditValue = string.Empty;
            waitDialog.Progress("The workflow has been successfully deleted.");
        }

        /// <summary>
        /// Asks the server to process a workflow's documents in batches until it reports nothing
        /// left, and shows a running count. keepTimeStamp defaults to DateTime.MaxValue, and delete
        /// chooses between deleting and the server's other processing mode.
        /// </summary>
        private void ProcessDocuments(Guid workflowId, WaitDialog waitDialog, DateTime? keepTimeStamp = null, bool delete = true)
        {
            // -1 marks that no batch has been counted yet, so the first reply sets both totals
            // directly.
            int todoTotal = -1;
            int doneTotal = 0;
            // The first batch is increment + 10: 110 documents when deleting, 30 otherwise.
            int increment = delete ? 100 : 20;

            while (true)
            {
                // The batch size tops doneTotal up toward the next multiple of increment. For
                // example, after 110 deletions with increment 90: 90 + 10 - (110 % 90) = 80, which
                // brings doneTotal to 190.
                int todo = Server.ProcessDocuments(
                    ServerUrl,
                    workflowId,
                    keepTimeStamp ?? DateTime.MaxValue,
                    delete,
                    increment + 10 - (doneTotal % increment),
                    out int done
                );

                // Stops when the server processed nothing or at least as many as it reported to
                // do. The final batch is therefore never reported in the progress text.
                if (todo <= done || done == 0)
                {
                    break;
                }

                if (-1 == todoTotal)
                {
                    todoTotal = todo;
                    doneTotal = done;
                }
                else
                {
                    todoTotal = doneTotal + todo;
                    doneTotal += done;
                }

                waitDialog.Progress($"{doneTotal} documents of {todoTotal} have been processed");

                // Later batches use increment 90 when deleting, or 10 otherwise, instead of the
                // first-call 100 or 20.
                increment = delete ? 90 : 10;
            }
        }

        /// <summary>
        /// Setups the selected workflow email alert.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void btnWorkflowsEmailAlert_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Slot 0 of Actions is taken as the email alert settings; the cast below relies on it
            // being EmailAlertSettings.
            IActionSettings settings = m_WorkflowDefinition.Actions[0];

            if (null != settings)
            {
                // An empty action number is passed for this slot. The import-derived values
                // (passwords, fit type, page size and JPEG quality) come from the helpers below,
                // and Setup returns true when the user confirmed.
                if (settings.Setup(m_AppSettings, ParentForm?.Owner, "", ServerInfo, GroupNames(), m_WorkflowDefinition.WorkflowId, m_WorkflowDefinition.Name, Passwords(m_WorkflowDefinition.Actions), FitTypes(m_WorkflowDefinition.Actions), PageSize(m_WorkflowDefinition.Actions), JpegQuality(m_WorkflowDefinition.Actions), new Fields(m_WorkflowDefinition.Fields), chkLogEmail.Down))
                {
                    // The view's EmailAlert flag follows the confirmed settings before the change
                    // is marked for publishing.
                    EmailAlert = ((EmailAlertSettings)settings).Enabled;
                    EnablePublish();
                }
            }
        }

        /// <summary>
        /// Get the passwords of import actions
        /// </summary>
        /// <param name="actions">The actions</param>
        private static string[] Passwords(IActionSettings[] actions)
        {
            // Collects the passwords of every import action in action order; duplicates are kept,
            // and no import actions gives an empty array.
            List<string> passwords = new List<string>();

            foreach (IImportActionSettings importSettings in actions.OfType<IImportActionSettings>())
            {
                passwords.AddRange(importSettings.Passwords);
            }

            return passwords.ToArray();
        }

        /// <summary>
        /// Get the fit types of import actions
        /// </summary>
        /// <param name="actions">The actions</param>
        private static int FitTypes(IActionSettings[] actions)
        {
            // Takes the fit types of the first import action, or 0 when there is none; later
            // import actions are ignored.
            return actions.OfType<IImportActionSettings>().Select(importSettings => importSettings.ImportPageSetupSettings.ImageFitTypes).FirstOrDefault();
        }

        /// <summary>
        /// Get the Page Size of import actions
        /// </summary>
        /// <param name="actions">The actions</param>
        private static string PageSize(IActionSettings[] actions)
        {
            // Returns the page size of the first import action only, even if it is empty.
            foreach (IImportActionSettings importSettings in actions.OfType<IImportActionSettings>())
            {
                return importSettings.ImportPageSetupSettings.ImagePageSize;
            }

            // Empty string when the workflow has no import action.
            return string.Empty;
        }

        /// <summary>
        /// Get the JPEG Quality of import actions
        /// </summary>
        /// <param name="actions">The actions</param>
        private static int JpegQuality(IActionSettings[] actions)
        {
            // Unlike the page size, this skips import actions whose quality is 0 and returns the
            // first non-zero value.
            foreach (IImportActionSettings importSettings in actions.OfType<IImportActionSettings>())
            {
                if (importSettings.ImportPageSetupSettings.ImageJpegQuality != 0)
                {
                    return importSettings.ImportPageSetupSettings.ImageJpegQuality;
                }
            }

            // 70 is used when no import action sets a non-zero quality.
            return 70;
        }

        /// <summary>
        /// Duplicate selected action.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void btnWorkflowsActionDuplicate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // If the focused row is a child row with no action, the duplicate is made of its
            // parent action.
            if (lstActions.FocusedNode != null)
            {
                TreeListNode node = lstActions.FocusedNode;
                IActionSettings settings = (IActionSettings)node[colAction];

                if ((settings == null) && (node.ParentNode != null))
                {
                    node = node.ParentNode;
                    settings = (IActionSettings)node[colAction];
                }

                if (settings != null)
                {
                    // On-hold actions are never duplicated; the user is told instead.
                    if (settings is OnHoldActionSettings)
                    {
                        XtraMessageBox.Show(this, "It's not allowed to duplicate this action.", Text);
                    }
                    else
                    {
                        // The copy is independent of the original, and an action that carries an
                        // instance id gets a new one so the two are distinct.
                        settings = settings.DeepCopy();

                        if (settings is IInstanceIdActionSettings instanceIdSettings)
                        {
                            instanceIdSettings.InstanceId = Guid.NewGuid();
                        }

                        // Every next-action list from index 1 on is emptied, so the copy starts
                        // with no outgoing links; index 0 is kept.
                        for (int nextActionNumber = 1; nextActionNumber < settings.NextActionOffsets.Length; nextActionNumber++)
                        {
                            settings.NextActionOffsets[nextActionNumber] = new int[0];
                        }

                        // duplicate = true sends the copy through InsertDuplicateAction, after the
                        // focused action.
                        InsertAction(settings, true);
                    }
                }
            }
        }

        /// <summary>
        /// Move selected action up.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void btnWorkflowsActionMoveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moving works only in edit mode.
            if (m_EditMode && lstActions.FocusedNode != null)
            {
                TreeListNode node = lstActions.FocusedNode;
                TreeListNode previousNode = node.PrevNode;

                if (previousNode != null)
                {
                    // The action number minus one is the focused row's index. For example, action
                    // 3 sits at index 2.
                    int number = (int)node[colNumber] - 1;

                    if (SwapNodes(previousNode, node))
                    {
                        // After the swap the moved action occupies index number - 1; in the
                        // example, action 3 becomes action 2 at index 1.
                        lstActions.FocusedNode = lstActions.Nodes[number - 1];
                        UpdateColors();
                    }
                }
            }
        }

        /// <summary>
        /// Move selected action down.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void btnWorkflowsActionMoveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_EditMode && lstActions.FocusedNode != null)
            {
                TreeListNode node = lstActions.FocusedNode;
                TreeListNode nextNode = node.NextNode;

                if (nextNode != null)
                {
                    int number = (int)node[colNumber] - 1;

                    if (SwapNodes(node, nextNode))
                    {
                        // The moved action lands one row lower; in the example, index 3.
                        lstActions.FocusedNode = lstActions.Nodes[number + 1];
                        UpdateColors();
                    }
                }
            }
        }

        /// <summary>
        /// Swaps selected action up and down.
        /// </summary>
        /// <param name="upNode">Up node.</param>
        /// <param name="downNode">Down node.</param>
        private bool SwapNodes(TreeListNode upNode, TreeListNode downNode)
        {
            // Swaps two adjacent actions in the definition, then rewrites the tree in place rather
            // than rebuilding it. Returns false without changing anything when the swap is
            // refused.
            IActionSettings upSettings = (IActionSettings)upNode[colAction];
            IActionSettings downSettings = (IActionSettings)downNode[colAction];

            // Gross validation.
            if ((upSettings is IImportActionSettings) && !(downSettings is IImportActionSettings))
            {
                return false;
            }

            if ((upSettings is OnHoldActionSettings) || (downSettings is OnHoldActionSettings))
            {
                return false;
            }

            // Logical swapping
            int downNumber = (int)downNode[colNumber];
            // The swap is done as moving the lower action up one place.
            m_WorkflowDefinition.Actions = WorkflowDefinition.MoveActionUp(m_WorkflowDefinition.Actions, downNumber);

            // Graphical swapping.
            IActionSettings[] orderedActions = m_WorkflowDefinition.Actions;

            // Every top-level row is rewritten from the reordered array. Slot 0 is skipped because
            // it is not shown as a row.
            for (int actionNumber = 1; actionNumber < orderedActions.Length; actionNumber++)
            {
                IActionSettings action = orderedActions[actionNumber];

                UpdateAction(lstActions.Nodes[actionNumber - 1], action, actionNumber);
            }

            // The child rows of both swapped positions (indexes downNumber - 2 and downNumber - 1)
            // are cleared and rebuilt from their new next-action offsets.
            DeleteChildNodes(lstActions.Nodes[downNumber - 1 - 1]);
            DeleteChildNodes(lstActions.Nodes[downNumber - 1]);

            RefreshChildActions(orderedActions, downNumber - 1, upNode, orderedActions[downNumber - 1].NextActionOffsets);
            RefreshChildActions(orderedActions, downNumber, downNode, orderedActions[downNumber].NextActionOffsets);

            // Next Action cells hold "number label". For example, with downNumber 4, "3 Scan"
            // becomes "4 Scan" and "4 Export" becomes "3 Export".
            string upActionLabel = (downNumber - 1) + " " + upSettings.Label.Trim();
            string downActionLabel = downNumber + " " + upSettings.Label.Trim();
            string upDownActionLabel = downNumber + " " + downSettings.Label.Trim();
            string downUpActionLabel = (downNumber - 1) + " " + downSettings.Label.Trim();

            foreach (TreeListNode node in lstActions.GetNodeList())
            {
                // else-if changes each cell at most once, so a cell just renamed is not swapped
                // back.
                if (upActionLabel == node[colNextAction] as string)
                {
                    node[colNextAction] = downActionLabel;
                }
                else if (upDownActionLabel == node[colNextAction] as string)
                {
                    node[colNextAction] = downUpActionLabel;
                }
            }

            EnablePublish();

            return true;
        }

        /// <summary>
        /// Deletes the first child until none are left, which avoids walking a collection that
        /// shrinks.
        /// </summary>
        private void DeleteChildNodes(TreeListNode node)
        {
            while (0 < node.Nodes.Count)
            {
                node.TreeList.DeleteNode(node.Nodes[0]);
            }
        }

        /// <summary>
        /// Edit selected action.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void btnWorkflowsActionEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (lstActions.FocusedNode != null)
            {
                TreeListNode node = lstActions.FocusedNode;
                IActionSettings settings = (IActionSettings)node[colAction];

                // As with duplicate, a focused child row edits its parent action.
                if ((settings == null) && (node.ParentNode != null))
                {
                    node = node.ParentNode;
                    settings = (IActionSettings)node[colAction];
                }

                if (settings != null)
                {
                    int actionNumber = (int)node[colNumber];

                    // Setup may load data first; the wait cursor covers that time.
                    Cursor.Current = Cursors.WaitCursor;

                    Fields fields = new Fields(m_WorkflowDefinition.Fields);

                    // The dialog edits a copy of the fields; the definition gets them only when
                    // Setup returns true.
                    if (settings.Setup(m_AppSettings, ParentForm?.Owner, Convert.ToString(actionNumber), ServerInfo, GroupNames(), m_WorkflowDefinition.WorkflowId, m_WorkflowDefinition.Name, Passwords(m_WorkflowDefinition.Actions), FitTypes(m_WorkflowDefinition.Actions), PageSize(m_WorkflowDefinition.Actions), JpegQuality(m_WorkflowDefinition.Actions), fields, chkLogEmail.Down))
                    {
                        m_WorkflowDefinition.Fields = fields.AllFields;

                        // Refresh previous children node descriptions. (SPECIAL).
                        if (settings is IDescActionSettings descActionSettings)
                        {
                            // Rows whose Next Action cell reads "number label" (trimmed as a
                            // whole) point at this action, so their description cell picks up the
                            // new text.
                            string nextActionLabel = (Convert.ToString(actionNumber) + " " + descActionSettings.Label).Trim();

                            foreach (TreeListNode actionNode in lstActions.GetNodeList().Where(actionNode => nextActionLabel == actionNode[colNextAction] as string))
                            {
                                actionNode[colNextActionDescription] = descActionSettings.Description;
                            }
                        }

                        // Refresh this children nodes.
                        RefreshChildActions(m_WorkflowDefinition.Actions, actionNumber, node, settings.NextActionOffsets);
                        EnablePublish();

                        // An import change on an enabled workflow is remembered in
                        // m_ImportHasChanged.
                        if (chkEnabled.Down && settings is IImportActionSettings)
                        {
                            m_ImportHasChanged = true;
                        }

                        UpdateAction(node, settings, actionNumber);

                        // Refresh this node Next Action column.
                        IActionSettings[] orderedActions = m_WorkflowDefinition.Actions;

                        // j walks NextActionLabels from 1 and i walks child rows. Labels that are
                        // empty or start with '*' are skipped, and each other label fills the next
                        // child's Condition cell after two tabs, in order, until every child row
                        // is labelled.
                        for (int j = 1, i = 0; i < node.Nodes.Count; j++)
                        {
                            string nextActionLabel = orderedActions[actionNumber].NextActionLabels[j];

                            if (0 < nextActionLabel.Length && '*' != nextActionLabel[0])
                            {
                                node.Nodes[i][colCondition] = "\t\t" + nextActionLabel;
                                i++;
                            }
                        }

                        UpdateColors();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes selected action.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void btnWorkflowsActionDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A focused child row deletes its parent action; on-hold actions cannot be deleted.
            if (lstActions.FocusedNode != null)
            {
                TreeListNode node = lstActions.FocusedNode;
                IActionSettings settings = (IActionSettings)node[colAction];

                if ((settings == null) && (node.ParentNode != null))
                {
                    node = node.ParentNode;
                    settings = (IActionSettings)node[colAction];
                }

                if (settings != null)
                {
                    if (settings is OnHoldActionSettings)
                    {
                        XtraMessageBox.Show(this, "It's not allowed to delete this action.", Text);
                    }
                    else
                    {
                        try
                        {
                            // The number is read before deletion. Afterwards the action that
                            // followed moves into this slot.
                            int actionNumber = (int)node[colNumber];
                            m_WorkflowDefinition.Actions = WorkflowDefinition.DeleteAction(m_WorkflowDefinition.Actions, settings);

                            if (settings is SeparateAndClassifySettings || settings is SeparateDocumentSettings || settings is OrganizeSettings)
                            {
                                // After a separate, classify or organize action is removed, an
                                // ApplySeparation that followed it now sits at the same number and
                                // is removed too. For example, deleting Organize at 5 moves the
                                // ApplySeparation from 6 to 5.
                                if (m_WorkflowDefinition.Actions[actionNumber] is ApplySeparationSettings)
                                {
                                    m_WorkflowDefinition.Actions = WorkflowDefinition.DeleteAction(m_WorkflowDefinition.Actions, m_WorkflowDefinition.Actions[actionNumber]);
                                }
                            }

                            // Once no separation-type action is left, the on-hold action, if
                            // present, is removed as well.
                            if (!m_WorkflowDefinition.Actions.Any(action => (action is ApplySeparationSettings || action is SeparateAndClassifySettings || action is SeparateDocumentSettings || action is OrganizeSettings)))
                            {
                                IActionSettings onHoldAction = m_WorkflowDefinition.Actions.FirstOrDefault(action => action is OnHoldActionSettings);

                                if (onHoldAction != null)
                                {
                                    m_WorkflowDefinition.Actions = WorkflowDefinition.DeleteAction(m_WorkflowDefinition.Actions, onHoldAction);
                                }
                            }

                            // The tree is rebuilt from the updated definition before focus is
                            // restored.
                            ShowWorkflow();
                            EnablePublish();

                            if (chkEnabled.Down && settings is IImportActionSettings)
                            {
                                m_ImportHasChanged = true;
                            }

                            // Focus goes to the row now holding the deleted number, or to the last
                            // row if that number is past the end, or to none when the list is
                            // empty. For example, deleting action 3 of 5 focuses index 2, the
                            // former action 4.
                            actionNumber--;
                            lstActions.FocusedNode = (actionNumber < lstActions.Nodes.Count)
                                ? lstActions.Nodes[actionNumber]
                                : (0 < lstActions.Nodes.Count) ? lstActions.Nodes[lstActions.Nodes.Count - 1] : null;
                            UpdateColors();
                        }
                        catch (Exception exception)
                        {
                            exception.Show("Unable to delete action " + settings.Label + ".\r\n\r\n", Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the new action's setup dialog with an empty action number and inserts the action
        /// only when the user confirms; the fields edited in the dialog are saved first.
        /// </summary>
        private void AddAction(IActionSettings settings)
        {
            Cursor.Current = Cursors.WaitCursor;

            Fields fields = new Fields(m_WorkflowDefinition.Fields);

            if (settings.Setup(m_AppSettings, ParentForm?.Owner, "", ServerInfo, GroupNames(), m_WorkflowDefinition.WorkflowId, m_WorkflowDefinition.Name, Passwords(m_WorkflowDefinition.Actions), FitTypes(m_WorkflowDefinition.Actions), PageSize(m_WorkflowDefinition.Actions), JpegQuality(m_WorkflowDefinition.Actions), fields, chkLogEmail.Down))
            {
                m_WorkflowDefinition.Fields = fields.AllFields;

                InsertAction(settings);
            }
        }

        /// <summary>
        /// Inserts settings after the focused action, or at the end when nothing usable is focused.
        /// Then it adds the companion actions that separation-type actions need, rebuilds the tree
        /// and focuses the inserted action. Any exception is shown to the user, naming the action's
        /// label.
        /// </summary>
        private void InsertAction(IActionSettings settings, bool duplicate = false)
        {
            try
            {
                // Actions.Length is the next free number, because slot 0 holds the email alert.
                int actionNumber = m_WorkflowDefinition.Actions.Length;

                if (lstActions.FocusedNode != null)
                {
                    TreeListNode node = lstActions.FocusedNode;
                    IActionSettings destinationSettings = (IActionSettings)node[colAction];

                    if ((destinationSettings == null) && (node.ParentNode != null))
                    {
                        node = node.ParentNode;
                        destinationSettings = (IActionSettings)node[colAction];
                    }

                    if (destinationSettings != null)
                    {
                        // Places the new action right after the focused one (its number + 1).
                        actionNumber = 1 + (int)node[colNumber];
                    }
                }

                if (duplicate)
                {
                    // If it is a Duplicate, we keep the NextActionOffsets
                    m_WorkflowDefinition.Actions = WorkflowDefinition.InsertDuplicateAction(m_WorkflowDefinition.Actions, settings, ref actionNumber);
                }
                else
                {
                    // Adding a new not On Hold action, by behaviour we want to "chain" automatically the previous action with this new one
                    // so we first delete original NextActionOffsets, any number of next actions can be defined on the Configuration Dialog for the action
                    // When the action is not added, but inserted, and not at the bottom of the list of actions (or right above an on hold action)
                    // then the old behaviour was kept and the NextActionOffsets were preserved.
                    bool addButNotAtTheEnd = true;
                    // Appending at the end, or inserting just above a trailing on-hold action,
                    // counts as adding; any other position counts as a middle insert.
                    if (m_WorkflowDefinition.Actions.Length == actionNumber)
                    {
                        addButNotAtTheEnd = false;
                    }
                    else
                    {
                        if (m_WorkflowDefinition.Actions.Length - 1 == actionNumber && m_WorkflowDefinition.Actions[m_WorkflowDefinition.Actions.Length - 1] is OnHoldActionSettings)
                        {
                            addButNotAtTheEnd = false;
                        }
                    }

                    if (addButNotAtTheEnd)
                    {
                        // For a middle insert, next-action lists from index 1 on are emptied, as
                        // for a duplicate.
                        for (int nextActionNumber = 1; nextActionNumber < settings.NextActionOffsets.Length; nextActionNumber++)
                        {
                            settings.NextActionOffsets[nextActionNumber] = new int[0];
                        }
                    }
                    // actionNumber is passed by ref, so after this call it holds the position the
                    // helper actually used.
                    m_WorkflowDefinition.Actions = WorkflowDefinition.InsertAction(m_WorkflowDefinition.Actions, settings, ref actionNumber, addButNotAtTheEnd);

                    // Automatically adds Apply Separation if Organize is added
                    if (settings is OrganizeSettings)
                    {
                        // An Organize must be followed by ApplySeparation. When that is missing,
                        // one is inserted right after it and Organize's lists 2 and 3 are set to
                        // {1}.
                        if (actionNumber + 1 >= m_WorkflowDefinition.Actions.Length || !(m_WorkflowDefinition.Actions[actionNumber + 1] is ApplySeparationSettings))
                        {
                            int nextActionNumber = actionNumber + 1;
                            m_WorkflowDefinition.Actions = WorkflowDefinition.InsertAction(m_WorkflowDefinition.Actions, new ApplySeparationSettings()
                            {
                                NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { }, new int[] { } }
                            }, ref nextActionNumber, addButNotAtTheEnd);
                            settings.NextActionOffsets[2] = new int[] { 1 };
                            settings.NextActionOffsets[3] = new int[] { 1 };
                        }
                    }

                    if ((settings is SeparateAndClassifySettings) || (settings is SeparateDocumentSettings))
                    {
                        // A separate or classify action needs an Organize or ApplySeparation right
                        // after it. Otherwise an ApplySeparation is inserted there and list 1 is
                        // set to {1}.
                        if (actionNumber + 1 >= m_WorkflowDefinition.Actions.Length || !(m_WorkflowDefinition.Actions[actionNumber + 1] is OrganizeSettings || m_WorkflowDefinition.Actions[actionNumber + 1] is ApplySeparationSettings))
                        {
                            int nextActionNumber = actionNumber + 1;
                            m_WorkflowDefinition.Actions = WorkflowDefinition.InsertAction(m_WorkflowDefinition.Actions, new ApplySeparationSettings()
                            {
                                NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { }, new int[] { } }
                            }, ref nextActionNumber, addButNotAtTheEnd);
                            settings.NextActionOffsets[1] = new int[] { 1 };
                        }
                    }

                    if (settings is ApplySeparationSettings || settings is SeparateAndClassifySettings || settings is SeparateDocumentSettings || settings is OrganizeSettings)
                    {
                        // Any separation-type action needs an on-hold action in the workflow. If
                        // there is none, one is appended at the end as a plain add.
                        if (!m_WorkflowDefinition.Actions.Any(action => action is OnHoldActionSettings))
                        {
                            int nextActionNumber = m_WorkflowDefinition.Actions.Length;
                            m_WorkflowDefinition.Actions = WorkflowDefinition.InsertAction(m_WorkflowDefinition.Actions, new OnHoldActionSettings()
                            {
                                NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { } }
                            }, ref nextActionNumber, false);
                        }
                    }
                }
                ShowWorkflow();
                // actionNumber is the inserted action's final number, so its row is at index
                // actionNumber - 1.
                lstActions.FocusedNode = lstActions.Nodes[actionNumber - 1];
                EnablePublish();

                if (chkEnabled.Down && settings is IImportActionSettings)
                {
                    m_ImportHasChanged = true;
                }
            }
            catch (Exception exception)
            {
                exception.Show("Unable to insert action " + settings.Label + ".\r\n\r\n", Text);
            }
        }
    }
}
