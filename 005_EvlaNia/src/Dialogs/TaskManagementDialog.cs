/*
 * Shows the tasks held on a server as a checklist where each row can be marked for deletion or
 * switched between active and inactive, then sends the pending changes back in one call. The
 * constructor fills the list from the server. The check-box handlers and the all-on/all-off
 * buttons update the node values and then call Count. Count compares each row's Active value with
 * the state loaded from the server and rebuilds the three ID arrays, the status-bar counters and
 * the Apply button state. Apply reads those arrays, so Count must have run after the last edit for
 * the sent changes to match the screen.
 */
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;

namespace EvlaNia.Dialogs
{
    public class TaskManagementDialog : XtraForm
    {
        readonly AppSettings m_AppSettings;
        readonly string m_ServerUrl;

        /// <summary>
        /// Task IDs pending each kind of change. Count rebuilds these arrays on every edit, and
        /// btnOK_Click sends them. They start empty.
        /// </summary>
        Guid[] m_Delete = new Guid[] { };
        Guid[] m_Activate = new Guid[] { };
        Guid[] m_Deactivate = new Guid[] { };

        public TaskManagementDialog(AppSettings appSettings, string serverUrl)
        {
            InitializeComponent();
            this.Opacity = 0;

            m_AppSettings = appSettings;
            m_ServerUrl = serverUrl;

            try
            {
                // Fetches the ID list first and then one header per ID. If any fetch throws, the
                // rows added before the failure stay in the list.
                foreach (var task in MetaServer.Server.ListTaskIds(serverUrl).Select(id => MetaServer.Server.TaskHeader(serverUrl, id)))
                {
                    var leaf = lstTasks.AppendNode(null, -1);
                    leaf[colDelete] = false;
                    // Active starts equal to the server state, and the hidden Enabled column keeps
                    // that original state, so Count can tell which rows the user changed.
                    leaf[colActive] = leaf[colEnabled] = task.Enabled;
                    leaf[colTask] = new DisplayTask(task);
                }
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(this, e.Message, Text);
            }
        }

