// Stand-in for DevExpress.XtraTreeList.Nodes, .Columns, .Data and the tree list's options, event arguments and enums
// (DevExpress WinForms): nodes holding a value per column, the column set, and the settings the code sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A column: which value of a node it shows (its AbsoluteIndex, or FieldName of a bound row), where, and how.</summary>
    public class TreeListColumn : Component
    {
        bool visible;
        int visibleIndex = -1, width = 75;
        string caption;
        internal TreeListColumnCollection Owner;

        public int AbsoluteIndex => Owner?.IndexOf(this) ?? -1;
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string Caption { get => caption ?? FieldName ?? ""; set { caption = value; Changed(); } }
        public XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; } = "";
        public string FieldNameSort { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public int MinWidth { get; set; } = 20;
        public string Name { get; set; } = "";
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public SortOrder SortOrder { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public Data.UnboundColumnType UnboundType { get; set; }
        public TreeList TreeList => Owner?.TreeList;
        public int Width { get => width; set { width = Math.Max(value, MinWidth); Changed(); } }
        public int VisibleWidth => Visible ? Width : 0;

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                visibleIndex = value ? (Owner?.Count(c => c.Visible && c != this) ?? 0) : -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        /// <summary>Widens the column to its longest shown text.</summary>
        public void BestFit() => TreeList?.BestFitColumn(this);

        void Changed() => TreeList?.LayoutChanged();
        public override string ToString() => Caption;
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly List<TreeListColumn> list = new List<TreeListColumn>();
        internal TreeListColumnCollection(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
        public int Count => list.Count;
        public TreeListColumn this[int index] => index >= 0 && index < list.Count ? list[index] : null;
        public TreeListColumn this[string fieldName] => list.FirstOrDefault(c => c.FieldName == fieldName);

        public void Add(TreeListColumn column)
        {
            if (column.Owner == this) return;
            column.Owner = this;
            list.Add(column);
            TreeList.LayoutChanged();
        }

        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Clear() { foreach (var c in list) c.Owner = null; list.Clear(); TreeList.LayoutChanged(); }
        public int IndexOf(TreeListColumn column) => list.IndexOf(column);
        public TreeListColumn ColumnByName(string name) => list.FirstOrDefault(c => c.Name == name);
        public IEnumerator<TreeListColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A row of the tree: a value per column (or a bound data row), child nodes, check and expand state.</summary>
    public class TreeListNode
    {
        readonly List<object> values = new List<object>();
        bool expanded, isChecked, visible = true, hasChildren;

        internal TreeListNode(TreeList treeList, int id, TreeListNode parent)
        {
            TreeList = treeList; Id = id; ParentNode = parent;
            Nodes = new TreeListNodes(treeList, this);
        }

        internal object DataRow;
        public int Id { get; }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        /// <summary>Children, or the promise of them (set before they are loaded, so the node can be expanded).</summary>
        public bool HasChildren { get => Nodes.Count > 0 || hasChildren; set { hasChildren = value; TreeList.LayoutChanged(); } }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        TreeListNodes Owner => ParentNode?.Nodes ?? TreeList.Nodes;

        public TreeListNode NextNode { get { int i = Owner.IndexOf(this); return i >= 0 && i + 1 < Owner.Count ? Owner[i + 1] : null; } }
        public TreeListNode PrevNode { get { int i = Owner.IndexOf(this); return i > 0 ? Owner[i - 1] : null; } }

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                if (value && !TreeList.RaiseBeforeExpand(this)) return;
                expanded = value;
                TreeList.LayoutChanged();
            }
        }

        public bool Checked { get => isChecked; set { isChecked = value; TreeList.NodeChanged(this); } }
        public bool Visible { get => visible; set { visible = value; TreeList.LayoutChanged(); } }
        public bool Selected
        {
            get => TreeList.Selection.Contains(this);
            set { if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this); }
        }

        public void Expand(bool recursive) { Expanded = true; if (recursive) foreach (var n in Nodes) n.Expand(true); }
        public void ExpandAll() => Expand(true);

        public object this[object columnID]
        {
            get => GetValue(columnID);
            set => SetValue(columnID, value);
        }

        public object GetValue(object columnID)
        {
            var column = TreeList.ResolveColumn(columnID);
            if (DataRow != null)
            {
                if (column == null || string.IsNullOrEmpty(column.FieldName)) return null;
                return TypeDescriptor.GetProperties(DataRow)[column.FieldName]?.GetValue(DataRow);
            }
            int i = column?.AbsoluteIndex ?? (columnID is int n ? n : -1);
            return i >= 0 && i < values.Count ? values[i] : null;
        }

        public void SetValue(object columnID, object value)
        {
            var column = TreeList.ResolveColumn(columnID);
            if (DataRow != null)
            {
                if (column != null) TypeDescriptor.GetProperties(DataRow)[column.FieldName]?.SetValue(DataRow, value);
            }
            else
            {
                int i = column?.AbsoluteIndex ?? (columnID is int n ? n : -1);
                if (i < 0) return;
                while (values.Count <= i) values.Add(null);
                values[i] = value;
            }
            TreeList.NodeChanged(this);
        }

        internal void SetValues(object[] data)
        {
            values.Clear();
            if (data != null) values.AddRange(data);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList treeList;
        internal TreeListNodes(TreeList treeList, TreeListNode parent) { this.treeList = treeList; ParentNode = parent; }
        public TreeListNode ParentNode { get; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public int IndexOf(TreeListNode node) => list.IndexOf(node);
        public void Remove(TreeListNode node) => treeList.DeleteNode(node);
        public void Clear()
        {
            if (ParentNode == null) treeList.ClearNodes();
            else foreach (var n in list.ToArray()) treeList.DeleteNode(n);
        }

        internal void Insert(int index, TreeListNode node) => list.Insert(Math.Max(0, Math.Min(index, list.Count)), node);
        internal void Append(TreeListNode node) => list.Add(node);
        internal bool Detach(TreeListNode node) => list.Remove(node);
        internal void DetachAll() => list.Clear();
        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList
{
    public enum TreeListState { Regular, Normal, Editing, ColumnDragging, ColumnSizing, NodePressed, NodeDragging, Design }
    public enum TreeListMultiSelectMode { RowSelect, CellSelect }
    public enum TreeListEditingMode { Default, Inplace, EditForm }
    public enum TreeListBestFitMode { Default, Fast, Full }
    public enum TreeListBestFitNodes { Default, All, Display, Visible }
    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus, Standard }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum HitInfoType { None, Empty, Cell, Column, ColumnFilterButton, Button, RowIndicator, ColumnPanel, Row }

    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool Editable { get; set; } = true;
        public TreeListEditingMode EditingMode { get; set; }
    }

    public class TreeListOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowExcelFormat { get; set; } = DefaultBoolean.Default;
        public Export.ClipboardMode ClipboardMode { get; set; }
        public DefaultBoolean CopyNodeHierarchy { get; set; } = DefaultBoolean.Default;
    }

    public class TreeListOptionsFind { public bool AllowIncrementalSearch { get; set; } }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool ShowExpandCollapseItems { get; set; } = true;
    }

    public class TreeListOptionsNavigation { public bool UseTabKey { get; set; } }

    public class TreeListOptionsSelection
    {
        internal event EventHandler Changed;
        bool multiSelect;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public TreeListMultiSelectMode MultiSelectMode { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public class TreeListOptionsView
    {
        internal event EventHandler Changed;
        DefaultNodeCheckBoxStyle checkBoxStyle;
        bool showColumns = true;
        public bool AutoWidth { get; set; } = true;
        public TreeListBestFitMode BestFitMode { get; set; }
        public TreeListBestFitNodes BestFitNodes { get; set; }
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get => checkBoxStyle; set { checkBoxStyle = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public bool ShowColumns { get => showColumns; set { showColumns = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    /// <summary>The selected nodes.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList treeList;
        internal TreeListMultiSelection(TreeList treeList) { this.treeList = treeList; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public bool Contains(TreeListNode node) => list.Contains(node);
        public void Add(TreeListNode node) { if (node != null && !list.Contains(node)) { list.Add(node); treeList.SelectionChangedInternal(); } }
        public void Remove(TreeListNode node) { if (list.Remove(node)) treeList.SelectionChangedInternal(); }
        public void Clear() { if (list.Count == 0) return; list.Clear(); treeList.SelectionChangedInternal(); }
        internal void Set(IEnumerable<TreeListNode> nodes)
        {
            var next = nodes.Where(n => n != null).Distinct().ToList();
            if (next.SequenceEqual(list)) return;
            list.Clear(); list.AddRange(next);
            treeList.SelectionChangedInternal();
        }
        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; } = HitInfoType.Empty;
        public Point MousePoint { get; internal set; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
        public bool CanExpand { get; set; } = true;
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prev, CheckState state) : base(node) { PrevState = prev; State = state; }
        public CheckState PrevState { get; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }

    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public class ColumnChangedEventArgs : EventArgs
    {
        public ColumnChangedEventArgs(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; }
    }

    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnChangedEventArgs e);

    public class GetNodeDisplayValueEventArgs : EventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListColumn column, TreeListNode node, object value) { Column = column; Node = node; Value = value; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public object Value { get; set; }
    }

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, XtraEditors.Repository.RepositoryItem item) { Column = column; Node = node; RepositoryItem = item; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) { Column = column; Node = node; Appearance = appearance; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Rectangle Bounds { get; set; }
        public Utils.Drawing.GraphicsCache Cache { get; set; }
        public string CellText { get; set; }
        public object CellValue { get; set; }
        public TreeListColumn Column { get; set; }
        public XtraEditors.ViewInfo.BaseEditViewInfo EditViewInfo { get; set; }
        public bool Handled { get; set; }
        public TreeListNode Node { get; set; }
        /// <summary>Draws the cell's background and text with the Appearance.</summary>
        public void DefaultDraw()
        {
            Appearance.FillRectangle(Cache, Bounds);
            TextRenderer.DrawText(Cache.Graphics, CellText ?? "", Appearance.Font, Rectangle.Inflate(Bounds, -2, 0), Appearance.GetForeColor(), TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            Handled = true;
        }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public TreeListColumn Column { get; set; }
        public Utils.Drawing.ObjectInfoArgs ObjectArgs { get; set; }
        public Utils.Drawing.ObjectPainter Painter { get; set; }
    }

    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public class FilterPopupExcelCustomizeTemplateEventArgs : EventArgs
    {
        public Control Template { get; set; }
    }

    public delegate void FilterPopupExcelCustomizeTemplateEventHandler(object sender, FilterPopupExcelCustomizeTemplateEventArgs e);

    public class TreeListFilterButtonInfoArgs : Utils.Drawing.ObjectInfoArgs
    {
        public bool Filtered { get; set; }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class CellInfo
    {
        public Rectangle Bounds { get; set; }
        public XtraEditors.ViewInfo.BaseEditViewInfo EditorViewInfo { get; set; }
        public TreeListColumn Column { get; set; }
    }

    public class CellInfoCollection : DXCollection<CellInfo> { }

    public class ColumnInfo : Utils.Drawing.ObjectInfoArgs
    {
        public Utils.Drawing.DrawElementInfoCollection InnerElements { get; } = new Utils.Drawing.DrawElementInfoCollection();
    }

    public class RowInfo
    {
        public Rectangle Bounds { get; set; }
        public CellInfoCollection Cells { get; } = new CellInfoCollection();
        public TreeListNode Node { get; set; }
    }

    public class RowsInfo : DXCollection<RowInfo>
    {
        public RowInfo this[TreeListNode node] => this.FirstOrDefault(r => r.Node == node);
    }

    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object info) { Node = node; Column = column; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public override bool Equals(object obj) => obj is TreeListCellToolTipInfo o && o.Node == Node && o.Column == Column;
        public override int GetHashCode() => (Node?.GetHashCode() ?? 0) ^ (Column?.GetHashCode() ?? 0);
    }

    /// <summary>The tree list's layout: rows (visible nodes) with their cells' bounds.</summary>
    public class TreeListViewInfo
    {
        public Size BorderSize { get; set; } = new Size(1, 1);
        public int ColumnPanelHeight { get; set; }
        public int RowHeight { get; set; }
        public RowsInfo RowsInfo { get; } = new RowsInfo();
    }
}
