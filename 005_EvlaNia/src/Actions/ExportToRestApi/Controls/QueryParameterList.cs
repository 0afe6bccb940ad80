/*
 * Edits a list of query parameters as rows of a tree list, where the last row is always a blank
 * placeholder that shows no editors and no row number, and focusing that row appends a new one.
 * The Parameters property converts between the QueryParameter objects kept in each row's Tag and
 * the cell texts. Texts are localized on the way in and normalized through the shared EvaluateMenu
 * on the way out. While a name or value is typed, the text is test-normalized to colour it, and
 * ValueChanging reports the list rebuilt with the editor's pending text. The drop-down button in
 * the name and value cells opens a syntax menu from the same EvaluateMenu, and the chosen entry is
 * inserted into the editor that opened it.
 */
using EvlaNia.Actions.ExportToRestApi.Dialogs;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using EvlaNia.Controls;
using EvlaNia.Evaluate;
using EvlaNia.Text;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace EvlaNia.Actions.ExportToRestApi.Controls
{
    public partial class QueryParameterList : XtraUserControl
    {
        /// <summary>
        /// Columns[2] is colText (columns are number, enabled, text, value, description), so this
        /// sets the header of the Name column.
        /// </summary>
        [DefaultValue("Label")]
        public string Caption
        {
            get => lstLabels.Columns[2].Caption;
            set => lstLabels.Columns[2].Caption = value;
        }

        private bool m_CommonHeaders = false;
        [DefaultValue(false)]
        public bool CommonHeaders
        {
            get => m_CommonHeaders;
            set { m_CommonHeaders = value; CommonHeadersChanged(); }
        }
        /// <summary>
        /// Shows the common-headers button only when the flag is set, then stacks Move Up, Move
        /// Down and Delete below whichever button is lowest. With the designer layout the gap is 29
        /// - 23 = 6: with common headers the tops become 71, 100 and 129, and without them 29, 58
        /// and 87.
        /// </summary>
        private void CommonHeadersChanged()
        {
            btnAddCommon.Enabled = btnAddCommon.Visible = m_CommonHeaders;
            SimpleButton current, previous = m_CommonHeaders ? btnAddCommon : btnAdd;
            int gap = btnAddCommon.Top - btnAdd.Bottom;
            foreach (SimpleButton button in new SimpleButton[] { btnMoveUp, btnMoveDown, btnDelete })
            {
                current = button;
                current.Top = previous.Bottom + gap;
                previous = current;
            }
        }

        public event QueryParametersChangedEventHandler ValueChanging;
        public event CancelEventHandler BeforePopup;
        public event ItemClickEventHandler CopyClick;
        public event ItemClickEventHandler PasteClick;

        /// <summary>
        /// Rows with an empty Name cell, including the blank placeholder, are skipped. The
        /// QueryParameter in each row's Tag is updated in place and returned, not copied. Any
        /// exception from Normalize is not caught here, and btnAddCommon_Click relies on that.
        /// </summary>
        public QueryParameter[] Parameters
        {
            get
            {
                List<QueryParameter> parameters = new List<QueryParameter>();
                foreach (TreeListNode node in lstLabels.Nodes)
                    if (!string.IsNullOrEmpty(node[colText] as string))
                    {
                        QueryParameter current = node.Tag as QueryParameter;
                        current.Enabled = (bool)node[colEnabled];
                        current.Key = m_Menu.Normalize(node[colText] as string);
                        current.Value = m_Menu.Normalize(node[colValue] as string);
                        current.Description = node[colDescription] as string;
                        parameters.Add(current);
                    }
                return parameters.ToArray();
            }
            set
            {
                TreeListNode node;
                // Runs one step past the array so that a row exists at index value.Length,
                // creating rows as needed; that row becomes the trailing placeholder.
                for (int i = 0; i < value.Length + 1; i++)
                {
                    if (i >= lstLabels.Nodes.Count) AppendNewNode(lstLabels);
                    node = lstLabels.Nodes[i];
                    if (i < value.Length)
                    {
                        node.Tag = value[i];
                        node[colEnabled] = value[i].Enabled;
                        node[colText] = m_Menu.Localize(value[i].Key, true);
                        node[colValue] = m_Menu.Localize(value[i].Value, true);
                        node[colDescription] = value[i].Description;
                    }
                }
                lstLabels.FocusedNode = null;
                // Trims the list to value.Length + 1 rows. With 6 rows and 3 parameters, i takes 5
                // and 4, deleting row 3 twice and leaving 4 rows. It counts AllNodesCount, which
                // matches Nodes.Count only because every row is at root level.
                for (int i = lstLabels.AllNodesCount; --i > value.Length;)
                    lstLabels.DeleteNode(lstLabels.Nodes[value.Length]);
                if (0 < lstLabels.Nodes.Count)
                    lstLabels.FocusedNode = lstLabels.Nodes[0];
            }
        }

        /// <summary>
        /// A null assignment is ignored, so the menu keeps its current evaluator.
        /// </summary>
        [Browsable(false)]
        public EvaluateText Evaluator { get => m_Menu.Evaluator; set { if (value != null) m_Menu.Evaluator = value; } }
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();

        /// <summary>
        /// CommonHeadersChanged runs after InitializeComponent so the buttons are stacked for the
        /// default flag. The editor's normal fore colour is saved so that text marked red can be
        /// restored later.
        /// </summary>
        public QueryParameterList()
        {
            InitializeComponent();
            CommonHeadersChanged();

            m_ValidForeColor = txtValue.Appearance.ForeColor;
        }

        /// <summary>
        /// Numbers the rows from 1 in the first column and leaves the last row unnumbered. With 3
        /// rows, the visible indexes 0, 1 and 2 give 1, 2 and 3; since 3 is not below 3, the
        /// placeholder row stays blank.
        /// </summary>
        private void lstLabels_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Column.VisibleIndex == 0)
            {
                TreeList list = e.Column.TreeList;
                int index = list.GetVisibleIndexByNode(e.Node) + 1;
                if (index < list.Nodes.Count)
                    e.Value = Convert.ToString(index);
            }
        }
        /// <summary>
        /// The placeholder row gets the read-only picture editor, whose NullText is a single space,
        /// so it shows no checkbox or buttons. The Description column falls through and keeps the
        /// default editor.
        /// </summary>
        private void lstLabels_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (lstLabels.GetVisibleIndexByNode(e.Node) + 1 == lstLabels.Nodes.Count)
            {
                e.RepositoryItem = lblNothing;
                return;
            }
            if (e.Column == colEnabled)
            {
                e.RepositoryItem = chkEnabled;
                return;
            }
            if (e.Column == colText)
            {
                e.RepositoryItem = txtText;
                return;
            }
            if (e.Column == colValue)
            {
                e.RepositoryItem = txtValue;
                return;
            }
        }
        /// <summary>
        /// A new row is inserted right after the focused row only when that row has a name. On a
        /// blank row the focus stays put, and F2 is then sent to start editing its Name cell.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            lstLabels.Focus();
            if (!string.IsNullOrEmpty(lstLabels.FocusedNode[colText] as string))
            {
                int i = lstLabels.Nodes.IndexOf(lstLabels.FocusedNode);
                TreeListNode node = AppendNewNode(lstLabels);
                lstLabels.SetNodeIndex(node, i + 1);
                lstLabels.FocusedNode = node;
            }
            MakeFocusedLineVisible();
            SendKeys.Send("{F2}");
        }
        /// <summary>
        /// A failure while reading Parameters stops the handler before any row changes. Headers
        /// from a fresh RequestSettings are appended when the lambda finds no matching key. The
        /// whole list is then rewritten, and focus moves to the last row, which is the blank
        /// placeholder.
        /// </summary>
        private void btnAddCommon_Click(object sender, EventArgs e)
        {
            List<QueryParameter> parameters;
            try
            {
                parameters = Parameters.ToList();
            }
            catch
            {
                // A row still holds text that does not normalize (shown red), so nothing is added.
                return;
            }
            foreach (QueryParameter parameter in new RequestSettings().Headers)
                if (!parameters.Any(param => 1 == param.Key.Length && param.Key.Length == parameter.Key.Length && param.Key[0] == parameter.Key[0]))
                    parameters.Add(parameter);
            Parameters = parameters.ToArray();
            lstLabels.FocusedNode = lstLabels.Nodes[lstLabels.Nodes.Count - 1];
            MakeFocusedLineVisible();
            SendKeys.Send("{F2}");
        }
        /// <summary>
        /// Packs the selected rows together, starting one row above the topmost selected row, or at
        /// row 0. For example, with rows 2 and 4 selected, row 2 moves to 1 and row 4 moves to 2.
        /// Focus is set only if some row actually moved.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (0 < lstLabels.Selection.Count)
            {
                TreeListNode[] nodes = lstLabels.Selection.OrderBy(node => lstLabels.GetVisibleIndexByNode(node)).ToArray();
                int newIndex = Math.Max(lstLabels.GetVisibleIndexByNode(nodes[0]) - 1, 0);
                int topIndex = newIndex;
                bool moved = false;
                foreach (TreeListNode node in nodes)
                {
                    if (topIndex != lstLabels.GetNodeIndex(node))
                    {
                        moved = true;
                        lstLabels.SetNodeIndex(node, topIndex);
                    }
                    topIndex++;
                }
                if (moved)
                {
                    lstLabels.FocusedNode = lstLabels.Nodes[newIndex];
                    MakeFocusedLineVisible();
                    lstLabels.Focus();
                }
            }
        }
        /// <summary>
        /// Works like Move Up but from the bottom, with the target limited to the last index. With
        /// rows 1 and 3 selected among 6, row 3 moves to 4 and row 1 moves to 3. The loop ends with
        /// newIndex at 2, so focus goes to row 3, the topmost moved row.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (0 < lstLabels.Selection.Count)
            {
                TreeListNode[] nodes = lstLabels.Selection.OrderByDescending(node => lstLabels.GetVisibleIndexByNode(node)).ToArray();
                int newIndex = Math.Min(lstLabels.GetVisibleIndexByNode(nodes[0]) + 1, lstLabels.Nodes.Count - 1);
                bool moved = false;
                foreach (TreeListNode node in nodes)
                {
                    if (newIndex != lstLabels.GetNodeIndex(node))
                    {
                        moved = true;
                        lstLabels.SetNodeIndex(node, newIndex);
                    }
                    newIndex--;
                }
                if (moved)
                {
                    lstLabels.FocusedNode = lstLabels.Nodes[newIndex + 1];
                    MakeFocusedLineVisible();
                    lstLabels.Focus();
                }
            }
        }
        /// <summary>
        /// Calls the focus handler directly, with null arguments, so that the placeholder check
        /// runs even when the focused row did not change.
        /// </summary>
        private void MakeFocusedLineVisible()
        {
            lstLabels.MakeNodeVisible(lstLabels.FocusedNode);
            lstLabels.FocusedColumn = colText;
            lstLabels_FocusedNodeChanged(lstLabels, null);
        }
        /// <summary>
        /// Move Up, Move Down and Delete are enabled only while at least one row is selected.
        /// </summary>
        private void lstLabels_SelectionChanged(object sender, EventArgs e)
        {
            foreach (SimpleButton current in new SimpleButton[] { btnMoveUp, btnMoveDown, btnDelete })
                current.Enabled = 0 < lstLabels.Selection.Count;
        }
        /// <summary>
        /// Focusing the last row appends a fresh blank row, so the row just focused becomes
        /// editable and a placeholder always follows it. Growth stops once 999 rows exist.
        /// </summary>
        private void lstLabels_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeList tree = sender as TreeList;
            if (0 < tree.AllNodesCount && tree.AllNodesCount < 999 && tree.FocusedNode == tree.Nodes[tree.AllNodesCount - 1])
                tree.MakeNodeVisible(AppendNewNode(tree));
            lstLabels.FocusedColumn = colText;
        }
        /// <summary>
        /// Every row is created here with a new QueryParameter as its Tag, enabled, and with empty
        /// texts, so the Parameters getter and QueryParameters always find a Tag to fill.
        /// </summary>
        private TreeListNode AppendNewNode(TreeList list)
        {
            TreeListNode node = list.AppendNode(null, -1, new QueryParameter());
            node[colEnabled] = true;
            node[colText] = string.Empty;
            node[colValue] = string.Empty;
            node[colDescription] = string.Empty;
            return node;
        }
        /// <summary>
        /// Removes every selected row in display order, then reruns the focus logic so that a
        /// placeholder row remains.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (0 < lstLabels.Selection.Count)
            {
                foreach (TreeListNode node in lstLabels.Selection.OrderBy(node => lstLabels.GetVisibleIndexByNode(node)).ToArray())
                    lstLabels.Nodes.Remove(node);
                MakeFocusedLineVisible();
            }
        }
        /// <summary>
        /// -1 means the gap has not been captured yet. The first resize stores the list's designer
        /// Left (14) as the space to keep between the list and the buttons.
        /// </summary>
        private int m_Gap = -1;
        /// <summary>
        /// Right-aligns all five buttons and lets the list fill the height and the width to their
        /// left. With a width of 400, the buttons sit at 325 and the list is 325 - 14 = 311 wide.
        /// </summary>
        private void QueryParameterList_SizeChanged(object sender, EventArgs e)
        {
            if (-1 == m_Gap)
                m_Gap = lstLabels.Left;
            foreach (Control button in new SimpleButton[] { btnAdd, btnAddCommon, btnMoveUp, btnMoveDown, btnDelete })
                button.Left = Width - button.Width;
            lstLabels.Height = Height;
            lstLabels.Left = 0;
            lstLabels.Width = btnMoveUp.Left - m_Gap;
        }
        /// <summary>
        /// Only a plain right-click on a cell while the list is not editing or dragging focuses
        /// that row and opens the Copy/Paste menu at the cursor.
        /// </summary>
        private void lstLabels_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList list = (TreeList)sender;
            if (MouseButtons.Right == e.Button && Keys.None == Control.ModifierKeys && list.State == TreeListState.Regular)
            {
                TreeListHitInfo info = list.CalcHitInfo(e.Location);
                if (HitInfoType.Cell == info.HitInfoType)
                {
                    list.FocusedNode = info.Node;
                    popupMenuRightClick.ShowPopup(MousePosition);
                }
            }
        }
        /// <summary>
        /// Popup, copy and paste events are passed on to the host unchanged, with the original
        /// sender.
        /// </summary>
        private void popupMenuRightClick_BeforePopup(object sender, CancelEventArgs e)
        {
            BeforePopup?.Invoke(sender, e);
        }
        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyClick?.Invoke(sender, e);
        }
        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            PasteClick?.Invoke(sender, e);
        }

        #region Syntax Highlight

        private readonly System.Drawing.Color m_ValidForeColor;
        private PopupMenu m_PopupMenu = null;
        private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick = null;
        /// <summary>
        /// Remembers which cell editor opened the syntax menu, so that ApplyMenuOption writes into
        /// that editor.
        /// </summary>
        private ButtonEdit m_Field = null;

        /// <summary>
        /// Button 0 is the drop-down button added in the designer. The menu is rebuilt on every
        /// click and opened just below the button, aligned with its left edge.
        /// </summary>
        private void txtText_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0) // Syntax
            {
                CreatePopupMenu();
                if (null != m_PopupMenu)
                {
                    m_Field = (ButtonEdit)sender;
                    Rectangle pos = ((DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)m_Field.GetViewInfo()).RightButtons[0].Bounds;
                    m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(pos.X, pos.Bottom)));
                }
            }
        }
        private void txtValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0) // Syntax
            {
                CreatePopupMenu();
                if (null != m_PopupMenu)
                {
                    m_Field = (ButtonEdit)sender;
                    Rectangle pos = ((DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)m_Field.GetViewInfo()).RightButtons[0].Bounds;
                    m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(pos.X, pos.Bottom)));
                }
            }
        }

        /// <summary>
        /// Builds the menu with both click handlers, and its right-click submenu is returned
        /// through m_PopupMenuRightClick; the captions are then rewritten by FilterSyntaxMenu.
        /// </summary>
        private void CreatePopupMenu()
        {
            m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, new ItemClickEventHandler(menu_Click), new EventHandler(menu_RightClick), out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());
            FilterSyntaxMenu();
        }
        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            ApplyMenuOption((EvaluateOption)e.Item.Tag);
        }
        public void menu_RightClick(object sender, EventArgs e)
        {
            ApplyMenuOption((EvaluateOption)(sender as DevExpress.Utils.Menu.DXMenuItem)?.Tag);
        }
        /// <summary>
        /// Without a ValueName, the option's Parameters text is used as is. Otherwise the text is
        /// built as "Tag" or "Tag,Parameters" and localized inside a three-part array with empty
        /// ends. An empty result clears the whole field; any other result replaces only the
        /// selected text.
        /// </summary>
        private void ApplyMenuOption(EvaluateOption option)
        {
            string text = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : m_Menu.Localize(new string[] { "", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" }, false);
            if (string.IsNullOrEmpty(text))
                m_Field.Text = string.Empty;
            else
                ((TextEdit)m_Field).SelectedText = new Block(text).Text(EvaluateText.SyntaxType.Text);
        }

        /// <summary>
        /// Only captions of top-level button links are rewritten, and other kinds of link are left
        /// as they are.
        /// </summary>
        private void FilterSyntaxMenu()
        {
            if (null != m_PopupMenu)
                foreach (object itemLink in m_PopupMenu.ItemLinks)
                    if (itemLink is BarButtonItemLink item)
                        item.Caption = new Block(item.Caption).Text(EvaluateText.SyntaxType.Text);
        }

        #endregion

        #region Changing values

        /// <summary>
        /// The event carries the list rebuilt with the checkbox's pending value for the focused
        /// row.
        /// </summary>
        private void chkEnabled_EditValueChanged(object sender, EventArgs e)
        {
            QueryParameter[] parameks = QueryParameters(sender, colEnabled);
            ValueChanging?.Invoke(this, new QueryParametersChangedEventArgs(parameks));
        }

        /// <summary>
        /// Normalize is called only as a check. If it throws, the editor turns red and no event is
        /// raised; if it succeeds, the normal colour is restored and listeners get the rebuilt
        /// list.
        /// </summary>
        private void txtText_EditValueChanging(object sender, ChangingEventArgs e)
        {
            ButtonEdit edit = sender as ButtonEdit;
            try
            {
                m_Menu.Normalize(edit.Text);
                edit.ForeColor = m_ValidForeColor;
                QueryParameter[] parameks = QueryParameters(sender, colText);
                ValueChanging?.Invoke(this, new QueryParametersChangedEventArgs(parameks));
            }
            catch
            {
                edit.ForeColor = Color.Red;
            }
        }
        private void txtValue_EditValueChanging(object sender, EventArgs e)
        {
            ButtonEdit edit = sender as ButtonEdit;
            try
            {
                m_Menu.Normalize(edit.Text);
                edit.ForeColor = m_ValidForeColor;
                QueryParameter[] parameks = QueryParameters(sender, colValue);
                ValueChanging?.Invoke(this, new QueryParametersChangedEventArgs(parameks));
            }
            catch
            {
                edit.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// For the focused row, the column being edited is read from the editor instead of the
        /// cell, because the cell does not yet hold the new value. A row is included only when it
        /// is enabled and has both a name and a value. Rows whose text fails to normalize are
        /// dropped without error, and the Tag objects are updated in place, the same objects that
        /// Parameters returns.
        /// </summary>
        private QueryParameter[] QueryParameters(object sender = null, TreeListColumn column = null)
        {
            List<QueryParameter> parameks = new List<QueryParameter>();
            foreach (TreeListNode node in lstLabels.Nodes)
            {
                bool enabled = (bool)node[colEnabled];
                string head = node[colText] as string;
                string val = node[colValue] as string;
                if (node == lstLabels.FocusedNode)
                {
                    if (colEnabled == column)
                        enabled = (bool)(sender as DevExpress.XtraEditors.CheckEdit).EditValue;
                    else if (colText == column)
                        head = (sender as ButtonEdit).Text;
                    else if (colValue == column)
                        val = (sender as ButtonEdit).Text;
                }
                if (enabled && !string.IsNullOrEmpty(head) && !string.IsNullOrEmpty(val))
                {
                    try
                    {
                        QueryParameter current = node.Tag as QueryParameter;
                        current.Enabled = (bool)node[colEnabled];
                        current.Key = m_Menu.Normalize(head);
                        current.Value = m_Menu.Normalize(val);
                        current.Description = node[colDescription] as string;
                        parameks.Add(current);
                    }
                    catch { }
                }
            }
            return parameks.ToArray();
        }

        #endregion
    }
}
