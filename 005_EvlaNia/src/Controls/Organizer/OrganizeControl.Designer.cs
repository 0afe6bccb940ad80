namespace EvlaNia.Controls.Organizer
{
    partial class OrganizeControl
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganizeControl));
            this.splitOrganize = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitValidation = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstPages = new DevExpress.XtraGrid.GridControl();
            this.winExplorerView = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.panelClassify = new EvlaNia.Controls.Organizer.Validate.ClassifyPanel();
            this.imgPreview = new ImageEditor();
            this.timerPreview = new System.Windows.Forms.Timer(this.components);
            this.popupMenuRightClick = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnTrainAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnTrainRemove = new DevExpress.XtraBars.BarButtonItem();
            this.popCut = new DevExpress.XtraBars.BarButtonItem();
            this.popCopy = new DevExpress.XtraBars.BarButtonItem();
            this.popPaste = new DevExpress.XtraBars.BarButtonItem();
            this.popSeparate = new DevExpress.XtraBars.BarButtonItem();
            this.popMerge = new DevExpress.XtraBars.BarButtonItem();
            this.popDelete = new DevExpress.XtraBars.BarButtonItem();
            this.popRotate270 = new DevExpress.XtraBars.BarButtonItem();
            this.popRotate90 = new DevExpress.XtraBars.BarButtonItem();
            this.popRotate180 = new DevExpress.XtraBars.BarButtonItem();
            this.popSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.popSelectNone = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.timerDoubleClick = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitOrganize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOrganize.Panel1)).BeginInit();
            this.splitOrganize.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOrganize.Panel2)).BeginInit();
            this.splitOrganize.Panel2.SuspendLayout();
            this.splitOrganize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitValidation.Panel1)).BeginInit();
            this.splitValidation.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitValidation.Panel2)).BeginInit();
            this.splitValidation.Panel2.SuspendLayout();
            this.splitValidation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // splitOrganize
            // 
            resources.ApplyResources(this.splitOrganize, "splitOrganize");
            this.splitOrganize.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitOrganize.Name = "splitOrganize";
            this.splitOrganize.Panel1.Controls.Add(this.splitValidation);
            resources.ApplyResources(this.splitOrganize.Panel1, "splitOrganize.Panel1");
            this.splitOrganize.Panel2.Controls.Add(this.imgPreview);
            resources.ApplyResources(this.splitOrganize.Panel2, "splitOrganize.Panel2");
            this.splitOrganize.SplitterPosition = 202;
            this.splitOrganize.SplitterMoved += new System.EventHandler(this.splitOrganize_SplitterMoved);
            // 
            // splitValidation
            // 
            resources.ApplyResources(this.splitValidation, "splitValidation");
            this.splitValidation.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitValidation.Name = "splitValidation";
            this.splitValidation.Panel1.Controls.Add(this.lstPages);
            resources.ApplyResources(this.splitValidation.Panel1, "splitValidation.Panel1");
            this.splitValidation.Panel2.Controls.Add(this.panelClassify);
            resources.ApplyResources(this.splitValidation.Panel2, "splitValidation.Panel2");
            this.splitValidation.SplitterPosition = 88;
            this.splitValidation.SplitterMoved += new System.EventHandler(this.splitValidation_SplitterMoved);
            // 
            // lstPages
            // 
            this.lstPages.AllowDrop = true;
            resources.ApplyResources(this.lstPages, "lstPages");
            this.lstPages.MainView = this.winExplorerView;
            this.lstPages.Name = "lstPages";
            this.lstPages.ToolTipController = this.toolTipController;
            this.lstPages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.winExplorerView});
            this.lstPages.Paint += new System.Windows.Forms.PaintEventHandler(this.lstPages_Paint);
            this.lstPages.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstPages_DragDrop);
            this.lstPages.DragOver += new System.Windows.Forms.DragEventHandler(this.lstPages_DragOver);
            this.lstPages.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lstPages_GiveFeedback);
            this.lstPages.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lstPages_QueryContinueDrag);
            // 
            // winExplorerView
            // 
            this.winExplorerView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.winExplorerView.GridControl = this.lstPages;
            this.winExplorerView.Name = "winExplorerView";
            this.winExplorerView.OptionsImageLoad.AsyncLoad = true;
            this.winExplorerView.OptionsSelection.ItemSelectionMode = DevExpress.XtraGrid.Views.WinExplorer.IconItemSelectionMode.Click;
            this.winExplorerView.OptionsSelection.MultiSelect = true;
            this.winExplorerView.OptionsView.Style = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Tiles;
            this.winExplorerView.OptionsViewStyles.Content.ImageSize = new System.Drawing.Size(29, 29);
            this.winExplorerView.OptionsViewStyles.Content.ItemWidth = 782;
            this.winExplorerView.OptionsViewStyles.ExtraLarge.ImageSize = new System.Drawing.Size(256, 256);
            this.winExplorerView.OptionsViewStyles.Large.ImageSize = new System.Drawing.Size(128, 128);
            this.winExplorerView.OptionsViewStyles.Medium.ImageSize = new System.Drawing.Size(64, 64);
            this.winExplorerView.ItemDoubleClick += new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewItemDoubleClickEventHandler(this.winExplorerView_ItemDoubleClick);
            this.winExplorerView.GetThumbnailImage += new DevExpress.Utils.ThumbnailImageEventHandler(this.winExplorerView_GetThumbnailImage);
            this.winExplorerView.CustomDrawItem += new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewCustomDrawItemEventHandler(this.winExplorerView_CustomDrawItem);
            this.winExplorerView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.winExplorerView_FocusedRowChanged);
            this.winExplorerView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.winExplorerView_MouseDown);
            this.winExplorerView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.winExplorerView_MouseUp);
            this.winExplorerView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.winExplorerView_MouseMove);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // panelClassify
            // 
            resources.ApplyResources(this.panelClassify, "panelClassify");
            this.panelClassify.Name = "panelClassify";
            // 
            // imgPreview
            // 
            this.imgPreview.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.imgPreview.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.imgPreview, "imgPreview");
            this.imgPreview.EditMode = EvlaNia.Controls.EditMode.View;
            this.imgPreview.Name = "imgPreview";
            this.imgPreview.ScaleMode = ScaleMode.FitPage;
            this.imgPreview.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPreview.SelectionCm")));
            this.imgPreview.SelectionTyp = SelectionType.Lasso;
            this.imgPreview.ShowPreview = false;
            this.imgPreview.TabStop = false;
            this.imgPreview.ClipConfirmed += new ClipConfirmedEventHandler(this.imgPreview_ClipConfirmed);
            // 
            // timerPreview
            // 
            this.timerPreview.Interval = 200;
            this.timerPreview.Tick += new System.EventHandler(this.timerPreview_Tick);
            // 
            // popupMenuRightClick
            // 
            this.popupMenuRightClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTrainAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTrainRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.popCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSeparate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popMerge),
            new DevExpress.XtraBars.LinkPersistInfo(this.popDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popRotate270, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popRotate90),
            new DevExpress.XtraBars.LinkPersistInfo(this.popRotate180),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSelectNone)});
            this.popupMenuRightClick.Manager = this.barManager;
            this.popupMenuRightClick.Name = "popupMenuRightClick";
            this.popupMenuRightClick.CloseUp += new System.EventHandler(this.popupMenuRightClick_CloseUp);
            this.popupMenuRightClick.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuRightClick_BeforePopup);
            // 
            // btnTrainAdd
            // 
            resources.ApplyResources(this.btnTrainAdd, "btnTrainAdd");
            this.btnTrainAdd.Id = 66;
            this.btnTrainAdd.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgTrainOn_16;
            this.btnTrainAdd.Name = "btnTrainAdd";
            this.btnTrainAdd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnTrainAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTrainAdd_ItemClick);
            // 
            // btnTrainRemove
            // 
            resources.ApplyResources(this.btnTrainRemove, "btnTrainRemove");
            this.btnTrainRemove.Id = 67;
            this.btnTrainRemove.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgTrainOff_16;
            this.btnTrainRemove.Name = "btnTrainRemove";
            this.btnTrainRemove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnTrainRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTrainRemove_ItemClick);
            // 
            // popCut
            // 
            resources.ApplyResources(this.popCut, "popCut");
            this.popCut.Id = 65;
            this.popCut.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgCut_16;
            this.popCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X));
            this.popCut.Name = "popCut";
            this.popCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popCut_ItemClick);
            // 
            // popCopy
            // 
            resources.ApplyResources(this.popCopy, "popCopy");
            this.popCopy.Id = 63;
            this.popCopy.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgCopy_16;
            this.popCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.popCopy.Name = "popCopy";
            this.popCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popCopy_ItemClick);
            // 
            // popPaste
            // 
            resources.ApplyResources(this.popPaste, "popPaste");
            this.popPaste.Id = 64;
            this.popPaste.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgPaste_16;
            this.popPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.popPaste.Name = "popPaste";
            this.popPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPaste_ItemClick);
            // 
            // popSeparate
            // 
            resources.ApplyResources(this.popSeparate, "popSeparate");
            this.popSeparate.Id = 55;
            this.popSeparate.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgSeparate_16;
            this.popSeparate.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.popSeparate.Name = "popSeparate";
            this.popSeparate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSeparate_ItemClick);
            // 
            // popMerge
            // 
            resources.ApplyResources(this.popMerge, "popMerge");
            this.popMerge.Id = 56;
            this.popMerge.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgMerge_16;
            this.popMerge.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.popMerge.Name = "popMerge";
            this.popMerge.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popMerge_ItemClick);
            // 
            // popDelete
            // 
            resources.ApplyResources(this.popDelete, "popDelete");
            this.popDelete.Id = 57;
            this.popDelete.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgDeletePage_16;
            this.popDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
            this.popDelete.Name = "popDelete";
            this.popDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popDelete_ItemClick);
            // 
            // popRotate270
            // 
            resources.ApplyResources(this.popRotate270, "popRotate270");
            this.popRotate270.Id = 58;
            this.popRotate270.ImageOptions.Image = global::EvlaNia.Properties.Resources.RotateLeft_16;
            this.popRotate270.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.popRotate270.Name = "popRotate270";
            this.popRotate270.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popRotate270_ItemClick);
            // 
            // popRotate90
            // 
            resources.ApplyResources(this.popRotate90, "popRotate90");
            this.popRotate90.Id = 59;
            this.popRotate90.ImageOptions.Image = global::EvlaNia.Properties.Resources.RotateRight_16;
            this.popRotate90.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.popRotate90.Name = "popRotate90";
            this.popRotate90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popRotate90_ItemClick);
            // 
            // popRotate180
            // 
            resources.ApplyResources(this.popRotate180, "popRotate180");
            this.popRotate180.Id = 60;
            this.popRotate180.ImageOptions.Image = global::EvlaNia.Properties.Resources.Rotate180_16;
            this.popRotate180.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.popRotate180.Name = "popRotate180";
            this.popRotate180.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popRotate180_ItemClick);
            // 
            // popSelectAll
            // 
            resources.ApplyResources(this.popSelectAll, "popSelectAll");
            this.popSelectAll.Id = 61;
            this.popSelectAll.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgSelectAll_16;
            this.popSelectAll.Name = "popSelectAll";
            this.popSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSelectAll_ItemClick);
            // 
            // popSelectNone
            // 
            resources.ApplyResources(this.popSelectNone, "popSelectNone");
            this.popSelectNone.Id = 62;
            this.popSelectNone.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgSelectNone_16;
            this.popSelectNone.Name = "popSelectNone";
            this.popSelectNone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSelectNone_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.popSeparate,
            this.popMerge,
            this.popDelete,
            this.popRotate270,
            this.popRotate90,
            this.popRotate180,
            this.popSelectAll,
            this.popSelectNone,
            this.popCopy,
            this.popPaste,
            this.popCut,
            this.btnTrainAdd,
            this.btnTrainRemove});
            this.barManager.MaxItemId = 68;
            this.barManager.ToolTipController = this.toolTipController;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager;
            // 
            // timerDoubleClick
            // 
            this.timerDoubleClick.Tick += new System.EventHandler(this.timerDoubleClick_Tick);
            // 
            // OrganizeControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitOrganize);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OrganizeControl";
            ((System.ComponentModel.ISupportInitialize)(this.splitOrganize.Panel1)).EndInit();
            this.splitOrganize.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOrganize.Panel2)).EndInit();
            this.splitOrganize.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOrganize)).EndInit();
            this.splitOrganize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitValidation.Panel1)).EndInit();
            this.splitValidation.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitValidation.Panel2)).EndInit();
            this.splitValidation.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitValidation)).EndInit();
            this.splitValidation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.SplitContainerControl splitOrganize;
        private DevExpress.XtraGrid.GridControl lstPages;
        private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView winExplorerView;
        private System.Windows.Forms.Timer timerPreview;
        private ImageEditor imgPreview;
        private DevExpress.XtraBars.PopupMenu popupMenuRightClick;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarButtonItem popSeparate;
        private DevExpress.XtraBars.BarButtonItem popMerge;
        private DevExpress.XtraBars.BarButtonItem popDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem popRotate270;
        private DevExpress.XtraBars.BarButtonItem popRotate90;
        private DevExpress.XtraBars.BarButtonItem popRotate180;
        private System.Windows.Forms.Timer timerDoubleClick;
        private DevExpress.XtraBars.BarButtonItem popSelectAll;
        private DevExpress.XtraBars.BarButtonItem popSelectNone;
        private DevExpress.XtraBars.BarButtonItem popCopy;
        private DevExpress.XtraBars.BarButtonItem popPaste;
        private DevExpress.XtraBars.BarButtonItem popCut;
        private DevExpress.XtraEditors.SplitContainerControl splitValidation;
        private EvlaNia.Controls.Organizer.Validate.ClassifyPanel panelClassify;
        private DevExpress.XtraBars.BarButtonItem btnTrainAdd;
        private DevExpress.XtraBars.BarButtonItem btnTrainRemove;
    }
}
