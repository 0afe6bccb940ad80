/*
 * Lists the documents queued for one workflow action on a server, one row per document, with fixed
 * system columns followed by columns built from each workflow's field definitions. Loading starts
 * from a timer tick, which clears the rows and opens a WaitCancelDialog that calls ListDocuments.
 * ListDocuments fetches and sorts document ids, then downloads each header and hands it to
 * AppendNode, which marshals onto the UI thread. AppendNode caches field definitions per workflow
 * in a list shared across one load and merges fields into columns by label. Window settings keep
 * the document count, filter, sort and system-column visibility, and Preview skips reserved
 * documents the user may not open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Pdf;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Edit.Reserve;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using EvlaNia.Properties;
using EvlaNia.Text;
using EvlaNia.WorkflowService;

namespace EvlaNia.Dialogs {
    public class QueueWorkflowDetailsDialog : XtraForm {
        /// <summary>
        /// Matches AppendNode's signature so that AppendNode can call itself again on the UI thread
        /// through Invoke.
        /// </summary>
        public delegate void NodeProgress(RemoteDocument document, List<(Guid, Field[])> allWorkflowFields, bool locked);

        private readonly AppSettings m_AppSettings;

        private readonly WindowSettings m_WindowSettings;

        private readonly string m_ServerUrl;

        private readonly Guid m_ActionId;

        private readonly string[] m_GroupNames;

        private readonly string[] m_MetaServerGroupNames;

        private readonly IProgramMode m_ProgramMode;

        /// <summary>
        /// Holds the count of designer-created columns, read in the constructor before any field
        /// column exists. Columns at this index and beyond are workflow field columns whose Tag is
        /// a List&lt;Guid&gt; of field ids.
        /// </summary>
        private readonly int m_SystemColumnCount;

        private IContainer components;

        private SimpleButton btnHistory;

        private SpinEdit txtItems;

        private SimpleButton btnPreview;

        private SimpleButton btnSystemColumns;

        private SimpleButton btnRefresh;

        private LabelControl txtSelected;

        private LabelControl lblItems;

        private SimpleButton btnCancel;

        private TreeList lstDocuments;

        private TreeListColumn colNumber;

        private TreeListColumn colDocument;

        private TreeListColumn colWorkflow;

        private TreeListColumn colDocumentId;

        private TreeListColumn colReservedBy;

        /// <summary>
        /// Defers loading: Load, F5 and Refresh start it, and each tick stops it first, so one
        /// start gives one load.
        /// </summary>
        private Timer timerLoad;

        public QueueWorkflowDetailsDialog(AppSettings appSettings, string serverUrl, Guid actionId, string actionLabel, string[] groupNames,
            IProgramMode programMode)
        {
            InitializeComponent();
            Opacity                 = 0;
            Text += " - " + actionLabel;
            m_AppSettings           = appSettings;
            m_ServerUrl             = serverUrl;
            m_ActionId              = actionId;
            m_GroupNames            = groupNames;
            // Server group names are read once, synchronously, and GroupNames later joins them
            // with the caller's groups for reservation checks.
            m_MetaServerGroupNames  = MetaServer.Server.MetaServerGroups(serverUrl).Groups.Select(group => group.Name).ToArray();
            m_ProgramMode           = programMode;
            m_SystemColumnCount     = lstDocuments.Columns.Count;
            m_WindowSettings        = m_AppSettings.WindowSettings(Name);
            // Falls back to 250 when nothing is stored, which is also the spin editor's minimum.
            txtItems.Value          = m_WindowSettings.ReadInt32("DocumentCount", 250);
            // AppendNode sets this filter again after each new field column is added, so criteria
            // on field columns are applied once those columns exist.
            lstDocuments.ActiveFilterString                         = m_WindowSettings.ReadString("DocumentsLayout", "");
            lstDocuments.Columns.ColumnByName("colWorkflow").Visible = false;
            lstDocuments.Columns.ColumnByName("colDocumentId").Visible = m_WindowSettings.ReadBoolean("ShowDateCreated", true);
            lstDocuments.Columns.ColumnByName("colReservedBy").Visible = m_WindowSettings.ReadBoolean("ShowReserved", true);
        }

        private void QueueWorkflowDetailsDialog_Load(object sender, EventArgs e) {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1000, 750, true);
            // Starting the timer instead of loading here lets Load return first; the list fills on
            // the first tick.
            timerLoad.Start();
        }

        /// <summary>
        /// F5 reloads the list the same way Refresh does; returning true ends handling of the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.F5) {
                timerLoad.Start();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Column visibility written by btnSystemColumns_Click only reaches storage through the
        /// Serialize call here.
        /// </summary>
        private void QueueWorkflowDetailsDialog_FormClosing(object sender, FormClosingEventArgs e) {
            m_WindowSettings.Write("DocumentCount", (int)txtItems.Value);
            m_WindowSettings.Write("DocumentsLayout", lstDocuments.ActiveFilterString);
            SaveColumnSort();
            m_AppSettings.Serialize();
        }

        /// <summary>
        /// Stores only the first sorted column by caption. AppendNode compares that caption with
        /// new field columns only, so a saved sort is restored only for a field column.
        /// </summary>
        private void SaveColumnSort() {
            foreach (TreeListColumn column in lstDocuments.Columns)
                if (column.SortOrder != SortOrder.None) {
                    m_WindowSettings.Write("DocumentsSortField", column.Caption);
                    m_WindowSettings.Write("DocumentsSortOrder", column.SortOrder.ToString());
                    break;
                }
        }

        private void timerLoad_Tick(object sender, EventArgs e) {
            // Stopping first keeps the timer from ticking again while the modal wait dialog is
            // open.
            timerLoad.Stop();

            try {
                // Only rows are cleared, not field columns. On reload each field is matched by
                // label to its existing column and its id is added to that column's Tag again.
                m_WindowSettings.Write("DocumentsLayout", lstDocuments.ActiveFilterString);
                SaveColumnSort();
                lstDocuments.BeginUpdate();
                lstDocuments.Nodes.Clear();
            }
            finally {
                lstDocuments.EndUpdate();
                // Repaints the emptied list before the wait dialog takes over.
                Update();
            }

            // The update lock is held for the whole load so appended rows don't repaint one by
            // one; the finally block releases it even on error.
            lstDocuments.BeginUpdate();
            btnPreview.Enabled = false;

            try {
                // The dictionary keys must match those read back in ListDocuments. An Abort result
                // that carries an exception is rethrown and reported by the catch below.
                using(var dialog =
                      new WaitCancelDialog(m_AppSettings, Resources.Message_ListingDocuments, ListDocuments, new Dictionary<string, object>
                          {
                              { "ServerUrl", m_ServerUrl },
                              {
                                  "ActionId",
                                  m_ActionId
                              },
                              { "DocumentCount", (int)txtItems.Value }
                          }))
                    if(dialog.ShowDialog() == DialogResult.Abort && dialog.Exception != null)
                        throw dialog.Exception;
            }
            catch(Exception ex) { XtraMessageBox.Show(this, ex.Message, Text); }
            finally {
                lstDocuments.EndUpdate();
                // Sizes columns once, after all rows and field columns are present.
                lstDocuments.BestFitColumns();
            }
        }

        private void ListDocuments(BackgroundWorker worker, WaitCancelDialog waitDialog) {
            IDictionary<string, object> parameters = waitDialog.Parameters;
            string serverUrl         = (string)parameters["ServerUrl"];
            Guid ActionId            = (Guid)parameters["ActionId"];
            var selectedDocumentCount = (int)parameters["DocumentCount"];
            waitDialog.Progress(Resources.Message_Wait);
            // Document ids are DateTime values. At most selectedDocumentCount ids are fetched,
            // then sorted ascending so rows are appended oldest first.
            var documentIds = MetaServer.Server.ListWorkflowDocumentIds(serverUrl, ActionId, DateTime.MinValue, false, selectedDocumentCount)
                .ToList();
            documentIds.Sort();
            var allWorkflowFields = new List<(Guid, Field[])>();
            // The first check passes at once. Later reports are scheduled two seconds after the
            // previous scheduled time, so after one slow document several iterations in a row may
            // report until the schedule catches up.
            DateTime progressNext = DateTime.Now;

            for(int i = 0; i < documentIds.Count; i++) {
                // Checked before each document; rows already appended stay in the list after a
                // cancel.
                if(worker.CancellationPending)
                    break;

                if(DateTime.Now > progressNext) {
                    progressNext = progressNext.AddSeconds(2);
                    // Reports a one-based position, e.g. i = 12 of 250 ids gives arguments 13 and
                    // 250.
                    waitDialog.Progress(string.Format(Resources.Message_Of, i + 1, documentIds.Count));
                }

                try {
                    DateTime documentId = documentIds[i];

                    // One server call per document to get its header.
                    var document = MetaServer.Server.DocumentHeader(serverUrl,
                        new RemoteDocumentId()
                            {
                                ActionId = Guid.Empty,
                                Id       = documentId
                            });

                    // Nodes from this path are never locked. The same allWorkflowFields list is
                    // passed each time, so each workflow's definition is downloaded once per load.
                    AppendNode(document, allWorkflowFields, false);
                }
                catch { }
            }
        }

        public void AppendNode(RemoteDocument document, List<(Guid, Field[])> allWorkflowFields, bool locked) {
            // Invoke is synchronous, so the worker waits until the node is appended and
            // allWorkflowFields is only touched on the UI thread.
            if(InvokeRequired) {
                Invoke(new NodeProgress(AppendNode), document, allWorkflowFields, locked);
                return;
            }

            // When no entry matches, FirstOrDefault returns a default tuple, whose Field[] is
            // null.
            Field[] fields = (from workflowIdAndFields in allWorkflowFields
                where workflowIdAndFields.Item1 == document.WorkflowId
                select workflowIdAndFields.Item2).FirstOrDefault();

            if(fields == null) {
                // A failed download yields an empty array, which is cached too, so that workflow
                // is not retried during this load.
                fields = WorkflowFields(document.WorkflowId);
                allWorkflowFields.Add((document.WorkflowId, fields));

                foreach(Field workflowField in fields) {
                    bool add = true;

                    // Searches only field columns, comparing labels case-insensitively. For
                    // example, two workflows that each have a field labelled "Amount" share one
                    // column whose Tag lists both field ids.
                    for(int columnIndex = m_SystemColumnCount; columnIndex < lstDocuments.Columns.Count; columnIndex++)
                        if(string.Compare(workflowField.FieldLabel, lstDocuments.Columns[columnIndex].Caption, StringComparison.CurrentCultureIgnoreCase) ==
                           0) {
                            ((List<Guid>)lstDocuments.Columns[columnIndex].Tag).Add(workflowField.Id);
                            add = false;
                            break;
                        }

                    if(add) {
                        var columnField = new TreeListColumn
                                              {
                                                  Tag        = new List<Guid> { workflowField.Id },
                                                  Caption    = workflowField.FieldLabel,
                                                  Visible    = true,
                                                  OptionsColumn =
                                                      {
                                                          AllowEdit = false,
                                                          ReadOnly  = true
                                                      },
                                                  Width      = 200
                                              };

                        lstDocuments.Columns.Add(columnField);
                        // Reapplies the saved filter now that this column exists.
                        lstDocuments.ActiveFilterString = m_WindowSettings.ReadString("DocumentsLayout", "");

                        // Restores the saved sort when this column's caption equals the saved sort
                        // field and the stored order parses.
                        if(columnField.Caption == m_WindowSettings.ReadString("DocumentsSortField", "") &&
                           Enum.TryParse(m_WindowSettings.ReadString("DocumentsSortOrder", ""), out SortOrder columnSortOrder))
                            columnField.SortOrder = columnSortOrder;
                    }
                }
            }

            // Values follow the system column order: row number, document, workflow name,
            // invariant-formatted timestamp, then reserved key. The key loses its first character,
            // and the appended space keeps Substring(1) valid for a null or empty key, giving an
            // empty cell. The last argument becomes the node Tag, which other handlers read as a
            // bool.
            TreeListNode node = lstDocuments.AppendNode(new object[] {
                1 + lstDocuments.Nodes.Count,
                document, document.WorkflowName,
                document.DocumentId.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                (document.ReservedKey + " ").Substring(1).Trim()
            }, -1, locked);

            // After decoding, the settings bytes are replaced with an empty array, so the document
            // kept in the node no longer holds them.
            IDictionary<Guid, FieldValue> fieldValues = GetFieldValues(document.DocumentActionSettings);
            document.DocumentActionSettings = new byte[] { };

            // Each value goes into the first field column whose Tag contains its id; a later value
            // mapped to the same column overwrites an earlier one.
            foreach(var fieldValue in fieldValues)
                for(int columnIndex = m_SystemColumnCount; columnIndex < lstDocuments.Columns.Count; columnIndex++)
                    if(((List<Guid>)lstDocuments.Columns[columnIndex].Tag).Contains(fieldValue.Key)) {
                        // The boxed int addresses the cell by absolute column index.
                        node[(object)columnIndex] = fieldValue.Value.Value.Text(" ", "", " ", true);

                        break;
                    }

            btnPreview.Enabled = true;
        }

        private Field[] WorkflowFields(Guid workflowId) {
            // Uses a fixed file name, deleted before the download and again afterwards. This works
            // because calls arrive one at a time on the UI thread.
            string path = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, "")
                , "Workflow.CBEvlaNia");

            try {
                Utilities.DeleteFile(path);
                MetaServer.Server.DownloadWorkflowDefinition(m_ServerUrl, workflowId, path);

                // Only fields flagged ShowInOpenDialog become columns.
                return TextDeserializer.FromFile<WorkflowDefinition>(path)
                    .Fields.Where(field => field.ShowInOpenDialog)
                    .ToArray();
            }
            catch(Exception ex) { XtraMessageBox.Show(this, ex.Message, Text); }
            finally { Utilities.DeleteFile(path); }

            return new Field[] { };
        }

        /// <summary>
        /// A null blob, a version other than 1 to 4, or a read error gives an empty dictionary;
        /// read errors also show a message box.
        /// </summary>
        private IDictionary<Guid, FieldValue> GetFieldValues(byte[] documentActionSettings) {
            if(documentActionSettings != null)
                try {
                    using(var deserializer = new TextDeserializer(documentActionSettings)) {
                        int versionNumber = deserializer.ReadInt32();

                        if(versionNumber is 1 or 2 or 3 or 4)
                            return WfDocument.DeserializeFieldValues(deserializer);
                    }
                }
                catch(Exception ex) { XtraMessageBox.Show(this, ex.Message, Text); }

            return new Dictionary<Guid, FieldValue>();
        }

        private void lstDocuments_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e) {
            // The first visible column shows the row's visible position, not its stored number, so
            // numbering follows sort and filter; the third visible row shows "3".
            if(e.Column.VisibleIndex == 0) {
                int index = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(index);
            }
        }

        private void lstDocuments_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            // The Tag is the locked flag. Locked rows disable Preview and History, and Enter then
            // falls back to Cancel.
            if(e.Node != null && !(bool)e.Node.Tag) {
                btnPreview.Enabled = btnHistory.Enabled = true;
                AcceptButton       = btnPreview;
            }
            else {
                btnPreview.Enabled = btnHistory.Enabled = false;
                AcceptButton       = btnCancel;
            }
        }

        private void lstDocuments_MouseDoubleClick(object sender, MouseEventArgs e) {
            // A double-click counts only when it lands on a row.
            if(lstDocuments.CalcHitInfo(e.Location).Node != null) btnPreview.PerformClick();
        }

        /// <summary>
        /// Server groups come first, then the caller's; duplicates are kept.
        /// </summary>
        private string[] GroupNames() {
            var groups = new List<string>(m_MetaServerGroupNames);
            groups.AddRange(m_GroupNames);

            return groups.ToArray();
        }

        /// <summary>
        /// Builds the list the preview can page through: admins get every document, others only
        /// those unreserved or available to them. offset is the focused document's index in that
        /// list and stays -1 when the focused document was skipped or nothing is focused.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e) {
            int offset = -1;
            var documents = new List<RemoteDocument>();

            foreach(TreeListNode node in lstDocuments.Nodes) {
                var document = (RemoteDocument)node[colDocument];

                if(!(m_ProgramMode is ProgModeAdmin) && !string.IsNullOrEmpty(document.ReservedKey) &&
                   !ExtractRuleEditReserve.IsAvailableToMe(document.ReservedKey, MsEnvironment.UserName, GroupNames(),
                       new List<string>(), false)) continue;

                if(node == lstDocuments.FocusedNode) offset = documents.Count;

                documents.Add(document);
            }

            if(-1 == offset) {
                XtraMessageBox.Show(this, Resources.Error_DocumentNotAvailable, Text);
                return;
            }

            using(var dialog = new DocumentPreviewDialog(m_AppSettings, m_ServerUrl, documents.ToArray(), offset, false))
                dialog.ShowDialog();
        }

        private void btnHistory_Click(object sender, EventArgs e) {
            if(lstDocuments.FocusedNode != null) {
                // History lists action path entries whose Index differs from NextIndex, each as
                // "EditingIndex Label", one per line.
                var block = new Block(((RemoteDocument)lstDocuments.FocusedNode[colDocument])
                    .ActionPath.Where(actionInfo => actionInfo.Index != actionInfo.NextIndex)
                    .Select(actionInfo => $"{actionInfo.EditingIndex} {actionInfo.Label}")
                    .ToArray());

                MessageBox.Show(block.Text("\r\n", "", " ", true), Resources.Message_History);
            }
        }

        private void lstDocuments_SelectionChanged(object sender, EventArgs e) {
            // Picks one of three formats for zero, one or several selected rows, each filled with
            // the count.
            txtSelected.Text = string.Format(lstDocuments.Selection.Count == 0
                    ? Resources.Error_NoDocumentSelected
                    : 1 == lstDocuments.Selection.Count
                        ? Resources.Message_OneDocumentSelected
                        : Resources.Message_DocumentsSelected,
                lstDocuments.Selection.Count);
        }

        private void btnRefresh_Click(object sender, EventArgs e) {
            // Stop before Start restarts the interval, so quick repeated clicks give one reload.
            timerLoad.Stop();
            timerLoad.Start();
        }

        private void lstDocuments_MouseClick(object sender, MouseEventArgs e) {
            // A click on empty space clears the selection.
            if(HitInfoType.Empty == lstDocuments.CalcHitInfo(e.Location).HitInfoType) {
                lstDocuments.Selection.Clear();
            }
        }

        private void lstDocuments_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e) {
            // Marks each header's filter button as visible and filtered, so it is always drawn,
            // whether or not a filter is set, and then recalculates the header bounds.
            if(e.Column != null && e.ObjectArgs is ColumnInfo info) {
                var filterButton = info.InnerElements.OfType<DrawElementInfo>()
                    .FirstOrDefault(drawElement => drawElement.ElementInfo is TreeListFilterButtonInfoArgs);

                if(filterButton != null && filterButton.ElementInfo is TreeListFilterButtonInfoArgs button) {
                    button.Filtered      = true;
                    filterButton.Visible = true;
                    e.Painter.CalcObjectBounds(e.ObjectArgs);
                }
            }
        }

        private void btnSystemColumns_Click(object sender, EventArgs e) {
            using(var dialog = new DocumentOpenSystemColumnsDialog(
                      m_AppSettings,
                      lstDocuments.Columns.ColumnByName("colWorkflow").Visible,
                      lstDocuments.Columns.ColumnByName("colDocumentId").Visible,
                      lstDocuments.Columns.ColumnByName("colReservedBy").Visible)) {
                // Shown columns take visible indexes 1, 2, 3 in order after the number column at
                // 0, and hidden ones are skipped. For example, workflow off with date and reserved
                // on gives date 1 and reserved 2.
                if(DialogResult.OK != dialog.ShowDialog(this)) return;
                int visibleIndex = 0;

                if(dialog.ColWorkflow)
                    lstDocuments.Columns.ColumnByName("colWorkflow").VisibleIndex = ++visibleIndex;
                else
                    lstDocuments.Columns.ColumnByName("colWorkflow").Visible = false;

                if(dialog.ColDateCreated)
                    lstDocuments.Columns.ColumnByName("colDocumentId").VisibleIndex = ++visibleIndex;
                else
                    lstDocuments.Columns.ColumnByName("colDocumentId").Visible = false;

                if(dialog.ColReservedBy)
                    lstDocuments.Columns.ColumnByName("colReservedBy").VisibleIndex = ++visibleIndex;
                else
                    lstDocuments.Columns.ColumnByName("colReservedBy").Visible = false;

                // These values are only written to the settings object; FormClosing serializes
                // them.
                m_WindowSettings.Write("DocumentCount",   (int)txtItems.Value);
                m_WindowSettings.Write("ShowWorkflow",    dialog.ColWorkflow);
                m_WindowSettings.Write("ShowDateCreated", dialog.ColDateCreated);
                m_WindowSettings.Write("ShowReserved",    dialog.ColReservedBy);
            }
        }

        private void lstDocuments_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e) {
            // Locked rows are drawn in italics, with a new Font made on each call.
            if((bool)e.Node.Tag) e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
        }

        protected override void Dispose(bool disposing) {
            // components owns the load timer.
            if(disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The constructor and handlers look columns up by these Name values through ColumnByName.
        /// The item count is limited here to 250 through 9999.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(QueueWorkflowDetailsDialog));
            btnHistory       = new SimpleButton();
            txtItems         = new SpinEdit();
            btnPreview       = new SimpleButton();
            btnSystemColumns = new SimpleButton();
            btnRefresh       = new SimpleButton();
            txtSelected      = new LabelControl();
            lblItems         = new LabelControl();
            btnCancel        = new SimpleButton();
            lstDocuments     = new TreeList();
            colNumber        = new TreeListColumn();
            colDocument      = new TreeListColumn();
            colWorkflow      = new TreeListColumn();
            colDocumentId    = new TreeListColumn();
            colReservedBy    = new TreeListColumn();
            timerLoad        = new Timer(components);
            ((ISupportInitialize)txtItems.Properties).BeginInit();
            ((ISupportInitialize)lstDocuments).BeginInit();
            SuspendLayout();

            resources.ApplyResources(btnHistory, "btnHistory");
            btnHistory.Name  =  "btnHistory";
            btnHistory.Click += btnHistory_Click;

            resources.ApplyResources(txtItems, "txtItems");
            txtItems.Name = "txtItems";
            txtItems.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtItems.Properties.MaskSettings.Set("mask", "###0");
            txtItems.Properties.MaxValue = 9999;
            txtItems.Properties.MinValue = 250;

            resources.ApplyResources(btnPreview, "btnPreview");
            btnPreview.Name  =  "btnPreview";
            btnPreview.Click += btnPreview_Click;

            resources.ApplyResources(btnSystemColumns, "btnSystemColumns");
            btnSystemColumns.Name  =  "btnSystemColumns";
            btnSystemColumns.Click += btnSystemColumns_Click;

            resources.ApplyResources(btnRefresh, "btnRefresh");
            btnRefresh.Name  =  "btnRefresh";
            btnRefresh.Click += btnRefresh_Click;

            resources.ApplyResources(txtSelected, "txtSelected");
            txtSelected.Name = "txtSelected";

            resources.ApplyResources(lblItems, "lblItems");
            lblItems.Appearance.Options.UseTextOptions  = true;
            lblItems.Appearance.TextOptions.HAlignment  = DevExpress.Utils.HorzAlignment.Center;
            lblItems.Name                               = "lblItems";

            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name         = "btnCancel";

            resources.ApplyResources(lstDocuments, "lstDocuments");
            lstDocuments.Columns.AddRange(new[] { colNumber, colDocument, colWorkflow, colDocumentId, colReservedBy });
            lstDocuments.Cursor                                       = Cursors.Default;
            lstDocuments.Name                                         = "lstDocuments";
            lstDocuments.OptionsClipboard.AllowCopy                   = DevExpress.Utils.DefaultBoolean.True;
            lstDocuments.OptionsClipboard.AllowExcelFormat            = DevExpress.Utils.DefaultBoolean.True;
            lstDocuments.OptionsClipboard.ClipboardMode               = DevExpress.Export.ClipboardMode.Formatted;
            lstDocuments.OptionsMenu.EnableColumnMenu                 = false;
            lstDocuments.OptionsNavigation.UseTabKey                  = false;
            lstDocuments.OptionsSelection.EnableAppearanceFocusedCell = false;
            lstDocuments.OptionsView.AutoWidth                        = false;
            lstDocuments.OptionsView.FocusRectStyle                   = DrawFocusRectStyle.RowFullFocus;
            lstDocuments.OptionsView.ShowIndicator                    = false;
            lstDocuments.OptionsView.ShowRoot                         = false;
            lstDocuments.GetNodeDisplayValue    += lstDocuments_GetNodeDisplayValue;
            lstDocuments.NodeCellStyle          += lstDocuments_NodeCellStyle;
            lstDocuments.FocusedNodeChanged     += lstDocuments_FocusedNodeChanged;
            lstDocuments.SelectionChanged       += lstDocuments_SelectionChanged;
            lstDocuments.CustomDrawColumnHeader += lstDocuments_CustomDrawColumnHeader;
            lstDocuments.MouseClick             += lstDocuments_MouseClick;
            lstDocuments.MouseDoubleClick       += lstDocuments_MouseDoubleClick;

            colNumber.AppearanceCell.Options.UseTextOptions = true;
            colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colNumber.Name                                  = "colNumber";
            colNumber.OptionsColumn.AllowEdit               = false;
            colNumber.OptionsColumn.AllowSort               = false;
            colNumber.OptionsColumn.FixedWidth              = true;
            colNumber.OptionsColumn.ReadOnly                = true;
            colNumber.OptionsFilter.AllowFilter             = false;
            resources.ApplyResources(colNumber, "colNumber");

            colDocument.Name                      = "colDocument";
            colDocument.OptionsColumn.AllowEdit   = false;
            colDocument.OptionsColumn.AllowSort   = false;
            colDocument.OptionsColumn.ReadOnly    = true;
            colDocument.OptionsFilter.AllowFilter = false;

            colWorkflow.FieldName               = "Workflow";
            colWorkflow.Name                    = "colWorkflow";
            colWorkflow.OptionsColumn.AllowEdit = false;
            colWorkflow.OptionsColumn.ReadOnly  = true;
            resources.ApplyResources(colWorkflow, "colWorkflow");

            colDocumentId.FieldName                = "Date created";
            colDocumentId.Name                     = "colDocumentId";
            colDocumentId.OptionsColumn.AllowEdit  = false;
            colDocumentId.OptionsColumn.FixedWidth = true;
            colDocumentId.OptionsColumn.ReadOnly   = true;
            resources.ApplyResources(colDocumentId, "colDocumentId");

            colReservedBy.FieldName               = "Reserved by";
            colReservedBy.Name                    = "colReservedBy";
            colReservedBy.OptionsColumn.AllowEdit = false;
            colReservedBy.OptionsColumn.ReadOnly  = true;
            resources.ApplyResources(colReservedBy, "colReservedBy");

            timerLoad.Tick += timerLoad_Tick;

            AcceptButton = btnCancel;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton  = btnCancel;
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
            MaximizeBox          = false;
            MinimizeBox          = false;
            Name                 = "QueueWorkflowDetailsDialog";
            ShowInTaskbar        = false;
            FormClosing += QueueWorkflowDetailsDialog_FormClosing;
            Load        += QueueWorkflowDetailsDialog_Load;
            ((ISupportInitialize)txtItems.Properties).EndInit();
            ((ISupportInitialize)lstDocuments).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
