/*
 * Shows a dialog for editing one numeric CSV column's settings and writes the result into the
 * CsvColumnNumber object the caller passes in. The constructor fills the calculation list and then
 * calls Display, which copies every setting into the controls and takes private deep copies of the
 * text-extraction and calculation settings. Those copies are edited by child setup dialogs and are
 * only put into a settings object by Save. OK runs CheckSettings before Save. The Settings
 * drop-down copies the current control values to the clipboard through a deep copy, and pastes
 * them back through Display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using RaltaVik;
using RaltaVik.Extensions;

using MiroNor;

using EvlaNia;
using EvlaNia.Actions.Validate.Fields.Number;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
    public class CsvColumnNumberSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// The caller's own object: Save writes into it when OK succeeds, so the dialog changes the
        /// caller's settings in place rather than returning a new object.
        /// </summary>
        private readonly CsvColumnNumber m_Settings;
        private readonly ServerInfo m_ServerInfo;
        private readonly Field[] m_Fields;

        /// <summary>
        /// Working copy of the text-extraction settings; Display replaces it with a deep copy, and
        /// btnExtractText_Click hands it to the child dialog.
        /// </summary>
        private ExtractTextSettings m_ExtractTextSettings = new ExtractTextSettings();
        /// <summary>
        /// Serialized settings for each calculation type, keyed by Guid; it is a deep copy from
        /// Display and is edited through lstCalculate's setup button.
        /// </summary>
        private IDictionary<Guid, byte[]> m_CalculateSettings;

        public CsvColumnNumberSetupDialog(AppSettings appSettings, CsvColumnNumber settings, ServerInfo serverInfo, string columnNumber, Field[] fields, Field[] columns)
        {
            this.InitializeComponent();

            this.Opacity = 0;
            this.m_AppSettings = appSettings;
            this.m_Settings = settings;
            this.m_ServerInfo = serverInfo;
            this.m_Fields = fields;

            // This must come before Display below, which selects index 0 and then searches these
            // items by TypeId.
            this.lstCalculate.Properties.Items.AddRange(new ICalculateNumber[] {
                new CalculateDateDifferenceSettings(),
                new CalculateNumberSettings()
            });

            // For example, a column number of "3" and a label of "Amount" give the title "3 Amount
            // - Setup".
            this.Text = columnNumber + " " + settings.Label + " - Setup";

            this.Display(this.m_Settings);
        }
        private void CsvColumnNumberSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(this.Name));
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open if CheckSettings or Save throws; the result becomes OK only
            // after both succeed.
            this.DialogResult = DialogResult.None;
            try
            {
                this.CheckSettings();
                this.Save(this.m_Settings);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, this.Text);
            }
        }
        /// <summary>
        /// Moves focus to the offending control and throws; btnOK_Click shows the message. Min 3
        /// with max 2 fails, while equal values pass.
        /// </summary>
        private void CheckSettings()
        {
            if (String.IsNullOrWhiteSpace(this.txtLabel.Text))
            {
                this.txtLabel.Focus();
                throw new Exception("Please enter the label.");
            }
            if (this.txtMinDecimals.Value > this.txtMaxDecimals.Value)
            {
                this.txtMinDecimals.Focus();
                throw new Exception("Value may not exceed the maximum number of digits after the decimal.");
            }
        }
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard yields a CsvColumnNumber.
            this.mnuPaste.Enabled = null != ClipBoard.FromClipboard<CsvColumnNumber>();
        }
        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saves into a deep copy, so the clipboard gets the current control values while
            // m_Settings stays unchanged; CheckSettings is not run here.
            var copy = this.m_Settings.DeepCopy();
            try
            {
                this.Save(copy);
                copy.ToClipboard();
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }
        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CsvColumnNumber copy = ClipBoard.FromClipboard<CsvColumnNumber>();
            if (null != copy)
            {
                // Only refreshes the controls; m_Settings changes only if OK is pressed
                // afterwards.
                this.Display(copy);
            }
        }
        private void lstView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is "Read only", which disables the settings panel. chkRequired sits on the
            // form, not the panel, so it stays enabled.
            this.panelSettings.Enabled = !(2 == this.lstView.SelectedIndex);
        }
        private void chkExtractText_CheckedChanged(object sender, EventArgs e)
        {
            // btnTestExtractText is hidden in the designer but still follows the checkbox.
            foreach (var control in new Control[] {
                this.btnExtractText, this.btnTestExtractText,
                this.lblDefaultTool, this.lstDefaultTool
            }) {
                control.Enabled = this.chkExtractText.Checked;
            }
        }
        private void btnExtractText_Click(object sender, EventArgs e)
        {
            // The return value of ShowDialog is not checked.
            using (var dlg = new ExtractTextSetupDialog(m_AppSettings, m_ExtractTextSettings, m_ServerInfo))
            {
                dlg.ShowDialog();
            }
        }
        private void chkCalculated_CheckedChanged(object sender, EventArgs e)
        {
            this.lstCalculate.Enabled = this.chkCalculated.Checked;
        }
        private void lstCalculate_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 0 is the drop-down arrow and index 1 the ellipsis button. The stored settings
            // for the selected type are deserialized, and they are written back only when Setup
            // returns true.
            if (1 == e.Button.Index)
            {
                var calculate = (ICalculateNumber)TextDeserializer.Deserialize(m_CalculateSettings, (ISerializable)(ICalculateNumber)this.lstCalculate.SelectedItem);
                if (calculate.Setup(m_AppSettings, this.m_Fields, this.txtDecimalSeparator.Text, (int)this.txtMaxDecimals.Value))
                {
                    TextSerializer.Serialize(m_CalculateSettings, (ISerializable)calculate);
                }
            }
        }
        private void chkAlwaysCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the two blank checks keeps their checked state, and Save still stores it.
            foreach (var check in new CheckEdit[] { this.chkCheckIfBlank, this.chkCheckIfNotBlank })
            {
                check.Enabled = !this.chkAlwaysCheck.Checked;
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://help.example/metaserver/help/validate/040-060");
        }
        /// <summary>
        /// Setting Checked and SelectedIndex here raises the CheckedChanged and
        /// SelectedIndexChanged handlers, so enabled states follow the loaded values.
        /// </summary>
        private void Display(CsvColumnNumber settings)
        {
            this.txtLabel.Text          = settings.Name;
            this.lstView.SelectedIndex  = (int)settings.View;
            this.chkExtractText.Checked = settings.AllowExtractText;
            // The list holds "Zoom" (0) and "Select Text" (1), so DefaultTool 0 shows "Select
            // Text" and 1 shows "Zoom"; Save applies the same reversal.
            this.lstDefaultTool.SelectedIndex = 1 - settings.DefaultTool;

            this.m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy();

            this.chkAlwaysCheck.Checked     = settings.AlwaysCheck;
            this.chkRequired.Checked        = settings.Required;
            this.chkCheckIfBlank.Checked    = settings.CheckIfBlank;
            this.chkCheckIfNotBlank.Checked = settings.CheckIfNotBlank;
            this.chkCalculated.Checked      = settings.Calculated;
            // Falls back to the first calculation type when no item's TypeId matches, so Save
            // always has a selected item to cast.
            this.lstCalculate.SelectedIndex = 0;
            foreach (var item in this.lstCalculate.Properties.Items) {
                if (((ICalculateNumber)item).TypeId == settings.CalculateNumber) {
                    this.lstCalculate.SelectedItem = item;
                    break;
                }
            }
            // A deep copy, so calculation setups done here do not touch the caller's dictionary
            // until Save.
            this.m_CalculateSettings = settings.CalculateSettings.DeepCopy();

            this.txtDecimalSeparator.Text = settings.DecimalSeparator;
            this.txtMinDecimals.Value     = settings.MinDecimals;
            this.txtMaxDecimals.Value     = settings.MaxDecimals;
            this.txtMinimumValue.Value    = settings.MinimumValue;
            this.txtMaximumValue.Value    = settings.MaximumValue;

            // CursorInfo maps by position onto "Preselect all", "In front" and "At the end".
            this.lstCursor.SelectedIndex  = (int)settings.CursorInfo;
        }
        /// <summary>
        /// Writes every control into the target; Display reads the same fields, so adding a setting
        /// means changing both methods.
        /// </summary>
        private void Save(CsvColumnNumber settings)
        {
            settings.Name                   = this.txtLabel.Text.Trim();
            settings.View                   = (FieldView)this.lstView.SelectedIndex;
            settings.AllowExtractText       = this.chkExtractText.Checked;
            settings.DefaultTool            = 1 - this.lstDefaultTool.SelectedIndex;

            // Assigns the working object as is, without another DeepCopy; the same holds for
            // CalculateSettings below.
            settings.ExtractTextSettings    = m_ExtractTextSettings;

            settings.AlwaysCheck            = this.chkAlwaysCheck.Checked;
            settings.Required               = this.chkRequired.Checked;
            settings.CheckIfBlank           = this.chkCheckIfBlank.Checked;
            settings.CheckIfNotBlank        = this.chkCheckIfNotBlank.Checked;
            settings.Calculated             = this.chkCalculated.Checked;
            settings.CalculateNumber        = ((ICalculateNumber)this.lstCalculate.SelectedItem).TypeId;
            settings.CalculateSettings      = this.m_CalculateSettings;

            settings.DecimalSeparator       = this.txtDecimalSeparator.Text;
            // The spin editors are limited to 9 by the designer, so the decimal-to-int cast cannot
            // overflow.
            settings.MinDecimals            = (int)this.txtMinDecimals.Value;
            settings.MaxDecimals            = (int)this.txtMaxDecimals.Value;
            settings.MinimumValue           = this.txtMinimumValue.Value;
            settings.MaximumValue           = this.txtMaximumValue.Value;

            settings.CursorInfo             = (FieldCursorInfo)this.lstCursor.SelectedIndex;
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the components container, which owns the popup menu and the bar manager.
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
        /// Builds the layout and wires every event handler used above. Most editors sit inside
        /// panelSettings, while the label, the view list, chkRequired and the buttons are on the
        /// form itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.lblLabel = new LabelControl();
            this.txtLabel = new TextEdit();
            this.panelSettings = new GroupControl();
            this.txtMinDecimals = new SpinEdit();
            this.lblMaxDecimals = new LabelControl();
            this.txtMaxDecimals = new SpinEdit();
            this.lblMinDecimals = new LabelControl();
            this.lstDefaultTool = new ComboBoxEdit();
            this.lblDefaultTool = new LabelControl();
            this.lstCalculate = new ComboBoxEdit();
            this.txtMaximumValue = new SpinEdit();
            this.lblMaximumValue = new LabelControl();
            this.txtMinimumValue = new SpinEdit();
            this.lblMinimumValue = new LabelControl();
            this.lblDecimalSeparator = new LabelControl();
            this.txtDecimalSeparator = new TextEdit();
            this.chkCheckIfNotBlank = new CheckEdit();
            this.chkAlwaysCheck = new CheckEdit();
            this.chkCalculated = new CheckEdit();
            this.lblCursor = new LabelControl();
            this.chkCheckIfBlank = new CheckEdit();
            this.lstCursor = new ComboBoxEdit();
            this.btnExtractText = new SimpleButton();
            this.btnTestExtractText = new SimpleButton();
            this.chkExtractText = new CheckEdit();
            this.chkRequired = new CheckEdit();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.btnHelp = new SimpleButton();
            this.btnSettings = new DropDownButton();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.lblView = new LabelControl();
            this.lstView = new ComboBoxEdit();
            ((ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelSettings)).BeginInit();
            this.panelSettings.SuspendLayout();
            ((ISupportInitialize)(this.txtMinDecimals.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtMaxDecimals.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstDefaultTool.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstCalculate.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtMaximumValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtMinimumValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDecimalSeparator.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkCalculated.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkCheckIfBlank.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstCursor.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkExtractText.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkRequired.Properties)).BeginInit();
            ((ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((ISupportInitialize)(this.lstView.Properties)).BeginInit();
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
            this.txtLabel.Location = new System.Drawing.Point(132, 12);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(292, 20);
            this.txtLabel.TabIndex = 1;
            // 
            // panelSettings
            // 
            this.panelSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSettings.Appearance.Options.UseBackColor = true;
            this.panelSettings.BorderStyle = BorderStyles.NoBorder;
            this.panelSettings.Controls.Add(this.txtMinDecimals);
            this.panelSettings.Controls.Add(this.lblMaxDecimals);
            this.panelSettings.Controls.Add(this.txtMaxDecimals);
            this.panelSettings.Controls.Add(this.lblMinDecimals);
            this.panelSettings.Controls.Add(this.lstDefaultTool);
            this.panelSettings.Controls.Add(this.lblDefaultTool);
            this.panelSettings.Controls.Add(this.lstCalculate);
            this.panelSettings.Controls.Add(this.txtMaximumValue);
            this.panelSettings.Controls.Add(this.lblMaximumValue);
            this.panelSettings.Controls.Add(this.txtMinimumValue);
            this.panelSettings.Controls.Add(this.lblMinimumValue);
            this.panelSettings.Controls.Add(this.lblDecimalSeparator);
            this.panelSettings.Controls.Add(this.txtDecimalSeparator);
            this.panelSettings.Controls.Add(this.chkCheckIfNotBlank);
            this.panelSettings.Controls.Add(this.chkAlwaysCheck);
            this.panelSettings.Controls.Add(this.chkCalculated);
            this.panelSettings.Controls.Add(this.lblCursor);
            this.panelSettings.Controls.Add(this.chkCheckIfBlank);
            this.panelSettings.Controls.Add(this.lstCursor);
            this.panelSettings.Controls.Add(this.btnExtractText);
            this.panelSettings.Controls.Add(this.btnTestExtractText);
            this.panelSettings.Controls.Add(this.chkExtractText);
            this.panelSettings.Location = new System.Drawing.Point(2, 87);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(428, 318);
            this.panelSettings.TabIndex = 5;
            // 
            // txtMinDecimals
            // 
            this.txtMinDecimals.EditValue = new decimal(new int[] { 9, 0, 0, 0 });
            this.txtMinDecimals.Location = new System.Drawing.Point(130, 185);
            this.txtMinDecimals.Name = "txtMinDecimals";
            this.txtMinDecimals.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.txtMinDecimals.Properties.MaskSettings.Set("mask", "#");
            this.txtMinDecimals.Properties.MaxValue = new decimal(new int[] { 9, 0, 0, 0 });
            this.txtMinDecimals.Size = new System.Drawing.Size(70, 20);
            this.txtMinDecimals.TabIndex = 15;
            // 
            // lblMaxDecimals
            // 
            this.lblMaxDecimals.Location = new System.Drawing.Point(11, 214);
            this.lblMaxDecimals.Name = "lblMaxDecimals";
            this.lblMaxDecimals.Size = new System.Drawing.Size(107, 13);
            this.lblMaxDecimals.TabIndex = 16;
            this.lblMaxDecimals.Text = "Max. digits after dec.:";
            // 
            // txtMaxDecimals
            // 
            this.txtMaxDecimals.EditValue = new decimal(new int[] { 9, 0, 0, 0 });
            this.txtMaxDecimals.Location = new System.Drawing.Point(130, 211);
            this.txtMaxDecimals.Name = "txtMaxDecimals";
            this.txtMaxDecimals.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.txtMaxDecimals.Properties.MaskSettings.Set("mask", "#");
            this.txtMaxDecimals.Properties.MaxValue = new decimal(new int[] { 9, 0, 0, 0 });
            this.txtMaxDecimals.Size = new System.Drawing.Size(70, 20);
            this.txtMaxDecimals.TabIndex = 17;
            // 
            // lblMinDecimals
            // 
            this.lblMinDecimals.Location = new System.Drawing.Point(11, 188);
            this.lblMinDecimals.Name = "lblMinDecimals";
            this.lblMinDecimals.Size = new System.Drawing.Size(103, 13);
            this.lblMinDecimals.TabIndex = 14;
            this.lblMinDecimals.Text = "Min. digits after dec.:";
            // 
            // lstDefaultTool
            // 
            this.lstDefaultTool.EditValue = "Select Text";
            this.lstDefaultTool.Enabled = false;
            this.lstDefaultTool.Location = new System.Drawing.Point(249, 29);
            this.lstDefaultTool.Name = "lstDefaultTool";
            this.lstDefaultTool.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lstDefaultTool.Properties.DropDownRows = 15;
            this.lstDefaultTool.Properties.Items.AddRange(new object[] {
                "Zoom",
                "Select Text"});
            this.lstDefaultTool.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.lstDefaultTool.Size = new System.Drawing.Size(173, 20);
            this.lstDefaultTool.TabIndex = 4;
            // 
            // lblDefaultTool
            // 
            this.lblDefaultTool.Enabled = false;
            this.lblDefaultTool.Location = new System.Drawing.Point(163, 32);
            this.lblDefaultTool.Name = "lblDefaultTool";
            this.lblDefaultTool.Size = new System.Drawing.Size(60, 13);
            this.lblDefaultTool.TabIndex = 3;
            this.lblDefaultTool.Text = "Default tool:";
            // 
            // lstCalculate
            // 
            this.lstCalculate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstCalculate.Enabled = false;
            this.lstCalculate.Location = new System.Drawing.Point(249, 133);
            this.lstCalculate.Name = "lstCalculate";
            toolTipItem1.Text = "Setup";
            superToolTip1.Items.Add(toolTipItem1);
            this.lstCalculate.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstCalculate.Properties.DropDownRows = 15;
            this.lstCalculate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.lstCalculate.Properties.ButtonClick += new ButtonPressedEventHandler(this.lstCalculate_Properties_ButtonClick);
            this.lstCalculate.Size = new System.Drawing.Size(173, 20);
            this.lstCalculate.TabIndex = 9;
            // 
            // txtMaximumValue
            // 
            this.txtMaximumValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtMaximumValue.Location = new System.Drawing.Point(130, 263);
            this.txtMaximumValue.Name = "txtMaximumValue";
            this.txtMaximumValue.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.txtMaximumValue.Properties.MaxValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.txtMaximumValue.Properties.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtMaximumValue.Size = new System.Drawing.Size(113, 20);
            this.txtMaximumValue.TabIndex = 21;
            // 
            // lblMaximumValue
            // 
            this.lblMaximumValue.Location = new System.Drawing.Point(11, 266);
            this.lblMaximumValue.Name = "lblMaximumValue";
            this.lblMaximumValue.Size = new System.Drawing.Size(77, 13);
            this.lblMaximumValue.TabIndex = 20;
            this.lblMaximumValue.Text = "Maximum value:";
            // 
            // txtMinimumValue
            // 
            this.txtMinimumValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtMinimumValue.Location = new System.Drawing.Point(130, 237);
            this.txtMinimumValue.Name = "txtMinimumValue";
            this.txtMinimumValue.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.txtMinimumValue.Properties.MaxValue = new decimal(new int[] { -1, -1, -1, 0 });
            this.txtMinimumValue.Properties.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtMinimumValue.Size = new System.Drawing.Size(113, 20);
            this.txtMinimumValue.TabIndex = 19;
            // 
            // lblMinimumValue
            // 
            this.lblMinimumValue.Location = new System.Drawing.Point(11, 240);
            this.lblMinimumValue.Name = "lblMinimumValue";
            this.lblMinimumValue.Size = new System.Drawing.Size(73, 13);
            this.lblMinimumValue.TabIndex = 18;
            this.lblMinimumValue.Text = "Minimum value:";
            // 
            // lblDecimalSeparator
            // 
            this.lblDecimalSeparator.Location = new System.Drawing.Point(10, 162);
            this.lblDecimalSeparator.Name = "lblDecimalSeparator";
            this.lblDecimalSeparator.Size = new System.Drawing.Size(76, 13);
            this.lblDecimalSeparator.TabIndex = 10;
            this.lblDecimalSeparator.Text = "Decimal symbol:";
            // 
            // txtDecimalSeparator
            // 
            this.txtDecimalSeparator.Location = new System.Drawing.Point(130, 159);
            this.txtDecimalSeparator.Name = "txtDecimalSeparator";
            this.txtDecimalSeparator.Size = new System.Drawing.Size(70, 20);
            this.txtDecimalSeparator.TabIndex = 11;
            // 
            // chkCheckIfNotBlank
            // 
            this.chkCheckIfNotBlank.Location = new System.Drawing.Point(129, 107);
            this.chkCheckIfNotBlank.Name = "chkCheckIfNotBlank";
            this.chkCheckIfNotBlank.Properties.BorderStyle = BorderStyles.Default;
            this.chkCheckIfNotBlank.Properties.Caption = "Check if not blank";
            this.chkCheckIfNotBlank.Size = new System.Drawing.Size(141, 19);
            this.chkCheckIfNotBlank.TabIndex = 7;
            // 
            // chkAlwaysCheck
            // 
            this.chkAlwaysCheck.Location = new System.Drawing.Point(129, 55);
            this.chkAlwaysCheck.Name = "chkAlwaysCheck";
            this.chkAlwaysCheck.Properties.BorderStyle = BorderStyles.Default;
            this.chkAlwaysCheck.Properties.Caption = "Always check";
            this.chkAlwaysCheck.Size = new System.Drawing.Size(141, 19);
            this.chkAlwaysCheck.TabIndex = 5;
            this.chkAlwaysCheck.CheckedChanged += new EventHandler(this.chkAlwaysCheck_CheckedChanged);
            // 
            // chkCalculated
            // 
            this.chkCalculated.Location = new System.Drawing.Point(129, 133);
            this.chkCalculated.Name = "chkCalculated";
            this.chkCalculated.Properties.BorderStyle = BorderStyles.Default;
            this.chkCalculated.Properties.Caption = "Calculated:";
            this.chkCalculated.Size = new System.Drawing.Size(88, 19);
            this.chkCalculated.TabIndex = 8;
            this.chkCalculated.CheckedChanged += new EventHandler(this.chkCalculated_CheckedChanged);
            // 
            // lblCursor
            // 
            this.lblCursor.Location = new System.Drawing.Point(10, 292);
            this.lblCursor.Name = "lblCursor";
            this.lblCursor.Size = new System.Drawing.Size(36, 13);
            this.lblCursor.TabIndex = 22;
            this.lblCursor.Text = "Cursor:";
            // 
            // chkCheckIfBlank
            // 
            this.chkCheckIfBlank.Location = new System.Drawing.Point(129, 81);
            this.chkCheckIfBlank.Name = "chkCheckIfBlank";
            this.chkCheckIfBlank.Properties.BorderStyle = BorderStyles.Default;
            this.chkCheckIfBlank.Properties.Caption = "Check if blank";
            this.chkCheckIfBlank.Size = new System.Drawing.Size(141, 19);
            this.chkCheckIfBlank.TabIndex = 6;
            // 
            // lstCursor
            // 
            this.lstCursor.EditValue = "Preselect all";
            this.lstCursor.Location = new System.Drawing.Point(130, 289);
            this.lstCursor.Name = "lstCursor";
            this.lstCursor.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lstCursor.Properties.DropDownRows = 15;
            this.lstCursor.Properties.Items.AddRange(new object[] {
                "Preselect all",
                "In front",
                "At the end"});
            this.lstCursor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.lstCursor.Size = new System.Drawing.Size(113, 20);
            this.lstCursor.TabIndex = 23;
            // 
            // btnExtractText
            // 
            this.btnExtractText.Enabled = false;
            this.btnExtractText.Location = new System.Drawing.Point(249, 1);
            this.btnExtractText.Name = "btnExtractText";
            this.btnExtractText.Size = new System.Drawing.Size(75, 23);
            this.btnExtractText.TabIndex = 1;
            this.btnExtractText.Text = "Setup";
            this.btnExtractText.Click += new EventHandler(this.btnExtractText_Click);
            // 
            // btnTestExtractText
            // 
            this.btnTestExtractText.Enabled = false;
            this.btnTestExtractText.Location = new System.Drawing.Point(330, 1);
            this.btnTestExtractText.Name = "btnTestExtractText";
            this.btnTestExtractText.Size = new System.Drawing.Size(75, 23);
            this.btnTestExtractText.TabIndex = 2;
            this.btnTestExtractText.Text = "Test";
            this.btnTestExtractText.Visible = false;
            // 
            // chkExtractText
            // 
            this.chkExtractText.Location = new System.Drawing.Point(129, 3);
            this.chkExtractText.Name = "chkExtractText";
            this.chkExtractText.Properties.BorderStyle = BorderStyles.Default;
            this.chkExtractText.Properties.Caption = "Select text tool";
            this.chkExtractText.Size = new System.Drawing.Size(125, 19);
            this.chkExtractText.TabIndex = 0;
            this.chkExtractText.CheckedChanged += new EventHandler(this.chkExtractText_CheckedChanged);
            // 
            // chkRequired
            // 
            this.chkRequired.Location = new System.Drawing.Point(131, 64);
            this.chkRequired.Name = "chkRequired";
            this.chkRequired.Properties.BorderStyle = BorderStyles.Default;
            this.chkRequired.Properties.Caption = "Required";
            this.chkRequired.Size = new System.Drawing.Size(141, 19);
            this.chkRequired.TabIndex = 4;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(436, 0);
            this.barDockControlRight.Manager = null;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 443);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = DockStyle.Right;
            this.barDockControl1.Location = new System.Drawing.Point(436, 0);
            this.barDockControl1.Manager = null;
            this.barDockControl1.Size = new System.Drawing.Size(0, 443);
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
                new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new CancelEventHandler(this.popupMenuSettings_BeforePopup);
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
            this.barManagerPopupMenu.DockControls.Add(this.barDockControl2);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.mnuCopy,
                this.mnuPaste});
            this.barManagerPopupMenu.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(436, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 443);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(436, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 443);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = DockStyle.Right;
            this.barDockControl2.Location = new System.Drawing.Point(436, 0);
            this.barDockControl2.Manager = this.barManagerPopupMenu;
            this.barDockControl2.Size = new System.Drawing.Size(0, 443);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(171, 408);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 408);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 6;
            this.btnSettings.Text = "Settings";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(349, 408);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(260, 408);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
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
            this.lstView.Location = new System.Drawing.Point(132, 38);
            this.lstView.Name = "lstView";
            this.lstView.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lstView.Properties.DropDownRows = 15;
            this.lstView.Properties.Items.AddRange(new object[] {
                "Input",
                "Input (manual navigation)",
                "Read only"});
            this.lstView.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.lstView.Size = new System.Drawing.Size(292, 20);
            this.lstView.TabIndex = 3;
            this.lstView.SelectedIndexChanged += new EventHandler(this.lstView_SelectedIndexChanged);
            // 
            // CsvColumnNumberSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(436, 443);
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
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CsvColumnNumberSetupDialog";
            this.Opacity = 0D;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Number - Setup";
            this.Load += new EventHandler(this.CsvColumnNumberSetupDialog_Load);
            ((ISupportInitialize)(this.txtLabel.Properties)).EndInit();
            ((ISupportInitialize)(this.panelSettings)).EndInit();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((ISupportInitialize)(this.txtMinDecimals.Properties)).EndInit();
            ((ISupportInitialize)(this.txtMaxDecimals.Properties)).EndInit();
            ((ISupportInitialize)(this.lstDefaultTool.Properties)).EndInit();
            ((ISupportInitialize)(this.lstCalculate.Properties)).EndInit();
            ((ISupportInitialize)(this.txtMaximumValue.Properties)).EndInit();
            ((ISupportInitialize)(this.txtMinimumValue.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDecimalSeparator.Properties)).EndInit();
            ((ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).EndInit();
            ((ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit();
            ((ISupportInitialize)(this.chkCalculated.Properties)).EndInit();
            ((ISupportInitialize)(this.chkCheckIfBlank.Properties)).EndInit();
            ((ISupportInitialize)(this.lstCursor.Properties)).EndInit();
            ((ISupportInitialize)(this.chkExtractText.Properties)).EndInit();
            ((ISupportInitialize)(this.chkRequired.Properties)).EndInit();
            ((ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((ISupportInitialize)(this.lstView.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private LabelControl lblLabel;
        private TextEdit txtLabel;
        private GroupControl panelSettings;
        private ComboBoxEdit lstDefaultTool;
        private LabelControl lblDefaultTool;
        private ComboBoxEdit lstCalculate;
        private SpinEdit txtMaximumValue;
        private LabelControl lblMaximumValue;
        private SpinEdit txtMinimumValue;
        private LabelControl lblMinimumValue;
        private LabelControl lblDecimalSeparator;
        private TextEdit txtDecimalSeparator;
        private CheckEdit chkCheckIfNotBlank;
        private CheckEdit chkAlwaysCheck;
        private CheckEdit chkCalculated;
        private LabelControl lblCursor;
        private CheckEdit chkCheckIfBlank;
        private ComboBoxEdit lstCursor;
        private SimpleButton btnExtractText;
        private SimpleButton btnTestExtractText;
        private CheckEdit chkExtractText;
        private CheckEdit chkRequired;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private SimpleButton btnHelp;
        private DropDownButton btnSettings;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private LabelControl lblView;
        private ComboBoxEdit lstView;
        private SpinEdit txtMinDecimals;
        private LabelControl lblMaxDecimals;
        private SpinEdit txtMaxDecimals;
        private LabelControl lblMinDecimals;
    }
}
