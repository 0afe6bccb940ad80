/*
 * Lists user groups fetched from a server, lets the user add, edit and delete them, and sends the
 * edited list back on OK. Loading waits until after Load: that event starts a timer, and its first
 * tick fetches the groups, enables the buttons and fills the tree list. Each node keeps its group
 * object in Tag and shows the group's name in the Name column. Add and Edit pass a users dialog
 * the AD group names plus the other listed group names. OK rebuilds the groups from the nodes, and
 * the form closes only if the save call returns without an exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using EvlaNia.WorkflowService;

namespace EvlaNia.Dialogs
{
	public class MetaServerGroupsDialog : XtraForm
	{
		readonly AppSettings m_AppSettings;
		readonly string m_ServerUrl;
		readonly string[] m_ADGroupNames;

		private IContainer components;
		private Timer timerLoad;
		private SimpleButton btnHelp;
		private SimpleButton btnDelete;
		private SimpleButton btnEdit;
		private TreeList lstGroups;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colSetup;
		private SimpleButton btnAdd;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditSetup;

		public MetaServerGroupsDialog(AppSettings appSettings, string serverUrl, string[] adGroupNames)
		{
			InitializeComponent();
			Opacity = 0;
			m_AppSettings = appSettings;
			m_ServerUrl = serverUrl;
			m_ADGroupNames = adGroupNames;
		}

		private RemoteMetaServerGroups m_Settings = new RemoteMetaServerGroups();

		/// <summary>
		/// Starts empty; the same list instance is passed to every users dialog opened here.
		/// </summary>
		private readonly List<string> m_SystemUsers = new List<string>();

		private void MetaServerGroupsDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name));
			timerLoad.Start();
		}

		private void timerLoad_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the load run on a single tick only.
			timerLoad.Stop();
			try
			{
				using (new WaitCursor(this))
				{
					m_Settings = Server.MetaServerGroups(m_ServerUrl);
					// The buttons are enabled only after the fetch returns; if it throws, they
					// stay disabled as set in InitializeComponent and the list stays empty.
					btnAdd.Enabled = btnEdit.Enabled = btnDelete.Enabled = btnOK.Enabled = true;
					AcceptButton = btnOK;
					Display(m_Settings);
				}
			}
			catch
			{

			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Holds the AD names followed by every listed group name; the new group is not in the
			// tree yet.
			var otherGroups = new List<string>(m_ADGroupNames);
			foreach (TreeListNode node in lstGroups.Nodes)
			{
				otherGroups.Add((string)node[colName]);
			}
			var group = new RemoteMetaServerGroup();
			using (var dlg = new MetaServerUsersDialog(m_AppSettings, otherGroups.ToArray(), m_SystemUsers, group))
			{
				if (DialogResult.OK == dlg.ShowDialog())
				{
					// Column 0 gets null because its number is computed in
					// lstGroups_GetNodeDisplayValue; a node is added only when the dialog returns
					// OK.
					lstGroups.FocusedNode = lstGroups.AppendNode(new object[] { null, group.Name }, -1, group);
				}
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (lstGroups.FocusedNode != null)
			{
				var otherGroups = new List<string>(m_ADGroupNames);
				foreach (TreeListNode node in lstGroups.Nodes)
				{
					// Leaves out the focused node, so the edited group's own name is not among the
					// other names.
					if (node != lstGroups.FocusedNode)
					{
						otherGroups.Add((string)node[colName]);
					}
				}
				var group = (RemoteMetaServerGroup)lstGroups.FocusedNode.Tag;
				using (var dlg = new MetaServerUsersDialog(m_AppSettings, otherGroups.ToArray(), m_SystemUsers, group))
				{
					if (DialogResult.OK == dlg.ShowDialog())
					{
						// The users dialog changes the group object itself, so only the Name cell
						// needs refreshing.
						lstGroups.FocusedNode[colName] = group.Name;
						lstGroups.FocusedNode.Tag = group; 
					}
				}
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (lstGroups.FocusedNode != null)
			{
				// The server is not changed here; the removed group is simply missing from
				// MetaServerGroups when OK is pressed.
				lstGroups.Nodes.Remove(lstGroups.FocusedNode);
			}
		}

		void Display(RemoteMetaServerGroups settings)
		{
			foreach (var group in settings.Groups)
			{
				lstGroups.AppendNode(new object[] { null, group.Name }, -1, group);
			}
		}

		private void lstGroups_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			bool enabled = lstGroups.FocusedNode != null;
			btnEdit.Enabled = enabled;
			btnDelete.Enabled = enabled;
		}

		private void lstGroups_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only a double-click that lands on a node opens the editor; clicks on empty space are
			// ignored.
			var hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
			if (hitInfo.Node != null)
			{
				btnEdit.PerformClick();
			}
		}

		RemoteMetaServerGroups MetaServerGroups
		{
			get
			{
				// Built fresh on each read, in node order; each Name cell is written back into its
				// Tag group before that group is collected.
				var groups = new List<RemoteMetaServerGroup>();
				foreach (TreeListNode node in lstGroups.Nodes)
				{
					var group = (RemoteMetaServerGroup) node.Tag;
					group.Name = (string) node[colName];
					groups.Add(group);
				}
				return new RemoteMetaServerGroups { Groups = groups.ToArray() };
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Resetting to None keeps the form open if validation or the save throws; OK is set
			// only after the server call returns.
			this.DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				using (new WaitCursor(this))
				{
					Server.SetMetaServerGroups(m_ServerUrl, MetaServerGroups);
				}
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		void CheckSettings()
		{
		}

		private void lstGroups_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			if (e.Column.VisibleIndex == 0)
			{
				var treeList = e.Column.TreeList;
				// The row number is 1-based, so the third visible node shows "3"; the number is
				// never stored in the node.
				int row = treeList.GetVisibleIndexByNode(e.Node) + 1;
				if (row <= treeList.Nodes.Count)
				{
					e.Value = Convert.ToString(row);
				}
			}
		}

		private void btnEditSetup_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The cell button in the setup column reuses the Edit path, which acts on the focused
			// node.
			btnEdit.PerformClick();
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("https://www.docs-vendor.example/metaserver/help/server/220-030");
		}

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
			components = new Container();
			timerLoad = new Timer(components);
			btnHelp = new SimpleButton();
			btnDelete = new SimpleButton();
			btnEdit = new SimpleButton();
			lstGroups = new TreeList();
			colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			colSetup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			btnEditSetup = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			btnAdd = new SimpleButton();
			btnCancel = new SimpleButton();
			btnOK = new SimpleButton();
			((ISupportInitialize)lstGroups).BeginInit();
			((ISupportInitialize)btnEditSetup).BeginInit();
			SuspendLayout();
			// 
			// timerLoad
			// 
			timerLoad.Tick += new EventHandler(timerLoad_Tick);
			// 
			// btnHelp
			// 
			btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnHelp.Location = new System.Drawing.Point(369, 226);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new System.Drawing.Size(75, 23);
			btnHelp.TabIndex = 4;
			btnHelp.Text = "Help";
			btnHelp.Click += new EventHandler(btnHelp_Click);
			// 
			// btnDelete
			// 
			btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnDelete.Enabled = false;
			btnDelete.Location = new System.Drawing.Point(547, 99);
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new System.Drawing.Size(75, 23);
			btnDelete.TabIndex = 3;
			btnDelete.Text = "Delete";
			btnDelete.Click += new EventHandler(btnDelete_Click);
			// 
			// btnEdit
			// 
			btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnEdit.Enabled = false;
			btnEdit.Location = new System.Drawing.Point(547, 41);
			btnEdit.Name = "btnEdit";
			btnEdit.Size = new System.Drawing.Size(75, 23);
			btnEdit.TabIndex = 2;
			btnEdit.Text = "Edit";
			btnEdit.Click += new EventHandler(btnEdit_Click);
			// 
			// lstGroups
			// 
			lstGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lstGroups.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colNumber, colName, colSetup });
			lstGroups.Cursor = Cursors.Default;
			lstGroups.Location = new System.Drawing.Point(12, 12);
			lstGroups.Name = "lstGroups";
			lstGroups.OptionsClipboard.AllowCopy = DefaultBoolean.True;
			lstGroups.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
			lstGroups.OptionsMenu.EnableColumnMenu = false;
			lstGroups.OptionsNavigation.UseTabKey = false;
			lstGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
			lstGroups.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
			lstGroups.OptionsView.ShowIndicator = false;
			lstGroups.OptionsView.ShowRoot = false;
			lstGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { btnEditSetup });
			lstGroups.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
			lstGroups.Size = new System.Drawing.Size(521, 202);
			lstGroups.TabIndex = 0;
			lstGroups.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(lstGroups_GetNodeDisplayValue);
			lstGroups.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lstGroups_FocusedNodeChanged);
			lstGroups.MouseDoubleClick += new MouseEventHandler(lstGroups_MouseDoubleClick);
			// 
			// colNumber
			// 
			colNumber.AppearanceCell.Options.UseTextOptions = true;
			colNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			colNumber.Name = "colNumber";
			colNumber.OptionsColumn.AllowEdit = false;
			colNumber.OptionsColumn.AllowMove = false;
			colNumber.OptionsColumn.AllowSort = false;
			colNumber.OptionsColumn.FixedWidth = true;
			colNumber.OptionsColumn.ReadOnly = true;
			colNumber.OptionsFilter.AllowFilter = false;
			colNumber.Visible = true;
			colNumber.VisibleIndex = 0;
			colNumber.Width = 30;
			// 
			// colName
			// 
			colName.Caption = "Name";
			colName.FieldName = "Name";
			colName.Name = "colName";
			colName.OptionsColumn.AllowEdit = false;
			colName.OptionsColumn.AllowMove = false;
			colName.OptionsColumn.AllowSort = true;
			colName.OptionsFilter.AllowFilter = false;
			colName.Visible = true;
			colName.VisibleIndex = 1;
			colName.Width = 465;
			// 
			// colSetup
			// 
			colSetup.ColumnEdit = btnEditSetup;
			colSetup.Name = "colSetup";
			colSetup.OptionsColumn.AllowMove = false;
			colSetup.OptionsColumn.AllowSort = true;
			colSetup.OptionsColumn.FixedWidth = true;
			colSetup.OptionsFilter.AllowFilter = false;
			colSetup.ToolTip = "Setup";
			colSetup.Visible = true;
			colSetup.VisibleIndex = 2;
			colSetup.Width = 24;
			// 
			// btnEditSetup
			// 
			btnEditSetup.AutoHeight = false;
			btnEditSetup.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			btnEditSetup.Name = "btnEditSetup";
			btnEditSetup.TextEditStyle = TextEditStyles.HideTextEditor;
			btnEditSetup.ButtonClick += new ButtonPressedEventHandler(btnEditSetup_ButtonClick);
			// 
			// btnAdd
			// 
			btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnAdd.Enabled = false;
			btnAdd.Location = new System.Drawing.Point(547, 12);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new System.Drawing.Size(75, 23);
			btnAdd.TabIndex = 1;
			btnAdd.Text = "Add";
			btnAdd.Click += new EventHandler(btnAdd_Click);
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(547, 226);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 6;
			btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Enabled = false;
			btnOK.Location = new System.Drawing.Point(458, 226);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 5;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			// 
			// MetaServerGroupsDialog
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(634, 261);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(btnAdd);
			Controls.Add(btnHelp);
			Controls.Add(btnDelete);
			Controls.Add(btnEdit);
			Controls.Add(lstGroups);
			IconOptions.ShowIcon = false;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "MetaServerGroupsDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "MetaServer User Groups";
			Load += new EventHandler(MetaServerGroupsDialog_Load);
			((ISupportInitialize)lstGroups).EndInit();
			((ISupportInitialize)btnEditSetup).EndInit();
			ResumeLayout(false);
		}
	}
}
