namespace EvlaNia.Actions.Validate
{
    partial class ValidateSetupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidateSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldNumber = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldText = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldDate = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldTable = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldHyperlink = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldNote = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldCsv = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.tab = new DevExpress.XtraTab.XtraTabControl();
            this.tabFields = new DevExpress.XtraTab.XtraTabPage();
            this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDuplicate = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuAdd = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lstFields = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSetup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnEditSettings = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.tabReject = new DevExpress.XtraTab.XtraTabPage();
            this.chkAllowReject = new DevExpress.XtraEditors.CheckEdit();
            this.panelReject = new DevExpress.XtraEditors.PanelControl();
            this.btnRejectUnidentifiedRed = new DevExpress.XtraEditors.CheckButton();
            this.btnRejectUnidentified = new DevExpress.XtraEditors.CheckButton();
            this.btnRejectValidate = new DevExpress.XtraEditors.CheckButton();
            this.btnRejectEmail = new DevExpress.XtraEditors.CheckButton();
            this.btnRejectReroute = new DevExpress.XtraEditors.CheckButton();
            this.btnRejectReprocessLater = new DevExpress.XtraEditors.CheckButton();
            this.btnRejectOrganizer = new DevExpress.XtraEditors.CheckButton();
            this.btnRejectSendToFolder = new DevExpress.XtraEditors.CheckButton();
            this.btnRejectClassify = new DevExpress.XtraEditors.CheckButton();
            this.btnReject = new DevExpress.XtraEditors.CheckButton();
            this.tipMenuIcon = new DevExpress.XtraEditors.PictureEdit();
            this.lblMenuIcon = new DevExpress.XtraEditors.LabelControl();
            this.tipMenuLabel = new DevExpress.XtraEditors.PictureEdit();
            this.txtMenuLabel = new DevExpress.XtraEditors.TextEdit();
            this.lblMenuLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblRejectReasons = new DevExpress.XtraEditors.LabelControl();
            this.txtReject0 = new DevExpress.XtraEditors.TextEdit();
            this.lblReject9 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject3 = new DevExpress.XtraEditors.LabelControl();
            this.txtReject9 = new DevExpress.XtraEditors.TextEdit();
            this.txtReject4 = new DevExpress.XtraEditors.TextEdit();
            this.lblReject8 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject4 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject7 = new DevExpress.XtraEditors.LabelControl();
            this.txtReject3 = new DevExpress.XtraEditors.TextEdit();
            this.txtReject5 = new DevExpress.XtraEditors.TextEdit();
            this.txtReject8 = new DevExpress.XtraEditors.TextEdit();
            this.lblReject2 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject0 = new DevExpress.XtraEditors.LabelControl();
            this.txtReject6 = new DevExpress.XtraEditors.TextEdit();
            this.txtReject7 = new DevExpress.XtraEditors.TextEdit();
            this.lblReject1 = new DevExpress.XtraEditors.LabelControl();
            this.txtReject1 = new DevExpress.XtraEditors.TextEdit();
            this.lblReject5 = new DevExpress.XtraEditors.LabelControl();
            this.lblReject6 = new DevExpress.XtraEditors.LabelControl();
            this.txtReject2 = new DevExpress.XtraEditors.TextEdit();
            this.tabLogic = new DevExpress.XtraTab.XtraTabPage();
            this.panelLogic = new DevExpress.XtraEditors.PanelControl();
            this.btnConAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnConEdit = new DevExpress.XtraEditors.SimpleButton();
            this.lstConditions = new DevExpress.XtraTreeList.TreeList();
            this.colConNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colConEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkConEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colConDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colConCondition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colConSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colConSetup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnConSetup = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnConDuplicate = new DevExpress.XtraEditors.SimpleButton();
            this.btnConMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnConDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnConMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.chkAllowLogic = new DevExpress.XtraEditors.CheckEdit();
            this.txtDelay = new DevExpress.XtraEditors.SpinEdit();
            this.lblDelayUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblDelay = new DevExpress.XtraEditors.LabelControl();
            this.tipDelay = new DevExpress.XtraEditors.PictureEdit();
            this.chkShowErrorMessage = new DevExpress.XtraEditors.CheckEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.chkCycle = new DevExpress.XtraEditors.CheckEdit();
            this.chkHideOk = new DevExpress.XtraEditors.CheckEdit();
            this.chkFastPdf = new DevExpress.XtraEditors.CheckEdit();
            this.tipFastPdf = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).BeginInit();
            this.tab.SuspendLayout();
            this.tabFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditSettings)).BeginInit();
            this.tabReject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowReject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelReject)).BeginInit();
            this.panelReject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipMenuIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMenuLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMenuLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject2.Properties)).BeginInit();
            this.tabLogic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLogic)).BeginInit();
            this.panelLogic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowLogic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowErrorMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCycle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideOk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFastPdf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipFastPdf.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(589, 548);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(499, 548);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.btnFieldNumber,
            this.btnFieldText,
            this.btnFieldDatabase,
            this.btnFieldDate,
            this.btnFieldTable,
            this.btnFieldHyperlink,
            this.btnFieldNote,
            this.btnFieldCsv});
            this.barManagerPopupMenu.MaxItemId = 13;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 583);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 583);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 583);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 2;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 3;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // btnFieldNumber
            // 
            this.btnFieldNumber.Caption = "Number";
            this.btnFieldNumber.Id = 4;
            this.btnFieldNumber.Name = "btnFieldNumber";
            this.btnFieldNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFieldNumber_ItemClick);
            // 
            // btnFieldText
            // 
            this.btnFieldText.Caption = "Text";
            this.btnFieldText.Id = 5;
            this.btnFieldText.Name = "btnFieldText";
            this.btnFieldText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFieldText_ItemClick);
            // 
            // btnFieldDatabase
            // 
            this.btnFieldDatabase.Caption = "Database";
            this.btnFieldDatabase.Id = 6;
            this.btnFieldDatabase.Name = "btnFieldDatabase";
            this.btnFieldDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFieldDatabase_ItemClick);
            // 
            // btnFieldDate
            // 
            this.btnFieldDate.Caption = "Date and Time";
            this.btnFieldDate.Id = 7;
            this.btnFieldDate.Name = "btnFieldDate";
            this.btnFieldDate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFieldDate_ItemClick);
            // 
            // btnFieldTable
            // 
            this.btnFieldTable.Caption = "Table";
            this.btnFieldTable.Id = 9;
            this.btnFieldTable.Name = "btnFieldTable";
            this.btnFieldTable.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnFieldTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFieldTable_ItemClick);
            // 
            // btnFieldHyperlink
            // 
            this.btnFieldHyperlink.Caption = "Hyperlink";
            this.btnFieldHyperlink.Id = 10;
            this.btnFieldHyperlink.Name = "btnFieldHyperlink";
            this.btnFieldHyperlink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFieldHyperlink_ItemClick);
            // 
            // btnFieldNote
            // 
            this.btnFieldNote.Caption = "Note";
            this.btnFieldNote.Id = 11;
            this.btnFieldNote.Name = "btnFieldNote";
            this.btnFieldNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFieldNote_ItemClick);
            // 
            // btnFieldCsv
            // 
            this.btnFieldCsv.Caption = "CSV";
            this.btnFieldCsv.Id = 12;
            this.btnFieldCsv.Name = "btnFieldCsv";
            this.btnFieldCsv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFieldCsv_ItemClick);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 548);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 13;
            this.btnSettings.Text = "Settings";
            // 
            // tab
            // 
            this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab.Location = new System.Drawing.Point(12, 41);
            this.tab.Name = "tab";
            this.tab.SelectedTabPage = this.tabFields;
            this.tab.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tab.Size = new System.Drawing.Size(660, 422);
            this.tab.TabIndex = 3;
            this.tab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabFields,
            this.tabReject,
            this.tabLogic});
            // 
            // tabFields
            // 
            this.tabFields.Controls.Add(this.btnMoveDown);
            this.tabFields.Controls.Add(this.btnMoveUp);
            this.tabFields.Controls.Add(this.btnDelete);
            this.tabFields.Controls.Add(this.btnEdit);
            this.tabFields.Controls.Add(this.btnDuplicate);
            this.tabFields.Controls.Add(this.btnAdd);
            this.tabFields.Controls.Add(this.lstFields);
            this.tabFields.Name = "tabFields";
            this.tabFields.Size = new System.Drawing.Size(658, 397);
            this.tabFields.Text = "Fields";
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new System.Drawing.Point(576, 152);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDown.TabIndex = 5;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(576, 123);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUp.TabIndex = 4;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(576, 210);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(576, 65);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDuplicate.Enabled = false;
            this.btnDuplicate.Location = new System.Drawing.Point(576, 36);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(75, 23);
            this.btnDuplicate.TabIndex = 2;
            this.btnDuplicate.Text = "Duplicate";
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnAdd.DropDownControl = this.popupMenuAdd;
            this.btnAdd.Location = new System.Drawing.Point(576, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            // 
            // popupMenuAdd
            // 
            this.popupMenuAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldCsv),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldDate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldHyperlink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldNote),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldText)});
            this.popupMenuAdd.Manager = this.barManagerPopupMenu;
            this.popupMenuAdd.Name = "popupMenuAdd";
            // 
            // lstFields
            // 
            this.lstFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFields.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colEnabled,
            this.colDescription,
            this.colField,
            this.colType,
            this.colSettings,
            this.colSetup});
            this.lstFields.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstFields.Location = new System.Drawing.Point(7, 7);
            this.lstFields.Name = "lstFields";
            this.lstFields.OptionsMenu.EnableColumnMenu = false;
            this.lstFields.OptionsNavigation.UseTabKey = false;
            this.lstFields.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstFields.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.lstFields.OptionsView.ShowIndicator = false;
            this.lstFields.OptionsView.ShowRoot = false;
            this.lstFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkEnabled,
            this.btnEditSettings});
            this.lstFields.Size = new System.Drawing.Size(554, 383);
            this.lstFields.TabIndex = 0;
            this.lstFields.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstFields_GetNodeDisplayValue);
            this.lstFields.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstFields_FocusedNodeChanged);
            this.lstFields.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFields_MouseDoubleClick);
            this.lstFields.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstFields_MouseUp);
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 30;
            // 
            // colEnabled
            // 
            this.colEnabled.AppearanceHeader.Options.UseTextOptions = true;
            this.colEnabled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEnabled.Caption = "Apply";
            this.colEnabled.ColumnEdit = this.chkEnabled;
            this.colEnabled.FieldName = "Apply";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.AllowMove = false;
            this.colEnabled.OptionsColumn.AllowSort = false;
            this.colEnabled.OptionsColumn.FixedWidth = true;
            this.colEnabled.OptionsFilter.AllowFilter = false;
            this.colEnabled.ToolTip = "Apply";
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 1;
            this.colEnabled.Width = 20;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoHeight = false;
            this.chkEnabled.Caption = "Check";
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowSort = false;
            this.colDescription.OptionsColumn.FixedWidth = true;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.OptionsFilter.AllowFilter = false;
            this.colDescription.ToolTip = "Description";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 20;
            // 
            // colField
            // 
            this.colField.Caption = "Field";
            this.colField.FieldName = "Field";
            this.colField.Name = "colField";
            this.colField.OptionsColumn.AllowEdit = false;
            this.colField.OptionsColumn.AllowMove = false;
            this.colField.OptionsColumn.AllowSort = false;
            this.colField.OptionsColumn.FixedWidth = true;
            this.colField.OptionsColumn.ReadOnly = true;
            this.colField.OptionsFilter.AllowFilter = false;
            this.colField.Visible = true;
            this.colField.VisibleIndex = 3;
            this.colField.Width = 130;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.AllowMove = false;
            this.colType.OptionsColumn.AllowSort = false;
            this.colType.OptionsColumn.FixedWidth = true;
            this.colType.OptionsColumn.ReadOnly = true;
            this.colType.OptionsFilter.AllowFilter = false;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 4;
            this.colType.Width = 130;
            // 
            // colSettings
            // 
            this.colSettings.Caption = "Settings";
            this.colSettings.FieldName = "Settings";
            this.colSettings.Name = "colSettings";
            this.colSettings.OptionsColumn.AllowEdit = false;
            this.colSettings.OptionsColumn.AllowMove = false;
            this.colSettings.OptionsColumn.AllowSort = false;
            this.colSettings.OptionsColumn.ReadOnly = true;
            this.colSettings.OptionsFilter.AllowFilter = false;
            this.colSettings.Visible = true;
            this.colSettings.VisibleIndex = 5;
            this.colSettings.Width = 192;
            // 
            // colSetup
            // 
            this.colSetup.ColumnEdit = this.btnEditSettings;
            this.colSetup.Name = "colSetup";
            this.colSetup.OptionsColumn.AllowMove = false;
            this.colSetup.OptionsColumn.AllowSort = false;
            this.colSetup.OptionsColumn.FixedWidth = true;
            this.colSetup.OptionsColumn.ReadOnly = true;
            this.colSetup.OptionsFilter.AllowFilter = false;
            this.colSetup.ToolTip = "Setup";
            this.colSetup.Visible = true;
            this.colSetup.VisibleIndex = 6;
            this.colSetup.Width = 24;
            // 
            // btnEditSettings
            // 
            this.btnEditSettings.AutoHeight = false;
            this.btnEditSettings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Setup", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnEditSettings.Name = "btnEditSettings";
            this.btnEditSettings.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEditSettings.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditSettings_ButtonClick);
            // 
            // tabReject
            // 
            this.tabReject.Controls.Add(this.chkAllowReject);
            this.tabReject.Controls.Add(this.panelReject);
            this.tabReject.Name = "tabReject";
            this.tabReject.Size = new System.Drawing.Size(658, 397);
            this.tabReject.Text = "Reject";
            // 
            // chkAllowReject
            // 
            this.chkAllowReject.Location = new System.Drawing.Point(6, 7);
            this.chkAllowReject.Name = "chkAllowReject";
            this.chkAllowReject.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAllowReject.Properties.Caption = "Allow to reject documents";
            this.chkAllowReject.Size = new System.Drawing.Size(162, 19);
            this.chkAllowReject.TabIndex = 0;
            this.chkAllowReject.CheckedChanged += new System.EventHandler(this.chkAllowReject_CheckedChanged);
            // 
            // panelReject
            // 
            this.panelReject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelReject.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelReject.Controls.Add(this.btnRejectUnidentifiedRed);
            this.panelReject.Controls.Add(this.btnRejectUnidentified);
            this.panelReject.Controls.Add(this.btnRejectValidate);
            this.panelReject.Controls.Add(this.btnRejectEmail);
            this.panelReject.Controls.Add(this.btnRejectReroute);
            this.panelReject.Controls.Add(this.btnRejectReprocessLater);
            this.panelReject.Controls.Add(this.btnRejectOrganizer);
            this.panelReject.Controls.Add(this.btnRejectSendToFolder);
            this.panelReject.Controls.Add(this.btnRejectClassify);
            this.panelReject.Controls.Add(this.btnReject);
            this.panelReject.Controls.Add(this.tipMenuIcon);
            this.panelReject.Controls.Add(this.lblMenuIcon);
            this.panelReject.Controls.Add(this.tipMenuLabel);
            this.panelReject.Controls.Add(this.txtMenuLabel);
            this.panelReject.Controls.Add(this.lblMenuLabel);
            this.panelReject.Controls.Add(this.lblRejectReasons);
            this.panelReject.Controls.Add(this.txtReject0);
            this.panelReject.Controls.Add(this.lblReject9);
            this.panelReject.Controls.Add(this.lblReject3);
            this.panelReject.Controls.Add(this.txtReject9);
            this.panelReject.Controls.Add(this.txtReject4);
            this.panelReject.Controls.Add(this.lblReject8);
            this.panelReject.Controls.Add(this.lblReject4);
            this.panelReject.Controls.Add(this.lblReject7);
            this.panelReject.Controls.Add(this.txtReject3);
            this.panelReject.Controls.Add(this.txtReject5);
            this.panelReject.Controls.Add(this.txtReject8);
            this.panelReject.Controls.Add(this.lblReject2);
            this.panelReject.Controls.Add(this.lblReject0);
            this.panelReject.Controls.Add(this.txtReject6);
            this.panelReject.Controls.Add(this.txtReject7);
            this.panelReject.Controls.Add(this.lblReject1);
            this.panelReject.Controls.Add(this.txtReject1);
            this.panelReject.Controls.Add(this.lblReject5);
            this.panelReject.Controls.Add(this.lblReject6);
            this.panelReject.Controls.Add(this.txtReject2);
            this.panelReject.Enabled = false;
            this.panelReject.Location = new System.Drawing.Point(0, 32);
            this.panelReject.Name = "panelReject";
            this.panelReject.Size = new System.Drawing.Size(658, 362);
            this.panelReject.TabIndex = 1;
            // 
            // btnRejectUnidentifiedRed
            // 
            this.btnRejectUnidentifiedRed.AllowFocus = false;
            this.btnRejectUnidentifiedRed.Appearance.Options.UseTextOptions = true;
            this.btnRejectUnidentifiedRed.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnRejectUnidentifiedRed.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRejectUnidentifiedRed.GroupIndex = 3;
            this.btnRejectUnidentifiedRed.ImageOptions.Image = global::EvlaNia.Properties.Resources.RejectUnidentifiedRed_32;
            this.btnRejectUnidentifiedRed.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRejectUnidentifiedRed.Location = new System.Drawing.Point(597, 28);
            this.btnRejectUnidentifiedRed.Name = "btnRejectUnidentifiedRed";
            this.btnRejectUnidentifiedRed.Size = new System.Drawing.Size(50, 50);
            this.btnRejectUnidentifiedRed.TabIndex = 14;
            this.btnRejectUnidentifiedRed.TabStop = false;
            this.btnRejectUnidentifiedRed.Tag = "9";
            this.btnRejectUnidentifiedRed.ToolTip = "Typically used for Unidentified";
            // 
            // btnRejectUnidentified
            // 
            this.btnRejectUnidentified.AllowFocus = false;
            this.btnRejectUnidentified.Appearance.Options.UseTextOptions = true;
            this.btnRejectUnidentified.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnRejectUnidentified.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRejectUnidentified.GroupIndex = 3;
            this.btnRejectUnidentified.ImageOptions.Image = global::EvlaNia.Properties.Resources.RejectUnidentified_32;
            this.btnRejectUnidentified.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRejectUnidentified.Location = new System.Drawing.Point(547, 28);
            this.btnRejectUnidentified.Name = "btnRejectUnidentified";
            this.btnRejectUnidentified.Size = new System.Drawing.Size(50, 50);
            this.btnRejectUnidentified.TabIndex = 13;
            this.btnRejectUnidentified.TabStop = false;
            this.btnRejectUnidentified.Tag = "8";
            this.btnRejectUnidentified.ToolTip = "Typically used for Unidentified";
            // 
            // btnRejectValidate
            // 
            this.btnRejectValidate.AllowFocus = false;
            this.btnRejectValidate.Appearance.Options.UseTextOptions = true;
            this.btnRejectValidate.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnRejectValidate.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRejectValidate.GroupIndex = 3;
            this.btnRejectValidate.ImageOptions.Image = global::EvlaNia.Properties.Resources.RejectValidate_32;
            this.btnRejectValidate.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRejectValidate.Location = new System.Drawing.Point(497, 28);
            this.btnRejectValidate.Name = "btnRejectValidate";
            this.btnRejectValidate.Size = new System.Drawing.Size(50, 50);
            this.btnRejectValidate.TabIndex = 12;
            this.btnRejectValidate.TabStop = false;
            this.btnRejectValidate.Tag = "7";
            this.btnRejectValidate.ToolTip = "Typically used for Validate";
            // 
            // btnRejectEmail
            // 
            this.btnRejectEmail.AllowFocus = false;
            this.btnRejectEmail.Appearance.Options.UseTextOptions = true;
            this.btnRejectEmail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnRejectEmail.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRejectEmail.GroupIndex = 3;
            this.btnRejectEmail.ImageOptions.Image = global::EvlaNia.Properties.Resources.RejectEmail_32;
            this.btnRejectEmail.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnRejectEmail.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRejectEmail.Location = new System.Drawing.Point(447, 28);
            this.btnRejectEmail.Name = "btnRejectEmail";
            this.btnRejectEmail.Size = new System.Drawing.Size(50, 50);
            this.btnRejectEmail.TabIndex = 11;
            this.btnRejectEmail.TabStop = false;
            this.btnRejectEmail.Tag = "6";
            this.btnRejectEmail.ToolTip = "Typically used for Send email to...";
            // 
            // btnRejectReroute
            // 
            this.btnRejectReroute.AllowFocus = false;
            this.btnRejectReroute.Appearance.Options.UseTextOptions = true;
            this.btnRejectReroute.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnRejectReroute.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRejectReroute.GroupIndex = 3;
            this.btnRejectReroute.ImageOptions.Image = global::EvlaNia.Properties.Resources.RejectReroute_32;
            this.btnRejectReroute.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRejectReroute.Location = new System.Drawing.Point(397, 28);
            this.btnRejectReroute.Name = "btnRejectReroute";
            this.btnRejectReroute.Size = new System.Drawing.Size(50, 50);
            this.btnRejectReroute.TabIndex = 10;
            this.btnRejectReroute.TabStop = false;
            this.btnRejectReroute.Tag = "5";
            this.btnRejectReroute.ToolTip = "Typically used for Reroute";
            // 
            // btnRejectReprocessLater
            // 
            this.btnRejectReprocessLater.AllowFocus = false;
            this.btnRejectReprocessLater.Appearance.Options.UseTextOptions = true;
            this.btnRejectReprocessLater.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnRejectReprocessLater.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRejectReprocessLater.GroupIndex = 3;
            this.btnRejectReprocessLater.ImageOptions.Image = global::EvlaNia.Properties.Resources.RejectReprocessLater_32;
            this.btnRejectReprocessLater.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRejectReprocessLater.Location = new System.Drawing.Point(347, 28);
            this.btnRejectReprocessLater.Name = "btnRejectReprocessLater";
            this.btnRejectReprocessLater.Size = new System.Drawing.Size(50, 50);
            this.btnRejectReprocessLater.TabIndex = 9;
            this.btnRejectReprocessLater.TabStop = false;
            this.btnRejectReprocessLater.Tag = "4";
            this.btnRejectReprocessLater.ToolTip = "Typically used for Reprocess Later";
            // 
            // btnRejectOrganizer
            // 
            this.btnRejectOrganizer.AllowFocus = false;
            this.btnRejectOrganizer.Appearance.Options.UseTextOptions = true;
            this.btnRejectOrganizer.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnRejectOrganizer.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRejectOrganizer.GroupIndex = 3;
            this.btnRejectOrganizer.ImageOptions.Image = global::EvlaNia.Properties.Resources.RejectOrganizer_32;
            this.btnRejectOrganizer.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRejectOrganizer.Location = new System.Drawing.Point(297, 28);
            this.btnRejectOrganizer.Name = "btnRejectOrganizer";
            this.btnRejectOrganizer.Size = new System.Drawing.Size(50, 50);
            this.btnRejectOrganizer.TabIndex = 8;
            this.btnRejectOrganizer.TabStop = false;
            this.btnRejectOrganizer.Tag = "3";
            this.btnRejectOrganizer.ToolTip = "Typically used for Organizer";
            // 
            // btnRejectSendToFolder
            // 
            this.btnRejectSendToFolder.AllowFocus = false;
            this.btnRejectSendToFolder.Appearance.Options.UseTextOptions = true;
            this.btnRejectSendToFolder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnRejectSendToFolder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRejectSendToFolder.GroupIndex = 3;
            this.btnRejectSendToFolder.ImageOptions.Image = global::EvlaNia.Properties.Resources.RejectSendToFolder_32;
            this.btnRejectSendToFolder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRejectSendToFolder.Location = new System.Drawing.Point(247, 28);
            this.btnRejectSendToFolder.Name = "btnRejectSendToFolder";
            this.btnRejectSendToFolder.Size = new System.Drawing.Size(50, 50);
            this.btnRejectSendToFolder.TabIndex = 7;
            this.btnRejectSendToFolder.TabStop = false;
            this.btnRejectSendToFolder.Tag = "2";
            this.btnRejectSendToFolder.ToolTip = "Typically used for File in Folder";
            // 
            // btnRejectClassify
            // 
            this.btnRejectClassify.AllowFocus = false;
            this.btnRejectClassify.Appearance.Options.UseTextOptions = true;
            this.btnRejectClassify.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnRejectClassify.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRejectClassify.GroupIndex = 3;
            this.btnRejectClassify.ImageOptions.Image = global::EvlaNia.Properties.Resources.RejectClassify_32;
            this.btnRejectClassify.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRejectClassify.Location = new System.Drawing.Point(197, 28);
            this.btnRejectClassify.Name = "btnRejectClassify";
            this.btnRejectClassify.Size = new System.Drawing.Size(50, 50);
            this.btnRejectClassify.TabIndex = 6;
            this.btnRejectClassify.TabStop = false;
            this.btnRejectClassify.Tag = "1";
            this.btnRejectClassify.ToolTip = "Typically used for Classify";
            // 
            // btnReject
            // 
            this.btnReject.AllowFocus = false;
            this.btnReject.Appearance.Options.UseTextOptions = true;
            this.btnReject.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnReject.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnReject.GroupIndex = 3;
            this.btnReject.ImageOptions.Image = global::EvlaNia.Properties.Resources.Reject_32;
            this.btnReject.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnReject.Location = new System.Drawing.Point(147, 28);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(50, 50);
            this.btnReject.TabIndex = 5;
            this.btnReject.TabStop = false;
            this.btnReject.Tag = "0";
            this.btnReject.ToolTip = "Typically used for Reject";
            // 
            // tipMenuIcon
            // 
            this.tipMenuIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMenuIcon.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMenuIcon.Location = new System.Drawing.Point(117, 26);
            this.tipMenuIcon.Name = "tipMenuIcon";
            this.tipMenuIcon.Properties.AllowFocused = false;
            this.tipMenuIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMenuIcon.Properties.Appearance.Options.UseBackColor = true;
            this.tipMenuIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMenuIcon.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Select the icon of the menu button that fits the purpose of the reject function best.";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipMenuIcon.SuperTip = superToolTip1;
            this.tipMenuIcon.TabIndex = 4;
            this.tipMenuIcon.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lblMenuIcon
            // 
            this.lblMenuIcon.Location = new System.Drawing.Point(49, 31);
            this.lblMenuIcon.Name = "lblMenuIcon";
            this.lblMenuIcon.Size = new System.Drawing.Size(54, 13);
            this.lblMenuIcon.TabIndex = 3;
            this.lblMenuIcon.Text = "Menu Icon:";
            // 
            // tipMenuLabel
            // 
            this.tipMenuLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMenuLabel.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMenuLabel.Location = new System.Drawing.Point(117, 0);
            this.tipMenuLabel.Name = "tipMenuLabel";
            this.tipMenuLabel.Properties.AllowFocused = false;
            this.tipMenuLabel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMenuLabel.Properties.Appearance.Options.UseBackColor = true;
            this.tipMenuLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMenuLabel.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Enter the label of the drop down menu button. It will appear under the icon that you select as your menu icon below.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipMenuLabel.SuperTip = superToolTip2;
            this.tipMenuLabel.TabIndex = 1;
            this.tipMenuLabel.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtMenuLabel
            // 
            this.txtMenuLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMenuLabel.Location = new System.Drawing.Point(147, 2);
            this.txtMenuLabel.Name = "txtMenuLabel";
            this.txtMenuLabel.Size = new System.Drawing.Size(500, 20);
            this.txtMenuLabel.TabIndex = 2;
            // 
            // lblMenuLabel
            // 
            this.lblMenuLabel.Location = new System.Drawing.Point(49, 5);
            this.lblMenuLabel.Name = "lblMenuLabel";
            this.lblMenuLabel.Size = new System.Drawing.Size(55, 13);
            this.lblMenuLabel.TabIndex = 0;
            this.lblMenuLabel.Text = "Menu label:";
            // 
            // lblRejectReasons
            // 
            this.lblRejectReasons.Location = new System.Drawing.Point(49, 81);
            this.lblRejectReasons.Name = "lblRejectReasons";
            this.lblRejectReasons.Size = new System.Drawing.Size(76, 13);
            this.lblRejectReasons.TabIndex = 15;
            this.lblRejectReasons.Text = "Reject reasons:";
            // 
            // txtReject0
            // 
            this.txtReject0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject0.Location = new System.Drawing.Point(147, 104);
            this.txtReject0.Name = "txtReject0";
            this.txtReject0.Size = new System.Drawing.Size(500, 20);
            this.txtReject0.TabIndex = 17;
            // 
            // lblReject9
            // 
            this.lblReject9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject9.Location = new System.Drawing.Point(109, 341);
            this.lblReject9.Name = "lblReject9";
            this.lblReject9.Size = new System.Drawing.Size(18, 13);
            this.lblReject9.TabIndex = 34;
            this.lblReject9.Text = "10:";
            // 
            // lblReject3
            // 
            this.lblReject3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject3.Location = new System.Drawing.Point(109, 185);
            this.lblReject3.Name = "lblReject3";
            this.lblReject3.Size = new System.Drawing.Size(18, 13);
            this.lblReject3.TabIndex = 22;
            this.lblReject3.Text = "4:";
            // 
            // txtReject9
            // 
            this.txtReject9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject9.Location = new System.Drawing.Point(147, 338);
            this.txtReject9.Name = "txtReject9";
            this.txtReject9.Size = new System.Drawing.Size(500, 20);
            this.txtReject9.TabIndex = 35;
            // 
            // txtReject4
            // 
            this.txtReject4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject4.Location = new System.Drawing.Point(147, 208);
            this.txtReject4.Name = "txtReject4";
            this.txtReject4.Size = new System.Drawing.Size(500, 20);
            this.txtReject4.TabIndex = 25;
            // 
            // lblReject8
            // 
            this.lblReject8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject8.Location = new System.Drawing.Point(109, 315);
            this.lblReject8.Name = "lblReject8";
            this.lblReject8.Size = new System.Drawing.Size(18, 13);
            this.lblReject8.TabIndex = 32;
            this.lblReject8.Text = "9:";
            // 
            // lblReject4
            // 
            this.lblReject4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject4.Location = new System.Drawing.Point(109, 211);
            this.lblReject4.Name = "lblReject4";
            this.lblReject4.Size = new System.Drawing.Size(18, 13);
            this.lblReject4.TabIndex = 24;
            this.lblReject4.Text = "5:";
            // 
            // lblReject7
            // 
            this.lblReject7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject7.Location = new System.Drawing.Point(109, 289);
            this.lblReject7.Name = "lblReject7";
            this.lblReject7.Size = new System.Drawing.Size(18, 13);
            this.lblReject7.TabIndex = 30;
            this.lblReject7.Text = "8:";
            // 
            // txtReject3
            // 
            this.txtReject3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject3.Location = new System.Drawing.Point(147, 182);
            this.txtReject3.Name = "txtReject3";
            this.txtReject3.Size = new System.Drawing.Size(500, 20);
            this.txtReject3.TabIndex = 23;
            // 
            // txtReject5
            // 
            this.txtReject5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject5.Location = new System.Drawing.Point(147, 234);
            this.txtReject5.Name = "txtReject5";
            this.txtReject5.Size = new System.Drawing.Size(500, 20);
            this.txtReject5.TabIndex = 27;
            // 
            // txtReject8
            // 
            this.txtReject8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject8.Location = new System.Drawing.Point(147, 312);
            this.txtReject8.Name = "txtReject8";
            this.txtReject8.Size = new System.Drawing.Size(500, 20);
            this.txtReject8.TabIndex = 33;
            // 
            // lblReject2
            // 
            this.lblReject2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject2.Location = new System.Drawing.Point(109, 159);
            this.lblReject2.Name = "lblReject2";
            this.lblReject2.Size = new System.Drawing.Size(18, 13);
            this.lblReject2.TabIndex = 20;
            this.lblReject2.Text = "3:";
            // 
            // lblReject0
            // 
            this.lblReject0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject0.Location = new System.Drawing.Point(109, 107);
            this.lblReject0.Name = "lblReject0";
            this.lblReject0.Size = new System.Drawing.Size(18, 13);
            this.lblReject0.TabIndex = 16;
            this.lblReject0.Text = "1:";
            // 
            // txtReject6
            // 
            this.txtReject6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject6.Location = new System.Drawing.Point(147, 260);
            this.txtReject6.Name = "txtReject6";
            this.txtReject6.Size = new System.Drawing.Size(500, 20);
            this.txtReject6.TabIndex = 29;
            // 
            // txtReject7
            // 
            this.txtReject7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject7.Location = new System.Drawing.Point(147, 286);
            this.txtReject7.Name = "txtReject7";
            this.txtReject7.Size = new System.Drawing.Size(500, 20);
            this.txtReject7.TabIndex = 31;
            // 
            // lblReject1
            // 
            this.lblReject1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject1.Location = new System.Drawing.Point(109, 133);
            this.lblReject1.Name = "lblReject1";
            this.lblReject1.Size = new System.Drawing.Size(18, 13);
            this.lblReject1.TabIndex = 18;
            this.lblReject1.Text = "2:";
            // 
            // txtReject1
            // 
            this.txtReject1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject1.Location = new System.Drawing.Point(147, 130);
            this.txtReject1.Name = "txtReject1";
            this.txtReject1.Size = new System.Drawing.Size(500, 20);
            this.txtReject1.TabIndex = 19;
            // 
            // lblReject5
            // 
            this.lblReject5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject5.Location = new System.Drawing.Point(109, 237);
            this.lblReject5.Name = "lblReject5";
            this.lblReject5.Size = new System.Drawing.Size(18, 13);
            this.lblReject5.TabIndex = 26;
            this.lblReject5.Text = "6:";
            // 
            // lblReject6
            // 
            this.lblReject6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReject6.Location = new System.Drawing.Point(109, 263);
            this.lblReject6.Name = "lblReject6";
            this.lblReject6.Size = new System.Drawing.Size(18, 13);
            this.lblReject6.TabIndex = 28;
            this.lblReject6.Text = "7:";
            // 
            // txtReject2
            // 
            this.txtReject2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReject2.Location = new System.Drawing.Point(147, 156);
            this.txtReject2.Name = "txtReject2";
            this.txtReject2.Size = new System.Drawing.Size(500, 20);
            this.txtReject2.TabIndex = 21;
            // 
            // tabLogic
            // 
            this.tabLogic.Controls.Add(this.panelLogic);
            this.tabLogic.Controls.Add(this.chkAllowLogic);
            this.tabLogic.Name = "tabLogic";
            this.tabLogic.Size = new System.Drawing.Size(658, 397);
            this.tabLogic.Text = "Logic";
            // 
            // panelLogic
            // 
            this.panelLogic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLogic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLogic.Controls.Add(this.btnConAdd);
            this.panelLogic.Controls.Add(this.btnConEdit);
            this.panelLogic.Controls.Add(this.lstConditions);
            this.panelLogic.Controls.Add(this.btnConDuplicate);
            this.panelLogic.Controls.Add(this.btnConMoveUp);
            this.panelLogic.Controls.Add(this.btnConDelete);
            this.panelLogic.Controls.Add(this.btnConMoveDown);
            this.panelLogic.Enabled = false;
            this.panelLogic.Location = new System.Drawing.Point(0, 27);
            this.panelLogic.Name = "panelLogic";
            this.panelLogic.Size = new System.Drawing.Size(658, 370);
            this.panelLogic.TabIndex = 1;
            // 
            // btnConAdd
            // 
            this.btnConAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConAdd.Location = new System.Drawing.Point(576, 6);
            this.btnConAdd.Name = "btnConAdd";
            this.btnConAdd.Size = new System.Drawing.Size(75, 23);
            this.btnConAdd.TabIndex = 1;
            this.btnConAdd.Text = "Add";
            this.btnConAdd.Click += new System.EventHandler(this.btnConAdd_Click);
            // 
            // btnConEdit
            // 
            this.btnConEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConEdit.Enabled = false;
            this.btnConEdit.Location = new System.Drawing.Point(576, 64);
            this.btnConEdit.Name = "btnConEdit";
            this.btnConEdit.Size = new System.Drawing.Size(75, 23);
            this.btnConEdit.TabIndex = 3;
            this.btnConEdit.Text = "Edit";
            this.btnConEdit.Click += new System.EventHandler(this.btnConEdit_Click);
            // 
            // lstConditions
            // 
            this.lstConditions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstConditions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colConNumber,
            this.colConEnabled,
            this.colConDescription,
            this.colConCondition,
            this.colConSettings,
            this.colConSetup});
            this.lstConditions.Location = new System.Drawing.Point(7, 6);
            this.lstConditions.Name = "lstConditions";
            this.lstConditions.OptionsMenu.EnableColumnMenu = false;
            this.lstConditions.OptionsNavigation.UseTabKey = false;
            this.lstConditions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstConditions.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.lstConditions.OptionsView.ShowIndicator = false;
            this.lstConditions.OptionsView.ShowRoot = false;
            this.lstConditions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkConEnabled,
            this.btnConSetup});
            this.lstConditions.Size = new System.Drawing.Size(554, 357);
            this.lstConditions.TabIndex = 0;
            this.lstConditions.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstConditions_GetNodeDisplayValue);
            this.lstConditions.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstConditions_FocusedNodeChanged);
            this.lstConditions.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstConditions_MouseDoubleClick);
            this.lstConditions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstConditions_MouseUp);
            // 
            // colConNumber
            // 
            this.colConNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colConNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colConNumber.Name = "colConNumber";
            this.colConNumber.OptionsColumn.AllowEdit = false;
            this.colConNumber.OptionsColumn.AllowMove = false;
            this.colConNumber.OptionsColumn.AllowSort = false;
            this.colConNumber.OptionsColumn.FixedWidth = true;
            this.colConNumber.OptionsColumn.ReadOnly = true;
            this.colConNumber.OptionsFilter.AllowFilter = false;
            this.colConNumber.Visible = true;
            this.colConNumber.VisibleIndex = 0;
            this.colConNumber.Width = 30;
            // 
            // colConEnabled
            // 
            this.colConEnabled.Caption = "Apply";
            this.colConEnabled.ColumnEdit = this.chkConEnabled;
            this.colConEnabled.FieldName = "Apply";
            this.colConEnabled.Name = "colConEnabled";
            this.colConEnabled.OptionsColumn.AllowMove = false;
            this.colConEnabled.OptionsColumn.AllowSort = false;
            this.colConEnabled.OptionsColumn.FixedWidth = true;
            this.colConEnabled.OptionsFilter.AllowFilter = false;
            this.colConEnabled.ToolTip = "Apply";
            this.colConEnabled.Visible = true;
            this.colConEnabled.VisibleIndex = 1;
            this.colConEnabled.Width = 20;
            // 
            // chkConEnabled
            // 
            this.chkConEnabled.AutoHeight = false;
            this.chkConEnabled.Caption = "Check";
            this.chkConEnabled.Name = "chkConEnabled";
            this.chkConEnabled.CheckedChanged += new System.EventHandler(this.chkConEnabled_CheckedChanged);
            // 
            // colConDescription
            // 
            this.colConDescription.Caption = "Description";
            this.colConDescription.FieldName = "Description";
            this.colConDescription.Name = "colConDescription";
            this.colConDescription.OptionsColumn.AllowEdit = false;
            this.colConDescription.OptionsColumn.AllowMove = false;
            this.colConDescription.OptionsColumn.AllowSort = false;
            this.colConDescription.OptionsColumn.FixedWidth = true;
            this.colConDescription.OptionsColumn.ReadOnly = true;
            this.colConDescription.OptionsFilter.AllowFilter = false;
            this.colConDescription.ToolTip = "Description";
            this.colConDescription.Visible = true;
            this.colConDescription.VisibleIndex = 2;
            this.colConDescription.Width = 20;
            // 
            // colConCondition
            // 
            this.colConCondition.Caption = "Condition";
            this.colConCondition.FieldName = "Rule";
            this.colConCondition.Name = "colConCondition";
            this.colConCondition.OptionsColumn.AllowEdit = false;
            this.colConCondition.OptionsColumn.AllowMove = false;
            this.colConCondition.OptionsColumn.AllowSort = false;
            this.colConCondition.OptionsColumn.ReadOnly = true;
            this.colConCondition.OptionsFilter.AllowFilter = false;
            this.colConCondition.Visible = true;
            this.colConCondition.VisibleIndex = 3;
            this.colConCondition.Width = 230;
            // 
            // colConSettings
            // 
            this.colConSettings.Caption = "Settings";
            this.colConSettings.FieldName = "Settings";
            this.colConSettings.Name = "colConSettings";
            this.colConSettings.OptionsColumn.AllowEdit = false;
            this.colConSettings.OptionsColumn.AllowMove = false;
            this.colConSettings.OptionsColumn.AllowSort = false;
            this.colConSettings.OptionsColumn.ReadOnly = true;
            this.colConSettings.OptionsFilter.AllowFilter = false;
            this.colConSettings.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.colConSettings.Visible = true;
            this.colConSettings.VisibleIndex = 4;
            this.colConSettings.Width = 228;
            // 
            // colConSetup
            // 
            this.colConSetup.ColumnEdit = this.btnConSetup;
            this.colConSetup.Name = "colConSetup";
            this.colConSetup.OptionsColumn.AllowMove = false;
            this.colConSetup.OptionsColumn.AllowSort = false;
            this.colConSetup.OptionsColumn.FixedWidth = true;
            this.colConSetup.OptionsFilter.AllowFilter = false;
            this.colConSetup.ToolTip = "Setup";
            this.colConSetup.Visible = true;
            this.colConSetup.VisibleIndex = 5;
            this.colConSetup.Width = 24;
            // 
            // btnConSetup
            // 
            this.btnConSetup.AutoHeight = false;
            this.btnConSetup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Setup", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnConSetup.Name = "btnConSetup";
            this.btnConSetup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnConSetup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnConSetup_ButtonClick);
            // 
            // btnConDuplicate
            // 
            this.btnConDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConDuplicate.Enabled = false;
            this.btnConDuplicate.Location = new System.Drawing.Point(576, 35);
            this.btnConDuplicate.Name = "btnConDuplicate";
            this.btnConDuplicate.Size = new System.Drawing.Size(75, 23);
            this.btnConDuplicate.TabIndex = 2;
            this.btnConDuplicate.Text = "Duplicate";
            this.btnConDuplicate.Click += new System.EventHandler(this.btnConDuplicate_Click);
            // 
            // btnConMoveUp
            // 
            this.btnConMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConMoveUp.Enabled = false;
            this.btnConMoveUp.Location = new System.Drawing.Point(576, 122);
            this.btnConMoveUp.Name = "btnConMoveUp";
            this.btnConMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnConMoveUp.TabIndex = 5;
            this.btnConMoveUp.Text = "Move Up";
            this.btnConMoveUp.Click += new System.EventHandler(this.btnConMoveUp_Click);
            // 
            // btnConDelete
            // 
            this.btnConDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConDelete.Enabled = false;
            this.btnConDelete.Location = new System.Drawing.Point(576, 209);
            this.btnConDelete.Name = "btnConDelete";
            this.btnConDelete.Size = new System.Drawing.Size(75, 23);
            this.btnConDelete.TabIndex = 7;
            this.btnConDelete.Text = "Delete";
            this.btnConDelete.Click += new System.EventHandler(this.btnConDelete_Click);
            // 
            // btnConMoveDown
            // 
            this.btnConMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConMoveDown.Enabled = false;
            this.btnConMoveDown.Location = new System.Drawing.Point(576, 151);
            this.btnConMoveDown.Name = "btnConMoveDown";
            this.btnConMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnConMoveDown.TabIndex = 6;
            this.btnConMoveDown.Text = "Move Down";
            this.btnConMoveDown.Click += new System.EventHandler(this.btnConMoveDown_Click);
            // 
            // chkAllowLogic
            // 
            this.chkAllowLogic.Location = new System.Drawing.Point(6, 7);
            this.chkAllowLogic.Name = "chkAllowLogic";
            this.chkAllowLogic.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAllowLogic.Properties.Caption = "Enable conditional logic";
            this.chkAllowLogic.Size = new System.Drawing.Size(162, 19);
            this.chkAllowLogic.TabIndex = 0;
            this.chkAllowLogic.CheckedChanged += new System.EventHandler(this.chkAllowLogic_CheckedChanged);
            // 
            // txtDelay
            // 
            this.txtDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDelay.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtDelay.Location = new System.Drawing.Point(439, 492);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDelay.Properties.Mask.EditMask = "###0";
            this.txtDelay.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.txtDelay.Size = new System.Drawing.Size(56, 20);
            this.txtDelay.TabIndex = 11;
            // 
            // lblDelayUnit
            // 
            this.lblDelayUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDelayUnit.Location = new System.Drawing.Point(501, 495);
            this.lblDelayUnit.Name = "lblDelayUnit";
            this.lblDelayUnit.Size = new System.Drawing.Size(39, 13);
            this.lblDelayUnit.TabIndex = 12;
            this.lblDelayUnit.Text = "seconds";
            // 
            // lblDelay
            // 
            this.lblDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDelay.Location = new System.Drawing.Point(241, 495);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(185, 13);
            this.lblDelay.TabIndex = 10;
            this.lblDelay.Text = "Keep recently validated documents for";
            // 
            // tipDelay
            // 
            this.tipDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipDelay.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDelay.Location = new System.Drawing.Point(211, 490);
            this.tipDelay.Name = "tipDelay";
            this.tipDelay.Properties.AllowFocused = false;
            this.tipDelay.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDelay.Properties.Appearance.Options.UseBackColor = true;
            this.tipDelay.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDelay.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
            superToolTip5.Items.Add(toolTipItem5);
            this.tipDelay.SuperTip = superToolTip5;
            this.tipDelay.TabIndex = 9;
            this.tipDelay.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkShowErrorMessage
            // 
            this.chkShowErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowErrorMessage.Location = new System.Drawing.Point(240, 466);
            this.chkShowErrorMessage.Name = "chkShowErrorMessage";
            this.chkShowErrorMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkShowErrorMessage.Properties.Caption = "Show pop-up error messages during validation";
            this.chkShowErrorMessage.Size = new System.Drawing.Size(255, 19);
            this.chkShowErrorMessage.TabIndex = 8;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(410, 548);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 14;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(80, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipDescription.SuperTip = superToolTip3;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(110, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(562, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // chkCycle
            // 
            this.chkCycle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCycle.Location = new System.Drawing.Point(36, 492);
            this.chkCycle.Name = "chkCycle";
            this.chkCycle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkCycle.Properties.Caption = "Cycle through invalid fields";
            this.chkCycle.Size = new System.Drawing.Size(154, 19);
            this.chkCycle.TabIndex = 5;
            // 
            // chkHideOk
            // 
            this.chkHideOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkHideOk.Location = new System.Drawing.Point(36, 466);
            this.chkHideOk.Name = "chkHideOk";
            this.chkHideOk.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkHideOk.Properties.Caption = "Hide \'OK\' and \'OK All\' buttons";
            this.chkHideOk.Size = new System.Drawing.Size(162, 19);
            this.chkHideOk.TabIndex = 4;
            // 
            // chkFastPdf
            // 
            this.chkFastPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkFastPdf.Location = new System.Drawing.Point(36, 518);
            this.chkFastPdf.Name = "chkFastPdf";
            this.chkFastPdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkFastPdf.Properties.Caption = "Create fast display document";
            this.chkFastPdf.Size = new System.Drawing.Size(175, 19);
            this.chkFastPdf.TabIndex = 7;
            // 
            // tipFastPdf
            // 
            this.tipFastPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipFastPdf.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipFastPdf.Location = new System.Drawing.Point(6, 516);
            this.tipFastPdf.Name = "tipFastPdf";
            this.tipFastPdf.Properties.AllowFocused = false;
            this.tipFastPdf.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipFastPdf.Properties.Appearance.Options.UseBackColor = true;
            this.tipFastPdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipFastPdf.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "The fast display document contains reduced resolution versions of very large pages (> 17.5 Megapixels).\r\nThe file is temporary for display purposes only.";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipFastPdf.SuperTip = superToolTip4;
            this.tipFastPdf.TabIndex = 6;
            this.tipFastPdf.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // ValidateSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 583);
            this.Controls.Add(this.tipFastPdf);
            this.Controls.Add(this.chkHideOk);
            this.Controls.Add(this.chkCycle);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.chkShowErrorMessage);
            this.Controls.Add(this.tipDelay);
            this.Controls.Add(this.txtDelay);
            this.Controls.Add(this.lblDelayUnit);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.lblDelay);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkFastPdf);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValidateSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "{0} - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValidateSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.ValidateSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).EndInit();
            this.tab.ResumeLayout(false);
            this.tabFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditSettings)).EndInit();
            this.tabReject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowReject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelReject)).EndInit();
            this.panelReject.ResumeLayout(false);
            this.panelReject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipMenuIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMenuLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMenuLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReject2.Properties)).EndInit();
            this.tabLogic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLogic)).EndInit();
            this.panelLogic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowLogic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowErrorMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCycle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideOk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFastPdf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipFastPdf.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraTab.XtraTabControl tab;
        private DevExpress.XtraTab.XtraTabPage tabReject;
        private DevExpress.XtraEditors.LabelControl lblReject8;
        private DevExpress.XtraEditors.LabelControl lblReject7;
        private DevExpress.XtraEditors.TextEdit txtReject8;
        private DevExpress.XtraEditors.TextEdit txtReject7;
        private DevExpress.XtraEditors.LabelControl lblReject6;
        private DevExpress.XtraEditors.LabelControl lblReject5;
        private DevExpress.XtraEditors.TextEdit txtReject6;
        private DevExpress.XtraEditors.TextEdit txtReject5;
        private DevExpress.XtraEditors.LabelControl lblReject4;
        private DevExpress.XtraEditors.LabelControl lblReject3;
        private DevExpress.XtraEditors.TextEdit txtReject4;
        private DevExpress.XtraEditors.TextEdit txtReject3;
        private DevExpress.XtraEditors.LabelControl lblReject2;
        private DevExpress.XtraEditors.LabelControl lblReject1;
        private DevExpress.XtraEditors.TextEdit txtReject2;
        private DevExpress.XtraEditors.TextEdit txtReject1;
        private DevExpress.XtraEditors.TextEdit txtReject0;
        private DevExpress.XtraEditors.LabelControl lblReject0;
        private DevExpress.XtraTab.XtraTabPage tabFields;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnDuplicate;
        private DevExpress.XtraEditors.DropDownButton btnAdd;
        private DevExpress.XtraBars.PopupMenu popupMenuAdd;
        private DevExpress.XtraBars.BarButtonItem btnFieldNumber;
        private DevExpress.XtraBars.BarButtonItem btnFieldText;
        private DevExpress.XtraTreeList.TreeList lstFields;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEnabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSettings;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSetup;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditSettings;
        private DevExpress.XtraEditors.SimpleButton btnMoveDown;
        private DevExpress.XtraEditors.SimpleButton btnMoveUp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraEditors.SpinEdit txtDelay;
        private DevExpress.XtraEditors.LabelControl lblDelayUnit;
        private DevExpress.XtraEditors.LabelControl lblDelay;
        private DevExpress.XtraEditors.PictureEdit tipDelay;
        private DevExpress.XtraBars.BarButtonItem btnFieldDatabase;
        private DevExpress.XtraBars.BarButtonItem btnFieldDate;
        private DevExpress.XtraBars.BarButtonItem btnFieldTable;
        private DevExpress.XtraEditors.LabelControl lblReject9;
        private DevExpress.XtraEditors.TextEdit txtReject9;
        private DevExpress.XtraEditors.CheckEdit chkShowErrorMessage;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.CheckEdit chkAllowReject;
        private DevExpress.XtraEditors.PanelControl panelReject;
        private DevExpress.XtraEditors.LabelControl lblRejectReasons;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraBars.BarButtonItem btnFieldHyperlink;
        private DevExpress.XtraBars.BarButtonItem btnFieldNote;
        private DevExpress.XtraTab.XtraTabPage tabLogic;
        private DevExpress.XtraEditors.CheckEdit chkAllowLogic;
        private DevExpress.XtraEditors.PanelControl panelLogic;
        private DevExpress.XtraEditors.SimpleButton btnConEdit;
        private DevExpress.XtraTreeList.TreeList lstConditions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkConEnabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConCondition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConSettings;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConSetup;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnConSetup;
        private DevExpress.XtraEditors.SimpleButton btnConDuplicate;
        private DevExpress.XtraEditors.SimpleButton btnConMoveUp;
        private DevExpress.XtraEditors.SimpleButton btnConDelete;
        private DevExpress.XtraEditors.SimpleButton btnConMoveDown;
        private DevExpress.XtraEditors.SimpleButton btnConAdd;
        private DevExpress.XtraBars.BarButtonItem btnFieldCsv;
        private DevExpress.XtraEditors.CheckEdit chkCycle;
        private DevExpress.XtraEditors.CheckEdit chkHideOk;
        private DevExpress.XtraEditors.CheckButton btnRejectUnidentifiedRed;
        private DevExpress.XtraEditors.CheckButton btnRejectUnidentified;
        private DevExpress.XtraEditors.CheckButton btnRejectValidate;
        private DevExpress.XtraEditors.CheckButton btnRejectEmail;
        private DevExpress.XtraEditors.CheckButton btnRejectReroute;
        private DevExpress.XtraEditors.CheckButton btnRejectReprocessLater;
        private DevExpress.XtraEditors.CheckButton btnRejectOrganizer;
        private DevExpress.XtraEditors.CheckButton btnRejectSendToFolder;
        private DevExpress.XtraEditors.CheckButton btnRejectClassify;
        private DevExpress.XtraEditors.CheckButton btnReject;
        private DevExpress.XtraEditors.PictureEdit tipMenuIcon;
        private DevExpress.XtraEditors.LabelControl lblMenuIcon;
        private DevExpress.XtraEditors.PictureEdit tipMenuLabel;
        private DevExpress.XtraEditors.TextEdit txtMenuLabel;
        private DevExpress.XtraEditors.LabelControl lblMenuLabel;
        private DevExpress.XtraEditors.CheckEdit chkFastPdf;
        private DevExpress.XtraEditors.PictureEdit tipFastPdf;
    }
}
