namespace EvlaNia.Controls
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.DirectoryServices.AccountManagement;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a control for managing a list of user names, including adding, deleting, and reordering users.
    /// </summary>
    /// <remarks>The UserList control provides a user interface for maintaining an ordered list of user
    /// names. It allows users to add new entries, remove existing ones, and change the order using the Move Up and Move
    /// Down buttons. The control supports single and multiple selection, making it suitable for scenarios where bulk
    /// updates or reordering are required.</remarks>
    public class UserList : XtraUserControl
    {
        private List<string> m_SystemUsers;
        private IContainer components;
        private SimpleButton btnAdd;
        private SimpleButton btnDelete;
        private SimpleButton btnMoveDown;
        private SimpleButton btnMoveUp;
        private TreeList lstLabels;
        private TreeListColumn colNumber;
        private TreeListColumn colUser;
        private RepositoryItemComboBox lstNames;

        /// <summary>
        /// Sets the list of system user names.
        /// </summary>
        /// <remarks>The list is filled with the available user names the first time the name selector
        /// is opened while it is empty.</remarks>
        public List<string> SystemUsers
        {
            set
            {
                this.m_SystemUsers = value;
            }
        }

        /// <summary>
        /// Gets or sets the collection of unique user names currently defined in the list.
        /// </summary>
        /// <remarks>When setting this property, any existing user names are replaced with the specified
        /// collection. If the value is null, the list is cleared.</remarks>
        public string[] UserNames
        {
            get
            {
                List<string> names = new List<string>();
                foreach (TreeListNode node in this.lstLabels.Nodes)
                {
                    string value = node[this.colUser] as string;
                    // Empty rows, including the trailing blank row, are skipped. A repeated name
                    // keeps only its first position, so the returned order follows the rows.
                    if (!string.IsNullOrEmpty(value) && !names.Contains(value))
                        names.Add(value);
                }
                return names.ToArray();
            }

            set
            {
                // A null value is treated as empty, which leaves a single blank row.
                if (value == null)
                    value = Array.Empty<string>();
                int index;
                // Runs one step past the end so the list always holds at least one row beyond the
                // supplied names. That row is the blank entry row the rest of the control expects
                // at the bottom.
                for (index = 0; index < value.Length + 1; ++index)
                {
                    if (index >= this.lstLabels.Nodes.Count)
                        this.AppendNewNode(this.lstLabels);
                    TreeListNode node = this.lstLabels.Nodes[index];
                    if (index < value.Length)
                        node[this.colUser] = value[index];
                }
                this.lstLabels.FocusedNode = null;
                int nodeCount = this.lstLabels.AllNodesCount;
                // Trims the surplus so only the values plus one trailing row remain. It always
                // removes the node at index value.Length. Example: 5 nodes and 2 values gives
                // nodeCount 4 and 3 (both > 2), so two deletions leave 3 nodes.
                while ((nodeCount = nodeCount - 1) > value.Length)
                    this.lstLabels.DeleteNode(this.lstLabels.Nodes[value.Length]);
                // The first row is focused afterwards. It is the blank row when the list is empty.
                if (0 < this.lstLabels.Nodes.Count)
                    this.lstLabels.FocusedNode = this.lstLabels.Nodes[0];
            }
        }

        private int m_Gap = -1;

        /// <summary>
        /// Initializes a new instance of the UserList control.
        /// </summary>
        public UserList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Occurs when the display value of a node is retrieved, allowing customization of the value displayed in the
        /// ordinal column.
        /// </summary>
        /// <remarks>This event is used to supply a sequential number for the first visible column in
        /// each node, starting at 1.</remarks>
        /// <param name="sender">The source of the event, typically the control raising the event.</param>
        /// <param name="e">An object that contains event data, including the node whose display value is being requested.</param>
        private void lstLabels_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Column.VisibleIndex != 0)
                return;
            TreeList treeList = e.Column.TreeList;
            int visibleIndexByNode = treeList.GetVisibleIndexByNode(e.Node);
            int rowNumber = visibleIndexByNode + 1;
            // The last row is the blank entry row and is left unnumbered. With 3 nodes, rows 0 and
            // 1 show "1" and "2" and row 2 shows nothing.
            if (rowNumber >= treeList.Nodes.Count)
                return;
            e.Value = Convert.ToString(rowNumber);
        }

        /// <summary>
        /// Adds a new user entry below the currently focused row and initiates editing for the new entry.
        /// </summary>
        /// <remarks>If the focused row contains a non-empty user name, a new row is inserted
        /// immediately below it. If the focused row is empty, no new row is added. After adding,
        /// the new row becomes focused and enters edit mode to allow immediate entry of the user name.</remarks>
        /// <param name="sender">The source of the event, typically the button that initiated the add operation.</param>
        /// <param name="e">An object that contains the event data.</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.lstLabels.Focus();
            if (this.lstLabels.FocusedNode == null)
                this.lstLabels.FocusedNode = this.AppendNewNode(this.lstLabels);
            // Only a row holding a name gets a new row inserted after it, so repeated clicks do
            // not stack empty rows.
            if (!string.IsNullOrEmpty(this.lstLabels.FocusedNode[this.colUser] as string))
            {
                // Position among the root nodes, one below the focused row. The node is appended
                // first and then moved there.
                int index = this.lstLabels.Nodes.IndexOf(this.lstLabels.FocusedNode) + 1;
                TreeListNode node = this.AppendNewNode(this.lstLabels);
                this.lstLabels.SetNodeIndex(node, index);
                this.lstLabels.FocusedNode = node;
            }
            this.MakeFocusedLineVisible();
            // F2 opens the in-place editor on the focused row. When that row was already empty no
            // row is inserted and the existing blank row is edited instead.
            SendKeys.Send("{F2}");
        }

        /// <summary>
        /// Moves the selected nodes up one position in the list.
        /// </summary>
        /// <remarks>This method reorders the currently selected nodes in the list by moving them up one
        /// position. If no nodes are selected, the method does nothing. The focus is set to the first selected node
        /// after the move, and the focused line is made visible.</remarks>
        /// <param name="sender">The source of the event, typically the button that triggered the move up operation.</param>
        /// <param name="e">An object that contains the event data for the move up operation.</param>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (0 >= this.lstLabels.Selection.Count)
                return;
            // Nodes are sorted by screen position and then packed into consecutive slots starting
            // one above the topmost selected node. A scattered selection therefore closes up into
            // a block. Example: rows 2 and 5 selected move to rows 1 and 2.
            TreeListNode[] selectedNodes = this.lstLabels.Selection.OrderBy<TreeListNode, int>(node => this.lstLabels.GetVisibleIndexByNode(node)).ToArray<TreeListNode>();
            // Clamped at 0, so when the topmost selected node is already first, the block only
            // closes up and nothing moves past the top.
            int topIndex = Math.Max(this.lstLabels.GetVisibleIndexByNode(selectedNodes[0]) - 1, 0);
            int targetIndex = topIndex;
            bool moved = false;
            foreach (TreeListNode node in selectedNodes)
            {
                if (targetIndex != this.lstLabels.GetNodeIndex(node))
                {
                    moved = true;
                    this.lstLabels.SetNodeIndex(node, targetIndex);
                }
                ++targetIndex;
            }
            // When every node is already in its target slot, focus and scrolling are left
            // untouched.
            if (!moved)
                return;
            this.lstLabels.FocusedNode = this.lstLabels.Nodes[topIndex];
            this.MakeFocusedLineVisible();
            this.lstLabels.Focus();
        }

        /// <summary>
        /// Moves the selected nodes in the list down one position.
        /// </summary>
        /// <remarks>This method reorders the currently selected nodes in the list by moving them
        /// downward. If no nodes are selected, the method does nothing. The order of the selected nodes is preserved
        /// during the move. The focus is set to the first selected node after the move, and the focused line is made
        /// visible.</remarks>
        /// <param name="sender">The source of the event, typically the button that was clicked to initiate the move.</param>
        /// <param name="e">An object that contains no event data.</param>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (0 >= this.lstLabels.Selection.Count)
                return;
            // Mirrors Move Up from the bottom: nodes are taken lowest first and packed upward from
            // one below the lowest selected node. The target is clamped to the last index.
            TreeListNode[] selectedNodes = this.lstLabels.Selection.OrderByDescending<TreeListNode, int>(node => lstLabels.GetVisibleIndexByNode(node)).ToArray();
            int rowHandle = Math.Min(lstLabels.GetVisibleIndexByNode(selectedNodes[0]) + 1, lstLabels.Nodes.Count - 1);
            bool moved = false;
            foreach (TreeListNode node in selectedNodes)
            {
                if (rowHandle != lstLabels.GetNodeIndex(node))
                {
                    moved = true;
                    lstLabels.SetNodeIndex(node, rowHandle);
                }
                rowHandle--;
            }
            if (!moved)
                return;
            // After the loop rowHandle sits one above the block, so rowHandle + 1 is the topmost
            // moved node.
            lstLabels.FocusedNode = lstLabels.Nodes[rowHandle + 1];
            MakeFocusedLineVisible();
            lstLabels.Focus();
        }

        /// <summary>
        /// Ensures that the currently focused node in the tree list is visible and that the user name column is
        /// focused.
        /// </summary>
        /// <remarks>Call this method after changing the focused node to guarantee that the focused
        /// node is scrolled into view and that keyboard navigation continues to target the user name column.</remarks>
        private void MakeFocusedLineVisible()
        {
            this.lstLabels.MakeNodeVisible(this.lstLabels.FocusedNode);
            this.lstLabels.FocusedColumn = this.colUser;
            // Called directly with null event args so the trailing-blank-row rule also runs after
            // programmatic focus changes such as delete or move. The handler does not read e.
            this.lstLabels_FocusedNodeChanged(this.lstLabels, null);
        }

        /// <summary>
        /// Updates the enabled state of the delete and move buttons based on whether any items are selected in the list
        /// control.
        /// </summary>
        /// <param name="sender">The source of the event, typically the control whose selection has changed. This parameter is not used.</param>
        /// <param name="e">An object that contains event data for the SelectionChanged event. This parameter is not used.</param>
        private void lstLabels_SelectionChanged(object sender, EventArgs e)
        {
            bool hasSelection = 0 < lstLabels.Selection.Count;
            // Delete and both move buttons need a selection. The designer starts them disabled to
            // match the empty initial selection.
            foreach (SimpleButton simpleButton in new SimpleButton[3]
            {
                btnDelete,
                btnMoveUp,
                btnMoveDown
            })
                simpleButton.Enabled = hasSelection;
        }

        /// <summary>
        /// Handles the event that occurs when the focused node in the tree list changes.
        /// </summary>
        /// <remarks>This method ensures that if the last node in the list is focused, a new node is
        /// automatically added and made visible. The focused column is always set to the user column. This method is
        /// typically attached to the FocusedNodeChanged event of the tree list.</remarks>
        /// <param name="sender">The source of the event, expected to be a TreeList instance that triggered the focus change.</param>
        /// <param name="e">An EventArgs instance containing event data for the focused node change.</param>
        private void lstLabels_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeList treeList = sender as TreeList;
            // Focusing the last row appends a fresh blank row, so there is always an empty row to
            // type into. The 999 bound stops this growth.
            if (0 < treeList.AllNodesCount && treeList.AllNodesCount < 999 && treeList.FocusedNode == treeList.Nodes[treeList.AllNodesCount - 1])
                treeList.MakeNodeVisible(this.AppendNewNode(treeList));
            // Keeps keyboard entry on the name column, since the number column cannot take focus.
            this.lstLabels.FocusedColumn = this.colUser;
        }

        /// <summary>
        /// Appends a new node to the specified tree list and initializes its user column with an empty string.
        /// </summary>
        /// <param name="list">The tree list to which the new node will be appended. Must not be null.</param>
        /// <returns>A <see cref="DevExpress.XtraTreeList.Nodes.TreeListNode"/> representing the newly added node.</returns>
        private TreeListNode AppendNewNode(TreeList list)
        {
            TreeListNode node = list.AppendNode((object)null, -1);
            // An empty string rather than null, so the row reads as blank wherever the user column
            // is tested.
            node[this.colUser] = string.Empty;
            return node;
        }

        /// <summary>
        /// Deletes the currently selected nodes from the list when the delete button is clicked.
        /// </summary>
        /// <remarks>If no nodes are selected, the method performs no action. After deletion, the focused
        /// line is made visible. The deleted nodes are processed in their visible order in the list.</remarks>
        /// <param name="sender">The source of the event, typically the delete button that was clicked.</param>
        /// <param name="e">An object that contains the event data for the click event.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (0 >= lstLabels.Selection.Count)
                return;
            // The selection is copied to an array before any removal so the collection being
            // iterated is not changed mid-loop.
            foreach (TreeListNode node in (from n in lstLabels.Selection
                                           orderby lstLabels.GetVisibleIndexByNode(n)
                                           select n).ToArray())
                lstLabels.Nodes.Remove(node);
            MakeFocusedLineVisible();
        }

        /// <summary>
        /// Handles resizing of the user list control and updates the positions and widths of its child controls to
        /// maintain layout consistency.
        /// </summary>
        /// <remarks>This method adjusts the left position of action buttons, resizes the list control,
        /// and ensures proper alignment when the user list is resized. It should be attached to the control's
        /// SizeChanged event to keep the UI responsive to size changes.</remarks>
        /// <param name="sender">The source of the event, typically the UserList control whose size has changed.</param>
        /// <param name="e">An EventArgs instance containing the event data for the size change event.</param>
        private void UserList_SizeChanged(object sender, EventArgs e)
        {
            // The designer's left offset of the list (14) is captured on the first resize and then
            // kept as the gap between the list and the buttons.
            if (-1 == m_Gap)
                m_Gap = lstLabels.Left;
            // The buttons stay right-aligned at the control's width.
            foreach (Control control in new SimpleButton[4]
            {
                btnAdd,
                btnMoveUp,
                btnMoveDown,
                btnDelete
            })
                control.Left = this.Width - control.Width;
            lstLabels.Height = this.Height;
            lstLabels.Left = 0;
            // Example at the designer size of 250: the buttons sit at 175 and the list becomes 175
            // - 14 = 161 wide.
            lstLabels.Width = btnMoveUp.Left - m_Gap;
        }

        /// <summary>
        /// Occurs when the user initiates a button click in the user list editor, populating the list with available
        /// user names if not already loaded.
        /// </summary>
        /// <remarks>On the first invocation, this event fetches all available user names and adds them
        /// to the dropdown list. The wait cursor is shown during this process. Subsequent invocations do not
        /// reload the user names, and the user list is not opened for selection again.</remarks>
        /// <param name="sender">The source of the event, typically the user list editor control.</param>
        /// <param name="e">Provides data for the button click event, including information about which button was pressed.</param>
        private void lstNames_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Names are loaded only while the list is empty, so later clicks reuse the cached
            // names. The list must be assigned through SystemUsers before the button is used.
            if (0 != this.m_SystemUsers.Count)
                return;
            using (new RaltaVik.WaitCursor((Control)this))
                this.m_SystemUsers.AddRange(this.AllUserNames());
            // The combo items are filled from the cached list in the same step, so the dropdown
            // and the cache hold the same names.
            this.lstNames.Items.AddRange((ICollection)this.m_SystemUsers);
            // Sends F4 to open the dropdown once the newly added items are in place.
            SendKeys.Send("{F4}");
        }

        /// <summary>
        /// Retrieves a collection of unique user names from the current user's authorization groups.
        /// </summary>
        /// <remarks>This method enumerates all user principals that are members of the current user's
        /// authorization groups. Only user principals are included; other group members are ignored. Exceptions related
        /// to missing principals or access issues are handled internally and do not propagate. The method does not
        /// recursively enumerate nested groups.</remarks>
        /// <returns>An array of user account names (sAMAccountNames) representing user principals that belong to the current
        /// user's authorization groups. The array is sorted alphabetically.</returns>
        private string[] AllUserNames()
        {
            List<string> source = new List<string>();
            try
            {
                // Only direct members of each authorization group are read. Members that are not
                // user accounts are ignored.
                foreach (Principal authorizationGroup in UserPrincipal.Current.GetAuthorizationGroups())
                {
                    try
                    {
                        GroupPrincipal groupPrincipal = authorizationGroup as GroupPrincipal;
                        if (groupPrincipal != null)
                        {
                            foreach (Principal member in groupPrincipal.Members)
                            {
                                try
                                {
                                    UserPrincipal userPrincipal = member as UserPrincipal;
                                    if (userPrincipal != null)
                                    {
                                        string samAccountName = userPrincipal.SamAccountName;
                                        // An account reached through several groups is listed
                                        // once.
                                        if (!source.Contains(samAccountName))
                                            source.Add(samAccountName);
                                    }
                                }
                                catch (NoMatchingPrincipalException)
                                {
                                }
                            }
                        }
                    }
                    catch (NoMatchingPrincipalException)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            source.Sort();
            return source.ToArray();
        }

        /// <summary>
        /// Releases resources used by the control and its child components.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the components and layout of the UserList control, including buttons, tree list columns, and
        /// event handlers.
        /// </summary>
        /// <remarks>This method is called by the designer to configure the control's visual elements
        /// and event bindings. It should not be called directly by user code. The initialization includes setup for
        /// move, add, and delete buttons, a tree list with user and ordinal columns, and associated event handlers for
        /// user selection, focus, and size change events.</remarks>
        private void InitializeComponent()
        {
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.colUser = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstNames = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstLabels = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)this.lstNames).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lstLabels).BeginInit();
            this.SuspendLayout();
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.Location = new System.Drawing.Point(175, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(175, 145);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new System.Drawing.Point(175, 87);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDown.TabIndex = 8;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            this.btnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(175, 58);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUp.TabIndex = 7;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            this.colUser.Caption = "User name";
            this.colUser.ColumnEdit = (RepositoryItem)this.lstNames;
            this.colUser.FieldName = "User name";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowMove = false;
            this.colUser.OptionsColumn.AllowSort = false;
            this.colUser.OptionsFilter.AllowFilter = false;
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 1;
            this.colUser.Width = 109;
            this.lstNames.AutoHeight = false;
            this.lstNames.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.lstNames.Name = "lstNames";
            this.lstNames.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstNames_ButtonClick);
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowFocus = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 20;
            this.lstLabels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstLabels.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[2]
            {
                this.colNumber,
                this.colUser
            });
            this.lstLabels.Location = new System.Drawing.Point(14, 0);
            this.lstLabels.Name = "lstLabels";
            this.lstLabels.OptionsBehavior.EditingMode = DevExpress.XtraTreeList.TreeListEditingMode.Inplace;
            this.lstLabels.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.lstLabels.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.lstLabels.OptionsMenu.EnableColumnMenu = false;
            this.lstLabels.OptionsNavigation.UseTabKey = false;
            this.lstLabels.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstLabels.OptionsSelection.MultiSelect = true;
            this.lstLabels.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.lstLabels.OptionsView.ShowIndicator = false;
            this.lstLabels.OptionsView.ShowRoot = false;
            this.lstLabels.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[1]
            {
                (DevExpress.XtraEditors.Repository.RepositoryItem)this.lstNames
            });
            this.lstLabels.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.lstLabels.Size = new System.Drawing.Size(161, 168);
            this.lstLabels.TabIndex = 5;
            this.lstLabels.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstLabels_GetNodeDisplayValue);
            this.lstLabels.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstLabels_FocusedNodeChanged);
            this.lstLabels.SelectionChanged += new System.EventHandler(this.lstLabels_SelectionChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.btnAdd);
            this.Controls.Add((Control)this.btnDelete);
            this.Controls.Add((Control)this.btnMoveDown);
            this.Controls.Add((Control)this.btnMoveUp);
            this.Controls.Add((Control)this.lstLabels);
            this.Name = nameof(UserList);
            this.Size = new System.Drawing.Size(250, 168);
            this.SizeChanged += new System.EventHandler(this.UserList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)this.lstNames).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lstLabels).EndInit();
            this.ResumeLayout(false);
        }
    }
}
