using System.ComponentModel;
using System.Windows.Forms;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using EvlaNia.WorkflowService;
using DevExpress.Utils;
using System.Collections.Generic;
using System;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Office;

namespace EvlaNia.Dialogs
{
	partial class MsalOfficeConnectionDialog
	{
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			btnConnect = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			lblQuestion = new DevExpress.XtraEditors.LabelControl();
			timerRefresh = new Timer(components);
			lstUsers = new DevExpress.XtraEditors.ListBoxControl();
			btnList = new DevExpress.XtraEditors.SimpleButton();
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(lstUsers)).BeginInit();
			SuspendLayout();
			// 
			// btnConnect
			// 
			btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnConnect.Location = new System.Drawing.Point(247, 127);
			btnConnect.Name = "btnConnect";
			btnConnect.Size = new System.Drawing.Size(75, 23);
			btnConnect.TabIndex = 4;
			btnConnect.Text = "Connect";
			btnConnect.Click += new System.EventHandler(btnConnect_Click);
			// 
			// btnCancel
			// 
			btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(247, 300);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 5;
			btnCancel.Text = "Close";
			// 
			// lblQuestion
			// 
			lblQuestion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblQuestion.Appearance.Options.UseTextOptions = true;
			lblQuestion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			lblQuestion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			lblQuestion.Location = new System.Drawing.Point(12, 9);
			lblQuestion.Name = "lblQuestion";
			lblQuestion.Size = new System.Drawing.Size(310, 17);
			lblQuestion.TabIndex = 0;
			lblQuestion.Text = "Due to Office 365 security changes,";
			// 
			// timerRefresh
			// 
			timerRefresh.Tick += new System.EventHandler(timerRefresh_Tick);
			// 
			// lstUsers
			// 
			lstUsers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lstUsers.Location = new System.Drawing.Point(12, 56);
			lstUsers.Name = "lstUsers";
			lstUsers.Size = new System.Drawing.Size(221, 232);
			lstUsers.TabIndex = 2;
			lstUsers.SelectedIndexChanged += new System.EventHandler(lstUsers_SelectedIndexChanged);
			// 
			// btnList
			// 
			btnList.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnList.Appearance.Options.UseTextOptions = true;
			btnList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			btnList.Location = new System.Drawing.Point(247, 56);
			btnList.Name = "btnList";
			btnList.Size = new System.Drawing.Size(75, 36);
			btnList.TabIndex = 3;
			btnList.Text = "List Tasks / Workflows";
			btnList.Click += new System.EventHandler(btnList_Click);
			// 
			// labelControl1
			// 
			labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			labelControl1.Appearance.Options.UseTextOptions = true;
			labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControl1.Location = new System.Drawing.Point(12, 27);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new System.Drawing.Size(310, 17);
			labelControl1.TabIndex = 1;
			labelControl1.Text = "the following user accounts need to be reconnected.";
			// 
			// MsalOfficeConnectionDialog
			// 
			AcceptButton = btnCancel;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(334, 335);
			Controls.Add(labelControl1);
			Controls.Add(btnList);
			Controls.Add(lstUsers);
			Controls.Add(lblQuestion);
			Controls.Add(btnConnect);
			Controls.Add(btnCancel);
			IconOptions.ShowIcon = false;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "MsalOfficeConnectionDialog";
			Opacity = 0D;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Office 365 Users";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(MsalOfficeConnectionDialog_FormClosing);
			Load += new System.EventHandler(MsalOfficeConnectionDialog_Load);
			((System.ComponentModel.ISupportInitialize)(lstUsers)).EndInit();
			ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton btnConnect;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.LabelControl lblQuestion;
		private Timer timerRefresh;
		private DevExpress.XtraEditors.ListBoxControl lstUsers;
		private DevExpress.XtraEditors.SimpleButton btnList;
		private DevExpress.XtraEditors.LabelControl labelControl1;
	}
}
