namespace EvlaNia.Actions.EditSplitBooklet
{
	partial class EditSplitBookletSetupDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSplitBookletSetupDialog));
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu( this.components );
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager( this.components );
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
			this.btnDeskewContent = new DevExpress.XtraBars.BarCheckItem();
			this.btnDeskewEdges = new DevExpress.XtraBars.BarCheckItem();
			this.btnBlankDeleteLevel = new DevExpress.XtraBars.BarEditItem();
			this.txtBlankDelete = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.btnBlankDeleteIgnoreHoles = new DevExpress.XtraBars.BarCheckItem();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController( this.components );
			this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lblAfterSplit = new DevExpress.XtraEditors.LabelControl();
			this.lblBeforeSplit = new DevExpress.XtraEditors.LabelControl();
			this.lblConnectorInfo = new DevExpress.XtraEditors.LabelControl();
			this.tipBooklet = new DevExpress.XtraEditors.PictureEdit();
			this.tipBeforeSplit = new DevExpress.XtraEditors.PictureEdit();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.txtPages = new DevExpress.XtraEditors.TextEdit();
			this.lblSelectPages = new DevExpress.XtraEditors.LabelControl();
			this.lstResolution = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkSize = new DevExpress.XtraEditors.CheckEdit();
			this.lblHeightMin = new DevExpress.XtraEditors.LabelControl();
			this.chkResolution = new DevExpress.XtraEditors.CheckEdit();
			this.lblWidthMax = new DevExpress.XtraEditors.LabelControl();
			this.txtHeightMax = new DevExpress.XtraEditors.SpinEdit();
			this.txtHeightMin = new DevExpress.XtraEditors.SpinEdit();
			this.txtWidthMax = new DevExpress.XtraEditors.SpinEdit();
			this.lblHeightMinUnit = new DevExpress.XtraEditors.LabelControl();
			this.txtWidthMin = new DevExpress.XtraEditors.SpinEdit();
			this.lblHeightMax = new DevExpress.XtraEditors.LabelControl();
			this.lblWidthMin = new DevExpress.XtraEditors.LabelControl();
			this.lblWidthMinUnit = new DevExpress.XtraEditors.LabelControl();
			this.lblHeightMaxUnit = new DevExpress.XtraEditors.LabelControl();
			this.lblWidthMaxUnit = new DevExpress.XtraEditors.LabelControl();
			this.radPages = new DevExpress.XtraEditors.RadioGroup();
			this.tipPages = new DevExpress.XtraEditors.PictureEdit();
			this.chkInsertBeforeMiddle = new DevExpress.XtraEditors.CheckEdit();
			this.tipInsertNext = new DevExpress.XtraEditors.PictureEdit();
			this.tipInsertBeforeMiddle = new DevExpress.XtraEditors.PictureEdit();
			this.chkInsertNext = new DevExpress.XtraEditors.CheckEdit();
			this.lblCoverSheet = new DevExpress.XtraEditors.LabelControl();
			this.chkDelete1 = new DevExpress.XtraEditors.CheckEdit();
			this.tipCover4 = new DevExpress.XtraEditors.PictureEdit();
			this.chkDelete2 = new DevExpress.XtraEditors.CheckEdit();
			this.tipCover3 = new DevExpress.XtraEditors.PictureEdit();
			this.chkDelete3 = new DevExpress.XtraEditors.CheckEdit();
			this.tipCover2 = new DevExpress.XtraEditors.PictureEdit();
			this.chkDelete4 = new DevExpress.XtraEditors.CheckEdit();
			this.tipCover1 = new DevExpress.XtraEditors.PictureEdit();
			this.imgCover1 = new DevExpress.XtraEditors.PictureEdit();
			this.imgCover4 = new DevExpress.XtraEditors.PictureEdit();
			this.imgCover2 = new DevExpress.XtraEditors.PictureEdit();
			this.imgCover3 = new DevExpress.XtraEditors.PictureEdit();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.txtDescription = new DevExpress.XtraEditors.TextEdit();
			this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBlankDelete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBooklet.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBeforeSplit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstResolution.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkResolution.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeightMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeightMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWidthMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWidthMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkInsertBeforeMiddle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipInsertNext.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipInsertBeforeMiddle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkInsertNext.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDelete1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCover4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDelete2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCover3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDelete3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCover2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDelete4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCover1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCover1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCover4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCover2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCover3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// popupMenuSettings
			// 
			this.popupMenuSettings.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)} );
			this.popupMenuSettings.Manager = this.barManagerPopupMenu;
			this.popupMenuSettings.Name = "popupMenuSettings";
			this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler( this.popupMenuSettings_BeforePopup );
			// 
			// mnuCopy
			// 
			this.mnuCopy.Caption = "Copy";
			this.mnuCopy.Id = 0;
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuCopy_ItemClick );
			// 
			// mnuPaste
			// 
			this.mnuPaste.Caption = "Paste";
			this.mnuPaste.Id = 1;
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuPaste_ItemClick );
			// 
			// barManagerPopupMenu
			// 
			this.barManagerPopupMenu.DockControls.Add( this.barDockControlTop );
			this.barManagerPopupMenu.DockControls.Add( this.barDockControlBottom );
			this.barManagerPopupMenu.DockControls.Add( this.barDockControlLeft );
			this.barManagerPopupMenu.DockControls.Add( this.barDockControlRight );
			this.barManagerPopupMenu.Form = this;
			this.barManagerPopupMenu.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.chkAutoTest,
            this.btnDeskewContent,
            this.btnDeskewEdges,
            this.btnBlankDeleteLevel,
            this.btnBlankDeleteIgnoreHoles} );
			this.barManagerPopupMenu.MaxItemId = 16;
			this.barManagerPopupMenu.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtBlankDelete} );
			this.barManagerPopupMenu.ShowScreenTipsInMenus = true;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point( 0, 0 );
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size( 653, 0 );
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point( 0, 603 );
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size( 653, 0 );
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point( 0, 0 );
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size( 0, 603 );
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point( 653, 0 );
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size( 0, 603 );
			// 
			// chkAutoTest
			// 
			this.chkAutoTest.Caption = "Auto Test";
			this.chkAutoTest.Id = 10;
			this.chkAutoTest.Name = "chkAutoTest";
			// 
			// btnDeskewContent
			// 
			this.btnDeskewContent.Caption = "Content";
			this.btnDeskewContent.Id = 11;
			this.btnDeskewContent.ImageOptions.Image = global::EvlaNia.Properties.Resources.VrsDeskewContent_16;
			this.btnDeskewContent.Name = "btnDeskewContent";
			toolTipItem1.Text = "Straighten skewed pages if content is skewed";
			superToolTip1.Items.Add( toolTipItem1 );
			this.btnDeskewContent.SuperTip = superToolTip1;
			// 
			// btnDeskewEdges
			// 
			this.btnDeskewEdges.Caption = "Edges";
			this.btnDeskewEdges.Id = 12;
			this.btnDeskewEdges.ImageOptions.Image = global::EvlaNia.Properties.Resources.VrsDeskewEdges_16;
			this.btnDeskewEdges.Name = "btnDeskewEdges";
			toolTipItem2.Text = "Straighten skewed pages if edges are skewed. This requires dark borders around t" +
    "he page.";
			superToolTip2.Items.Add( toolTipItem2 );
			this.btnDeskewEdges.SuperTip = superToolTip2;
			// 
			// btnBlankDeleteLevel
			// 
			this.btnBlankDeleteLevel.Caption = "Sensitivity";
			this.btnBlankDeleteLevel.Edit = this.txtBlankDelete;
			this.btnBlankDeleteLevel.Id = 13;
			this.btnBlankDeleteLevel.Name = "btnBlankDeleteLevel";
			toolTipItem3.Text = resources.GetString( "toolTipItem22.Text" );
			superToolTip3.Items.Add( toolTipItem3 );
			this.btnBlankDeleteLevel.SuperTip = superToolTip3;
			// 
			// txtBlankDelete
			// 
			this.txtBlankDelete.AutoHeight = false;
			this.txtBlankDelete.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.txtBlankDelete.Mask.EditMask = "##0";
			this.txtBlankDelete.MaxValue = new decimal( new int[] {
            100,
            0,
            0,
            0} );
			this.txtBlankDelete.Name = "txtBlankDelete";
			// 
			// btnBlankDeleteIgnoreHoles
			// 
			this.btnBlankDeleteIgnoreHoles.Caption = "Ignore Holes";
			this.btnBlankDeleteIgnoreHoles.Id = 14;
			this.btnBlankDeleteIgnoreHoles.Name = "btnBlankDeleteIgnoreHoles";
			toolTipItem4.Text = "Ignore holes along the edges of the page";
			superToolTip4.Items.Add( toolTipItem4 );
			this.btnBlankDeleteIgnoreHoles.SuperTip = superToolTip4;
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point( 12, 568 );
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size( 75, 23 );
			this.btnSettings.TabIndex = 45;
			this.btnSettings.Text = "Settings";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnHelp.Location = new System.Drawing.Point( 388, 568 );
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size( 75, 23 );
			this.btnHelp.TabIndex = 46;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler( this.btnHelp_Click );
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point( 566, 568 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
			this.btnCancel.TabIndex = 48;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnOK.Location = new System.Drawing.Point( 477, 568 );
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size( 75, 23 );
			this.btnOK.TabIndex = 47;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// lblAfterSplit
			// 
			this.lblAfterSplit.Location = new System.Drawing.Point( 105, 175 );
			this.lblAfterSplit.Name = "lblAfterSplit";
			this.lblAfterSplit.Size = new System.Drawing.Size( 69, 13 );
			this.lblAfterSplit.TabIndex = 4;
			this.lblAfterSplit.Text = "After splitting:";
			// 
			// lblBeforeSplit
			// 
			this.lblBeforeSplit.Location = new System.Drawing.Point( 105, 102 );
			this.lblBeforeSplit.Name = "lblBeforeSplit";
			this.lblBeforeSplit.Size = new System.Drawing.Size( 76, 13 );
			this.lblBeforeSplit.TabIndex = 2;
			this.lblBeforeSplit.Text = "Before splitting:";
			// 
			// lblConnectorInfo
			// 
			this.lblConnectorInfo.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblConnectorInfo.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblConnectorInfo.Appearance.Options.UseBackColor = true;
			this.lblConnectorInfo.Appearance.Options.UseTextOptions = true;
			this.lblConnectorInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lblConnectorInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblConnectorInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblConnectorInfo.Location = new System.Drawing.Point( 105, 1 );
			this.lblConnectorInfo.Name = "lblConnectorInfo";
			this.lblConnectorInfo.Size = new System.Drawing.Size( 539, 97 );
			this.lblConnectorInfo.TabIndex = 1;
			this.lblConnectorInfo.Text = resources.GetString( "lblConnectorInfo.Text" );
			// 
			// tipBooklet
			// 
			this.tipBooklet.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipBooklet.EditValue = global::EvlaNia.Properties.Resources.SplitBooklet;
			this.tipBooklet.Location = new System.Drawing.Point( 7, 2 );
			this.tipBooklet.Name = "tipBooklet";
			this.tipBooklet.Properties.AllowFocused = false;
			this.tipBooklet.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipBooklet.Properties.Appearance.Options.UseBackColor = true;
			this.tipBooklet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipBooklet.Size = new System.Drawing.Size( 80, 98 );
			toolTipItem5.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip5.Items.Add( toolTipItem5 );
			this.tipBooklet.SuperTip = superToolTip5;
			this.tipBooklet.TabIndex = 0;
			this.tipBooklet.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipBeforeSplit
			// 
			this.tipBeforeSplit.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipBeforeSplit.EditValue = global::EvlaNia.Properties.Resources.SplitBefore;
			this.tipBeforeSplit.Location = new System.Drawing.Point( 194, 99 );
			this.tipBeforeSplit.Name = "tipBeforeSplit";
			this.tipBeforeSplit.Properties.AllowFocused = false;
			this.tipBeforeSplit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipBeforeSplit.Properties.Appearance.Options.UseBackColor = true;
			this.tipBeforeSplit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipBeforeSplit.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.tipBeforeSplit.Size = new System.Drawing.Size( 459, 66 );
			toolTipItem6.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip6.Items.Add( toolTipItem6 );
			this.tipBeforeSplit.SuperTip = superToolTip6;
			this.tipBeforeSplit.TabIndex = 3;
			this.tipBeforeSplit.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// pictureEdit1
			// 
			this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureEdit1.EditValue = global::EvlaNia.Properties.Resources.SplitAfter;
			this.pictureEdit1.Location = new System.Drawing.Point( 194, 172 );
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.AllowFocused = false;
			this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit1.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.pictureEdit1.Size = new System.Drawing.Size( 459, 66 );
			toolTipItem7.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip7.Items.Add( toolTipItem7 );
			this.pictureEdit1.SuperTip = superToolTip7;
			this.pictureEdit1.TabIndex = 5;
			this.pictureEdit1.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// txtPages
			// 
			this.txtPages.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtPages.Location = new System.Drawing.Point( 194, 304 );
			this.txtPages.Name = "txtPages";
			this.txtPages.Size = new System.Drawing.Size( 447, 20 );
			this.txtPages.TabIndex = 12;
			this.txtPages.EditValueChanged += new System.EventHandler( this.txtPages_EditValueChanged );
			// 
			// lblSelectPages
			// 
			this.lblSelectPages.Location = new System.Drawing.Point( 12, 281 );
			this.lblSelectPages.Name = "lblSelectPages";
			this.lblSelectPages.Size = new System.Drawing.Size( 73, 13 );
			this.lblSelectPages.TabIndex = 9;
			this.lblSelectPages.Text = "Page selection:";
			// 
			// lstResolution
			// 
			this.lstResolution.Enabled = false;
			this.lstResolution.Location = new System.Drawing.Point( 577, 409 );
			this.lstResolution.Name = "lstResolution";
			this.lstResolution.Properties.Appearance.Options.UseTextOptions = true;
			this.lstResolution.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lstResolution.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.lstResolution.Properties.DropDownRows = 15;
			this.lstResolution.Properties.EditFormat.FormatString = "###";
			this.lstResolution.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.lstResolution.Properties.Items.AddRange( new object[] {
            "75",
            "100",
            "150",
            "200",
            "240",
            "300",
            "400",
            "500"} );
			this.lstResolution.Size = new System.Drawing.Size( 55, 20 );
			this.lstResolution.TabIndex = 27;
			this.lstResolution.Visible = false;
			// 
			// chkSize
			// 
			this.chkSize.Location = new System.Drawing.Point( 104, 357 );
			this.chkSize.Name = "chkSize";
			this.chkSize.Properties.Caption = "Size:";
			this.chkSize.Size = new System.Drawing.Size( 75, 19 );
			this.chkSize.TabIndex = 13;
			this.chkSize.CheckedChanged += new System.EventHandler( this.chkSize_CheckedChanged );
			// 
			// lblHeightMin
			// 
			this.lblHeightMin.Enabled = false;
			this.lblHeightMin.Location = new System.Drawing.Point( 195, 386 );
			this.lblHeightMin.Name = "lblHeightMin";
			this.lblHeightMin.Size = new System.Drawing.Size( 77, 13 );
			this.lblHeightMin.TabIndex = 20;
			this.lblHeightMin.Text = "Minimum height:";
			// 
			// chkResolution
			// 
			this.chkResolution.Enabled = false;
			this.chkResolution.Location = new System.Drawing.Point( 487, 408 );
			this.chkResolution.Name = "chkResolution";
			this.chkResolution.Properties.Caption = "Resolution:";
			this.chkResolution.Size = new System.Drawing.Size( 91, 19 );
			this.chkResolution.TabIndex = 26;
			this.chkResolution.Visible = false;
			this.chkResolution.CheckedChanged += new System.EventHandler( this.chkResolution_CheckedChanged );
			// 
			// lblWidthMax
			// 
			this.lblWidthMax.Enabled = false;
			this.lblWidthMax.Location = new System.Drawing.Point( 410, 360 );
			this.lblWidthMax.Name = "lblWidthMax";
			this.lblWidthMax.Size = new System.Drawing.Size( 77, 13 );
			this.lblWidthMax.TabIndex = 17;
			this.lblWidthMax.Text = "Maximum width:";
			// 
			// txtHeightMax
			// 
			this.txtHeightMax.EditValue = new decimal( new int[] {
            99999,
            0,
            0,
            131072} );
			this.txtHeightMax.Enabled = false;
			this.txtHeightMax.Location = new System.Drawing.Point( 514, 383 );
			this.txtHeightMax.Name = "txtHeightMax";
			this.txtHeightMax.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
			this.txtHeightMax.Properties.Mask.EditMask = "###.##";
			this.txtHeightMax.Properties.MaxValue = new decimal( new int[] {
            99999,
            0,
            0,
            131072} );
			this.txtHeightMax.Size = new System.Drawing.Size( 55, 20 );
			this.txtHeightMax.TabIndex = 24;
			// 
			// txtHeightMin
			// 
			this.txtHeightMin.EditValue = new decimal( new int[] {
            99999,
            0,
            0,
            131072} );
			this.txtHeightMin.Enabled = false;
			this.txtHeightMin.Location = new System.Drawing.Point( 299, 383 );
			this.txtHeightMin.Name = "txtHeightMin";
			this.txtHeightMin.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
			this.txtHeightMin.Properties.Mask.EditMask = "###.##";
			this.txtHeightMin.Properties.MaxValue = new decimal( new int[] {
            99999,
            0,
            0,
            131072} );
			this.txtHeightMin.Size = new System.Drawing.Size( 55, 20 );
			this.txtHeightMin.TabIndex = 21;
			// 
			// txtWidthMax
			// 
			this.txtWidthMax.EditValue = new decimal( new int[] {
            99999,
            0,
            0,
            131072} );
			this.txtWidthMax.Enabled = false;
			this.txtWidthMax.Location = new System.Drawing.Point( 514, 357 );
			this.txtWidthMax.Name = "txtWidthMax";
			this.txtWidthMax.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
			this.txtWidthMax.Properties.Mask.EditMask = "###.##";
			this.txtWidthMax.Properties.MaxValue = new decimal( new int[] {
            99999,
            0,
            0,
            131072} );
			this.txtWidthMax.Size = new System.Drawing.Size( 55, 20 );
			this.txtWidthMax.TabIndex = 18;
			// 
			// lblHeightMinUnit
			// 
			this.lblHeightMinUnit.Enabled = false;
			this.lblHeightMinUnit.Location = new System.Drawing.Point( 360, 386 );
			this.lblHeightMinUnit.Name = "lblHeightMinUnit";
			this.lblHeightMinUnit.Size = new System.Drawing.Size( 13, 13 );
			this.lblHeightMinUnit.TabIndex = 22;
			this.lblHeightMinUnit.Text = "cm";
			// 
			// txtWidthMin
			// 
			this.txtWidthMin.EditValue = new decimal( new int[] {
            99999,
            0,
            0,
            131072} );
			this.txtWidthMin.Enabled = false;
			this.txtWidthMin.Location = new System.Drawing.Point( 299, 357 );
			this.txtWidthMin.Name = "txtWidthMin";
			this.txtWidthMin.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
			this.txtWidthMin.Properties.Mask.EditMask = "###.##";
			this.txtWidthMin.Properties.MaxValue = new decimal( new int[] {
            99999,
            0,
            0,
            131072} );
			this.txtWidthMin.Size = new System.Drawing.Size( 55, 20 );
			this.txtWidthMin.TabIndex = 15;
			// 
			// lblHeightMax
			// 
			this.lblHeightMax.Enabled = false;
			this.lblHeightMax.Location = new System.Drawing.Point( 410, 386 );
			this.lblHeightMax.Name = "lblHeightMax";
			this.lblHeightMax.Size = new System.Drawing.Size( 81, 13 );
			this.lblHeightMax.TabIndex = 23;
			this.lblHeightMax.Text = "Maximum height:";
			// 
			// lblWidthMin
			// 
			this.lblWidthMin.Enabled = false;
			this.lblWidthMin.Location = new System.Drawing.Point( 195, 360 );
			this.lblWidthMin.Name = "lblWidthMin";
			this.lblWidthMin.Size = new System.Drawing.Size( 73, 13 );
			this.lblWidthMin.TabIndex = 14;
			this.lblWidthMin.Text = "Minimum width:";
			// 
			// lblWidthMinUnit
			// 
			this.lblWidthMinUnit.Enabled = false;
			this.lblWidthMinUnit.Location = new System.Drawing.Point( 360, 360 );
			this.lblWidthMinUnit.Name = "lblWidthMinUnit";
			this.lblWidthMinUnit.Size = new System.Drawing.Size( 13, 13 );
			this.lblWidthMinUnit.TabIndex = 16;
			this.lblWidthMinUnit.Text = "cm";
			// 
			// lblHeightMaxUnit
			// 
			this.lblHeightMaxUnit.Enabled = false;
			this.lblHeightMaxUnit.Location = new System.Drawing.Point( 575, 386 );
			this.lblHeightMaxUnit.Name = "lblHeightMaxUnit";
			this.lblHeightMaxUnit.Size = new System.Drawing.Size( 13, 13 );
			this.lblHeightMaxUnit.TabIndex = 25;
			this.lblHeightMaxUnit.Text = "cm";
			// 
			// lblWidthMaxUnit
			// 
			this.lblWidthMaxUnit.Enabled = false;
			this.lblWidthMaxUnit.Location = new System.Drawing.Point( 575, 360 );
			this.lblWidthMaxUnit.Name = "lblWidthMaxUnit";
			this.lblWidthMaxUnit.Size = new System.Drawing.Size( 13, 13 );
			this.lblWidthMaxUnit.TabIndex = 19;
			this.lblWidthMaxUnit.Text = "cm";
			// 
			// radPages
			// 
			this.radPages.Location = new System.Drawing.Point( 100, 271 );
			this.radPages.Name = "radPages";
			this.radPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radPages.Properties.Appearance.Options.UseBackColor = true;
			this.radPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radPages.Properties.Items.AddRange( new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "List:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "The first booklet")} );
			this.radPages.Size = new System.Drawing.Size( 167, 86 );
			this.radPages.TabIndex = 10;
			this.radPages.SelectedIndexChanged += new System.EventHandler( this.radPages_SelectedIndexChanged );
			// 
			// tipPages
			// 
			this.tipPages.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipPages.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipPages.Location = new System.Drawing.Point( 165, 302 );
			this.tipPages.Name = "tipPages";
			this.tipPages.Properties.AllowFocused = false;
			this.tipPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipPages.Properties.Appearance.Options.UseBackColor = true;
			this.tipPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipPages.Size = new System.Drawing.Size( 24, 24 );
			toolTipItem8.Text = "Type one or more page numbers or ranges separated\r\nby commas.\r\nNegative number" +
    "s identify pages starting from the end\r\nof the document.\r\nFor example: 1, 3, 5" +
    "-12, -7, -4--1";
			superToolTip8.Items.Add( toolTipItem8 );
			this.tipPages.SuperTip = superToolTip8;
			this.tipPages.TabIndex = 11;
			this.tipPages.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// chkInsertBeforeMiddle
			// 
			this.chkInsertBeforeMiddle.Enabled = false;
			this.chkInsertBeforeMiddle.Location = new System.Drawing.Point( 104, 532 );
			this.chkInsertBeforeMiddle.Name = "chkInsertBeforeMiddle";
			this.chkInsertBeforeMiddle.Properties.Caption = "Also handle pages inserted before the middle of the booklet";
			this.chkInsertBeforeMiddle.Size = new System.Drawing.Size( 345, 19 );
			this.chkInsertBeforeMiddle.TabIndex = 44;
			// 
			// tipInsertNext
			// 
			this.tipInsertNext.EditValue = ( (object)( resources.GetObject( "tipInsertNext.EditValue" ) ) );
			this.tipInsertNext.Location = new System.Drawing.Point( 11, 504 );
			this.tipInsertNext.Name = "tipInsertNext";
			this.tipInsertNext.Properties.AllowFocused = false;
			this.tipInsertNext.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipInsertNext.Properties.Appearance.Options.UseBackColor = true;
			this.tipInsertNext.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipInsertNext.Size = new System.Drawing.Size( 24, 24 );
			toolTipItem12.Appearance.Options.UseImage = true;
			toolTipItem12.Appearance.Options.UseTextOptions = true;
			toolTipItem12.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			toolTipItem12.ImageOptions.Image = global::EvlaNia.Properties.Resources.SplitWithInsertsMiddle;
			toolTipItem12.Text = resources.GetString( "toolTipItem10.Text" );
			toolTipItem13.Text = "Before splitting:";
			toolTipItem14.ImageOptions.Image = global::EvlaNia.Properties.Resources.SplitWithInsertsMiddleBefore;
			toolTipItem15.Text = "\r\nAfter splitting:";
			toolTipItem16.ImageOptions.Image = global::EvlaNia.Properties.Resources.SplitWithInsertsMiddleAfter;
			superToolTip9.Items.Add( toolTipItem12 );
			superToolTip9.Items.Add( toolTipItem13 );
			superToolTip9.Items.Add( toolTipItem14 );
			superToolTip9.Items.Add( toolTipItem15 );
			superToolTip9.Items.Add( toolTipItem16 );
			this.tipInsertNext.SuperTip = superToolTip9;
			this.tipInsertNext.TabIndex = 41;
			this.tipInsertNext.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipInsertBeforeMiddle
			// 
			this.tipInsertBeforeMiddle.EditValue = ( (object)( resources.GetObject( "tipInsertBeforeMiddle.EditValue" ) ) );
			this.tipInsertBeforeMiddle.Location = new System.Drawing.Point( 75, 530 );
			this.tipInsertBeforeMiddle.Name = "tipInsertBeforeMiddle";
			this.tipInsertBeforeMiddle.Properties.AllowFocused = false;
			this.tipInsertBeforeMiddle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipInsertBeforeMiddle.Properties.Appearance.Options.UseBackColor = true;
			this.tipInsertBeforeMiddle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipInsertBeforeMiddle.Size = new System.Drawing.Size( 24, 24 );
			toolTipItem17.Appearance.Options.UseImage = true;
			toolTipItem17.Appearance.Options.UseTextOptions = true;
			toolTipItem17.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			toolTipItem17.ImageOptions.Image = global::EvlaNia.Properties.Resources.SplitWithInserts;
			toolTipItem17.Text = resources.GetString( "toolTipItem15.Text" );
			toolTipItem18.Text = "Before splitting:";
			toolTipItem19.ImageOptions.Image = global::EvlaNia.Properties.Resources.SplitWithInsertsBefore;
			toolTipItem20.Text = "\r\nAfter splitting:";
			toolTipItem21.ImageOptions.Image = global::EvlaNia.Properties.Resources.SplitWithInsertsAfter;
			superToolTip10.Items.Add( toolTipItem17 );
			superToolTip10.Items.Add( toolTipItem18 );
			superToolTip10.Items.Add( toolTipItem19 );
			superToolTip10.Items.Add( toolTipItem20 );
			superToolTip10.Items.Add( toolTipItem21 );
			this.tipInsertBeforeMiddle.SuperTip = superToolTip10;
			this.tipInsertBeforeMiddle.TabIndex = 43;
			this.tipInsertBeforeMiddle.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// chkInsertNext
			// 
			this.chkInsertNext.Location = new System.Drawing.Point( 41, 506 );
			this.chkInsertNext.Name = "chkInsertNext";
			this.chkInsertNext.Properties.Caption = "Handle pages inserted in the middle of the booklet";
			this.chkInsertNext.Size = new System.Drawing.Size( 280, 19 );
			this.chkInsertNext.TabIndex = 42;
			this.chkInsertNext.CheckedChanged += new System.EventHandler( this.chkInsertNext_CheckedChanged );
			// 
			// lblCoverSheet
			// 
			this.lblCoverSheet.Location = new System.Drawing.Point( 12, 412 );
			this.lblCoverSheet.Name = "lblCoverSheet";
			this.lblCoverSheet.Size = new System.Drawing.Size( 64, 13 );
			this.lblCoverSheet.TabIndex = 28;
			this.lblCoverSheet.Text = "Cover Sheet:";
			// 
			// chkDelete1
			// 
			this.chkDelete1.Location = new System.Drawing.Point( 104, 480 );
			this.chkDelete1.Name = "chkDelete1";
			this.chkDelete1.Properties.Caption = "Delete";
			this.chkDelete1.Size = new System.Drawing.Size( 58, 19 );
			this.chkDelete1.TabIndex = 37;
			this.chkDelete1.CheckedChanged += new System.EventHandler( this.chkDelete1_CheckedChanged );
			// 
			// tipCover4
			// 
			this.tipCover4.EditValue = ( (object)( resources.GetObject( "tipCover4.EditValue" ) ) );
			this.tipCover4.Location = new System.Drawing.Point( 438, 406 );
			this.tipCover4.Name = "tipCover4";
			this.tipCover4.Properties.AllowFocused = false;
			this.tipCover4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipCover4.Properties.Appearance.Options.UseBackColor = true;
			this.tipCover4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipCover4.Size = new System.Drawing.Size( 24, 24 );
			toolTipItem9.Text = "Last page of the booklet.";
			superToolTip11.Items.Add( toolTipItem9 );
			this.tipCover4.SuperTip = superToolTip11;
			this.tipCover4.TabIndex = 36;
			this.tipCover4.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// chkDelete2
			// 
			this.chkDelete2.Location = new System.Drawing.Point( 193, 480 );
			this.chkDelete2.Name = "chkDelete2";
			this.chkDelete2.Properties.Caption = "Delete";
			this.chkDelete2.Size = new System.Drawing.Size( 58, 19 );
			this.chkDelete2.TabIndex = 38;
			this.chkDelete2.CheckedChanged += new System.EventHandler( this.chkDelete2_CheckedChanged );
			// 
			// tipCover3
			// 
			this.tipCover3.EditValue = ( (object)( resources.GetObject( "tipCover3.EditValue" ) ) );
			this.tipCover3.Location = new System.Drawing.Point( 349, 406 );
			this.tipCover3.Name = "tipCover3";
			this.tipCover3.Properties.AllowFocused = false;
			this.tipCover3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipCover3.Properties.Appearance.Options.UseBackColor = true;
			this.tipCover3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipCover3.Size = new System.Drawing.Size( 24, 24 );
			toolTipItem11.Text = "Penultimate page of the booklet.";
			superToolTip12.Items.Add( toolTipItem11 );
			this.tipCover3.SuperTip = superToolTip12;
			this.tipCover3.TabIndex = 34;
			this.tipCover3.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// chkDelete3
			// 
			this.chkDelete3.Location = new System.Drawing.Point( 298, 480 );
			this.chkDelete3.Name = "chkDelete3";
			this.chkDelete3.Properties.Caption = "Delete";
			this.chkDelete3.Size = new System.Drawing.Size( 58, 19 );
			this.chkDelete3.TabIndex = 39;
			this.chkDelete3.CheckedChanged += new System.EventHandler( this.chkDelete3_CheckedChanged );
			// 
			// tipCover2
			// 
			this.tipCover2.EditValue = ( (object)( resources.GetObject( "tipCover2.EditValue" ) ) );
			this.tipCover2.Location = new System.Drawing.Point( 244, 406 );
			this.tipCover2.Name = "tipCover2";
			this.tipCover2.Properties.AllowFocused = false;
			this.tipCover2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipCover2.Properties.Appearance.Options.UseBackColor = true;
			this.tipCover2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipCover2.Size = new System.Drawing.Size( 24, 24 );
			toolTipItem22.Text = "Second page of the booklet.";
			superToolTip13.Items.Add( toolTipItem22 );
			this.tipCover2.SuperTip = superToolTip13;
			this.tipCover2.TabIndex = 32;
			this.tipCover2.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// chkDelete4
			// 
			this.chkDelete4.Location = new System.Drawing.Point( 387, 480 );
			this.chkDelete4.Name = "chkDelete4";
			this.chkDelete4.Properties.Caption = "Delete";
			this.chkDelete4.Size = new System.Drawing.Size( 58, 19 );
			this.chkDelete4.TabIndex = 40;
			this.chkDelete4.CheckedChanged += new System.EventHandler( this.chkDelete4_CheckedChanged );
			// 
			// tipCover1
			// 
			this.tipCover1.EditValue = ( (object)( resources.GetObject( "tipCover1.EditValue" ) ) );
			this.tipCover1.Location = new System.Drawing.Point( 155, 406 );
			this.tipCover1.Name = "tipCover1";
			this.tipCover1.Properties.AllowFocused = false;
			this.tipCover1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipCover1.Properties.Appearance.Options.UseBackColor = true;
			this.tipCover1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipCover1.Size = new System.Drawing.Size( 24, 24 );
			toolTipItem25.Text = "First page of the booklet.";
			superToolTip14.Items.Add( toolTipItem25 );
			this.tipCover1.SuperTip = superToolTip14;
			this.tipCover1.TabIndex = 30;
			this.tipCover1.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// imgCover1
			// 
			this.imgCover1.BackgroundImage = global::EvlaNia.Properties.Resources.SplitCover1;
			this.imgCover1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.imgCover1.EditValue = ( (object)( resources.GetObject( "imgCover1.EditValue" ) ) );
			this.imgCover1.Location = new System.Drawing.Point( 103, 409 );
			this.imgCover1.Name = "imgCover1";
			this.imgCover1.Properties.AllowFocused = false;
			this.imgCover1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.imgCover1.Properties.Appearance.Options.UseBackColor = true;
			this.imgCover1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.imgCover1.Size = new System.Drawing.Size( 52, 66 );
			this.imgCover1.TabIndex = 29;
			this.imgCover1.Click += new System.EventHandler( this.imgCover1_Click );
			// 
			// imgCover4
			// 
			this.imgCover4.BackgroundImage = global::EvlaNia.Properties.Resources.SplitCover4;
			this.imgCover4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.imgCover4.EditValue = ( (object)( resources.GetObject( "imgCover4.EditValue" ) ) );
			this.imgCover4.Location = new System.Drawing.Point( 386, 408 );
			this.imgCover4.Name = "imgCover4";
			this.imgCover4.Properties.AllowFocused = false;
			this.imgCover4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.imgCover4.Properties.Appearance.Options.UseBackColor = true;
			this.imgCover4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.imgCover4.Size = new System.Drawing.Size( 52, 66 );
			this.imgCover4.TabIndex = 35;
			this.imgCover4.Click += new System.EventHandler( this.imgCover4_Click );
			// 
			// imgCover2
			// 
			this.imgCover2.BackgroundImage = global::EvlaNia.Properties.Resources.SplitCover2;
			this.imgCover2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.imgCover2.EditValue = ( (object)( resources.GetObject( "imgCover2.EditValue" ) ) );
			this.imgCover2.Location = new System.Drawing.Point( 192, 409 );
			this.imgCover2.Name = "imgCover2";
			this.imgCover2.Properties.AllowFocused = false;
			this.imgCover2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.imgCover2.Properties.Appearance.Options.UseBackColor = true;
			this.imgCover2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.imgCover2.Size = new System.Drawing.Size( 52, 66 );
			this.imgCover2.TabIndex = 31;
			this.imgCover2.Click += new System.EventHandler( this.imgCover2_Click );
			// 
			// imgCover3
			// 
			this.imgCover3.BackgroundImage = global::EvlaNia.Properties.Resources.SplitCover3;
			this.imgCover3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.imgCover3.EditValue = ( (object)( resources.GetObject( "imgCover3.EditValue" ) ) );
			this.imgCover3.Location = new System.Drawing.Point( 297, 409 );
			this.imgCover3.Name = "imgCover3";
			this.imgCover3.Properties.AllowFocused = false;
			this.imgCover3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.imgCover3.Properties.Appearance.Options.UseBackColor = true;
			this.imgCover3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.imgCover3.Size = new System.Drawing.Size( 52, 66 );
			this.imgCover3.TabIndex = 33;
			this.imgCover3.Click += new System.EventHandler( this.imgCover3_Click );
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point( 12, 255 );
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size( 57, 13 );
			this.lblDescription.TabIndex = 6;
			this.lblDescription.Text = "Description:";
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtDescription.Location = new System.Drawing.Point( 105, 252 );
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size( 536, 20 );
			this.txtDescription.TabIndex = 8;
			// 
			// tipDescription
			// 
			this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDescription.Location = new System.Drawing.Point( 75, 250 );
			this.tipDescription.Name = "tipDescription";
			this.tipDescription.Properties.AllowFocused = false;
			this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
			this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDescription.Size = new System.Drawing.Size( 24, 24 );
			toolTipItem34.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip18.Items.Add( toolTipItem34 );
			this.tipDescription.SuperTip = superToolTip18;
			this.tipDescription.TabIndex = 7;
			this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// EditSplitBookletSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size( 653, 603 );
			this.Controls.Add( this.lblDescription );
			this.Controls.Add( this.txtDescription );
			this.Controls.Add( this.tipDescription );
			this.Controls.Add( this.pictureEdit1 );
			this.Controls.Add( this.lblCoverSheet );
			this.Controls.Add( this.chkDelete1 );
			this.Controls.Add( this.tipCover4 );
			this.Controls.Add( this.chkDelete2 );
			this.Controls.Add( this.tipCover3 );
			this.Controls.Add( this.chkDelete3 );
			this.Controls.Add( this.tipCover2 );
			this.Controls.Add( this.chkDelete4 );
			this.Controls.Add( this.tipCover1 );
			this.Controls.Add( this.imgCover1 );
			this.Controls.Add( this.imgCover4 );
			this.Controls.Add( this.imgCover2 );
			this.Controls.Add( this.imgCover3 );
			this.Controls.Add( this.tipPages );
			this.Controls.Add( this.txtPages );
			this.Controls.Add( this.lblSelectPages );
			this.Controls.Add( this.lstResolution );
			this.Controls.Add( this.chkSize );
			this.Controls.Add( this.lblHeightMin );
			this.Controls.Add( this.chkResolution );
			this.Controls.Add( this.lblWidthMax );
			this.Controls.Add( this.txtHeightMax );
			this.Controls.Add( this.txtHeightMin );
			this.Controls.Add( this.txtWidthMax );
			this.Controls.Add( this.lblHeightMinUnit );
			this.Controls.Add( this.txtWidthMin );
			this.Controls.Add( this.lblHeightMax );
			this.Controls.Add( this.lblWidthMin );
			this.Controls.Add( this.lblWidthMinUnit );
			this.Controls.Add( this.lblHeightMaxUnit );
			this.Controls.Add( this.lblWidthMaxUnit );
			this.Controls.Add( this.radPages );
			this.Controls.Add( this.tipBeforeSplit );
			this.Controls.Add( this.lblAfterSplit );
			this.Controls.Add( this.lblBeforeSplit );
			this.Controls.Add( this.lblConnectorInfo );
			this.Controls.Add( this.btnHelp );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.btnSettings );
			this.Controls.Add( this.tipBooklet );
			this.Controls.Add( this.tipInsertNext );
			this.Controls.Add( this.tipInsertBeforeMiddle );
			this.Controls.Add( this.chkInsertBeforeMiddle );
			this.Controls.Add( this.chkInsertNext );
			this.Controls.Add( this.barDockControlLeft );
			this.Controls.Add( this.barDockControlRight );
			this.Controls.Add( this.barDockControlBottom );
			this.Controls.Add( this.barDockControlTop );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditSplitBookletSetupDialog";
			this.ShowInTaskbar = false;
			this.Text = "Split Booklet - Setup";
			this.Load += new System.EventHandler( this.EditSplitBookletSetupDialog_Load );
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBlankDelete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBooklet.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBeforeSplit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstResolution.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkResolution.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeightMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeightMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWidthMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWidthMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkInsertBeforeMiddle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipInsertNext.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipInsertBeforeMiddle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkInsertNext.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDelete1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCover4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDelete2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCover3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDelete3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCover2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDelete4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCover1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCover1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCover4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCover2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCover3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraBars.PopupMenu popupMenuSettings;
		private DevExpress.XtraBars.BarButtonItem mnuCopy;
		private DevExpress.XtraBars.BarButtonItem mnuPaste;
		private DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarCheckItem chkAutoTest;
		private DevExpress.XtraBars.BarCheckItem btnDeskewContent;
		private DevExpress.XtraBars.BarCheckItem btnDeskewEdges;
		private DevExpress.XtraBars.BarEditItem btnBlankDeleteLevel;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit txtBlankDelete;
		private DevExpress.XtraBars.BarCheckItem btnBlankDeleteIgnoreHoles;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private DevExpress.XtraEditors.DropDownButton btnSettings;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.LabelControl lblAfterSplit;
		private DevExpress.XtraEditors.LabelControl lblBeforeSplit;
		private DevExpress.XtraEditors.LabelControl lblConnectorInfo;
		private DevExpress.XtraEditors.PictureEdit tipBeforeSplit;
		private DevExpress.XtraEditors.PictureEdit tipBooklet;
		private DevExpress.XtraEditors.TextEdit txtPages;
		private DevExpress.XtraEditors.LabelControl lblSelectPages;
		private DevExpress.XtraEditors.ComboBoxEdit lstResolution;
		private DevExpress.XtraEditors.CheckEdit chkSize;
		private DevExpress.XtraEditors.LabelControl lblHeightMin;
		private DevExpress.XtraEditors.CheckEdit chkResolution;
		private DevExpress.XtraEditors.LabelControl lblWidthMax;
		private DevExpress.XtraEditors.SpinEdit txtHeightMax;
		private DevExpress.XtraEditors.SpinEdit txtHeightMin;
		private DevExpress.XtraEditors.SpinEdit txtWidthMax;
		private DevExpress.XtraEditors.LabelControl lblHeightMinUnit;
		private DevExpress.XtraEditors.SpinEdit txtWidthMin;
		private DevExpress.XtraEditors.LabelControl lblHeightMax;
		private DevExpress.XtraEditors.LabelControl lblWidthMin;
		private DevExpress.XtraEditors.LabelControl lblWidthMinUnit;
		private DevExpress.XtraEditors.LabelControl lblHeightMaxUnit;
		private DevExpress.XtraEditors.LabelControl lblWidthMaxUnit;
		private DevExpress.XtraEditors.RadioGroup radPages;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private DevExpress.XtraEditors.PictureEdit tipPages;
		private DevExpress.XtraEditors.CheckEdit chkInsertBeforeMiddle;
		private DevExpress.XtraEditors.PictureEdit tipInsertNext;
		private DevExpress.XtraEditors.PictureEdit tipInsertBeforeMiddle;
		private DevExpress.XtraEditors.CheckEdit chkInsertNext;
		private DevExpress.XtraEditors.LabelControl lblCoverSheet;
		private DevExpress.XtraEditors.CheckEdit chkDelete1;
		private DevExpress.XtraEditors.PictureEdit tipCover4;
		private DevExpress.XtraEditors.CheckEdit chkDelete2;
		private DevExpress.XtraEditors.PictureEdit tipCover3;
		private DevExpress.XtraEditors.CheckEdit chkDelete3;
		private DevExpress.XtraEditors.PictureEdit tipCover2;
		private DevExpress.XtraEditors.CheckEdit chkDelete4;
		private DevExpress.XtraEditors.PictureEdit tipCover1;
		private DevExpress.XtraEditors.PictureEdit imgCover1;
		private DevExpress.XtraEditors.PictureEdit imgCover4;
		private DevExpress.XtraEditors.PictureEdit imgCover2;
		private DevExpress.XtraEditors.PictureEdit imgCover3;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.TextEdit txtDescription;
		private DevExpress.XtraEditors.PictureEdit tipDescription;
	}
}
