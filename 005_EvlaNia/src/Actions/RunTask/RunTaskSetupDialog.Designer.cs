namespace EvlaNia.Actions.RunTask
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Diagnostics;
	using global::System.Linq;
	using global::System.Windows.Forms;
	using global::DevExpress.XtraEditors;
	
	using global::RaltaVik;
	using global::RaltaVik.Extensions;
	
	partial class RunTaskSetupDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Releases components created with this container, such as the popup menu, bar manager
			// and tooltip controller.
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
			this.components = new global::System.ComponentModel.Container();
			global::DevExpress.Utils.SuperToolTip superToolTip = new global::DevExpress.Utils.SuperToolTip();
			global::DevExpress.Utils.ToolTipItem toolTipItem = new global::DevExpress.Utils.ToolTipItem();
			this.tipDescription = new global::DevExpress.XtraEditors.PictureEdit();
			this.toolTipControllerPopupMenu = new global::DevExpress.Utils.ToolTipController(this.components);
			this.txtDescription = new global::DevExpress.XtraEditors.TextEdit();
			this.lblDescription = new global::DevExpress.XtraEditors.LabelControl();
			this.btnHelp = new global::DevExpress.XtraEditors.SimpleButton();
			this.btnSettings = new global::DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSettings = new global::DevExpress.XtraBars.PopupMenu(this.components);
			this.mnuCopy = new global::DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new global::DevExpress.XtraBars.BarButtonItem();
			this.barManagerPopupMenu = new global::DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
			this.btnFieldNumber = new global::DevExpress.XtraBars.BarButtonItem();
			this.btnFieldText = new global::DevExpress.XtraBars.BarButtonItem();
			this.btnFieldDatabase = new global::DevExpress.XtraBars.BarButtonItem();
			this.btnFieldDate = new global::DevExpress.XtraBars.BarButtonItem();
			this.btnFieldTable = new global::DevExpress.XtraBars.BarButtonItem();
			this.btnFieldHyperlink = new global::DevExpress.XtraBars.BarButtonItem();
			this.btnCancel = new global::DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new global::DevExpress.XtraEditors.SimpleButton();
			this.lstTasks = new global::DevExpress.XtraEditors.ComboBoxEdit();
			this.lblTask = new global::DevExpress.XtraEditors.LabelControl();
			((global::System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.lstTasks.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tipDescription
			// 
			this.tipDescription.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDescription.Location = new global::System.Drawing.Point(80, 16);
			this.tipDescription.Name = "tipDescription";
			this.tipDescription.Properties.AllowFocused = false;
			this.tipDescription.Properties.Appearance.BackColor = global::System.Drawing.Color.Transparent;
			this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
			this.tipDescription.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDescription.Size = new global::System.Drawing.Size(24, 24);
			toolTipItem.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip.Items.Add(toolTipItem);
			this.tipDescription.SuperTip = superToolTip;
			this.tipDescription.TabIndex = 1;
			this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new global::System.Drawing.Point(110, 18);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new global::System.Drawing.Size(322, 20);
			this.txtDescription.TabIndex = 2;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new global::System.Drawing.Point(12, 21);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new global::System.Drawing.Size(57, 13);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Description:";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new global::System.Drawing.Point(178, 80);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new global::System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 12;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += (s,e) => this.btnHelp_Click(s, e);
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = global::DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new global::System.Drawing.Point(12, 80);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new global::System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 11;
			this.btnSettings.Text = "Settings";
			// 
			// popupMenuSettings
			// 
			this.popupMenuSettings.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
			this.popupMenuSettings.Manager = this.barManagerPopupMenu;
			this.popupMenuSettings.Name = "popupMenuSettings";
			this.popupMenuSettings.BeforePopup += (s,e) => this.popupMenuSettings_BeforePopup(s, e);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Caption = "Copy";
			this.mnuCopy.Id = 2;
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.ItemClick += (s,e) => this.mnuCopy_ItemClick(s, e);
			// 
			// mnuPaste
			// 
			this.mnuPaste.Caption = "Paste";
			this.mnuPaste.Id = 3;
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.ItemClick += (s,e) => this.mnuPaste_ItemClick(s, e);
			// 
			// barManagerPopupMenu
			// 
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
			this.barManagerPopupMenu.Form = this;
			this.barManagerPopupMenu.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.btnFieldNumber,
            this.btnFieldText,
            this.btnFieldDatabase,
            this.btnFieldDate,
            this.btnFieldTable,
            this.btnFieldHyperlink});
			this.barManagerPopupMenu.MaxItemId = 11;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new global::System.Drawing.Size(444, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 119);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new global::System.Drawing.Size(444, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 119);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new global::System.Drawing.Point(444, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new global::System.Drawing.Size(0, 119);
			// 
			// btnFieldNumber
			// 
			this.btnFieldNumber.Caption = "Number";
			this.btnFieldNumber.Id = 4;
			this.btnFieldNumber.Name = "btnFieldNumber";
			// 
			// btnFieldText
			// 
			this.btnFieldText.Caption = "Text";
			this.btnFieldText.Id = 5;
			this.btnFieldText.Name = "btnFieldText";
			// 
			// btnFieldDatabase
			// 
			this.btnFieldDatabase.Caption = "Database";
			this.btnFieldDatabase.Id = 6;
			this.btnFieldDatabase.Name = "btnFieldDatabase";
			// 
			// btnFieldDate
			// 
			this.btnFieldDate.Caption = "Date and Time";
			this.btnFieldDate.Id = 7;
			this.btnFieldDate.Name = "btnFieldDate";
			// 
			// btnFieldTable
			// 
			this.btnFieldTable.Caption = "Table";
			this.btnFieldTable.Id = 9;
			this.btnFieldTable.Name = "btnFieldTable";
			this.btnFieldTable.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// btnFieldHyperlink
			// 
			this.btnFieldHyperlink.Caption = "Hyperlink";
			this.btnFieldHyperlink.Id = 10;
			this.btnFieldHyperlink.Name = "btnFieldHyperlink";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new global::System.Drawing.Point(357, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new global::System.Drawing.Point(267, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new global::System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 13;
			this.btnOK.Text = "OK";
			this.btnOK.Click += (s,e) => this.btnOK_Click(s, e);
			// 
			// lstTasks
			// 
			this.lstTasks.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this.lstTasks.Location = new global::System.Drawing.Point(110, 44);
			this.lstTasks.Name = "lstTasks";
			this.lstTasks.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
			new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstTasks.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstTasks.Size = new global::System.Drawing.Size(322, 20);
			this.lstTasks.TabIndex = 4;
			// 
			// lblTask
			// 
			this.lblTask.Location = new global::System.Drawing.Point(12, 47);
			this.lblTask.Name = "lblTask";
			this.lblTask.Size = new global::System.Drawing.Size(26, 13);
			this.lblTask.TabIndex = 3;
			this.lblTask.Text = "Task:";
			// 
			// RunTaskSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new global::System.Drawing.Size(444, 119);
			this.Controls.Add(this.lstTasks);
			this.Controls.Add(this.lblTask);
			this.Controls.Add(this.tipDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RunTaskSetupDialog";
			this.ShowInTaskbar = false;
			this.Text = "Task - Setup";
			this.Load += (s,e) => this.RunTaskSetupDialog_Load(s, e);
			((global::System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.lstTasks.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The description info icon; its tooltip stays up for 20 seconds through the shared
		/// tooltip controller.
		/// </summary>
		private global::DevExpress.XtraEditors.PictureEdit tipDescription;
		private global::DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private global::DevExpress.XtraEditors.TextEdit txtDescription;
		private global::DevExpress.XtraEditors.LabelControl lblDescription;
		private global::DevExpress.XtraEditors.SimpleButton btnHelp;
		private global::DevExpress.XtraEditors.DropDownButton btnSettings;
		private global::DevExpress.XtraBars.PopupMenu popupMenuSettings;
		private global::DevExpress.XtraBars.BarButtonItem mnuCopy;
		private global::DevExpress.XtraBars.BarButtonItem mnuPaste;
		/// <summary>
		/// Hosts the Copy and Paste menu items; the four dock controls are zero-sized, so no bar
		/// takes up space on the form.
		/// </summary>
		private global::DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
		private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private global::DevExpress.XtraBars.BarDockControl barDockControlRight;
		private global::DevExpress.XtraEditors.SimpleButton btnCancel;
		private global::DevExpress.XtraEditors.SimpleButton btnOK;
		private global::DevExpress.XtraBars.BarButtonItem btnFieldNumber;
		private global::DevExpress.XtraBars.BarButtonItem btnFieldText;
		private global::DevExpress.XtraBars.BarButtonItem btnFieldDatabase;
		private global::DevExpress.XtraBars.BarButtonItem btnFieldDate;
		private global::DevExpress.XtraBars.BarButtonItem btnFieldTable;
		/// <summary>
		/// The field buttons are registered with the bar manager but are not placed in the settings
		/// menu; the table item is also hidden.
		/// </summary>
		private global::DevExpress.XtraBars.BarButtonItem btnFieldHyperlink;
		/// <summary>
		/// Text editing is disabled, so a task can only be picked from the list, never typed.
		/// </summary>
		private global::DevExpress.XtraEditors.ComboBoxEdit lstTasks;
		private global::DevExpress.XtraEditors.LabelControl lblTask;
	}
}
