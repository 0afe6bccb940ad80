/*
 * Lists the server's documents for one action in a tree list and lets the user open, preview,
 * reserve, unreserve, process ("OK") or delete them. A one-shot timer drives every reload:
 * timerLoad_Tick clears the list, saves the sort, and runs ListDocuments inside a
 * WaitCancelDialog. ListDocuments fetches document ids and headers from the server and hands each
 * header to AppendNode. AppendNode adds one row and creates any field columns that workflow
 * definitions require. Each row's Tag holds a bool "locked" flag that the open, preview, action
 * and styling handlers all check. Window settings keep counts, checkboxes, filter, sort and
 * system-column visibility between sessions; FormClosing writes them to disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Edit.Reserve;
using EvlaNia.Controls.MainView;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using MiroNor;
using EvlaNia.Properties;
using EvlaNia.WorkflowService;
using EvlaNia.LicenseService;

namespace EvlaNia.Dialogs {
    
    public partial class DocumentOpenDialog : XtraForm {
        /// <summary>
        /// Set only by btnOpen_Click from the server's OpenDocument reply, just before DialogResult
        /// becomes OK; it stays null if the dialog is cancelled.
        /// </summary>
        public RemoteDocument Document { get; private set; }
        private readonly AppSettings m_AppSettings;
        private readonly WindowSettings m_WindowSettings;
        private readonly string m_ServerUrl;
        private readonly Guid m_ActionId;
        private readonly RemoteUserInfo m_ConnectedUserInfo;
        private readonly string[] m_GroupNames;
        private readonly IProgramMode m_ProgramMode;
        /// <summary>
        /// Number of columns the designer creates (five). Every column at this index or later is a
        /// workflow field column whose Tag is a List&lt;Guid&gt; of field ids.
        /// </summary>
        private readonly int m_SystemColumnCount;
        private readonly SelectedWorkflows m_SelectedWorkflows;
        /// <summary>
        /// Header colour of the first column, captured on Load; lstDocuments_ColumnFilterChanged
        /// uses it to restore headers that are no longer filtered.
        /// </summary>
        private Color m_HeaderBackColor;
        /// <summary>
        /// Cleared when the Excel-style filter popup opens and set by
        /// lstDocuments_ColumnFilterChanged, so closing the popup reloads only if the filter
        /// actually changed.
        /// </summary>
        private bool m_FilterChanged;

        /// <summary>
        /// unreserve shows the reserve/unreserve buttons and the hide-reserved checkbox; okSelected
        /// shows the process button. With either hidden, the remaining buttons are moved up to
        /// close the gap.
        /// </summary>
        public DocumentOpenDialog(AppSettings appSettings, string serverUrl, Guid actionId, RemoteUserInfo connectedUserInfo, string[] groupNames, IProgramMode programMode, bool unreserve, bool okSelected) {
            InitializeComponent();
            // The form starts fully transparent.
            Opacity = 0;
            m_AppSettings = appSettings;
            m_ServerUrl = serverUrl;
            m_ActionId = actionId;
            m_ConnectedUserInfo = connectedUserInfo;
            m_GroupNames = groupNames;
            m_ProgramMode = programMode;
            // Read right after InitializeComponent, before AppendNode adds any columns, so the
            // count covers only the designer columns.
            m_SystemColumnCount = lstDocuments.Columns.Count;
            m_WindowSettings = m_AppSettings.WindowSettings(Name);
            txtItems.Value = m_WindowSettings.ReadInt32("DocumentCount", 250);
            chkHideReserved.Checked = m_WindowSettings.ReadBoolean("HideReserved", true);
            chkHideLocked.Checked = m_WindowSettings.ReadBoolean("HideLocked", true);
            lstDocuments.ActiveFilterString = m_WindowSettings.ReadString("DocumentsLayout", "");
            lstDocuments.Columns.ColumnByName("colWorkflow").Visible = m_WindowSettings.ReadBoolean("ShowWorkflow", true);
            lstDocuments.Columns.ColumnByName("colId").Visible = m_WindowSettings.ReadBoolean("ShowDateCreated", true);
            lstDocuments.Columns.ColumnByName("colReservedBy").Visible = m_WindowSettings.ReadBoolean("ShowReserved", true);

            // Without reservation support, the buttons below the reserve row shift up by the
            // distance between btnOkSelected and btnReserve.
            if (!unreserve) {
                btnReserve.Visible = btnUnreserve.Visible = btnUnreserve.Enabled = btnReserve.Enabled = false;
                var offset = btnOkSelected.Top - btnReserve.Top;
                foreach (var button in new[] { btnOkSelected, btnDelete, btnCancel }) {
                    button.Top -= offset;
                }
                // Reserved documents are then always hidden, because the checkbox that could show
                // them is hidden too.
                chkHideReserved.Checked = true;
                chkHideReserved.Visible = chkHideReserved.Enabled = false;
                chkHideLocked.Top = lblItems.Top + (lblItems.Height - chkHideLocked.Height) / 2;
            }

            // Each button takes the slot of the one above it: Cancel moves to Delete's place and
            // Delete moves to OkSelected's place.
            if (!okSelected) {
                btnCancel.Location = btnDelete.Location;
                btnDelete.Location = btnOkSelected.Location;
                btnOkSelected.Visible = btnOkSelected.Enabled = false;
            }

            var mainWindowSettings = m_AppSettings.WindowSettings("Main");
            // Read from the main window's settings, not this dialog's; every server listing call
            // is limited to these workflows.
            m_SelectedWorkflows = mainWindowSettings.ReadSelectedWorkflows("SelectedWorkflows");

            KeyPreview = true;
        }

        private void DocumentOpenDialog_Load(object sender, EventArgs e) {
            // 1000 and 750 are passed through to the AllowResize extension together with this
            // window's settings.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1000, 750);
            m_HeaderBackColor = lstDocuments.Columns[0].AppearanceHeader.BackColor;

            // Restores the sort saved by SaveColumnSort. Only designer columns exist at this
            // point; field columns get their saved sort in AppendNode when they are created.
            var sortField = m_WindowSettings.ReadString("DocumentsSortField", "");
            foreach (TreeListColumn column in lstDocuments.Columns) {
                if (column.FieldName == sortField) {
                    if (Enum.TryParse(m_WindowSettings.ReadString("DocumentsSortOrder", ""), out SortOrder sortOrder)) {
                        column.SortOrder = sortOrder;
                    }
                }
            }
            // A true Tag marks the first load, which is the only load allowed to drop a stale
            // saved filter that matches no rows.
            timerLoad.Tag = true;
            timerLoad.Start();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // F5 triggers the same reload as the Refresh button.
            if (keyData == Keys.F5) {
                timerLoad.Start();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void DocumentOpenDialog_FormClosing(object sender, FormClosingEventArgs e) {
            m_WindowSettings.Write("DocumentCount", (int)txtItems.Value);
            m_WindowSettings.Write("HideReserved", chkHideReserved.Checked);
            m_WindowSettings.Write("HideLocked", chkHideLocked.Checked);
            // The active filter string is stored under this key and read back as
            // ActiveFilterString in the constructor.
            m_WindowSettings.Write("DocumentsLayout", lstDocuments.ActiveFilterString);

            // Sort settings are written only when some column is sorted; otherwise the previously
            // stored field and order stay as they were.
            SaveColumnSort();

            // Writes all window settings to disk, including the system-column choices that
            // btnSystemColumns_Click stored earlier.
            m_AppSettings.Serialize();
        }

        /// <summary>
        /// Saves only the first sorted column in column order. Field columns are matched again by
        /// FieldName when they are recreated.
        /// </summary>
        private void SaveColumnSort() {
            foreach (TreeListColumn column in lstDocuments.Columns) {
                if (column.SortOrder != SortOrder.None) {
                    m_WindowSettings.Write("DocumentsSortField", column.FieldName);
                    m_WindowSettings.Write("DocumentsSortOrder", column.SortOrder.ToString());
                    break;
                }
            }
        }

        /// <summary>
        /// Runs once per Start, because the timer stops itself at once. Refresh and the checkboxes
        /// call Stop and then Start, so several quick changes within the default 100 ms interval
        /// lead to a single reload.
        /// </summary>
        private void timerLoad_Tick(object sender, EventArgs e) {
            timerLoad.Stop();
            var filter = lstDocuments.ActiveFilterString;
            try {
                SaveColumnSort();

                lstDocuments.BeginUpdate();
                // The filter string is read before the nodes are cleared, so the reload can apply
                // it again afterwards.
                lstDocuments.Nodes.Clear();
            }
            finally {
                lstDocuments.EndUpdate();
                // Repaints the now empty list before the modal wait dialog appears.
                Update();
            }

            // The update lock stays on while ListDocuments appends rows through Invoke, so the
            // list redraws once at the end.
            lstDocuments.BeginUpdate();
            try {
                using var progressDialog = new WaitCancelDialog(m_AppSettings, Resources.Message_ListingDocuments, ListDocuments,
                    new Dictionary<string, object> {
                        { "ServerUrl", m_ServerUrl },
                        { "SelectedWorkflows", m_SelectedWorkflows },
                        { "ActionId", m_ActionId },
                        { "Filter", filter},
                        { "DocumentCount", (int)txtItems.Value },
                });
                // Abort with a stored exception is turned back into an exception, so the catch
                // below shows its message. Abort without an exception reports nothing.
                if (progressDialog.ShowDialog() == DialogResult.Abort) {
                    if (null != progressDialog.Exception) {
                        throw progressDialog.Exception;
                    }
                }
            }
            catch (Exception exception) {
                XtraMessageBox.Show(this, exception.Message, Text);
            }
            finally {
                lstDocuments.EndUpdate();
                lstDocuments.BestFitColumns();
                // Example: a saved filter matches none of the 250 rows loaded on the first pass.
                // The filter is cleared and the list loads once more; later loads keep an empty
                // result as it is.
                if ((bool)timerLoad.Tag) {
                    timerLoad.Tag = false;
                    if (0 == lstDocuments.VisibleNodesCount && !string.IsNullOrEmpty(filter)) {
                        lstDocuments.ActiveFilterString = "";
                        timerLoad.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Highlights in light green the header of the column named in the active filter. Columns
        /// with an empty FieldName, such as the number and document columns, are never highlighted.
        /// </summary>
        private void lstDocuments_ColumnFilterChanged(object sender, EventArgs e) {
            var fieldFilter = new FieldFilter(lstDocuments.ActiveFilterString);
            foreach (TreeListColumn column in lstDocuments.Columns) {
                column.AppearanceHeader.BackColor = !string.IsNullOrEmpty(column.FieldName) && fieldFilter.FieldName == column.FieldName ? Color.LightGreen : m_HeaderBackColor;
            }
            m_FilterChanged = true;
        }

        /// <summary>
        /// Watches the form that hosts the filter popup and reloads only if a filter change
        /// happened while it was open.
        /// </summary>
        private void lstDocuments_FilterPopupExcelCustomizeTemplate(object sender, FilterPopupExcelCustomizeTemplateEventArgs e) {
            var form = e.Template.FindForm();
            if (form != null) {
                m_FilterChanged = false;
                form.FormClosed += (object s, FormClosedEventArgs args) => {
                    if (m_FilterChanged) {
                        timerLoad.Start();
                    }
                };
            }
        }

        /// <summary>
        /// Gets its inputs from the wait dialog's parameter dictionary. AppendNode checks
        /// InvokeRequired, so this method may run on the background worker's thread.
        /// </summary>
        private void ListDocuments(BackgroundWorker worker, WaitCancelDialog waitDialog) {
            IDictionary<string, object> parameters = waitDialog.Parameters;
            string serverUrl = (string)parameters["ServerUrl"];
            var selectedWorkflows = (SelectedWorkflows)parameters["SelectedWorkflows"];
            var actionId = (Guid)parameters["ActionId"];
            var filter = (string)parameters["Filter"];
            int count = (int)parameters["DocumentCount"];

            waitDialog.Progress(Resources.Message_Wait);
            // Without hide-locked, the ids listed with the true flag are collected first. After
            // the ids that also appear in the filtered listing are removed, the rest are treated
            // as locked.
            var lockedIds = new List<DateTime>();
            if (!chkHideLocked.Checked) {
                // Both listing calls start at DateTime.MinValue and ask for up to count ids (250
                // to 10000, from txtItems).
                lockedIds = Server.ListDocumentIds(serverUrl, selectedWorkflows, new RemoteDocumentId { ActionId = actionId, Id = DateTime.MinValue }, true, count).ToList();
            }
            var documentIds = Server.ListFilteredDocumentIds(serverUrl, selectedWorkflows,
                new RemoteDocumentId { ActionId = actionId, Id = DateTime.MinValue }, false, count,
                chkHideReserved.Checked, MsEnvironment.UserName, m_GroupNames, "", Array.Empty<string>()).ToList();
            // Removing duplicates leaves lockedIds holding only the ids missing from the filtered
            // listing; those rows are later added with the locked flag.
            foreach (var documentId in documentIds) {
                lockedIds.Remove(documentId);
            }
            documentIds.AddRange(lockedIds);
            // Ids are DateTime values, so sorting puts the rows in ascending id (creation) order.
            documentIds.Sort();

            // Caches the field list of each workflow for this load only, so each workflow
            // definition is downloaded at most once per load.
            var allWorkflowFields = new List<(Guid, Field[])>();
            var t = DateTime.Now;
            var groupsWithoutUser = new List<string>();
            for (int i = 0; i < documentIds.Count; i++) {
                if (worker.CancellationPending) {
                    break;
                }
                // The first pass reports at once; after that t moves ahead in 2-second steps,
                // which limits how often the progress text changes.
                if (DateTime.Now > t) {
                    t = t.AddSeconds(2);
                    waitDialog.Progress(string.Format(Resources.Message_Of, i + 1, documentIds.Count));
                }
                // A failed header fetch or append skips that one document, and the loop goes on
                // with the next.
                try {
                    var documentId = documentIds[i];
                    var documentHeader = Server.DocumentHeader(serverUrl, new RemoteDocumentId { ActionId = m_ActionId, Id = documentId });
                    AppendNode(documentHeader, allWorkflowFields, lockedIds.Contains(documentId), groupsWithoutUser);
                }
                catch {
                }
            }
            // Set on the UI thread; the filter saved before the reload is applied again to
            // the new rows.
            Invoke(new Action(() => lstDocuments.ActiveFilterString = filter));
        }

        /// <summary>
        /// Delegate with the same signature as AppendNode, so AppendNode can call itself on the UI
        /// thread.
        /// </summary>
        public delegate void NodeProgress(RemoteDocument document, List<(Guid workflowId, Field[] Fields)> allWorkflowFields, bool locked, List<string> groupsWithoutUser);

        /// <summary>
        /// Adds one row for a document header and creates field columns the first time its workflow
        /// is seen in this load. Rows keep the order in which they are appended.
        /// </summary>
        public void AppendNode(RemoteDocument document, List<(Guid workflowId, Field[] Fields)> allWorkflowFields, bool locked, List<string> groupsWithoutUser) {
            if (InvokeRequired) {
                Invoke(new NodeProgress(AppendNode), document, allWorkflowFields, locked, groupsWithoutUser);
                return;
            }

            // With hide-reserved checked, a document reserved by someone else for whom
            // IsAvailableToMe is false gets no row.
            if (
                chkHideReserved.Checked
                && !string.IsNullOrEmpty(document.ReservedKey)
                && !ExtractRuleEditReserve.IsAvailableToMe(document.ReservedKey, MsEnvironment.UserName, m_GroupNames, groupsWithoutUser, false)
            ) {
                return;
            }
            // Looks up the cached field list by workflow id. An empty array counts as cached, so a
            // workflow whose definition failed to load is not requested again.
            var fields = allWorkflowFields
                .Where(workflowIdAndFields => workflowIdAndFields.workflowId == document.WorkflowId)
                .Select(workflowIdAndFields => workflowIdAndFields.Fields)
                .FirstOrDefault();
            if (null == fields) {
                fields = WorkflowFields(document.WorkflowId);
                allWorkflowFields.Add((document.WorkflowId, fields));
                foreach (var field in fields) {
                    var append = true;
                    // A field whose label matches an existing field column, ignoring case, adds
                    // its id to that column's Tag. Workflows that share a label therefore share
                    // one column.
                    for (var j = m_SystemColumnCount; j < lstDocuments.Columns.Count; j++) {
                        if (0 == string.Compare(field.FieldLabel, lstDocuments.Columns[j].FieldName, StringComparison.CurrentCultureIgnoreCase)) {
                            ((List<Guid>)lstDocuments.Columns[j].Tag).Add(field.Id);
                            append = false;
                            break;
                        }
                    }
                    // A new column uses the label as caption and FieldName, and has the saved sort
                    // applied if this is the saved sort field.
                    if (append) {
                        var column = new TreeListColumn {
                            Tag = new List<Guid> { field.Id },
                            Caption = field.FieldLabel,
                            FieldName = field.FieldLabel,
                            Visible = true,
                            Width = 200,
                        };
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsColumn.ReadOnly = true;
                        lstDocuments.Columns.Add(column);
                        if (column.FieldName == m_WindowSettings.ReadString("DocumentsSortField", "")) {
                            if (Enum.TryParse(m_WindowSettings.ReadString("DocumentsSortOrder", ""), out SortOrder sortOrder)) {
                                column.SortOrder = sortOrder;
                            }
                        }
                    }
                }
            }

            // Values follow the designer column order: row number, the RemoteDocument, workflow,
            // id as text, and reserver. The reserver is ReservedKey without its first character:
            // "xabc" gives "abc", and the added space keeps Substring(1) from failing on an empty
            // or null key.
            var values = new List<object> {
                1 + lstDocuments.Nodes.Count,
                document,
                document.WorkflowName,
                document.DocumentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                (document.ReservedKey + " ").Substring(1).Trim(),
            };
            // The locked flag becomes the node's Tag, which other handlers read as a bool.
            var node = lstDocuments.AppendNode(values.ToArray(), -1, locked);
            var fieldValues = GetFieldValues(document.DocumentId.ActionId, document.DocumentActionSettings);
            // The settings bytes are emptied after their field values are read, so the
            // RemoteDocument kept in the row no longer holds them.
            document.DocumentActionSettings = Array.Empty<byte>();
            foreach (var fieldValue in fieldValues) {
                // Each value goes into the first field column whose Tag lists its field id. Values
                // whose id no column lists are not shown.
                for (var j = m_SystemColumnCount; j < lstDocuments.Columns.Count; j++) {
                    if (((List<Guid>)lstDocuments.Columns[j].Tag).Contains(fieldValue.Key)) {
                        node[j] = fieldValue.Value.Value.Text(" ", "", " ", true);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Downloads the workflow definition to a temporary file that is deleted before and after
        /// the download. Any error is shown and yields an empty array, so that workflow contributes
        /// no columns.
        /// </summary>
        private Field[] WorkflowFields(Guid workflowId) {
            string wfPath = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), "Workflow.CBEvlaNia");
            try {
                Utilities.DeleteFile(wfPath);
                Server.DownloadWorkflowDefinition(m_ServerUrl, workflowId, wfPath);
                var wf = TextDeserializer.FromFile<WorkflowDefinition>(wfPath);
                // Only fields marked ShowInOpenDialog become columns.
                return wf.Fields.Where(field => field.ShowInOpenDialog).ToArray();
            }
            catch (Exception exception) {
                XtraMessageBox.Show(this, exception.Message, Text);
            }
            finally {
                Utilities.DeleteFile(wfPath);
            }
            return new Field[0];
        }

        /// <summary>
        /// The settings begin with an Int32 format number, and only 1 and 2 are read. Null bytes,
        /// any other number, or a read error (which is shown to the user) give an empty dictionary.
        /// </summary>
        private IDictionary<Guid, FieldValue> GetFieldValues(Guid actionId, byte[] documentActionSettings) {
            if (null != documentActionSettings) {
                try {
                    using var deserializer = new TextDeserializer(documentActionSettings);
                    switch (deserializer.ReadInt32()) {
                        case 2:
                        case 1:
                            return WfDocument.DeserializeFieldValues(deserializer);
                    }
                }
                catch (Exception exception) {
                    XtraMessageBox.Show(this, exception.Message, Text);
                }
            }

            return new Dictionary<Guid, FieldValue>();
        }

        /// <summary>
        /// The first visible column shows the row's position among visible rows, starting at 1, so
        /// numbering follows the current sort and filter rather than the stored append order.
        /// </summary>
        private void lstDocuments_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e) {
            if (e.Column.VisibleIndex == 0) {
                var count = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(count);
            }
        }

        /// <summary>
        /// Locked rows, or no focused row, disable Open and Preview and make Enter act as Cancel.
        /// </summary>
        private void lstDocuments_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            if (null != e.Node && !(bool)e.Node.Tag) {
                btnOpen.Enabled = btnPreview.Enabled = true;
                AcceptButton = btnOpen;
            }
            else {
                btnOpen.Enabled = btnPreview.Enabled = false;
                AcceptButton = btnCancel;
            }
        }

        /// <summary>
        /// Only double-clicks on a row open it; btnOpen_Click runs its own locked-row and server
        /// checks.
        /// </summary>
        private void lstDocuments_MouseDoubleClick(object sender, MouseEventArgs e) {
            var hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
            if (null != hitInfo.Node) {
                btnOpen.PerformClick();
            }
        }

        /// <summary>Open document</summary>
        private void btnOpen_Click(object sender, EventArgs e) {
            // Locked or missing rows are ignored without a message.
            if (null != lstDocuments.FocusedNode && !(bool)lstDocuments.FocusedNode.Tag) {
                try {
                    if (!Server.IsConnected(m_ServerUrl, m_ConnectedUserInfo)) {
                        throw new Exception(Resources.Error_TooManyUsers);
                    }

                    // The cell holds the header-only RemoteDocument from the listing; OpenDocument
                    // replaces it with the server's reply.
                    var document = (RemoteDocument)lstDocuments.FocusedNode[colDocument];
                    using (new WaitCursor(this)) {
                        try {
                            // Any failure from OpenDocument is replaced by one "not available"
                            // message.
                            document = Server.OpenDocument(m_ServerUrl, document, MsEnvironment.UserName, m_GroupNames, true);
                        }
                        catch {
                            throw new Exception(Resources.Error_DocumentNotAvailable);
                        }
                        // Setting DialogResult closes the modal dialog; the caller then reads
                        // Document.
                        Document = document;
                        DialogResult = DialogResult.OK;
                    }
                }
                catch (Exception exception) {
                    XtraMessageBox.Show(this, exception.Message, Text);
                }
            }
        }

        /// <summary>
        /// Builds the list of documents the previewer may page through: all rows in admin mode,
        /// otherwise unreserved rows and rows whose reservation is available to this user, in node
        /// order.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e) {
            var focusedIndex = -1;
            List<RemoteDocument> documents = new List<RemoteDocument>();
            foreach (TreeListNode node in lstDocuments.Nodes) {
                var doc = (RemoteDocument)node[colDocument];
                if (m_ProgramMode is ProgModeAdmin || string.IsNullOrEmpty(doc.ReservedKey) || ExtractRuleEditReserve.IsAvailableToMe(doc.ReservedKey, MsEnvironment.UserName, m_GroupNames, new List<string>(), false)) {
                    if (node == lstDocuments.FocusedNode) {
                        focusedIndex = documents.Count;
                    }
                    documents.Add(doc);
                }
            }

            // The focused row must be in that list, or no preview opens.
            if (-1 == focusedIndex) {
                XtraMessageBox.Show(this, Resources.Error_DocumentNotAvailable, Text);
                return;
            }

            // Returns OK with DocumentIndex pointing into the documents array built above. The
            // matching row is then focused and opened through btnOpen_Click.
            using (var documentPreviewDialog = new DocumentPreviewDialog(m_AppSettings, m_ServerUrl, documents.ToArray(), focusedIndex, true)) {
                if (DialogResult.OK == documentPreviewDialog.ShowDialog()) {
                    foreach (TreeListNode node in lstDocuments.Nodes) {
                        if (documents[documentPreviewDialog.DocumentIndex] == (RemoteDocument)node[colDocument]) {
                            lstDocuments.FocusedNode = node;
                            btnOpen.PerformClick();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reserves the selected unlocked documents for the current user and shows how many the
        /// server actually reserved.
        /// </summary>
        private void btnReserve_Click(object sender, EventArgs e) {
            var selectedDocuments = (
                from TreeListNode node in lstDocuments.Selection
                where !(bool)node.Tag
                select ((RemoteDocument)node[colDocument]).DocumentId
            ).ToArray();
            try {
                var documents = Array.Empty<DateTime>();
                if (0 != selectedDocuments.Length) {
                    using (new WaitCursor(this)) {
                        documents = Server.ReserveDocuments(m_ServerUrl, selectedDocuments, MsEnvironment.UserName);
                        foreach (TreeListNode node in lstDocuments.Selection) {
                            if (documents.Contains(((RemoteDocument)node[colDocument]).DocumentId.Id)) {
                                // Only the ids the server returns are marked, using the
                                // lower-cased user name, so rows the server refused keep their old
                                // owner.
                                node[colReservedBy] = MsEnvironment.UserName.ToLower();
                            }
                        }
                    }
                }
                // Called directly to refresh button states and the selection count from the
                // changed cells.
                lstDocuments_SelectionChanged(null, null);
                // The result summary, success included, is thrown so the single catch shows it. 0
                // uses the error text, 1 the singular text, and more the plural.
                throw new Exception(string.Format(0 == documents.Length ? Resources.Error_NoDocumentReservedForYou : 1 == documents.Length ? Resources.Message_OneDocumentReservedForYou : Resources.Message_DocumentsReservedForYou, documents.Length));
            }
            catch (Exception exception) {
                XtraMessageBox.Show(this, exception.Message, Text);
            }
        }

        /// <summary>
        /// Collects the selected unlocked rows that have an owner, plus each owner name once, for
        /// the confirmation question.
        /// </summary>
        private void btnUnreserve_Click(object sender, EventArgs e) {
            var owners = new List<string>();
            var selectedDocuments = new List<RemoteDocumentId>();
            foreach (TreeListNode node in lstDocuments.Selection) {
                if (!(bool)node.Tag) {
                    var owner = node[colReservedBy] as string;
                    if (!string.IsNullOrEmpty(owner)) {
                        if (!owners.Contains(owner)) {
                            owners.Add(owner);
                        }
                        selectedDocuments.Add(((RemoteDocument)node[colDocument]).DocumentId);
                    }
                }
            }
            try {
                var documents = Array.Empty<DateTime>();
                if (0 < selectedDocuments.Count) {
                    // The question names all owners, and No is the default button. Answering No
                    // gives a zero count and the "none unreserved" message.
                    if (DialogResult.Yes == XtraMessageBox.Show(this, string.Format(1 == selectedDocuments.Count ? Resources.Question_UnreserveOne : Resources.Question_UnreserveMany, selectedDocuments.Count, string.Join(", ", owners)), Text, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2)) {
                        using (new WaitCursor(this)) {
                            documents = Server.UnreserveDocuments(m_ServerUrl, selectedDocuments.ToArray());
                            foreach (TreeListNode node in lstDocuments.Selection) {
                                if (documents.Contains(((RemoteDocument)node[colDocument]).DocumentId.Id)) {
                                    node[colReservedBy] = string.Empty;
                                }
                            }
                        }
                    }
                }
                lstDocuments_SelectionChanged(null, null);
                throw new Exception(string.Format(0 == documents.Length ? Resources.Error_NoDocumentUnreserved : 1 == documents.Length ? Resources.Message_OneDocumentUnreserved : Resources.Message_DocumentsUnreserved, documents.Length));
            }
            catch (Exception exception) {
                XtraMessageBox.Show(this, exception.Message, Text);
            }
        }

        /// <summary>
        /// Sends the selected unlocked documents to the server as processed, removes the rows the
        /// server confirmed, then reloads.
        /// </summary>
        private void btnOkSelected_Click(object sender, EventArgs e) {
            var docs = (
                from TreeListNode node in lstDocuments.Selection
                where !(bool)node.Tag
                let document = (RemoteDocument)node[colDocument]
                select new RemoteDocumentIdEx {
                    DocumentId = document.DocumentId,
                    ActionIndex = document.ActionIndex
                }
            ).ToArray();
            // The question is asked even when every selected row is locked; answering Yes then
            // reports zero processed.
            if (DialogResult.Yes == XtraMessageBox.Show(this, string.Format(1 == docs.Length ? Resources.Question_ProcessOneDocument : Resources.Question_ProcessDocuments, docs.Length), Text, MessageBoxButtons.YesNo)) {

                try {
                    var okedDocuments = Array.Empty<DateTime>();
                    if (0 != docs.Length) {
                        try {
                            lstDocuments.BeginUpdate(); // To prevent display glitch.
                            using (new WaitCursor(this)) {
                                okedDocuments = Server.OkDocuments(m_ServerUrl, docs, MsEnvironment.UserName, m_GroupNames, MsEnvironment.ComputerName);
                                // Goes backwards so removing a node does not shift the indexes
                                // still to be visited.
                                for (var i = lstDocuments.Nodes.Count; --i >= 0;) {
                                    var node = lstDocuments.Nodes[i];
                                    if (okedDocuments.Contains(((RemoteDocument)node[colDocument]).DocumentId.Id)) {
                                        lstDocuments.Nodes.Remove(node);
                                    }
                                }
                                lstDocuments.Selection.Clear();
                            }
                        }
                        finally {
                            lstDocuments.EndUpdate();
                        }
                        // After the selection is cleared, the focused row, if any, becomes the
                        // only selected row.
                        if (null != lstDocuments.FocusedNode) {
                            lstDocuments.Selection.Add(lstDocuments.FocusedNode);
                        }
                    }
                    var message = string.Format(0 == okedDocuments.Length ? Resources.Error_NoDocumentProcessed : 1 == okedDocuments.Length ? Resources.Message_OneDocumentProcessed : Resources.Message_DocumentsProcessed, okedDocuments.Length);
                    XtraMessageBox.Show(this, message, Text);
                    // Reloads the list through the timer, so the server's current state replaces
                    // the local removals.
                    btnRefresh.PerformClick();
                }
                catch (Exception exception) {
                    XtraMessageBox.Show(this, exception.Message, Text);
                }
            }
        }

        /// <summary>
        /// Same flow as btnOkSelected_Click, but calls DeleteDocuments and uses the delete texts;
        /// the question uses the button caption as its title.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            var docs = (
                from TreeListNode node in lstDocuments.Selection
                where !(bool)node.Tag
                let document = (RemoteDocument)node[colDocument]
                select new RemoteDocumentIdEx {
                    DocumentId = document.DocumentId,
                    ActionIndex = document.ActionIndex
                }
            ).ToArray();
            // A Yes with no unlocked rows selected still reports zero deleted and reloads.
            if (DialogResult.Yes == XtraMessageBox.Show(this, string.Format(1 == docs.Length ? Resources.Question_DeleteOneDocument : Resources.Question_DeleteDocuments, docs.Length), btnDelete.Text, MessageBoxButtons.YesNo)) {

                try {
                    var deletedDocuments = Array.Empty<DateTime>();
                    if (0 != docs.Length) {
                        try {
                            lstDocuments.BeginUpdate(); // To prevent display glitch.
                            using (new WaitCursor(this)) {
                                deletedDocuments = Server.DeleteDocuments(m_ServerUrl, docs, MsEnvironment.UserName, m_GroupNames, MsEnvironment.ComputerName);
                                for (var i = lstDocuments.Nodes.Count; --i >= 0;) {
                                    var node = lstDocuments.Nodes[i];
                                    if (deletedDocuments.Contains(((RemoteDocument)node[colDocument]).DocumentId.Id)) {
                                        lstDocuments.Nodes.Remove(node);
                                    }
                                }
                                lstDocuments.Selection.Clear();
                            }
                        }
                        finally {
                            lstDocuments.EndUpdate();
                        }
                        if (null != lstDocuments.FocusedNode) {
                            lstDocuments.Selection.Add(lstDocuments.FocusedNode);
                        }
                    }
                    var message = string.Format(0 == deletedDocuments.Length ? Resources.Error_NoDocumentDeleted : 1 == deletedDocuments.Length ? Resources.Message_OneDocumentDeleted : Resources.Message_DocumentsDeleted, deletedDocuments.Length);
                    XtraMessageBox.Show(this, message, Text);
                    btnRefresh.PerformClick();
                }
                catch (Exception exception) {
                    XtraMessageBox.Show(this, exception.Message, Text);
                }
            }
        }

        /// <summary>
        /// Recomputes the selection label and the enabled states of the action buttons. The reserve
        /// and unreserve handlers also call it with null arguments.
        /// </summary>
        private void lstDocuments_SelectionChanged(object sender, EventArgs e) {
            // A hidden process button stays disabled whatever the selection.
            btnOkSelected.Enabled = btnOkSelected.Visible && 0 < ((TreeListMultiSelection)lstDocuments.Selection).Count;
            txtSelected.Text = string.Format(lstDocuments.Selection.Count == 0 ? Resources.Error_NoDocumentSelected : (lstDocuments.Selection.Count == 1 ? Resources.Message_OneDocumentSelected : Resources.Message_DocumentsSelected), lstDocuments.Selection.Count);
            var selectedDocuments = (
                from TreeListNode node in lstDocuments.Selection
                select ((RemoteDocument)node[colDocument]).DocumentId
            ).ToArray();
            // Reserve and Delete count locked rows too; their handlers then filter the locked rows
            // out.
            btnReserve.Enabled = selectedDocuments.Length != 0;            
            var selectedReservedDocuments = 
                (from TreeListNode node in lstDocuments.Selection select new { node, owner = node[colReservedBy] as string })
                .Where(a => !string.IsNullOrEmpty(a.owner))
                .Select(a => ((RemoteDocument)a.node[colDocument]).DocumentId)
                .ToArray();
            // Unreserve is enabled only when at least one selected row shows an owner.
            btnUnreserve.Enabled = selectedReservedDocuments.Length != 0;            
            btnDelete.Enabled = selectedDocuments.Length != 0;            
        }

        /// <summary>
        /// Restarting the timer makes the reload start one full interval from now.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e) {
            timerLoad.Stop();
            timerLoad.Start();
        }

        /// <summary>
        /// Each checkbox is read by ListDocuments and AppendNode during the reload.
        /// </summary>
        private void chkHideReserved_CheckedChanged(object sender, EventArgs e) {
            timerLoad.Stop();
            timerLoad.Start();
        }

        private void chkHideLocked_CheckedChanged(object sender, EventArgs e) {
            timerLoad.Stop();
            timerLoad.Start();
        }

        /// <summary>
        /// A click on empty space clears the selection. A click on a column header opens that
        /// column's filter popup.
        /// </summary>
        private void lstDocuments_MouseClick(object sender, MouseEventArgs e) {
            var hitInfo = lstDocuments.CalcHitInfo(e.Location);
            switch (hitInfo.HitInfoType) {
                case HitInfoType.Empty: {
                        lstDocuments.Selection.Clear();
                    }
                    break;
                case HitInfoType.Column: {
                        var currFilter = new FieldFilter(lstDocuments.ActiveFilterString);
                        // A filter on a different field is cleared first, so at most one field is
                        // filtered at a time.
                        if (currFilter.FieldName != hitInfo.Column.FieldName) {
                            lstDocuments.ActiveFilterString = string.Empty;
                        }

                        lstDocuments.ShowFilterPopup(hitInfo.Column);
                    }
                    break;
            }
        }

        /// <summary>
        /// Selects every row before copying, so the copy covers all rows and the selection stays
        /// selected afterwards.
        /// </summary>
        private void btnCopyAll_ItemClick(object sender, ItemClickEventArgs e) {
            lstDocuments.SelectAll();
            lstDocuments.CopyToClipboard();
        }

        private void btnCopySelection_ItemClick(object sender, ItemClickEventArgs e) {
            lstDocuments.CopyToClipboard();
        }

        /// <summary>
        /// Forces each header's filter button to be visible and drawn as filtered, then
        /// recalculates the header layout to match.
        /// </summary>
        private void lstDocuments_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e) {
            if (e.Column != null && e.ObjectArgs is DevExpress.XtraTreeList.ViewInfo.ColumnInfo headerInfoArgs) {
                var filterButtonElement = headerInfoArgs.InnerElements.OfType<DevExpress.Utils.Drawing.DrawElementInfo>()
                            .FirstOrDefault(drawElement => drawElement.ElementInfo is TreeListFilterButtonInfoArgs);
                if (filterButtonElement != null && filterButtonElement.ElementInfo is TreeListFilterButtonInfoArgs buttonInfo) {
                    buttonInfo.Filtered = true;
                    filterButtonElement.Visible = true;
                    e.Painter.CalcObjectBounds(e.ObjectArgs);
                }
            }
        }

        /// <summary>
        /// Lets the user show or hide the three optional system columns. Shown ones are placed
        /// right after the number column in a fixed order: workflow, date, reserver.
        /// </summary>
        private void btnSystemColumns_Click(object sender, EventArgs e) {
            using (var dlg = new DocumentOpenSystemColumnsDialog(m_AppSettings, 
                lstDocuments.Columns.ColumnByName("colWorkflow").Visible,
                lstDocuments.Columns.ColumnByName("colId").Visible,
                lstDocuments.Columns.ColumnByName("colReservedBy").Visible                
                )) {
                if (DialogResult.OK == dlg.ShowDialog(this)) {
                    // position starts at 0, the number column's slot. With all three shown they
                    // get visible indexes 1, 2 and 3; with only the date column shown it gets 1.
                    var position = 0;
                    if (dlg.ColWorkflow) {
                        lstDocuments.Columns.ColumnByName("colWorkflow").VisibleIndex = ++position;
                    } else {
                        lstDocuments.Columns.ColumnByName("colWorkflow").Visible = false;
                    }
                    if (dlg.ColDateCreated) {
                        lstDocuments.Columns.ColumnByName("colId").VisibleIndex = ++position;
                    } else {
                        lstDocuments.Columns.ColumnByName("colId").Visible = false;
                    }
                    if (dlg.ColReservedBy) {
                        lstDocuments.Columns.ColumnByName("colReservedBy").VisibleIndex = ++position;
                    } else {
                        lstDocuments.Columns.ColumnByName("colReservedBy").Visible = false;
                    }

                    // These values are written to disk in FormClosing by m_AppSettings.Serialize.
                    m_WindowSettings.Write("DocumentCount", (int)txtItems.Value);
                    m_WindowSettings.Write("ShowWorkflow", dlg.ColWorkflow);
                    m_WindowSettings.Write("ShowDateCreated", dlg.ColDateCreated);
                    m_WindowSettings.Write("ShowReserved", dlg.ColReservedBy);
                }
            }
        }

        /// <summary>
        /// Locked rows are drawn in italics, the only visual cue for rows that cannot be opened.
        /// </summary>
        private void lstDocuments_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e) {
            if ((bool)e.Node.Tag) {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
            }
        }
    }
}
