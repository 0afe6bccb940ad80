using DevExpress.XtraEditors;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
	partial class AccountInfoDialog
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timerLoad = new System.Windows.Forms.Timer(this.components);
			this.lblMaximumCalls = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.txtMaximumCalls = new DevExpress.XtraEditors.TextEdit();
			this.txtUsedCalls = new DevExpress.XtraEditors.TextEdit();
			this.lblUsedCalls = new DevExpress.XtraEditors.LabelControl();
			this.txtRemainingCalls = new DevExpress.XtraEditors.TextEdit();
			this.lblRemainingCalls = new DevExpress.XtraEditors.LabelControl();
			this.txtResetTime = new DevExpress.XtraEditors.LabelControl();
			this.txtResetCycle = new DevExpress.XtraEditors.TextEdit();
			this.lblResetCycle = new DevExpress.XtraEditors.LabelControl();
			this.lblResetCycleUnit = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.txtMaximumCalls.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsedCalls.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRemainingCalls.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResetCycle.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// timerLoad
			// 
			this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
			// 
			// lblMaximumCalls
			// 
			this.lblMaximumCalls.Location = new System.Drawing.Point(12, 15);
			this.lblMaximumCalls.Name = "lblMaximumCalls";
			this.lblMaximumCalls.Size = new System.Drawing.Size(71, 13);
			this.lblMaximumCalls.TabIndex = 1;
			this.lblMaximumCalls.Text = "Maximum calls:";
			// 
			// btnCancel
			//
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(247, 148);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Close";
			// 
			// txtMaximumCalls
			//
			this.txtMaximumCalls.EditValue = "";
			this.txtMaximumCalls.Location = new System.Drawing.Point(112, 12);
			this.txtMaximumCalls.Name = "txtMaximumCalls";
			this.txtMaximumCalls.Properties.Appearance.Options.UseTextOptions = true;
			this.txtMaximumCalls.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtMaximumCalls.Properties.ReadOnly = true;
			this.txtMaximumCalls.Size = new System.Drawing.Size(101, 20);
			this.txtMaximumCalls.TabIndex = 2;
			// 
			// txtUsedCalls
			//
			this.txtUsedCalls.EditValue = "";
			this.txtUsedCalls.Location = new System.Drawing.Point(112, 38);
			this.txtUsedCalls.Name = "txtUsedCalls";
			this.txtUsedCalls.Properties.Appearance.Options.UseTextOptions = true;
			this.txtUsedCalls.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtUsedCalls.Properties.ReadOnly = true;
			this.txtUsedCalls.Size = new System.Drawing.Size(101, 20);
			this.txtUsedCalls.TabIndex = 4;
			// 
			// lblUsedCalls
			//
			this.lblUsedCalls.Location = new System.Drawing.Point(12, 41);
			this.lblUsedCalls.Name = "lblUsedCalls";
			this.lblUsedCalls.Size = new System.Drawing.Size(51, 13);
			this.lblUsedCalls.TabIndex = 3;
			this.lblUsedCalls.Text = "Used calls:";
			// 
			// txtRemainingCalls
			//
			this.txtRemainingCalls.EditValue = "";
			this.txtRemainingCalls.Location = new System.Drawing.Point(112, 64);
			this.txtRemainingCalls.Name = "txtRemainingCalls";
			this.txtRemainingCalls.Properties.Appearance.Options.UseTextOptions = true;
			this.txtRemainingCalls.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtRemainingCalls.Properties.ReadOnly = true;
			this.txtRemainingCalls.Size = new System.Drawing.Size(101, 20);
			this.txtRemainingCalls.TabIndex = 6;
			// 
			// lblRemainingCalls
			//
			this.lblRemainingCalls.Location = new System.Drawing.Point(12, 67);
			this.lblRemainingCalls.Name = "lblRemainingCalls";
			this.lblRemainingCalls.Size = new System.Drawing.Size(76, 13);
			this.lblRemainingCalls.TabIndex = 5;
			this.lblRemainingCalls.Text = "Remaining calls:";
			// 
			// txtResetTime
			//
			this.txtResetTime.Location = new System.Drawing.Point(12, 93);
			this.txtResetTime.Name = "txtResetTime";
			this.txtResetTime.Size = new System.Drawing.Size(0, 13);
			this.txtResetTime.TabIndex = 7;
			// 
			// txtResetCycle
			//
			this.txtResetCycle.EditValue = "";
			this.txtResetCycle.Location = new System.Drawing.Point(112, 116);
			this.txtResetCycle.Name = "txtResetCycle";
			this.txtResetCycle.Properties.Appearance.Options.UseTextOptions = true;
			this.txtResetCycle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtResetCycle.Properties.ReadOnly = true;
			this.txtResetCycle.Size = new System.Drawing.Size(101, 20);
			this.txtResetCycle.TabIndex = 9;
			// 
			// lblResetCycle
			//
			this.lblResetCycle.Location = new System.Drawing.Point(12, 119);
			this.lblResetCycle.Name = "lblResetCycle";
			this.lblResetCycle.Size = new System.Drawing.Size(59, 13);
			this.lblResetCycle.TabIndex = 8;
			this.lblResetCycle.Text = "Reset cycle:";
			// 
			// lblResetCycleUnit
			//
			this.lblResetCycleUnit.Location = new System.Drawing.Point(219, 119);
			this.lblResetCycleUnit.Name = "lblResetCycleUnit";
			this.lblResetCycleUnit.Size = new System.Drawing.Size(23, 13);
			this.lblResetCycleUnit.TabIndex = 10;
			this.lblResetCycleUnit.Text = "days";
			// 
			// AccountInfoDialog
			//
			this.AcceptButton = this.btnCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(334, 183);
			this.Controls.Add(this.lblResetCycleUnit);
			this.Controls.Add(this.txtResetCycle);
			this.Controls.Add(this.lblResetCycle);
			this.Controls.Add(this.txtResetTime);
			this.Controls.Add(this.txtRemainingCalls);
			this.Controls.Add(this.lblRemainingCalls);
			this.Controls.Add(this.txtUsedCalls);
			this.Controls.Add(this.lblUsedCalls);
			this.Controls.Add(this.txtMaximumCalls);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblMaximumCalls);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccountInfoDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Account Info";
			this.Load += new System.EventHandler(this.AccountInfoDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtMaximumCalls.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsedCalls.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRemainingCalls.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtResetCycle.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Timer timerLoad;
		private LabelControl lblMaximumCalls;
		private SimpleButton btnCancel;
		private TextEdit txtMaximumCalls;
		private TextEdit txtUsedCalls;
		private LabelControl lblUsedCalls;
		private TextEdit txtRemainingCalls;
		private LabelControl lblRemainingCalls;
		private LabelControl txtResetTime;
		private TextEdit txtResetCycle;
		private LabelControl lblResetCycle;
		private LabelControl lblResetCycleUnit;
	}
}
