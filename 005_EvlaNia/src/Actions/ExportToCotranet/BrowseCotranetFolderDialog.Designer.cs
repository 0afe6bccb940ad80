using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Actions.ExportToCotranet
{
    partial class BrowseCotranetFolderDialog
    {
        private IContainer components = null;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFolder;
        private SimpleButton btnOK;
        private DevExpress.XtraTreeList.TreeList lstFolders;
        private SimpleButton btnCancel;
        private System.Windows.Forms.Timer timerLoad;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.colFolder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lstFolders = new DevExpress.XtraTreeList.TreeList();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)this.lstFolders).BeginInit();
            this.SuspendLayout();
            this.colFolder.Caption = "Répertoire";
            this.colFolder.FieldName = "Répertoire";
            this.colFolder.Name = "colFolder";
            this.colFolder.OptionsColumn.AllowEdit = false;
            this.colFolder.OptionsColumn.AllowFocus = false;
            this.colFolder.OptionsColumn.AllowMove = false;
            this.colFolder.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFolder.OptionsColumn.ReadOnly = true;
            this.colFolder.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.colFolder.Visible = true;
            this.colFolder.VisibleIndex = 0;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(140, 385);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.lstFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstFolders.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[1]
            {
        this.colFolder
            });
            this.lstFolders.Location = new Point(12, 12);
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.OptionsView.ShowIndicator = false;
            this.lstFolders.Size = new Size(292, 361);
            this.lstFolders.TabIndex = 0;
            this.lstFolders.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.lstFolders_BeforeExpand);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(229, 385);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Annuler";
            this.timerLoad.Tick += new EventHandler(this.timerLoad_Tick);
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(316, 420);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstFolders);
            this.Controls.Add(this.btnCancel);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(BrowseCotranetFolderDialog);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sélection du répertoire de destination";
            this.Load += new EventHandler(this.BrowseCotranetFolderDialog_Load);
            ((System.ComponentModel.ISupportInitialize)this.lstFolders).EndInit();
            this.ResumeLayout(false);
        }
    }
}
