// Stand-in for DevExpress.XtraTreeList.TreeList (DevExpress WinForms): a tree of nodes with a value per column, shown in a
// WinForms ListView (details view; child rows indented under their expanded parent). It raises FocusedNodeChanged and
// SelectionChanged when the user or the code moves the focus, asks GetNodeDisplayValue for each shown value and
// NodeCellStyle for each cell's colours, and edits a cell in place with the editor of its column (or CustomNodeCellEdit's).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        readonly ListView view = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, Dock = DockStyle.Fill, MultiSelect = false };
        readonly List<TreeListNode> shown = new List<TreeListNode>();
        readonly List<TreeListColumn> shownColumns = new List<TreeListColumn>();
        List<TreeListNode> visibleCache;
        TreeListNode focusedNode;
        TreeListColumn focusedColumn;
        object dataSource;
        int nextId, lockCount;
        bool syncing, dirty, focusedByPress;
        ToolTipController toolTipController;
        XtraEditors.Controls.BorderStyles borderStyle;
        string activeFilter = "";
        (TreeListColumn Column, HashSet<string> Values) filter;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection(this);
            OptionsSelection.Changed += (s, e) => view.MultiSelect = OptionsSelection.MultiSelect;
            OptionsView.Changed += (s, e) => LayoutChanged();
            view.SelectedIndexChanged += (s, e) => TakeViewSelection();
            view.ItemCheck += ViewItemCheck;
            view.DrawColumnHeader += (s, e) => e.DrawDefault = true;
            view.DrawItem += (s, e) => e.DrawDefault = false;
            view.DrawSubItem += DrawCell;
            view.ColumnClick += (s, e) => ColumnHeaderClicked(e.Column);
            view.ColumnWidthChanged += (s, e) =>
            {
                if (syncing || e.ColumnIndex >= shownColumns.Count) return;
                var c = shownColumns[e.ColumnIndex];
                c.Width = view.Columns[e.ColumnIndex].Width;
                ColumnWidthChanged?.Invoke(this, new ColumnChangedEventArgs(c));
            };
            view.MouseDown += (s, e) => { State = TreeListState.NodePressed; OnMouseDown(Translate(e)); };
            view.MouseUp += (s, e) => { State = ActiveEditor != null ? TreeListState.Editing : TreeListState.Regular; OnMouseUp(Translate(e)); };
            view.MouseMove += (s, e) => OnMouseMove(Translate(e));
            view.MouseClick += (s, e) => { OnMouseClick(Translate(e)); ViewClicked(e); };
            view.MouseDoubleClick += (s, e) => { OnMouseDoubleClick(Translate(e)); ViewDoubleClicked(e); };
            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) ViewKeyDown(e); };
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
            view.GotFocus += (s, e) => OnGotFocus(e);
            Controls.Add(view);
            Size = new Size(200, 150);
        }

        #region settings and state
        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsClipboard OptionsClipboard { get; } = new TreeListOptionsClipboard();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public XtraBars.BarManager MenuManager { get; set; }
        public int FixedLineWidth { get; set; } = 2;
        public int HorzScrollStep { get; set; } = 3;
        public int MinWidth { get; set; }
        public int TreeLevelWidth { get; set; } = 18;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public object RootValue { get; set; } = 0;
        /// <summary>The filter, in the criteria form the filter popup writes: "[Field] = 'value'", "[Field] In ('a', 'b')",
        /// "[Field] Is Null"; empty: no filter. Nodes whose value (or a child's) fails it are not shown.</summary>
        public string ActiveFilterString
        {
            get => activeFilter;
            set
            {
                activeFilter = value ?? "";
                filter = ParseFilter(activeFilter);
                LayoutChanged();
            }
        }
        public TreeListState State { get; private set; } = TreeListState.Regular;
        public bool HasFocus => ContainsFocus;
        public BaseEdit ActiveEditor { get; private set; }
        public TreeListViewInfo ViewInfo { get; private set; } = new TreeListViewInfo();

        public new XtraEditors.Controls.BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; view.BorderStyle = value == XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set { toolTipController = value; value?.Serve(this, view); }
        }
        #endregion

        #region events
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event EventHandler SelectionChanged;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event BeforeExpandEventHandler BeforeExpand;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event EventHandler ColumnFilterChanged;
        public event FilterPopupExcelCustomizeTemplateEventHandler FilterPopupExcelCustomizeTemplate;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler CellValueChanged;
        #endregion

        MouseEventArgs Translate(MouseEventArgs e)
        {
            var p = PointToClient(view.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        #region nodes
        /// <summary>Adds a node: nodeData is its values (object[], in column order) or a data row; parent is a node or a node Id
        /// (no such node: a root node).</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId), null);
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) => AppendNode(nodeData, FindNodeByID(parentNodeId), tag);
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var node = new TreeListNode(this, nextId++, parentNode) { Tag = tag };
            if (nodeData is object[] values) node.SetValues(values);
            else if (nodeData != null) node.DataRow = nodeData;
            (parentNode?.Nodes ?? Nodes).Append(node);
            LayoutChanged();
            if (focusedNode == null && lockCount == 0) FocusedNode = node;
            return node;
        }

        public TreeListNode FindNodeByID(int id) => All().FirstOrDefault(n => n.Id == id);

        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            var column = Columns[fieldName];
            return All().FirstOrDefault(n => Equals(column != null ? n.GetValue(column) : null, value));
        }

        IEnumerable<TreeListNode> All() => Walk(Nodes, false);

        static IEnumerable<TreeListNode> Walk(IEnumerable<TreeListNode> nodes, bool expandedOnly)
        {
            foreach (var n in nodes)
            {
                yield return n;
                if (!expandedOnly || n.Expanded)
                    foreach (var c in Walk(n.Nodes, expandedOnly)) yield return c;
            }
        }

        public int AllNodesCount => All().Count();
        public List<TreeListNode> GetNodeList() => All().ToList();

        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            var owner = node.ParentNode?.Nodes ?? Nodes;
            bool hadFocus = focusedNode != null && (focusedNode == node || IsAncestor(node, focusedNode));
            TreeListNode next = null;
            if (hadFocus)
            {
                var visible = VisibleNodes();
                int i = visible.IndexOf(node);
                next = visible.Skip(i + 1).FirstOrDefault(n => !IsAncestor(node, n)) ?? (i > 0 ? visible[i - 1] : null);
            }
            owner.Detach(node);
            Selection.Set(Selection.Where(n => n != node && !IsAncestor(node, n)).ToList());
            LayoutChanged();
            if (hadFocus) FocusedNode = next;
        }

        static bool IsAncestor(TreeListNode ancestor, TreeListNode node)
        {
            for (var p = node.ParentNode; p != null; p = p.ParentNode) if (p == ancestor) return true;
            return false;
        }

        public void ClearNodes()
        {
            CloseEditor();
            Nodes.DetachAll();
            Selection.Clear();
            LayoutChanged();
            FocusedNode = null;
        }

        public int GetNodeIndex(TreeListNode node) => node == null ? -1 : (node.ParentNode?.Nodes ?? Nodes).IndexOf(node);

        public void SetNodeIndex(TreeListNode node, int index)
        {
            if (node == null) return;
            var owner = node.ParentNode?.Nodes ?? Nodes;
            if (!owner.Detach(node)) return;
            owner.Insert(index, node);
            LayoutChanged();
        }

        public void ExpandAll() { BeginUpdate(); foreach (var n in All().ToList()) n.Expanded = true; EndUpdate(); }

        internal bool RaiseBeforeExpand(TreeListNode node)
        {
            var args = new BeforeExpandEventArgs(node);
            BeforeExpand?.Invoke(this, args);
            return args.CanExpand;
        }

        internal TreeListColumn ResolveColumn(object columnID) =>
            columnID is TreeListColumn c ? c : columnID is string s ? Columns[s] : columnID is int i ? Columns[i] : null;

        internal void NodeChanged(TreeListNode node)
        {
            CellValueChanged?.Invoke(this, EventArgs.Empty);
            Invalidate(true);
            if (lockCount == 0) ScheduleRefresh();
        }

        public void RefreshNode(TreeListNode node) => LayoutChanged();
        #endregion

        #region data source
        /// <summary>A list of rows: one node per row; with no columns yet, a column per public property of the rows.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= DataListChanged;
                dataSource = value;
                if (value is IBindingList list) list.ListChanged += DataListChanged;
                LoadData();
            }
        }

        void DataListChanged(object sender, ListChangedEventArgs e) => LoadData();

        void LoadData()
        {
            BeginUnboundLoad();
            Nodes.DetachAll();
            Selection.Clear();
            focusedNode = null;
            IEnumerable rows = dataSource is IListSource src ? src.GetList() : dataSource as IEnumerable;
            if (rows != null)
            {
                var items = rows.Cast<object>().ToList();
                if (Columns.Count == 0)
                {
                    var props = items.Count > 0 ? TypeDescriptor.GetProperties(items[0])
                        : rows is ITypedList typed ? typed.GetItemProperties(null) : null;
                    if (props != null)
                        foreach (PropertyDescriptor p in props)
                            Columns.Add(new TreeListColumn { FieldName = p.Name, Caption = p.DisplayName, Visible = true });
                }
                foreach (var row in items) AppendNode(row, null);
            }
            EndUnboundLoad();
            FocusedNode = VisibleNodes().FirstOrDefault();
        }
        #endregion

        #region focus and selection
        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                if (focusedNode == value) return;
                CloseEditor();
                var old = focusedNode;
                focusedNode = value;
                if (!OptionsSelection.MultiSelect || !Selection.Contains(value)) Selection.Set(value == null ? new TreeListNode[0] : new[] { value });
                SyncViewSelection();
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }

        public TreeListColumn FocusedColumn
        {
            get => focusedColumn ?? shownColumnsOrdered().FirstOrDefault();
            set => focusedColumn = value;
        }

        IEnumerable<TreeListColumn> shownColumnsOrdered() => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;

        internal void SelectionChangedInternal()
        {
            SyncViewSelection();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SelectAll() { if (OptionsSelection.MultiSelect) Selection.Set(VisibleNodes()); }

        public void MoveNext()
        {
            var v = VisibleNodes();
            int i = v.IndexOf(focusedNode);
            if (i + 1 < v.Count) FocusedNode = v[i + 1];
        }

        public void MovePrev()
        {
            var v = VisibleNodes();
            int i = v.IndexOf(focusedNode);
            if (i > 0) FocusedNode = v[i - 1];
        }


        void TakeViewSelection()
        {
            if (syncing) return;
            var picked = view.SelectedIndices.Cast<int>().Where(i => i < shown.Count).Select(i => shown[i]).ToList();
            var before = focusedNode;
            TakePicked(picked);
            if (focusedNode != before && MouseButtons != MouseButtons.None) focusedByPress = true;
        }

        void TakePicked(List<TreeListNode> picked)
        {
            if (view.FocusedItem != null && view.FocusedItem.Selected && view.FocusedItem.Index < shown.Count)
            {
                var f = shown[view.FocusedItem.Index];
                if (OptionsSelection.MultiSelect) Selection.Set(picked);
                FocusedNode = f;
            }
            else if (picked.Count > 0)
            {
                if (OptionsSelection.MultiSelect) Selection.Set(picked);
                FocusedNode = picked[picked.Count - 1];
            }
        }

        void SyncViewSelection()
        {
            if (dirty || view.Items.Count != shown.Count) return;
            syncing = true;
            try
            {
                for (int i = 0; i < shown.Count; i++)
                {
                    bool sel = Selection.Contains(shown[i]) || shown[i] == focusedNode;
                    if (view.Items[i].Selected != sel) view.Items[i].Selected = sel;
                }
                int f = focusedNode == null ? -1 : shown.IndexOf(focusedNode);
                if (f >= 0) { view.Items[f].Focused = true; view.Items[f].EnsureVisible(); }
            }
            finally { syncing = false; }
        }

        public int GetVisibleIndexByNode(TreeListNode node) => node == null ? -1 : VisibleNodes().IndexOf(node);
        public TreeListNode GetNodeByVisibleIndex(int index) { var v = VisibleNodes(); return index >= 0 && index < v.Count ? v[index] : null; }
        public int VisibleNodesCount => VisibleNodes().Count;

        public int TopVisibleNodeIndex
        {
            get { Sync(); return view.TopItem?.Index ?? 0; }
            set { Sync(); if (value >= 0 && value < view.Items.Count) view.TopItem = view.Items[value]; }
        }

        public void MakeNodeVisible(TreeListNode node)
        {
            if (node == null) return;
            for (var p = node.ParentNode; p != null; p = p.ParentNode) p.Expanded = true;
            Sync();
            int i = shown.IndexOf(node);
            if (i >= 0) view.Items[i].EnsureVisible();
        }

        List<TreeListNode> VisibleNodes()
        {
            if (visibleCache == null) visibleCache = Walk(Sorted(Nodes), true).Where(n => n.Visible && (n.ParentNode == null || AllVisible(n.ParentNode)) && PassesFilter(n)).ToList();
            return visibleCache;
        }

        static bool AllVisible(TreeListNode n) { for (; n != null; n = n.ParentNode) if (!n.Visible) return false; return true; }

        IEnumerable<TreeListNode> Sorted(IEnumerable<TreeListNode> nodes)
        {
            var sort = Columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
            if (sort == null) return nodes;
            var cmp = Comparer<object>.Create((a, b) => a == null ? (b == null ? 0 : -1) : b == null ? 1 : a is IComparable ca && a.GetType() == b.GetType() ? ca.CompareTo(b) : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture));
            return sort.SortOrder == SortOrder.Ascending ? nodes.OrderBy(n => n.GetValue(sort), cmp) : nodes.OrderByDescending(n => n.GetValue(sort), cmp);
        }
        #endregion

        #region showing
        public void BeginUpdate() => lockCount++;
        public void EndUpdate() { if (lockCount > 0) lockCount--; if (lockCount == 0) LayoutChanged(); }
        public void BeginUnboundLoad() => BeginUpdate();
        public void EndUnboundLoad()
        {
            EndUpdate();
            if (focusedNode == null && lockCount == 0) FocusedNode = VisibleNodes().FirstOrDefault();
        }
        void ISupportInitialize.BeginInit() => BeginUpdate();
        void ISupportInitialize.EndInit() => EndUpdate();
        public void ForceInitialize() => Sync();
        public void LayoutChanged() { visibleCache = null; dirty = true; if (lockCount == 0) ScheduleRefresh(); }

        void ScheduleRefresh()
        {
            dirty = true;
            if (IsHandleCreated) BeginInvoke((Action)Sync);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Sync(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); if (OptionsView.AutoWidth) LayoutChanged(); }

        /// <summary>The text shown for a node's value in a column: GetNodeDisplayValue's say, then the column's editor and format.</summary>
        public string GetDisplayText(TreeListNode node, object column)
        {
            var c = column as TreeListColumn;
            if (node == null || c == null) return "";
            var args = new GetNodeDisplayValueEventArgs(c, node, node.GetValue(c));
            GetNodeDisplayValue?.Invoke(this, args);
            var value = args.Value;
            if (value == null || value is DBNull) return "";
            if (value is bool b) return b ? "[x]" : "[ ]";
            if (!string.IsNullOrEmpty(c.Format.FormatString) && value is IFormattable f)
                return c.Format.FormatString.Contains("{") ? string.Format(c.Format.FormatString, value) : f.ToString(c.Format.FormatString, null);
            var edit = c.ColumnEdit;
            if (edit is RepositoryItemComboBox || edit is RepositoryItemTextEdit) return edit.GetDisplayText(value);
            return value.ToString();
        }

        /// <summary>Brings the list view in step with the nodes and columns.</summary>
        void Sync()
        {
            if (!dirty && view.Items.Count == shown.Count) return;
            dirty = false;
            syncing = true;
            try
            {
                view.BeginUpdate();
                var cols = shownColumnsOrdered().ToList();
                if (!cols.SequenceEqual(shownColumns) || view.Columns.Count != cols.Count)
                {
                    shownColumns.Clear(); shownColumns.AddRange(cols);
                    view.Columns.Clear();
                    foreach (var c in cols) view.Columns.Add(c.Caption, c.Width);
                }
                else for (int i = 0; i < cols.Count; i++) { view.Columns[i].Text = cols[i].Caption; view.Columns[i].Width = cols[i].Width; }
                if (OptionsView.AutoWidth && cols.Count > 0)
                {
                    // The columns share the list's width in proportion to their own widths.
                    int total = cols.Sum(c => c.Width), room = view.ClientSize.Width - 4;
                    for (int i = 0; i < cols.Count && total > 0 && room > 0; i++) view.Columns[i].Width = Math.Max(cols[i].MinWidth, cols[i].Width * room / total);
                }
                view.HeaderStyle = OptionsView.ShowColumns ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
                view.CheckBoxes = OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check;
                view.OwnerDraw = CustomDrawNodeCell != null;
                view.MultiSelect = OptionsSelection.MultiSelect;
                view.Items.Clear();
                shown.Clear();
                var nodes = VisibleNodes();
                bool tree = All().Any(n => n.HasChildren);
                var items = new List<ListViewItem>();
                foreach (var n in nodes)
                {
                    var item = new ListViewItem { UseItemStyleForSubItems = false, Checked = n.Checked, Tag = n };
                    for (int i = 0; i < cols.Count; i++)
                    {
                        string text = GetDisplayText(n, cols[i]);
                        if (i == 0 && tree) text = new string(' ', 3 * n.Level) + (n.HasChildren ? (n.Expanded ? "- " : "+ ") : "  ") + text;
                        var sub = i == 0 ? item.SubItems[0] : item.SubItems.Add("");
                        sub.Text = text;
                        if (NodeCellStyle != null)
                        {
                            var style = new GetCustomNodeCellStyleEventArgs(cols[i], n, new AppearanceObject());
                            NodeCellStyle(this, style);
                            if (!style.Appearance.BackColor.IsEmpty) sub.BackColor = style.Appearance.BackColor;
                            if (!style.Appearance.ForeColor.IsEmpty) sub.ForeColor = style.Appearance.ForeColor;
                            if (style.Appearance.Font != Control.DefaultFont) sub.Font = style.Appearance.Font;
                        }
                    }
                    items.Add(item);
                    shown.Add(n);
                }
                view.Items.AddRange(items.ToArray());
                view.EndUpdate();
                BuildViewInfo(cols);
            }
            finally { syncing = false; }
            SyncViewSelection();
        }

        /// <summary>Cells are drawn by the code's CustomDrawNodeCell when it has one; what it leaves is drawn as usual.</summary>
        void DrawCell(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ItemIndex < 0 || e.ItemIndex >= shown.Count || e.ColumnIndex >= shownColumns.Count) { e.DrawDefault = true; return; }
            var node = shown[e.ItemIndex];
            var column = shownColumns[e.ColumnIndex];
            bool selected = e.Item.Selected;
            var args = new CustomDrawNodeCellEventArgs
            {
                Bounds = e.Bounds, Cache = new Utils.Drawing.GraphicsCache(e.Graphics), CellText = e.SubItem.Text, CellValue = node.GetValue(column),
                Column = column, Node = node,
                EditViewInfo = new XtraEditors.ViewInfo.TextEditViewInfo { Bounds = e.Bounds, MaskBoxRect = Rectangle.Inflate(e.Bounds, -2, 0) },
            };
            args.Appearance.BackColor = selected ? SystemColors.Highlight : e.SubItem.BackColor;
            args.Appearance.ForeColor = selected ? SystemColors.HighlightText : e.SubItem.ForeColor;
            args.Appearance.Font = e.SubItem.Font ?? view.Font;
            CustomDrawNodeCell?.Invoke(this, args);
            if (!args.Handled) args.DefaultDraw();
        }

        void BuildViewInfo(List<TreeListColumn> cols)
        {
            var info = new TreeListViewInfo();
            int rowHeight = view.Items.Count > 0 ? view.Items[0].Bounds.Height : Font.Height + 4;
            int top = view.Items.Count > 0 ? view.Items[0].Bounds.Top : (OptionsView.ShowColumns ? rowHeight + 4 : 0);
            info.RowHeight = Math.Max(1, rowHeight);
            info.ColumnPanelHeight = OptionsView.ShowColumns ? Math.Max(0, top) : 0;
            for (int r = 0; r < shown.Count; r++)
            {
                var row = new RowInfo { Node = shown[r], Bounds = view.Items[r].Bounds };
                int x = 0;
                for (int c = 0; c < cols.Count; c++)
                {
                    int w = view.Columns[c].Width;
                    var edit = CellEditItem(shown[r], cols[c]);
                    var editorInfo = edit is RepositoryItemComboBox ? new XtraEditors.ViewInfo.ComboBoxViewInfo() : edit is RepositoryItemButtonEdit ? new XtraEditors.ViewInfo.ButtonEditViewInfo() : new XtraEditors.ViewInfo.BaseEditViewInfo();
                    var bounds = new Rectangle(row.Bounds.Left + x, row.Bounds.Top, w, row.Bounds.Height);
                    editorInfo.Bounds = bounds;
                    if (edit is RepositoryItemButtonEdit be && editorInfo is XtraEditors.ViewInfo.ButtonEditViewInfo bi)
                    {
                        int right = bounds.Right;
                        foreach (var b in be.Buttons.Where(b => b.Visible).Reverse())
                        {
                            int bw = b.Width > 0 ? b.Width : 16;
                            right -= bw;
                            bi.RightButtons.Insert(0, new XtraEditors.Drawing.EditorButtonObjectInfoArgs(b) { Bounds = new Rectangle(right, bounds.Top, bw, bounds.Height) });
                        }
                    }
                    row.Cells.Add(new CellInfo { Bounds = bounds, Column = cols[c], EditorViewInfo = editorInfo });
                    x += w;
                }
                info.RowsInfo.Add(row);
            }
            ViewInfo = info;
        }

        internal void BestFitColumn(TreeListColumn column)
        {
            using (var g = CreateGraphics())
            {
                int w = TextRenderer.MeasureText(g, column.Caption, Font).Width + 12;
                foreach (var n in VisibleNodes()) w = Math.Max(w, TextRenderer.MeasureText(g, GetDisplayText(n, column), Font).Width + 12 + 3 * n.Level * 4);
                column.Width = w;
            }
        }

        public void BestFitColumns() { BeginUpdate(); foreach (var c in Columns.Where(c => c.Visible).ToList()) BestFitColumn(c); EndUpdate(); }
        #endregion

        #region hit test and mouse
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            Sync();
            var hit = new TreeListHitInfo { MousePoint = point };
            var p = view.PointToClient(PointToScreen(point));
            var info = view.HitTest(p);
            if (info.Item != null && info.Item.Index < shown.Count)
            {
                hit.Node = shown[info.Item.Index];
                int sub = info.SubItem != null ? info.Item.SubItems.IndexOf(info.SubItem) : -1;
                hit.Column = sub >= 0 && sub < shownColumns.Count ? shownColumns[sub] : ColumnAt(p.X);
                hit.HitInfoType = HitInfoType.Cell;
                return hit;
            }
            if (OptionsView.ShowColumns && p.Y >= 0 && p.Y < ViewInfo.ColumnPanelHeight)
            {
                hit.Column = ColumnAt(p.X);
                hit.HitInfoType = hit.Column != null ? HitInfoType.Column : HitInfoType.ColumnPanel;
                return hit;
            }
            return hit;
        }

        TreeListColumn ColumnAt(int x)
        {
            int left = 0;
            for (int i = 0; i < view.Columns.Count && i < shownColumns.Count; i++)
            {
                left += view.Columns[i].Width;
                if (x < left) return shownColumns[i];
            }
            return null;
        }

        void ViewClicked(MouseEventArgs e)
        {
            var hit = CalcHitInfo(PointToClient(view.PointToScreen(e.Location)));
            if (hit.Node == null || e.Button != MouseButtons.Left) return;
            if (hit.Column != null && hit.Column == shownColumns.FirstOrDefault() && hit.Node.HasChildren)
            {
                int glyphRight = 3 * hit.Node.Level * TextRenderer.MeasureText(" ", view.Font).Width + 20;
                if (e.X < glyphRight) { hit.Node.Expanded = !hit.Node.Expanded; return; }
            }
            if (hit.Column != null && hit.Column.OptionsColumn.AllowFocus) focusedColumn = hit.Column;
            // A click that moved the focus only focuses; a click on the focused node opens its editor.
            if (focusedByPress) { focusedByPress = false; return; }
            if (hit.Node == focusedNode && hit.Column != null) ShowEditor();
        }

        /// <summary>A header click sorts by the column (when it allows sorting) and reaches the code as a click on the header.</summary>
        void ColumnHeaderClicked(int index)
        {
            if (index < 0 || index >= shownColumns.Count) return;
            var column = shownColumns[index];
            if (column.OptionsColumn.AllowSort)
            {
                var next = column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                foreach (var c in Columns) c.SortOrder = SortOrder.None;
                column.SortOrder = next;
                LayoutChanged();
            }
            int x = 4;
            for (int i = 0; i < index; i++) x += view.Columns[i].Width;
            var p = PointToClient(view.PointToScreen(new Point(x, 2)));
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        void ViewDoubleClicked(MouseEventArgs e)
        {
            var hit = CalcHitInfo(PointToClient(view.PointToScreen(e.Location)));
            if (hit.Node != null && hit.Node.HasChildren && OptionsBehavior.AllowExpandOnDblClick) hit.Node.Expanded = !hit.Node.Expanded;
        }

        void ViewKeyDown(KeyEventArgs e)
        {
            if (focusedNode == null) return;
            if (e.KeyCode == Keys.Right && focusedNode.HasChildren && !focusedNode.Expanded) { focusedNode.Expanded = true; e.Handled = true; }
            else if (e.KeyCode == Keys.Left && focusedNode.Expanded) { focusedNode.Expanded = false; e.Handled = true; }
            else if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter) { ShowEditor(); e.Handled = true; }
            else if (e.KeyCode == Keys.C && e.Control) { CopyToClipboard(); e.Handled = true; }
        }

        void ViewItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (syncing || e.Index >= shown.Count) return;
            var node = shown[e.Index];
            var args = new CheckNodeEventArgs(node, e.CurrentValue, e.NewValue);
            BeforeCheckNode?.Invoke(this, args);
            if (!args.CanCheck) { e.NewValue = e.CurrentValue; return; }
            syncing = true;
            try { node.Checked = args.State == CheckState.Checked; } finally { syncing = false; }
        }
        #endregion

        #region in-place editing
        RepositoryItem CellEditItem(TreeListNode node, TreeListColumn column)
        {
            var item = column.ColumnEdit;
            if (CustomNodeCellEdit != null)
            {
                var args = new GetCustomNodeCellEditEventArgs(column, node, item);
                CustomNodeCellEdit(this, args);
                item = args.RepositoryItem;
            }
            return item;
        }

        /// <summary>Opens the focused cell's editor over the cell, unless the list, the column or ShowingEditor forbids it.</summary>
        public void ShowEditor()
        {
            Sync();
            var node = focusedNode;
            var column = FocusedColumn;
            if (ActiveEditor != null || node == null || column == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit) return;
            var cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            var item = CellEditItem(node, column) ?? new RepositoryItemTextEdit();
            var editor = item.CreateEditor();
            editor.EditValue = node.GetValue(column);
            if (column.OptionsColumn.ReadOnly) item.ReadOnly = item.ReadOnly;
            int row = shown.IndexOf(node), col = shownColumns.IndexOf(column);
            if (row < 0 || col < 0) return;
            var rb = view.Items[row].Bounds;
            int x = 0;
            for (int i = 0; i < col; i++) x += view.Columns[i].Width;
            var screen = view.RectangleToScreen(new Rectangle(rb.Left + x, rb.Top, view.Columns[col].Width, Math.Max(rb.Height, 20)));
            editor.Bounds = RectangleToClient(screen);
            editor.Tag = (node, column);
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { CloseEditor(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { HideEditor(); e.Handled = true; }
            };
            editor.Leave += (s, e) => BeginInvoke((Action)CloseEditor);
            ActiveEditor = editor;
            State = TreeListState.Editing;
            Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the editor's value into the cell.</summary>
        public void PostEditor()
        {
            if (ActiveEditor?.Tag is ValueTuple<TreeListNode, TreeListColumn> cell && !Equals(cell.Item1.GetValue(cell.Item2), ActiveEditor.EditValue))
                cell.Item1.SetValue(cell.Item2, ActiveEditor.EditValue);
        }

        public void CloseEditor()
        {
            if (ActiveEditor == null) return;
            PostEditor();
            HideEditor();
        }

        public void HideEditor()
        {
            var editor = ActiveEditor;
            if (editor == null) return;
            ActiveEditor = null;
            State = TreeListState.Regular;
            Controls.Remove(editor);
            editor.Dispose();
            view.Focus();
            LayoutChanged();
        }
        #endregion

        #region clipboard and filter
        /// <summary>Copies the selected nodes' shown values (tab between columns, a line a node) to the clipboard.</summary>
        public void CopyToClipboard()
        {
            var text = SelectionText();
            if (text.Length > 0) Clipboard.SetText(text);
        }

        internal string SelectionText()
        {
            var cols = shownColumnsOrdered().ToList();
            var nodes = VisibleNodes().Where(n => Selection.Contains(n) || (Selection.Count == 0 && n == focusedNode)).ToList();
            var sb = new StringBuilder();
            foreach (var n in nodes) sb.Append(string.Join("\t", cols.Select(c => GetDisplayText(n, c)))).Append(Environment.NewLine);
            return sb.ToString();
        }

        (TreeListColumn, HashSet<string>) ParseFilter(string text)
        {
            var m = System.Text.RegularExpressions.Regex.Match(text ?? "", @"^\s*\[([^\]]+)\]\s*(=\s*'((?:[^']|'')*)'|In\s*\((.*)\)|Is Null)\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (!m.Success) return (null, null);
            var column = Columns[m.Groups[1].Value];
            var values = new HashSet<string>();
            if (m.Groups[3].Success) values.Add(m.Groups[3].Value.Replace("''", "'"));
            else if (m.Groups[4].Success)
                foreach (System.Text.RegularExpressions.Match v in System.Text.RegularExpressions.Regex.Matches(m.Groups[4].Value, "'((?:[^']|'')*)'")) values.Add(v.Groups[1].Value.Replace("''", "'"));
            else values.Add("");
            return (column, values);
        }

        bool PassesFilter(TreeListNode node)
        {
            if (filter.Column == null) return true;
            if (filter.Values.Contains(Convert.ToString(node.GetValue(filter.Column)) ?? "")) return true;
            return Walk(node.Nodes, false).Any(c => filter.Values.Contains(Convert.ToString(c.GetValue(filter.Column)) ?? ""));
        }

        static string Quote(string v) => "'" + v.Replace("'", "''") + "'";

        /// <summary>A popup listing the column's distinct values to tick; OK filters the list to the ticked values.</summary>
        public void ShowFilterPopup(TreeListColumn column)
        {
            if (column == null) return;
            var values = All().Select(n => Convert.ToString(n.GetValue(column)) ?? "").Distinct().OrderBy(v => v).ToList();
            var current = filter.Column == column ? filter.Values : null;
            var form = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Text = column.Caption, Size = new Size(220, 260), Location = MousePosition };
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            foreach (var v in values) list.Items.Add(v, current == null || current.Contains(v));
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                var picked = list.CheckedItems.Cast<string>().ToList();
                string text = picked.Count == values.Count || picked.Count == 0 ? "" : picked.Count == 1 ? $"[{column.FieldName}] = {Quote(picked[0])}"
                    : $"[{column.FieldName}] In ({string.Join(", ", picked.Select(Quote))})";
                if (text != activeFilter) { ActiveFilterString = text; ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }
                form.Close();
            };
            form.Controls.Add(list);
            form.Controls.Add(ok);
            form.Deactivate += (s, e) => form.Close();
            FilterPopupExcelCustomizeTemplate?.Invoke(this, new FilterPopupExcelCustomizeTemplateEventArgs { Template = list });
            form.Show(FindForm());
        }
        #endregion
    }
}
