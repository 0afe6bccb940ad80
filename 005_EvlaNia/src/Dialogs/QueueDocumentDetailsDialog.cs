/*
 * Shows the documents waiting at one action on a server in a DevExpress tree list, and lets the
 * user preview them or view their action history. A timer tick starts each load. It opens a
 * WaitCancelDialog that runs ListDocuments on a background worker. ListDocuments fetches document
 * IDs, reads each header and marshals AppendNode onto the UI thread, which adds per-workflow field
 * columns and one row per document. Each row's Tag holds a locked flag, which drives italic
 * styling and whether Preview and History are enabled. Window settings hold the document count,
 * filter, sort and system-column visibility; Load restores them and FormClosing writes them back
 * and serializes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Edit.Reserve;
using EvlaNia.Controls.MainView;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using EvlaNia.Text;
using EvlaNia.WorkflowService;

namespace EvlaNia.Dialogs
{
    public class QueueDocumentDetailsDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly WindowSettings m_WindowSettings;
        private readonly string m_ServerUrl;
        private readonly Guid m_ActionId;
        /// <summary>
        /// Group names passed in by the caller; GroupNames() appends them to the server's group
        /// names for reservation checks.
        /// </summary>
        private readonly string[] m_GroupNames;
        /// <summary>
        /// Names of the server's groups, fetched once in the constructor; a server failure there
        /// propagates out of the constructor.
        /// </summary>
        public readonly string[] m_MetaServerGroupNames;
        private readonly IProgramMode m_ProgramMode;
        /// <summary>
        /// Number of designer columns (five), captured before any workflow field column exists;
        /// loops over field columns start at this index because system columns carry no
        /// List&lt;Guid&gt; Tag.
        /// </summary>
        private readonly int m_SystemColumnCount;
        /// <summary>
        /// Workflow selection read from the main window's settings; it is passed to both ID queries
        /// in ListDocuments.
        /// </summary>
        private readonly SelectedWorkflows m_SelectedWorkflows;
        /// <summary>
        /// Header color of column 0 captured in Load, used to reset headers that are not the
        /// filtered column.
        /// </summary>
        private Color m_HeaderBackColor;

        private IContainer components;
        private SimpleButton btnCancel;
        private TreeList lstDocuments;
        private TreeListColumn colNumber;
        private TreeListColumn colDocument;
        private TreeListColumn colWorkflow;
        private TreeListColumn colReservedBy;
        private System.Windows.Forms.Timer timerLoad;
        private TreeListColumn colDocumentId;
        private LabelControl lblItems;
        private SimpleButton btnRefresh;
        private LabelControl txtSelected;
        private SimpleButton btnSystemColumns;
        private SimpleButton btnPreview;
        private SpinEdit txtItems;
        private SimpleButton btnHistory;

        public QueueDocumentDetailsDialog(AppSettings appSettings, string serverUrl, Guid actionId, string actionLabel, string[] groupNames, IProgramMode programMode)
        {
            InitializeComponent();
            Opacity = 0;
            Text += " - " + actionLabel;

            m_AppSettings = appSettings;
            m_ServerUrl = serverUrl;
            m_ActionId = actionId;
            m_GroupNames = groupNames;
            // Synchronous server call while the dialog is being built.
            m_MetaServerGroupNames = MetaServer.Server.MetaServerGroups(m_ServerUrl).Groups.Select(group => group.Name).ToArray();
            m_ProgramMode = programMode;
            // Must follow InitializeComponent so it counts only the designer columns.
            m_SystemColumnCount = lstDocuments.Columns.Count;

            m_WindowSettings = m_AppSettings.WindowSettings(Name);
            // The spin editor accepts 250 to 10000, so a stored value outside that range is
            // limited by the editor.
            txtItems.Value = m_WindowSettings.ReadInt32("DocumentCount", 250);

            // The stored filter may name workflow field columns that do not exist yet; AppendNode
            // reapplies it after adding each column.
            lstDocuments.ActiveFilterString = m_WindowSettings.ReadString("DocumentsLayout", "");
            lstDocuments.Columns.ColumnByName("colWorkflow").Visible = m_WindowSettings.ReadBoolean("ShowWorkflow", true);
            // The "ShowDateCreated" key controls the document ID column, which displays the
            // creation timestamp.
            lstDocuments.Columns.ColumnByName("colDocumentId").Visible = m_WindowSettings.ReadBoolean("ShowDateCreated", true);
            lstDocuments.Columns.ColumnByName("colReservedBy").Visible = m_WindowSettings.ReadBoolean("ShowReserved", true);

            WindowSettings mainWindowSettings = m_AppSettings.WindowSettings("Main");
            m_SelectedWorkflows = mainWindowSettings.ReadSelectedWorkflows("SelectedWorkflows");

            KeyPreview = true; // Required for ProcessKeyPreview of Dialog, e.g. F5
        }

        private void QueueDocumentDetailsDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1000, 750, true);
            // Taken before any filter highlight is drawn, so it is the unhighlighted color.
            m_HeaderBackColor = lstDocuments.Columns[0].AppearanceHeader.BackColor;

            // Show items in sorted order
            foreach (TreeListColumn column in lstDocuments.Columns)
            {
                SortOrder sortOrder;
                // Only system columns exist at this point; field columns get the stored sort when
                // AppendNode creates them.
                if (column.FieldName == m_WindowSettings.ReadString("DocumentsSortField", "") && Enum.TryParse(m_WindowSettings.ReadString("DocumentsSortOrder", ""), out sortOrder))
                {
                    column.SortOrder = sortOrder;
                }
            }

            // The load runs from the timer tick so the form can show itself before the modal wait
            // dialog opens.
            timerLoad.Start();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5)
            {
                timerLoad.Start(); // Do not use Update or Refresh buttons, as this does not send the Alt key
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void QueueDocumentDetailsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Values go to m_WindowSettings first; nothing reaches storage until Serialize runs
            // below.
            m_WindowSettings.Write("DocumentCount", (int)txtItems.Value);
            m_WindowSettings.Write("DocumentsLayout", lstDocuments.ActiveFilterString);
            SaveColumnSort();
            m_AppSettings.Serialize();
        }

        /// <summary>
        /// Stores only the first sorted column found. If no column is sorted, the previously stored
        /// field and order stay as they were.
        /// </summary>
        private void SaveColumnSort()
        {
            foreach (TreeListColumn column in lstDocuments.Columns)
            {
                if (column.SortOrder != SortOrder.None)
                {
                    m_WindowSettings.Write("DocumentsSortField", column.FieldName);
                    m_WindowSettings.Write("DocumentsSortOrder", column.SortOrder.ToString());
                    return;
                }
            }
        }

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick runs once per Start.
            timerLoad.Stop();

            try
            {
                // Saved before clearing so the current sort is what gets stored.
                SaveColumnSort();
                lstDocuments.BeginUpdate();
                lstDocuments.Nodes.Clear();
            }
            finally
            {
                lstDocuments.EndUpdate();
                // Ending the update and repainting here shows the emptied list before the modal
                // wait dialog blocks.
                Update();
            }
            // This update stays open while rows arrive through Invoke and is closed in finally,
            // even on failure or cancel.
            lstDocuments.BeginUpdate();
            try
            {
                btnPreview.Enabled = false;

                // Control values are copied into the parameter dictionary here on the UI thread,
                // so the worker does not read controls.
                using (WaitCancelDialog dialog = new WaitCancelDialog(m_AppSettings, Properties.Resources.Message_ListingDocuments, ListDocuments, new Dictionary<string, object> { { "ServerUrl", m_ServerUrl }, { "SelectedWorkflows", m_SelectedWorkflows }, { "ActionId", m_ActionId }, { "DocumentCount", (int) txtItems.Value } }))
                {
                    if (DialogResult.Abort == dialog.ShowDialog() && dialog.Exception != null)
                    {
                        // Rethrown only so the catch below shows it in a message box.
                        throw dialog.Exception;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
            finally
            {
                lstDocuments.EndUpdate();
                // Runs after all rows are in, because AppendNode skips fitting per row.
                lstDocuments.BestFitColumns();
            }
        }

        private void lstDocuments_ColumnFilterChanged(object sender, EventArgs e)
        {
            // Currently only 1 filter criteria per column supported
            FieldFilter filter = new FieldFilter(lstDocuments.ActiveFilterString);
            foreach (TreeListColumn column in lstDocuments.Columns)
            {
                // Columns with an empty FieldName (number and document) are never highlighted.
                // Example: filter on "Workflow" turns only that header light green.
                column.AppearanceHeader.BackColor = !string.IsNullOrEmpty(column.FieldName) && filter.FieldName == column.FieldName ? Color.LightGreen : m_HeaderBackColor;
            }
        }

        /// <summary>
        /// Runs on the WaitCancelDialog's worker thread. It builds the row order from two ID
        /// queries and appends rows in ascending ID order.
        /// </summary>
        private void ListDocuments(BackgroundWorker worker, WaitCancelDialog waitDialog)
        {
            IDictionary<string, object> parameters = waitDialog.Parameters;

            string serverUrl = (string)parameters["ServerUrl"];
            SelectedWorkflows selectedWorkflows = (SelectedWorkflows)parameters["SelectedWorkflows"];
            Guid actionId = (Guid)parameters["ActionId"];
            int documentCount = (int)parameters["DocumentCount"];

            waitDialog.Progress(Properties.Resources.Message_Wait);

            // Sorting (done later, using DateTime class) needed to get unlocked items in between locked items
            List<DateTime> ids = MetaServer.Server.ListDocumentIds(serverUrl, selectedWorkflows, new RemoteDocumentId { ActionId = actionId, Id = DateTime.MinValue }, true, documentCount).ToList(); // True = all including locked (that can not be reserved)
            // IDs returned only by the query with true are removed from ids and end up as the rows
            // flagged locked. Example: all = {A,B,C}, second query = {A,C}, so ids = {B}, the
            // merged sorted list = {A,B,C} and only B is flagged.
            List<DateTime> idsLocked = MetaServer.Server.ListDocumentIds(serverUrl, selectedWorkflows, new RemoteDocumentId { ActionId = actionId, Id = DateTime.MinValue }, false, documentCount).ToList();
            foreach (DateTime idLocked in idsLocked)
            {
                // List.Remove removes only the first match and does nothing when the ID is absent.
                ids.Remove(idLocked);
            }

            idsLocked.AddRange(ids);
            idsLocked.Sort();

            // Workflow field definitions cached per workflow for this load only; it is read and
            // extended only inside AppendNode on the UI thread.
            List<(Guid, Field[])> allWorkflowFields = new List<(Guid, Field[])>();
            // Starts at Now so the first document reports progress, and then at most once every
            // two seconds.
            DateTime displayProgress = DateTime.Now;
            for (int index = 0; index < idsLocked.Count; index++)
            {
                if (worker.CancellationPending)
                {
                    // Leaves rows already appended in place.
                    break;
                }
                if (DateTime.Now > displayProgress)
                {
                    displayProgress = displayProgress.AddSeconds(2.0);
                    // Arguments are the 1-based position and the total, e.g. 1 and 300 for the
                    // first of 300.
                    waitDialog.Progress(string.Format(Properties.Resources.Message_Of, index + 1, idsLocked.Count));
                }
                try
                {
                    // Currently slow for big set of documents
                    DateTime id = idsLocked[index];
                    RemoteDocument document = MetaServer.Server.DocumentHeader(serverUrl, new RemoteDocumentId { ActionId = m_ActionId, Id = id });
                    // Invoke blocks this worker until the row is appended, so rows keep the sorted
                    // order.
                    AppendNode(document, allWorkflowFields, ids.Contains(id));
                }
                catch
                {
                    // Some weird documents are not readable (exception). Continue with next and let detection by User fail
                }
            }
        }

        public delegate void NodeProgress(RemoteDocument document, List<(Guid, Field[])> allWorkflowFields, bool locked);
        /// <summary>
        /// Appends one row on the UI thread, adding columns the first time a workflow is seen. The
        /// locked flag becomes the node Tag.
        /// </summary>
        public void AppendNode(RemoteDocument document, List<(Guid, Field[])> allWorkflowFields, bool locked)
        {
            if (InvokeRequired)
            {
                // Synchronous marshal to the UI thread, because it touches the tree list and the
                // shared cache.
                Invoke(new NodeProgress(AppendNode), new object[] { document, allWorkflowFields, locked });
                return;
            }
            Field[] fields = allWorkflowFields.Where(workflowIdAndFields => workflowIdAndFields.Item1 == document.WorkflowId).Select(workflowIdAndFields => workflowIdAndFields.Item2).FirstOrDefault();
            if (fields == null)
            {
                // Obtain the previously unknown workflow and add (also to allWorkflowFields), Slow for remaining threads!
                fields = WorkflowFields(document.WorkflowId);
                allWorkflowFields.Add((document.WorkflowId, fields));

                // Update grid columns, one time per workflow
                foreach (Field field in fields)
                {
                    bool isNewColumn = true;
                    // Columns are matched by label, not workflow, and persist across reloads, so a
                    // later load finds existing columns and adds the field Id to their Tag.
                    for (int index = m_SystemColumnCount; index < lstDocuments.Columns.Count; index++)
                    {
                        // Case-insensitive in the current culture: "Amount" and "AMOUNT" share one
                        // column.
                        if (string.Compare(field.FieldLabel, lstDocuments.Columns[index].FieldName, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            ((List<Guid>)lstDocuments.Columns[index].Tag).Add(field.Id); // Column can belong to multiple workflows, if fieldnames are identical
                            isNewColumn = false;
                            break;
                        }
                    }

                    if (isNewColumn)
                    {
                        // Caption and FieldName are both the label, which is also what the stored
                        // filter and sort refer to.
                        TreeListColumn treeListColumn = new TreeListColumn { Tag = new List<Guid> { field.Id }, Caption = field.FieldLabel, FieldName = field.FieldLabel, Visible = true, Width = 200 };
                        treeListColumn.OptionsColumn.AllowEdit = false;
                        treeListColumn.OptionsColumn.ReadOnly = true;
                        lstDocuments.Columns.Add(treeListColumn);

                        // Add filter repeatedly, because columns get added after the user filter is created in Load
                        lstDocuments.ActiveFilterString = m_WindowSettings.ReadString("DocumentsLayout", "");

                        // Show new column in sorted order
                        if (treeListColumn.FieldName == m_WindowSettings.ReadString("DocumentsSortField", "") && Enum.TryParse(m_WindowSettings.ReadString("DocumentsSortOrder", ""), out SortOrder sortOrder))
                        {
                            treeListColumn.SortOrder = sortOrder;
                        }
                    }
                }
            }

            // Font of row can not be set to Italic for locked rows
            TreeListNode node = lstDocuments.AppendNode(new object[] { 1 + lstDocuments.Nodes.Count, document, document.WorkflowName, document.DocumentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture), (document.ReservedKey + " ").Substring(1).Trim() }, -1, locked);

            // Show user defined fields. Can be time consuming for long list of fields
            IDictionary<Guid, FieldValue> fieldValues = GetFieldValues(document.DocumentActionSettings); // Stored by CBMSAction.OnDocumentUpdated since v2.0
            // The bytes are no longer needed once read, and the RemoteDocument stays in the row's
            // document column.
            document.DocumentActionSettings = new byte[0];
            foreach (KeyValuePair<Guid, FieldValue> fieldValue in fieldValues)
            {
                // Find the column that belongs to this field Id
                for (int index = m_SystemColumnCount; index < lstDocuments.Columns.Count; index++)
                {
                    if (((List<Guid>)lstDocuments.Columns[index].Tag).Contains(fieldValue.Key))
                    {
                        node[index] = fieldValue.Value.Value.Text(" ");
                        break;
                    }
                }
            }

            // Do not use BestFitColumn here; must complete first, so repeatedly in timerLoad_Tick
            btnPreview.Enabled = true;
        }

        /// <summary>
        /// Downloads the workflow definition to a fixed temporary file and returns the fields
        /// marked for the open dialog. Any error is shown and an empty array is returned.
        /// </summary>
        private Field[] WorkflowFields(Guid workflowId)
        {
            string tempPath = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, $"MS_{m_AppSettings.ModuleLabel}"), "Workflow.CBEvlaNia");
            try
            {
                // Cleared before the download so stale content cannot be deserialized.
                Utilities.DeleteFile(tempPath); // W8203 and higher have Delete in API
                Server.DownloadWorkflowDefinition(m_ServerUrl, workflowId, tempPath);

                WorkflowDefinition workflow = TextDeserializer.FromFile<WorkflowDefinition>(tempPath);
                return (from field in workflow.Fields where field.ShowInOpenDialog select field).ToArray();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
            finally
            {
                Utilities.DeleteFile(tempPath);
            }
            return new Field[] { };
        }

        /// <summary>
        /// Returns an empty dictionary for null input, for a leading version outside 1 to 4, or
        /// after a read error, which is also shown to the user.
        /// </summary>
        private IDictionary<Guid, FieldValue> GetFieldValues(byte[] documentActionSettings)
        {
            if (documentActionSettings != null)
            {
                try
                {
                    using (TextDeserializer s = new TextDeserializer(documentActionSettings))
                    {
                        int documentVersion = s.ReadInt32();
                        if (documentVersion >= 1 && documentVersion <= 4)
                        {
                            return WfDocument.DeserializeFieldValues(s);
                        }
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, ex.Message, Text);
                }
            }
            return new Dictionary<Guid, FieldValue>();
        }

        private void lstDocuments_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            // Column 0 in visible order shows the row's 1-based visible position, so numbering
            // follows the current sort and filter.
            if (e.Column.VisibleIndex == 0)
            {
                int number = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(number);
            }
        }

        private void lstDocuments_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // A locked row, or no focused row, disables Preview and History and makes Enter close
            // the dialog.
            if (null != e.Node && !(bool)e.Node.Tag) // In case of an empty list, or filtered list where no node gets selected
            {
                btnPreview.Enabled = btnHistory.Enabled = true;
                AcceptButton = btnPreview;
            }
            else
            {
                btnPreview.Enabled = btnHistory.Enabled = false;
                AcceptButton = btnCancel;
            }
        }

        private void lstDocuments_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
            {
                // Only a hit on a row triggers Preview, and the button's enabled state still
                // applies.
                btnPreview.PerformClick();
            }
        }

        /// <summary>
        /// The server's group names first, then the caller's, duplicates kept.
        /// </summary>
        private string[] GroupNames()
        {
            List<string> groupNames = new List<string>(m_MetaServerGroupNames);
            groupNames.AddRange(m_GroupNames);
            return groupNames.ToArray();
        }

        /// <summary>
        /// Builds the list of rows this user may open, in node collection order, and opens the
        /// preview at the focused row's position within that list.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            int iCurrent = -1;
            List<RemoteDocument> documents = new List<RemoteDocument>();
            foreach (TreeListNode node in lstDocuments.Nodes)
            {
                RemoteDocument document = (RemoteDocument)node[colDocument];
                // A row qualifies in admin mode, with an empty reservation key, or when the
                // reservation check against the user and groups passes.
                if (m_ProgramMode is ProgModeAdmin || string.IsNullOrEmpty(document.ReservedKey) || ExtractRuleEditReserve.IsAvailableToMe(document.ReservedKey, MsEnvironment.UserName, GroupNames(), new List<string>(), false))
                {
                    if (node == lstDocuments.FocusedNode)
                    {
                        iCurrent = documents.Count;
                    }
                    documents.Add(document);
                }
            }

            // Also -1 when the focused row was excluded by the reservation check.
            if (-1 == iCurrent) // Or was not selected
            {
                XtraMessageBox.Show(this, Properties.Resources.Error_DocumentNotAvailable, Text);
                return;
            }

            using (DocumentPreviewDialog dialog = new DocumentPreviewDialog(m_AppSettings, m_ServerUrl, documents.ToArray(), iCurrent, false))
            {
                dialog.ShowDialog();
            }
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            if (lstDocuments.FocusedNode != null)
            {
                // Lists the action path entries whose Index differs from NextIndex, one line each
                // as "EditingIndex Label".
                Block block = new Block(((RemoteDocument)lstDocuments.FocusedNode[colDocument]).ActionPath.Where(actionInfo => actionInfo.Index != actionInfo.NextIndex).Select(actionInfo => $"{actionInfo.EditingIndex} {actionInfo.Label}").ToArray(), null);
                MessageBox.Show(block.Text("\r\n"), Properties.Resources.Message_History);
            }
        }

        private void lstDocuments_SelectionChanged(object sender, EventArgs e)
        {
            // Picks the none, one or many message by count and passes the count to it.
            txtSelected.Text = string.Format(0 == lstDocuments.Selection.Count ? Properties.Resources.Error_NoDocumentSelected : 1 == lstDocuments.Selection.Count ? Properties.Resources.Message_OneDocumentSelected : Properties.Resources.Message_DocumentsSelected, lstDocuments.Selection.Count);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            timerLoad.Stop();
            // Stop then Start restarts the interval, so quick repeated clicks lead to one load.
            timerLoad.Start();
        }

        private void lstDocuments_MouseClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = lstDocuments.CalcHitInfo(e.Location);
            switch (hitInfo.HitInfoType)
            {
                case HitInfoType.Empty:
                    // A click on empty space clears the selection.
                    lstDocuments.Selection.Clear();
                    break;
                case HitInfoType.ColumnFilterButton:
                    FieldFilter filter = new FieldFilter(lstDocuments.ActiveFilterString);
                    if (filter.FieldName != hitInfo.Column.FieldName)
                    {
                        // Switching to another column's filter clears the current one, so only one
                        // column is filtered at a time.
                        lstDocuments.ActiveFilterString = string.Empty;
                    }
                    lstDocuments.ShowFilterPopup(hitInfo.Column);
                    break;
            }
        }

        private void lstDocuments_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            // The header lost its filter image on mouse down. Needed to keep the funnel image visible
            if (e.Column != null)
            {
                // Any column whose header has a filter button element is drawn as filtered, and
                // bounds are recalculated after the change.
                if (e.ObjectArgs is ColumnInfo columnInfo)
                {
                    // Search actual drawbutton & set appropriate state
                    DrawElementInfo drawElement = columnInfo.InnerElements.OfType<DrawElementInfo>().FirstOrDefault(element => element.ElementInfo is TreeListFilterButtonInfoArgs);
                    if (drawElement != null)
                    {
                        if (drawElement.ElementInfo is TreeListFilterButtonInfoArgs buttonInfo)
                        {
                            buttonInfo.Filtered = true;
                            drawElement.Visible = true;
                            e.Painter.CalcObjectBounds(e.ObjectArgs);
                        }
                    }
                }
            }
        }

        private void btnSystemColumns_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current visibility of the three optional system columns.
            using (DocumentOpenSystemColumnsDialog dialog = new DocumentOpenSystemColumnsDialog(m_AppSettings, lstDocuments.Columns.ColumnByName("colWorkflow").Visible, lstDocuments.Columns.ColumnByName("colDocumentId").Visible, lstDocuments.Columns.ColumnByName("colReservedBy").Visible))
            {
                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    // Chosen columns get visible positions 1, 2 and 3 in fixed order after the
                    // number column at 0; setting VisibleIndex also shows a hidden column.
                    int index = 0;
                    if (dialog.ColWorkflow)
                    {
                        lstDocuments.Columns.ColumnByName("colWorkflow").VisibleIndex = ++index;
                    }
                    else
                    {
                        lstDocuments.Columns.ColumnByName("colWorkflow").Visible = false;
                    }

                    if (dialog.ColDateCreated)
                    {
                        lstDocuments.Columns.ColumnByName("colDocumentId").VisibleIndex = ++index;
                    }
                    else
                    {
                        lstDocuments.Columns.ColumnByName("colDocumentId").Visible = false;
                    }

                    if (dialog.ColReservedBy)
                    {
                        lstDocuments.Columns.ColumnByName("colReservedBy").VisibleIndex = ++index;
                    }
                    else
                    {
                        lstDocuments.Columns.ColumnByName("colReservedBy").Visible = false;
                    }

                    // Written to window settings only; storage is updated when FormClosing
                    // serializes.
                    m_WindowSettings.Write("DocumentCount", (int)txtItems.Value);
                    m_WindowSettings.Write("ShowWorkflow", dialog.ColWorkflow);
                    m_WindowSettings.Write("ShowDateCreated", dialog.ColDateCreated);
                    m_WindowSettings.Write("ShowReserved", dialog.ColReservedBy);
                }
            }
        }

        private void lstDocuments_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if ((bool)e.Node.Tag) // Locked
            {
                // A new italic Font is made for every locked cell drawn.
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the five system columns in fixed order, where number and document have
        /// no FieldName and cannot be sorted or filtered, plus event wiring and the 250 to 10000
        /// range for the document count.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QueueDocumentDetailsDialog));
            btnCancel = new SimpleButton();
            lstDocuments = new TreeList();
            colNumber = new TreeListColumn();
            colDocument = new TreeListColumn();
            colWorkflow = new TreeListColumn();
            colDocumentId = new TreeListColumn();
            colReservedBy = new TreeListColumn();
            timerLoad = new System.Windows.Forms.Timer(components);
            btnRefresh = new SimpleButton();
            lblItems = new LabelControl();
            txtSelected = new LabelControl();
            btnSystemColumns = new SimpleButton();
            btnPreview = new SimpleButton();
            txtItems = new SpinEdit();
            btnHistory = new SimpleButton();
            ((ISupportInitialize)lstDocuments).BeginInit();
            ((ISupportInitialize)txtItems.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // lstDocuments
            // 
            resources.ApplyResources(lstDocuments, "lstDocuments");
            lstDocuments.Columns.AddRange(new TreeListColumn[] { colNumber, colDocument, colWorkflow, colDocumentId, colReservedBy });
            lstDocuments.Cursor = Cursors.Default;
            lstDocuments.Name = "lstDocuments";
            lstDocuments.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            lstDocuments.OptionsClipboard.AllowExcelFormat = DevExpress.Utils.DefaultBoolean.True;
            lstDocuments.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.Formatted;
            lstDocuments.OptionsMenu.EnableColumnMenu = false;
            lstDocuments.OptionsNavigation.UseTabKey = false;
            lstDocuments.OptionsSelection.EnableAppearanceFocusedCell = false;
            lstDocuments.OptionsView.AutoWidth = false;
            lstDocuments.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            lstDocuments.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            lstDocuments.OptionsView.ShowIndicator = false;
            lstDocuments.OptionsView.ShowRoot = false;
            lstDocuments.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(lstDocuments_GetNodeDisplayValue);
            lstDocuments.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(lstDocuments_NodeCellStyle);
            lstDocuments.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lstDocuments_FocusedNodeChanged);
            lstDocuments.SelectionChanged += new EventHandler(lstDocuments_SelectionChanged);
            lstDocuments.CustomDrawColumnHeader += new CustomDrawColumnHeaderEventHandler(lstDocuments_CustomDrawColumnHeader);
            lstDocuments.ColumnFilterChanged += new EventHandler(lstDocuments_ColumnFilterChanged);
            lstDocuments.MouseClick += new MouseEventHandler(lstDocuments_MouseClick);
            lstDocuments.MouseDoubleClick += new MouseEventHandler(lstDocuments_MouseDoubleClick);
            // 
            // colNumber
            // 
            colNumber.AppearanceCell.Options.UseTextOptions = true;
            colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colNumber.Name = "colNumber";
            colNumber.OptionsColumn.AllowEdit = false;
            colNumber.OptionsColumn.AllowSort = false;
            colNumber.OptionsColumn.FixedWidth = true;
            colNumber.OptionsColumn.ReadOnly = true;
            colNumber.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(colNumber, "colNumber");
            // 
            // colDocument
            // 
            colDocument.Name = "colDocument";
            colDocument.OptionsColumn.AllowEdit = false;
            colDocument.OptionsColumn.AllowSort = false;
            colDocument.OptionsColumn.ReadOnly = true;
            colDocument.OptionsFilter.AllowFilter = false;
            // 
            // colWorkflow
            // 
            resources.ApplyResources(colWorkflow, "colWorkflow");
            colWorkflow.FieldName = "Workflow";
            colWorkflow.Name = "colWorkflow";
            colWorkflow.OptionsColumn.AllowEdit = false;
            colWorkflow.OptionsColumn.ReadOnly = true;
            // 
            // colDocumentId
            // 
            resources.ApplyResources(colDocumentId, "colDocumentId");
            colDocumentId.FieldName = "Date created";
            colDocumentId.Name = "colDocumentId";
            colDocumentId.OptionsColumn.AllowEdit = false;
            colDocumentId.OptionsColumn.FixedWidth = true;
            colDocumentId.OptionsColumn.ReadOnly = true;
            // 
            // colReservedBy
            // 
            resources.ApplyResources(colReservedBy, "colReservedBy");
            colReservedBy.FieldName = "Reserved by";
            colReservedBy.Name = "colReservedBy";
            colReservedBy.OptionsColumn.AllowEdit = false;
            colReservedBy.OptionsColumn.ReadOnly = true;
            // 
            // timerLoad
            // 
            timerLoad.Tick += new EventHandler(timerLoad_Tick);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(btnRefresh, "btnRefresh");
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            // 
            // lblItems
            // 
            resources.ApplyResources(lblItems, "lblItems");
            lblItems.Appearance.Options.UseTextOptions = true;
            lblItems.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblItems.Name = "lblItems";
            // 
            // txtSelected
            // 
            resources.ApplyResources(txtSelected, "txtSelected");
            txtSelected.Name = "txtSelected";
            // 
            // btnSystemColumns
            // 
            resources.ApplyResources(btnSystemColumns, "btnSystemColumns");
            btnSystemColumns.Name = "btnSystemColumns";
            btnSystemColumns.Click += new EventHandler(btnSystemColumns_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(btnPreview, "btnPreview");
            btnPreview.Name = "btnPreview";
            btnPreview.Click += new EventHandler(btnPreview_Click);
            // 
            // txtItems
            // 
            resources.ApplyResources(txtItems, "txtItems");
            txtItems.Name = "txtItems";
            txtItems.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtItems.Properties.MaskSettings.Set("mask", "####0");
            txtItems.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            txtItems.Properties.MinValue = new decimal(new int[] { 250, 0, 0, 0 });
            // 
            // btnHistory
            // 
            resources.ApplyResources(btnHistory, "btnHistory");
            btnHistory.Name = "btnHistory";
            btnHistory.Click += new EventHandler(btnHistory_Click);
            // 
            // QueueDocumentDetailsDialog
            // 
            AcceptButton = btnCancel;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(btnHistory);
            Controls.Add(txtItems);
            Controls.Add(btnPreview);
            Controls.Add(btnSystemColumns);
            Controls.Add(btnRefresh);
            Controls.Add(txtSelected);
            Controls.Add(lblItems);
            Controls.Add(btnCancel);
            Controls.Add(lstDocuments);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "QueueDocumentDetailsDialog";
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(QueueDocumentDetailsDialog_FormClosing);
            Load += new EventHandler(QueueDocumentDetailsDialog_Load);
            ((ISupportInitialize)lstDocuments).EndInit();
            ((ISupportInitialize)txtItems.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
