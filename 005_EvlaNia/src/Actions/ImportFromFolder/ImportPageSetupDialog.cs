/*
 * Lets the user edit an ImportPageSetupSettings object that the caller passes in and that is
 * changed in place. The constructor loads the settings into the controls through Display. The OK
 * button writes the controls back through Save, which is the only path that changes the caller's
 * object. The Settings drop-down copies the current control values to the clipboard and pastes
 * settings from it. A pasted value only refreshes the controls until OK is pressed.
 */
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ImportFromFolder;

public class ImportPageSetupDialog : DevExpress.XtraEditors.XtraForm
{
    readonly RaltaVik.AppSettings m_AppSettings;
    /// <summary>
    /// The caller's object. Display reads from it at startup, and only a successful OK click writes
    /// to it.
    /// </summary>
    readonly ImportPageSetupSettings m_Settings;

    /// <summary>
    /// Passed to both CheckList and ListChecked, so loading and saving the three fit-type items use
    /// the same values. Changing this array or the item list affects both directions.
    /// </summary>
    readonly int[] FitTypes = [1, 4, 8];

    /// <summary>
    /// Holds the popup menu, bar manager and tooltip controller, which InitializeComponent creates
    /// with this container. Dispose releases them through it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl lblImagePageSize;
    private DevExpress.XtraEditors.CheckedComboBoxEdit lstImageFitTypes;
    private DevExpress.XtraEditors.LabelControl lblImageFitTypes;
    private DevExpress.XtraEditors.PictureEdit tipImagePageSize;
    private DevExpress.XtraEditors.ComboBoxEdit lstImagePageSize;
    private DevExpress.XtraEditors.LabelControl lblImages;
    private DevExpress.XtraEditors.SimpleButton btnHelp;
    private DevExpress.XtraEditors.DropDownButton btnSettings;
    private DevExpress.XtraBars.PopupMenu popupMenuSettings;
    private DevExpress.XtraBars.BarButtonItem mnuCopy;
    private DevExpress.XtraBars.BarButtonItem mnuPaste;
    private DevExpress.XtraBars.BarManager barManagerPopupMenu;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
    private DevExpress.XtraEditors.LabelControl lblText;
    private DevExpress.XtraEditors.LabelControl lblTextPageSize;
    private DevExpress.XtraEditors.ComboBoxEdit lstTextPageSize;
    private DevExpress.XtraEditors.SpinEdit txtTextMargin;
    private DevExpress.XtraEditors.LabelControl lblMarginUnit;
    private DevExpress.XtraEditors.LabelControl lblTextMargin;
    private DevExpress.XtraEditors.CheckEdit chkExcelFit;
    private DevExpress.XtraEditors.LabelControl lblTextOrientation;
    private DevExpress.XtraEditors.RadioGroup lstTextOrientation;
    private DevExpress.XtraEditors.LabelControl lblImageJpegLevel;
    private DevExpress.XtraEditors.SpinEdit txtImageJpegLevel;
    private DevExpress.XtraEditors.PictureEdit tipImageJpeg;

