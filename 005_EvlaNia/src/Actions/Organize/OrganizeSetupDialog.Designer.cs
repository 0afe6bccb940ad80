namespace EvlaNia.Actions.Organize
{
  partial class OrganizeSetupDialog
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganizeSetupDialog));
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
      this.tipDelay = new DevExpress.XtraEditors.PictureEdit();
      this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
      this.txtDelay = new DevExpress.XtraEditors.SpinEdit();
      this.lblDelayUnit = new DevExpress.XtraEditors.LabelControl();
      this.lblDelay = new DevExpress.XtraEditors.LabelControl();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.lblReject8 = new DevExpress.XtraEditors.LabelControl();
      this.lblReject7 = new DevExpress.XtraEditors.LabelControl();
      this.txtReject0 = new DevExpress.XtraEditors.TextEdit();
      this.txtReject8 = new DevExpress.XtraEditors.TextEdit();
      this.lblReject0 = new DevExpress.XtraEditors.LabelControl();
      this.txtReject7 = new DevExpress.XtraEditors.TextEdit();
      this.txtReject1 = new DevExpress.XtraEditors.TextEdit();
      this.lblReject6 = new DevExpress.XtraEditors.LabelControl();
      this.txtReject2 = new DevExpress.XtraEditors.TextEdit();
      this.lblReject5 = new DevExpress.XtraEditors.LabelControl();
      this.lblReject1 = new DevExpress.XtraEditors.LabelControl();
      this.txtReject6 = new DevExpress.XtraEditors.TextEdit();
      this.lblReject2 = new DevExpress.XtraEditors.LabelControl();
      this.txtReject5 = new DevExpress.XtraEditors.TextEdit();
      this.txtReject3 = new DevExpress.XtraEditors.TextEdit();
      this.lblReject4 = new DevExpress.XtraEditors.LabelControl();
      this.txtReject4 = new DevExpress.XtraEditors.TextEdit();
      this.lblReject3 = new DevExpress.XtraEditors.LabelControl();
      this.lblRejectReasons = new DevExpress.XtraEditors.LabelControl();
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
      this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
      this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
      this.lblReject9 = new DevExpress.XtraEditors.LabelControl();
      this.txtReject9 = new DevExpress.XtraEditors.TextEdit();
      this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
      this.chkAllowReject = new DevExpress.XtraEditors.CheckEdit();
      this.panelAllowReject = new DevExpress.XtraEditors.PanelControl();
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
      this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
      this.txtDescription = new DevExpress.XtraEditors.TextEdit();
      this.lblDescription = new DevExpress.XtraEditors.LabelControl();
      this.chkHideOk = new DevExpress.XtraEditors.CheckEdit();
      this.chkAllowClipping = new DevExpress.XtraEditors.CheckEdit();
      this.chkClipIsDocument = new DevExpress.XtraEditors.CheckEdit();
      this.lblClassifyFieldId = new DevExpress.XtraEditors.LabelControl();
      this.lstClassifyFieldId = new DevExpress.XtraEditors.ComboBoxEdit();
      this.txtLowLevel = new DevExpress.XtraEditors.SpinEdit();
      this.lblVeryLowLevel = new DevExpress.XtraEditors.LabelControl();
      this.txtVeryLowLevel = new DevExpress.XtraEditors.SpinEdit();
      this.lblLowLevel = new DevExpress.XtraEditors.LabelControl();
      this.chkAlwaysCheck = new DevExpress.XtraEditors.CheckEdit();
      this.chkAllowNewType = new DevExpress.XtraEditors.CheckEdit();
      this.tipFastPdf = new DevExpress.XtraEditors.PictureEdit();
      this.chkFastPdf = new DevExpress.XtraEditors.CheckEdit();
      this.chkUpdateModel = new DevExpress.XtraEditors.CheckEdit();
      this.btnSetupModel = new DevExpress.XtraEditors.SimpleButton();
      this.lstMode = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblMode = new DevExpress.XtraEditors.LabelControl();
      this.panelStandard = new DevExpress.XtraEditors.GroupControl();
      this.panelClassification = new DevExpress.XtraEditors.GroupControl();
      this.lblVeryLowLevelUnit = new DevExpress.XtraEditors.LabelControl();
      this.lblLowLevelUnit = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.tipDelay.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDelay.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject0.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject8.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject7.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject6.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject5.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject3.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject4.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject9.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowReject.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelAllowReject)).BeginInit();
      this.panelAllowReject.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipMenuIcon.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipMenuLabel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMenuLabel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkHideOk.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowClipping.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkClipIsDocument.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstClassifyFieldId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLowLevel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtVeryLowLevel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowNewType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipFastPdf.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkFastPdf.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkUpdateModel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelStandard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelClassification)).BeginInit();
      this.panelClassification.SuspendLayout();
      this.SuspendLayout();
      // 
      // tipDelay
      // 
      this.tipDelay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.tipDelay.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipDelay.Location = new System.Drawing.Point(311, 425);
      this.tipDelay.Name = "tipDelay";
      this.tipDelay.Properties.AllowFocused = false;
      this.tipDelay.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipDelay.Properties.Appearance.Options.UseBackColor = true;
      this.tipDelay.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipDelay.Size = new System.Drawing.Size(24, 24);
      toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
      superToolTip1.Items.Add(toolTipItem1);
      this.tipDelay.SuperTip = superToolTip1;
      this.tipDelay.TabIndex = 8;
      this.tipDelay.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // toolTipControllerPopupMenu
      // 
      this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
      this.toolTipControllerPopupMenu.KeepWhileHovered = true;
      // 
      // txtDelay
      // 
      this.txtDelay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.txtDelay.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
      this.txtDelay.Location = new System.Drawing.Point(542, 427);
      this.txtDelay.Name = "txtDelay";
      this.txtDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.txtDelay.Properties.Mask.EditMask = "###0";
      this.txtDelay.Properties.MaxValue = new decimal(new int[] { 3600, 0, 0, 0 });
      this.txtDelay.Size = new System.Drawing.Size(56, 20);
      this.txtDelay.TabIndex = 10;
      // 
      // lblDelayUnit
      // 
      this.lblDelayUnit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.lblDelayUnit.Location = new System.Drawing.Point(604, 430);
      this.lblDelayUnit.Name = "lblDelayUnit";
      this.lblDelayUnit.Size = new System.Drawing.Size(39, 13);
      this.lblDelayUnit.TabIndex = 11;
      this.lblDelayUnit.Text = "seconds";
      // 
      // lblDelay
      // 
      this.lblDelay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.lblDelay.Location = new System.Drawing.Point(341, 430);
      this.lblDelay.Name = "lblDelay";
      this.lblDelay.Size = new System.Drawing.Size(188, 13);
      this.lblDelay.TabIndex = 9;
      this.lblDelay.Text = "Keep recently organized documents for";
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(570, 592);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 21;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnOK.Location = new System.Drawing.Point(480, 592);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 20;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // lblReject8
      // 
      this.lblReject8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject8.Location = new System.Drawing.Point(107, 315);
      this.lblReject8.Name = "lblReject8";
      this.lblReject8.Size = new System.Drawing.Size(18, 13);
      this.lblReject8.TabIndex = 32;
      this.lblReject8.Text = "9:";
      // 
      // lblReject7
      // 
      this.lblReject7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject7.Location = new System.Drawing.Point(107, 289);
      this.lblReject7.Name = "lblReject7";
      this.lblReject7.Size = new System.Drawing.Size(18, 13);
      this.lblReject7.TabIndex = 30;
      this.lblReject7.Text = "8:";
      // 
      // txtReject0
      // 
      this.txtReject0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject0.Location = new System.Drawing.Point(145, 104);
      this.txtReject0.Name = "txtReject0";
      this.txtReject0.Size = new System.Drawing.Size(500, 20);
      this.txtReject0.TabIndex = 17;
      // 
      // txtReject8
      // 
      this.txtReject8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject8.Location = new System.Drawing.Point(145, 312);
      this.txtReject8.Name = "txtReject8";
      this.txtReject8.Size = new System.Drawing.Size(500, 20);
      this.txtReject8.TabIndex = 33;
      // 
      // lblReject0
      // 
      this.lblReject0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject0.Location = new System.Drawing.Point(107, 107);
      this.lblReject0.Name = "lblReject0";
      this.lblReject0.Size = new System.Drawing.Size(18, 13);
      this.lblReject0.TabIndex = 16;
      this.lblReject0.Text = "1:";
      // 
      // txtReject7
      // 
      this.txtReject7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject7.Location = new System.Drawing.Point(145, 286);
      this.txtReject7.Name = "txtReject7";
      this.txtReject7.Size = new System.Drawing.Size(500, 20);
      this.txtReject7.TabIndex = 31;
      // 
      // txtReject1
      // 
      this.txtReject1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject1.Location = new System.Drawing.Point(145, 130);
      this.txtReject1.Name = "txtReject1";
      this.txtReject1.Size = new System.Drawing.Size(500, 20);
      this.txtReject1.TabIndex = 19;
      // 
      // lblReject6
      // 
      this.lblReject6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject6.Location = new System.Drawing.Point(107, 263);
      this.lblReject6.Name = "lblReject6";
      this.lblReject6.Size = new System.Drawing.Size(18, 13);
      this.lblReject6.TabIndex = 28;
      this.lblReject6.Text = "7:";
      // 
      // txtReject2
      // 
      this.txtReject2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject2.Location = new System.Drawing.Point(145, 156);
      this.txtReject2.Name = "txtReject2";
      this.txtReject2.Size = new System.Drawing.Size(500, 20);
      this.txtReject2.TabIndex = 21;
      // 
      // lblReject5
      // 
      this.lblReject5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject5.Location = new System.Drawing.Point(107, 237);
      this.lblReject5.Name = "lblReject5";
      this.lblReject5.Size = new System.Drawing.Size(18, 13);
      this.lblReject5.TabIndex = 26;
      this.lblReject5.Text = "6:";
      // 
      // lblReject1
      // 
      this.lblReject1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject1.Location = new System.Drawing.Point(107, 133);
      this.lblReject1.Name = "lblReject1";
      this.lblReject1.Size = new System.Drawing.Size(18, 13);
      this.lblReject1.TabIndex = 18;
      this.lblReject1.Text = "2:";
      // 
      // txtReject6
      // 
      this.txtReject6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject6.Location = new System.Drawing.Point(145, 260);
      this.txtReject6.Name = "txtReject6";
      this.txtReject6.Size = new System.Drawing.Size(500, 20);
      this.txtReject6.TabIndex = 29;
      // 
      // lblReject2
      // 
      this.lblReject2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject2.Location = new System.Drawing.Point(107, 159);
      this.lblReject2.Name = "lblReject2";
      this.lblReject2.Size = new System.Drawing.Size(18, 13);
      this.lblReject2.TabIndex = 20;
      this.lblReject2.Text = "3:";
      // 
      // txtReject5
      // 
      this.txtReject5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject5.Location = new System.Drawing.Point(145, 234);
      this.txtReject5.Name = "txtReject5";
      this.txtReject5.Size = new System.Drawing.Size(500, 20);
      this.txtReject5.TabIndex = 27;
      // 
      // txtReject3
      // 
      this.txtReject3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject3.Location = new System.Drawing.Point(145, 182);
      this.txtReject3.Name = "txtReject3";
      this.txtReject3.Size = new System.Drawing.Size(500, 20);
      this.txtReject3.TabIndex = 23;
      // 
      // lblReject4
      // 
      this.lblReject4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject4.Location = new System.Drawing.Point(107, 211);
      this.lblReject4.Name = "lblReject4";
      this.lblReject4.Size = new System.Drawing.Size(18, 13);
      this.lblReject4.TabIndex = 24;
      this.lblReject4.Text = "5:";
      // 
      // txtReject4
      // 
      this.txtReject4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject4.Location = new System.Drawing.Point(145, 208);
      this.txtReject4.Name = "txtReject4";
      this.txtReject4.Size = new System.Drawing.Size(500, 20);
      this.txtReject4.TabIndex = 25;
      // 
      // lblReject3
      // 
      this.lblReject3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject3.Location = new System.Drawing.Point(107, 185);
      this.lblReject3.Name = "lblReject3";
      this.lblReject3.Size = new System.Drawing.Size(18, 13);
      this.lblReject3.TabIndex = 22;
      this.lblReject3.Text = "4:";
      // 
      // lblRejectReasons
      // 
      this.lblRejectReasons.Location = new System.Drawing.Point(42, 81);
      this.lblRejectReasons.Name = "lblRejectReasons";
      this.lblRejectReasons.Size = new System.Drawing.Size(76, 13);
      this.lblRejectReasons.TabIndex = 15;
      this.lblRejectReasons.Text = "Reject reasons:";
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
        this.btnFieldDate});
      this.barManagerPopupMenu.MaxItemId = 9;
      this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Manager = this.barManagerPopupMenu;
      this.barDockControlTop.Size = new System.Drawing.Size(657, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 627);
      this.barDockControlBottom.Manager = this.barManagerPopupMenu;
      this.barDockControlBottom.Size = new System.Drawing.Size(657, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Manager = this.barManagerPopupMenu;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 627);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(657, 0);
      this.barDockControlRight.Manager = this.barManagerPopupMenu;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 627);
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
      // 
      // btnFieldText
      // 
      this.btnFieldText.Caption = "Text";
      this.btnFieldText.Id = 5;
      this.btnFieldText.Name = "btnFieldText";
      // 
      // btnFieldDatabase
      // 
      this.btnFieldDatabase.Caption = "Database";
      this.btnFieldDatabase.Id = 6;
      this.btnFieldDatabase.Name = "btnFieldDatabase";
      // 
      // btnFieldDate
      // 
      this.btnFieldDate.Caption = "Date";
      this.btnFieldDate.Id = 7;
      this.btnFieldDate.Name = "btnFieldDate";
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
      this.btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
      this.btnSettings.DropDownControl = this.popupMenuSettings;
      this.btnSettings.Location = new System.Drawing.Point(12, 592);
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new System.Drawing.Size(75, 23);
      this.btnSettings.TabIndex = 18;
      this.btnSettings.Text = "Settings";
      // 
      // lblReject9
      // 
      this.lblReject9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReject9.Location = new System.Drawing.Point(107, 341);
      this.lblReject9.Name = "lblReject9";
      this.lblReject9.Size = new System.Drawing.Size(18, 13);
      this.lblReject9.TabIndex = 34;
      this.lblReject9.Text = "10:";
      // 
      // txtReject9
      // 
      this.txtReject9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtReject9.Location = new System.Drawing.Point(145, 338);
      this.txtReject9.Name = "txtReject9";
      this.txtReject9.Size = new System.Drawing.Size(500, 20);
      this.txtReject9.TabIndex = 35;
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnHelp.Location = new System.Drawing.Point(391, 592);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(75, 23);
      this.btnHelp.TabIndex = 19;
      this.btnHelp.Text = "Help";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // chkAllowReject
      // 
      this.chkAllowReject.Location = new System.Drawing.Point(11, 38);
      this.chkAllowReject.Name = "chkAllowReject";
      this.chkAllowReject.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkAllowReject.Properties.Caption = "Allow to reject documents";
      this.chkAllowReject.Size = new System.Drawing.Size(162, 19);
      this.chkAllowReject.TabIndex = 3;
      this.chkAllowReject.CheckedChanged += new System.EventHandler(this.chkAllowReject_CheckedChanged);
      // 
      // panelAllowReject
      // 
      this.panelAllowReject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.panelAllowReject.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelAllowReject.Controls.Add(this.btnRejectUnidentifiedRed);
      this.panelAllowReject.Controls.Add(this.btnRejectUnidentified);
      this.panelAllowReject.Controls.Add(this.btnRejectValidate);
      this.panelAllowReject.Controls.Add(this.btnRejectEmail);
      this.panelAllowReject.Controls.Add(this.btnRejectReroute);
      this.panelAllowReject.Controls.Add(this.btnRejectReprocessLater);
      this.panelAllowReject.Controls.Add(this.btnRejectOrganizer);
      this.panelAllowReject.Controls.Add(this.btnRejectSendToFolder);
      this.panelAllowReject.Controls.Add(this.btnRejectClassify);
      this.panelAllowReject.Controls.Add(this.btnReject);
      this.panelAllowReject.Controls.Add(this.tipMenuIcon);
      this.panelAllowReject.Controls.Add(this.lblMenuIcon);
      this.panelAllowReject.Controls.Add(this.tipMenuLabel);
      this.panelAllowReject.Controls.Add(this.txtReject0);
      this.panelAllowReject.Controls.Add(this.txtMenuLabel);
      this.panelAllowReject.Controls.Add(this.lblMenuLabel);
      this.panelAllowReject.Controls.Add(this.lblReject3);
      this.panelAllowReject.Controls.Add(this.lblReject9);
      this.panelAllowReject.Controls.Add(this.txtReject4);
      this.panelAllowReject.Controls.Add(this.txtReject9);
      this.panelAllowReject.Controls.Add(this.lblReject4);
      this.panelAllowReject.Controls.Add(this.txtReject3);
      this.panelAllowReject.Controls.Add(this.lblRejectReasons);
      this.panelAllowReject.Controls.Add(this.txtReject5);
      this.panelAllowReject.Controls.Add(this.lblReject8);
      this.panelAllowReject.Controls.Add(this.lblReject2);
      this.panelAllowReject.Controls.Add(this.lblReject7);
      this.panelAllowReject.Controls.Add(this.txtReject6);
      this.panelAllowReject.Controls.Add(this.lblReject1);
      this.panelAllowReject.Controls.Add(this.txtReject8);
      this.panelAllowReject.Controls.Add(this.lblReject5);
      this.panelAllowReject.Controls.Add(this.lblReject0);
      this.panelAllowReject.Controls.Add(this.txtReject2);
      this.panelAllowReject.Controls.Add(this.txtReject7);
      this.panelAllowReject.Controls.Add(this.lblReject6);
      this.panelAllowReject.Controls.Add(this.txtReject1);
      this.panelAllowReject.Enabled = false;
      this.panelAllowReject.Location = new System.Drawing.Point(0, 63);
      this.panelAllowReject.Name = "panelAllowReject";
      this.panelAllowReject.Size = new System.Drawing.Size(657, 362);
      this.panelAllowReject.TabIndex = 4;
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
      this.btnRejectUnidentifiedRed.Location = new System.Drawing.Point(595, 28);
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
      this.btnRejectUnidentified.Location = new System.Drawing.Point(545, 28);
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
      this.btnRejectValidate.Location = new System.Drawing.Point(495, 28);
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
      this.btnRejectEmail.Location = new System.Drawing.Point(445, 28);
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
      this.btnRejectReroute.Location = new System.Drawing.Point(395, 28);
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
      this.btnRejectReprocessLater.Location = new System.Drawing.Point(345, 28);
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
      this.btnRejectOrganizer.Location = new System.Drawing.Point(295, 28);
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
      this.btnRejectSendToFolder.Location = new System.Drawing.Point(245, 28);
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
      this.btnRejectClassify.Location = new System.Drawing.Point(195, 28);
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
      this.btnReject.Location = new System.Drawing.Point(145, 28);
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
      this.tipMenuIcon.Location = new System.Drawing.Point(110, 26);
      this.tipMenuIcon.Name = "tipMenuIcon";
      this.tipMenuIcon.Properties.AllowFocused = false;
      this.tipMenuIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipMenuIcon.Properties.Appearance.Options.UseBackColor = true;
      this.tipMenuIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipMenuIcon.Size = new System.Drawing.Size(24, 24);
      toolTipItem2.Text = "Select the icon of the menu button that fits the purpose of the reject function best.";
      superToolTip2.Items.Add(toolTipItem2);
      this.tipMenuIcon.SuperTip = superToolTip2;
      this.tipMenuIcon.TabIndex = 4;
      this.tipMenuIcon.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lblMenuIcon
      // 
      this.lblMenuIcon.Location = new System.Drawing.Point(42, 31);
      this.lblMenuIcon.Name = "lblMenuIcon";
      this.lblMenuIcon.Size = new System.Drawing.Size(54, 13);
      this.lblMenuIcon.TabIndex = 3;
      this.lblMenuIcon.Text = "Menu Icon:";
      // 
      // tipMenuLabel
      // 
      this.tipMenuLabel.Cursor = System.Windows.Forms.Cursors.Default;
      this.tipMenuLabel.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipMenuLabel.Location = new System.Drawing.Point(110, 0);
      this.tipMenuLabel.Name = "tipMenuLabel";
      this.tipMenuLabel.Properties.AllowFocused = false;
      this.tipMenuLabel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipMenuLabel.Properties.Appearance.Options.UseBackColor = true;
      this.tipMenuLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipMenuLabel.Size = new System.Drawing.Size(24, 24);
      toolTipItem3.Text = "Enter the label of the drop down menu button. It will appear under the icon that you select as your menu icon below.";
      superToolTip3.Items.Add(toolTipItem3);
      this.tipMenuLabel.SuperTip = superToolTip3;
      this.tipMenuLabel.TabIndex = 1;
      this.tipMenuLabel.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // txtMenuLabel
      // 
      this.txtMenuLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtMenuLabel.Location = new System.Drawing.Point(145, 2);
      this.txtMenuLabel.Name = "txtMenuLabel";
      this.txtMenuLabel.Size = new System.Drawing.Size(500, 20);
      this.txtMenuLabel.TabIndex = 2;
      // 
      // lblMenuLabel
      // 
      this.lblMenuLabel.Location = new System.Drawing.Point(42, 5);
      this.lblMenuLabel.Name = "lblMenuLabel";
      this.lblMenuLabel.Size = new System.Drawing.Size(55, 13);
      this.lblMenuLabel.TabIndex = 0;
      this.lblMenuLabel.Text = "Menu label:";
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
      toolTipItem4.Text = "Describe the purpose of the rule here (optional). ";
      superToolTip4.Items.Add(toolTipItem4);
      this.tipDescription.SuperTip = superToolTip4;
      this.tipDescription.TabIndex = 1;
      this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // txtDescription
      // 
      this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtDescription.Location = new System.Drawing.Point(145, 12);
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.Size = new System.Drawing.Size(500, 20);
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
      // chkHideOk
      // 
      this.chkHideOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.chkHideOk.Location = new System.Drawing.Point(11, 427);
      this.chkHideOk.Name = "chkHideOk";
      this.chkHideOk.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkHideOk.Properties.Caption = "Hide 'OK' button";
      this.chkHideOk.Size = new System.Drawing.Size(104, 19);
      this.chkHideOk.TabIndex = 5;
      // 
      // chkAllowClipping
      // 
      this.chkAllowClipping.Location = new System.Drawing.Point(11, 453);
      this.chkAllowClipping.Name = "chkAllowClipping";
      this.chkAllowClipping.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkAllowClipping.Properties.Caption = "Clipping tool";
      this.chkAllowClipping.Size = new System.Drawing.Size(93, 19);
      this.chkAllowClipping.TabIndex = 12;
      this.chkAllowClipping.CheckedChanged += new System.EventHandler(this.chkAllowClipping_CheckedChanged);
      // 
      // chkClipIsDocument
      // 
      this.chkClipIsDocument.Enabled = false;
      this.chkClipIsDocument.Location = new System.Drawing.Point(144, 453);
      this.chkClipIsDocument.Name = "chkClipIsDocument";
      this.chkClipIsDocument.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkClipIsDocument.Properties.Caption = "Create a document per clip";
      this.chkClipIsDocument.Size = new System.Drawing.Size(159, 19);
      this.chkClipIsDocument.TabIndex = 13;
      // 
      // lblClassifyFieldId
      // 
      this.lblClassifyFieldId.Location = new System.Drawing.Point(12, 6);
      this.lblClassifyFieldId.Name = "lblClassifyFieldId";
      this.lblClassifyFieldId.Size = new System.Drawing.Size(77, 13);
      this.lblClassifyFieldId.TabIndex = 0;
      this.lblClassifyFieldId.Text = "Document type:";
      // 
      // lstClassifyFieldId
      // 
      this.lstClassifyFieldId.Location = new System.Drawing.Point(145, 3);
      this.lstClassifyFieldId.Name = "lstClassifyFieldId";
      toolTipItem5.Text = "Define valid document types";
      superToolTip5.Items.Add(toolTipItem5);
      this.lstClassifyFieldId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip5, DevExpress.Utils.ToolTipAnchor.Default)});
      this.lstClassifyFieldId.Properties.DropDownRows = 15;
      this.lstClassifyFieldId.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstClassifyFieldId.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstClassifyFieldId_Properties_ButtonClick);
      this.lstClassifyFieldId.Size = new System.Drawing.Size(240, 20);
      this.lstClassifyFieldId.TabIndex = 1;
      // 
      // txtLowLevel
      // 
      this.txtLowLevel.EditValue = new decimal(new int[] { 50, 0, 0, 0 });
      this.txtLowLevel.Location = new System.Drawing.Point(145, 29);
      this.txtLowLevel.Name = "txtLowLevel";
      this.txtLowLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.txtLowLevel.Properties.MaskSettings.Set("mask", "##");
      this.txtLowLevel.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
      this.txtLowLevel.Size = new System.Drawing.Size(56, 20);
      this.txtLowLevel.TabIndex = 3;
      // 
      // lblVeryLowLevel
      // 
      this.lblVeryLowLevel.Location = new System.Drawing.Point(12, 58);
      this.lblVeryLowLevel.Name = "lblVeryLowLevel";
      this.lblVeryLowLevel.Size = new System.Drawing.Size(125, 13);
      this.lblVeryLowLevel.TabIndex = 5;
      this.lblVeryLowLevel.Text = "Very low confidence level:";
      // 
      // txtVeryLowLevel
      // 
      this.txtVeryLowLevel.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
      this.txtVeryLowLevel.Location = new System.Drawing.Point(145, 55);
      this.txtVeryLowLevel.Name = "txtVeryLowLevel";
      this.txtVeryLowLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.txtVeryLowLevel.Properties.MaskSettings.Set("mask", "##");
      this.txtVeryLowLevel.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
      this.txtVeryLowLevel.Size = new System.Drawing.Size(56, 20);
      this.txtVeryLowLevel.TabIndex = 6;
      // 
      // lblLowLevel
      // 
      this.lblLowLevel.Location = new System.Drawing.Point(12, 32);
      this.lblLowLevel.Name = "lblLowLevel";
      this.lblLowLevel.Size = new System.Drawing.Size(103, 13);
      this.lblLowLevel.TabIndex = 2;
      this.lblLowLevel.Text = "Low confidence level:";
      // 
      // chkAlwaysCheck
      // 
      this.chkAlwaysCheck.Location = new System.Drawing.Point(430, 3);
      this.chkAlwaysCheck.Name = "chkAlwaysCheck";
      this.chkAlwaysCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkAlwaysCheck.Properties.Caption = "Always check";
      this.chkAlwaysCheck.Size = new System.Drawing.Size(114, 19);
      this.chkAlwaysCheck.TabIndex = 8;
      // 
      // chkAllowNewType
      // 
      this.chkAllowNewType.Enabled = false;
      this.chkAllowNewType.Location = new System.Drawing.Point(430, 29);
      this.chkAllowNewType.Name = "chkAllowNewType";
      this.chkAllowNewType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkAllowNewType.Properties.Caption = "Allow new document type";
      this.chkAllowNewType.Size = new System.Drawing.Size(150, 19);
      this.chkAllowNewType.TabIndex = 9;
      // 
      // tipFastPdf
      // 
      this.tipFastPdf.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.tipFastPdf.EditValue = global::EvlaNia.Properties.Resources.Info;
      this.tipFastPdf.Location = new System.Drawing.Point(114, 425);
      this.tipFastPdf.Name = "tipFastPdf";
      this.tipFastPdf.Properties.AllowFocused = false;
      this.tipFastPdf.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tipFastPdf.Properties.Appearance.Options.UseBackColor = true;
      this.tipFastPdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.tipFastPdf.Size = new System.Drawing.Size(24, 24);
      toolTipItem6.Text = "The fast display document contains reduced resolution versions of very large pages (> 17.5 Megapixels).\r\nThe file is temporary for display purposes only.";
      superToolTip6.Items.Add(toolTipItem6);
      this.tipFastPdf.SuperTip = superToolTip6;
      this.tipFastPdf.TabIndex = 6;
      this.tipFastPdf.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // chkFastPdf
      // 
      this.chkFastPdf.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.chkFastPdf.Location = new System.Drawing.Point(144, 427);
      this.chkFastPdf.Name = "chkFastPdf";
      this.chkFastPdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkFastPdf.Properties.Caption = "Create fast display document";
      this.chkFastPdf.Size = new System.Drawing.Size(175, 19);
      this.chkFastPdf.TabIndex = 7;
      // 
      // chkUpdateModel
      // 
      this.chkUpdateModel.Enabled = false;
      this.chkUpdateModel.Location = new System.Drawing.Point(430, 55);
      this.chkUpdateModel.Name = "chkUpdateModel";
      this.chkUpdateModel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkUpdateModel.Properties.Caption = "Update model";
      this.chkUpdateModel.Size = new System.Drawing.Size(101, 19);
      this.chkUpdateModel.TabIndex = 10;
      this.chkUpdateModel.CheckedChanged += new System.EventHandler(this.chkUpdateModel_CheckedChanged);
      // 
      // btnSetupModel
      // 
      this.btnSetupModel.Enabled = false;
      this.btnSetupModel.Location = new System.Drawing.Point(570, 53);
      this.btnSetupModel.Name = "btnSetupModel";
      this.btnSetupModel.Size = new System.Drawing.Size(75, 23);
      this.btnSetupModel.TabIndex = 11;
      this.btnSetupModel.Text = "Setup";
      // 
      // lstMode
      // 
      this.lstMode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.lstMode.EditValue = "";
      this.lstMode.Location = new System.Drawing.Point(68, 479);
      this.lstMode.Name = "lstMode";
      this.lstMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstMode.Properties.DropDownRows = 15;
      this.lstMode.Properties.Items.AddRange(new object[] {
        "Organize",
        "Classify"});
      this.lstMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstMode.Size = new System.Drawing.Size(94, 20);
      this.lstMode.TabIndex = 15;
      this.lstMode.SelectedIndexChanged += new System.EventHandler(this.lstMode_SelectedIndexChanged);
      // 
      // lblMode
      // 
      this.lblMode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.lblMode.Location = new System.Drawing.Point(12, 482);
      this.lblMode.Name = "lblMode";
      this.lblMode.Size = new System.Drawing.Size(30, 13);
      this.lblMode.TabIndex = 14;
      this.lblMode.Text = "Mode:";
      // 
      // panelStandard
      // 
      this.panelStandard.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.panelStandard.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelStandard.Appearance.Options.UseBackColor = true;
      this.panelStandard.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelStandard.Location = new System.Drawing.Point(0, 494);
      this.panelStandard.Name = "panelStandard";
      this.panelStandard.Size = new System.Drawing.Size(657, 80);
      this.panelStandard.TabIndex = 16;
      this.panelStandard.Visible = false;
      // 
      // panelClassification
      // 
      this.panelClassification.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.panelClassification.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelClassification.Appearance.Options.UseBackColor = true;
      this.panelClassification.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelClassification.Controls.Add(this.lblVeryLowLevelUnit);
      this.panelClassification.Controls.Add(this.lblLowLevelUnit);
      this.panelClassification.Controls.Add(this.lblClassifyFieldId);
      this.panelClassification.Controls.Add(this.lstClassifyFieldId);
      this.panelClassification.Controls.Add(this.lblLowLevel);
      this.panelClassification.Controls.Add(this.btnSetupModel);
      this.panelClassification.Controls.Add(this.txtVeryLowLevel);
      this.panelClassification.Controls.Add(this.chkUpdateModel);
      this.panelClassification.Controls.Add(this.lblVeryLowLevel);
      this.panelClassification.Controls.Add(this.txtLowLevel);
      this.panelClassification.Controls.Add(this.chkAlwaysCheck);
      this.panelClassification.Controls.Add(this.chkAllowNewType);
      this.panelClassification.Location = new System.Drawing.Point(0, 502);
      this.panelClassification.Name = "panelClassification";
      this.panelClassification.Size = new System.Drawing.Size(657, 80);
      this.panelClassification.TabIndex = 17;
      this.panelClassification.Visible = false;
      // 
      // lblVeryLowLevelUnit
      // 
      this.lblVeryLowLevelUnit.Location = new System.Drawing.Point(207, 58);
      this.lblVeryLowLevelUnit.Name = "lblVeryLowLevelUnit";
      this.lblVeryLowLevelUnit.Size = new System.Drawing.Size(11, 13);
      this.lblVeryLowLevelUnit.TabIndex = 7;
      this.lblVeryLowLevelUnit.Text = "%";
      // 
      // lblLowLevelUnit
      // 
      this.lblLowLevelUnit.Location = new System.Drawing.Point(207, 32);
      this.lblLowLevelUnit.Name = "lblLowLevelUnit";
      this.lblLowLevelUnit.Size = new System.Drawing.Size(11, 13);
      this.lblLowLevelUnit.TabIndex = 4;
      this.lblLowLevelUnit.Text = "%";
      // 
      // OrganizeSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(657, 627);
      this.Controls.Add(this.chkAllowClipping);
      this.Controls.Add(this.chkClipIsDocument);
      this.Controls.Add(this.tipDelay);
      this.Controls.Add(this.lblMode);
      this.Controls.Add(this.lstMode);
      this.Controls.Add(this.tipFastPdf);
      this.Controls.Add(this.chkFastPdf);
      this.Controls.Add(this.chkHideOk);
      this.Controls.Add(this.tipDescription);
      this.Controls.Add(this.txtDescription);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.chkAllowReject);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.btnSettings);
      this.Controls.Add(this.txtDelay);
      this.Controls.Add(this.lblDelayUnit);
      this.Controls.Add(this.lblDelay);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.panelAllowReject);
      this.Controls.Add(this.panelClassification);
      this.Controls.Add(this.panelStandard);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OrganizeSetupDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Organize - Setup";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrganizeSetupDialog_FormClosing);
      this.Load += new System.EventHandler(this.OrganizeSetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.tipDelay.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDelay.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject0.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject8.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject7.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject6.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject5.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject3.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject4.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtReject9.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowReject.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelAllowReject)).EndInit();
      this.panelAllowReject.ResumeLayout(false);
      this.panelAllowReject.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tipMenuIcon.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipMenuLabel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMenuLabel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkHideOk.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowClipping.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkClipIsDocument.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstClassifyFieldId.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLowLevel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtVeryLowLevel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowNewType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tipFastPdf.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkFastPdf.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkUpdateModel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelStandard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelClassification)).EndInit();
      this.panelClassification.ResumeLayout(false);
      this.panelClassification.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.PictureEdit tipDelay;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
    private DevExpress.XtraEditors.SpinEdit txtDelay;
    private DevExpress.XtraEditors.LabelControl lblDelayUnit;
    private DevExpress.XtraEditors.LabelControl lblDelay;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraEditors.LabelControl lblReject8;
    private DevExpress.XtraEditors.LabelControl lblReject7;
    private DevExpress.XtraEditors.TextEdit txtReject0;
    private DevExpress.XtraEditors.TextEdit txtReject8;
    private DevExpress.XtraEditors.LabelControl lblReject0;
    private DevExpress.XtraEditors.TextEdit txtReject7;
    private DevExpress.XtraEditors.TextEdit txtReject1;
    private DevExpress.XtraEditors.LabelControl lblReject6;
    private DevExpress.XtraEditors.TextEdit txtReject2;
    private DevExpress.XtraEditors.LabelControl lblReject5;
    private DevExpress.XtraEditors.LabelControl lblReject1;
    private DevExpress.XtraEditors.TextEdit txtReject6;
    private DevExpress.XtraEditors.LabelControl lblReject2;
    private DevExpress.XtraEditors.TextEdit txtReject5;
    private DevExpress.XtraEditors.TextEdit txtReject3;
    private DevExpress.XtraEditors.LabelControl lblReject4;
    private DevExpress.XtraEditors.TextEdit txtReject4;
    private DevExpress.XtraEditors.LabelControl lblReject3;
    private DevExpress.XtraEditors.LabelControl lblRejectReasons;
    private DevExpress.XtraBars.BarManager barManagerPopupMenu;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.DropDownButton btnSettings;
    private DevExpress.XtraBars.PopupMenu popupMenuSettings;
    private DevExpress.XtraBars.BarButtonItem mnuCopy;
    private DevExpress.XtraBars.BarButtonItem mnuPaste;
    private DevExpress.XtraBars.BarButtonItem btnFieldNumber;
    private DevExpress.XtraBars.BarButtonItem btnFieldText;
    private DevExpress.XtraBars.BarButtonItem btnFieldDatabase;
    private DevExpress.XtraBars.BarButtonItem btnFieldDate;
    private DevExpress.XtraEditors.LabelControl lblReject9;
    private DevExpress.XtraEditors.TextEdit txtReject9;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
    private DevExpress.XtraEditors.CheckEdit chkAllowReject;
    private DevExpress.XtraEditors.PanelControl panelAllowReject;
    private DevExpress.XtraEditors.PictureEdit tipDescription;
    private DevExpress.XtraEditors.TextEdit txtDescription;
    private DevExpress.XtraEditors.LabelControl lblDescription;
    private DevExpress.XtraEditors.PictureEdit tipMenuIcon;
    private DevExpress.XtraEditors.LabelControl lblMenuIcon;
    private DevExpress.XtraEditors.PictureEdit tipMenuLabel;
    private DevExpress.XtraEditors.TextEdit txtMenuLabel;
    private DevExpress.XtraEditors.LabelControl lblMenuLabel;
    private DevExpress.XtraEditors.CheckButton btnRejectUnidentified;
    private DevExpress.XtraEditors.CheckButton btnRejectValidate;
    private DevExpress.XtraEditors.CheckButton btnRejectEmail;
    private DevExpress.XtraEditors.CheckButton btnRejectReroute;
    private DevExpress.XtraEditors.CheckButton btnRejectReprocessLater;
    private DevExpress.XtraEditors.CheckButton btnRejectOrganizer;
    private DevExpress.XtraEditors.CheckButton btnRejectSendToFolder;
    private DevExpress.XtraEditors.CheckButton btnRejectClassify;
    private DevExpress.XtraEditors.CheckButton btnReject;
    private DevExpress.XtraEditors.CheckEdit chkHideOk;
    private DevExpress.XtraEditors.CheckButton btnRejectUnidentifiedRed;
    private DevExpress.XtraEditors.CheckEdit chkAllowClipping;
    private DevExpress.XtraEditors.CheckEdit chkClipIsDocument;
    private DevExpress.XtraEditors.LabelControl lblClassifyFieldId;
    private DevExpress.XtraEditors.ComboBoxEdit lstClassifyFieldId;
    private DevExpress.XtraEditors.SpinEdit txtLowLevel;
    private DevExpress.XtraEditors.LabelControl lblVeryLowLevel;
    private DevExpress.XtraEditors.SpinEdit txtVeryLowLevel;
    private DevExpress.XtraEditors.LabelControl lblLowLevel;
    private DevExpress.XtraEditors.CheckEdit chkAllowNewType;
    private DevExpress.XtraEditors.CheckEdit chkAlwaysCheck;
    private DevExpress.XtraEditors.PictureEdit tipFastPdf;
    private DevExpress.XtraEditors.CheckEdit chkFastPdf;
    private DevExpress.XtraEditors.CheckEdit chkUpdateModel;
    private DevExpress.XtraEditors.LabelControl lblMode;
    private DevExpress.XtraEditors.ComboBoxEdit lstMode;
    private DevExpress.XtraEditors.SimpleButton btnSetupModel;
    private DevExpress.XtraEditors.GroupControl panelClassification;
    private DevExpress.XtraEditors.GroupControl panelStandard;
    private DevExpress.XtraEditors.LabelControl lblVeryLowLevelUnit;
    private DevExpress.XtraEditors.LabelControl lblLowLevelUnit;
  }
}
