/*
 * A panel that shows a multi-line table value as a grid with one column per sub-field, places one
 * editor control above each column and keeps those editors aligned with the column widths.
 * InitializeFields splits each sub-field's value into rows, and focusing a row copies its texts
 * into the editors. Focus and value events from the sub-fields are passed on to this panel's
 * subscribers. Two small tab-stop controls on either side of the editors catch tabbing out; a
 * timer then returns focus to the last editor and raises DocPrevious or DocNext.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using EvlaNia.WorkflowService;

namespace EvlaNia.Actions.Validate.Fields {
    public partial class TablePanel : XtraUserControl {
        /// <summary>
        /// Index of the editor that last received focus; InitializeFields sets it to -1 until an
        /// editor is entered.
        /// </summary>
        public int CurrentFieldIndex = 0;

        public Control.ControlCollection Fields { get { return fields.Controls; } }

        /// <summary>
        /// Control that focus goes back to after a document-switch timer fires; tabExitFocus right
        /// after initialization, then the last entered editor.
        /// </summary>
        Control m_LastControl = null;

        public event EventHandler FocusChanged;
        public event EventHandler ValueChanged;

        public event EventHandler DocPrevious;
        public event EventHandler DocNext;

        public TablePanel() {
            InitializeComponent();
            this.LookAndFeel.StyleChanged += new EventHandler(lookAndFeel_StyleChanged);
        }

        /// <summary>
        /// Hides the base property so that setting a colour also repaints the editors' scroll
        /// container, which otherwise keeps its own background.
        /// </summary>
        public new Color BackColor {
            get {
                return base.BackColor;
            }
            set {
                base.BackColor = value;
                lookAndFeel_StyleChanged(null, null);
            }
        }

        private void lookAndFeel_StyleChanged(object sender, EventArgs e) {
            fields.BackColor = BackColor;
        }

        /// <summary>
        /// Resets the panel to an empty, hidden table with the line buttons disabled.
        /// </summary>
        public void InitializeFields() {
            fields.Controls.Clear();
            lstLines.Columns.Clear();
            lstLines.ClearNodes();
            lstLines.Visible = false;
            btnAdd.Enabled = btnDuplicate.Enabled = btnDelete.Enabled = false;
        }

        /// <summary>
        /// Builds one grid column per validate field plus a leading row-number column. Each word
        /// group of a field's value becomes one row in that field's column. The rows list grows on
        /// demand and new rows are filled with empty Lines, so the row count equals the largest
        /// word-group count of any field. Example: field 0 with 3 word groups and field 1 with 1
        /// gives 3 rows, and field 1 is empty in rows 2 and 3.
        /// </summary>
        public void InitializeFields(IDictionary<Guid, Object> share, AppSettings appSettings, ServerInfo serverInfo, RemoteDocument document, IDictionary<Guid, FieldValue> fieldValues, Validity[] validity, IFieldData[] data, IValidateField[] validateFields) {
            CurrentFieldIndex = -1;

            fields.Controls.Clear();
            lstLines.Columns.Clear();
            lstLines.ClearNodes();
            lstLines.Visible = true;

            if (null != validateFields) {
                TreeListColumn colVisible = NewColumn(0);
                colVisible.AppearanceCell.Options.UseTextOptions = true;
                colVisible.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                colVisible.OptionsColumn.FixedWidth = true;
                colVisible.Width = 30;
                lstLines.Columns.Add(colVisible);

                List<Line[]> lines = new List<Line[]>();
                int fieldIndex = 0;
                int width = colVisible.Width;
                while (fieldIndex < validateFields.Length) {
                    TreeListColumn colField = NewColumn(fieldIndex + 1);
                    lstLines.Columns.Add(colField);
                    int lineIndex = 0;
                    // Only the first FieldId of each validate field supplies the column's text.
                    foreach (Line line in fieldValues.GetValue(validateFields[fieldIndex].FieldIds[0]).Value.Lines)
                        foreach (WordGroup wordGroup in line.WordGroups) {
                            if (lines.Count <= lineIndex) {
                                Line[] row = new Line[validateFields.Length];
                                for (int i = 0; i < row.Length; ++i)
                                    row[i] = new Line();
                                lines.Add(row);
                            }
                            lines[lineIndex][fieldIndex] = new Line(wordGroup);
                            ++lineIndex;
                        }

                    // Editors are first placed 55 px apart starting at the number column's width;
                    // ResizeFields below moves them onto the real column positions.
                    Control field = validateFields[fieldIndex].CreateField(share, appSettings, serverInfo, document.WorkflowId, false, new Dictionary<Guid,FieldValue>(), validity[fieldIndex], data[fieldIndex], fieldIndex);
                    field.Location = new Point(width, 0);
                    field.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                    fields.Controls.Add(field);
                    validateFields[fieldIndex].FocusChanged += new EventHandler(field_FocusChanged);
                    validateFields[fieldIndex].ValueChanged += new EventHandler(field_ValueChanged);
                    ++fieldIndex;
                    width += 55;
                }

                for (int lineIndex = 0; lineIndex < lines.Count; ++lineIndex) {
                    Line[] line = lines[lineIndex];
                    // The row array becomes the node's Tag, which lstText_FocusedNodeChanged reads
                    // back to fill the editors.
                    TreeListNode node = lstLines.AppendNode(null, -1, line);
                    lstLines.SetNodeIndex(node, lineIndex);
                    for (int colIndex = 0; colIndex < line.Length; ++colIndex)
                        node[lstLines.Columns[colIndex + 1]] = line[colIndex].Text();
                }

                // Focusing the first node raises FocusedNodeChanged, which loads that row into the
                // editors and can append the trailing blank row.
                if (lstLines.AllNodesCount > 0)
                    lstLines.FocusedNode = lstLines.Nodes[0];
            }

            ResizeFields();

            m_LastControl = tabExitFocus;
        }

        private TreeListColumn NewColumn(int visibleIndex) {
            TreeListColumn column = new TreeListColumn();
            column.OptionsColumn.AllowEdit = false;
            column.OptionsColumn.AllowMove = false;
            column.OptionsColumn.AllowSort = false;
            column.OptionsColumn.ReadOnly = true;
            column.OptionsFilter.AllowFilter = false;
            // A negative index leaves the column hidden.
            if (0 <= visibleIndex) {
                column.Visible = true;
                column.VisibleIndex = visibleIndex;
            }
            return column;
        }

        /// <summary>
        /// Runs only when the grid has exactly one column more than there are editors, i.e. the
        /// number column plus one per editor. Each editor starts where its column starts. Example:
        /// with a 30 px number column and two 60 px columns, the editors sit at x=30 (width 55) and
        /// x=90 (width 62). All but the last editor are 5 px narrower than their column, and the
        /// last is 2 px wider.
        /// </summary>
        public void ResizeFields() {
            if (fields.Controls.Count + 1 == lstLines.Columns.Count) {
                int width = colNumber.VisibleWidth;
                for (int fieldIndex = 0; fieldIndex < fields.Controls.Count; ++fieldIndex) {
                    Control field = fields.Controls[fieldIndex];
                    field.Location = new Point(width, 0);
                    int colWidth = lstLines.Columns[fieldIndex + 1].VisibleWidth;
                    width += colWidth;
                    field.Width = colWidth - (fieldIndex == fields.Controls.Count - 1 ? -2 : 5);
                }
            }
        }

        /// <summary>
        /// Lets every registered field type release whatever it keeps in the shared dictionary.
        /// </summary>
        public void Close(IDictionary<Guid, object> share) {
            foreach (IValidateField validateField in Field.FieldTypes())
                validateField.CloseFieldType(share);
        }

        /// <summary>
        /// When an editor is entered, the previous index goes into the event args before
        /// CurrentFieldIndex and m_LastControl move to the new editor. The same args are then
        /// forwarded to this panel's listeners.
        /// </summary>
        void field_FocusChanged(object sender, EventArgs e) {
            FocusChangedEventArgs fe = e as FocusChangedEventArgs;
            if (null != fe && fe.Enter) {
                fe.FromFieldIndex = CurrentFieldIndex;
                m_LastControl = fields.Controls[CurrentFieldIndex = fe.FieldIndex];
            }
            if (null != FocusChanged)
                FocusChanged(this, e);
        }
        void field_ValueChanged(object sender, EventArgs e) {
            if (null != ValueChanged)
                ValueChanged(this, e);
        }

        /// <summary>
        /// Stop then Start restarts the countdown, so repeated entries raise only one DocPrevious
        /// after the timer interval.
        /// </summary>
        private void tabPrevDoc_Enter(object sender, EventArgs e) {
            timerPrevious.Stop();
            timerPrevious.Start();
        }

        private void tabNextDoc_Enter(object sender, EventArgs e) {
            timerNext.Stop();
            timerNext.Start();
        }

        /// <summary>
        /// Focus goes to tabExitFocus first, so the target gets a fresh Enter even if it already
        /// held focus.
        /// </summary>
        public void Focus(int fieldIndex) {
            if (fieldIndex.IsWithin(0, fields.Controls.Count)) {
                m_LastControl = fields.Controls[fieldIndex];
                tabExitFocus.Focus();
                m_LastControl.Focus();
            }
        }

        /// <summary>
        /// Stops itself so it fires once per entry. It moves focus back off the tab-stop control
        /// before telling listeners to switch documents.
        /// </summary>
        private void timerPrevious_Tick(object sender, EventArgs e) {
            timerPrevious.Stop();
            if (null != m_LastControl)
                m_LastControl.Focus();
            if (null != DocPrevious)
                DocPrevious(this, e);
        }

        private void timerNext_Tick(object sender, EventArgs e) {
            timerNext.Stop();
            if (null != m_LastControl)
                m_LastControl.Focus();
            if (null != DocNext)
                DocNext(this, e);
        }

        /// <summary>
        /// The first visible column shows 1-based row numbers. idx &lt; Nodes.Count leaves the last
        /// node without a number. Example: with 3 nodes the rows read 1, 2 and blank.
        /// </summary>
        private void lstText_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e) {
            if (0 == e.Column.VisibleIndex) {
                TreeList tl = e.Column.TreeList;
                int idx = tl.GetVisibleIndexByNode(e.Node) + 1;
                if (idx < tl.Nodes.Count)
                    e.Value = Convert.ToString(idx);
            }
        }

        private bool HasFocusedLine() {
            return true;
        }

        /// <summary>
        /// Updates the buttons and copies the focused row's texts into the editors. Move Up and
        /// Move Down depend on whether a neighbouring node exists.
        /// </summary>
        private void lstText_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            bool hasFocusedLine = this.HasFocusedLine();
            btnAdd.Enabled = btnDuplicate.Enabled = btnDelete.Enabled = hasFocusedLine;
            btnMoveUp.Enabled = hasFocusedLine && null != lstLines.FocusedNode?.PrevNode;
            btnMoveDown.Enabled = hasFocusedLine && null != lstLines.FocusedNode?.NextNode;

            TreeList lstText = sender as TreeList;
            Line[] line = null;
            if (null != e.Node) {
                line = e.Node.Tag as Line[];
            }
            // A node without a Line[] tag, such as the appended blank row, clears every editor.
            if (null == line) {
                line = new Line[this.Fields.Count];
                for (int i = 0; i < line.Length; ++i)
                    line[i] = new Line();
            }
            for (int i = 0; i < line.Length; ++i)
                Fields[i].Text = line[i].Text();

            // Add a row at the end only if there is not another one already and we have not reached
            // the limit of lines.
            if (0 < lstText.AllNodesCount && lstText.AllNodesCount < 999 && lstText.FocusedNode == lstText.Nodes[lstText.AllNodesCount - 1]) {
                TreeListNode n = lstText.AppendNode(null, -1);
                lstText.MakeNodeVisible(n);
            }
        }

        /// <summary>
        /// Both resize handlers keep the editors aligned with the grid columns.
        /// </summary>
        private void TablePanel_SizeChanged(object sender, EventArgs e) {
            ResizeFields();
        }

        private void lstLines_ColumnWidthChanged(object sender, ColumnChangedEventArgs e) {
            ResizeFields();
        }
    }
}
