/*
 * A DevExpress user control that edits an ordered list of Field records in a flat TreeList, with
 * buttons to add, delete and reorder rows. Each row keeps its Field in Tag, and cell edits are
 * copied back into those same Field objects only when Fields or SelectedFields is read. A blank
 * row at the end acts as the entry row: it gets no number and no checkbox, the getters skip it,
 * delete keeps it, and focusing the last row appends a fresh one. The context menu's Copy, Paste
 * and BeforePopup are only forwarded as events, so the host does the actual clipboard work.
 * Resizing keeps the buttons right-aligned and lets the list fill the remaining width.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using EvlaNia.Actions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Controls
{
    public partial class FieldList : XtraUserControl
    {
        /// <summary>
        /// Raised by the context menu's Copy item with the menu's own sender and args; this control
        /// copies nothing itself.
        /// </summary>
        public event DevExpress.XtraBars.ItemClickEventHandler CopyClick;
        public event DevExpress.XtraBars.ItemClickEventHandler PasteClick;

        /// <summary>
        /// Index 1 is colText, the editable label column, in the designer's column order.
        /// </summary>
        [System.ComponentModel.DefaultValue("Label")]
        public string Caption
        {
            set { lstLabels.Columns[1].Caption = value; }
            get { return lstLabels.Columns[1].Caption; }
        }
        [System.ComponentModel.DefaultValue("Description")]
        public string HeaderDescription
        {
            set { lstLabels.Columns[3].Caption = value; }
            get { return lstLabels.Columns[3].Caption; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ColumnShow
        {
            set { colShow.Visible = value; }
            get { return colShow.Visible; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ColumnValue
        {
            set { colValue.Visible = value; }
            get { return colValue.Visible; }
        }

        /// <summary>
        /// -1 means "not measured yet"; the first SizeChanged stores the list's designer Left (14)
        /// as the gap kept between list and buttons.
        /// </summary>
        private int m_Gap = -1;

        /// <summary>
        /// Get or set the fields, top field will be the first field
        /// </summary>
        public Field[] Fields
        {
            // Reuses existing rows, creates missing ones and trims extras, so afterwards there is
            // one row per field plus one trailing row.
            set
            {
                // Runs value.Length + 1 times so a row exists at index value.Length for the entry
                // row; that row's cells are not written here.
                for (int i = 0; i < value.Length + 1; i++)
                {
                    if (i >= lstLabels.Nodes.Count)
                    {
                        AppendNewNode(lstLabels);
                    }
                    TreeListNode node = lstLabels.Nodes[i];
                    if (i < value.Length)
                    {
                        node.Tag = value[i];
                        node[colText] = value[i].FieldLabel;
                        node[colShow] = value[i].ShowInOpenDialog;
                        node[colValue] = value[i].Value;
                        node[colComment] = value[i].Comment;
                    }
                }

                // Focus is cleared before trimming and set to the first row afterwards; if that
                // row is also the last, FocusedNodeChanged appends another blank row.
                lstLabels.FocusedNode = null;
                int deleteIndexFrom = value.Length;
                int allNodesCount = lstLabels.AllNodesCount;
                // Deletes at a fixed index while later rows shift up; e.g. 2 fields and 5 rows:
                // the counter goes 4 and 3, deleting twice, which leaves 3 rows.
                while (--allNodesCount > deleteIndexFrom)
                {
                    lstLabels.DeleteNode(lstLabels.Nodes[deleteIndexFrom]);
                }
                if (0 < lstLabels.Nodes.Count)
                {
                    lstLabels.FocusedNode = lstLabels.Nodes[0];
                }
            }

            // Rows with an empty label, such as the entry row, are left out, and the rest are
            // returned in row order.
            get
            {
                List<Field> fields = new List<Field>();
                foreach (TreeListNode node in lstLabels.Nodes)
                {
                    string label = node[colText] as string;
                    if (!string.IsNullOrEmpty(label))
                    {
                        // The Field in Tag is updated in place and returned, so callers get the
                        // same objects the rows hold, not copies.
                        Field @field = (node.Tag as Field);
                        @field.FieldLabel = label;
                        @field.ShowInOpenDialog = (bool)node[colShow];
                        // Empty cells become "" here, whereas SelectedFields passes null through
                        // for Value and Comment.
                        @field.Value = node[colValue] as string ?? "";
                        @field.Comment = node[colComment] as string ?? "";
                        fields.Add(@field);
                    }
                }
                return fields.ToArray();
            }
        }

        /// <summary>
        /// Rows are ordered by on-screen position, not by the order in which they were selected.
        /// </summary>
        public Field[] SelectedFields
        {
            get
            {
                List<Field> fields = new List<Field>();

                foreach (TreeListNode node in lstLabels.Selection.OrderBy(node => lstLabels.GetVisibleIndexByNode(node)))
                {
                    string label = node[colText] as string;
                    if (!string.IsNullOrEmpty(label))
                    {
                        Field @field = (node.Tag as Field);
                        @field.FieldLabel = label;
                        @field.ShowInOpenDialog = (bool)node[colShow];
                        @field.Value = node[colValue] as string;
                        @field.Comment = node[colComment] as string;
                        fields.Add(@field);
                    }
                }
                return fields.ToArray();
            }
        }

        /// <summary>
        /// Rows whose Field Id matches one of these are never removed by the Delete button.
        /// </summary>
        public Field[] PermanentFields = new Field[] { };

        public FieldList()
        {
            InitializeComponent();
        }

        #region treelist events

        /// <summary>
        /// Draw Line numbers
        /// </summary>
        private void lstLabels_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (0 == e.Column.VisibleIndex)
            {
                TreeList lstLabels = e.Column.TreeList;
                // Numbering is 1-based and the last row gets none; with 3 rows, rows 0 and 1 show
                // "1" and "2", and row 2 computes 3, which is not less than 3.
                int index = lstLabels.GetVisibleIndexByNode(e.Node) + 1;
                if (index < lstLabels.Nodes.Count) { e.Value = Convert.ToString(index); }
            }
        }

        /// <summary>
        /// Make the FieldShow invisible for the last node
        /// </summary>
        private void lstLabels_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (colShow == e.Column)
            {
                // The last row gets the read-only picture editor, whose NullText of a space draws
                // nothing where the checkbox would be.
                if (lstLabels.GetVisibleIndexByNode(e.Node) + 1 == lstLabels.Nodes.Count)
                {
                    e.RepositoryItem = lblNothing;
                }
                else
                {
                    e.RepositoryItem = chkShow;
                }
            }
        }
        #endregion

        #region buttons
        private void btnAdd_Click(object sender, EventArgs e)
        {
            lstLabels.Focus();
            // A focused row with an empty label, such as the entry row, is reused; otherwise a new
            // row is appended and moved to just below the focused one.
            if (!string.IsNullOrEmpty(lstLabels.FocusedNode[colText] as string))
            {
                int focusedIndex = lstLabels.Nodes.IndexOf(lstLabels.FocusedNode);
                var node = AppendNewNode(lstLabels);
                lstLabels.SetNodeIndex(node, focusedIndex + 1);
                lstLabels.FocusedNode = node;
            }

            MakeFocusedLineVisible();
            SendKeys.Send("{F2}"); // immediately begin editing
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (0 < lstLabels.Selection.Count)
            {
                TreeListNode[] nodes = lstLabels.Selection.OrderBy(node => lstLabels.GetVisibleIndexByNode(node)).ToArray();
                // The selection is packed into one block that starts a row above its topmost row,
                // and 0 is the floor; e.g. selected rows 2 and 4 move to rows 1 and 2.
                int newIndex = Math.Max(lstLabels.GetVisibleIndexByNode(nodes[0]) - 1, 0); // index of formerly second node
                int valueToSet = newIndex;

                bool indexChanged = false;
                foreach (var node in nodes)
                {
                    // Nodes already at their target index are not moved; if none moved, focus and
                    // scrolling are left alone.
                    if (valueToSet != lstLabels.GetNodeIndex(node))
                    {
                        indexChanged = true;
                        lstLabels.SetNodeIndex(node, valueToSet);
                    }
                    ++valueToSet;
                }

                if (indexChanged)
                {
                    // Focus goes to the top of the moved block.
                    lstLabels.FocusedNode = lstLabels.Nodes[newIndex];
                    MakeFocusedLineVisible();
                    lstLabels.Focus();
                }
            }
        }


        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (0 < lstLabels.Selection.Count)
            {
                TreeListNode[] nodes = lstLabels.Selection.OrderByDescending(node => lstLabels.GetVisibleIndexByNode(node)).ToArray();
                // Mirror of Move Up: the block ends one row below the bottom selected row, capped
                // at the last index; e.g. with 6 rows, selected rows 1 and 3 move to rows 3 and 4.
                int newIndex = Math.Min(lstLabels.GetVisibleIndexByNode(nodes[0]) + 1, lstLabels.Nodes.Count - 1); // index of formerly second node
                int valueToSet = newIndex;

                bool indexChanged = false;
                foreach (var node in nodes)
                {
                    if (valueToSet != lstLabels.GetNodeIndex(node))
                    {
                        indexChanged = true;
                        lstLabels.SetNodeIndex(node, valueToSet);
                    }
                    --valueToSet;
                }

                if (indexChanged)
                {
                    // valueToSet ends one above the block, so +1 is the block's topmost row; with
                    // the example above that is row 3.
                    lstLabels.FocusedNode = lstLabels.Nodes[valueToSet + 1];
                    MakeFocusedLineVisible();
                    lstLabels.Focus();
                }
            }
        }

        /// <summary>
        /// Scrolls to the focused row and moves focus to the label column. It then calls the focus
        /// handler directly, which ignores its event args, so that a blank row is appended if the
        /// focused row ended up last.
        /// </summary>
        private void MakeFocusedLineVisible()
        {
            lstLabels.MakeNodeVisible(lstLabels.FocusedNode);
            lstLabels.FocusedColumn = colText; // workaround for a KeyDown problem

            // data in lstLabels is not updated after renumbering when edit node value, have to manuallly update data here
            lstLabels_FocusedNodeChanged(lstLabels, null);
        }

        private void lstLabels_SelectionChanged(object sender, EventArgs e)
        {
            foreach (var btn in new SimpleButton[] { btnDelete, btnMoveUp, btnMoveDown })
            {
                btn.Enabled = 0 < lstLabels.Selection.Count;
            }
        }
        #endregion

        #region tree list event and methods
        private void lstLabels_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeList tree = sender as TreeList;
            // A row is appended only while fewer than 999 rows exist, so focusing the last row
            // stops adding entry rows at that count.
            if (0 < tree.AllNodesCount && tree.AllNodesCount < 999 && tree.FocusedNode == tree.Nodes[tree.AllNodesCount - 1])
            {
                tree.MakeNodeVisible(AppendNewNode(tree));
            }

            lstLabels.FocusedColumn = colText; // workaround for a KeyDown problem
        }

        /// <summary>
        /// Every row's Tag holds a Field created here or set by the Fields setter; the getters and
        /// Delete cast Tag to Field and rely on this.
        /// </summary>
        TreeListNode AppendNewNode(TreeList list)
        {
            Guid id;
            bool found;
            // Draws new Guids until one matches no existing row's Field Id, which gives each row a
            // distinct Id.
            do
            {
                id = Guid.NewGuid();
                found = false;
                foreach (TreeListNode node in list.Nodes)
                {
                    if (id.Equals((node.Tag as Field).Id)) { found = true; break; } 

                }
            } while (found);

            var newNode = list.AppendNode(null, -1, new Field() { Id = id });
            newNode[colText] = string.Empty;
            // Show starts as false so the getters' bool cast finds a value in this cell.
            newNode[colShow] = false;
            return newNode;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (0 < lstLabels.Selection.Count)
            {
                // The last-row test is re-evaluated after each removal; e.g. with 4 rows selecting
                // rows 1 and 3 removes row 1, then row 3 is at index 2 of 3 rows and is kept.
                TreeListNode[] nodes = lstLabels.Selection.OrderBy(node => lstLabels.GetVisibleIndexByNode(node)).ToArray();
                for (int j = 0; j < nodes.Length; j++)
                {
                    var node = nodes[j];
                    // Rows whose Field Id matches a permanent field, and the blank entry row at
                    // the end, are kept; the rest of the selection is still deleted.
                    if (PermanentFields.All(fld => fld.Id != (node.Tag as Field).Id)
                        && lstLabels.GetVisibleIndexByNode(node) + 1 != lstLabels.Nodes.Count)
                    {
                        lstLabels.Nodes.Remove(node);
                    }
                }

                MakeFocusedLineVisible();
            }
        }

        private void FieldList_SizeChanged(object sender, EventArgs e)
        {
            // Example with the designer sizes: width 250 and buttons 75 wide give button Left 175,
            // and the list width is 175 - 14 = 161.
            if (-1 == m_Gap) { m_Gap = lstLabels.Left; } // store the gap between list and buttons

            // right align buttons
            foreach (Control cont in new SimpleButton[] { btnAdd, btnMoveUp, btnMoveDown, btnDelete })
            {
                cont.Left = Width - cont.Width;
            }

            // left align list
            lstLabels.Height = Height;
            lstLabels.Left = 0;
            lstLabels.Width = btnMoveUp.Left - m_Gap;
        }

        private void lstLabels_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList tree = (TreeList)sender;
            // The menu opens only for a plain right-click on a cell while the tree is in its
            // regular state; the clicked row is focused first so the Copy and Paste handlers act
            // on it.
            if (MouseButtons.Right == e.Button && Keys.None == ModifierKeys && TreeListState.Regular == tree.State)
            {
                TreeListHitInfo hitInfo = tree.CalcHitInfo(e.Location);
                if (HitInfoType.Cell == hitInfo.HitInfoType)
                {
                    tree.FocusedNode = hitInfo.Node;
                    popupMenuRightClick.ShowPopup(MousePosition);
                }
            }
        }

        #endregion tree list event and methods

        /// <summary>
        /// The popup's cancel args are passed through, so a subscriber can set Cancel to keep the
        /// menu closed.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler BeforePopup;
        private void popupMenuRightClick_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (null != BeforePopup) { BeforePopup(sender, e); }
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != CopyClick) { CopyClick(sender, e); }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != PasteClick) { PasteClick(sender, e); }
        }
    }
}
