/*
 * Edits one CsvNumber rule in a modal dialog: the field to change, a description, the decimal
 * symbol, digits after the decimal, bracket conversion and clearing of invalid values. The
 * constructor fills the field list from the passed array and shows the settings through Display,
 * and Save writes the controls back into a CsvNumber. OK checks that a field is picked and only
 * then saves into the caller's object, so Cancel leaves it unchanged. The Settings menu copies the
 * current control values to the clipboard through a deep copy and pastes a clipboard CsvNumber
 * into the controls only.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ById = RaltaVik.Extensions.ComboBoxEditExtension;
using Resources = EvlaNia.Properties.Resources;

namespace EvlaNia.Actions.Extract.Format.CSV.Types.Number {
    public class CsvNumberSetupDialog : XtraForm {

        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// The caller's object, written in place only when OK passes the check.
        /// </summary>
        private readonly CsvNumber m_Settings;

        private System.ComponentModel.IContainer components = null;

        private SimpleButton btnHelp;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private ComboBoxEdit lstField;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private LabelControl lblField;
        private DropDownButton btnSettings;
        private PopupMenu popupMenuSettings;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PictureEdit tipDescription;
        private ToolTipController toolTipControllerPopupMenu;
        private SpinEdit txtDecimals;
        private LabelControl lblDecimals;
        private TextEdit txtDecimalSeparator;
        private LabelControl lblDecimalSeparator;
        private CheckEdit chkConvertBrackets;
        private PictureEdit tipConvertBrackets;
        private CheckEdit chkClearInvalid;
        private PictureEdit tipOverwrite;

        /// <summary>
        /// Pushes every setting into its control; Paste reuses this, so pasted values stay on
        /// screen until OK saves them.
        /// </summary>
        private void Display(CsvNumber settings) {
            txtDescription.Text = settings.Description;
            lstField.SelectTypeId(settings.FieldId);
            txtDecimalSeparator.Text = settings.DecimalSeparator;
            txtDecimals.Value = settings.Decimals;
            chkConvertBrackets.Checked = settings.ConvertBrackets;
            chkClearInvalid.Checked = settings.ClearInvalid;
        }

        /// <summary>
        /// The description is trimmed; a null selection stores Guid.Empty, so Copy still works with
        /// no field picked.
        /// </summary>
        private void Save(CsvNumber settings) {
            settings.Description = txtDescription.Text.Trim();
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.DecimalSeparator = txtDecimalSeparator.Text;
            settings.Decimals = (int)txtDecimals.Value;
            settings.ConvertBrackets = chkConvertBrackets.Checked;
            settings.ClearInvalid = chkClearInvalid.Checked;
        }

        public CsvNumberSetupDialog(AppSettings appSettings, CsvNumber settings, string ruleNumber, Field[] fields) {
            InitializeComponent();

            // The form starts fully transparent; the designer sets the same value.
            Opacity = 0;

            m_AppSettings = appSettings;
            m_Settings = settings;

            lstField.Properties.Items.AddRange(fields);

            Display(m_Settings);
        }

        /// <summary>
        /// Passes the stored window settings for this form's Name to AllowResize, allowing
        /// width-only resizing.
        /// </summary>
        private void CsvNumberSetupDialog_Load(object sender, EventArgs e) {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Cleared first so a failed check or save keeps the dialog open; OK is set only after
            // Save succeeds.
            DialogResult = DialogResult.None;

            try {
                CheckSettings();

                Save(m_Settings);

                DialogResult = DialogResult.OK;
            } catch (Exception ex) {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings() {
            // SelectedIndex -1 means no field is chosen; focus moves there before throwing so the
            // message points at the list.
            if (-1 == lstField.SelectedIndex) {
                lstField.Focus();

                throw new Exception("Please select the field to be modified.");
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e) {
            // Paste is enabled only while the clipboard holds something readable as a CsvNumber.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<CsvNumber>());
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e) {
            // Saving into a deep copy captures unsaved edits without touching m_Settings before
            // OK.
            var data = m_Settings.DeepCopy();

            try {
                Save(data);

                ClipBoard.ToClipboard(data);
            } catch {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e) {
            CsvNumber data = ClipBoard.FromClipboard<CsvNumber>();

            // A null result leaves the controls as they are.
            if (null != data) {
                Display(data);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e) {
            Process.Start("https://docs.vendor.example/metaserver/help/extract/120-630");
        }

        protected override void Dispose(bool disposing) {
            // The container owns the popup menu, bar manager and tooltip controller created with
            // it.
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; txtDecimals takes whole numbers through mask "0", starts at 1 and has
        /// a maximum of 9.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            btnHelp = new SimpleButton();
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            lstField = new ComboBoxEdit();
            txtDescription = new TextEdit();
            lblDescription = new LabelControl();
            lblField = new LabelControl();
            btnSettings = new DropDownButton();
            popupMenuSettings = new PopupMenu(components);
            mnuCopy = new BarButtonItem();
            mnuPaste = new BarButtonItem();
            barManagerPopupMenu = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            tipDescription = new PictureEdit();
            txtDecimals = new SpinEdit();
            lblDecimals = new LabelControl();
            txtDecimalSeparator = new TextEdit();
            lblDecimalSeparator = new LabelControl();
            chkClearInvalid = new CheckEdit();
            tipOverwrite = new PictureEdit();
            chkConvertBrackets = new CheckEdit();
            tipConvertBrackets = new PictureEdit();
            ((ISupportInitialize)lstField.Properties).BeginInit();
            ((ISupportInitialize)txtDescription.Properties).BeginInit();
            ((ISupportInitialize)popupMenuSettings).BeginInit();
            ((ISupportInitialize)barManagerPopupMenu).BeginInit();
            ((ISupportInitialize)tipDescription.Properties).BeginInit();
            ((ISupportInitialize)txtDecimals.Properties).BeginInit();
            ((ISupportInitialize)txtDecimalSeparator.Properties).BeginInit();
            ((ISupportInitialize)chkClearInvalid.Properties).BeginInit();
            ((ISupportInitialize)tipOverwrite.Properties).BeginInit();
            ((ISupportInitialize)chkConvertBrackets.Properties).BeginInit();
            ((ISupportInitialize)tipConvertBrackets.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new System.Drawing.Point(268, 170);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.TabIndex = 14;
            btnHelp.Text = "Help";
            btnHelp.Click += btnHelp_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(446, 170);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 16;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(357, 170);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 15;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // lstField
            // 
            lstField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstField.Location = new System.Drawing.Point(120, 38);
            lstField.Name = "lstField";
            lstField.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstField.Properties.DropDownRows = 15;
            lstField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstField.Size = new System.Drawing.Size(401, 20);
            lstField.TabIndex = 4;
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.Location = new System.Drawing.Point(120, 12);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(401, 20);
            txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            lblDescription.Location = new System.Drawing.Point(12, 15);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(57, 13);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "Description:";
            // 
            // lblField
            // 
            lblField.Location = new System.Drawing.Point(12, 41);
            lblField.Name = "lblField";
            lblField.Size = new System.Drawing.Size(26, 13);
            lblField.TabIndex = 3;
            lblField.Text = "Field:";
            // 
            // btnSettings
            // 
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new System.Drawing.Point(12, 170);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new System.Drawing.Size(75, 23);
            btnSettings.TabIndex = 13;
            btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuCopy), new LinkPersistInfo(mnuPaste) });
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
            // 
            // mnuCopy
            // 
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 0;
            mnuCopy.Name = "mnuCopy";
            mnuCopy.ItemClick += mnuCopy_ItemClick;
            // 
            // mnuPaste
            // 
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 1;
            mnuPaste.Name = "mnuPaste";
            mnuPaste.ItemClick += mnuPaste_ItemClick;
            // 
            // barManagerPopupMenu
            // 
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new BarItem[] { mnuCopy, mnuPaste });
            barManagerPopupMenu.MaxItemId = 2;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new System.Drawing.Size(533, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 205);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new System.Drawing.Size(533, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new System.Drawing.Size(0, 205);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(533, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new System.Drawing.Size(0, 205);
            // 
            // toolTipControllerPopupMenu
            // 
            toolTipControllerPopupMenu.AutoPopDelay = 20000;
            toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // tipDescription
            // 
            tipDescription.EditValue = Resources.Info;
            tipDescription.Location = new System.Drawing.Point(90, 10);
            tipDescription.Name = "tipDescription";
            tipDescription.Properties.AllowFocused = false;
            tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipDescription.Properties.Appearance.Options.UseBackColor = true;
            tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            tipDescription.SuperTip = superToolTip1;
            tipDescription.TabIndex = 1;
            tipDescription.ToolTipController = toolTipControllerPopupMenu;
            // 
            // txtDecimals
            // 
            txtDecimals.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtDecimals.Location = new System.Drawing.Point(120, 90);
            txtDecimals.Name = "txtDecimals";
            txtDecimals.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            txtDecimals.Properties.MaskSettings.Set("mask", "0");
            txtDecimals.Properties.MaxValue = new decimal(new int[] { 9, 0, 0, 0 });
            txtDecimals.Size = new System.Drawing.Size(43, 20);
            txtDecimals.TabIndex = 8;
            // 
            // lblDecimals
            // 
            lblDecimals.Location = new System.Drawing.Point(12, 93);
            lblDecimals.Name = "lblDecimals";
            lblDecimals.Size = new System.Drawing.Size(95, 13);
            lblDecimals.TabIndex = 7;
            lblDecimals.Text = "Digits after decimal:";
            // 
            // txtDecimalSeparator
            // 
            txtDecimalSeparator.Location = new System.Drawing.Point(120, 64);
            txtDecimalSeparator.Name = "txtDecimalSeparator";
            txtDecimalSeparator.Size = new System.Drawing.Size(43, 20);
            txtDecimalSeparator.TabIndex = 6;
            // 
            // lblDecimalSeparator
            // 
            lblDecimalSeparator.Location = new System.Drawing.Point(12, 67);
            lblDecimalSeparator.Name = "lblDecimalSeparator";
            lblDecimalSeparator.Size = new System.Drawing.Size(76, 13);
            lblDecimalSeparator.TabIndex = 5;
            lblDecimalSeparator.Text = "Decimal symbol:";
            // 
            // chkClearInvalid
            // 
            chkClearInvalid.Location = new System.Drawing.Point(119, 142);
            chkClearInvalid.Name = "chkClearInvalid";
            chkClearInvalid.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            chkClearInvalid.Properties.Caption = "Clear invalid values";
            chkClearInvalid.Size = new System.Drawing.Size(119, 19);
            chkClearInvalid.TabIndex = 12;
            // 
            // tipOverwrite
            // 
            tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            tipOverwrite.EditValue = Resources.Info;
            tipOverwrite.Location = new System.Drawing.Point(90, 140);
            tipOverwrite.Name = "tipOverwrite";
            tipOverwrite.Properties.AllowFocused = false;
            tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "If the this option is selected, invalid numbers become blank cells.\r\nIf it is not selected, original values are preserved and can be corrected during validation.";
            superToolTip2.Items.Add(toolTipItem2);
            tipOverwrite.SuperTip = superToolTip2;
            tipOverwrite.TabIndex = 11;
            tipOverwrite.ToolTipController = toolTipControllerPopupMenu;
            // 
            // chkConvertBrackets
            // 
            chkConvertBrackets.Location = new System.Drawing.Point(119, 116);
            chkConvertBrackets.Name = "chkConvertBrackets";
            chkConvertBrackets.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            chkConvertBrackets.Properties.Caption = "Convert bracketed number to negative values (100.00) -> -100.00";
            chkConvertBrackets.Size = new System.Drawing.Size(372, 19);
            chkConvertBrackets.TabIndex = 10;
            // 
            // tipConvertBrackets
            // 
            tipConvertBrackets.Cursor = System.Windows.Forms.Cursors.Default;
            tipConvertBrackets.EditValue = Resources.Info;
            tipConvertBrackets.Location = new System.Drawing.Point(90, 114);
            tipConvertBrackets.Name = "tipConvertBrackets";
            tipConvertBrackets.Properties.AllowFocused = false;
            tipConvertBrackets.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipConvertBrackets.Properties.Appearance.Options.UseBackColor = true;
            tipConvertBrackets.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipConvertBrackets.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "If the this option is selected, invalid dates become blank cells.\r\nIf it is not selected, original values are preserved and can be corrected during validation.";
            superToolTip3.Items.Add(toolTipItem3);
            tipConvertBrackets.SuperTip = superToolTip3;
            tipConvertBrackets.TabIndex = 9;
            tipConvertBrackets.ToolTipController = toolTipControllerPopupMenu;
            // 
            // CsvNumberSetupDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(533, 205);
            Controls.Add(chkConvertBrackets);
            Controls.Add(tipConvertBrackets);
            Controls.Add(chkClearInvalid);
            Controls.Add(tipOverwrite);
            Controls.Add(btnHelp);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lstField);
            Controls.Add(txtDescription);
            Controls.Add(lblDescription);
            Controls.Add(lblField);
            Controls.Add(btnSettings);
            Controls.Add(tipDescription);
            Controls.Add(txtDecimals);
            Controls.Add(lblDecimals);
            Controls.Add(txtDecimalSeparator);
            Controls.Add(lblDecimalSeparator);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CsvNumberSetupDialog";
            Opacity = 0D;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Format Number - Setup";
            Load += CsvNumberSetupDialog_Load;
            ((ISupportInitialize)lstField.Properties).EndInit();
            ((ISupportInitialize)txtDescription.Properties).EndInit();
            ((ISupportInitialize)popupMenuSettings).EndInit();
            ((ISupportInitialize)barManagerPopupMenu).EndInit();
            ((ISupportInitialize)tipDescription.Properties).EndInit();
            ((ISupportInitialize)txtDecimals.Properties).EndInit();
            ((ISupportInitialize)txtDecimalSeparator.Properties).EndInit();
            ((ISupportInitialize)chkClearInvalid.Properties).EndInit();
            ((ISupportInitialize)tipOverwrite.Properties).EndInit();
            ((ISupportInitialize)chkConvertBrackets.Properties).EndInit();
            ((ISupportInitialize)tipConvertBrackets.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
