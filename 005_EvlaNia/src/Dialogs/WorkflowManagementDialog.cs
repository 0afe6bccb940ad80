/*
 * Loads the workflows reported by a server into a flat tree list, lets the user tick each one for
 * deletion or activation, and sends the chosen ids back when Apply is pressed. The constructor
 * fills the nodes, then Count rebuilds DeleteIds and ActivateIds from the check boxes. The first
 * ActivateIds result is kept as a snapshot, so ActivateIdsChanged can tell whether activation
 * differs from the start. The search box hides nodes that don't match and stores each match's
 * position and length in the node Tag. The cell painter reads that Tag to highlight the match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.MetaServer;
using EvlaNia.WorkflowService;

namespace EvlaNia.Dialogs
{
	public class WorkflowManagementDialog : DevExpress.XtraEditors.XtraForm
	{
		private readonly AppSettings m_AppSettings;
		private readonly string m_ServerUrl;
		/// <summary>
		/// Ids ticked active when the dialog opened, in node order, so ActivateIdsChanged compares
		/// them element by element.
		/// </summary>
		private readonly Guid[] m_CurrentActivateIds;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.ButtonEdit txtSearch;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnActivateAll;
		private DevExpress.XtraEditors.SimpleButton btnDeactivateAll;
		private DevExpress.XtraTreeList.TreeList lstWorkflows;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colToBeDeleted;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkToBeDeleted;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colToBeActive;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkToBeActive;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colWorkflow;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
		private DevExpress.XtraBars.BarStaticItem lblDelete;
		private DevExpress.XtraBars.BarStaticItem txtDeleted;
		private DevExpress.XtraBars.BarStaticItem lblActivated;
		private DevExpress.XtraBars.BarStaticItem txtActivated;
		private DevExpress.XtraBars.BarStaticItem lblDeactivated;
		private DevExpress.XtraBars.BarStaticItem txtDeactivated;
		private DevExpress.XtraEditors.PanelControl panelDialog;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkIsActive;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colIsActive;
		private DevExpress.XtraBars.BarStaticItem lblSeparator;
		private DevExpress.XtraBars.BarStaticItem txtLicense;
		private DevExpress.XtraBars.BarStaticItem lblTotal;
		private DevExpress.XtraBars.BarStaticItem txtTotal;
		private DevExpress.XtraBars.BarStaticItem lblLicense;
		/// <summary>
		/// Both arrays are rebuilt by every Count call; a workflow marked for deletion never
		/// appears in ActivateIds, even if its Active box is ticked.
		/// </summary>
		public Guid[] DeleteIds { get; private set; }
		public Guid[] ActivateIds { get; private set; }

		public WorkflowManagementDialog(AppSettings appSettings, string serverUrl)
		{
			InitializeComponent();
			Opacity = 0;
			SearchBox.Configure(txtSearch);
			m_AppSettings = appSettings;
			m_ServerUrl = serverUrl;
			DeleteIds = new Guid[0];
			ActivateIds = new Guid[0];
			try //  Load workflows
			{
				// counts[0] is checked against counts[1] + counts[2], and that sum is shown as the
				// licensed total.
				int[] counts = Server.WorkflowCounts(m_ServerUrl);
				txtLicense.Caption = System.Convert.ToString(counts[1] + counts[2]);
				foreach(RemoteWorkflow remoteWorkflow in Server.ListWorkflowIds(serverUrl).Select(id => Server.WorkflowHeader(serverUrl, id)))
				{
					TreeListNode node = lstWorkflows.AppendNode(null, -1);
					node[colToBeDeleted] = false;
					// A workflow starts ticked if either flag is set.
					node[colToBeActive] = remoteWorkflow.Active || remoteWorkflow.Enabled;
					node[colWorkflow] = new DisplayWorkflow(remoteWorkflow);
				}
				// Thrown after the nodes are added, so the list is still filled; for example 7
				// against 3 + 2 asks the user to deactivate 2 workflows.
				if(counts[0] > counts[1] + counts[2])
				{
					throw new Exception(
						$"All workflows are paused because you have {counts[0]} workflows active " +
						$"but you are licensed for {counts[1] + counts[2]}.  " + 
						$"Please deactivate {counts[0] - (counts[1] + counts[2])} {(1 == counts[0] - (counts[1] + counts[2]) ? "workflow" : "workflows")}.");
				}
			}
			catch(Exception ex)
			{
				// Errors are only shown, so construction goes on with whatever nodes were added.
				XtraMessageBox.Show(this, ex.Message, Text);
			}
			// Count must run before the snapshot below, because it is what fills ActivateIds from
			// the nodes; during this call the snapshot is still null.
			Count();
			m_CurrentActivateIds = ActivateIds.DeepCopy();
		}

		private void WorkflowManagementDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name));
			lstWorkflows.FocusedNode = lstWorkflows.Nodes.FirstOrDefault();
			lstWorkflows.Focus();
		}

		private void lstWorkflows_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			// The first visible column shows the row's position among visible nodes, so numbering
			// restarts after filtering: the third visible row shows 3.
			if(0 == e.Column.VisibleIndex)
			{
				int number = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
				e.Value = System.Convert.ToString(number);
			}
		}

		private void btnDeactivateAll_Click(object sender, EventArgs e)
		{
			foreach(TreeListNode node in lstWorkflows.Nodes)
			{
				// Only nodes left visible by the search filter change, so this button acts on the
				// current filter.
				if(node.Visible)
				{
					node[colToBeActive] = false;
				}
			}
			Count();
		}

		private void btnActivateAll_Click(object sender, EventArgs e)
		{
			foreach(TreeListNode node in lstWorkflows.Nodes)
			{
				if(node.Visible)
				{
					node[colToBeActive] = true;
				}
			}
			Count();
		}

		private void txtSearch_EditValueChanged(object sender, EventArgs e)
		{
			ApplyFilter();
		}

		private void ApplyFilter()
		{
			string pattern = SearchBox.Pattern(txtSearch);
			// Highlighting is stored only when the pattern has non-blank text.
			bool selected = ! string.IsNullOrWhiteSpace(pattern);
			// Updates are batched, and EndUpdate is in finally so the list is not left locked if
			// matching throws.
			lstWorkflows.BeginUpdate();
			try
			{
				foreach(TreeListNode node in lstWorkflows.Nodes)
				{
					DisplayWorkflow workflow = node[colWorkflow] as DisplayWorkflow;
					FuzzySearch.Match<DisplayWorkflow> match = FuzzySearch.Evaluate(workflow, workflow?.Name, pattern);
					node.Visible = match.IsMatch;
					// Tag holds { position, length } for lstWorkflows_CustomDrawNodeCell; null
					// means draw normally.
					node.Tag = selected && match.IsMatch ? new int[] { match.Position, match.Length } : null;
				}
			}
			finally
			{
				lstWorkflows.EndUpdate();
			}

			// If no node is focused or the focused node is now hidden (filtered out),
			// move focus to the first visible node.
			if(null == lstWorkflows.FocusedNode || ! lstWorkflows.FocusedNode.Visible)
			{
				lstWorkflows.FocusedNode = lstWorkflows.Nodes.FirstOrDefault(node => node.Visible);
			}
		}

		private void lstWorkflows_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			if(colWorkflow == e.Column)
			{
				// Nodes without a stored match fall through to default drawing.
				if(e.Node.Tag is int[] search)
				{
					SearchBox.DrawNodeCell(e, search[0], search[1]);
				}
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if(txtSearch.ContainsFocus)
			{
				switch(keyData)
				{
				case Keys.Escape:
					// Escape first clears a non-empty search; only when it is already empty does
					// base processing run, where Escape reaches CancelButton.
					if(! string.IsNullOrEmpty(SearchBox.Pattern(txtSearch)))
					{
						txtSearch.EditValue = null;
						return true;
					}
					break;
				case Keys.Return:
				case Keys.Down:
					// Return or Down moves from the search box into the list only when a node is
					// focused.
					if(null != lstWorkflows.FocusedNode)
					{
						lstWorkflows.Focus();
						return true;
					}
					break;
				}
			}
			return base.ProcessDialogKey(keyData);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Keeps the dialog open if the server call throws or refuses.
			DialogResult = DialogResult.None;
			try
			{
				// An empty result means success; any values mean the request exceeded the licence.
				int[] counts = Server.ChangeWorkflows(m_ServerUrl, false, DeleteIds, ActivateIds);
				if(0 != counts.Length)
				{
					throw new Exception($"Unable to apply your changes. You have requested {counts[0]} workflows to be activated but you are only licensed for {counts[1] + counts[2]}.");
				}
				// OK is returned only if a deletion was requested or activation differs from the
				// snapshot.
				DialogResult = DeleteIds.Length > 0 || ActivateIdsChanged() ? DialogResult.OK : DialogResult.Cancel;
			}
			catch(Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		private void chkActivate_EditValueChanged(object sender, EventArgs e)
		{
			// Commits the check box edit into the node first; without it Count would read the old
			// value.
			lstWorkflows.PostEditor();
			Count();
		}

		private void chkDelete_EditValueChanged(object sender, EventArgs e)
		{
			lstWorkflows.PostEditor();
			Count();
		}

		private void Count()
		{
			List<DisplayWorkflow> deleteWorkflows = new List<DisplayWorkflow>();
			List<DisplayWorkflow> activateWorkflows = new List<DisplayWorkflow>();
			foreach(TreeListNode node in lstWorkflows.Nodes)
			{
				// Deletion takes precedence over activation for the same node.
				if((bool)node[colToBeDeleted])
				{
					deleteWorkflows.Add((DisplayWorkflow)node[colWorkflow]);
				}
				else if((bool)node[colToBeActive])
				{
					activateWorkflows.Add((DisplayWorkflow)node[colWorkflow]);
				}
			}
			txtDeleted.Caption = System.Convert.ToString(deleteWorkflows.Count);
			txtActivated.Caption = System.Convert.ToString(activateWorkflows.Count);
			DeleteIds = deleteWorkflows.Select(workflow => workflow.WorkflowId).ToArray();
			ActivateIds = activateWorkflows.Select(workflow => workflow.WorkflowId).ToArray();
			bool isApplyButtonAvailable = 0 != DeleteIds.Length || ActivateIdsChanged();
			btnOK.Enabled = isApplyButtonAvailable;
			// When nothing would change, Enter triggers Cancel instead of Apply.
			AcceptButton = isApplyButtonAvailable ? btnOK : btnCancel;
		}

		private bool ActivateIdsChanged()
		{
			// The snapshot is null only during the constructor's first Count, where this returns
			// false.
			if(null != m_CurrentActivateIds)
			{
				if(ActivateIds.Length != m_CurrentActivateIds.Length)
				{
					return true;
				}
				// The comparison depends on order, which holds because nodes are never reordered
				// after loading.
				for(int i = 0; i < ActivateIds.Length; i++)
				{
					if(! ActivateIds[i].Equals(m_CurrentActivateIds[i]))
					{
						return true;
					}
				}
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The ribbon is hidden but still owns the status bar that shows the counts; colIsActive is
		/// added to the list but never made visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.txtSearch = new DevExpress.XtraEditors.ButtonEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnActivateAll = new DevExpress.XtraEditors.SimpleButton();
			this.btnDeactivateAll = new DevExpress.XtraEditors.SimpleButton();
			this.lstWorkflows = new DevExpress.XtraTreeList.TreeList();
			this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colToBeDeleted = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.chkToBeDeleted = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colToBeActive = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.chkToBeActive = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colIsActive = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.chkIsActive = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colWorkflow = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.lblDelete = new DevExpress.XtraBars.BarStaticItem();
			this.txtDeleted = new DevExpress.XtraBars.BarStaticItem();
			this.lblActivated = new DevExpress.XtraBars.BarStaticItem();
			this.txtActivated = new DevExpress.XtraBars.BarStaticItem();
			this.lblLicense = new DevExpress.XtraBars.BarStaticItem();
			this.txtLicense = new DevExpress.XtraBars.BarStaticItem();
			this.lblDeactivated = new DevExpress.XtraBars.BarStaticItem();
			this.txtDeactivated = new DevExpress.XtraBars.BarStaticItem();
			this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.lblSeparator = new DevExpress.XtraBars.BarStaticItem();
			this.lblTotal = new DevExpress.XtraBars.BarStaticItem();
			this.txtTotal = new DevExpress.XtraBars.BarStaticItem();
			this.panelDialog = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstWorkflows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkToBeDeleted)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkToBeActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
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
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.Location = new System.Drawing.Point(12, 12);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(510, 20);
			this.txtSearch.TabIndex = 0;
			this.txtSearch.EditValueChanged += new System.EventHandler(this.txtSearch_EditValueChanged);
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
			// lstWorkflows
			// 
			this.lstWorkflows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstWorkflows.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colNumber,
			this.colToBeDeleted,
			this.colToBeActive,
			this.colIsActive,
			this.colWorkflow});
			this.lstWorkflows.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstWorkflows.Location = new System.Drawing.Point(12, 38);
			this.lstWorkflows.Name = "lstWorkflows";
			this.lstWorkflows.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
			this.lstWorkflows.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
			this.lstWorkflows.OptionsMenu.EnableColumnMenu = false;
			this.lstWorkflows.OptionsNavigation.UseTabKey = false;
			this.lstWorkflows.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstWorkflows.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
			this.lstWorkflows.OptionsView.ShowIndicator = false;
			this.lstWorkflows.OptionsView.ShowRoot = false;
			this.lstWorkflows.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.chkToBeActive,
			this.chkToBeDeleted,
			this.chkIsActive});
			this.lstWorkflows.Size = new System.Drawing.Size(510, 201);
			this.lstWorkflows.TabIndex = 5;
			this.lstWorkflows.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.lstWorkflows_CustomDrawNodeCell);
			this.lstWorkflows.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstWorkflows_GetNodeDisplayValue);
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
			// colToBeDeleted
			// 
			this.colToBeDeleted.AppearanceHeader.Options.UseTextOptions = true;
			this.colToBeDeleted.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colToBeDeleted.Caption = "Delete";
			this.colToBeDeleted.ColumnEdit = this.chkToBeDeleted;
			this.colToBeDeleted.FieldName = "Delete";
			this.colToBeDeleted.Name = "colToBeDeleted";
			this.colToBeDeleted.OptionsColumn.AllowMove = false;
			this.colToBeDeleted.OptionsColumn.AllowSort = false;
			this.colToBeDeleted.OptionsColumn.FixedWidth = true;
			this.colToBeDeleted.OptionsFilter.AllowFilter = false;
			this.colToBeDeleted.Visible = true;
			this.colToBeDeleted.VisibleIndex = 1;
			this.colToBeDeleted.Width = 60;
			// 
			// chkToBeDeleted
			// 
			this.chkToBeDeleted.AutoHeight = false;
			this.chkToBeDeleted.Name = "chkToBeDeleted";
			this.chkToBeDeleted.EditValueChanged += new System.EventHandler(this.chkDelete_EditValueChanged);
			// 
			// colToBeActive
			// 
			this.colToBeActive.AppearanceHeader.Options.UseTextOptions = true;
			this.colToBeActive.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colToBeActive.Caption = "Active";
			this.colToBeActive.ColumnEdit = this.chkToBeActive;
			this.colToBeActive.FieldName = "Active";
			this.colToBeActive.Name = "colToBeActive";
			this.colToBeActive.OptionsColumn.AllowMove = false;
			this.colToBeActive.OptionsColumn.AllowSort = false;
			this.colToBeActive.OptionsColumn.FixedWidth = true;
			this.colToBeActive.OptionsFilter.AllowFilter = false;
			this.colToBeActive.Visible = true;
			this.colToBeActive.VisibleIndex = 2;
			this.colToBeActive.Width = 60;
			// 
			// chkToBeActive
			// 
			this.chkToBeActive.AutoHeight = false;
			this.chkToBeActive.Name = "chkToBeActive";
			this.chkToBeActive.EditValueChanged += new System.EventHandler(this.chkActivate_EditValueChanged);
			// 
			// colIsActive
			// 
			this.colIsActive.AppearanceHeader.Options.UseTextOptions = true;
			this.colIsActive.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colIsActive.Caption = "IsActive";
			this.colIsActive.ColumnEdit = this.chkIsActive;
			this.colIsActive.FieldName = "Enabled";
			this.colIsActive.Name = "colIsActive";
			this.colIsActive.OptionsColumn.AllowEdit = false;
			this.colIsActive.OptionsColumn.AllowMove = false;
			this.colIsActive.OptionsColumn.AllowSort = false;
			this.colIsActive.OptionsFilter.AllowFilter = false;
			this.colIsActive.Width = 60;
			// 
			// chkIsActive
			// 
			this.chkIsActive.AutoHeight = false;
			this.chkIsActive.Name = "chkIsActive";
			// 
			// colWorkflow
			// 
			this.colWorkflow.Caption = " Workflow";
			this.colWorkflow.FieldName = "Workflow";
			this.colWorkflow.Name = "colWorkflow";
			this.colWorkflow.OptionsColumn.AllowEdit = false;
			this.colWorkflow.OptionsColumn.AllowMove = false;
			this.colWorkflow.OptionsColumn.AllowSort = false;
			this.colWorkflow.OptionsFilter.AllowFilter = false;
			this.colWorkflow.Visible = true;
			this.colWorkflow.VisibleIndex = 3;
			this.colWorkflow.Width = 298;
			// 
			// ribbonStatusBar1
			// 
			this.ribbonStatusBar1.ItemLinks.Add(this.lblDelete);
			this.ribbonStatusBar1.ItemLinks.Add(this.txtDeleted);
			this.ribbonStatusBar1.ItemLinks.Add(this.lblActivated, true);
			this.ribbonStatusBar1.ItemLinks.Add(this.txtActivated);
			this.ribbonStatusBar1.ItemLinks.Add(this.lblLicense, true);
			this.ribbonStatusBar1.ItemLinks.Add(this.txtLicense);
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
			this.lblActivated.Caption = "Active:";
			this.lblActivated.Id = 3;
			this.lblActivated.Name = "lblActivated";
			// 
			// txtActivated
			// 
			this.txtActivated.Caption = "0";
			this.txtActivated.Id = 4;
			this.txtActivated.Name = "txtActivated";
			// 
			// lblLicense
			// 
			this.lblLicense.Caption = "Licensed:";
			this.lblLicense.Id = 10;
			this.lblLicense.Name = "lblLicense";
			// 
			// txtLicense
			// 
			this.txtLicense.Caption = "0";
			this.txtLicense.Id = 8;
			this.txtLicense.Name = "txtLicense";
			// 
			// lblDeactivated
			// 
			this.lblDeactivated.Caption = "To be deactivated:";
			this.lblDeactivated.Id = 5;
			this.lblDeactivated.Name = "lblDeactivated";
			this.lblDeactivated.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// txtDeactivated
			// 
			this.txtDeactivated.Caption = "0";
			this.txtDeactivated.Id = 6;
			this.txtDeactivated.Name = "txtDeactivated";
			this.txtDeactivated.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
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
			this.txtDeactivated,
			this.lblSeparator,
			this.txtLicense,
			this.lblTotal,
			this.lblLicense,
			this.txtTotal});
			this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl1.MaxItemId = 12;
			this.ribbonControl1.Name = "ribbonControl1";
			this.ribbonControl1.Size = new System.Drawing.Size(534, 47);
			this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
			this.ribbonControl1.Visible = false;
			// 
			// lblSeparator
			// 
			this.lblSeparator.Caption = "/";
			this.lblSeparator.Id = 7;
			this.lblSeparator.Name = "lblSeparator";
			// 
			// lblTotal
			// 
			this.lblTotal.Caption = "Active";
			this.lblTotal.Id = 9;
			this.lblTotal.Name = "lblTotal";
			// 
			// txtTotal
			// 
			this.txtTotal.Caption = "0";
			this.txtTotal.Id = 11;
			this.txtTotal.Name = "txtTotal";
			// 
			// panelDialog
			// 
			this.panelDialog.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelDialog.Controls.Add(this.txtSearch);
			this.panelDialog.Controls.Add(this.btnCancel);
			this.panelDialog.Controls.Add(this.lstWorkflows);
			this.panelDialog.Controls.Add(this.btnOK);
			this.panelDialog.Controls.Add(this.btnActivateAll);
			this.panelDialog.Controls.Add(this.btnDeactivateAll);
			this.panelDialog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDialog.Location = new System.Drawing.Point(0, 47);
			this.panelDialog.Name = "panelDialog";
			this.panelDialog.Size = new System.Drawing.Size(534, 286);
			this.panelDialog.TabIndex = 0;
			// 
			// WorkflowManagementDialog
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
			this.Name = "WorkflowManagementDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Workflow Management";
			this.Load += new System.EventHandler(this.WorkflowManagementDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstWorkflows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkToBeDeleted)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkToBeActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDialog)).EndInit();
			this.panelDialog.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