    public ImportPageSetupDialog(RaltaVik.AppSettings appSettings, ImportPageSetupSettings settings)
    {
        //
        // This call is required by the Windows.Forms Designer.
        //
        InitializeComponent();
        this.Opacity = 0;

        m_AppSettings = appSettings;
        m_Settings = settings;

        // Only the unit label changes here. The margin is stored in centimetres and converted for
        // the spin edit by ToLocal and ToCm.
        if (System.Globalization.RegionInfo.CurrentRegion.IsMetric == false)
        {
            foreach (DevExpress.XtraEditors.LabelControl c in new DevExpress.XtraEditors.LabelControl[] { this.lblMarginUnit })
            {
                c.Text = "in";
            }
        }
        Display(m_Settings);
    }
    /// <summary>
    /// Used both at construction and after a paste, so it must not write to any settings object.
    /// </summary>
    void Display(ImportPageSetupSettings settings)
    {
        this.lstImageFitTypes.CheckList(settings.ImageFitTypes, FitTypes);

        this.lstImagePageSize.Text = settings.ImagePageSize;
        this.txtImageJpegLevel.Value = settings.ImageJpegQuality;

        this.lstTextPageSize.Text = settings.TextPageSize;
        // Radio index 0 is Portrait and 1 is Landscape.
        this.lstTextOrientation.SelectedIndex = settings.TextLandscape ? 1 : 0;
        this.txtTextMargin.Value = settings.TextMarginCm.ToLocal();
        this.chkExcelFit.Checked = settings.ExcelFit;
    }
    void Save(ImportPageSetupSettings settings)
    {
        settings.ImageFitTypes = this.lstImageFitTypes.ListChecked(FitTypes);

        settings.ImagePageSize = this.lstImagePageSize.Text;
        // The spin edit allows at most 100. Convert.ToInt32 rounds a decimal to the nearest
        // integer, with ties going to the even one, so 42.5 becomes 42.
        settings.ImageJpegQuality = System.Convert.ToInt32(this.txtImageJpegLevel.Value);

        settings.TextPageSize = this.lstTextPageSize.Text;
        // Any index other than 0, including -1 when nothing is selected, saves as landscape.
        settings.TextLandscape = this.lstTextOrientation.SelectedIndex != 0;
        settings.TextMarginCm = this.txtTextMargin.Value.ToCm();
        settings.ExcelFit = this.chkExcelFit.Checked;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Window size is stored under the form's Name and only the width can be resized.
    /// </summary>
    private void ImportPageSetupDialog_Load(object sender, System.EventArgs e)
    {
        this.AllowResize(m_AppSettings.WindowSettings(this.Name), RaltaVik.Extensions.XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
        // Resetting to None keeps the dialog open if a step below throws. The dialog closes only
        // when OK is reached after both steps succeed.
        this.DialogResult = System.Windows.Forms.DialogResult.None;
        try
        {
            CheckSettings();
            Save(m_Settings);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        catch (System.Exception x)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(this, x.Message, this.Text);
        }
    }
    void CheckSettings()
    {
    }

    private void btnHelp_Click(object sender, System.EventArgs e) => System.Diagnostics.Process.Start("https://help.vendor.example/metaserver/help/import/020-020/#02-05-01");

    /// <summary>
    /// The clipboard is read again each time the menu opens, so Paste is enabled only while it
    /// holds settings that can be read.
    /// </summary>
    private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e) =>
        this.mnuPaste.Enabled = RaltaVik.Extensions.ClipBoard.FromClipboard<ImportPageSetupSettings>() != null;
    private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Save writes into a deep copy so copying never changes m_Settings. Values that Save does
        // not set come from m_Settings.
        ImportPageSetupSettings settings = m_Settings.DeepCopy<ImportPageSetupSettings>();
        try
        {
            Save(settings);
            RaltaVik.Extensions.ClipBoard.ToClipboard(settings);
        }
        catch
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
        }
    }

    private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Checked again because the clipboard can change between opening the menu and clicking
        // Paste.
        ImportPageSetupSettings settings = RaltaVik.Extensions.ClipBoard.FromClipboard<ImportPageSetupSettings>();
        if (settings != null)
        {
            Display(settings);
        }
    }

    /// <summary>
    /// The Cancel button carries DialogResult.Cancel and is the form's CancelButton, so Cancel or
    /// Esc closes without Save. The margin defaults to 0.5 with a maximum of 10. chkExcelFit is
    /// disabled and hidden, yet Display and Save still carry its value through.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPageSetupDialog));
        DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
        this.lblImagePageSize = new DevExpress.XtraEditors.LabelControl();
        this.lstImageFitTypes = new DevExpress.XtraEditors.CheckedComboBoxEdit();
        this.lblImageFitTypes = new DevExpress.XtraEditors.LabelControl();
        this.tipImagePageSize = new DevExpress.XtraEditors.PictureEdit();
        this.lstImagePageSize = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblImages = new DevExpress.XtraEditors.LabelControl();
        this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
        this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
        this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
        this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
        this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
        this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.btnOK = new DevExpress.XtraEditors.SimpleButton();
        this.lblText = new DevExpress.XtraEditors.LabelControl();
        this.lblTextPageSize = new DevExpress.XtraEditors.LabelControl();
        this.lstTextPageSize = new DevExpress.XtraEditors.ComboBoxEdit();
        this.txtTextMargin = new DevExpress.XtraEditors.SpinEdit();
        this.lblMarginUnit = new DevExpress.XtraEditors.LabelControl();
        this.lblTextMargin = new DevExpress.XtraEditors.LabelControl();
        this.chkExcelFit = new DevExpress.XtraEditors.CheckEdit();
        this.lblTextOrientation = new DevExpress.XtraEditors.LabelControl();
        this.lstTextOrientation = new DevExpress.XtraEditors.RadioGroup();
        this.lblImageJpegLevel = new DevExpress.XtraEditors.LabelControl();
        this.txtImageJpegLevel = new DevExpress.XtraEditors.SpinEdit();
        this.tipImageJpeg = new DevExpress.XtraEditors.PictureEdit();
        ((System.ComponentModel.ISupportInitialize)(this.lstImageFitTypes.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tipImagePageSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lstImagePageSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lstTextPageSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTextMargin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkExcelFit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lstTextOrientation.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtImageJpegLevel.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tipImageJpeg.Properties)).BeginInit();
        this.SuspendLayout();
        //
        // lblImagePageSize
        //
        this.lblImagePageSize.Location = new System.Drawing.Point(292, 15);
        this.lblImagePageSize.Name = "lblImagePageSize";
        this.lblImagePageSize.Size = new System.Drawing.Size(62, 13);
        this.lblImagePageSize.TabIndex = 4;
        this.lblImagePageSize.Text = "to page size:";
        //
        // lstImageFitTypes
        //
        this.lstImageFitTypes.EditValue = "";
        this.lstImageFitTypes.Location = new System.Drawing.Point(131, 12);
        this.lstImageFitTypes.Name = "lstImageFitTypes";
        this.lstImageFitTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lstImageFitTypes.Properties.DropDownRows = 20;
        this.lstImageFitTypes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "TIF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "JPG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PNG")});
        this.lstImageFitTypes.Size = new System.Drawing.Size(151, 20);
        this.lstImageFitTypes.TabIndex = 3;
        //
        // lblImageFitTypes
        //
        this.lblImageFitTypes.Location = new System.Drawing.Point(111, 15);
        this.lblImageFitTypes.Name = "lblImageFitTypes";
        this.lblImageFitTypes.Size = new System.Drawing.Size(12, 13);
        this.lblImageFitTypes.TabIndex = 2;
        this.lblImageFitTypes.Text = "Fit";
        //
        // tipImagePageSize
        //
        this.tipImagePageSize.Cursor = System.Windows.Forms.Cursors.Default;
        this.tipImagePageSize.EditValue = global::EvlaNia.Properties.Resources.Info;
        this.tipImagePageSize.Location = new System.Drawing.Point(81, 10);
        this.tipImagePageSize.Name = "tipImagePageSize";
        this.tipImagePageSize.Properties.AllowFocused = false;
        this.tipImagePageSize.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.tipImagePageSize.Properties.Appearance.Options.UseBackColor = true;
        this.tipImagePageSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tipImagePageSize.Size = new System.Drawing.Size(24, 24);
        toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
        superToolTip1.Items.Add(toolTipItem1);
        this.tipImagePageSize.SuperTip = superToolTip1;
        this.tipImagePageSize.TabIndex = 1;
        //
        // lstImagePageSize
        //
        this.lstImagePageSize.Location = new System.Drawing.Point(367, 12);
        this.lstImagePageSize.Name = "lstImagePageSize";
        this.lstImagePageSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lstImagePageSize.Properties.Items.AddRange(new object[] {
            "A4",
            "Letter"});
        this.lstImagePageSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.lstImagePageSize.Size = new System.Drawing.Size(75, 20);
        this.lstImagePageSize.TabIndex = 5;
        //
        // lblImages
        //
        this.lblImages.Location = new System.Drawing.Point(12, 15);
        this.lblImages.Name = "lblImages";
        this.lblImages.Size = new System.Drawing.Size(39, 13);
        this.lblImages.TabIndex = 0;
        this.lblImages.Text = "Images:";
        //
        // btnHelp
        //
        this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnHelp.Location = new System.Drawing.Point(189, 176);
        this.btnHelp.Name = "btnHelp";
        this.btnHelp.Size = new System.Drawing.Size(75, 23);
        this.btnHelp.TabIndex = 19;
        this.btnHelp.Text = "Help";
        this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        //
        // btnSettings
        //
        this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
        this.btnSettings.DropDownControl = this.popupMenuSettings;
        this.btnSettings.Location = new System.Drawing.Point(12, 176);
        this.btnSettings.Name = "btnSettings";
        this.btnSettings.Size = new System.Drawing.Size(75, 23);
        this.btnSettings.TabIndex = 18;
        this.btnSettings.Text = "Settings";
        //
        // popupMenuSettings
        //
        this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste, true)});
        this.popupMenuSettings.Manager = this.barManagerPopupMenu;
        this.popupMenuSettings.Name = "popupMenuSettings";
        this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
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
        this.barDockControlTop.Size = new System.Drawing.Size(454, 0);
        //
        // barDockControlBottom
        //
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 211);
        this.barDockControlBottom.Manager = this.barManagerPopupMenu;
        this.barDockControlBottom.Size = new System.Drawing.Size(454, 0);
        //
        // barDockControlLeft
        //
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Manager = this.barManagerPopupMenu;
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 211);
        //
        // barDockControlRight
        //
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(454, 0);
        this.barDockControlRight.Manager = this.barManagerPopupMenu;
        this.barDockControlRight.Size = new System.Drawing.Size(0, 211);
        //
        // toolTipControllerPopupMenu
        //
        this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
        this.toolTipControllerPopupMenu.KeepWhileHovered = true;
        //
        // btnCancel
        //
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(367, 176);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 21;
        this.btnCancel.Text = "Cancel";
        //
        // btnOK
        //
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.Location = new System.Drawing.Point(278, 176);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 20;
        this.btnOK.Text = "OK";
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        //
        // lblText
        //
        this.lblText.Location = new System.Drawing.Point(12, 67);
        this.lblText.Name = "lblText";
        this.lblText.Size = new System.Drawing.Size(60, 13);
        this.lblText.TabIndex = 9;
        this.lblText.Text = "Excel && TXT:";
        //
        // lblTextPageSize
        //
        this.lblTextPageSize.Location = new System.Drawing.Point(111, 67);
        this.lblTextPageSize.Name = "lblTextPageSize";
        this.lblTextPageSize.Size = new System.Drawing.Size(49, 13);
        this.lblTextPageSize.TabIndex = 10;
        this.lblTextPageSize.Text = "Page size:";
        //
        // lstTextPageSize
        //
        this.lstTextPageSize.Location = new System.Drawing.Point(207, 64);
        this.lstTextPageSize.Name = "lstTextPageSize";
        this.lstTextPageSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lstTextPageSize.Properties.Items.AddRange(new object[] {
            "A4",
            "A3",
            "Letter",
            "Legal",
            "Ledger"});
        this.lstTextPageSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.lstTextPageSize.Size = new System.Drawing.Size(75, 20);
        this.lstTextPageSize.TabIndex = 11;
        //
        // txtTextMargin
        //
        this.txtTextMargin.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
        this.txtTextMargin.Location = new System.Drawing.Point(207, 142);
        this.txtTextMargin.Name = "txtTextMargin";
        this.txtTextMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.txtTextMargin.Properties.MaskSettings.Set("mask", "#.##");
        this.txtTextMargin.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.txtTextMargin.Size = new System.Drawing.Size(75, 20);
        this.txtTextMargin.TabIndex = 15;
        //
        // lblMarginUnit
        //
        this.lblMarginUnit.Location = new System.Drawing.Point(288, 145);
        this.lblMarginUnit.Name = "lblMarginUnit";
        this.lblMarginUnit.Size = new System.Drawing.Size(13, 13);
        this.lblMarginUnit.TabIndex = 16;
        this.lblMarginUnit.Text = "cm";
        //
        // lblTextMargin
        //
        this.lblTextMargin.Location = new System.Drawing.Point(111, 145);
        this.lblTextMargin.Name = "lblTextMargin";
        this.lblTextMargin.Size = new System.Drawing.Size(41, 13);
        this.lblTextMargin.TabIndex = 14;
        this.lblTextMargin.Text = "Margins:";
        //
        // chkExcelFit
        //
        this.chkExcelFit.Enabled = false;
        this.chkExcelFit.Location = new System.Drawing.Point(110, 168);
        this.chkExcelFit.Name = "chkExcelFit";
        this.chkExcelFit.Properties.Caption = "Fit to width";
        this.chkExcelFit.Size = new System.Drawing.Size(83, 19);
        this.chkExcelFit.TabIndex = 17;
        this.chkExcelFit.Visible = false;
        //
        // lblTextOrientation
        //
        this.lblTextOrientation.Location = new System.Drawing.Point(111, 93);
        this.lblTextOrientation.Name = "lblTextOrientation";
        this.lblTextOrientation.Size = new System.Drawing.Size(58, 13);
        this.lblTextOrientation.TabIndex = 12;
        this.lblTextOrientation.Text = "Orientation:";
        //
        // lstTextOrientation
        //
        this.lstTextOrientation.Location = new System.Drawing.Point(202, 83);
        this.lstTextOrientation.Name = "lstTextOrientation";
        this.lstTextOrientation.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.lstTextOrientation.Properties.Appearance.Options.UseBackColor = true;
        this.lstTextOrientation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.lstTextOrientation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Portrait"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Landscape")});
        this.lstTextOrientation.Size = new System.Drawing.Size(80, 60);
        this.lstTextOrientation.TabIndex = 13;
        //
        // lblImageJpegLevel
        //
        this.lblImageJpegLevel.Location = new System.Drawing.Point(111, 41);
        this.lblImageJpegLevel.Name = "lblImageJpegLevel";
        this.lblImageJpegLevel.Size = new System.Drawing.Size(90, 13);
        this.lblImageJpegLevel.TabIndex = 7;
        this.lblImageJpegLevel.Text = "JPEG compression:";
        //
        // txtImageJpegLevel
        //
        this.txtImageJpegLevel.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.txtImageJpegLevel.Location = new System.Drawing.Point(207, 38);
        this.txtImageJpegLevel.Name = "txtImageJpegLevel";
        this.txtImageJpegLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.txtImageJpegLevel.Properties.MaskSettings.Set("mask", "##0");
        this.txtImageJpegLevel.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
        this.txtImageJpegLevel.Size = new System.Drawing.Size(75, 20);
        this.txtImageJpegLevel.TabIndex = 8;
        //
        // tipImageJpeg
        //
        this.tipImageJpeg.Cursor = System.Windows.Forms.Cursors.Default;
        this.tipImageJpeg.EditValue = global::EvlaNia.Properties.Resources.Info;
        this.tipImageJpeg.Location = new System.Drawing.Point(81, 36);
        this.tipImageJpeg.Name = "tipImageJpeg";
        this.tipImageJpeg.Properties.AllowFocused = false;
        this.tipImageJpeg.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.tipImageJpeg.Properties.Appearance.Options.UseBackColor = true;
        this.tipImageJpeg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tipImageJpeg.Size = new System.Drawing.Size(24, 24);
        toolTipItem2.Text = "A low value will generate smaller files but will decrease image quality.";
        superToolTip2.Items.Add(toolTipItem2);
        this.tipImageJpeg.SuperTip = superToolTip2;
        this.tipImageJpeg.TabIndex = 6;
        //
        // ImportPageSetupDialog
        //
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(454, 211);
        this.Controls.Add(this.lblImageJpegLevel);
        this.Controls.Add(this.txtImageJpegLevel);
        this.Controls.Add(this.tipImageJpeg);
        this.Controls.Add(this.lblTextOrientation);
        this.Controls.Add(this.txtTextMargin);
        this.Controls.Add(this.lblMarginUnit);
        this.Controls.Add(this.lblTextMargin);
        this.Controls.Add(this.lblText);
        this.Controls.Add(this.lblTextPageSize);
        this.Controls.Add(this.lstTextPageSize);
        this.Controls.Add(this.btnHelp);
        this.Controls.Add(this.btnSettings);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.lblImages);
        this.Controls.Add(this.lblImagePageSize);
        this.Controls.Add(this.lstImageFitTypes);
        this.Controls.Add(this.lblImageFitTypes);
        this.Controls.Add(this.tipImagePageSize);
        this.Controls.Add(this.lstImagePageSize);
        this.Controls.Add(this.lstTextOrientation);
        this.Controls.Add(this.chkExcelFit);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.IconOptions.ShowIcon = false;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ImportPageSetupDialog";
        this.Text = "Import Page Setup";
        this.Load += new System.EventHandler(this.ImportPageSetupDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.lstImageFitTypes.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tipImagePageSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lstImagePageSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lstTextPageSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTextMargin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkExcelFit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lstTextOrientation.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtImageJpegLevel.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tipImageJpeg.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
