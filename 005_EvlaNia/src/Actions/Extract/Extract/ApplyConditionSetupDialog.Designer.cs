using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Extract
{
	public partial class ApplyConditionSetupDialog
	{
	
		#region Windows Form Designer generated code
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private EvlaNia.Controls.Formula txtCondition;
		private DevExpress.XtraEditors.LabelControl lblCondition;
		private DevExpress.XtraEditors.ComboBoxEdit lstField;
		private DevExpress.XtraEditors.LabelControl lblField;
		private DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem mnuCopy;
		private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private EvlaNia.Controls.FormulaMultiLine txtConditionMulti;
		private DevExpress.XtraEditors.PictureEdit tipConditionEqual;
		private DevExpress.XtraEditors.PictureEdit tipConditionNotEqual;
		
		private void InitializeComponent()
		{
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lblCondition = new DevExpress.XtraEditors.LabelControl();
			this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblField = new DevExpress.XtraEditors.LabelControl();
			this.txtCondition = new EvlaNia.Controls.Formula();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController();
			this.txtConditionMulti = new EvlaNia.Controls.FormulaMultiLine();
			this.tipConditionEqual = new DevExpress.XtraEditors.PictureEdit();
			this.tipConditionNotEqual = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize) (this.lstField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.tipConditionEqual.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.tipConditionNotEqual.Properties)).BeginInit();
			this.SuspendLayout();
			//
			//btnCancel
			//
			this.btnCancel.Anchor = (AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(597, 193);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			//
			//btnOK
			//
			this.btnOK.Anchor = (AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnOK.Location = new System.Drawing.Point(508, 193);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			//lblCondition
			//
			this.lblCondition.Location = new System.Drawing.Point(12, 41);
			this.lblCondition.Name = "lblCondition";
			this.lblCondition.Size = new System.Drawing.Size(130, 13);
			this.lblCondition.TabIndex = 2;
			this.lblCondition.Text = "is greater than or equal to:";
			//
			//lstField
			//
			this.lstField.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lstField.Location = new System.Drawing.Point(150, 12);
			this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstField.Properties.DropDownRows = 15;
			this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstField.Size = new System.Drawing.Size(522, 20);
			this.lstField.TabIndex = 1;
			//
			//lblField
			//
			this.lblField.Location = new System.Drawing.Point(12, 15);
			this.lblField.Name = "lblField";
			this.lblField.Size = new System.Drawing.Size(77, 13);
			this.lblField.TabIndex = 0;
			this.lblField.Text = "If value of field:";
			//
			//txtCondition
			//
			this.txtCondition.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtCondition.Enabled = false;
			this.txtCondition.Location = new System.Drawing.Point(150, 38);
			this.txtCondition.Manager = this.barManagerPopupMenu;
			this.txtCondition.Name = "txtCondition";
			this.txtCondition.PreviewPrefix = "";
			this.txtCondition.Size = new System.Drawing.Size(522, 41);
			this.txtCondition.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
			this.txtCondition.TabIndex = 4;
			this.txtCondition.Value = new string[0];
			this.txtCondition.Visible = false;
			//
			//barManagerPopupMenu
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
			//barDockControlTop
			//
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
			//
			//barDockControlBottom
			//
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 228);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
			//
			//barDockControlLeft
			//
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 228);
			//
			//barDockControlRight
			//
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 228);
			//
			//mnuCopy
			//
			this.mnuCopy.Caption = "Copy";
			this.mnuCopy.Id = 0;
			this.mnuCopy.Name = "mnuCopy";
			//
			//mnuPaste
			//
			this.mnuPaste.Caption = "Paste";
			this.mnuPaste.Id = 1;
			this.mnuPaste.Name = "mnuPaste";
			//
			//toolTipControllerPopupMenu
			//
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			//
			//txtConditionMulti
			//
			this.txtConditionMulti.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.txtConditionMulti.Location = new System.Drawing.Point(150, 38);
			this.txtConditionMulti.Manager = this.barManagerPopupMenu;
			this.txtConditionMulti.Name = "txtConditionMulti";
			this.txtConditionMulti.PreviewPrefix = "";
			this.txtConditionMulti.Size = new System.Drawing.Size(522, 143);
			this.txtConditionMulti.TabIndex = 5;
			this.txtConditionMulti.Value = new string[0];
			this.txtConditionMulti.Visible = false;
			//
			//tipConditionEqual
			//
			this.tipConditionEqual.Cursor = Cursors.Default;
			this.tipConditionEqual.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipConditionEqual.Location = new System.Drawing.Point(7, 57);
			this.tipConditionEqual.Name = "tipConditionEqual";
			this.tipConditionEqual.Properties.AllowFocused = false;
			this.tipConditionEqual.Properties.Appearance.BackColor = Color.Transparent;
			this.tipConditionEqual.Properties.Appearance.Options.UseBackColor = true;
			this.tipConditionEqual.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipConditionEqual.Size = new System.Drawing.Size(24, 24);
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			toolTipItem1.Text = "The extraction will take place if the field value is equal to any of the values specified.  Each line represents a possible value.";
			superToolTip1.Items.Add(toolTipItem1);
			this.tipConditionEqual.SuperTip = superToolTip1;
			this.tipConditionEqual.TabIndex = 3;
			this.tipConditionEqual.ToolTipController = this.toolTipControllerPopupMenu;
			//
			//tipConditionNotEqual
			//
			this.tipConditionNotEqual.Cursor = Cursors.Default;
			this.tipConditionNotEqual.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipConditionNotEqual.Location = new System.Drawing.Point(7, 57);
			this.tipConditionNotEqual.Name = "tipConditionNotEqual";
			this.tipConditionNotEqual.Properties.AllowFocused = false;
			this.tipConditionNotEqual.Properties.Appearance.BackColor = Color.Transparent;
			this.tipConditionNotEqual.Properties.Appearance.Options.UseBackColor = true;
			this.tipConditionNotEqual.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipConditionNotEqual.Size = new System.Drawing.Size(24, 24);
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			toolTipItem2.Text = "The extraction will take place if the field value is not equal to one of the values specified.  Each line represents a possible value. ";
			superToolTip2.Items.Add(toolTipItem2);
			this.tipConditionNotEqual.SuperTip = superToolTip2;
			this.tipConditionNotEqual.TabIndex = 4;
			this.tipConditionNotEqual.ToolTipController = this.toolTipControllerPopupMenu;
			//
			//ApplyConditionSetupDialog
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(684, 228);
			this.Controls.Add(this.tipConditionNotEqual);
			this.Controls.Add(this.tipConditionEqual);
			this.Controls.Add(this.txtConditionMulti);
			this.Controls.Add(this.txtCondition);
			this.Controls.Add(this.lblCondition);
			this.Controls.Add(this.lstField);
			this.Controls.Add(this.lblField);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApplyConditionSetupDialog";
            this.ShowIcon = false;
			this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Apply Condition - Setup";
			this.Load += new System.EventHandler(this.ApplyConditionSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize) (this.lstField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.tipConditionEqual.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.tipConditionNotEqual.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
