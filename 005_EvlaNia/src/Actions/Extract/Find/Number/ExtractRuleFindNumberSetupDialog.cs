/*
 * A WinForms dialog for editing one ExtractRuleFindNumber. The constructor loads the field lists
 * and calls Display, which copies the settings into the controls. On OK, CheckSettings validates
 * the selections and Save writes the control values back into the caller's object. The Copy and
 * Paste menu items pass settings through the clipboard, but Paste only refills the controls;
 * nothing reaches m_Settings until OK. Display and Save depend on the same index orders for the
 * match-type list, the range radio group and the three separator boxes, so those orders must
 * change together.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Find.Number
{
    public class ExtractRuleFindNumberSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// This is the caller's own object, and Save changes it in place only after a successful
        /// OK; Cancel leaves it untouched.
        /// </summary>
        private readonly ExtractRuleFindNumber m_Settings;

        /// <summary>
        /// This holds the last index of lstField so the source field can follow the target field
        /// until the user picks a different source. It starts at -1, which equals the index of an
        /// unselected source list.
        /// </summary>
        private int m_LastSelectedIndex = -1;

        private IContainer components;
        private ComboBoxEdit lstMatchType;
        private LabelControl lblMatchType;
        private ComboBoxEdit lstField;
        private PictureEdit tipDescription;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private LabelControl lblField;
        private ComboBoxEdit lstSourceField;
        private DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private LabelControl lblSourceField;
        private CheckEdit chkWholeWord;
        private LabelControl lblMaximumDecimals;
        private LabelControl lblMinimumDecimals;
        private LabelControl lblDecimals;
        private TextEdit txtDecimalSeparator3;
        private TextEdit txtDecimalSeparator2;
        private TextEdit txtDecimalSeparator1;
        private LabelControl lblDecimalSeparator;
        private LabelControl lblRange;
        private SpinEdit txtMaximumDecimals;
        private SpinEdit txtMinimumDecimals;
        private TextEdit txtMaximumValue;
        private TextEdit txtMinimumValue;
        private LabelControl lblMaximumValue;
        private RadioGroup lstRange;
        private PictureEdit tipWholeWord;
        private PictureEdit tipDecimals;
        private PictureEdit tipValue;
        private SimpleButton btnHelp;

        public ExtractRuleFindNumberSetupDialog(AppSettings appSettings, ExtractRuleFindNumber settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
        {
            InitializeComponent();

            Opacity = 0;

            // For example, rule number "3" with label "Find Number" gives the title "3 Find Number
            // - Setup", replacing the designer text.
            Text = ruleNumber + " " + settings.Label + " - Setup";

            m_AppSettings = appSettings;
            m_Settings = settings;

            // Both lists receive the same Field array in the same order, so an index in one names
            // the same field in the other; lstField_SelectedIndexChanged relies on this.
            lstField.Properties.Items.AddRange(fields);
            lstSourceField.Properties.Items.AddRange(fields);

            // Display runs after the items are added so that the stored field ids have items to
            // select.
            Display(m_Settings);
        }

        private void Display(ExtractRuleFindNumber settings)
        {
            txtDescription.Text = settings.Description;
            // This fires lstField_SelectedIndexChanged while the source list is still at -1, which
            // equals m_LastSelectedIndex. The source list therefore copies the target index first,
            // and the next line then sets the stored source.
            lstField.SelectTypeId(settings.FieldId);
            lstSourceField.SelectTypeId(settings.SourceFieldId);
            chkWholeWord.Checked = settings.WholeWord;

            var decimalSeparators = new[] { txtDecimalSeparator1, txtDecimalSeparator2, txtDecimalSeparator3 };
            // Boxes beyond the stored symbols are cleared; extra symbols beyond three are not
            // shown and are lost on the next save.
            for (int index = 0; index < decimalSeparators.Length; index++)
            {
                // For example, stored symbols {".", ","} fill the first box with ".", the second
                // with ",", and leave the third empty.
                decimalSeparators[index].Text = index < settings.DecimalSeparator.Length ? settings.DecimalSeparator[index] : string.Empty;
            }

            txtMinimumDecimals.Value = settings.MinimumDecimals;
            txtMaximumDecimals.Value = settings.MaximumDecimals;
            lstRange.SelectedIndex = settings.Range ? 1 : 0;
            // ToString here and Convert.ToDecimal in Save both use the current culture, so a
            // displayed value parses back to the same number.
            txtMinimumValue.Text = settings.MinimumValue.ToString();
            txtMaximumValue.Text = settings.MaximumValue.ToString();

            // These indices must match the matchTypes array in Save. Any value not listed falls to
            // index 0, so it is saved back as Match.All.
            switch (settings.MatchType)
            {
                case ExtractRuleFindNumber.Match.First:
                    lstMatchType.SelectedIndex = 1;
                    break;
                case ExtractRuleFindNumber.Match.Last:
                    lstMatchType.SelectedIndex = 2;
                    break;
                case ExtractRuleFindNumber.Match.Highest:
                    lstMatchType.SelectedIndex = 3;
                    break;
                case ExtractRuleFindNumber.Match.Lowest:
                    lstMatchType.SelectedIndex = 4;
                    break;
                case ExtractRuleFindNumber.Match.HighestOrLowest:
                    lstMatchType.SelectedIndex = 5;
                    break;
                default:
                    lstMatchType.SelectedIndex = 0;
                    break;
            }
        }

        private void Save(ExtractRuleFindNumber settings)
        {
            settings.Description = txtDescription.Text.Trim();
            // With no selection this stores Guid.Empty. CheckSettings prevents that on OK, but the
            // Copy path calls Save without that check.
            settings.FieldId = (lstField.SelectedItem as Field)?.Id ?? Guid.Empty;
            settings.SourceFieldId = (lstSourceField.SelectedItem as Field)?.Id ?? Guid.Empty;
            settings.WholeWord = chkWholeWord.Checked;

            var decimalSeparators = new[] { txtDecimalSeparator1, txtDecimalSeparator2, txtDecimalSeparator3 };
            // Empty boxes are dropped and the remaining symbols close up. For example, boxes "",
            // ",", "" save as {","}, and Display then shows "," in the first box.
            settings.DecimalSeparator = decimalSeparators
                .Where(decimalSeparator => 0 < decimalSeparator.Text.Length)
                .Select(decimalSeparator => decimalSeparator.Text)
                .ToArray();

            settings.MinimumDecimals = (int)txtMinimumDecimals.Value;
            settings.MaximumDecimals = (int)txtMaximumDecimals.Value;
            settings.Range = (1 == lstRange.SelectedIndex);
            // This parses even when Range is "All" and the boxes are disabled. Text that does not
            // parse, including an empty string, throws; btnOK_Click shows that as a message, and
            // mnuCopy_ItemClick shows its copy-failure message.
            settings.MinimumValue = Convert.ToDecimal(txtMinimumValue.Text);
            settings.MaximumValue = Convert.ToDecimal(txtMaximumValue.Text);

            var matchTypes = new[]
            {
                ExtractRuleFindNumber.Match.All,
                ExtractRuleFindNumber.Match.First,
                ExtractRuleFindNumber.Match.Last,
                ExtractRuleFindNumber.Match.Highest,
                ExtractRuleFindNumber.Match.Lowest,
                ExtractRuleFindNumber.Match.HighestOrLowest
            };
            // Display always leaves an index from 0 to 5, which matches the six entries above.
            settings.MatchType = matchTypes[lstMatchType.SelectedIndex];
        }

        private void ExtractRuleFindNumberSetupDialog_Load(object sender, EventArgs e)
        {
            // The saved window settings are looked up by the form's Name.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
        }

        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The source follows only if it still matches the previous target. For example, if
            // both are at 2 and the target changes to 5, the source becomes 5; if the source had
            // been set to 3, it stays at 3.
            if (m_LastSelectedIndex == lstSourceField.SelectedIndex)
            {
                lstSourceField.SelectedIndex = -1;
                lstSourceField.SelectedIndex = lstField.SelectedIndex;
            }
            m_LastSelectedIndex = lstField.SelectedIndex;
        }

        private void lstRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TextEdit control in new[] { txtMinimumValue, txtMaximumValue })
            {
                // The From and To boxes are enabled only when "From:" (index 1) is chosen.
                control.Enabled = (1 == lstRange.SelectedIndex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult set in the designer. The form closes only when this
            // handler sets OK, so any exception keeps it open with the user's entries intact.
            DialogResult = DialogResult.None;

            try
            {
                // CheckSettings runs first so a missing field selection is reported and focused
                // before Save writes anything to m_Settings.
                CheckSettings();
                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // Each check moves focus to the control that needs input before it throws. btnOK_Click
            // shows the exception message as the prompt.
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }

            if (-1 == lstSourceField.SelectedIndex)
            {
                lstSourceField.Focus();
                throw new Exception("Please select the source field.");
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when FromClipboard returns an object of this rule type.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ExtractRuleFindNumber>());
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save writes into a deep copy, so the copied rule carries the current unsaved edits
            // while m_Settings stays unchanged.
            var settings = m_Settings.DeepCopy<ExtractRuleFindNumber>();

            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExtractRuleFindNumber settings = ClipBoard.FromClipboard<ExtractRuleFindNumber>();
            if (null != settings)
            {
                // This refills the controls only; the pasted values reach m_Settings only through
                // a later OK.
                Display(settings);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor-help.example/metaserver/help/extract/120-240");
        }

        /// <summary>
        /// The tooltip controller, popup menu and bar manager are created with components, so
        /// disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer order of the lstMatchType items and the lstRange items sets the indices
        /// that Display and Save map. The value boxes start disabled, and only btnCancel carries a
        /// preset DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleFindNumberSetupDialog));
            this.lstMatchType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMatchType = new DevExpress.XtraEditors.LabelControl();
            this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblField = new DevExpress.XtraEditors.LabelControl();
            this.lstSourceField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblSourceField = new DevExpress.XtraEditors.LabelControl();
            this.chkWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.txtDecimalSeparator1 = new DevExpress.XtraEditors.TextEdit();
            this.lblDecimalSeparator = new DevExpress.XtraEditors.LabelControl();
            this.txtDecimalSeparator2 = new DevExpress.XtraEditors.TextEdit();
            this.txtDecimalSeparator3 = new DevExpress.XtraEditors.TextEdit();
            this.lblDecimals = new DevExpress.XtraEditors.LabelControl();
            this.lblMinimumDecimals = new DevExpress.XtraEditors.LabelControl();
            this.lblMaximumDecimals = new DevExpress.XtraEditors.LabelControl();
            this.txtMinimumDecimals = new DevExpress.XtraEditors.SpinEdit();
            this.txtMaximumDecimals = new DevExpress.XtraEditors.SpinEdit();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.lstRange = new DevExpress.XtraEditors.RadioGroup();
            this.lblMaximumValue = new DevExpress.XtraEditors.LabelControl();
            this.txtMaximumValue = new DevExpress.XtraEditors.TextEdit();
            this.txtMinimumValue = new DevExpress.XtraEditors.TextEdit();
            this.tipWholeWord = new DevExpress.XtraEditors.PictureEdit();
            this.tipDecimals = new DevExpress.XtraEditors.PictureEdit();
            this.tipValue = new DevExpress.XtraEditors.PictureEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstMatchType
            // 
            this.lstMatchType.Location = new System.Drawing.Point(146, 324);
            this.lstMatchType.Name = "lstMatchType";
            this.lstMatchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMatchType.Properties.Items.AddRange(new object[] {
            "Keep all matches",
            "Keep first match",
            "Keep last match",
            "Keep highest",
            "Keep lowest",
            "Keep highest positive or lowest negative"});
            this.lstMatchType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstMatchType.Size = new System.Drawing.Size(229, 20);
            this.lstMatchType.TabIndex = 26;
            // 
            // lblMatchType
            // 
            this.lblMatchType.Location = new System.Drawing.Point(12, 327);
            this.lblMatchType.Name = "lblMatchType";
            this.lblMatchType.Size = new System.Drawing.Size(30, 13);
            this.lblMatchType.TabIndex = 24;
            this.lblMatchType.Text = "Value:";
            // 
            // lstField
            // 
            this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstField.Location = new System.Drawing.Point(145, 38);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(367, 20);
            this.lstField.TabIndex = 4;
            this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(114, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(145, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(367, 20);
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
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(12, 41);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(26, 13);
            this.lblField.TabIndex = 3;
            this.lblField.Text = "Field:";
            // 
            // lstSourceField
            // 
            this.lstSourceField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSourceField.Location = new System.Drawing.Point(145, 64);
            this.lstSourceField.Name = "lstSourceField";
            this.lstSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstSourceField.Properties.DropDownRows = 15;
            this.lstSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstSourceField.Size = new System.Drawing.Size(367, 20);
            this.lstSourceField.TabIndex = 6;
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 358);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 27;
            this.btnSettings.Text = "Settings";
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
            this.barDockControlTop.Size = new System.Drawing.Size(524, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 393);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(524, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 393);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(524, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 393);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 358);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(348, 358);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 29;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblSourceField
            // 
            this.lblSourceField.Location = new System.Drawing.Point(12, 67);
            this.lblSourceField.Name = "lblSourceField";
            this.lblSourceField.Size = new System.Drawing.Size(60, 13);
            this.lblSourceField.TabIndex = 5;
            this.lblSourceField.Text = "Source field:";
            // 
            // chkWholeWord
            // 
            this.chkWholeWord.Location = new System.Drawing.Point(144, 90);
            this.chkWholeWord.MenuManager = this.barManagerPopupMenu;
            this.chkWholeWord.Name = "chkWholeWord";
            this.chkWholeWord.Properties.Caption = "Match whole word";
            this.chkWholeWord.Size = new System.Drawing.Size(130, 19);
            this.chkWholeWord.TabIndex = 8;
            // 
            // txtDecimalSeparator1
            // 
            this.txtDecimalSeparator1.Location = new System.Drawing.Point(145, 116);
            this.txtDecimalSeparator1.Name = "txtDecimalSeparator1";
            this.txtDecimalSeparator1.Size = new System.Drawing.Size(50, 20);
            this.txtDecimalSeparator1.TabIndex = 11;
            // 
            // lblDecimalSeparator
            // 
            this.lblDecimalSeparator.Location = new System.Drawing.Point(12, 119);
            this.lblDecimalSeparator.Name = "lblDecimalSeparator";
            this.lblDecimalSeparator.Size = new System.Drawing.Size(76, 13);
            this.lblDecimalSeparator.TabIndex = 9;
            this.lblDecimalSeparator.Text = "Decimal symbol:";
            // 
            // txtDecimalSeparator2
            // 
            this.txtDecimalSeparator2.Location = new System.Drawing.Point(145, 142);
            this.txtDecimalSeparator2.Name = "txtDecimalSeparator2";
            this.txtDecimalSeparator2.Size = new System.Drawing.Size(50, 20);
            this.txtDecimalSeparator2.TabIndex = 12;
            // 
            // txtDecimalSeparator3
            // 
            this.txtDecimalSeparator3.Location = new System.Drawing.Point(145, 168);
            this.txtDecimalSeparator3.Name = "txtDecimalSeparator3";
            this.txtDecimalSeparator3.Size = new System.Drawing.Size(50, 20);
            this.txtDecimalSeparator3.TabIndex = 13;
            // 
            // lblDecimals
            // 
            this.lblDecimals.Location = new System.Drawing.Point(12, 197);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(95, 13);
            this.lblDecimals.TabIndex = 14;
            this.lblDecimals.Text = "Digits after decimal:";
            // 
            // lblMinimumDecimals
            // 
            this.lblMinimumDecimals.Location = new System.Drawing.Point(147, 197);
            this.lblMinimumDecimals.Name = "lblMinimumDecimals";
            this.lblMinimumDecimals.Size = new System.Drawing.Size(44, 13);
            this.lblMinimumDecimals.TabIndex = 15;
            this.lblMinimumDecimals.Text = "Minimum:";
            // 
            // lblMaximumDecimals
            // 
            this.lblMaximumDecimals.Location = new System.Drawing.Point(147, 223);
            this.lblMaximumDecimals.Name = "lblMaximumDecimals";
            this.lblMaximumDecimals.Size = new System.Drawing.Size(48, 13);
            this.lblMaximumDecimals.TabIndex = 17;
            this.lblMaximumDecimals.Text = "Maximum:";
            // 
            // txtMinimumDecimals
            // 
            this.txtMinimumDecimals.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinimumDecimals.Location = new System.Drawing.Point(216, 194);
            this.txtMinimumDecimals.Name = "txtMinimumDecimals";
            this.txtMinimumDecimals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMinimumDecimals.Properties.Mask.EditMask = "#";
            this.txtMinimumDecimals.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.txtMinimumDecimals.Size = new System.Drawing.Size(45, 20);
            this.txtMinimumDecimals.TabIndex = 16;
            // 
            // txtMaximumDecimals
            // 
            this.txtMaximumDecimals.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMaximumDecimals.Location = new System.Drawing.Point(216, 220);
            this.txtMaximumDecimals.Name = "txtMaximumDecimals";
            this.txtMaximumDecimals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMaximumDecimals.Properties.Mask.EditMask = "#";
            this.txtMaximumDecimals.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.txtMaximumDecimals.Size = new System.Drawing.Size(45, 20);
            this.txtMaximumDecimals.TabIndex = 18;
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(12, 249);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(35, 13);
            this.lblRange.TabIndex = 19;
            this.lblRange.Text = "Range:";
            // 
            // lstRange
            // 
            this.lstRange.Location = new System.Drawing.Point(141, 239);
            this.lstRange.Name = "lstRange";
            this.lstRange.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstRange.Properties.Appearance.Options.UseBackColor = true;
            this.lstRange.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "From:")});
            this.lstRange.Size = new System.Drawing.Size(81, 60);
            this.lstRange.TabIndex = 20;
            this.lstRange.SelectedIndexChanged += new System.EventHandler(this.lstRange_SelectedIndexChanged);
            // 
            // lblMaximumValue
            // 
            this.lblMaximumValue.Location = new System.Drawing.Point(175, 301);
            this.lblMaximumValue.Name = "lblMaximumValue";
            this.lblMaximumValue.Size = new System.Drawing.Size(16, 13);
            this.lblMaximumValue.TabIndex = 22;
            this.lblMaximumValue.Text = "To:";
            // 
            // txtMaximumValue
            // 
            this.txtMaximumValue.Enabled = false;
            this.txtMaximumValue.Location = new System.Drawing.Point(216, 298);
            this.txtMaximumValue.Name = "txtMaximumValue";
            this.txtMaximumValue.Size = new System.Drawing.Size(80, 20);
            this.txtMaximumValue.TabIndex = 23;
            // 
            // txtMinimumValue
            // 
            this.txtMinimumValue.Enabled = false;
            this.txtMinimumValue.Location = new System.Drawing.Point(216, 272);
            this.txtMinimumValue.Name = "txtMinimumValue";
            this.txtMinimumValue.Size = new System.Drawing.Size(80, 20);
            this.txtMinimumValue.TabIndex = 21;
            // 
            // tipWholeWord
            // 
            this.tipWholeWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipWholeWord.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipWholeWord.Location = new System.Drawing.Point(114, 88);
            this.tipWholeWord.Name = "tipWholeWord";
            this.tipWholeWord.Properties.AllowFocused = false;
            this.tipWholeWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipWholeWord.Properties.Appearance.Options.UseBackColor = true;
            this.tipWholeWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipWholeWord.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
            superToolTip4.Items.Add(toolTipItem4);
            this.tipWholeWord.SuperTip = superToolTip4;
            this.tipWholeWord.TabIndex = 7;
            this.tipWholeWord.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipDecimals
            // 
            this.tipDecimals.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDecimals.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDecimals.Location = new System.Drawing.Point(114, 114);
            this.tipDecimals.Name = "tipDecimals";
            this.tipDecimals.Properties.AllowFocused = false;
            this.tipDecimals.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDecimals.Properties.Appearance.Options.UseBackColor = true;
            this.tipDecimals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDecimals.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipDecimals.SuperTip = superToolTip3;
            this.tipDecimals.TabIndex = 10;
            this.tipDecimals.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipValue
            // 
            this.tipValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipValue.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipValue.Location = new System.Drawing.Point(114, 322);
            this.tipValue.Name = "tipValue";
            this.tipValue.Properties.AllowFocused = false;
            this.tipValue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipValue.Properties.Appearance.Options.UseBackColor = true;
            this.tipValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipValue.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipValue.SuperTip = superToolTip2;
            this.tipValue.TabIndex = 25;
            this.tipValue.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(258, 358);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 28;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ExtractRuleFindNumberSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 393);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tipValue);
            this.Controls.Add(this.tipDecimals);
            this.Controls.Add(this.tipWholeWord);
            this.Controls.Add(this.txtMaximumValue);
            this.Controls.Add(this.txtMinimumValue);
            this.Controls.Add(this.lblMaximumValue);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtMaximumDecimals);
            this.Controls.Add(this.txtMinimumDecimals);
            this.Controls.Add(this.lblMaximumDecimals);
            this.Controls.Add(this.lblMinimumDecimals);
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.txtDecimalSeparator3);
            this.Controls.Add(this.txtDecimalSeparator2);
            this.Controls.Add(this.txtDecimalSeparator1);
            this.Controls.Add(this.lblDecimalSeparator);
            this.Controls.Add(this.chkWholeWord);
            this.Controls.Add(this.lstMatchType);
            this.Controls.Add(this.lblMatchType);
            this.Controls.Add(this.lstField);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.lstSourceField);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblSourceField);
            this.Controls.Add(this.lstRange);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractRuleFindNumberSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Number - Setup";
            this.Load += new System.EventHandler(this.ExtractRuleFindNumberSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
