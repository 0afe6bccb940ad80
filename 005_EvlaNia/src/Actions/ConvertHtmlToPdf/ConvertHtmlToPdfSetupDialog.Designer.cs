namespace EvlaNia.Actions.ConvertHtmlToPdf
{
  partial class ConvertHtmlToPdfSetupDialog
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ConvertHtmlToPdfSetupDialog ) );
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.toolTipController = new DevExpress.Utils.ToolTipController( this.components );
      this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController( this.components );
      this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager( this.components );
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
      this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
      this.mnuDefaults = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu( this.components );
      this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
      this.chkConvertUrl = new DevExpress.XtraEditors.CheckEdit();
      this.chkConvertEmail = new DevExpress.XtraEditors.CheckEdit();
      this.panelEnabled = new DevExpress.XtraEditors.GroupControl();
      this.tipDownloadImages = new DevExpress.XtraEditors.PictureEdit();
      this.chkDownloadImages = new DevExpress.XtraEditors.CheckEdit();
      this.lblMargins = new DevExpress.XtraEditors.LabelControl();
      this.lblRightUnit = new DevExpress.XtraEditors.LabelControl();
      this.txtRight = new DevExpress.XtraEditors.SpinEdit();
      this.lblRight = new DevExpress.XtraEditors.LabelControl();
      this.lblBottomUnit = new DevExpress.XtraEditors.LabelControl();
      this.txtBottom = new DevExpress.XtraEditors.SpinEdit();
      this.lblBottom = new DevExpress.XtraEditors.LabelControl();
      this.lblLeftUnit = new DevExpress.XtraEditors.LabelControl();
      this.txtLeft = new DevExpress.XtraEditors.SpinEdit();
      this.lblLeft = new DevExpress.XtraEditors.LabelControl();
      this.lblTopUnit = new DevExpress.XtraEditors.LabelControl();
      this.txtTop = new DevExpress.XtraEditors.SpinEdit();
      this.lblTop = new DevExpress.XtraEditors.LabelControl();
      this.lstPageSize = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblPageSize = new DevExpress.XtraEditors.LabelControl();
      this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
      this.lblDescription = new DevExpress.XtraEditors.LabelControl();
      this.txtDescription = new DevExpress.XtraEditors.TextEdit();
      this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
      this.panelHeader = new DevExpress.XtraEditors.GroupControl();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkConvertUrl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkConvertEmail.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelEnabled)).BeginInit();
      this.panelEnabled.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipDownloadImages.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDownloadImages.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRight.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBottom.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLeft.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTop.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstPageSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
      this.panelHeader.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point( 309, 174 );
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
      this.btnCancel.TabIndex = 9;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point( 220, 174 );
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size( 75, 23 );
      this.btnOK.TabIndex = 8;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
      // 
      // toolTipController
      // 
      this.toolTipController.AutoPopDelay = 20000;
      this.toolTipController.KeepWhileHovered = true;
      // 
      // toolTipControllerPopupMenu
      // 
      this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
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
            this.mnuDefaults} );
      this.barManagerPopupMenu.MaxItemId = 3;
      this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point( 0, 0 );
      this.barDockControlTop.Manager = this.barManagerPopupMenu;
      this.barDockControlTop.Size = new System.Drawing.Size( 396, 0 );
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point( 0, 209 );
      this.barDockControlBottom.Manager = this.barManagerPopupMenu;
      this.barDockControlBottom.Size = new System.Drawing.Size( 396, 0 );
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point( 0, 0 );
      this.barDockControlLeft.Manager = this.barManagerPopupMenu;
      this.barDockControlLeft.Size = new System.Drawing.Size( 0, 209 );
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point( 396, 0 );
      this.barDockControlRight.Manager = this.barManagerPopupMenu;
      this.barDockControlRight.Size = new System.Drawing.Size( 0, 209 );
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
      // mnuDefaults
      // 
      this.mnuDefaults.Caption = "Restore defaults";
      this.mnuDefaults.Id = 2;
      this.mnuDefaults.Name = "mnuDefaults";
      this.mnuDefaults.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuDefaults_ItemClick );
      // 
      // popupMenuSettings
      // 
      this.popupMenuSettings.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDefaults),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)} );
      this.popupMenuSettings.Manager = this.barManagerPopupMenu;
      this.popupMenuSettings.Name = "popupMenuSettings";
      this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler( this.popupMenuSettings_BeforePopup );
      // 
      // btnSettings
      // 
      this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
      this.btnSettings.DropDownControl = this.popupMenuSettings;
      this.btnSettings.Location = new System.Drawing.Point( 12, 174 );
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new System.Drawing.Size( 75, 23 );
      this.btnSettings.TabIndex = 6;
      this.btnSettings.Text = "Settings";
      // 
      // chkConvertUrl
      // 
      this.chkConvertUrl.Enabled = false;
      this.chkConvertUrl.Location = new System.Drawing.Point( 112, 30 );
      this.chkConvertUrl.Name = "chkConvertUrl";
      this.chkConvertUrl.Properties.Caption = "Convert URL";
      this.chkConvertUrl.Size = new System.Drawing.Size( 127, 19 );
      this.chkConvertUrl.TabIndex = 4;
      this.chkConvertUrl.Visible = false;
      // 
      // chkConvertEmail
      // 
      this.chkConvertEmail.Location = new System.Drawing.Point( 11, 30 );
      this.chkConvertEmail.Name = "chkConvertEmail";
      this.chkConvertEmail.Properties.Caption = "Enabled";
      this.chkConvertEmail.Size = new System.Drawing.Size( 76, 19 );
      this.chkConvertEmail.TabIndex = 3;
      this.chkConvertEmail.CheckedChanged += new System.EventHandler( this.chkConvertEmail_CheckedChanged );
      // 
      // panelEnabled
      // 
      this.panelEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelEnabled.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelEnabled.Appearance.Options.UseBackColor = true;
      this.panelEnabled.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelEnabled.Controls.Add( this.tipDownloadImages );
      this.panelEnabled.Controls.Add( this.chkDownloadImages );
      this.panelEnabled.Controls.Add( this.lblMargins );
      this.panelEnabled.Controls.Add( this.lblRightUnit );
      this.panelEnabled.Controls.Add( this.txtRight );
      this.panelEnabled.Controls.Add( this.lblRight );
      this.panelEnabled.Controls.Add( this.lblBottomUnit );
      this.panelEnabled.Controls.Add( this.txtBottom );
      this.panelEnabled.Controls.Add( this.lblBottom );
      this.panelEnabled.Controls.Add( this.lblLeftUnit );
      this.panelEnabled.Controls.Add( this.txtLeft );
      this.panelEnabled.Controls.Add( this.lblLeft );
      this.panelEnabled.Controls.Add( this.lblTopUnit );
      this.panelEnabled.Controls.Add( this.txtTop );
      this.panelEnabled.Controls.Add( this.lblTop );
      this.panelEnabled.Controls.Add( this.lstPageSize );
      this.panelEnabled.Controls.Add( this.lblPageSize );
      this.panelEnabled.Enabled = false;
      this.panelEnabled.Location = new System.Drawing.Point( 0, 60 );
      this.panelEnabled.Name = "panelEnabled";
      this.panelEnabled.Size = new System.Drawing.Size( 396, 105 );
      this.panelEnabled.TabIndex = 1;
      this.panelEnabled.Text = "panelEnabled";
      // 
      // tipDownloadImages
      // 
      this.tipDownloadImages.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipDownloadImages.Location = new System.Drawing.Point( 220, 2 );
      this.tipDownloadImages.Name = "tipDownloadImages";
      this.tipDownloadImages.Properties.AllowFocused = false;
      this.tipDownloadImages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipDownloadImages.Properties.Appearance.Options.UseBackColor = true;
      this.tipDownloadImages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipDownloadImages.Size = new System.Drawing.Size( 24, 24 );
      toolTipItem1.Text = resources.GetString( "toolTipItem2.Text" );
      superToolTip1.Items.Add( toolTipItem1 );
      this.tipDownloadImages.SuperTip = superToolTip1;
      this.tipDownloadImages.TabIndex = 1;
      this.tipDownloadImages.ToolTipController = this.toolTipController;
      // 
      // chkDownloadImages
      // 
      this.chkDownloadImages.Location = new System.Drawing.Point( 28, 4 );
      this.chkDownloadImages.Name = "chkDownloadImages";
      this.chkDownloadImages.Properties.Caption = "Download external images in body";
      this.chkDownloadImages.Size = new System.Drawing.Size( 193, 19 );
      this.chkDownloadImages.TabIndex = 0;
      // 
      // lblMargins
      // 
      this.lblMargins.Location = new System.Drawing.Point( 29, 59 );
      this.lblMargins.Name = "lblMargins";
      this.lblMargins.Size = new System.Drawing.Size( 41, 13 );
      this.lblMargins.TabIndex = 8;
      this.lblMargins.Text = "Margins:";
      // 
      // lblRightUnit
      // 
      this.lblRightUnit.Location = new System.Drawing.Point( 373, 85 );
      this.lblRightUnit.Name = "lblRightUnit";
      this.lblRightUnit.Size = new System.Drawing.Size( 13, 13 );
      this.lblRightUnit.TabIndex = 20;
      this.lblRightUnit.Text = "cm";
      // 
      // txtRight
      // 
      this.txtRight.EditValue = new decimal( new int[] {
            100,
            0,
            0,
            131072} );
      this.txtRight.Location = new System.Drawing.Point( 309, 82 );
      this.txtRight.Name = "txtRight";
      this.txtRight.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
      this.txtRight.Properties.Increment = new decimal( new int[] {
            1,
            0,
            0,
            65536} );
      this.txtRight.Properties.Mask.EditMask = "#0.00";
      this.txtRight.Properties.MaxValue = new decimal( new int[] {
            50,
            0,
            0,
            0} );
      this.txtRight.Size = new System.Drawing.Size( 58, 20 );
      this.txtRight.TabIndex = 19;
      // 
      // lblRight
      // 
      this.lblRight.Location = new System.Drawing.Point( 254, 85 );
      this.lblRight.Name = "lblRight";
      this.lblRight.Size = new System.Drawing.Size( 29, 13 );
      this.lblRight.TabIndex = 18;
      this.lblRight.Text = "Right:";
      // 
      // lblBottomUnit
      // 
      this.lblBottomUnit.Location = new System.Drawing.Point( 373, 59 );
      this.lblBottomUnit.Name = "lblBottomUnit";
      this.lblBottomUnit.Size = new System.Drawing.Size( 13, 13 );
      this.lblBottomUnit.TabIndex = 14;
      this.lblBottomUnit.Text = "cm";
      // 
      // txtBottom
      // 
      this.txtBottom.EditValue = new decimal( new int[] {
            100,
            0,
            0,
            131072} );
      this.txtBottom.Location = new System.Drawing.Point( 309, 56 );
      this.txtBottom.Name = "txtBottom";
      this.txtBottom.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
      this.txtBottom.Properties.Increment = new decimal( new int[] {
            1,
            0,
            0,
            65536} );
      this.txtBottom.Properties.Mask.EditMask = "#0.00";
      this.txtBottom.Properties.MaxValue = new decimal( new int[] {
            50,
            0,
            0,
            0} );
      this.txtBottom.Size = new System.Drawing.Size( 58, 20 );
      this.txtBottom.TabIndex = 13;
      // 
      // lblBottom
      // 
      this.lblBottom.Location = new System.Drawing.Point( 254, 59 );
      this.lblBottom.Name = "lblBottom";
      this.lblBottom.Size = new System.Drawing.Size( 38, 13 );
      this.lblBottom.TabIndex = 12;
      this.lblBottom.Text = "Bottom:";
      // 
      // lblLeftUnit
      // 
      this.lblLeftUnit.Location = new System.Drawing.Point( 195, 85 );
      this.lblLeftUnit.Name = "lblLeftUnit";
      this.lblLeftUnit.Size = new System.Drawing.Size( 13, 13 );
      this.lblLeftUnit.TabIndex = 17;
      this.lblLeftUnit.Text = "cm";
      // 
      // txtLeft
      // 
      this.txtLeft.EditValue = new decimal( new int[] {
            100,
            0,
            0,
            131072} );
      this.txtLeft.Location = new System.Drawing.Point( 131, 82 );
      this.txtLeft.Name = "txtLeft";
      this.txtLeft.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
      this.txtLeft.Properties.Increment = new decimal( new int[] {
            1,
            0,
            0,
            65536} );
      this.txtLeft.Properties.Mask.EditMask = "#0.00";
      this.txtLeft.Properties.MaxValue = new decimal( new int[] {
            50,
            0,
            0,
            0} );
      this.txtLeft.Size = new System.Drawing.Size( 58, 20 );
      this.txtLeft.TabIndex = 16;
      // 
      // lblLeft
      // 
      this.lblLeft.Location = new System.Drawing.Point( 86, 85 );
      this.lblLeft.Name = "lblLeft";
      this.lblLeft.Size = new System.Drawing.Size( 23, 13 );
      this.lblLeft.TabIndex = 15;
      this.lblLeft.Text = "Left:";
      // 
      // lblTopUnit
      // 
      this.lblTopUnit.Location = new System.Drawing.Point( 195, 59 );
      this.lblTopUnit.Name = "lblTopUnit";
      this.lblTopUnit.Size = new System.Drawing.Size( 13, 13 );
      this.lblTopUnit.TabIndex = 11;
      this.lblTopUnit.Text = "cm";
      // 
      // txtTop
      // 
      this.txtTop.EditValue = new decimal( new int[] {
            100,
            0,
            0,
            131072} );
      this.txtTop.Location = new System.Drawing.Point( 131, 56 );
      this.txtTop.Name = "txtTop";
      this.txtTop.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
      this.txtTop.Properties.Increment = new decimal( new int[] {
            1,
            0,
            0,
            65536} );
      this.txtTop.Properties.Mask.EditMask = "#0.00";
      this.txtTop.Properties.MaxValue = new decimal( new int[] {
            50,
            0,
            0,
            0} );
      this.txtTop.Size = new System.Drawing.Size( 58, 20 );
      this.txtTop.TabIndex = 10;
      // 
      // lblTop
      // 
      this.lblTop.Location = new System.Drawing.Point( 86, 59 );
      this.lblTop.Name = "lblTop";
      this.lblTop.Size = new System.Drawing.Size( 22, 13 );
      this.lblTop.TabIndex = 9;
      this.lblTop.Text = "Top:";
      // 
      // lstPageSize
      // 
      this.lstPageSize.Location = new System.Drawing.Point( 131, 30 );
      this.lstPageSize.Name = "lstPageSize";
      this.lstPageSize.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this.lstPageSize.Properties.Items.AddRange( new object[] {
            "A4",
            "Letter",
            "Legal"} );
      this.lstPageSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.lstPageSize.Size = new System.Drawing.Size( 75, 20 );
      this.lstPageSize.TabIndex = 7;
      // 
      // lblPageSize
      // 
      this.lblPageSize.Location = new System.Drawing.Point( 29, 33 );
      this.lblPageSize.Name = "lblPageSize";
      this.lblPageSize.Size = new System.Drawing.Size( 49, 13 );
      this.lblPageSize.TabIndex = 6;
      this.lblPageSize.Text = "Page size:";
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHelp.Location = new System.Drawing.Point( 131, 174 );
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size( 75, 23 );
      this.btnHelp.TabIndex = 7;
      this.btnHelp.Text = "Help";
      this.btnHelp.Click += new System.EventHandler( this.btnHelp_Click );
      // 
      // lblDescription
      // 
      this.lblDescription.Location = new System.Drawing.Point( 12, 7 );
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new System.Drawing.Size( 57, 13 );
      this.lblDescription.TabIndex = 0;
      this.lblDescription.Text = "Description:";
      // 
      // txtDescription
      // 
      this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDescription.Location = new System.Drawing.Point( 113, 4 );
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.Size = new System.Drawing.Size( 271, 20 );
      this.txtDescription.TabIndex = 2;
      // 
      // tipDescription
      // 
      this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipDescription.Location = new System.Drawing.Point( 83, 2 );
      this.tipDescription.Name = "tipDescription";
      this.tipDescription.Properties.AllowFocused = false;
      this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
      this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipDescription.Size = new System.Drawing.Size( 24, 24 );
      toolTipItem2.Text = "Describe the purpose of the rule here (optional). ";
      superToolTip2.Items.Add( toolTipItem2 );
      this.tipDescription.SuperTip = superToolTip2;
      this.tipDescription.TabIndex = 1;
      this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // panelHeader
      // 
      this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelHeader.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelHeader.Appearance.Options.UseBackColor = true;
      this.panelHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelHeader.Controls.Add( this.lblDescription );
      this.panelHeader.Controls.Add( this.chkConvertUrl );
      this.panelHeader.Controls.Add( this.txtDescription );
      this.panelHeader.Controls.Add( this.chkConvertEmail );
      this.panelHeader.Controls.Add( this.tipDescription );
      this.panelHeader.Location = new System.Drawing.Point( 0, 8 );
      this.panelHeader.Name = "panelHeader";
      this.panelHeader.Size = new System.Drawing.Size( 396, 52 );
      this.panelHeader.TabIndex = 0;
      this.panelHeader.Text = "panelHeader";
      // 
      // ConvertHtmlToPdfSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size( 396, 209 );
      this.Controls.Add( this.panelHeader );
      this.Controls.Add( this.btnHelp );
      this.Controls.Add( this.panelEnabled );
      this.Controls.Add( this.btnSettings );
      this.Controls.Add( this.btnCancel );
      this.Controls.Add( this.btnOK );
      this.Controls.Add( this.barDockControlLeft );
      this.Controls.Add( this.barDockControlRight );
      this.Controls.Add( this.barDockControlBottom );
      this.Controls.Add( this.barDockControlTop );
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ConvertHtmlToPdfSetupDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Convert Email Body to PDF - Setup";
      this.Load += new System.EventHandler( this.ConvertToPdfSetupDialog_Load );
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkConvertUrl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkConvertEmail.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelEnabled)).EndInit();
      this.panelEnabled.ResumeLayout( false );
      this.panelEnabled.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipDownloadImages.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDownloadImages.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRight.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBottom.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLeft.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTop.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstPageSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
      this.panelHeader.ResumeLayout( false );
      this.panelHeader.PerformLayout();
      this.ResumeLayout( false );
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
    private DevExpress.XtraBars.BarManager barManagerPopupMenu;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem mnuCopy;
    private DevExpress.XtraBars.BarButtonItem mnuPaste;
    private DevExpress.XtraBars.BarButtonItem mnuDefaults;
    private DevExpress.XtraBars.PopupMenu popupMenuSettings;
    private DevExpress.XtraEditors.DropDownButton btnSettings;
    private DevExpress.XtraEditors.CheckEdit chkConvertEmail;
    private DevExpress.XtraEditors.CheckEdit chkConvertUrl;
    private DevExpress.XtraEditors.GroupControl panelEnabled;
    private DevExpress.XtraEditors.ComboBoxEdit lstPageSize;
    private DevExpress.XtraEditors.LabelControl lblPageSize;
    private DevExpress.XtraEditors.LabelControl lblMargins;
    private DevExpress.XtraEditors.LabelControl lblRightUnit;
    private DevExpress.XtraEditors.SpinEdit txtRight;
    private DevExpress.XtraEditors.LabelControl lblRight;
    private DevExpress.XtraEditors.LabelControl lblBottomUnit;
    private DevExpress.XtraEditors.SpinEdit txtBottom;
    private DevExpress.XtraEditors.LabelControl lblBottom;
    private DevExpress.XtraEditors.LabelControl lblLeftUnit;
    private DevExpress.XtraEditors.SpinEdit txtLeft;
    private DevExpress.XtraEditors.LabelControl lblLeft;
    private DevExpress.XtraEditors.LabelControl lblTopUnit;
    private DevExpress.XtraEditors.SpinEdit txtTop;
    private DevExpress.XtraEditors.LabelControl lblTop;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
    private DevExpress.XtraEditors.LabelControl lblDescription;
    private DevExpress.XtraEditors.TextEdit txtDescription;
    private DevExpress.XtraEditors.PictureEdit tipDescription;
    private DevExpress.XtraEditors.GroupControl panelHeader;
    private DevExpress.XtraEditors.PictureEdit tipDownloadImages;
    private DevExpress.XtraEditors.CheckEdit chkDownloadImages;
  }
}
