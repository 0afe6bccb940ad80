namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
  partial class CsvColumnDateSetupDialog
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lblLabel = new DevExpress.XtraEditors.LabelControl();
      this.txtLabel = new DevExpress.XtraEditors.TextEdit();
      this.panelSettings = new DevExpress.XtraEditors.GroupControl();
      this.lstDefaultTool = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblDefaultTool = new DevExpress.XtraEditors.LabelControl();
      this.btnCalculateSetup = new DevExpress.XtraEditors.SimpleButton();
      this.chkCalculated = new DevExpress.XtraEditors.CheckEdit();
      this.lblMinimumLength = new DevExpress.XtraEditors.LabelControl();
      this.txtMinimumLength = new DevExpress.XtraEditors.SpinEdit();
      this.lblMinimumDays = new DevExpress.XtraEditors.LabelControl();
      this.lblMinimumValue = new DevExpress.XtraEditors.LabelControl();
      this.lblMaximumValue = new DevExpress.XtraEditors.LabelControl();
      this.lblMaximumDays = new DevExpress.XtraEditors.LabelControl();
      this.txtMinimumDays = new DevExpress.XtraEditors.SpinEdit();
      this.lstMaximumValue = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lstMinimumOffset = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lstMinimumValue = new DevExpress.XtraEditors.ComboBoxEdit();
      this.txtMaximumDays = new DevExpress.XtraEditors.SpinEdit();
      this.lstMaximumOffset = new DevExpress.XtraEditors.ComboBoxEdit();
      this.txtFormat = new EvlaNia.Controls.Formula();
      this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
      this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
      this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
      this.lblFormat = new DevExpress.XtraEditors.LabelControl();
      this.chkCheckIfNotBlank = new DevExpress.XtraEditors.CheckEdit();
      this.chkAlwaysCheck = new DevExpress.XtraEditors.CheckEdit();
      this.lblCursor = new DevExpress.XtraEditors.LabelControl();
      this.chkCheckIfBlank = new DevExpress.XtraEditors.CheckEdit();
      this.lstCursor = new DevExpress.XtraEditors.ComboBoxEdit();
      this.btnExtractText = new DevExpress.XtraEditors.SimpleButton();
      this.btnTestExtractText = new DevExpress.XtraEditors.SimpleButton();
      this.chkExtractText = new DevExpress.XtraEditors.CheckEdit();
      this.chkRequired = new DevExpress.XtraEditors.CheckEdit();
      this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
      this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
      this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.lblView = new DevExpress.XtraEditors.LabelControl();
      this.lstView = new DevExpress.XtraEditors.ComboBoxEdit();
      ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit();
      this.panelSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCalculated.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMinimumLength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMinimumDays.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMaximumValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMinimumOffset.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMinimumValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMaximumDays.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMaximumOffset.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lblLabel
      // 
      this.lblLabel.Location = new System.Drawing.Point(12, 15);
      this.lblLabel.Name = "lblLabel";
      this.lblLabel.Size = new System.Drawing.Size(29, 13);
      this.lblLabel.TabIndex = 0;
      this.lblLabel.Text = "Label:";
      // 
      // txtLabel
      // 
      this.txtLabel.Location = new System.Drawing.Point(72, 12);
      this.txtLabel.Name = "txtLabel";
      this.txtLabel.Size = new System.Drawing.Size(292, 20);
      this.txtLabel.TabIndex = 1;
      // 
      // panelSettings
      // 
      this.panelSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelSettings.Appearance.Options.UseBackColor = true;
      this.panelSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelSettings.Controls.Add(this.lstDefaultTool);
      this.panelSettings.Controls.Add(this.lblDefaultTool);
      this.panelSettings.Controls.Add(this.btnCalculateSetup);
      this.panelSettings.Controls.Add(this.chkCalculated);
      this.panelSettings.Controls.Add(this.lblMinimumLength);
      this.panelSettings.Controls.Add(this.txtMinimumLength);
      this.panelSettings.Controls.Add(this.lblMinimumDays);
      this.panelSettings.Controls.Add(this.lblMinimumValue);
      this.panelSettings.Controls.Add(this.lblMaximumValue);
      this.panelSettings.Controls.Add(this.lblMaximumDays);
      this.panelSettings.Controls.Add(this.txtMinimumDays);
      this.panelSettings.Controls.Add(this.lstMaximumValue);
      this.panelSettings.Controls.Add(this.lstMinimumOffset);
      this.panelSettings.Controls.Add(this.lstMinimumValue);
      this.panelSettings.Controls.Add(this.txtMaximumDays);
      this.panelSettings.Controls.Add(this.lstMaximumOffset);
      this.panelSettings.Controls.Add(this.txtFormat);
      this.panelSettings.Controls.Add(this.lblFormat);
      this.panelSettings.Controls.Add(this.chkCheckIfNotBlank);
      this.panelSettings.Controls.Add(this.chkAlwaysCheck);
      this.panelSettings.Controls.Add(this.lblCursor);
      this.panelSettings.Controls.Add(this.chkCheckIfBlank);
      this.panelSettings.Controls.Add(this.lstCursor);
      this.panelSettings.Controls.Add(this.btnExtractText);
      this.panelSettings.Controls.Add(this.btnTestExtractText);
      this.panelSettings.Controls.Add(this.chkExtractText);
      this.panelSettings.Location = new System.Drawing.Point(2, 87);
      this.panelSettings.Name = "panelSettings";
      this.panelSettings.Size = new System.Drawing.Size(368, 292);
      this.panelSettings.TabIndex = 5;
      // 
      // lstDefaultTool
      // 
      this.lstDefaultTool.EditValue = "Select Text";
      this.lstDefaultTool.Enabled = false;
      this.lstDefaultTool.Location = new System.Drawing.Point(189, 29);
      this.lstDefaultTool.Name = "lstDefaultTool";
      this.lstDefaultTool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstDefaultTool.Properties.DropDownRows = 15;
      this.lstDefaultTool.Properties.Items.AddRange(new object[] {
        "Zoom",
        "Select Text"});
      this.lstDefaultTool.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstDefaultTool.Size = new System.Drawing.Size(173, 20);
      this.lstDefaultTool.TabIndex = 4;
      // 
      // lblDefaultTool
      // 
      this.lblDefaultTool.Enabled = false;
      this.lblDefaultTool.Location = new System.Drawing.Point(103, 32);
      this.lblDefaultTool.Name = "lblDefaultTool";
      this.lblDefaultTool.Size = new System.Drawing.Size(60, 13);
      this.lblDefaultTool.TabIndex = 3;
      this.lblDefaultTool.Text = "Default tool:";
      // 
      // btnCalculateSetup
      // 
      this.btnCalculateSetup.Enabled = false;
      this.btnCalculateSetup.Location = new System.Drawing.Point(189, 131);
      this.btnCalculateSetup.Name = "btnCalculateSetup";
      this.btnCalculateSetup.Size = new System.Drawing.Size(75, 23);
      this.btnCalculateSetup.TabIndex = 12;
      this.btnCalculateSetup.Text = "Setup";
      this.btnCalculateSetup.Click += new System.EventHandler(this.btnCalculateSetup_Click);
      // 
      // chkCalculated
      // 
      this.chkCalculated.Location = new System.Drawing.Point(69, 133);
      this.chkCalculated.Name = "chkCalculated";
      this.chkCalculated.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkCalculated.Properties.Caption = "Calculated";
      this.chkCalculated.Size = new System.Drawing.Size(88, 19);
      this.chkCalculated.TabIndex = 11;
      this.chkCalculated.CheckedChanged += new System.EventHandler(this.chkCalculated_CheckedChanged);
      // 
      // lblMinimumLength
      // 
      this.lblMinimumLength.Location = new System.Drawing.Point(10, 188);
      this.lblMinimumLength.Name = "lblMinimumLength";
      this.lblMinimumLength.Size = new System.Drawing.Size(57, 13);
      this.lblMinimumLength.TabIndex = 15;
      this.lblMinimumLength.Text = "Min. length:";
      // 
      // txtMinimumLength
      // 
      this.txtMinimumLength.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
      this.txtMinimumLength.Location = new System.Drawing.Point(70, 185);
      this.txtMinimumLength.Name = "txtMinimumLength";
      this.txtMinimumLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.txtMinimumLength.Properties.MaskSettings.Set("mask", "##0");
      this.txtMinimumLength.Properties.MaxValue = new decimal(new int[] {
        999,
        0,
        0,
        0});
      this.txtMinimumLength.Size = new System.Drawing.Size(70, 20);
      this.txtMinimumLength.TabIndex = 16;
      // 
      // lblMinimumDays
      // 
      this.lblMinimumDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMinimumDays.Location = new System.Drawing.Point(336, 214);
      this.lblMinimumDays.Name = "lblMinimumDays";
      this.lblMinimumDays.Size = new System.Drawing.Size(23, 13);
      this.lblMinimumDays.TabIndex = 21;
      this.lblMinimumDays.Text = "days";
      // 
      // lblMinimumValue
      // 
      this.lblMinimumValue.Location = new System.Drawing.Point(10, 214);
      this.lblMinimumValue.Name = "lblMinimumValue";
      this.lblMinimumValue.Size = new System.Drawing.Size(28, 13);
      this.lblMinimumValue.TabIndex = 17;
      this.lblMinimumValue.Text = "From:";
      // 
      // lblMaximumValue
      // 
      this.lblMaximumValue.Location = new System.Drawing.Point(10, 240);
      this.lblMaximumValue.Name = "lblMaximumValue";
      this.lblMaximumValue.Size = new System.Drawing.Size(16, 13);
      this.lblMaximumValue.TabIndex = 22;
      this.lblMaximumValue.Text = "To:";
      // 
      // lblMaximumDays
      // 
      this.lblMaximumDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMaximumDays.Location = new System.Drawing.Point(336, 240);
      this.lblMaximumDays.Name = "lblMaximumDays";
      this.lblMaximumDays.Size = new System.Drawing.Size(23, 13);
      this.lblMaximumDays.TabIndex = 26;
      this.lblMaximumDays.Text = "days";
      // 
      // txtMinimumDays
      // 
      this.txtMinimumDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMinimumDays.EditValue = new decimal(new int[] {
        120,
        0,
        0,
        0});
      this.txtMinimumDays.Location = new System.Drawing.Point(270, 211);
      this.txtMinimumDays.Name = "txtMinimumDays";
      this.txtMinimumDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.txtMinimumDays.Properties.MaskSettings.Set("mask", "##0");
      this.txtMinimumDays.Properties.MaxValue = new decimal(new int[] {
        999,
        0,
        0,
        0});
      this.txtMinimumDays.Properties.MinValue = new decimal(new int[] {
        999,
        0,
        0,
        -2147483648});
      this.txtMinimumDays.Size = new System.Drawing.Size(60, 20);
      this.txtMinimumDays.TabIndex = 20;
      // 
      // lstMaximumValue
      // 
      this.lstMaximumValue.Location = new System.Drawing.Point(70, 237);
      this.lstMaximumValue.Name = "lstMaximumValue";
      this.lstMaximumValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstMaximumValue.Properties.DropDownRows = 15;
      this.lstMaximumValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstMaximumValue.Size = new System.Drawing.Size(146, 20);
      this.lstMaximumValue.TabIndex = 23;
      this.lstMaximumValue.SelectedIndexChanged += new System.EventHandler(this.lstMaximumValue_SelectedIndexChanged);
      // 
      // lstMinimumOffset
      // 
      this.lstMinimumOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lstMinimumOffset.EditValue = "";
      this.lstMinimumOffset.Location = new System.Drawing.Point(223, 211);
      this.lstMinimumOffset.Name = "lstMinimumOffset";
      this.lstMinimumOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstMinimumOffset.Properties.DropDownRows = 15;
      this.lstMinimumOffset.Properties.Items.AddRange(new object[] {
        "+",
        "-"});
      this.lstMinimumOffset.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstMinimumOffset.Size = new System.Drawing.Size(41, 20);
      this.lstMinimumOffset.TabIndex = 19;
      // 
      // lstMinimumValue
      // 
      this.lstMinimumValue.Location = new System.Drawing.Point(70, 211);
      this.lstMinimumValue.Name = "lstMinimumValue";
      this.lstMinimumValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstMinimumValue.Properties.DropDownRows = 15;
      this.lstMinimumValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstMinimumValue.Size = new System.Drawing.Size(146, 20);
      this.lstMinimumValue.TabIndex = 18;
      this.lstMinimumValue.SelectedIndexChanged += new System.EventHandler(this.lstMinimumValue_SelectedIndexChanged);
      // 
      // txtMaximumDays
      // 
      this.txtMaximumDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMaximumDays.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
      this.txtMaximumDays.Location = new System.Drawing.Point(270, 237);
      this.txtMaximumDays.Name = "txtMaximumDays";
      this.txtMaximumDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.txtMaximumDays.Properties.MaskSettings.Set("mask", "##0");
      this.txtMaximumDays.Properties.MaxValue = new decimal(new int[] {
        999,
        0,
        0,
        0});
      this.txtMaximumDays.Properties.MinValue = new decimal(new int[] {
        999,
        0,
        0,
        -2147483648});
      this.txtMaximumDays.Size = new System.Drawing.Size(60, 20);
      this.txtMaximumDays.TabIndex = 25;
      // 
      // lstMaximumOffset
      // 
      this.lstMaximumOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lstMaximumOffset.Location = new System.Drawing.Point(223, 237);
      this.lstMaximumOffset.Name = "lstMaximumOffset";
      this.lstMaximumOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstMaximumOffset.Properties.DropDownRows = 15;
      this.lstMaximumOffset.Properties.Items.AddRange(new object[] {
        "+",
        "-"});
      this.lstMaximumOffset.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstMaximumOffset.Size = new System.Drawing.Size(41, 20);
      this.lstMaximumOffset.TabIndex = 24;
      // 
      // txtFormat
      // 
      this.txtFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.txtFormat.Appearance.Options.UseBackColor = true;
      this.txtFormat.Evaluator = null;
      this.txtFormat.Location = new System.Drawing.Point(70, 159);
      this.txtFormat.Manager = this.barManagerPopupMenu;
      this.txtFormat.Name = "txtFormat";
      this.txtFormat.Preview = false;
      this.txtFormat.Size = new System.Drawing.Size(292, 20);
      this.txtFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
      this.txtFormat.TabIndex = 14;
      this.txtFormat.Value = new string[0];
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
        this.mnuPaste});
      this.barManagerPopupMenu.MaxItemId = 2;
      this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Manager = this.barManagerPopupMenu;
      this.barDockControlTop.Size = new System.Drawing.Size(376, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 417);
      this.barDockControlBottom.Manager = this.barManagerPopupMenu;
      this.barDockControlBottom.Size = new System.Drawing.Size(376, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Manager = this.barManagerPopupMenu;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 417);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(376, 0);
      this.barDockControlRight.Manager = this.barManagerPopupMenu;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 417);
      // 
      // mnuCopy
      // 
      this.mnuCopy.Caption = "Copy";
      this.mnuCopy.Id = 0;
      this.mnuCopy.Name = "mnuCopy";
      this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
      // 
      // mnuPaste
      // 
      this.mnuPaste.Caption = "Paste";
      this.mnuPaste.Id = 1;
      this.mnuPaste.Name = "mnuPaste";
      this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
      // 
      // toolTipControllerPopupMenu
      // 
      this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
      // 
      // lblFormat
      // 
      this.lblFormat.Location = new System.Drawing.Point(10, 162);
      this.lblFormat.Name = "lblFormat";
      this.lblFormat.Size = new System.Drawing.Size(38, 13);
      this.lblFormat.TabIndex = 13;
      this.lblFormat.Text = "Format:";
      // 
      // chkCheckIfNotBlank
      // 
      this.chkCheckIfNotBlank.Location = new System.Drawing.Point(69, 107);
      this.chkCheckIfNotBlank.Name = "chkCheckIfNotBlank";
      this.chkCheckIfNotBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkCheckIfNotBlank.Properties.Caption = "Check if not blank";
      this.chkCheckIfNotBlank.Size = new System.Drawing.Size(141, 19);
      this.chkCheckIfNotBlank.TabIndex = 7;
      // 
      // chkAlwaysCheck
      // 
      this.chkAlwaysCheck.Location = new System.Drawing.Point(69, 55);
      this.chkAlwaysCheck.Name = "chkAlwaysCheck";
      this.chkAlwaysCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkAlwaysCheck.Properties.Caption = "Always check";
      this.chkAlwaysCheck.Size = new System.Drawing.Size(141, 19);
      this.chkAlwaysCheck.TabIndex = 5;
      this.chkAlwaysCheck.CheckedChanged += new System.EventHandler(this.chkAlwaysCheck_CheckedChanged);
      // 
      // lblCursor
      // 
      this.lblCursor.Location = new System.Drawing.Point(10, 266);
      this.lblCursor.Name = "lblCursor";
      this.lblCursor.Size = new System.Drawing.Size(36, 13);
      this.lblCursor.TabIndex = 27;
      this.lblCursor.Text = "Cursor:";
      // 
      // chkCheckIfBlank
      // 
      this.chkCheckIfBlank.Location = new System.Drawing.Point(69, 81);
      this.chkCheckIfBlank.Name = "chkCheckIfBlank";
      this.chkCheckIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkCheckIfBlank.Properties.Caption = "Check if blank";
      this.chkCheckIfBlank.Size = new System.Drawing.Size(141, 19);
      this.chkCheckIfBlank.TabIndex = 6;
      // 
      // lstCursor
      // 
      this.lstCursor.EditValue = "Preselect all";
      this.lstCursor.Location = new System.Drawing.Point(70, 263);
      this.lstCursor.Name = "lstCursor";
      this.lstCursor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstCursor.Properties.DropDownRows = 15;
      this.lstCursor.Properties.Items.AddRange(new object[] {
        "Preselect all",
        "In front",
        "At the end"});
      this.lstCursor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstCursor.Size = new System.Drawing.Size(146, 20);
      this.lstCursor.TabIndex = 28;
      // 
      // btnExtractText
      // 
      this.btnExtractText.Enabled = false;
      this.btnExtractText.Location = new System.Drawing.Point(189, 1);
      this.btnExtractText.Name = "btnExtractText";
      this.btnExtractText.Size = new System.Drawing.Size(75, 23);
      this.btnExtractText.TabIndex = 1;
      this.btnExtractText.Text = "Setup";
      this.btnExtractText.Click += new System.EventHandler(this.btnExtractText_Click);
      // 
      // btnTestExtractText
      // 
      this.btnTestExtractText.Enabled = false;
      this.btnTestExtractText.Location = new System.Drawing.Point(270, 1);
      this.btnTestExtractText.Name = "btnTestExtractText";
      this.btnTestExtractText.Size = new System.Drawing.Size(75, 23);
      this.btnTestExtractText.TabIndex = 2;
      this.btnTestExtractText.Text = "Test";
      this.btnTestExtractText.Visible = false;
      this.btnTestExtractText.Click += new System.EventHandler(this.btnTestExtractText_Click);
      // 
      // chkExtractText
      // 
      this.chkExtractText.Location = new System.Drawing.Point(69, 3);
      this.chkExtractText.Name = "chkExtractText";
      this.chkExtractText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkExtractText.Properties.Caption = "Select text tool";
      this.chkExtractText.Size = new System.Drawing.Size(125, 19);
      this.chkExtractText.TabIndex = 0;
      this.chkExtractText.CheckedChanged += new System.EventHandler(this.chkExtractText_CheckedChanged);
      // 
      // chkRequired
      // 
      this.chkRequired.Location = new System.Drawing.Point(71, 64);
      this.chkRequired.Name = "chkRequired";
      this.chkRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.chkRequired.Properties.Caption = "Required";
      this.chkRequired.Size = new System.Drawing.Size(141, 19);
      this.chkRequired.TabIndex = 4;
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
      // btnHelp
      // 
      this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHelp.Location = new System.Drawing.Point(111, 382);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(75, 23);
      this.btnHelp.TabIndex = 7;
      this.btnHelp.Text = "Help";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // btnSettings
      // 
      this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
      this.btnSettings.DropDownControl = this.popupMenuSettings;
      this.btnSettings.Location = new System.Drawing.Point(12, 382);
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new System.Drawing.Size(75, 23);
      this.btnSettings.TabIndex = 6;
      this.btnSettings.Text = "Settings";
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(289, 382);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 9;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(200, 382);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 8;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // lblView
      // 
      this.lblView.Location = new System.Drawing.Point(12, 41);
      this.lblView.Name = "lblView";
      this.lblView.Size = new System.Drawing.Size(26, 13);
      this.lblView.TabIndex = 2;
      this.lblView.Text = "View:";
      // 
      // lstView
      // 
      this.lstView.EditValue = "Input";
      this.lstView.Location = new System.Drawing.Point(72, 38);
      this.lstView.Name = "lstView";
      this.lstView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lstView.Properties.DropDownRows = 15;
      this.lstView.Properties.Items.AddRange(new object[] {
        "Input",
        "Input (manual navigation)",
        "Read only"});
      this.lstView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.lstView.Size = new System.Drawing.Size(292, 20);
      this.lstView.TabIndex = 3;
      this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
      // 
      // CsvColumnDateSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(376, 417);
      this.Controls.Add(this.lblView);
      this.Controls.Add(this.lstView);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.btnSettings);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lblLabel);
      this.Controls.Add(this.txtLabel);
      this.Controls.Add(this.panelSettings);
      this.Controls.Add(this.chkRequired);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CsvColumnDateSetupDialog";
      this.Opacity = 0D;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Date - Setup";
      this.Load += new System.EventHandler(this.CsvColumnDateSetupDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).EndInit();
      this.panelSettings.ResumeLayout(false);
      this.panelSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCalculated.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMinimumLength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMinimumDays.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMaximumValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMinimumOffset.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMinimumValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMaximumDays.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstMaximumOffset.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.LabelControl lblLabel;
    private DevExpress.XtraEditors.TextEdit txtLabel;
    private DevExpress.XtraEditors.GroupControl panelSettings;
    private DevExpress.XtraEditors.ComboBoxEdit lstDefaultTool;
    private DevExpress.XtraEditors.LabelControl lblDefaultTool;
    private DevExpress.XtraEditors.SimpleButton btnCalculateSetup;
    private DevExpress.XtraEditors.CheckEdit chkCalculated;
    private DevExpress.XtraEditors.LabelControl lblMinimumLength;
    private DevExpress.XtraEditors.SpinEdit txtMinimumLength;
    private DevExpress.XtraEditors.LabelControl lblMinimumDays;
    private DevExpress.XtraEditors.LabelControl lblMinimumValue;
    private DevExpress.XtraEditors.LabelControl lblMaximumValue;
    private DevExpress.XtraEditors.LabelControl lblMaximumDays;
    private DevExpress.XtraEditors.SpinEdit txtMinimumDays;
    private DevExpress.XtraEditors.ComboBoxEdit lstMaximumValue;
    private DevExpress.XtraEditors.ComboBoxEdit lstMinimumOffset;
    private DevExpress.XtraEditors.ComboBoxEdit lstMinimumValue;
    private DevExpress.XtraEditors.SpinEdit txtMaximumDays;
    private DevExpress.XtraEditors.ComboBoxEdit lstMaximumOffset;
    private EvlaNia.Controls.Formula txtFormat;
    private DevExpress.XtraEditors.LabelControl lblFormat;
    private DevExpress.XtraEditors.CheckEdit chkCheckIfNotBlank;
    private DevExpress.XtraEditors.CheckEdit chkAlwaysCheck;
    private DevExpress.XtraEditors.LabelControl lblCursor;
    private DevExpress.XtraEditors.CheckEdit chkCheckIfBlank;
    private DevExpress.XtraEditors.ComboBoxEdit lstCursor;
    private DevExpress.XtraEditors.SimpleButton btnExtractText;
    private DevExpress.XtraEditors.SimpleButton btnTestExtractText;
    private DevExpress.XtraEditors.CheckEdit chkExtractText;
    private DevExpress.XtraEditors.CheckEdit chkRequired;
    private DevExpress.XtraBars.BarManager barManagerPopupMenu;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
    private DevExpress.XtraEditors.DropDownButton btnSettings;
    private DevExpress.XtraBars.PopupMenu popupMenuSettings;
    private DevExpress.XtraBars.BarButtonItem mnuCopy;
    private DevExpress.XtraBars.BarButtonItem mnuPaste;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
    private DevExpress.XtraEditors.LabelControl lblView;
    private DevExpress.XtraEditors.ComboBoxEdit lstView;
  }
}
