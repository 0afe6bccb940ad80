/*
 * Edits a CalculateDateDifferenceSettings object through a dialog. The object pairs a first date
 * field with a second date, which is either a field or literal text, and adds an input format and
 * a button tooltip. The constructor fills both combos from one field array and calls Display to
 * load the settings into the controls. OK runs CheckSettings and then Save, which writes the
 * controls back into the same object that was passed in. The Settings popup copies or pastes a
 * settings object through the clipboard by reusing Save and Display, and all field matching relies
 * on the "{ Field, name }" label the combos show.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Evaluate;

namespace EvlaNia.Actions.Validate.Fields.Number
{
    public class CalculateDateDifferenceSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// This is the caller's object; Save(m_Settings) on OK overwrites its members in place,
        /// while Copy only saves into a deep copy.
        /// </summary>
        private readonly CalculateDateDifferenceSettings m_Settings;
        /// <summary>
        /// Source for both combo lists and for turning label text back into field ids in Save and
        /// CheckSettings.
        /// </summary>
        private readonly Field[] m_Fields;

        public CalculateDateDifferenceSetupDialog(AppSettings appSettings, CalculateDateDifferenceSettings settings, Field[] fields)
        {
            InitializeComponent();
            Opacity = 0;

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_Fields = fields;

            // Both lists hold the Field objects themselves; SelectedIndexChanged then replaces the
            // visible text with the label that Save and CheckSettings later match against.
            lstField1.Properties.Items.AddRange(fields);
            lstField2.Properties.Items.AddRange(fields);

            txtInputFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text); ((EvaluateExtractDate)txtInputFormat.Evaluator).Evaluate(654321);

            // Show panel form existing settings (if any)
            Display(m_Settings);
        }

        private void Display(CalculateDateDifferenceSettings settings)
        {
            lstField1.SelectTypeId(settings.FieldId1);

            // Try and select by Field GUID
            try
            {
                // Save stores a chosen field as its Id wrapped in braces, so a leading brace marks
                // a field reference and other text is a literal date value. If the braced text is
                // not a valid Guid, the constructor throws and the catch shows the raw text
                // instead.
                if (settings.Field2.StartsWith("{"))
                {
                    lstField2.SelectTypeId(new Guid(settings.Field2));
                }
                else
                {
                    lstField2.Text = settings.Field2;
                }
            }
            catch
            {
                lstField2.Text = settings.Field2;
            }

            txtInputFormat.Value        = settings.InputFormat;
            txtTooltip.Text             = settings.CalculateTooltip;
        }

        private void Save(CalculateDateDifferenceSettings settings)
        {
            // Put selected field info back
            settings.FieldId1 = Guid.Empty;
            // FieldId1 starts at Guid.Empty, so no match leaves it unset. Matching compares the
            // combo text with the label from FieldIndexToLabel, so it depends on that text rewrite
            // having run.
            foreach (var field in m_Fields)
                if ("{ Field, " + field + " }" == lstField1.Text)
                {
                    settings.FieldId1 = field.Id;
                    break;
                }

            // Free text is kept as typed; only text equal to a field label is replaced by the
            // braced Id that Display recognises.
            settings.Field2 = lstField2.Text;
            foreach (var field in m_Fields)
                if ("{ Field, " + field + " }" == lstField2.Text)
                {
                    settings.Field2 = "{" + field.Id + "}";
                    break;
                }

            settings.InputFormat        = txtInputFormat.Value;
            settings.CalculateTooltip   = txtTooltip.Text;
        }

        #region Event handling

        private void CalculateDateDifferenceSetupDialog_Load(object sender, EventArgs e)
        {
            // Restores window geometry saved under this form's Name and allows resizing by width
            // only.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only while the clipboard holds a CalculateDateDifferenceSettings
            // object.
            mnuPaste.Enabled = ClipBoard.FromClipboard<CalculateDateDifferenceSettings>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saving into a deep copy puts the current edits on the clipboard without touching the
            // caller's settings before OK.
            var settings = m_Settings.DeepCopy<CalculateDateDifferenceSettings>();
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
            CalculateDateDifferenceSettings settings = ClipBoard.FromClipboard<CalculateDateDifferenceSettings>();
            // Pasted settings only fill the controls; nothing reaches m_Settings until OK.
            if (settings != null)
                Display(settings);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If CheckSettings or Save throws, DialogResult stays None and the modal dialog
            // remains open with the message; only a full pass sets OK and closes it.
            DialogResult = DialogResult.None;
            try
            {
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
            DialogResult = DialogResult.None;
            if (lstField1.SelectedItem == null)
            {
                lstField1.Focus();
                throw new Exception("Please select an index field.");
            }

            // A second date that is not a field label must parse as a date in the chosen input
            // format; a throw from ToDate becomes the validation message.
            if (!m_Fields.Any(field => "{ Field, " + field + " }" == lstField2.Text))
            {
                try
                {
                    lstField2.Text.ToDate(txtInputFormat.Value);
                }
                catch
                {
                    lstField2.Focus();
                    throw new Exception("Please select an index field or enter a valid value.");
                }
            }
        }

        private void lstField1_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstField1.Text = FieldIndexToLabel(lstField1);
        }

        private void lstField2_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstField2.Text = FieldIndexToLabel(lstField2);
        }

        private static string FieldIndexToLabel(ComboBoxEdit control)
        {
            if (control.SelectedItem is Field field)
                return "{ Field, " + field + " }";
            // Items that are not Field come back as strings; with nothing selected, SelectedItem
            // is null and so is the result.
            return control.SelectedItem as string;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/validate/040-060/#03-14");
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private LabelControl lblField2;
        private TextEdit txtTooltip;
        private LabelControl lblTooltip;
        private ComboBoxEdit lstField2;
        private ComboBoxEdit lstField1;
        private LabelControl lblField1;
        private DropDownButton btnSettings;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private LabelControl lblInputFormat;
        private EvlaNia.Controls.Formula txtInputFormat;
        private SimpleButton btnHelp;

        /// <summary>
        /// Disposes the designer container, which owns the bar manager, tooltip controller and
        /// popup menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lblField2 = new LabelControl();
            this.txtTooltip = new TextEdit();
            this.lblTooltip = new LabelControl();
            this.lstField2 = new ComboBoxEdit();
            this.lstField1 = new ComboBoxEdit();
            this.lblField1 = new LabelControl();
            this.btnSettings = new DropDownButton();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.lblInputFormat = new LabelControl();
            this.txtInputFormat = new EvlaNia.Controls.Formula();
            this.btnHelp = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTooltip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField1.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.barManagerPopupMenu.MaxItemId = 11;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new Size(524, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 159);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new Size(524, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new Size(0, 159);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(524, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new Size(0, 159);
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
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // lblField2
            // 
            this.lblField2.Location = new Point(12, 41);
            this.lblField2.Name = "lblField2";
            this.lblField2.Size = new Size(65, 13);
            this.lblField2.TabIndex = 2;
            this.lblField2.Text = "Second Date:";
            // 
            // txtTooltip
            // 
            this.txtTooltip.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtTooltip.Location = new Point(100, 90);
            this.txtTooltip.Name = "txtTooltip";
            this.txtTooltip.Size = new Size(412, 20);
            this.txtTooltip.TabIndex = 7;
            // 
            // lblTooltip
            // 
            this.lblTooltip.Location = new Point(12, 93);
            this.lblTooltip.Name = "lblTooltip";
            this.lblTooltip.Size = new Size(69, 13);
            this.lblTooltip.TabIndex = 6;
            this.lblTooltip.Text = "Button tooltip:";
            // 
            // lstField2
            // 
            this.lstField2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstField2.Location = new Point(100, 38);
            this.lstField2.Name = "lstField2";
            this.lstField2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField2.Properties.DropDownRows = 15;
            this.lstField2.Size = new Size(412, 20);
            this.lstField2.TabIndex = 3;
            this.lstField2.SelectedIndexChanged += new EventHandler(this.lstField2_SelectedIndexChanged);
            // 
            // lstField1
            // 
            this.lstField1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstField1.Location = new Point(100, 12);
            this.lstField1.Name = "lstField1";
            this.lstField1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField1.Properties.DropDownRows = 15;
            this.lstField1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField1.Size = new Size(412, 20);
            this.lstField1.TabIndex = 1;
            this.lstField1.SelectedIndexChanged += new EventHandler(this.lstField1_SelectedIndexChanged);
            // 
            // lblField1
            // 
            this.lblField1.Location = new Point(12, 15);
            this.lblField1.Name = "lblField1";
            this.lblField1.Size = new Size(51, 13);
            this.lblField1.TabIndex = 0;
            this.lblField1.Text = "First Date:";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new Point(12, 124);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new Size(75, 23);
            this.btnSettings.TabIndex = 8;
            this.btnSettings.Text = "Settings";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(437, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new Point(348, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblInputFormat
            // 
            this.lblInputFormat.Location = new Point(100, 67);
            this.lblInputFormat.Name = "lblInputFormat";
            this.lblInputFormat.Size = new Size(38, 13);
            this.lblInputFormat.TabIndex = 4;
            this.lblInputFormat.Text = "Format:";
            // 
            // txtInputFormat
            // 
            this.txtInputFormat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtInputFormat.Appearance.BackColor = Color.Transparent;
            this.txtInputFormat.Appearance.Options.UseBackColor = true;
            this.txtInputFormat.Evaluator = null;
            this.txtInputFormat.Location = new Point(170, 64);
            this.txtInputFormat.Manager = this.barManagerPopupMenu;
            this.txtInputFormat.Name = "txtInputFormat";
            this.txtInputFormat.Preview = false;
            this.txtInputFormat.Size = new Size(342, 20);
            this.txtInputFormat.Syntax = EvaluateText.SyntaxType.Text;
            this.txtInputFormat.TabIndex = 5;
            this.txtInputFormat.Value = new string[0];
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnHelp.Location = new Point(259, 124);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // CalculateDateDifferenceSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(524, 159);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblInputFormat);
            this.Controls.Add(this.txtInputFormat);
            this.Controls.Add(this.lblField2);
            this.Controls.Add(this.txtTooltip);
            this.Controls.Add(this.lblTooltip);
            this.Controls.Add(this.lstField2);
            this.Controls.Add(this.lstField1);
            this.Controls.Add(this.lblField1);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalculateDateDifferenceSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Calculate Days Between Dates - Setup";
            this.Load += new EventHandler(this.CalculateDateDifferenceSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTooltip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
