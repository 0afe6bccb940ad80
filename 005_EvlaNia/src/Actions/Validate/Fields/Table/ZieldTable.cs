/*
 * Shows a table of document field values as a tree list in which each row is one entry and each
 * column after the first belongs to one table field. The constructor creates an editor control for
 * each table field above its column, splits each field's value into rows with one word group per
 * row, and stores each row as a Text.Line array in its node's Tag. Focusing a row copies its texts
 * into the editors, and the buttons in the last column add, clone, delete and move rows.
 * ResizeFields keeps editor positions and column widths aligned after size or style changes, while
 * SetHeight fixes the height to a given number of lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik.Extensions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.WorkflowService;

namespace EvlaNia.Actions.Validate.Fields.Table
{
    using Text = EvlaNia.Text;

    public partial class ZieldTable : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Number of rows the control is sized to show; more rows than this makes ResizeFields
        /// leave room for a vertical scroll bar.
        /// </summary>
        private readonly int m_DisplayLineCount;
        /// <summary>
        /// Editor controls in column order: editor i sits over list column i + 1 and shows element
        /// i of a row's Line array.
        /// </summary>
        private readonly List<Control> m_Fields = new List<Control>();
        /// <summary>
        /// Measured width of one edit button; -1 means not measured yet, which makes ResizeFields
        /// call SetHeight first.
        /// </summary>
        private int m_ButtonWidth = -1;
        private int m_LineHeight = -1;

        public ZieldTable()
        {
            InitializeComponent();

            // Anchoring excludes Bottom, so the width follows the parent while the height stays as
            // SetHeight sets it.
            Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        }

        public ZieldTable(IDictionary<Guid, Object> share, RaltaVik.AppSettings appSettings, ServerInfo serverInfo, RemoteDocument document, IDictionary<Guid, FieldValue> fieldValues, IValidateField[] tableFields, Validity validity, Fields.IFieldData data, Int32 displayLineCount)
            : this()
        {
            m_DisplayLineCount = displayLineCount;
            // The designer's three placeholder fields are hidden and disabled; the real editors
            // are created from tableFields below.
            Control[] allFields = { field1, field2, field3 };
            foreach (Control field in allFields)
            {
                field.Enabled = false;
                field.Visible = false;
            }

            // Removing the designer's columns means column 0 is the position column built next and
            // column i + 1 belongs to table field i.
            lstLines.Columns.Clear();
            lstLines.ClearNodes();
            txtCount.Text = "0";

            lstLines.Visible = true;
            TreeListColumn colPos = NewColumn(0);
            colPos.AppearanceCell.Options.UseTextOptions = true;
            colPos.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            colPos.OptionsColumn.FixedWidth = true;
            colPos.Width = 30;
            lstLines.Columns.Add(colPos);
            // Ends as the last field column, which hosts the edit buttons; it stays null when
            // tableFields is empty.
            TreeListColumn col = null;
            for (Int32 i = 0; i < tableFields.Length; i++)
            {
                col = NewColumn(i + 1);
                lstLines.Columns.Add(col);
                // Each editor starts with its own empty value dictionary; the existing values are
                // shown through the list rows instead.
                Control field = tableFields[i].CreateField(share, appSettings, serverInfo, document.WorkflowId, false, new Dictionary<Guid, FieldValue>(), validity, data, i);
                m_Fields.Add(field);
                Controls.Add(field);
                field.BringToFront();
            }
            if (null != col)
            {
                col.ColumnEdit = colEditButtons;
                col.OptionsColumn.AllowEdit = true;
            }

            // Rows are created on demand as word groups arrive, so the row count is the largest
            // word-group count of any field and shorter columns keep empty Lines. Example: field A
            // with groups x, y and field B with p, q, r give three rows, the third with an empty A
            // cell.
            List<Text.Line[]> lines = new List<Text.Line[]>();
            for (Int32 i = 0; i < tableFields.Length; i++)
            {
                // Only the first field id of each table field supplies its value.
                var fv = fieldValues.GetValue(tableFields[i].FieldIds[0]);
                var n = 0;
                foreach (Text.Line line in fv.Value.Lines)
                {
                    foreach (Text.WordGroup wordGroup in line.WordGroups)
                    {
                        if (n >= lines.Count)
                        {
                            Text.Line[] empty = new Text.Line[tableFields.Length];

                            for (Int32 k = 0; k < empty.Length; k++)
                            {
                                empty[k] = new Text.Line();
                            }

                            lines.Add(empty);
                        }
                        lines[n][i] = new Text.Line(wordGroup);

                        n++;
                    }
                }
            }
            for (Int32 i = 0; i < lines.Count; i++)
            {
                Text.Line[] line = lines[i];

                // The row's Line array goes into the node's Tag, where FocusedNodeChanged and
                // Clone read it back.
                TreeListNode node = lstLines.AppendNode(null, -1, line);
                txtCount.Text = Convert.ToString(lstLines.AllNodesCount);
                lstLines.SetNodeIndex(node, i);
                for (Int32 k = 0; k < line.Length; k++)
                {
                    // Offset by one because column 0 is the position column.
                    node[lstLines.Columns[k + 1]] = line[k].Text("", " ", true);
                }
            }
            if (0 < lstLines.AllNodesCount)
            {
                // Focusing the first row fills the editors through lstLines_FocusedNodeChanged.
                lstLines.FocusedNode = lstLines.Nodes[0];
            }

            SetHeight();
            LookAndFeel.StyleChanged += lookAndFeel_StyleChanged;
        }

        private TreeListColumn NewColumn(Int32 visibleIndex)
        {
            TreeListColumn col = new TreeListColumn();
            col.OptionsColumn.AllowEdit = false;
            col.OptionsColumn.AllowMove = false;
            col.OptionsColumn.AllowSort = false;
            col.OptionsColumn.ReadOnly = true;
            col.OptionsFilter.AllowFilter = false;
            if (0 <= visibleIndex)
            {
                col.Visible = true;
                col.VisibleIndex = visibleIndex;
            }

            return col;
        }

        /// <summary>
        /// Measures row height and combo button width by laying out a throwaway TreeList with one
        /// combo cell, keeping the fallbacks if no row is laid out. The height is the count label's
        /// bottom plus the list border plus the display lines and half a line. Example: 3 lines of
        /// 20 pixels add 20 * 7 / 2 = 70; with 21 pixels integer division gives 73.
        /// </summary>
        private void SetHeight()
        {
            //button width
            m_ButtonWidth = 16;

            //line height
            m_LineHeight = txtCount.Height - 1; // buttons are smaller

            RepositoryItemComboBox cb = new RepositoryItemComboBox();
            cb.AutoHeight = false;
            cb.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            TreeListColumn lstLinesCol = new TreeListColumn();
            lstLinesCol.ColumnEdit = cb;
            lstLinesCol.Visible = true;
            DevExpress.XtraTreeList.TreeList temp = new DevExpress.XtraTreeList.TreeList();
            temp.Columns.Add(lstLinesCol);
            temp.AppendNode(new Object[] { "Text" }, -1);
            temp.RepositoryItems.Add(cb);
            // ForceInitialize lets the unshown list compute its ViewInfo so row and cell bounds
            // can be read.
            temp.ForceInitialize();
            if (0 < temp.ViewInfo.RowsInfo.Count)
            {
                m_LineHeight = temp.ViewInfo.RowsInfo[0].Bounds.Height;
                if (0 < temp.ViewInfo.RowsInfo[0].Cells.Count)
                {
                    if (temp.ViewInfo.RowsInfo[0].Cells[0].EditorViewInfo is DevExpress.XtraEditors.ViewInfo.ComboBoxViewInfo edit)
                    {
                        var buttonInfo = edit.ButtonInfoByButton(cb.Buttons[0]);
                        m_ButtonWidth = edit.EditorButtonPainter.CalcObjectMinBounds(buttonInfo).Width;
                    }
                }
            }

            Height = txtCount.Bottom + (lstLines.ViewInfo.BorderSize.Height) + (m_LineHeight * (m_DisplayLineCount * 2 + 1) / 2);
        }

        /// <summary>
        /// The list width minus border, any scroll bar, colNumber's width and the edit buttons is
        /// shared equally; the last editor and column take what remains, so the last column also
        /// holds the buttons. Example: width 400, border 2, no scroll bar, colNumber 30, buttons 16
        /// wide: (400 - 2 - 30 - 5 * 16) / 3 = 96, editors at x 30 and 126, the last at 222 with
        /// column width 176. Needs at least one field.
        /// </summary>
        public void ResizeFields()
        {
            // A scroll bar only takes room once the row count exceeds the display line count.
            Int32 vScrollWidth = (lstLines.AllNodesCount <= m_DisplayLineCount ? 0 : new DevExpressControl().VScrollBarWidth);
            if (-1 == m_ButtonWidth)
            {
                SetHeight();
            }
            // The button count less one leaves out the first combo button, which the designer
            // creates hidden.
            Int32 width = ((lstLines.Width - lstLines.ViewInfo.BorderSize.Width - vScrollWidth) - colNumber.VisibleWidth - (m_ButtonWidth * (colEditButtons.Buttons.Count - 1))) / m_Fields.Count;
            Int32 i = 0;
            Int32 x = colNumber.VisibleWidth;
            while (i < m_Fields.Count - 1)
            {
                Control field = m_Fields[i];
                field.Location = new System.Drawing.Point(x, 0);
                // Editors are 5 pixels narrower than their column, leaving a gap between
                // neighbours.
                field.Width = width - 5;
                lstLines.Columns[i + 1].Width = width;
                i++;
                x += width;
            }
            Control f = m_Fields[i];
            f.Location = new System.Drawing.Point(x, 0);
            f.Width = lstLines.Width - x;
            // Setting zero first makes the next assignment a change even when the width is
            // unchanged, the same trick the Move-up case uses to force a refresh.
            lstLines.Columns[i + 1].Width = 0;
            lstLines.Columns[i + 1].Width = lstLines.Width - lstLines.ViewInfo.BorderSize.Width - vScrollWidth - x;
        }

        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            m_ButtonWidth = -1; // force redo of measuring button size
            ResizeFields();
        }

        private void FieldTable_SizeChanged(object sender, EventArgs e)
        {
            // Editor layout and scroll bar allowance both depend on the list width, so each resize
            // redoes them.
            ResizeFields();
        }

        private void lstLines_ColumnWidthChanged(object sender, DevExpress.XtraTreeList.ColumnChangedEventArgs e)
        {
        }

        /// <summary>
        /// Column 0 shows the row's 1-based visible position, computed while drawing, so numbers
        /// follow rows as they are moved, added or deleted.
        /// </summary>
        private void lstText_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
        {
            if (0 == e.Column.VisibleIndex)
            {
                Int32 i = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(i);
            }
        }

        /// <summary>
        /// Editor i gets the text of Line i of the focused row; with no focused row every editor is
        /// cleared.
        /// </summary>
        private void lstLines_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            Text.Line[] line = (null == e.Node ? null : e.Node.Tag as Text.Line[]);
            for (Int32 i = 0; i < m_Fields.Count; i++)
            {
                m_Fields[i].Text = (null == line ? String.Empty : line[i].Text("", " ", true));
            }
        }

        /// <summary>
        /// Button indices follow the designer order: 0 combo, 1 Add, 2 Clone, 3 Delete, 4 up, 5
        /// down. The top visible row and the focused row's visible index are read first so new rows
        /// land just below it and the scroll position can be restored.
        /// </summary>
        private void colEditButtons_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Int32 top = lstLines.TopVisibleNodeIndex;
            Int32 index = lstLines.GetVisibleIndexByNode(lstLines.FocusedNode);
            switch (e.Button.Index)
            {
                case 1 /* Add */:
                    Text.Line[] empty = new Text.Line[m_Fields.Count];
                    for (Int32 i = 0; i < m_Fields.Count; i++)
                    {
                        empty[i] = new Text.Line("");
                    }
                    // The new row is appended at the end, focused, then moved below the focused
                    // row; with index 2 it lands at position 3.
                    TreeListNode newNode = (lstLines.FocusedNode = lstLines.AppendNode(null, -1, empty));
                    txtCount.Text = Convert.ToString(lstLines.AllNodesCount);
                    lstLines.SetNodeIndex(newNode, index + 1);
                    lstLines.TopVisibleNodeIndex = top;
                    // Changing the row count can cross the display line count and show or hide the
                    // scroll bar, so widths are recomputed.
                    ResizeFields();
                    break;
                case 2 /* Clone */:
                    // AppendNode sets only the tag, so the clone's cells are filled from the
                    // copied Lines next.
                    Text.Line[] clone = (lstLines.FocusedNode.Tag as Text.Line[]).DeepCopy();
                    TreeListNode cloneNode = (lstLines.FocusedNode = lstLines.AppendNode(null, -1, clone));
                    txtCount.Text = Convert.ToString(lstLines.AllNodesCount);
                    for (Int32 i = 0; i < clone.Length; i++)
                    {
                        cloneNode[lstLines.Columns[i + 1]] = clone[i].Text("", " ", true);
                    }
                    lstLines.SetNodeIndex(cloneNode, index + 1);
                    lstLines.TopVisibleNodeIndex = top;
                    ResizeFields();
                    break;
                case 3 /* Delete */:
                    lstLines.Nodes.Remove(lstLines.FocusedNode);
                    txtCount.Text = Convert.ToString(lstLines.AllNodesCount);
                    ResizeFields();
                    break;
                case 4 /* Prev */:
                    lstLines.SetNodeIndex(lstLines.FocusedNode, index - 1);
                    // With exactly the display count of rows and a row moving to the top, the list
                    // is refreshed by bouncing the last column's width through zero.
                    if (lstLines.AllNodesCount == m_DisplayLineCount && 1 == index)
                    {
                        //need to force refresh of list
                        Int32 j = (lstLines.Columns.Count - 1);
                        Int32 w = lstLines.Columns[j].Width;
                        lstLines.Columns[j].Width = 0;
                        lstLines.Columns[j].Width = w;
                    }
                    break;
                case 5 /* Next */:
                    lstLines.SetNodeIndex(lstLines.FocusedNode, index + 1);
                    break;
                default:
                    break;
            }
            // Scrolls so the added, cloned or moved row stays in view.
            lstLines.MakeNodeVisible(lstLines.FocusedNode);
        }


        private void tabPrevDoc_Enter(object sender, EventArgs e)
        {
        }

        private void tabNextDoc_Enter(object sender, EventArgs e)
        {
        }
    }
}
