// Stand-in for DevExpress.XtraGrid with its explorer-style thumbnail view, WinExplorerView (DevExpress WinForms): the grid
// shows its data source's rows as items of a WinForms ListView (image from the view's image column or GetThumbnailImage,
// text from its text column); row handles are row indexes; focus and selection follow the list view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraGrid.Views.WinExplorer.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridRow { public int RowHandle { get; set; } }

    public class ViewRepositoryCollection : DXCollection<BaseView> { }

    public class GridControl : Control, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        internal readonly ListView List = new ListView { Dock = DockStyle.Fill, View = View.LargeIcon, HideSelection = false, MultiSelect = true };
        object dataSource;
        BaseView mainView;

        public GridControl()
        {
            Controls.Add(List);
            List.MouseDown += (s, e) => OnMouseDown(e);
            List.MouseUp += (s, e) => OnMouseUp(e);
            List.MouseMove += (s, e) => OnMouseMove(e);
            List.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            List.KeyDown += (s, e) => OnKeyDown(e);
            List.DragOver += (s, e) => OnDragOver(e);
            List.DragDrop += (s, e) => OnDragDrop(e);
            List.GiveFeedback += (s, e) => OnGiveFeedback(e);
            List.QueryContinueDrag += (s, e) => OnQueryContinueDrag(e);
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        ToolTipController toolTipController;
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Serve(this, List); } }
        public override bool AllowDrop { get => List.AllowDrop; set => List.AllowDrop = value; }

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) value.GridControl = this; }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= ListChanged;
                dataSource = value;
                if (value is IBindingList list) list.ListChanged += ListChanged;
                RefreshDataSource();
            }
        }

        void ListChanged(object sender, ListChangedEventArgs e) => RefreshDataSource();

        internal IList Rows => dataSource as IList ?? (dataSource as IListSource)?.GetList() ?? new object[0];

        public void RefreshDataSource() => (mainView as WinExplorerView)?.RefreshData();

        public WinExplorerView GetViewAt(Point point) => mainView as WinExplorerView;
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class GridColumnCollection : DXCollection<GridColumn>
    {
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public virtual GridControl GridControl { get; set; }
        public string Name { get; set; }
    }

    public class ColumnView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    public enum WinExplorerViewStyle { Default, ExtraLarge, Large, Medium, Small, List, Tiles, Content, Details }
    public enum IconItemSelectionMode { Default, Click, Press }

    public class WinExplorerViewAppearances { public AppearanceObject EmptySpace { get; } = new AppearanceObject(); }
    public class WinExplorerViewOptionsImageLoad { public bool AsyncLoad { get; set; } }

    public class WinExplorerViewOptionsSelection
    {
        internal event EventHandler Changed;
        bool multiSelect;
        public IconItemSelectionMode ItemSelectionMode { get; set; }
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class WinExplorerViewOptionsView
    {
        internal event EventHandler Changed;
        WinExplorerViewStyle style;
        public WinExplorerViewStyle Style { get => style; set { style = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class WinExplorerViewStyleOptions
    {
        public Size ImageSize { get; set; }
        public int ItemWidth { get; set; }
    }

    public class WinExplorerViewStyleOptionsCollection
    {
        public WinExplorerViewStyleOptions Content { get; } = new WinExplorerViewStyleOptions { ImageSize = new Size(48, 48) };
        public WinExplorerViewStyleOptions ExtraLarge { get; } = new WinExplorerViewStyleOptions { ImageSize = new Size(256, 256) };
        public WinExplorerViewStyleOptions Large { get; } = new WinExplorerViewStyleOptions { ImageSize = new Size(96, 96) };
        public WinExplorerViewStyleOptions Medium { get; } = new WinExplorerViewStyleOptions { ImageSize = new Size(48, 48) };
    }

    public class WinExplorerViewColumns
    {
        public GridColumn DescriptionColumn { get; set; }
        public GridColumn LargeImageColumn { get; set; }
        public GridColumn TextColumn { get; set; }
    }

    public class WinExplorerViewCustomDrawItemEventArgs : EventArgs
    {
        public Graphics Graphics { get; set; }
        public int RowHandle { get; set; }
    }

    public delegate void WinExplorerViewCustomDrawItemEventHandler(object sender, WinExplorerViewCustomDrawItemEventArgs e);

    public class WinExplorerViewItemDoubleClickEventArgs : EventArgs
    {
        public WinExplorerViewItemDoubleClickEventArgs(WinExplorerItemViewInfo item, MouseEventArgs e) { ItemInfo = item; MouseArgs = e; }
        public WinExplorerItemViewInfo ItemInfo { get; }
        public MouseEventArgs MouseArgs { get; }
    }

    public delegate void WinExplorerViewItemDoubleClickEventHandler(object sender, WinExplorerViewItemDoubleClickEventArgs e);

    public class WinExplorerView : ColumnView
    {
        GridControl grid;
        readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        int focused = -1;
        bool syncing;

        public WinExplorerView()
        {
            OptionsView.Changed += (s, e) => RefreshData();
            OptionsSelection.Changed += (s, e) => { if (grid != null) grid.List.MultiSelect = OptionsSelection.MultiSelect; };
        }

        public WinExplorerViewAppearances Appearance { get; } = new WinExplorerViewAppearances();
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public WinExplorerViewColumns ColumnSet { get; } = new WinExplorerViewColumns();
        public WinExplorerViewOptionsImageLoad OptionsImageLoad { get; } = new WinExplorerViewOptionsImageLoad();
        public WinExplorerViewOptionsSelection OptionsSelection { get; } = new WinExplorerViewOptionsSelection();
        public WinExplorerViewOptionsView OptionsView { get; } = new WinExplorerViewOptionsView();
        public WinExplorerViewStyleOptionsCollection OptionsViewStyles { get; } = new WinExplorerViewStyleOptionsCollection();
        public event WinExplorerViewCustomDrawItemEventHandler CustomDrawItem;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event ThumbnailImageEventHandler GetThumbnailImage;
        public event WinExplorerViewItemDoubleClickEventHandler ItemDoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseUp;

        public override GridControl GridControl
        {
            get => grid;
            set
            {
                if (grid == value || value == null) return;
                grid = value;
                var list = grid.List;
                list.LargeImageList = images;
                list.MultiSelect = OptionsSelection.MultiSelect;
                list.SelectedIndexChanged += (s, e) => { if (!syncing && list.FocusedItem != null) FocusedRowHandle = list.FocusedItem.Index; };
                list.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
                list.MouseMove += (s, e) => MouseMove?.Invoke(this, e);
                list.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
                list.MouseDoubleClick += (s, e) =>
                {
                    var hit = CalcHitInfo(e.Location);
                    if (hit.InItem) ItemDoubleClick?.Invoke(this, new WinExplorerViewItemDoubleClickEventArgs(hit.ItemInfo, e));
                };
                RefreshData();
            }
        }

        Size ImageSize
        {
            get
            {
                var o = OptionsView.Style == WinExplorerViewStyle.ExtraLarge ? OptionsViewStyles.ExtraLarge
                    : OptionsView.Style == WinExplorerViewStyle.Medium ? OptionsViewStyles.Medium
                    : OptionsView.Style == WinExplorerViewStyle.Content || OptionsView.Style == WinExplorerViewStyle.Tiles ? OptionsViewStyles.Content : OptionsViewStyles.Large;
                var s = o.ImageSize;
                return new Size(Math.Max(16, Math.Min(256, s.Width)), Math.Max(16, Math.Min(256, s.Height)));
            }
        }

        public int RowCount => grid?.Rows.Count ?? 0;
        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount ? grid.Rows[rowHandle] : null;
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;
        public int Position { get => FocusedRowHandle; set => FocusedRowHandle = value; }

        object Value(int row, GridColumn column)
        {
            var r = GetRow(row);
            if (r == null || column?.FieldName == null) return null;
            return TypeDescriptor.GetProperties(r)[column.FieldName]?.GetValue(r);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => Value(rowHandle, column)?.ToString() ?? "";

        /// <summary>Shows the data source's rows again (columns from the rows' properties when none are set).</summary>
        public void RefreshData()
        {
            if (grid == null) return;
            var rows = grid.Rows;
            if (Columns.Count == 0 && rows.Count > 0)
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(rows[0])) Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName });
            var list = grid.List;
            syncing = true;
            try
            {
                list.BeginUpdate();
                list.View = OptionsView.Style == WinExplorerViewStyle.Details || OptionsView.Style == WinExplorerViewStyle.List ? View.List : View.LargeIcon;
                images.Images.Clear();
                images.ImageSize = ImageSize;
                list.Items.Clear();
                for (int i = 0; i < rows.Count; i++)
                {
                    var image = Value(i, ColumnSet.LargeImageColumn) as Image;
                    if (image == null && GetThumbnailImage != null)
                    {
                        var args = new ThumbnailImageEventArgs(i);
                        GetThumbnailImage(this, args);
                        image = args.ThumbnailImage;
                    }
                    int imageIndex = -1;
                    if (image != null) { images.Images.Add(image); imageIndex = images.Images.Count - 1; }
                    list.Items.Add(new ListViewItem(GetRowCellDisplayText(i, ColumnSet.TextColumn), imageIndex) { ToolTipText = GetRowCellDisplayText(i, ColumnSet.DescriptionColumn) });
                }
                list.EndUpdate();
                if (focused >= rows.Count) focused = rows.Count - 1;
                if (focused >= 0) list.Items[focused].Focused = true;
            }
            finally { syncing = false; }
        }

        public void LayoutChanged() => RefreshData();
        public void ResetThumbnailCache() { }
        public void ClearImageLoader() { }

        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                int v = value < 0 || value >= RowCount ? (RowCount == 0 ? -1 : Math.Max(0, Math.Min(value, RowCount - 1))) : value;
                if (v == focused) return;
                int prev = focused;
                focused = v;
                if (grid != null && v >= 0 && v < grid.List.Items.Count && !syncing)
                {
                    syncing = true;
                    try { grid.List.Items[v].Focused = true; grid.List.Items[v].EnsureVisible(); } finally { syncing = false; }
                }
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, v));
            }
        }

        public int[] GetSelectedRows() => grid == null ? new int[0] : grid.List.SelectedIndices.Cast<int>().OrderBy(i => i).ToArray();
        public int SelectedRowsCount => grid?.List.SelectedIndices.Count ?? 0;
        public void ClearSelection() { if (grid != null) foreach (ListViewItem i in grid.List.SelectedItems.Cast<ListViewItem>().ToList()) i.Selected = false; }
        public void SelectRow(int rowHandle) { if (grid != null && rowHandle >= 0 && rowHandle < grid.List.Items.Count) grid.List.Items[rowHandle].Selected = true; }
        public void SelectAll() { if (grid != null) foreach (ListViewItem i in grid.List.Items) i.Selected = true; }
        public void SetSelectionStart(int rowHandle) => FocusedRowHandle = rowHandle;

        public Rectangle ViewRect => grid?.List.ClientRectangle ?? Rectangle.Empty;

        public WinExplorerViewHitInfo CalcHitInfo(Point point)
        {
            var hit = new WinExplorerViewHitInfo { HitPoint = point, RowHandle = -1 };
            var item = grid?.List.GetItemAt(point.X, point.Y);
            if (item != null)
            {
                hit.RowHandle = item.Index;
                hit.ItemInfo = new WinExplorerItemViewInfo { Bounds = item.Bounds, Row = new GridRow { RowHandle = item.Index } };
            }
            return hit;
        }

        public WinExplorerViewInfo GetViewInfo()
        {
            var info = new WinExplorerViewInfo();
            if (grid == null) return info;
            foreach (ListViewItem item in grid.List.Items)
                if (grid.List.ClientRectangle.IntersectsWith(item.Bounds))
                    info.VisibleItems.Add(new WinExplorerItemViewInfo { Bounds = item.Bounds, Row = new GridRow { RowHandle = item.Index } });
            return info;
        }
    }
}

namespace DevExpress.XtraGrid.Views.WinExplorer.ViewInfo
{
    public class WinExplorerItemViewInfo
    {
        public Rectangle Bounds { get; set; }
        public GridRow Row { get; set; }
    }

    public class WinExplorerViewHitInfo
    {
        public Point HitPoint { get; set; }
        public bool InItem => ItemInfo != null;
        public WinExplorerItemViewInfo ItemInfo { get; set; }
        public int RowHandle { get; set; }
    }

    public class WinExplorerViewInfo
    {
        public WinExplorerViewHitInfo PressedInfo { get; set; }
        public List<WinExplorerItemViewInfo> VisibleItems { get; } = new List<WinExplorerItemViewInfo>();
    }
}
