/*
 * Displays the action queues of a remote server in a tree list, polls their status on a timer, and
 * lets the user restart a failed queue or switch server-side client options from ribbon check
 * boxes. Initialize must run first: it stores the main form, and every ribbon lookup goes through
 * that form. It also hooks the ribbon handlers that Close later unhooks. Enable loads each toggle
 * from ServerInfo.Info and starts a one-shot timer whose tick calls RefreshPanel. RefreshPanel
 * rebuilds the rows and restarts the ten-second timer only while the server API version matches,
 * keeping the previous rows in m_Status so that changed cells can be marked and drawn bold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;
using EvlaNia.MetaServer;
using EvlaNia.WorkflowService;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RaltaVik;
using EvlaNia.Modes.Program;
using RaltaVik.Extensions;
using System.Reflection;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;

namespace EvlaNia.Controls.MainView
{
  public class ServerControl : DevExpress.XtraEditors.XtraUserControl, ITabControl
  {
    /// <summary>
    /// Set by Initialize. RibbonItem reads m_Main.Ribbon, and the ribbon item fields are filled
    /// there, so Enable, Disable, Close and RefreshPanel all need Initialize to have run.
    /// </summary>
    private MainForm m_Main;
    /// <summary>
    /// Result of the last API version check in RefreshPanel; read at its end to decide whether the
    /// ten-second timer is started again.
    /// </summary>
    private bool m_Refresh;

    /// <summary>
    /// Write-only from outside. The constructor fills these with empty defaults, so reads made
    /// before a caller sets them do not hit null.
    /// </summary>
    public string ServerUrl { private get; set; }
    public ServerInfo ServerInfo { private get; set; }
    public LicenseService.RemoteUserInfo ConnectedUserInfo { private get; set; }
    public SelectedWorkflows SelectedWorkflows { private get; set; }

    /// <summary>
    /// Toggle button whose Down state is the actives-only filter; every field below is a ribbon
    /// check box mirrored to one SI.Client key of ServerInfo.Info.
    /// </summary>
    private BarButtonItem chkActivesOnly;
    private BarEditItem chkErrorManagement;
    private BarEditItem chkOrganizer;
    private BarEditItem chkWorkflows;
    private BarEditItem chkSkipDocuments;
    private BarEditItem chkOkAll;
    private BarEditItem chkOkSelected;
    private BarEditItem chkUnreserve;
    private BarEditItem chkReservedOnly;

    public ServerControl()
    {
      ServerUrl = string.Empty;
      ServerInfo = new ServerInfo();
      ConnectedUserInfo = new LicenseService.RemoteUserInfo();
      SelectedWorkflows = new SelectedWorkflows();

      InitializeComponent();
    }

    public bool CanClose { get { return true; } }
    /// <summary>
    /// Caption of the main form, used as the title of error message boxes; it hides Control.Text
    /// inside this class.
    /// </summary>
    private string Text { get { return ((Form)m_Main).Text; } }

    public void Initialize(MainForm mainForm, IProgramMode programMode, AppSettings appSettings, FileBrowser fileBrowser, IDictionary<Guid, object> share)
    {
      m_Main = mainForm;

      chkErrorManagement = (BarEditItem)RibbonItem("chkServerErrorManagement");
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkErrorManagement.Edit).CheckedChanged += new EventHandler(chkErrorManagement_CheckedChanged);

      chkOrganizer = (BarEditItem)RibbonItem("chkServerOrganizer");
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkOrganizer.Edit).CheckedChanged += new EventHandler(chkOrganizer_CheckedChanged);

      chkWorkflows = (BarEditItem)RibbonItem("chkSelectWorkflows");
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkWorkflows.Edit).CheckedChanged += new EventHandler(chkWorkflows_CheckedChanged);

      chkSkipDocuments = (BarEditItem)RibbonItem("chkServerSkipDocuments");
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkSkipDocuments.Edit).CheckedChanged += new EventHandler(chkSkipDocuments_CheckedChanged);

      chkOkAll = (BarEditItem)RibbonItem("chkServerOkAll");
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkOkAll.Edit).CheckedChanged += new EventHandler(chkOkAll_CheckedChanged);

      chkOkSelected = (BarEditItem)RibbonItem("chkServerOkSelected");
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkOkSelected.Edit).CheckedChanged += new EventHandler(chkOkSelected_CheckedChanged);

      chkUnreserve = (BarEditItem)RibbonItem("chkServerUnreserve");
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkUnreserve.Edit).CheckedChanged += new EventHandler(chkUnreserve_CheckedChanged);

      chkReservedOnly = (BarEditItem)RibbonItem("chkServerReservedOnly");
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkReservedOnly.Edit).CheckedChanged += new EventHandler(chkReservedOnly_CheckedChanged);

      RibbonItem("btnQueuesRefresh").ItemClick += new ItemClickEventHandler(btnQueuesRefresh_ItemClick);
      // This item is a toggle button rather than a check box, so its change event is DownChanged
      // instead of CheckedChanged.
      chkActivesOnly = (BarButtonItem)RibbonItem("chkQueuesActiveOnly"); ((BarBaseButtonItem)chkActivesOnly).DownChanged += new ItemClickEventHandler(chkActivesOnly_DownChanged);
      RibbonItem("btnQueuesRestart").ItemClick += new ItemClickEventHandler(btnQueuesRestart_ItemClick);

      RibbonItem("btnServerHelp").ItemClick += new ItemClickEventHandler(btnServerHelp_ItemClick);
    }

    #region Xtra compatibility (DevExpress) -
    /// <summary>
    /// F5 runs the same refresh as the ribbon button; returning true reports the key as handled.
    /// </summary>
    public bool CmdKey(Keys keyData)
    {
      if (keyData == Keys.F5) { btnQueuesRefresh_ItemClick(null, null); return true; }
      return false;
    }

    public void CtrlDown() { }
    public void ShiftDown() { }
    public void CtrlUp() { }
    public void ShiftUp() { }
    #endregion

    #region Xtra events (DevExpress) -
    /// <summary>
    /// Detaches the handlers Initialize attached. The fresh delegate instances still remove the
    /// originals because delegates compare equal by target and method.
    /// </summary>
    public void Close()
    {
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkErrorManagement.Edit).CheckedChanged -= new EventHandler(chkErrorManagement_CheckedChanged);
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkOrganizer.Edit).CheckedChanged -= new EventHandler(chkOrganizer_CheckedChanged);
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkWorkflows.Edit).CheckedChanged -= new EventHandler(chkWorkflows_CheckedChanged);
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkSkipDocuments.Edit).CheckedChanged -= new EventHandler(chkSkipDocuments_CheckedChanged);
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkOkAll.Edit).CheckedChanged -= new EventHandler(chkOkAll_CheckedChanged);
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkOkSelected.Edit).CheckedChanged -= new EventHandler(chkOkSelected_CheckedChanged);
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkUnreserve.Edit).CheckedChanged -= new EventHandler(chkUnreserve_CheckedChanged);
      ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)chkReservedOnly.Edit).CheckedChanged -= new EventHandler(chkReservedOnly_CheckedChanged);

      RibbonItem("btnQueuesRefresh").ItemClick -= new ItemClickEventHandler(btnQueuesRefresh_ItemClick);
      ((BarBaseButtonItem)chkActivesOnly).DownChanged -= new ItemClickEventHandler(chkActivesOnly_DownChanged);
      RibbonItem("btnQueuesRestart").ItemClick -= new ItemClickEventHandler(btnQueuesRestart_ItemClick);

      RibbonItem("btnServerHelp").ItemClick -= new ItemClickEventHandler(btnServerHelp_ItemClick);
    }

    private void btnServerHelp_ItemClick(object sender, ItemClickEventArgs e)
    {
      System.Diagnostics.Process.Start("https://www.vendor.example/metaserver/help/server");
    }
    #endregion

    #region Xtra actions -
    public void Deactivate() { }

    /// <summary>
    /// Clears the list, sets each toggle from its stored string with Convert.ToBoolean, and starts
    /// the one-shot timer. The first RefreshPanel therefore runs on a later tick, not inside this
    /// call.
    /// </summary>
    public void Enable(bool init)
    {
      Clear();

      ((BarBaseButtonItem)chkActivesOnly).Down = Convert.ToBoolean(ServerInfo.Info["SI.ClientActivesOnly"]);
      chkErrorManagement.EditValue = Convert.ToBoolean(ServerInfo.Info["SI.ClientErrorManagement"]);
      chkOrganizer.EditValue = Convert.ToBoolean(ServerInfo.Info["SI.ClientOrganizer"]);
      chkWorkflows.EditValue = Convert.ToBoolean(ServerInfo.Info["SI.ClientWorkflows"]);
      chkSkipDocuments.EditValue = Convert.ToBoolean(ServerInfo.Info["SI.ClientSkipDocuments"]);
      chkOkAll.EditValue = Convert.ToBoolean(ServerInfo.Info["SI.ClientOkAll"]);
      chkOkSelected.EditValue = Convert.ToBoolean(ServerInfo.Info["SI.ClientOkSelected"]);
      chkUnreserve.EditValue = Convert.ToBoolean(ServerInfo.Info["SI.ClientUnreserve"]);
      chkReservedOnly.EditValue = Convert.ToBoolean(ServerInfo.Info["SI.ClientValidateReservedOnly"]);

      lstQueues.Focus(); timerListActionQueues.Start();
    }

    /// <summary>
    /// Stops both timers first so that no tick re-enables the items, then empties the list and
    /// disables the ribbon items and both popup entries until a refresh with a matching version
    /// enables them again.
    /// </summary>
    public void Disable()
    {
      timerRefreshPanel.Stop(); timerListActionQueues.Stop();
      Clear();
      EnableItems(new string[] { "btnServerDataFolder", "btnQueuesRefresh", "chkQueuesActiveOnly", "btnQueuesRestart", "chkServerErrorManagement", "chkServerOrganizer", "chkSelectWorkflows", "chkServerSkipDocuments", "chkServerOkAll", "chkServerOkSelected", "chkServerUnreserve", "chkServerReservedOnly", "lstServerDocumentTimeout" }, false);
      btnRefresh.Enabled = btnQueueRestart.Enabled = false;
    }

    private void EnableItems(string[] itemNames, bool enable) { foreach (string buttonName in itemNames) EnableItem(buttonName, enable); }
    private void EnableItem(string buttonName, bool enable) { RibbonItem(buttonName).Enabled = enable; }
    /// <summary>
    /// Looks up an item by name in the main form's ribbon; all ribbon access in this control goes
    /// through here.
    /// </summary>
    private BarItem RibbonItem(string buttonName) { return m_Main.Ribbon.Items[buttonName]; }
    #endregion

    #region Xtra events (RibbonController) -
    private void btnQueuesRefresh_ItemClick(object sender, ItemClickEventArgs e) { RefreshPanel(); }
    #endregion

    #region List -
    private void lstQueues_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    { bool enable = 0 <= QueueId(); EnableItem("btnQueuesRestart", enable); btnQueueRestart.Enabled = enable; }

    /// <summary>
    /// Reads the id from the Queue Id cell of the focused row, or returns -1 when no row is focused
    /// or the cell is empty.
    /// </summary>
    private int QueueId()
    {
      if (null != lstQueues.FocusedNode)
      {
        string value = lstQueues.FocusedNode.GetValue(colQueueId) as string;

        if (!string.IsNullOrEmpty(value))
        {
          return Convert.ToInt32(value);
        }
      }

      return -1;
    }
    #endregion

    #region Buttons -
    /// <summary>
    /// Sends the restart for the focused queue, then blanks its id cell so that restart stays
    /// disabled until the next refresh refills it. It waits six seconds on the UI thread and starts
    /// the refresh timer. The confirmation text is raised as an exception, so the catch below shows
    /// it in the same message box as failures and starts the timer too.
    /// </summary>
    private void btnQueuesRestart_ItemClick(object sender, ItemClickEventArgs e)
    {
      try
      {
        int id = QueueId();

        if (0 <= id)
        {
          using (new WaitCursor(this))
          {
            Server.RestartQueue(ServerUrl, Convert.ToInt32(id));
            lstQueues.FocusedNode[colQueueId] = string.Empty;
            EnableItem("btnQueuesRestart", false);
            System.Threading.Thread.Sleep(6000);
            timerRefreshPanel.Start();

            throw new System.Exception("The queue has been restarted.");
          }
        }
      }
      catch (Exception ex)
      {
        RalritorMessageBox.Show(ex, this.Text);
        timerRefreshPanel.Start();
      }
    }
    #endregion

    #region RefreshPanel -
    private void timerRefreshPanel_Tick(object sender, EventArgs e) { RefreshPanel(); }

    /// <summary>
    /// Revision part of the version of the assembly holding AboutControl; RefreshPanel compares it
    /// with the first ApiVersion entry the server reported.
    /// </summary>
    static private int ExpectedServerApiVersion
    {
      get { return Assembly.GetAssembly(typeof(Controls.Backstage.AboutControl)).GetName().Version.Revision; }
    }
    /// <summary>
    /// Stops the timer so that the interval counts from the end of this call, gathers one string
    /// row per queue inside the try, then rebuilds the list. On a version mismatch it disables the
    /// control and returns without restarting polling or touching m_Status. On an exception it
    /// disables the control, shows an empty list, and restarts the timer only if the version check
    /// had passed.
    /// </summary>
    private void RefreshPanel()
    {
      timerRefreshPanel.Stop();
      IList<string[]> list = new List<string[]>();

      try
      {
        // Assignment inside the condition, so m_Refresh keeps the result for the end of the
        // method.
        if (m_Refresh = (ExpectedServerApiVersion == ServerInfo.ApiVersion[0]))
        {
          EnableItems(new string[] { "btnServerDataFolder", "chkQueuesActiveOnly", "chkServerErrorManagement", "btnQueuesRefresh",
                    "chkServerOrganizer", "chkSelectWorkflows", "chkServerSkipDocuments", "chkServerOkAll", "chkServerOkSelected", "chkServerUnreserve", "chkServerReservedOnly", "lstServerDocumentTimeout" }, true);
          btnRefresh.Enabled = true;

          // StartedOn uses a fixed invariant format. ParseExact yields an unspecified kind, which
          // ToLocalTime treats as UTC, and a parse failure lands in the catch below.
          DateTime upTime = DateTime.ParseExact(Server.ServerInfo(ServerUrl).Info["SI.StartedOn"], "yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture); upTime = upTime.ToLocalTime();
          RibbonItem("txtServerUpTime").Caption = string.Format(Properties.Resources.Message_StartedAt, upTime.ToLongDateString(), upTime.ToShortTimeString());
          bool fail = false;

          WorkflowService.RemoteSystemStatus systemStatus = Server.SystemStatus(ServerUrl, false);

          m_Main.RefreshMemory(systemStatus.MemoryUsage[0], systemStatus.MemoryUsage[1]);

          // Cutoff six hours before now. A queue applied after it gets 'true' in the Recent slot,
          // which keeps it visible under the actives-only filter.
          DateTime twoHoursAfterLastSettlement = DateTime.Now - new TimeSpan(6, 0, 0);

          foreach (RemoteQueueStatus queueStatus in systemStatus.QueueStatuses)
          {
            // When only some workflows are selected, queues bound to an unselected workflow are
            // skipped, while queues with an empty workflow id are kept.
            if (!SelectedWorkflows.All) { if (!queueStatus.WorkflowId.Equals(Guid.Empty) && !new List<Guid>(SelectedWorkflows.WorkflowIds).Contains(queueStatus.WorkflowId)) continue; }

            TimeSpan lastCalled = DateTime.Now - queueStatus.LastCall;
            // Empty when never applied. A date of today shows the time only and an older one the
            // date only, with the LastApplied text appended in parentheses when present.
            string lastApplied = string.Empty; if (DateTime.MinValue != queueStatus.LastTimeApplied) { lastApplied = DateTime.Now.Date == queueStatus.LastTimeApplied.Date ? queueStatus.LastTimeApplied.ToLongTimeString() : queueStatus.LastTimeApplied.ToShortDateString(); if (!string.IsNullOrWhiteSpace(queueStatus.LastApplied)) { lastApplied += " (" + queueStatus.LastApplied + ")"; } }

            if (4 <= queueStatus.Status) fail = true; /// Paused: 2, ErrorAutoRecover: 3, ErrorSeekAdmin: 4, ErrorRestartRequired: 5

            // Seven cells in column order from Action queue on. Elapsed time 1h 5m 7s gives '1h
            // 05m 07s ago', 3m 4s gives '3m 04s ago' and 42s gives '42s ago'; hours come from
            // TotalHours, so 26h stays 26h. Health is a string of Status spaces, and the id is
            // filled only for status 4.
            list.Add(new string[] { queueStatus.Description, queueStatus.Message,
              string.Format(0 == (int)lastCalled.TotalHours ? 0 == lastCalled.Minutes ? "{2}s ago" : "{1}m {2:D2}s ago" : "{0}h {1:D2}m {2:D2}s ago", (int)lastCalled.TotalHours, lastCalled.Minutes, lastCalled.Seconds),
              lastApplied, new string(' ', queueStatus.Status), 4 == queueStatus.Status ? Convert.ToString(queueStatus.Id) : string.Empty, 
              (twoHoursAfterLastSettlement < queueStatus.LastTimeApplied).ToString().ToLower() });
          }

          // Without a failure the header takes colNumber's color and UseBackColor is turned off,
          // so the default look returns.
          colStatus.AppearanceHeader.BackColor = fail ? Color.Red : colNumber.AppearanceHeader.BackColor;
          colStatus.AppearanceHeader.Options.UseBackColor = fail;
        }
        else { Disable(); return; }
      }
      catch { list = new List<string[]>(); Disable(); }

      // Scans down to 1 only, so index ends at the focused row, at 0 when row 0 or no row was
      // focused, and at -1 when the list was empty. Example: five rows with the fourth focused
      // gives 3.
      int index = lstQueues.Nodes.Count; while (0 < --index) // -> Get the index of the previously focused list row.
      {
        if (lstQueues.FocusedNode == lstQueues.Nodes[index]) break;
      }

      // Numbering counts only visible rows, so hidden rows leave no gaps.
      int rowNo = 1;
      lstQueues.Nodes.Clear(); // -> All list items removed.

      if (0 != list.Count)
      {
        lstQueues.BeginUnboundLoad();

        for (int i = 0; i < list.Count; i++)
        {
          // One slot per tree column, nine here. Slot 0 is the row number, slot 1 stays null, and
          // the seven row cells fill slots 2 to 8 in the column order set by InitializeComponent.
          var columns = new object[lstQueues.Columns.Count];
          columns[0] = rowNo;
          for (int j = 0; j < list[i].Length; j++) { columns[2 + j] = list[i][j]; }

          // Compares Activity (j=1) and Last time applied (j=3) with the row at the same position
          // in the previous refresh. A changed value gets a trailing space, which
          // lstQueues_NodeCellStyle draws bold; m_Status keeps the unmarked strings because +=
          // builds a new string.
          if (i < m_Status.Length)
          {
            for (int j = 1; j <= 3; j += 2) { if ((string)columns[2 + j] != m_Status[i][j]) columns[2 + j] += " "; }
          }

          // Under actives-only a row is hidden when its status is below 3, it was not applied
          // within six hours, its name is not one of the four listed, and its activity text starts
          // with 'Waiting for' or 'Paused'.
          bool visible = true; if (((BarBaseButtonItem)chkActivesOnly).Down)
          {
            int j; if (3 > (j = ((string)columns[6]).Length)) { if (!("true" == (string)columns[8])) if (!(new string[] { "Monitoring", "Refresh Tokens", "Task", "Unlock Unresponsive Sessions" }.Contains(columns[2]))) { string last = (string)columns[3]; if (last.StartsWith("Waiting for") || last.StartsWith("Paused")) visible = false; } }
          }

          // Hidden rows are still added, so node positions stay aligned with list positions and
          // m_Status.
          TreeListNode node = lstQueues.AppendNode(columns, -1); if (visible) rowNo++;
          node.Visible = visible; // -> Hiding showing.
        }

        lstQueues.EndUnboundLoad();

        // Restores focus near the old position: clamp to the new last row, step back to a visible
        // row (stopping at 0), then go forward to the first visible one. Example: old index 3,
        // three rows now, row 2 hidden and row 1 visible gives 2, then 1, so row 1 gets focus.
        if (0 <= index)
        {
          index = Math.Min(index, lstQueues.Nodes.Count - 1);
          for (; index > 0; index--) { if (lstQueues.Nodes[index].Visible) break; } for (; index < lstQueues.Nodes.Count; index++)
          {
            if (lstQueues.Nodes[index].Visible) { lstQueues.FocusedNode = lstQueues.Nodes[index]; break; }
          }
        }
      }

      // Saved for the next comparison. After a failure it is empty, so the next good refresh marks
      // nothing.
      m_Status = list.ToArray(); if (m_Refresh) timerRefreshPanel.Start();
    }

    /// <summary>
    /// For Health cells, the number of spaces in the cell, capped at 5, picks the explanation
    /// shown; the same index picks the cell color in lstQueues_NodeCellStyle.
    /// </summary>
    private void toolTipControllerCell_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
      var treeList = e.SelectedControl as TreeList; if (treeList != null)
      {
        var hitInfo = treeList.CalcHitInfo(e.ControlMousePosition); switch (hitInfo.HitInfoType)
        {
          case HitInfoType.Cell: if (colStatus == hitInfo.Column)
            {
              var cellInfo = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null); string text = hitInfo.Node.GetValue(hitInfo.Column.AbsoluteIndex) as string; e.Info = new ToolTipControlInfo(cellInfo, new string[] {  "This queue is being initialized.",
              "This queue is up and running.",
              "This queue is paused.",
              "An error occurred, that will recover automatically. No action is required.",
              "An error occurred that requires admin intervention. The queue may be restarted with the appropriate right-click option.",
              "An error occurred that requires admin intervention. The server needs to be restarted." }[Math.Max(Math.Min(text.Length, 5), 0)]);
            }
            break;
        }
      }
    }

    /// <summary>
    /// Bolds Activity and Last time applied cells flagged by a trailing space. Health cells are
    /// colored by their space count: 0 beige, 1 green, 2 yellow, 3 orange, 4 and 5 red.
    /// </summary>
    private void lstQueues_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
    {
      if (colActivity == e.Column || colLastTimeApplied == e.Column)
      {
        string value = e.Node.GetValue(e.Column.AbsoluteIndex) as string; if (!string.IsNullOrEmpty(value) && value.EndsWith(" ")) { e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold); }
      }
      else
      if (colStatus == e.Column)
      {
        string value = e.Node.GetValue(e.Column.AbsoluteIndex) as string; if (null != value)
        {
          e.Appearance.BackColor = new[] { System.Drawing.Color.Beige, System.Drawing.Color.ForestGreen, System.Drawing.Color.FromArgb(255, 255, 240, 0), System.Drawing.Color.DarkOrange, System.Drawing.Color.Red, System.Drawing.Color.Red }[Math.Max(Math.Min(value.Length, 5), 0)];
        }
      }
    }
    #endregion

    /// <summary>
    /// Clears the list box items.
    /// </summary>
    private void Clear()
    {
      // The try/finally always resumes drawing after the nodes are removed, and Update then
      // repaints at once.
      try
      {
        lstQueues.BeginUpdate(); lstQueues.Nodes.Clear();
      }
      finally
      { lstQueues.EndUpdate(); Update(); }
    }

    /// <summary>
    /// Rows of the previous refresh, indexed like the list; starts empty so that the first refresh
    /// marks no change.
    /// </summary>
    private string[][] m_Status = new string[0][];

    /// <summary>
    /// One-shot: stopping before the refresh makes this tick run once per Enable.
    /// </summary>
    private void timerListActionQueues_Tick(object sender, EventArgs e)
    {
      timerListActionQueues.Stop(); RefreshPanel();
    }

    /// <summary>
    /// Stores the new filter state on the server, then refreshes at once so that rows are shown or
    /// hidden.
    /// </summary>
    private void chkActivesOnly_DownChanged(object sender, EventArgs e)
    {
      SetServerInfo("SI.ClientActivesOnly", ((BarBaseButtonItem)chkActivesOnly).Down);
      RefreshPanel();
    }

    /// <summary>
    /// Each check box writes its own SI.Client key. The sender is the check editor raising the
    /// event, not the ribbon item.
    /// </summary>
    private void chkErrorManagement_CheckedChanged(object sender, EventArgs e) { SetServerInfo("SI.ClientErrorManagement", ((CheckEdit)sender).Checked); }
    private void chkOrganizer_CheckedChanged(object sender, EventArgs e) { SetServerInfo("SI.ClientOrganizer", ((CheckEdit)sender).Checked); }
    private void chkWorkflows_CheckedChanged(object sender, EventArgs e) { SetServerInfo("SI.ClientWorkflows", ((CheckEdit)sender).Checked); }
    private void chkSkipDocuments_CheckedChanged(object sender, EventArgs e) { SetServerInfo("SI.ClientSkipDocuments", ((CheckEdit)sender).Checked); }
    private void chkOkAll_CheckedChanged(object sender, EventArgs e) { SetServerInfo("SI.ClientOkAll", ((CheckEdit)sender).Checked); }
    private void chkOkSelected_CheckedChanged(object sender, EventArgs e) { SetServerInfo("SI.ClientOkSelected", ((CheckEdit)sender).Checked); }
    private void chkUnreserve_CheckedChanged(object sender, EventArgs e) { SetServerInfo("SI.ClientUnreserve", ((CheckEdit)sender).Checked); }
    private void chkReservedOnly_CheckedChanged(object sender, EventArgs e) { SetServerInfo("SI.ClientValidateReservedOnly", ((CheckEdit)sender).Checked); }

    /// <summary>
    /// Replaces the local copy first so that a later Enable reads the new value, then sends the
    /// same text to the server. bool.ToString gives 'True' or 'False', which Convert.ToBoolean
    /// reads back. Errors are shown rather than rethrown, and the local copy keeps the new value.
    /// </summary>
    private void SetServerInfo(string key, bool value)
    {
      try
      { ServerInfo.Info.Remove(key); ServerInfo.Info.Add(key, value.ToString()); Server.SetServerInfo(ServerUrl, key, Convert.ToString(value)); }
      catch (Exception ex)
      { RalritorMessageBox.Show(ex, this.Text); }
    }

    #region RightClickHack
    /// <summary>
    /// Popup entries reuse the ribbon handlers, passing nulls that those handlers do not read.
    /// </summary>
    private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e) { btnQueuesRefresh_ItemClick(null, null); }
    private void btnQueueRestart_ItemClick(object sender, ItemClickEventArgs e) { btnQueuesRestart_ItemClick(null, null); }

    private void lstQueues_MouseUp(object sender, MouseEventArgs e)
    {
      // A plain right-click in the regular state focuses the row under the pointer, and a focus
      // change runs lstQueues_FocusedNodeChanged. It then copies the ribbon restart state to the
      // popup entry and opens the menu at the pointer.
      var treeList = (TreeList)sender; if (MouseButtons.Right == e.Button && (Keys)0 == ModifierKeys && TreeListState.Regular == treeList.State) { TreeListHitInfo hInfo = treeList.CalcHitInfo(e.Location); treeList.FocusedNode = hInfo.Node; btnQueueRestart.Enabled = RibbonItem("btnQueuesRestart").Enabled; popupMenuRightClick.ShowPopup(Control.MousePosition); }
    }
    #endregion

    /// <summary>
    /// Keeps the list one pixel below the top edge, matching its location, while filling the rest
    /// of the control.
    /// </summary>
    private void ServerControl_SizeChanged(object sender, EventArgs e) { lstQueues.Size = new Size(Width, Height - 1); }

    #region Component Designer generated code
    private System.ComponentModel.IContainer components;
    private TreeList lstQueues;
    private TreeListColumn colNumber;
    private TreeListColumn colAction;
    private TreeListColumn colLabel;
    private TreeListColumn colActivity;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit txtActivity;
    private TreeListColumn colLastActivityReport;
    private TreeListColumn colLastTimeApplied;
    private TreeListColumn colStatus;
    private TreeListColumn colQueueId;
    /// <summary>
    /// Ten-second poll; RefreshPanel stops it on entry and restarts it at the end.
    /// </summary>
    private System.Windows.Forms.Timer timerRefreshPanel;
    private ToolTipController toolTipControllerCell;
    /// <summary>
    /// One-shot timer at the default interval that delays the first refresh after Enable.
    /// </summary>
    private System.Windows.Forms.Timer timerListActionQueues;
    private BarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private PopupMenu popupMenuRightClick;
    private BarButtonItem btnQueueRestart;
    private BarButtonItem btnRefresh;
    /// <summary>
    /// Holds 'true' or 'false' for applied within six hours; read only by the actives-only filter.
    /// </summary>
    private TreeListColumn colRecent;

    /// <summary>
    /// Disposing components also disposes the timers, tooltip controller, bar manager and popup
    /// menu created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The AddRange order of the nine columns fixes the slot indexes that RefreshPanel writes and
    /// that the tooltip and cell style handlers read.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lstQueues = new DevExpress.XtraTreeList.TreeList();
      this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colAction = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colLabel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colActivity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.txtActivity = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.colLastActivityReport = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colLastTimeApplied = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colQueueId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.toolTipControllerCell = new DevExpress.Utils.ToolTipController(this.components);
      this.timerRefreshPanel = new System.Windows.Forms.Timer(this.components);
      this.timerListActionQueues = new System.Windows.Forms.Timer(this.components);
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.btnQueueRestart = new DevExpress.XtraBars.BarButtonItem();
      this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuRightClick = new DevExpress.XtraBars.PopupMenu(this.components);
      this.colRecent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      ((System.ComponentModel.ISupportInitialize)(this.lstQueues)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtActivity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).BeginInit();
      this.SuspendLayout();
      // 
      // lstQueues
      // 
      this.lstQueues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstQueues.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colAction,
            this.colLabel,
            this.colActivity,
            this.colLastActivityReport,
            this.colLastTimeApplied,
            this.colStatus,
            this.colQueueId,
            this.colRecent});
      this.lstQueues.Cursor = System.Windows.Forms.Cursors.Default;
      this.lstQueues.Location = new System.Drawing.Point(0, 1);
      this.lstQueues.Name = "lstQueues";
      this.lstQueues.OptionsMenu.EnableColumnMenu = false;
      this.lstQueues.OptionsNavigation.UseTabKey = false;
      this.lstQueues.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.lstQueues.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
      this.lstQueues.OptionsView.ShowIndicator = false;
      this.lstQueues.OptionsView.ShowRoot = false;
      this.lstQueues.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtActivity});
      this.lstQueues.TabIndex = 0;
      this.lstQueues.ToolTipController = this.toolTipControllerCell;
      this.lstQueues.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.lstQueues_NodeCellStyle);
      this.lstQueues.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstQueues_FocusedNodeChanged);
      this.lstQueues.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstQueues_MouseUp);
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
      // 
      // colAction
      // 
      this.colAction.Name = "colAction";
      this.colAction.OptionsColumn.AllowEdit = false;
      this.colAction.OptionsColumn.AllowMove = false;
      this.colAction.OptionsColumn.AllowSort = false;
      this.colAction.OptionsColumn.ReadOnly = true;
      this.colAction.OptionsFilter.AllowFilter = false;
      // 
      // colLabel
      // 
      this.colLabel.Caption = "Action queue";
      this.colLabel.FieldName = "Action queue";
      this.colLabel.Name = "colLabel";
      this.colLabel.OptionsColumn.AllowEdit = false;
      this.colLabel.OptionsColumn.AllowMove = false;
      this.colLabel.OptionsColumn.AllowSort = false;
      this.colLabel.OptionsColumn.ReadOnly = true;
      this.colLabel.OptionsFilter.AllowFilter = false;
      this.colLabel.Visible = true;
      this.colLabel.VisibleIndex = 1;
      // 
      // colActivity
      // 
      this.colActivity.Caption = "Activity";
      this.colActivity.ColumnEdit = this.txtActivity;
      this.colActivity.FieldName = "Last activity";
      this.colActivity.Name = "colActivity";
      this.colActivity.OptionsColumn.AllowEdit = false;
      this.colActivity.OptionsColumn.AllowMove = false;
      this.colActivity.OptionsColumn.AllowSort = false;
      this.colActivity.OptionsColumn.ReadOnly = true;
      this.colActivity.OptionsFilter.AllowFilter = false;
      this.colActivity.Visible = true;
      this.colActivity.VisibleIndex = 2;
      // 
      // txtActivity
      // 
      this.txtActivity.Name = "txtActivity";
      // 
      // colLastActivityReport
      // 
      this.colLastActivityReport.Caption = "Last activity report";
      this.colLastActivityReport.FieldName = "Last activity report";
      this.colLastActivityReport.Name = "colLastActivityReport";
      this.colLastActivityReport.OptionsColumn.AllowEdit = false;
      this.colLastActivityReport.OptionsColumn.AllowMove = false;
      this.colLastActivityReport.OptionsColumn.AllowSort = false;
      this.colLastActivityReport.OptionsColumn.FixedWidth = true;
      this.colLastActivityReport.OptionsColumn.ReadOnly = true;
      this.colLastActivityReport.OptionsFilter.AllowFilter = false;
      this.colLastActivityReport.Visible = true;
      this.colLastActivityReport.VisibleIndex = 3;
      // 
      // colLastTimeApplied
      // 
      this.colLastTimeApplied.Caption = "Last time applied";
      this.colLastTimeApplied.FieldName = "Last time applied";
      this.colLastTimeApplied.Name = "colLastTimeApplied";
      this.colLastTimeApplied.OptionsColumn.AllowEdit = false;
      this.colLastTimeApplied.OptionsColumn.AllowMove = false;
      this.colLastTimeApplied.OptionsColumn.AllowSort = false;
      this.colLastTimeApplied.OptionsColumn.ReadOnly = true;
      this.colLastTimeApplied.OptionsFilter.AllowFilter = false;
      this.colLastTimeApplied.Visible = true;
      this.colLastTimeApplied.VisibleIndex = 4;
      // 
      // colStatus
      // 
      this.colStatus.Caption = "Health";
      this.colStatus.FieldName = "Health";
      this.colStatus.Name = "colStatus";
      this.colStatus.OptionsColumn.AllowEdit = false;
      this.colStatus.OptionsColumn.AllowMove = false;
      this.colStatus.OptionsColumn.AllowSort = false;
      this.colStatus.OptionsColumn.FixedWidth = true;
      this.colStatus.OptionsColumn.ReadOnly = true;
      this.colStatus.OptionsFilter.AllowFilter = false;
      this.colStatus.Visible = true;
      this.colStatus.VisibleIndex = 5;
      // 
      // colQueueId
      // 
      this.colQueueId.Caption = "Queue Id";
      this.colQueueId.FieldName = "Queue Id";
      this.colQueueId.Name = "colQueueId";
      this.colQueueId.OptionsColumn.AllowEdit = false;
      this.colQueueId.OptionsColumn.AllowMove = false;
      this.colQueueId.OptionsColumn.AllowSort = false;
      this.colQueueId.OptionsColumn.FixedWidth = true;
      this.colQueueId.OptionsColumn.ReadOnly = true;
      this.colQueueId.OptionsFilter.AllowFilter = false;
      this.colQueueId.Width = 20;
      // 
      // toolTipControllerCell
      // 
      this.toolTipControllerCell.AutoPopDelay = 20000;
      this.toolTipControllerCell.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipControllerCell_GetActiveObjectInfo);
      // 
      // timerRefreshPanel
      // 
      this.timerRefreshPanel.Interval = 10000;
      this.timerRefreshPanel.Tick += new System.EventHandler(this.timerRefreshPanel_Tick);
      // 
      // timerListActionQueues
      // 
      this.timerListActionQueues.Tick += new System.EventHandler(this.timerListActionQueues_Tick);
      // 
      // barManager
      // 
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnQueueRestart,
            this.btnRefresh});
      this.barManager.MaxItemId = 26;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Manager = this.barManager;
      this.barDockControlTop.Size = new System.Drawing.Size(800, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 400);
      this.barDockControlBottom.Manager = this.barManager;
      this.barDockControlBottom.Size = new System.Drawing.Size(800, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Manager = this.barManager;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 400);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(800, 0);
      this.barDockControlRight.Manager = this.barManager;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 400);
      // 
      // btnQueueRestart
      // 
      this.btnQueueRestart.Caption = "Restart Action Queue";
      this.btnQueueRestart.Id = 24;
      this.btnQueueRestart.ImageOptions.Image = Properties.Resources.QueueRestart_16;
      this.btnQueueRestart.Name = "btnQueueRestart";
      this.btnQueueRestart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQueueRestart_ItemClick);
      // 
      // btnRefresh
      // 
      this.btnRefresh.Caption = "Refresh List                        F5";
      this.btnRefresh.Id = 25;
      this.btnRefresh.ImageOptions.Image = Properties.Resources.ListRefresh_16;
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
      // 
      // popupMenuRightClick
      // 
      this.popupMenuRightClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnQueueRestart)});
      this.popupMenuRightClick.Manager = this.barManager;
      this.popupMenuRightClick.Name = "popupMenuRightClick";
      // 
      // colRecent
      // 
      this.colRecent.Caption = "Recent";
      this.colRecent.FieldName = "Recent";
      this.colRecent.Name = "colRecent";
      this.colRecent.Width = 20;
      // 
      // ServerControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lstQueues);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "ServerControl";
      this.Size = new System.Drawing.Size(800, 400);
      this.SizeChanged += new System.EventHandler(this.ServerControl_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)(this.lstQueues)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtActivity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuRightClick)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
