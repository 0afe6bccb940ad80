using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using EvlaNia.Controls;

namespace EvlaNia.Actions.Extract.Edit.CalcDate
{
    partial class ExtractRuleEditCalcDateSetupDialog
    {
        #region Component Designer generated code

        private IContainer components = null;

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
            this.components = new Container();
            var superToolTip1 = new SuperToolTip();
            var toolTipItem1 = new ToolTipItem();
            this.lstValue = new ComboBoxEdit();
            this.lblValue = new LabelControl();
            this.lstOperation = new ComboBoxEdit();
            this.lblOperation = new LabelControl();
            this.lstSourceField = new ComboBoxEdit();
            this.lblSourceField = new LabelControl();
            this.barManagerPopupMenu = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.mnuCopy = new BarButtonItem();
            this.mnuPaste = new BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.lstField = new ComboBoxEdit();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.popupMenuSettings = new PopupMenu(this.components);
            this.txtDescription = new TextEdit();
            this.lblDescription = new LabelControl();
            this.lblField = new LabelControl();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.txtInputFormat = new Formula();
            this.lblInputFormat = new LabelControl();
            this.txtOutputFormat = new Formula();
            this.lblOutputFormat = new LabelControl();
            this.lblDays = new LabelControl();
            this.btnHelp = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstValue
            // 
            this.lstValue.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lstValue.Location = new Point(130, 194);
            this.lstValue.Name = "lstValue";
            this.lstValue.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lstValue.Properties.DropDownRows = 15;
            this.lstValue.Size = new Size(353, 20);
            this.lstValue.TabIndex = 14;
            this.lstValue.SelectedIndexChanged += new System.EventHandler(this.lstValue_SelectedIndexChanged);
            // 
            // lblValue
            // 
            this.lblValue.Location = new Point(12, 197);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new Size(30, 13);
            this.lblValue.TabIndex = 13;
            this.lblValue.Text = "Value:";
            // 
            // lstOperation
            // 
            this.lstOperation.Location = new Point(130, 168);
            this.lstOperation.Name = "lstOperation";
            this.lstOperation.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lstOperation.Properties.DropDownRows = 15;
            this.lstOperation.Properties.Items.AddRange(new object[] {
            "+",
            "-"});
            this.lstOperation.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.lstOperation.Size = new Size(43, 20);
            this.lstOperation.TabIndex = 12;
            // 
            // lblOperation
            // 
            this.lblOperation.Location = new Point(12, 171);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new Size(52, 13);
            this.lblOperation.TabIndex = 11;
            this.lblOperation.Text = "Operation:";
            // 
            // lstSourceField
            // 
            this.lstSourceField.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lstSourceField.Location = new Point(130, 116);
            this.lstSourceField.Name = "lstSourceField";
            this.lstSourceField.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lstSourceField.Properties.DropDownRows = 15;
            this.lstSourceField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.lstSourceField.Size = new Size(382, 20);
            this.lstSourceField.TabIndex = 8;
            // 
            // lblSourceField
            // 
            this.lblSourceField.Location = new Point(12, 119);
            this.lblSourceField.Name = "lblSourceField";
            this.lblSourceField.Size = new Size(26, 13);
            this.lblSourceField.TabIndex = 7;
            this.lblSourceField.Text = "Field:";
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new BarItem[] {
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
            this.barDockControlBottom.Location = new Point(0, 261);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new Size(524, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new Size(0, 261);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(524, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new Size(0, 261);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // lstField
            // 
            this.lstField.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lstField.Location = new Point(130, 38);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.lstField.Size = new Size(382, 20);
            this.lstField.TabIndex = 4;
            this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(437, 227);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new Point(348, 227);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.mnuCopy),
            new LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtDescription.Location = new Point(130, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(382, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new Point(12, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // lblField
            // 
            this.lblField.Location = new Point(12, 41);
            this.lblField.Name = "lblField";
            this.lblField.Size = new Size(59, 13);
            this.lblField.TabIndex = 3;
            this.lblField.Text = "Target field:";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new Point(12, 227);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new Size(75, 23);
            this.btnSettings.TabIndex = 16;
            this.btnSettings.Text = "Settings";
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = Cursors.Default;
            this.tipDescription.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new Point(80, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = BorderStyles.NoBorder;
            this.tipDescription.Size = new Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtInputFormat
            // 
            this.txtInputFormat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtInputFormat.Appearance.BackColor = Color.Transparent;
            this.txtInputFormat.Appearance.Options.UseBackColor = true;
            this.txtInputFormat.Evaluator = null;
            this.txtInputFormat.Location = new Point(200, 142);
            this.txtInputFormat.Manager = this.barManagerPopupMenu;
            this.txtInputFormat.Name = "txtInputFormat";
            this.txtInputFormat.Preview = false;
            this.txtInputFormat.Size = new Size(312, 20);
            this.txtInputFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtInputFormat.TabIndex = 10;
            this.txtInputFormat.Value = new string[0];
            // 
            // lblInputFormat
            // 
            this.lblInputFormat.Location = new Point(130, 145);
            this.lblInputFormat.Name = "lblInputFormat";
            this.lblInputFormat.Size = new Size(38, 13);
            this.lblInputFormat.TabIndex = 9;
            this.lblInputFormat.Text = "Format:";
            // 
            // txtOutputFormat
            // 
            this.txtOutputFormat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtOutputFormat.Appearance.BackColor = Color.Transparent;
            this.txtOutputFormat.Appearance.Options.UseBackColor = true;
            this.txtOutputFormat.Evaluator = null;
            this.txtOutputFormat.Location = new Point(200, 64);
            this.txtOutputFormat.Manager = this.barManagerPopupMenu;
            this.txtOutputFormat.Name = "txtOutputFormat";
            this.txtOutputFormat.Preview = false;
            this.txtOutputFormat.Size = new Size(312, 20);
            this.txtOutputFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtOutputFormat.TabIndex = 6;
            this.txtOutputFormat.Value = new string[0];
            // 
            // lblOutputFormat
            // 
            this.lblOutputFormat.Location = new Point(130, 67);
            this.lblOutputFormat.Name = "lblOutputFormat";
            this.lblOutputFormat.Size = new Size(38, 13);
            this.lblOutputFormat.TabIndex = 5;
            this.lblOutputFormat.Text = "Format:";
            // 
            // lblDays
            // 
            this.lblDays.Location = new Point(489, 197);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new Size(23, 13);
            this.lblDays.TabIndex = 15;
            this.lblDays.Text = "days";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnHelp.Location = new Point(259, 226);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.TabIndex = 17;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ExtractRuleEditCalcDateSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(524, 261);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.txtInputFormat);
            this.Controls.Add(this.lblInputFormat);
            this.Controls.Add(this.txtOutputFormat);
            this.Controls.Add(this.lblOutputFormat);
            this.Controls.Add(this.lstValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lstOperation);
            this.Controls.Add(this.lblOperation);
            this.Controls.Add(this.lstSourceField);
            this.Controls.Add(this.lblSourceField);
            this.Controls.Add(this.lstField);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractRuleEditCalcDateSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Calculate Date - Setup";
            this.Load += new System.EventHandler(this.ExtractRuleEditCalcDateSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSourceField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComboBoxEdit lstValue;
        private LabelControl lblValue;
        private ComboBoxEdit lstOperation;
        private LabelControl lblOperation;
        private ComboBoxEdit lstSourceField;
        private LabelControl lblSourceField;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private ComboBoxEdit lstField;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private LabelControl lblField;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private PictureEdit tipDescription;
        private Formula txtInputFormat;
        private LabelControl lblInputFormat;
        private Formula txtOutputFormat;
        private LabelControl lblOutputFormat;
        private LabelControl lblDays;
        private SimpleButton btnHelp;
    }
}
