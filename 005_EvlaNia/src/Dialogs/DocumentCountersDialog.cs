/*
 * Shows a live dashboard of a server's document counts and resource usage, polling the server
 * through the static Server calls. The constructor loads workflow names once, and Load restores
 * the saved splitter position before starting timerLoad. Each tick blanks the count cells, then
 * refreshes the per-action queue list, the per-workflow list and the four usage gauges, and
 * re-arms itself at one second. Rows in both lists are found again by their displayed label on
 * each tick, so they are reused rather than duplicated. Double-clicking a row or pressing the
 * details button opens a details dialog for whichever list was entered last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.ImportedFile;
using EvlaNia.Controls;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using EvlaNia.Properties;

namespace EvlaNia.Dialogs
{
public class DocumentCountersDialog : XtraForm
{
	/// <summary>
	/// Type id of the imported-file action: RefreshQueues keeps it out of the per-action rows and
	/// adds its count to the imported-files box instead.
	/// </summary>
	private readonly Guid m_ImportedFileActionId = new ImportedFileSettings().TypeId;
	private readonly AppSettings m_AppSettings;
	private readonly string m_ServerUrl;
	/// <summary>
	/// Filled once in the constructor. RefreshWorkflows shows the Guid text for any id the server
	/// reports later that is missing here. A repeated id from ListWorkflowIds would make Add throw.
	/// </summary>
	private readonly IDictionary<Guid, string> m_WorkflowNames = new Dictionary<Guid, string>();
	public readonly string[] m_GroupNames;
	private readonly IProgramMode m_ProgramMode;
	/// <summary>
	/// Set by the Enter handlers, and read only by btnQueueDetails_Click to pick a list. While it
	/// is still null, that method takes the workflow branch.
	/// </summary>
	private TreeList m_FocusedList;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Timer timerLoad;
	private DevExpress.XtraEditors.SimpleButton btnCancel;
	private DevExpress.XtraTreeList.TreeList lstQueues;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colQueuesNumber;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colQueuesQueue;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colQueuesDocuments;
	private DevExpress.XtraEditors.LabelControl lblImportedFiles;
	private DevExpress.XtraEditors.TextEdit txtImportedFiles;
	private DevExpress.XtraEditors.LabelControl lblInQueues;
	private DevExpress.XtraEditors.TextEdit txtInQueues;
	private DevExpress.XtraEditors.LabelControl lblOtherAction;
	private DevExpress.XtraEditors.LabelControl lblPrioritized;
	private DevExpress.XtraEditors.TextEdit txtPrioritized;
	private DevExpress.XtraEditors.SimpleButton btnQueueDetails;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colQueuesActionId;
	private DevExpress.XtraEditors.SplitContainerControl splitWorkflows;
	private DevExpress.XtraTreeList.TreeList lstWorkflows;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colWorkflowNumber;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colWorkflowId;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colWorkflowName;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colWorkflowSets;
	private EvlaNia.Controls.Gauge gaugeCpu;
	private EvlaNia.Controls.Gauge gaugeMemory;
	private EvlaNia.Controls.Gauge gaugeDisk;
	private DevExpress.XtraEditors.PictureEdit tipCpu;
	private DevExpress.XtraEditors.PictureEdit tipDrive;
	private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
	private DevExpress.XtraEditors.SimpleButton btnHelp;
	private DevExpress.XtraTreeList.Columns.TreeListColumn colWorkflowDocuments;
	private EvlaNia.Controls.Gauge gaugeDiskSpace;
	private DevExpress.XtraEditors.PictureEdit tipDiskSpace;
	private DevExpress.XtraEditors.PictureEdit tipMemory;

	/// <summary>
	/// Makes synchronous server calls before the form is shown: one id list, then one header
	/// request per workflow.
	/// </summary>
	public DocumentCountersDialog(AppSettings appSettings, string serverUrl, string drive, string[] groupNames, IProgramMode programMode)
	{
		this.InitializeComponent();
		base.Opacity = 0.0;
		this.m_AppSettings = appSettings;
		this.m_ServerUrl = serverUrl;
		this.gaugeDiskSpace.Text = drive ?? "";
		this.m_GroupNames = groupNames;
		this.m_ProgramMode = programMode;
		foreach (Guid workflowId in Server.ListWorkflowIds(serverUrl))
		{
			this.m_WorkflowNames.Add(workflowId, Server.WorkflowHeader(serverUrl, workflowId).Name);
		}
		base.KeyPreview = true;
	}

	/// <summary>
	/// The saved splitter position is read first, with the current position as its default. It is
	/// applied only after AllowResize has sized the form from the same settings, and the lists are
	/// then fitted to their panels before polling starts.
	/// </summary>
	private void QueuesDocumentsDialog_Load(object sender, EventArgs e)
	{
		WindowSettings windowSettings = this.m_AppSettings.WindowSettings(base.Name);
		int splitterPosition = windowSettings.ReadInt32("Splitter", this.splitWorkflows.SplitterPosition);
		this.AllowResize(windowSettings, XtraFormExtension.ResizeMode.WidthAndHeight, -1, -1, true);
		this.splitWorkflows.SplitterPosition = splitterPosition;
		this.DocumentCountersDialog_SizeChanged();
		this.timerLoad.Start();
	}

	private void SaveWindowSettings()
	{
		this.m_AppSettings.WindowSettings(base.Name).Write("Splitter", this.splitWorkflows.SplitterPosition);
		this.m_AppSettings.Serialize();
	}

	/// <summary>
	/// F5 restarts the timer at 100 ms so a refresh runs almost at once. Returning true consumes
	/// the key.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (keyData == Keys.F5)
		{
			this.timerLoad.Stop();
			this.timerLoad.Interval = 100;
			this.timerLoad.Start();
			return true;
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	/// <summary>
	/// The timer is stopped first, so a slow refresh or an open error box never lets ticks pile up.
	/// Cells are blanked so a row the server stops reporting shows empty instead of a stale number.
	/// Any failure is shown and polling still resumes at 1000 ms.
	/// </summary>
	private void timerLoad_Tick(object sender, EventArgs e)
	{
		this.timerLoad.Stop();
		foreach (TreeListNode node in this.lstQueues.Nodes)
		{
			node[this.colQueuesDocuments] = string.Empty;
		}
		foreach (TreeListNode node in this.lstWorkflows.Nodes)
		{
			node[this.colWorkflowSets] = string.Empty;
			node[this.colWorkflowDocuments] = string.Empty;
		}
		try
		{
			this.RefreshQueues();
			this.RefreshWorkflows();
			this.RefreshUsage();
		}
		catch (Exception ex)
		{
			XtraMessageBox.Show(this, ex.Message, base.Text);
		}
		this.timerLoad.Interval = 1000;
		this.timerLoad.Start();
	}

	/// <summary>
	/// Splits the server's per-action counts into per-action rows, the imported-files total, the
	/// prioritized total and an "other" remainder.
	/// </summary>
	private void RefreshQueues()
	{
		Dictionary<Guid, int> documentCounts = Server.QueuesDocumentCounts(this.m_ServerUrl);
		int total = documentCounts.Values.Sum();
		// total is the server-wide count and unassigned the part not yet assigned to a row. For example,
		// with a total of 100, listed actions holding 70, imported 10, empty key 5 and prioritized
		// 3, the "other" row shows 12 and the in-queues box shows 100 - 15 - 3 = 82.
		int unassigned = total;
		foreach (IActionSettings allAction in WorkflowDefinition.AllActions)
		{
			if (this.m_ImportedFileActionId != allAction.TypeId)
			{
				unassigned -= this.UpdateQueueNode(documentCounts, allAction.TypeId, allAction.Label);
			}
		}
		int importedCount = 0;
		// Counts under both the imported-file action id and Guid.Empty are added together as
		// imported files. Neither gets its own row.
		Guid[] importedKeys = new Guid[2]
		{
			this.m_ImportedFileActionId,
			Guid.Empty
		};
		foreach (Guid key in importedKeys)
		{
			if (documentCounts.TryGetValue(key, out var count))
			{
				importedCount += count;
				unassigned -= count;
			}
		}
		// A missing key leaves prioritizedCount at 0, so the prioritized box then shows 0 and nothing is
		// subtracted.
		documentCounts.TryGetValue(new Guid("{1E554AE5-069E-4120-8D57-1BA81DA95AF0}"), out var prioritizedCount);
		this.txtPrioritized.Text = Convert.ToString(prioritizedCount);
		unassigned -= prioritizedCount;
		this.txtImportedFiles.Text = Convert.ToString(importedCount);
		this.txtInQueues.Text = Convert.ToString(total - importedCount - prioritizedCount);
		// The "other" row is only written when something is left over. Its null action id keeps
		// the details button disabled for it.
		if (unassigned != 0)
		{
			TreeListNode treeListNode = this.lstQueues.Nodes.FirstOrDefault((TreeListNode queueNode) => (string)queueNode[this.colQueuesQueue] == this.lblOtherAction.Text) ?? this.lstQueues.AppendNode(new object[0], -1);
			treeListNode[this.colQueuesActionId] = null;
			treeListNode[this.colQueuesQueue] = this.lblOtherAction.Text;
			treeListNode[this.colQueuesDocuments] = unassigned;
		}
	}

	/// <summary>
	/// Returns the count for actionId and creates or updates its row, matched by label. If the id
	/// is absent it returns 0 and leaves any existing row blank from the tick. The focus handler is
	/// rerun because this row's action id may have just changed.
	/// </summary>
	private int UpdateQueueNode(Dictionary<Guid, int> documentCounts, Guid actionId, string actionLabel)
	{
		if (documentCounts.TryGetValue(actionId, out int value))
		{
			TreeListNode treeListNode = this.lstQueues.Nodes.FirstOrDefault((TreeListNode queueNode) => (string)queueNode[this.colQueuesQueue] == actionLabel) ?? this.lstQueues.AppendNode(new object[0], -1);
			treeListNode[this.colQueuesActionId] = actionId;
			treeListNode[this.colQueuesQueue] = actionLabel;
			treeListNode[this.colQueuesDocuments] = value;
			this.lstQueues_FocusedNodeChanged(null, null);
			return value;
		}
		return 0;
	}

	/// <summary>
	/// The first visible column always shows the row's 1-based visible position, worked out at
	/// paint time; the third visible row shows "3".
	/// </summary>
	private void lstQueues_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
	{
		if (e.Column.VisibleIndex == 0)
		{
			int rowNumber = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
			e.Value = Convert.ToString(rowNumber);
		}
	}

	/// <summary>
	/// Each value array holds a total at index 0 and a set count at index 1. The Documents cell is
	/// their difference: [10, 3] shows Sets 3 and Documents 7. Rows are matched by display name.
	/// </summary>
	private void RefreshWorkflows()
	{
		foreach (KeyValuePair<Guid, int[]> item in Server.WorkflowsDocumentCounts(this.m_ServerUrl))
		{
			if (!this.m_WorkflowNames.TryGetValue(item.Key, out string value))
			{
				value = item.Key.ToString();
			}
			TreeListNode treeListNode = this.lstWorkflows.Nodes.FirstOrDefault((TreeListNode workflowNode) => (string)workflowNode[this.colWorkflowName] == value) ?? this.lstWorkflows.AppendNode(new object[0], -1);
			// Placeholder only; lstWorkflows_GetNodeDisplayValue replaces it with the row position
			// when drawn.
			treeListNode[this.colWorkflowNumber] = 0;
			treeListNode[this.colWorkflowId] = item.Key;
			treeListNode[this.colWorkflowName] = value;
			treeListNode[this.colWorkflowSets] = item.Value[1];
			treeListNode[this.colWorkflowDocuments] = item.Value[0] - item.Value[1];
		}
		Console.WriteLine("After " + DateTime.Now.ToString("HH:mm:ss.fffff"));
	}

	private void lstWorkflows_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
	{
		if (e.Column.VisibleIndex == 0)
		{
			int rowNumber = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
			e.Value = Convert.ToString(rowNumber);
		}
	}

	/// <summary>
	/// Indexes 0 to 3 of the usage array feed the CPU, memory, disk and disk-space gauges in that
	/// order. A shorter array throws, and that error is reported by timerLoad_Tick.
	/// </summary>
	private void RefreshUsage()
	{
		int[] usage = Server.ServerUsage(this.m_ServerUrl);
		this.gaugeCpu.Value = usage[0];
		this.gaugeMemory.Value = usage[1];
		this.gaugeDisk.Value = usage[2];
		this.gaugeDiskSpace.Value = usage[3];
	}

	/// <summary>
	/// Stopping the timer here keeps a tick from firing against a closing form.
	/// </summary>
	private void DocumentCountersDialog_FormClosing(object sender, FormClosingEventArgs e)
	{
		this.SaveWindowSettings();
		this.timerLoad.Stop();
	}

	/// <summary>
	/// Also called directly with null arguments, which it never reads. The button is enabled only
	/// when the focused queue row carries an action id.
	/// </summary>
	private void lstQueues_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
	{
		bool hasActionId = this.lstQueues.FocusedNode?[this.colQueuesActionId] != null;
		this.btnQueueDetails.Enabled = hasActionId;
	}

	private void lstQueues_Enter(object sender, EventArgs e)
	{
		this.m_FocusedList = this.lstQueues;
	}

	private void lstWorkflows_Enter(object sender, EventArgs e)
	{
		this.m_FocusedList = this.lstWorkflows;
	}

	/// <summary>
	/// The default arguments let the double-click handlers call it. In the queues branch, a row
	/// without an action id does nothing; otherwise the focused workflow row opens workflow details
	/// if it has an id.
	/// </summary>
	private void btnQueueDetails_Click(object sender = null, EventArgs e = null)
	{
		if (this.lstQueues == this.m_FocusedList)
		{
			if (this.lstQueues.FocusedNode?[this.colQueuesActionId] == null)
			{
				return;
			}
			using (QueueDocumentDetailsDialog form = new QueueDocumentDetailsDialog(this.m_AppSettings, this.m_ServerUrl, (Guid)this.lstQueues.FocusedNode[this.colQueuesActionId], (string)this.lstQueues.FocusedNode[this.colQueuesQueue], this.m_GroupNames, this.m_ProgramMode))
			{
				form.ShowDialog();
			}
		}
		else if (this.lstWorkflows.FocusedNode?[this.colWorkflowId] != null)
		{
			using (QueueWorkflowDetailsDialog form = new QueueWorkflowDetailsDialog(this.m_AppSettings, this.m_ServerUrl, (Guid)this.lstWorkflows.FocusedNode[this.colWorkflowId], (string)this.lstWorkflows.FocusedNode[this.colWorkflowName], this.m_GroupNames, this.m_ProgramMode))
			{
				form.ShowDialog();
			}
		}
	}

	/// <summary>
	/// Only a double-click that lands on a row opens details; clicks on empty space or headers are
	/// ignored.
	/// </summary>
	private void lstQueues_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		TreeListHitInfo treeListHitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
		if (treeListHitInfo.Node != null)
		{
			this.btnQueueDetails_Click();
		}
	}

	private void lstWorkflows_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		TreeListHitInfo treeListHitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
		if (treeListHitInfo.Node != null)
		{
			this.btnQueueDetails_Click();
		}
	}

	/// <summary>
	/// Hands the help address to the shell, which opens it with the default handler.
	/// </summary>
	private void btnHelp_Click(object sender, EventArgs e)
	{
		System.Diagnostics.Process.Start("https://www.docvendor.example/metaserver/help/server");
	}

	/// <summary>
	/// Keeps each list exactly as tall as its split panel. The default arguments let Load call it
	/// without an event.
	/// </summary>
	private void DocumentCountersDialog_SizeChanged(object sender = null, EventArgs e = null)
	{
		this.lstQueues.Height = this.splitWorkflows.Panel1.Height;
		this.lstWorkflows.Height = this.splitWorkflows.Panel2.Height;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls and wires every handler used above. The split is vertical with Panel2
	/// fixed, and btnCancel is both accept and cancel button, so Enter and Esc both close the
	/// dialog.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentCountersDialog));
		this.splitWorkflows = new DevExpress.XtraEditors.SplitContainerControl();
		this.lstQueues = new DevExpress.XtraTreeList.TreeList();
		this.colQueuesNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.colQueuesActionId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.colQueuesQueue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.colQueuesDocuments = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.lstWorkflows = new DevExpress.XtraTreeList.TreeList();
		this.colWorkflowNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.colWorkflowId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.colWorkflowName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.colWorkflowSets = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.colWorkflowDocuments = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.timerLoad = new System.Windows.Forms.Timer(this.components);
		this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
		this.lblImportedFiles = new DevExpress.XtraEditors.LabelControl();
		this.txtImportedFiles = new DevExpress.XtraEditors.TextEdit();
		this.lblInQueues = new DevExpress.XtraEditors.LabelControl();
		this.txtInQueues = new DevExpress.XtraEditors.TextEdit();
		this.lblOtherAction = new DevExpress.XtraEditors.LabelControl();
		this.lblPrioritized = new DevExpress.XtraEditors.LabelControl();
		this.txtPrioritized = new DevExpress.XtraEditors.TextEdit();
		this.btnQueueDetails = new DevExpress.XtraEditors.SimpleButton();
		this.gaugeCpu = new EvlaNia.Controls.Gauge();
		this.gaugeMemory = new EvlaNia.Controls.Gauge();
		this.gaugeDisk = new EvlaNia.Controls.Gauge();
		this.tipCpu = new DevExpress.XtraEditors.PictureEdit();
		this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
		this.tipDrive = new DevExpress.XtraEditors.PictureEdit();
		this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
		this.gaugeDiskSpace = new EvlaNia.Controls.Gauge();
		this.tipDiskSpace = new DevExpress.XtraEditors.PictureEdit();
		this.tipMemory = new DevExpress.XtraEditors.PictureEdit();
		((System.ComponentModel.ISupportInitialize)this.splitWorkflows).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.splitWorkflows.Panel1).BeginInit();
		((System.Windows.Forms.Control)this.splitWorkflows.Panel1).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitWorkflows.Panel2).BeginInit();
		((System.Windows.Forms.Control)this.splitWorkflows.Panel2).SuspendLayout();
		((System.Windows.Forms.Control)this.splitWorkflows).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.lstQueues).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.lstWorkflows).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.txtImportedFiles.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.txtInQueues.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.txtPrioritized.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.tipCpu.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.tipDrive.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.tipDiskSpace.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.tipMemory.Properties).BeginInit();
		base.SuspendLayout();
		resources.ApplyResources(this.splitWorkflows, "splitWorkflows");
		this.splitWorkflows.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
		this.splitWorkflows.Horizontal = false;
		((System.Windows.Forms.Control)this.splitWorkflows).Name = "splitWorkflows";
		((System.Windows.Forms.Control)this.splitWorkflows.Panel1).Controls.Add(this.lstQueues);
		resources.ApplyResources(this.splitWorkflows.Panel1, "splitWorkflows.Panel1");
		((System.Windows.Forms.Control)this.splitWorkflows.Panel2).Controls.Add(this.lstWorkflows);
		resources.ApplyResources(this.splitWorkflows.Panel2, "splitWorkflows.Panel2");
		this.splitWorkflows.SplitterPosition = 118;
		resources.ApplyResources(this.lstQueues, "lstQueues");
		this.lstQueues.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[4] { this.colQueuesNumber, this.colQueuesActionId, this.colQueuesQueue, this.colQueuesDocuments });
		((System.Windows.Forms.Control)this.lstQueues).Cursor = System.Windows.Forms.Cursors.Default;
		((System.Windows.Forms.Control)this.lstQueues).Name = "lstQueues";
		this.lstQueues.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
		this.lstQueues.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
		this.lstQueues.OptionsMenu.EnableColumnMenu = false;
		this.lstQueues.OptionsNavigation.UseTabKey = false;
		this.lstQueues.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.lstQueues.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
		this.lstQueues.OptionsView.ShowIndicator = false;
		this.lstQueues.OptionsView.ShowRoot = false;
		this.lstQueues.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(lstQueues_GetNodeDisplayValue);
		this.lstQueues.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(lstQueues_FocusedNodeChanged);
		((System.Windows.Forms.Control)this.lstQueues).Enter += new System.EventHandler(lstQueues_Enter);
		((System.Windows.Forms.Control)this.lstQueues).MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(lstQueues_MouseDoubleClick);
		this.colQueuesNumber.AppearanceCell.Options.UseTextOptions = true;
		this.colQueuesNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colQueuesNumber.Name = "colQueuesNumber";
		this.colQueuesNumber.OptionsColumn.AllowEdit = false;
		this.colQueuesNumber.OptionsColumn.AllowMove = false;
		this.colQueuesNumber.OptionsColumn.AllowSort = false;
		this.colQueuesNumber.OptionsColumn.FixedWidth = true;
		this.colQueuesNumber.OptionsColumn.ReadOnly = true;
		this.colQueuesNumber.OptionsFilter.AllowFilter = false;
		resources.ApplyResources(this.colQueuesNumber, "colQueuesNumber");
		resources.ApplyResources(this.colQueuesActionId, "colQueuesActionId");
		this.colQueuesActionId.FieldName = "Action Id";
		this.colQueuesActionId.Name = "colQueuesActionId";
		resources.ApplyResources(this.colQueuesQueue, "colQueuesQueue");
		this.colQueuesQueue.FieldName = "Action Queue";
		this.colQueuesQueue.Name = "colQueuesQueue";
		this.colQueuesQueue.OptionsColumn.AllowEdit = false;
		this.colQueuesQueue.OptionsColumn.AllowMove = false;
		this.colQueuesQueue.OptionsColumn.AllowSort = false;
		this.colQueuesQueue.OptionsFilter.AllowFilter = false;
		this.colQueuesDocuments.AppearanceCell.Options.UseTextOptions = true;
		this.colQueuesDocuments.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.colQueuesDocuments.AppearanceHeader.Options.UseTextOptions = true;
		this.colQueuesDocuments.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		resources.ApplyResources(this.colQueuesDocuments, "colQueuesDocuments");
		this.colQueuesDocuments.FieldName = "Documents";
		this.colQueuesDocuments.Name = "colQueuesDocuments";
		this.colQueuesDocuments.OptionsColumn.AllowEdit = false;
		this.colQueuesDocuments.OptionsColumn.AllowMove = false;
		this.colQueuesDocuments.OptionsColumn.AllowSort = false;
		this.colQueuesDocuments.OptionsColumn.FixedWidth = true;
		this.colQueuesDocuments.OptionsFilter.AllowFilter = false;
		resources.ApplyResources(this.lstWorkflows, "lstWorkflows");
		this.lstWorkflows.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[5] { this.colWorkflowNumber, this.colWorkflowId, this.colWorkflowName, this.colWorkflowSets, this.colWorkflowDocuments });
		((System.Windows.Forms.Control)this.lstWorkflows).Cursor = System.Windows.Forms.Cursors.Default;
		((System.Windows.Forms.Control)this.lstWorkflows).Name = "lstWorkflows";
		this.lstWorkflows.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
		this.lstWorkflows.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
		this.lstWorkflows.OptionsMenu.EnableColumnMenu = false;
		this.lstWorkflows.OptionsNavigation.UseTabKey = false;
		this.lstWorkflows.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.lstWorkflows.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
		this.lstWorkflows.OptionsView.ShowIndicator = false;
		this.lstWorkflows.OptionsView.ShowRoot = false;
		this.lstWorkflows.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(lstWorkflows_GetNodeDisplayValue);
		((System.Windows.Forms.Control)this.lstWorkflows).Enter += new System.EventHandler(lstWorkflows_Enter);
		((System.Windows.Forms.Control)this.lstWorkflows).MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(lstWorkflows_MouseDoubleClick);
		this.colWorkflowNumber.AppearanceCell.Options.UseTextOptions = true;
		this.colWorkflowNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.colWorkflowNumber.Name = "colWorkflowNumber";
		this.colWorkflowNumber.OptionsColumn.AllowEdit = false;
		this.colWorkflowNumber.OptionsColumn.AllowMove = false;
		this.colWorkflowNumber.OptionsColumn.AllowSort = false;
		this.colWorkflowNumber.OptionsColumn.FixedWidth = true;
		this.colWorkflowNumber.OptionsColumn.ReadOnly = true;
		this.colWorkflowNumber.OptionsFilter.AllowFilter = false;
		resources.ApplyResources(this.colWorkflowNumber, "colWorkflowNumber");
		resources.ApplyResources(this.colWorkflowId, "colWorkflowId");
		this.colWorkflowId.FieldName = "Workflow Id";
		this.colWorkflowId.Name = "colWorkflowId";
		resources.ApplyResources(this.colWorkflowName, "colWorkflowName");
		this.colWorkflowName.FieldName = "Workflow";
		this.colWorkflowName.Name = "colWorkflowName";
		this.colWorkflowName.OptionsColumn.AllowEdit = false;
		this.colWorkflowName.OptionsColumn.AllowMove = false;
		this.colWorkflowName.OptionsColumn.AllowSort = false;
		this.colWorkflowName.OptionsFilter.AllowFilter = false;
		this.colWorkflowSets.AppearanceCell.Options.UseTextOptions = true;
		this.colWorkflowSets.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.colWorkflowSets.AppearanceHeader.Options.UseTextOptions = true;
		this.colWorkflowSets.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		resources.ApplyResources(this.colWorkflowSets, "colWorkflowSets");
		this.colWorkflowSets.FieldName = "Sets";
		this.colWorkflowSets.Name = "colWorkflowSets";
		this.colWorkflowSets.OptionsColumn.AllowEdit = false;
		this.colWorkflowSets.OptionsColumn.AllowMove = false;
		this.colWorkflowSets.OptionsColumn.AllowSort = false;
		this.colWorkflowSets.OptionsColumn.FixedWidth = true;
		this.colWorkflowSets.OptionsFilter.AllowFilter = false;
		this.colWorkflowDocuments.AppearanceCell.Options.UseTextOptions = true;
		this.colWorkflowDocuments.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.colWorkflowDocuments.AppearanceHeader.Options.UseTextOptions = true;
		this.colWorkflowDocuments.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		resources.ApplyResources(this.colWorkflowDocuments, "colWorkflowDocuments");
		this.colWorkflowDocuments.FieldName = "Documents";
		this.colWorkflowDocuments.Name = "colWorkflowDocuments";
		this.colWorkflowDocuments.OptionsColumn.AllowEdit = false;
		this.colWorkflowDocuments.OptionsColumn.AllowMove = false;
		this.colWorkflowDocuments.OptionsColumn.AllowSort = false;
		this.colWorkflowDocuments.OptionsColumn.FixedWidth = true;
		this.colWorkflowDocuments.OptionsFilter.AllowFilter = false;
		this.timerLoad.Tick += new System.EventHandler(timerLoad_Tick);
		resources.ApplyResources(this.btnCancel, "btnCancel");
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		((System.Windows.Forms.Control)this.btnCancel).Name = "btnCancel";
		resources.ApplyResources(this.lblImportedFiles, "lblImportedFiles");
		((System.Windows.Forms.Control)this.lblImportedFiles).Name = "lblImportedFiles";
		resources.ApplyResources(this.txtImportedFiles, "txtImportedFiles");
		((System.Windows.Forms.Control)this.txtImportedFiles).Name = "txtImportedFiles";
		this.txtImportedFiles.Properties.Appearance.Options.UseTextOptions = true;
		this.txtImportedFiles.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.txtImportedFiles.TabStop = false;
		resources.ApplyResources(this.lblInQueues, "lblInQueues");
		((System.Windows.Forms.Control)this.lblInQueues).Name = "lblInQueues";
		resources.ApplyResources(this.txtInQueues, "txtInQueues");
		((System.Windows.Forms.Control)this.txtInQueues).Name = "txtInQueues";
		this.txtInQueues.Properties.Appearance.Options.UseTextOptions = true;
		this.txtInQueues.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.txtInQueues.TabStop = false;
		resources.ApplyResources(this.lblOtherAction, "lblOtherAction");
		((System.Windows.Forms.Control)this.lblOtherAction).Name = "lblOtherAction";
		resources.ApplyResources(this.lblPrioritized, "lblPrioritized");
		((System.Windows.Forms.Control)this.lblPrioritized).Name = "lblPrioritized";
		resources.ApplyResources(this.txtPrioritized, "txtPrioritized");
		((System.Windows.Forms.Control)this.txtPrioritized).Name = "txtPrioritized";
		this.txtPrioritized.Properties.Appearance.Options.UseTextOptions = true;
		this.txtPrioritized.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.txtPrioritized.TabStop = false;
		resources.ApplyResources(this.btnQueueDetails, "btnQueueDetails");
		((System.Windows.Forms.Control)this.btnQueueDetails).Name = "btnQueueDetails";
		((System.Windows.Forms.Control)this.btnQueueDetails).Click += new System.EventHandler(btnQueueDetails_Click);
		resources.ApplyResources(this.gaugeCpu, "gaugeCpu");
		this.gaugeCpu.Image = Resources.ServerCores_32;
		this.gaugeCpu.LevelOrange = 90;
		this.gaugeCpu.LevelRed = 99;
		((System.Windows.Forms.Control)this.gaugeCpu).Name = "gaugeCpu";
		this.gaugeCpu.Value = 0;
		this.gaugeCpu.Vertical = false;
		resources.ApplyResources(this.gaugeMemory, "gaugeMemory");
		this.gaugeMemory.Image = Resources.ServerMemory_32;
		this.gaugeMemory.LevelOrange = 80;
		this.gaugeMemory.LevelRed = 90;
		((System.Windows.Forms.Control)this.gaugeMemory).Name = "gaugeMemory";
		this.gaugeMemory.Value = 0;
		this.gaugeMemory.Vertical = false;
		resources.ApplyResources(this.gaugeDisk, "gaugeDisk");
		this.gaugeDisk.Image = Resources.ServerDataFolder_32;
		this.gaugeDisk.LevelOrange = 80;
		this.gaugeDisk.LevelRed = 90;
		((System.Windows.Forms.Control)this.gaugeDisk).Name = "gaugeDisk";
		this.gaugeDisk.Value = 0;
		this.gaugeDisk.Vertical = false;
		resources.ApplyResources(this.tipCpu, "tipCpu");
		((System.Windows.Forms.Control)this.tipCpu).Cursor = System.Windows.Forms.Cursors.Default;
		this.tipCpu.EditValue = Resources.Info;
		((System.Windows.Forms.Control)this.tipCpu).Name = "tipCpu";
		this.tipCpu.Properties.AllowFocused = false;
		this.tipCpu.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.tipCpu.Properties.Appearance.Options.UseBackColor = true;
		this.tipCpu.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.tipCpu.ToolTipController = this.toolTipControllerPopupMenu;
		this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
		this.toolTipControllerPopupMenu.KeepWhileHovered = true;
		resources.ApplyResources(this.tipDrive, "tipDrive");
		((System.Windows.Forms.Control)this.tipDrive).Cursor = System.Windows.Forms.Cursors.Default;
		this.tipDrive.EditValue = Resources.Info;
		((System.Windows.Forms.Control)this.tipDrive).Name = "tipDrive";
		this.tipDrive.Properties.AllowFocused = false;
		this.tipDrive.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.tipDrive.Properties.Appearance.Options.UseBackColor = true;
		this.tipDrive.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.tipDrive.ToolTipController = this.toolTipControllerPopupMenu;
		resources.ApplyResources(this.btnHelp, "btnHelp");
		((System.Windows.Forms.Control)this.btnHelp).Name = "btnHelp";
		((System.Windows.Forms.Control)this.btnHelp).Click += new System.EventHandler(btnHelp_Click);
		resources.ApplyResources(this.gaugeDiskSpace, "gaugeDiskSpace");
		this.gaugeDiskSpace.Image = Resources.ServerGauge_32;
		this.gaugeDiskSpace.LevelOrange = 70;
		this.gaugeDiskSpace.LevelRed = 85;
		((System.Windows.Forms.Control)this.gaugeDiskSpace).Name = "gaugeDiskSpace";
		this.gaugeDiskSpace.Value = 0;
		this.gaugeDiskSpace.Vertical = true;
		resources.ApplyResources(this.tipDiskSpace, "tipDiskSpace");
		((System.Windows.Forms.Control)this.tipDiskSpace).Cursor = System.Windows.Forms.Cursors.Default;
		this.tipDiskSpace.EditValue = Resources.Info;
		((System.Windows.Forms.Control)this.tipDiskSpace).Name = "tipDiskSpace";
		this.tipDiskSpace.Properties.AllowFocused = false;
		this.tipDiskSpace.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.tipDiskSpace.Properties.Appearance.Options.UseBackColor = true;
		this.tipDiskSpace.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.tipDiskSpace.ToolTipController = this.toolTipControllerPopupMenu;
		resources.ApplyResources(this.tipMemory, "tipMemory");
		((System.Windows.Forms.Control)this.tipMemory).Cursor = System.Windows.Forms.Cursors.Default;
		this.tipMemory.EditValue = Resources.Info;
		((System.Windows.Forms.Control)this.tipMemory).Name = "tipMemory";
		this.tipMemory.Properties.AllowFocused = false;
		this.tipMemory.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.tipMemory.Properties.Appearance.Options.UseBackColor = true;
		this.tipMemory.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.tipMemory.ToolTipController = this.toolTipControllerPopupMenu;
		base.AcceptButton = this.btnCancel;
		resources.ApplyResources(this, "$this");
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.btnCancel;
		base.Controls.Add(this.btnHelp);
		base.Controls.Add(this.splitWorkflows);
		base.Controls.Add(this.txtInQueues);
		base.Controls.Add(this.tipMemory);
		base.Controls.Add(this.tipDiskSpace);
		base.Controls.Add(this.tipCpu);
		base.Controls.Add(this.tipDrive);
		base.Controls.Add(this.gaugeDisk);
		base.Controls.Add(this.gaugeMemory);
		base.Controls.Add(this.btnQueueDetails);
		base.Controls.Add(this.lblPrioritized);
		base.Controls.Add(this.txtPrioritized);
		base.Controls.Add(this.lblOtherAction);
		base.Controls.Add(this.lblInQueues);
		base.Controls.Add(this.lblImportedFiles);
		base.Controls.Add(this.txtImportedFiles);
		base.Controls.Add(this.btnCancel);
		base.Controls.Add(this.gaugeCpu);
		base.Controls.Add(this.gaugeDiskSpace);
		base.IconOptions.ShowIcon = false;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "DocumentCountersDialog";
		base.ShowInTaskbar = false;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(DocumentCountersDialog_FormClosing);
		this.Load += new System.EventHandler(QueuesDocumentsDialog_Load);
		this.SizeChanged += new System.EventHandler(DocumentCountersDialog_SizeChanged);
		((System.ComponentModel.ISupportInitialize)this.splitWorkflows.Panel1).EndInit();
		((System.Windows.Forms.Control)this.splitWorkflows.Panel1).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitWorkflows.Panel2).EndInit();
		((System.Windows.Forms.Control)this.splitWorkflows.Panel2).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitWorkflows).EndInit();
		((System.Windows.Forms.Control)this.splitWorkflows).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.lstQueues).EndInit();
		((System.ComponentModel.ISupportInitialize)this.lstWorkflows).EndInit();
		((System.ComponentModel.ISupportInitialize)this.txtImportedFiles.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.txtInQueues.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.txtPrioritized.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.tipCpu.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.tipDrive.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.tipDiskSpace.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.tipMemory.Properties).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
}
