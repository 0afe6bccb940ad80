/*
 * Partial main-form logic that connects the client to the selected server, keeps the ribbon and
 * status bar in step with that connection, and polls document counts while connected.
 * timerConnect_Tick drives the connection. It saves the server list, checks that client and server
 * versions match, checks the license, opens a session and then sets Connected. The Connected
 * setter closes any earlier session, fills or clears the server fields and turns the count timer
 * on or off. The Mode setter and the key handlers pass the selected mode and keystrokes on to the
 * tab that is shown.
 */
using RaltaVik;


using EvlaNia.Controls;
using EvlaNia.Controls.MainView;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
using EvlaNia.Modes;
using EvlaNia.Modes.Program;
using EvlaNia.Modes.User;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EvlaNia {
  public partial class MainForm : RibbonFormWithStatusBar {
    #region Events

    /// <summary>
    /// Retrieve user and connects the selected server. 
    /// </summary>
    private void timerConnect_Tick(object sender, EventArgs e) {
      // The timer acts as a one-shot deferral, so the connection runs once after the form has
      // started processing messages.
      timerConnect.Stop();
      WriteTempLog("Connect to server\r\n", false);

      try {
        // Assigning false through the Connected setter also ends any session still open from a
        // previous server before a new one is started.
        Connected = btnWorkflowSelect.Enabled = btnServerDb.Enabled = false;
        m_TabControls.ForEach(tabControl => tabControl.ServerUrl = m_ServerUrl);
        // With no server chosen, the selection dialog is shown instead of connecting.
        if (string.IsNullOrEmpty(m_ServerUrl))
          SelectServer(true);
        else {
          using (new WaitCursor(this)) {
            // Moves the current URL to the front of the recent list without duplicates. For
            // example, [A, B, C] with B current becomes [B, A, C].
            List<string> serverUrls = new List<string> { m_ServerUrl };
            serverUrls.AddRange(m_ServerUrls.Where(serverUrl => serverUrl != m_ServerUrl));
            m_ServerUrls = serverUrls.ToArray();
            WindowSettings ws = m_AppSettings.WindowSettings("Main");
            ws.Write("ServerUrl", m_ServerUrl);
            ws.Write("ServerUrls", m_ServerUrls);
            m_AppSettings.Serialize();
            RefreshSelectServerMenu();

            // A malformed URL throws here and ends up in the catch below as a message box, leaving
            // the form disconnected.
            txtServer.Caption = new Uri(m_ServerUrl).Host;
            MetaServer.ServerInfo serverInfo = MetaServer.Server.ServerInfo(m_ServerUrl);
            UserGroupNames = MetaServer.Server.UserMetaServerGroups(m_ServerUrl, MsEnvironment.UserName);

            // Nothing below runs on a version mismatch, so m_ServerInfo keeps its previous value
            // and Connected stays false.
            if (CheckVersion(serverInfo)) {
              m_ServerInfo = serverInfo;

              // Cancel from CheckLicense falls through both cases and leaves the client
              // disconnected. Retry opens the license tab without connecting.
              switch (CheckLicense()) {
                case DialogResult.OK:
                  LicenseService.RemoteConnectInfo remoteConnectInfo = MetaServer.Server.Connect(m_ServerUrl, MsEnvironment.UserName, MsEnvironment.ComputerName, m_ProgramMode.Label);
                  // When the two counts are both zero, the license tab is opened. Otherwise, a
                  // session id equal to DateTime.MinValue means the server refused a seat, and the
                  // throw skips everything that follows.
                  if (remoteConnectInfo.Counts[1] + remoteConnectInfo.Counts[2] == 0) {
                    backstage.SelectedTab = tabLicense;
                    ribbonControl.ShowApplicationButtonContentControl();
                  } else
                    if (DateTime.MinValue == remoteConnectInfo.SessionId)
                    throw new Exception("Unable to connect to the server. You've reached the maximum number of concurrent users.");

                  // m_ServerInfo was set above, which the setter needs to fill the limit fields.
                  // m_ConnectedUserInfo is null at this point, so no disconnect happens here.
                  Connected = btnWorkflowSelect.Enabled = btnServerDb.Enabled = true;

                  m_ConnectedUserInfo = new LicenseService.RemoteUserInfo {
                    SessionId = remoteConnectInfo.SessionId,
                    UserName = MsEnvironment.UserName,
                    ComputerName = MsEnvironment.ComputerName,
                    ClientType = m_ProgramMode.Label
                  };
                  // Every tab gets the same session object, which the Connected setter later uses
                  // to disconnect.
                  m_TabControls.ForEach(tabControl => tabControl.ConnectedUserInfo = m_ConnectedUserInfo);

                  EnableTab(true);
                  CheckLicenseSua();
                  RefreshSelectDatabaseMenu();
                  break;
                case DialogResult.Retry:
                  backstage.SelectedTab = tabLicense;
                  ribbonControl.ShowApplicationButtonContentControl();
                  break;
              }
            }
          }
        }
      } catch (Exception error) {
        XtraMessageBox.Show(this, error.Message, Text);
      }
      // Runs after success and after failure, so the log always records the final state.
      WriteTempLog("Connected: " + Connected.ToString() + "\r\n", false);

      btnServerConnect.Visibility = Connected ? BarItemVisibility.Never : BarItemVisibility.Always;

      btnServerPause.Enabled = btnServerResume.Enabled = btnServerRestart.Enabled =
        btnServerFolders.Enabled = btnServerDataFolder.Enabled = btnServerAzure.Enabled =
        btnServerCounters.Enabled = btnServerMonitoring.Enabled = btnServerActiveUsers.Enabled =
        btnServerCores.Enabled = lstServerLimit.Enabled = lstServerPriorityLimit.Enabled =
          chkLoadBalancing.Enabled = btnImportPause.Enabled = btnImportResume.Enabled = Connected;

      // The load-balancing limit is editable only when the checkbox is both enabled (connected)
      // and checked.
      lstLoadBalancingLimit.Enabled = chkLoadBalancing.Enabled && (bool)chkLoadBalancing.EditValue;

      // For admin modes only, a connection dialog opens when the server returns a non-empty list
      // of such users.
      if (Connected && m_ProgramMode is ProgModeAdmin
        && MetaServer.Server.NonMsalOfficeUsers(m_ServerInfo.Url).Length != 0)
        new MsalOfficeConnectionDialog(m_AppSettings, m_ServerInfo).ShowDialog();
    }

    /// <summary>
    /// Checks if client / MetaServer version are in sync.
    /// </summary>
    private bool CheckVersion(MetaServer.ServerInfo serverInfo) {
      // Client and server versions are rebuilt from the same four components, so the comparison
      // uses exactly major, minor, build and revision.
      Version version = EvlaNia.Controls.Backstage.AboutControl.ExeVersion();
      Version clientVersion = new Version(version.Major, version.Minor, version.Build, version.Revision);
      Version serverVersion = new Version(serverInfo.Version.Major, serverInfo.Version.Minor, serverInfo.Version.Build, serverInfo.Version.Revision);
      // Returns true only on an exact match. Every mismatch path below returns false.
      if (clientVersion == serverVersion)
        return true;

      // Lowercases the word so the label reads naturally in the middle of a sentence.
      string clientLabel = m_ProgramMode.Label.Replace("Client", "client");
      string message = "The " + clientLabel + " is on a different version than MetaServer:";
      string versionInfo = clientLabel + " version: " + EvlaNia.Controls.Backstage.AboutControl.DisplayVersion(clientVersion)
        + "\r\nServer version: " + EvlaNia.Controls.Backstage.AboutControl.DisplayVersion(serverVersion);

      string fileName = string.Empty;
      // An older client is offered its own installer. The package name comes from the mode label,
      // so a label such as "Administration Client" becomes "Admin_Client".
      if (clientVersion < serverVersion)
        fileName = Upgrade(message, versionInfo, clientLabel, "DorreNia_Windows_MetaServer_-_"
          + m_ProgramMode.Label.Replace("Administration", "Admin").Replace(" ", "_") + "_Base");
      else
        if (clientVersion > serverVersion) {
          // A newer client on the server's own machine is offered the combined server-and-clients
          // package. On any other machine it only gets an information dialog.
          if (MsEnvironment.ComputerName == serverInfo.ComputerName)
            fileName = Upgrade(message, versionInfo, "MetaServer and Clients", "DorreNia_Pack_MetaServer_-_Server_&_Clients_Base");
          else {
            using (UpgradeMessageDialog dialog = new UpgradeMessageDialog(versionInfo, serverInfo.Url))
              dialog.ShowDialog();
          }
        }

      // An accepted download is launched, and timerClose then shuts this form so the installer can
      // replace it.
      if (!string.IsNullOrEmpty(fileName)) {
        Process.Start(fileName);
        timerClose.Start();
      }

      return false;
    }

    private void timerClose_Tick(object sender, EventArgs e) {
      // Closes on a later tick rather than inside CheckVersion. When m_Restart is set, the
      // application is relaunched after closing.
      timerClose.Stop();
      Close();
      if (m_Restart)
        Application.Restart();
    }

    /// <summary>
    /// Downloads and installs upgrade.
    /// </summary>
    private string Upgrade(string message, string versionInfo, string label, string link) {
      // The download name ends with the client's major.minor, so version 7.2 gives a file name
      // ending "_7.2.exe".
      Version version = EvlaNia.Controls.Backstage.AboutControl.ExeVersion();
      string upgradeUrl = string.Format("https://www.dorrenia.com/downloads/{0}_{1}.{2}.exe", link, version.Major, version.Minor);
      string saveLocation = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MyDownloads, "DorreNia", ""), Path.GetFileName(upgradeUrl));
      // Returns the local save path only when the dialog ends with OK, and an empty string
      // otherwise, which CheckVersion treats as "do nothing".
      using (UpgradeDialog dialog = new UpgradeDialog(message, versionInfo, label, upgradeUrl, saveLocation))
        return DialogResult.OK == dialog.ShowDialog() ? saveLocation : string.Empty;
    }

    /// <summary>
    /// Forwards control key press to the tab control
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      // The shown tab gets the first chance at a command key. Pages whose first control is not an
      // ITabControl fall back to default handling.
      if (tabMode.SelectedTabPage.Controls[0] is ITabControl tabControl && tabControl.CmdKey(keyData))
        return true;
      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Forwards key down to the current tab.
    /// </summary>
    private void MainForm_KeyDown(object sender, KeyEventArgs e) {
      // While the backstage view is open, Ctrl and Shift changes are not forwarded. Only these two
      // keys reach the tab.
      if (!backstage.Visible) {
        if (Keys.ControlKey == e.KeyCode)
          ((ITabControl)tabMode.SelectedTabPage.Controls[0]).CtrlDown();
        else
          if (Keys.ShiftKey == e.KeyCode)
          ((ITabControl)tabMode.SelectedTabPage.Controls[0]).ShiftDown();
      }
    }

    /// <summary>
    /// Forwards key up to the current tab.
    /// </summary>
    private void MainForm_KeyUp(object sender, KeyEventArgs e) {
      // Mirrors MainForm_KeyDown, so each CtrlDown or ShiftDown the tab receives can be matched by
      // an up event.
      if (!backstage.Visible) {
        if (Keys.ControlKey == e.KeyCode)
          ((ITabControl)tabMode.SelectedTabPage.Controls[0]).CtrlUp();
        else
          if (Keys.ShiftKey == e.KeyCode)
          ((ITabControl)tabMode.SelectedTabPage.Controls[0]).ShiftUp();
      }
    }
    #endregion Events

    #region Generic

    /// <summary>
    /// Returns true if currently this program is connected to MetaServer.
    /// </summary>
    private bool Connected {
      get { return m_Connected; }
      set {
        // Any assignment, true or false, first ends the current session on the server. Errors from
        // that call are ignored so the local state still resets.
        if (null != m_ConnectedUserInfo) {
          try {
            MetaServer.Server.Disconnect(m_ServerUrl, m_ConnectedUserInfo);
          } catch {
          }
          m_ConnectedUserInfo = null;
        }
        m_Connected = value;
        // False clears the server captions and limit editors.
        if (!value) {
          txtServer.Caption = txtServerUpTime.Caption = string.Empty;

          lstLoadBalancingLimit.EditValue = lstServerPriorityLimit.EditValue =
           lstServerLimit.EditValue = lstServerDocumentTimeout.EditValue = string.Empty;
        } else {
          // True reads the SI.* values from m_ServerInfo, so m_ServerInfo must already belong to
          // m_ServerUrl before this is assigned.
          txtServer.Caption = new Uri(m_ServerUrl).Host;

          lstServerLimit.EditValue = m_ServerInfo.Info["SI.MaxDocumentCount"];
          lstServerPriorityLimit.EditValue = m_ServerInfo.Info["SI.MaxPriorityDocumentCount"];
          chkLoadBalancing.EditValue = Convert.ToBoolean(m_ServerInfo.Info["SI.LoadBalancing"]);
          lstLoadBalancingLimit.EditValue = m_ServerInfo.Info["SI.MaxLoadBalancingCount"];
          lstServerDocumentTimeout.EditValue = m_ServerInfo.Info["SI.DocumentTimeoutMinutes"];

          // In validation mode, the server's flags decide whether the organizer and error pages
          // and the validate-all button are shown.
          if (m_ProgramMode is ProgModeValidation) {
            pgOrganizer.Visible = Convert.ToBoolean(m_ServerInfo.Info["SI.ClientOrganizer"]);
            pgErrors.Visible = Convert.ToBoolean(m_ServerInfo.Info["SI.ClientErrorManagement"]);
            btnValidationDocValidateAll.Visibility = Convert.ToBoolean(m_ServerInfo.Info["SI.ClientOkAll"])
              ? BarItemVisibility.Always : BarItemVisibility.Never;

            // The Tag numbers of hidden pages are saved as DisabledTabs. The skip setting is saved
            // inverted as DisableSkip, and the organizer is disabled when skipping is off.
            List<int> disabledTabs = new List<int>();
            if (!pgOrganizer.Visible)
              disabledTabs.Add((int)pgOrganizer.Tag);
            if (!pgErrors.Visible)
              disabledTabs.Add((int)pgErrors.Tag);

            WindowSettings ws = m_AppSettings.WindowSettings("Main");
            ws.Write("DisabledTabs", disabledTabs.ToArray());

            bool skip = Convert.ToBoolean(m_ServerInfo.Info["SI.ClientSkipDocuments"]);
            EnableSkip(skip);
            ws.Write("DisableSkip", !skip);
            DisableOrganizer(!skip);
          }

          // The start stamp uses an invariant custom format. ParseExact gives an unspecified kind,
          // which ToLocalTime treats as UTC.
          DateTime startedOn = DateTime.ParseExact(m_ServerInfo.Info["SI.StartedOn"], "yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture).ToLocalTime();
          txtServerUpTime.Caption = string.Format(EvlaNia.Properties.Resources.Message_StartedAt, startedOn.ToLongDateString(), startedOn.ToShortTimeString());
        }
        // Tabs get m_ServerInfo even on disconnect, and polling of counts runs only while
        // connected.
        m_TabControls.ForEach(tabControl => tabControl.ServerInfo = m_ServerInfo);
        timerDbDocCounter.Enabled = value;
      }
    }

    private void timerDbDocCounter_Tick(object sender, EventArgs e) {
      // Stopping at the start and restarting at the end keeps a slow server call from overlapping
      // the next tick.
      timerDbDocCounter.Stop();
      try {
        if (!Connected)
          taskbarAssistant.OverlayIcon = null;
        else {
          // Row 0 holds imported and total counts. Rows 1 to 5 follow the order of the action ids
          // passed in, and row 5 is errors.
          int[][] docCounts = MetaServer.Server.DocumentCounts(m_ServerUrl, MsEnvironment.UserName,
            GroupNames(), m_SelectedWorkflows,
            new Guid[] { m_OrganizeActionId, m_ValidateActionId, m_OrganizeSkippedActionId, m_ValidateSkippedActionId, m_ErrorActionId });

          txtImportedCount.Caption = docCounts[0][0].ToString();
          txtDocumentCount.Caption = docCounts[0][1].ToString();
          // Each pipeline caption shows the sum of a row's two values with the second value in
          // parentheses. For example, [3, 2] gives "5 (2)".
          txtInOrganizer.Caption = (docCounts[1][0] + docCounts[1][1]).ToString() + " (" + docCounts[1][1].ToString() + ")";
          txtInOrganizerSkipped.Caption = (docCounts[3][0] + docCounts[3][1]).ToString() + " (" + docCounts[3][1].ToString() + ")";
          txtInValidation.Caption = (docCounts[2][0] + docCounts[2][1]).ToString() + " (" + docCounts[2][1].ToString() + ")";
          txtInValidationSkipped.Caption = (docCounts[4][0] + docCounts[4][1]).ToString() + " (" + docCounts[4][1].ToString() + ")";
          txtErrorCount.Caption = docCounts[5][0].ToString();

          ribbonStatusBar.ShowSizeGrip = false;
          ribbonStatusBar.ShowSizeGrip = true;

          bool organizer = m_Mode is UserModeOrganizer;
          // 0-Organizer
          // 1-Organizer Skipped
          // 2-Field validation
          // 3-Validate Skipped
          int[] icons = new int[] { Math.Min(docCounts[1][0] + docCounts[1][1], 99), Math.Min(docCounts[3][0] + docCounts[3][1], 1),
            Math.Min(docCounts[2][0] + docCounts[2][1], 99), Math.Min(docCounts[4][0] + docCounts[4][1], 1) };
          // 0-Red Organize
          // 1-Orange Organize Skipped
          // 2-Green Validate
          // 3-Yellow Valiate Skipped
          int color = 0 < icons[0] && 0 < icons[2] ? (organizer ? 0 : 2) : (0 < icons[0] ? 0 : 2);
          // Only when both the organize and validate queues are empty does the colour fall to a
          // skipped variant. The current mode decides which one. For example, organizer mode with
          // 0/2/0/0 gives color 1 and count 1.
          if (0 == icons[0] && 0 == icons[2])
            color = organizer ? (0 < icons[1] ? 1 : 3) : (0 < icons[3] ? 3 : 1);
          // Icons are cached by count and colour. At count 0 no image is built, so the cached
          // entry stays null and the overlay is cleared.
          int count = icons[color];
          if (null == m_OverlayIcon[count])
            m_OverlayIcon[count] = new Image[4];
          if (0 < count && null == m_OverlayIcon[count][color])
            m_OverlayIcon[count][color] = OverlayIcon(count, color);
          taskbarAssistant.OverlayIcon = m_OverlayIcon[count][color];

          // Run Now
          WorkflowService.TaskRunNowInfo runNowInfo = MetaServer.Server.TaskRunNowInfo(m_ServerUrl);
          // The run-now caption shows the latest known stage: finished, then started, then
          // scheduled, chosen by which time is not MinValue.
          if (string.IsNullOrEmpty(runNowInfo.Name))
            txtRunNow.Caption = string.Empty;
          else
            if (DateTime.MinValue != runNowInfo.EndTime)
            txtRunNow.Caption = "Task:    " + runNowInfo.Name + ",    finished " + Utilities.FormatTime(runNowInfo.EndTime);
          else
            if (DateTime.MinValue != runNowInfo.StartTime)
            txtRunNow.Caption = "Task:    " + runNowInfo.Name + ",    started " + Utilities.FormatTime(runNowInfo.StartTime);
          else
            txtRunNow.Caption = "Task:    " + runNowInfo.Name + ",    scheduled " + Utilities.FormatTime(runNowInfo.ScheduledTime);

          // Polls every second after success. Any failure clears the captions and backs off to
          // five seconds.
          timerDbDocCounter.Interval = 1000;
        }
      } catch {
        txtRunNow.Caption = txtInValidationSkipped.Caption
          = txtInValidation.Caption = txtInOrganizerSkipped.Caption = txtInOrganizer.Caption =
          txtDocumentCount.Caption = txtImportedCount.Caption = string.Empty;
        taskbarAssistant.OverlayIcon = null;
        timerDbDocCounter.Interval = 5000;
      }
      timerDbDocCounter.Start();
    }

    /// <summary>
    /// Create a count tray icon.
    /// </summary>
    private Bitmap OverlayIcon(int count, int color) {
      Counter.Create();
      // Builds a 16x16 image: the organize or validate tray icon, then either the skipped mark or
      // the count digits drawn on top.
      Bitmap image = new Bitmap(16, 16, PixelFormat.Format32bppRgb);
      image.MakeTransparent();
      using (Graphics gr = Graphics.FromImage(image)) {
        gr.DrawImage(new Bitmap [] { Properties.Resources.TrayOrganize_16, Properties.Resources.TrayOrganize_16, Properties.Resources.TrayValidate_16,
          Properties.Resources.TrayValidate_16 } [color], 0, 0, 16, 16);
        if (1 == color || 3 == color) {
          if (0 < count)
            gr.DrawImage(Properties.Resources.TraySkipped_16, 0, 0, 16, 16);
        } else {
          // m_TrayFont is read as a strip of ten digit cells in two rows.
          int w = m_TrayFont.Width / 10;
          int h = m_TrayFont.Height / 2;
          // A single digit comes from the top row at x=5. For two digits, the ones digit comes
          // from the bottom row at x=8 and the tens digit from the top row at x=2. For example, 42
          // draws a bottom-row 2 and a top-row 4.
          if (10 > count) {
            int d = count;
            gr.DrawImage(m_TrayFont, new Rectangle(5, 4, w, h), new Rectangle(w * d, 0, w, h), GraphicsUnit.Pixel);
          } else {
            int d = count % 10;
            gr.DrawImage(m_TrayFont, new Rectangle(8, 4, w, h), new Rectangle(w * d, h, w, h), GraphicsUnit.Pixel);
            d = count / 10;
            gr.DrawImage(m_TrayFont, new Rectangle(2, 4, w, h), new Rectangle(w * d, 0, w, h), GraphicsUnit.Pixel);
          }
        }
      }
      return image;
    }

    private DialogResult CheckLicense() {
      MetaServer.ServerLicenseInfo info = MetaServer.Server.ServerLicenseInfo(m_ServerUrl);
      // A leading "#" marks an error text rather than codes. It is thrown without the "#", and any
      // computer-ID mismatch text is reduced to that short phrase.
      string codes = info.Info["LI.LicenseCodes"];
      if (codes.StartsWith("#"))
        throw new Exception(codes.StartsWith("#Computer ID mismatch.") ? "Computer ID mismatch." : codes.Substring(1));
      if (Convert.ToBoolean(info.Info["LI.Licensed"]))
        return DialogResult.OK;

      // Non-admin clients only see a notice and get Cancel. Admins who pick OK or Retry in the
      // dialog get Retry, which makes the caller open the license tab. Retry also opens the serial
      // web page.
      if (!(m_ProgramMode is ProgModeAdmin))
        XtraMessageBox.Show(this, "MetaServer is not licensed.", Text);
      else {
        using (ServerNotLicensedDialog dialog = new ServerNotLicensedDialog("MetaServer is not licensed.")) {
          switch (dialog.ShowDialog()) {
            case DialogResult.OK:
              return DialogResult.Retry;
            case DialogResult.Retry:
              Process.Start("https://www.dorrenia.com/serial");
              return DialogResult.Retry;
          }
        }
      }
      return DialogResult.Cancel;
    }

    /// <summary>
    /// Check license support agreement status.
    /// </summary>
    private void CheckLicenseSua() {
      // Codes starting with "#" are error texts and carry no support data.
      object codes = MetaServer.Server.ServerLicenseInfo(m_ServerUrl).Info["LI.LicenseCodes"];
      if (codes.ToString().StartsWith("#"))
        return;

      ActivationShared.LicenseCodes licenseCodes = JsonConvert.DeserializeObject<ActivationShared.LicenseCodes>((string)codes);
      // Reminders apply only to this license type, and only when an expiration date is present.
      if ("PRP" != licenseCodes.srvr_license || !licenseCodes.sua_expiration.HasValue)
        return;

      DateTime sua = licenseCodes.sua_expiration.Value;
      // The first reminder is due three months before expiry. A saved SI.LicenseReminder date
      // replaces this, and nothing happens while that date is still in the future.
      DateTime checkTime = sua.AddMonths(-3);

      string saveTime = m_ServerInfo.Info["SI.LicenseReminder"];
      if (!string.IsNullOrEmpty(saveTime))
        checkTime = DateTime.ParseExact(saveTime, "yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture);

      if (checkTime >= DateTime.Now)
        return;

      // An expired agreement shows the expired dialog, otherwise the expiring one. Both fall back
      // to default contact details when the codes leave them empty.
      bool expired = sua <= DateTime.Now;
      int result = -1;
      if (expired) {
        using (SupportExpiredDialog dialog = new SupportExpiredDialog(m_AppSettings, sua.ToLongDateString(), licenseCodes.serial, string.IsNullOrEmpty(licenseCodes.sua_contact) ? "DorreNia" : licenseCodes.sua_contact,
          string.IsNullOrEmpty(licenseCodes.sua_email) ? "support@dorrenia.com" : licenseCodes.sua_email, licenseCodes.info_end_customer)) {
          if (DialogResult.OK == dialog.ShowDialog())
            result = dialog.NextReminder;
        }
      } else {
        using (SupportExpiringDialog dialog = new SupportExpiringDialog(m_AppSettings, sua.ToLongDateString(), licenseCodes.serial, string.IsNullOrEmpty(licenseCodes.sua_contact) ? "DorreNia" : licenseCodes.sua_contact,
          string.IsNullOrEmpty(licenseCodes.sua_email) ? "support@dorrenia.com" : licenseCodes.sua_email, licenseCodes.info_end_customer)) {
          if (DialogResult.OK == dialog.ShowDialog())
            result = dialog.NextReminder;
        }
      }

      // When no dialog returned OK, nothing is saved, so the reminder appears again on the next
      // connection.
      if (-1 != result) {
        DateTime next;
        switch (result) {
          // Choice 1 snoozes for a month and 2 for a year. Any other choice snoozes for a week.
          case 1: next = DateTime.Now.AddMonths(1); break;
          case 2: next = DateTime.Now.AddMonths(12); break;
          default: next = DateTime.Now.AddDays(7); break;
        }
        // Cuts the time to midnight before storing it on the server in the same invariant format
        // that is parsed above.
        next = new DateTime(next.Year, next.Month, next.Day);
        MetaServer.Server.SetServerInfo(m_ServerInfo.Url, "SI.LicenseReminder", next.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));
      }
    }
    #endregion Generic

    #region Tabs

    /// <summary>
    /// Selects a tab according to the user mode.
    /// </summary>
    private IUserMode Mode {
      get { return m_Mode; }
      set {
        // Tabs are disabled before switching. If connected, the tab is enabled again at the end.
        DisableTabs();
        m_Mode = value;

        SaveWindowSettings();

        foreach (RibbonPage page in ribbonControl.Pages) {
          // Ribbon groups are enabled only on the page whose Tag equals the mode flag exactly.
          bool isModePage = m_Mode.Flag == (int)page.Tag;
          foreach (RibbonPageGroup group in page.Groups)
            group.Enabled = isModePage;
        }

        foreach (XtraTabPage tabPage in tabMode.TabPages) {
          // Tab page Tags are bit masks. The first page sharing a bit with the flag is selected.
          // For example, flag 2 matches a Tag of 3.
          if (0 != (Convert.ToInt32(tabPage.Tag) & m_Mode.Flag)) {
            tabMode.SelectedTabPage = tabPage;
            break;
          }
        }

        // Status bar items use the same bit-mask test to decide visibility.
        foreach (BarStaticItemLink barStaticItemLink in ribbonStatusBar.ItemLinks)
          barStaticItemLink.Visible = 0 != (m_Mode.Flag & (int)barStaticItemLink.Item.Tag);

        if (null == backstage.SelectedTab && null == backstage.SelectedTab)
          backstage.SelectedTab = tabLicense;

        ResetCaption();

        if (Connected)
          EnableTab(false);
      }
    }

    /// <summary>
    /// Resets title bar.
    /// </summary>
    public void ResetCaption() {
      // The window title follows the selected ribbon page. Update repaints it at once.
      Text = ribbonControl.SelectedPage.Text;
      Update();
    }

    /// <summary>
    /// Gets the currently selected tab title.
    /// </summary>
    public string TabTitle => ribbonControl.SelectedPage.Text;
    #endregion Tabs

    /// <summary>
    /// Refreshes backstage panels.
    /// </summary>
    private void timerRefreshBackstagePanel_Tick(object sender, EventArgs e) {
      // Both panels' visibility handlers start this timer. A second start before the tick leaves
      // it running, so several changes lead to one refresh.
      timerRefreshBackstagePanel.Stop();
      using (new WaitCursor(this)) {
        licenseControl.VisibleChanged(panelLicense.Visible, m_AppSettings, m_ServerUrl, m_ProgramMode);
        aboutControl.VisibleChanged(panelAbout.Visible, m_AppSettings, m_ServerUrl, m_ProgramMode);
      }
    }

    private void panelLicense_VisibleChanged(object sender, EventArgs e) {
      timerRefreshBackstagePanel.Start();
    }

    private void panelAbout_VisibleChanged(object sender, EventArgs e) {
      timerRefreshBackstagePanel.Start();
    }

    /// <summary>
    /// Returns true if the tab can be closed.
    /// </summary>
    private bool CanCloseTab() {
      // Pages without an ITabControl can always be closed. Otherwise the tab decides.
      return !(tabMode.SelectedTabPage.Controls[0] is ITabControl tabControl) || tabControl.CanClose;
    }

    /// <summary>
    /// Cancels change of a tab if the current tab can not be closed.
    /// </summary>
    private void ribbonControl_SelectedPageChanging(object sender, DevExpress.XtraBars.Ribbon.RibbonPageChangingEventArgs e) {
      // Cancelling keeps the ribbon on the current page when its tab refuses to close.
      if (!CanCloseTab())
        e.Cancel = true;
    }
  }
}