        private void TaskManagementDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight);
        }

        private void lstTasks_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            // The column at visible position 0 shows a 1-based row number taken from the node's
            // visible index, so the third visible row shows "3".
            if (e.Column.VisibleIndex == 0)
            {
                int order = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(order);
            }
        }

        private void btnDeactivateAll_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in lstTasks.Nodes) node[colActive] = false;
            Count();
        }

        private void btnActivateAll_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in lstTasks.Nodes) node[colActive] = true;
            Count();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Tests the status-bar counters rather than the arrays. Both are set together in
            // Count.
            if ("0" != txtDeleted.Caption || "0" != txtActivated.Caption || "0" != txtDeactivated.Caption)
            {
                try
                {
                    MetaServer.Server.ChangeTasks(m_ServerUrl, m_Delete, m_Activate, m_Deactivate);
                    // The success text is raised as an exception so that success and failure reach
                    // the same message box. The dialog closes with OK in either case.
                    throw new Exception("Your changes have been applied.");
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, ex.Message, Text);
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void chkActive_EditValueChanged(object sender, EventArgs e)
        {
            // Commits the check-box value to the node before Count reads it. Otherwise Count would
            // see the value from before the click.
            lstTasks.PostEditor();
            Count();
        }

        private void chkDelete_EditValueChanged(object sender, EventArgs e)
        {
            lstTasks.PostEditor();
            Count();
        }

        private void Count()
        {
            var delete = new List<DisplayTask>();
            var activate = new List<DisplayTask>();
            var deactivate = new List<DisplayTask>();

            foreach (TreeListNode node in lstTasks.Nodes)
            {
                // Delete wins over any Active change. A row that is active but was not enabled is
                // to be activated. A row that is inactive but was enabled is to be deactivated.
                // Rows matching their original state are skipped. Example: enabled on the server,
                // Active unchecked, Delete unchecked adds the row to deactivate.
                if ((bool)node[colDelete]) delete.Add((DisplayTask)node[colTask]);
                else if ((bool)node[colActive]) { if (!(bool)node[colEnabled]) activate.Add((DisplayTask)node[colTask]); }
                else if ((bool)node[colEnabled]) deactivate.Add((DisplayTask)node[colTask]);
            }

            txtDeleted.Caption = Convert.ToString(delete.Count);
            txtActivated.Caption = Convert.ToString(activate.Count);
            txtDeactivated.Caption = Convert.ToString(deactivate.Count);

            m_Delete = delete.Select(task => task.TaskId).ToArray();
            m_Activate = activate.Select(task => task.TaskId).ToArray();
            m_Deactivate = deactivate.Select(task => task.TaskId).ToArray();

            bool changed = 0 != delete.Count || 0 != activate.Count || 0 != deactivate.Count;
            btnOK.Enabled = changed;
            // With no pending changes, Enter triggers Cancel instead of the disabled Apply button.
            AcceptButton = changed ? (IButtonControl)btnOK : btnCancel;
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnActivateAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeactivateAll = new DevExpress.XtraEditors.SimpleButton();
            this.lstTasks = new DevExpress.XtraTreeList.TreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDelete = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkDelete = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colActive = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkActive = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTask = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.lblDelete = new DevExpress.XtraBars.BarStaticItem();
            this.txtDeleted = new DevExpress.XtraBars.BarStaticItem();
            this.lblActivated = new DevExpress.XtraBars.BarStaticItem();
            this.txtActivated = new DevExpress.XtraBars.BarStaticItem();
            this.lblDeactivated = new DevExpress.XtraBars.BarStaticItem();
            this.txtDeactivated = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.panelDialog = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lstTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDialog)).BeginInit();
            this.panelDialog.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(447, 251);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(357, 251);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Apply";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnActivateAll
            // 
            this.btnActivateAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnActivateAll.Location = new System.Drawing.Point(121, 251);
            this.btnActivateAll.Name = "btnActivateAll";
            this.btnActivateAll.Size = new System.Drawing.Size(75, 23);
            this.btnActivateAll.TabIndex = 2;
            this.btnActivateAll.Text = "Activate All";
            this.btnActivateAll.Click += new System.EventHandler(this.btnActivateAll_Click);
            // 
            // btnDeactivateAll
            // 
            this.btnDeactivateAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeactivateAll.Location = new System.Drawing.Point(12, 251);
            this.btnDeactivateAll.Name = "btnDeactivateAll";
            this.btnDeactivateAll.Size = new System.Drawing.Size(95, 23);
            this.btnDeactivateAll.TabIndex = 1;
            this.btnDeactivateAll.Text = "Deactivate All";
            this.btnDeactivateAll.Click += new System.EventHandler(this.btnDeactivateAll_Click);
            // 
            // lstTasks
            // 
            this.lstTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTasks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colDelete,
            this.colActive,
            this.colEnabled,
            this.colTask});
            this.lstTasks.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstTasks.Location = new System.Drawing.Point(12, 12);
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.lstTasks.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.False;
            this.lstTasks.OptionsMenu.EnableColumnMenu = false;
            this.lstTasks.OptionsNavigation.UseTabKey = false;
            this.lstTasks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstTasks.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.Standard;
            this.lstTasks.OptionsView.ShowIndicator = false;
            this.lstTasks.OptionsView.ShowRoot = false;
            this.lstTasks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkActive,
            this.chkDelete});
            this.lstTasks.Size = new System.Drawing.Size(510, 227);
            this.lstTasks.TabIndex = 0;
            this.lstTasks.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstTasks_GetNodeDisplayValue);
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 30;
            // 
            // colDelete
            // 
            this.colDelete.AppearanceHeader.Options.UseTextOptions = true;
            this.colDelete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDelete.Caption = "Delete";
            this.colDelete.ColumnEdit = this.chkDelete;
            this.colDelete.FieldName = "Delete";
            this.colDelete.Name = "colDelete";
            this.colDelete.OptionsColumn.AllowMove = false;
            this.colDelete.OptionsColumn.AllowSort = false;
            this.colDelete.OptionsColumn.FixedWidth = true;
            this.colDelete.OptionsFilter.AllowFilter = false;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 1;
            this.colDelete.Width = 50;
            // 
            // chkDelete
            // 
            this.chkDelete.AutoHeight = false;
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.EditValueChanged += new System.EventHandler(this.chkDelete_EditValueChanged);
            // 
            // colActive
            // 
            this.colActive.AppearanceHeader.Options.UseTextOptions = true;
            this.colActive.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colActive.Caption = "Active";
            this.colActive.ColumnEdit = this.chkActive;
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.OptionsColumn.AllowMove = false;
            this.colActive.OptionsColumn.AllowSort = false;
            this.colActive.OptionsColumn.FixedWidth = true;
            this.colActive.OptionsFilter.AllowFilter = false;
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 2;
            this.colActive.Width = 50;
            // 
            // chkActive
            // 
            this.chkActive.AutoHeight = false;
            this.chkActive.Name = "chkActive";
            this.chkActive.EditValueChanged += new System.EventHandler(this.chkActive_EditValueChanged);
            // 
            // colEnabled
            // 
            this.colEnabled.Caption = "Enabled";
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            // 
            // colTask
            // 
            this.colTask.Caption = "Task";
            this.colTask.FieldName = "Task";
            this.colTask.Name = "colTask";
            this.colTask.OptionsColumn.AllowEdit = false;
            this.colTask.OptionsColumn.AllowMove = false;
            this.colTask.OptionsColumn.AllowSort = false;
            this.colTask.OptionsFilter.AllowFilter = false;
            this.colTask.Visible = true;
            this.colTask.VisibleIndex = 3;
            this.colTask.Width = 378;
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.lblDelete);
            this.ribbonStatusBar1.ItemLinks.Add(this.txtDeleted);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblActivated, true);
            this.ribbonStatusBar1.ItemLinks.Add(this.txtActivated);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblDeactivated, true);
            this.ribbonStatusBar1.ItemLinks.Add(this.txtDeactivated);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 333);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(534, 28);
            // 
            // lblDelete
            // 
            this.lblDelete.Caption = "To be deleted:";
            this.lblDelete.Id = 1;
            this.lblDelete.Name = "lblDelete";
            // 
            // txtDeleted
            // 
            this.txtDeleted.Caption = "0";
            this.txtDeleted.Id = 2;
            this.txtDeleted.Name = "txtDeleted";
            // 
            // lblActivated
            // 
            this.lblActivated.Caption = "To be activated:";
            this.lblActivated.Id = 3;
            this.lblActivated.Name = "lblActivated";
            // 
            // txtActivated
            // 
            this.txtActivated.Caption = "0";
            this.txtActivated.Id = 4;
            this.txtActivated.Name = "txtActivated";
            // 
            // lblDeactivated
            // 
            this.lblDeactivated.Caption = "To be deactivated:";
            this.lblDeactivated.Id = 5;
            this.lblDeactivated.Name = "lblDeactivated";
            // 
            // txtDeactivated
            // 
            this.txtDeactivated.Caption = "0";
            this.txtDeactivated.Id = 6;
            this.txtDeactivated.Name = "txtDeactivated";
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.lblDelete,
            this.txtDeleted,
            this.lblActivated,
            this.txtActivated,
            this.lblDeactivated,
            this.txtDeactivated});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 7;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Size = new System.Drawing.Size(534, 47);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Visible = false;
            // 
            // panelDialog
            // 
            this.panelDialog.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDialog.Controls.Add(this.btnCancel);
            this.panelDialog.Controls.Add(this.lstTasks);
            this.panelDialog.Controls.Add(this.btnOK);
            this.panelDialog.Controls.Add(this.btnActivateAll);
            this.panelDialog.Controls.Add(this.btnDeactivateAll);
            this.panelDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDialog.Location = new System.Drawing.Point(0, 47);
            this.panelDialog.Name = "panelDialog";
            this.panelDialog.Size = new System.Drawing.Size(534, 286);
            this.panelDialog.TabIndex = 0;
            // 
            // TaskManagementDialog
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(534, 361);
            this.Controls.Add(this.panelDialog);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskManagementDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Task Management";
            this.Load += new System.EventHandler(this.TaskManagementDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDialog)).EndInit();
            this.panelDialog.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private SimpleButton btnActivateAll;
        private SimpleButton btnDeactivateAll;
        private TreeList lstTasks;
        private TreeListColumn colNumber;
        private TreeListColumn colDelete;
        private RepositoryItemCheckEdit chkDelete;
        private TreeListColumn colActive;
        private RepositoryItemCheckEdit chkActive;
        private TreeListColumn colTask;
        /// <summary>
        /// Has no visible index, so it only stores each task's state as loaded from the server.
        /// </summary>
        private TreeListColumn colEnabled;
        private RibbonControl ribbonControl1;
        private RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarStaticItem lblDelete;
        private DevExpress.XtraBars.BarStaticItem txtDeleted;
        private DevExpress.XtraBars.BarStaticItem lblActivated;
        private DevExpress.XtraBars.BarStaticItem txtActivated;
        private DevExpress.XtraBars.BarStaticItem lblDeactivated;
        private DevExpress.XtraBars.BarStaticItem txtDeactivated;
        private PanelControl panelDialog;
    }
}
