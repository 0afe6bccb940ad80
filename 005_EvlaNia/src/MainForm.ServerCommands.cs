/*
 * Event handlers for the main window: shutdown, the backstage view, ribbon page and workflow
 * selection, server choice and reconnection, database download, saving window settings, and server
 * administration commands sent through EvlaNia.MetaServer.Server. Changing server follows one
 * pattern: Disable the server controls and tabs, set Connected to false, replace m_ServerUrl, then
 * start timerConnect. A cancelled or unchanged choice re-enables the controls instead, and
 * re-enables the selected tab if still connected. The handlers share m_ServerUrl, m_ServerInfo,
 * m_TabControls and the "Main" window settings in m_AppSettings. Server limit and load-balancing
 * edits push the control's value to a server info key, and any failure is shown in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvlaNia.Controls.MainView;

namespace EvlaNia
{
    public partial class MainForm : EvlaNia.Controls.RibbonFormWithStatusBar
    {
        /// <summary>
        /// Teardown runs only after CanCloseTab agrees. The timers are stopped, the connection is
        /// dropped, tabs and the file browser are closed, the quick access toolbar and window
        /// settings are saved, and the taskbar overlay images are disposed.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WriteTempLog("Closing\r\n");
            // Setting e.Cancel keeps the form open, and returning here leaves timers, tabs and
            // settings untouched.
            if (!CanCloseTab())
            {
                e.Cancel = true;
                return;
            }
            timerConnect.Stop();
            timerRefreshBackstagePanel.Stop();
            timerDbDocCounter.Stop();
            // Any exception from Disable or from the Connected setter is swallowed so that closing
            // always continues.
            try
            {
                Disable();
                Connected = false;
            }
            catch (Exception)
            {
            }
            m_TabControls.ForEach(
                delegate(ITabControl tabControl)
                {
                    tabControl.Close();
                });
            m_FileBrowser.Close();

            // The quick access toolbar layout is serialized into memory and stored as a UTF-8
            // string under "QAT" in the "Main" window settings.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                ribbonControl.Toolbar.SaveLayoutToStream(stream);
                m_AppSettings.WindowSettings("Main").Write("QAT", System.Text.Encoding.UTF8.GetString(stream.ToArray()));
            }
            // SaveWindowSettings ends with Serialize, so the QAT value written just above is
            // persisted by this call.
            SaveWindowSettings();

            // overlayIcon cleanup
            taskbarAssistant.OverlayIcon = null;
            // m_OverlayIcon is walked as a collection of image collections. Null groups and null
            // images are skipped, and every remaining image is disposed after the taskbar has been
            // cleared of its overlay.
            foreach (System.Drawing.Image image in
                       from images in m_OverlayIcon where images != null from image in images
                       where image != null
                       select image)
            {
                image.Dispose();
            }
        }

        /// <summary>
        /// While backstage is open the tabs are disabled and the language, skin and help buttons
        /// are hidden; backstage_Hidden makes the buttons visible again and decides whether the
        /// tabs come back.
        /// </summary>
        private void ribbonControl_BeforeApplicationButtonContentControlShow(object sender, EventArgs e)
        {
            DisableTabs();
            btnAppLanguage.Visibility = btnAppSkin.Visibility = btnAppHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            Text = aboutControl.ClientLabel = m_ProgramMode.Label;
        }

        /// <summary>
        /// Server info is taken from licenseControl and pushed to every tab before the license
        /// check, so tabs hold it even when the server turns out to be unlicensed.
        /// </summary>
        private void backstage_Hidden(object sender, EventArgs e)
        {
            // reset caption
            ResetCaption();
            m_ServerInfo = licenseControl.ServerInfo;

            // pass server info to the tab controls
            m_TabControls.ForEach(
                delegate(ITabControl tabControl)
                {
                    tabControl.ServerInfo = m_ServerInfo;
                });

            // isLicensed stays false whenever the license query or the conversion of "LI.Licensed"
            // throws.
            bool isLicensed = false;
            try
            {
                var ht = EvlaNia.MetaServer.Server.ServerLicenseInfo(m_ServerUrl).Info;
                isLicensed = Convert.ToBoolean(ht["LI.Licensed"]);
            }
            catch (Exception)
            {
                // ignore errors in here (e.g. connection not established)
            }

            // Only a licensed server brings tabs back: if already connected the selected tab is
            // enabled, otherwise timerConnect is started. An unlicensed result leaves the tabs
            // disabled from when backstage opened.
            if (isLicensed)
            {
                if (Connected)
                {
                    EnableTab();
                }
                else
                {
                    timerConnect.Start();
                }
            }
            btnAppLanguage.Visibility = btnAppSkin.Visibility = btnAppHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        /// <summary>
        /// Maps the selected ribbon page to a user mode through the int flag stored in the page
        /// Tag. Nothing happens while there are no tab controls.
        /// </summary>
        private void ribbonControl_SelectedPageChanged(object sender, EventArgs e)
        {
            if (!(0 < m_TabControls.Count)) return;
            int pageFlag = (int)ribbonControl.SelectedPage.Tag;
            // Mode is only replaced when none is set or its flag differs, so reselecting the
            // current page keeps the existing Mode object.
            if (null == Mode || Mode.Flag != pageFlag)
            {
                Modes.User.IUserMode[] userModes = new Modes.User.IUserMode[] 
                {
                    new Modes.User.UserModeServer(),        
                    new Modes.User.UserModeWorkflows(),     
                    new Modes.User.UserModeQueues(),        
                    new Modes.User.UserModeTasks(), 
                    new Modes.User.UserModeErrors(),        
                    new Modes.User.UserModeOrganizer(),     
                    new Modes.User.UserModeValidation() 
                };
                // First throws if no user mode has the page's flag, and the cast above throws if
                // the Tag is not a boxed int, so every ribbon page reached here needs a Tag equal
                // to one of these seven flags.
                Mode = userModes.First(mode => pageFlag == mode.Flag);
            }
        }

        /// <summary>
        /// Tabs are disabled while the workflow dialog is open, and EnableTab runs at the end
        /// whether the dialog was accepted or cancelled.
        /// </summary>
        private void btnWorkflowSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisableTabs();

            // do provide administrative function in all workflows when selecting workflow in validation view
            using (Dialogs.WorkflowsSelectDialog dialog = new Dialogs.WorkflowsSelectDialog(
                m_AppSettings, m_ServerUrl, m_SelectedWorkflows, m_ProgramMode is Modes.Program.ProgModeValidation && !Convert.ToBoolean(m_ServerInfo.Info["SI.ClientWorkflows"])))
            {
                // The dialog's last argument is true only in validation program mode when server
                // info "SI.ClientWorkflows" is false. After OK, the same m_SelectedWorkflows
                // object the dialog received is written to settings, serialized and handed to
                // every tab.
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    m_AppSettings.WindowSettings("Main").Write("SelectedWorkflows", m_SelectedWorkflows);
                    m_AppSettings.Serialize();

                    m_TabControls.ForEach(
                        delegate(ITabControl tabControl)
                        {
                            tabControl.SelectedWorkflows = m_SelectedWorkflows;
                        });

                    // The button image shows whether all workflows or only a subset is selected.
                    if (m_SelectedWorkflows.All)
                    {
                        btnWorkflowSelect.ImageOptions.Image = EvlaNia.Properties.Resources.WorkflowSelect_16;
                        btnWorkflowSelect.ImageOptions.LargeImage = EvlaNia.Properties.Resources.WorkflowSelect_32;
                    }
                    else
                    {
                        btnWorkflowSelect.ImageOptions.Image = EvlaNia.Properties.Resources.WorkflowSelected_16;
                        btnWorkflowSelect.ImageOptions.LargeImage = EvlaNia.Properties.Resources.WorkflowSelected_32;
                    }
                }
            }
            EnableTab();
        }

        private void btnServerSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer();
        }

        /// <summary>
        /// Controls are disabled before the dialog opens. OK with a different URL drops the
        /// connection, stores the new URL, starts timerConnect and returns with the controls still
        /// disabled. Cancel or the same URL falls through to re-enable them and, if connected, the
        /// selected tab.
        /// </summary>
        private void SelectServer(bool autoAcceptIfSingleServer = false)
        {
            Disable();
            using (Dialogs.ServerSelectDialog dialog = new Dialogs.ServerSelectDialog(m_ProgramMode, m_AppSettings, autoAcceptIfSingleServer, m_ServerUrl, m_ProgramMode is Modes.Program.ProgModeAdmin))
            {
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    // Picking the URL already in use is treated like cancel, so no reconnect
                    // happens.
                    if (m_ServerUrl != dialog.ServerUrl)
                    {
                        try
                        {
                            Connected = false;
                        }
                        catch (Exception)
                        {
                        }

                        m_ServerUrl = dialog.ServerUrl;
                        timerConnect.Start();
                        return;
                    }
                }
            }

            Enable();
            if (Connected)
            {
                EnableTab();
            }
        }

        /// <summary>
        /// Switches to a stored URL by menu position. An index past the end of m_ServerUrls is
        /// ignored; with three stored URLs, index 4 does nothing. Unlike the dialog overload, it
        /// reconnects even when the URL equals the current one.
        /// </summary>
        private void SelectServer(int serverIndex)
        {
            if (serverIndex < m_ServerUrls.Length)
            {
                Disable();
                try
                {
                    Connected = false;
                }
                catch (Exception)
                {
                }

                m_ServerUrl = m_ServerUrls[serverIndex];
                timerConnect.Start();
            }
        }

        /// <summary>
        /// Removes the URL at serverIndex, rebuilds the select-server menu and writes the shortened
        /// list; for [a, b, c] and index 1 the result is [a, c]. An out-of-range index changes
        /// nothing.
        /// </summary>
        private void ForgetServer(int serverIndex)
        {
            if (serverIndex < m_ServerUrls.Length)
            {
                System.Collections.Generic.List<string> serverUrls = new System.Collections.Generic.List<string>(m_ServerUrls);
                serverUrls.RemoveAt(serverIndex);
                m_ServerUrls = serverUrls.ToArray();
                RefreshSelectServerMenu();
                m_AppSettings.WindowSettings("Main").Write("ServerUrls", m_ServerUrls);
            }
        }

        /// <summary>
        /// Connecting is left to timerConnect; the click only starts it.
        /// </summary>
        private void btnServerConnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            timerConnect.Start();
        }

        /// <summary>
        /// Most-recently-used order: the opened name moves to the front and its earlier copy is
        /// dropped. With [x, y, z], opening y gives [y, x, z], and opening new w gives [w, x, y,
        /// z]. The list is saved and the menu rebuilt before the download, so it changes even if
        /// the download fails.
        /// </summary>
        private void OpenDatabase(string databaseName)
        {
            // mru list
            System.Collections.Generic.List<string> databases = new System.Collections.Generic.List<string>() { databaseName };
            databases.AddRange(from name in m_DatabaseNames where name != databaseName select name);
            m_DatabaseNames = databases.ToArray();
            m_AppSettings.WindowSettings("Main").Write("DatabaseNames", m_DatabaseNames);
            m_AppSettings.Serialize();
            RefreshSelectDatabaseMenu();

            // The temporary file is databaseName.csv inside the module temp directory for "MS_"
            // plus the module label.
            string tempFileName = System.IO.Path.Combine(EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), databaseName + ".csv");
            try
            {
                // The old file is deleted before downloading, then Process.Start opens the file
                // with the program associated with its extension. Any failure in these steps is
                // shown in a message box.
                RaltaVik.Utilities.DeleteFile(tempFileName);
                EvlaNia.MetaServer.Server.DownloadDatabase(m_ServerUrl, databaseName, tempFileName);
                // open tempFileName associated program
                System.Diagnostics.Process.Start(tempFileName);
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// An index past the end of m_DatabaseNames is ignored.
        /// </summary>
        private void OpenDatabase(int databaseIndex)
        {
            if (databaseIndex < m_DatabaseNames.Length)
            {
                OpenDatabase(m_DatabaseNames[databaseIndex]);
            }
        }

        /// <summary>
        /// Both Move and Layout save and serialize the settings, so the position is kept up to date
        /// while the window moves or resizes.
        /// </summary>
        private void MainForm_Move(object sender, EventArgs e)
        {
            SaveWindowSettings();
        }

        private void MainForm_Layout(object sender, LayoutEventArgs e)
        {
            SaveWindowSettings();
        }

        /// <summary>
        /// Nothing is saved while minimized, so a stored state is never Minimized. Location and
        /// size are recorded only in the Normal state, which means a maximized window keeps its
        /// last normal bounds for restoring. ModeId is written only once a Mode exists.
        /// </summary>
        private void SaveWindowSettings()
        {
            if (System.Windows.Forms.FormWindowState.Minimized != WindowState)
            {
                RaltaVik.WindowSettings windowSettings = m_AppSettings.WindowSettings("Main");
                if (System.Windows.Forms.FormWindowState.Normal == WindowState)
                {
                    // window is normal
                    windowSettings.WindowLocation = Location;
                    windowSettings.WindowSize = Size;
                }
                windowSettings.WindowState = WindowState;
                if (null != Mode) windowSettings.Write("ModeId", Mode.Id);
                m_AppSettings.Serialize();
            }
        }

        /// <summary>
        /// Turns on every server command control. The load-balancing limit list is enabled only
        /// when the checkbox is checked; the cast requires its EditValue to be a bool.
        /// </summary>
        private void Enable()
        {
            btnServerPause.Enabled = btnImportPause.Enabled = btnImportResume.Enabled =
            btnServerResume.Enabled = btnServerRestart.Enabled = btnServerFolders.Enabled = btnServerDataFolder.Enabled = btnServerAzure.Enabled = btnServerCounters.Enabled = btnServerMonitoring.Enabled = btnServerActiveUsers.Enabled = btnServerCores.Enabled =
            lstServerLimit.Enabled = lstServerPriorityLimit.Enabled = chkLoadBalancing.Enabled =
            true;
            lstLoadBalancingLimit.Enabled = chkLoadBalancing.Enabled && (bool)chkLoadBalancing.EditValue;
        }

        /// <summary>
        /// Turns off the same controls as Enable, plus the load-balancing limit list, and also
        /// disables every tab.
        /// </summary>
        private void Disable()
        {
            btnServerPause.Enabled = btnImportPause.Enabled = btnImportResume.Enabled =
            btnServerResume.Enabled = btnServerRestart.Enabled = false;
            btnServerFolders.Enabled = btnServerDataFolder.Enabled = btnServerAzure.Enabled = btnServerCounters.Enabled = btnServerMonitoring.Enabled = btnServerActiveUsers.Enabled = btnServerCores.Enabled = false;
            lstServerLimit.Enabled = lstServerPriorityLimit.Enabled = chkLoadBalancing.Enabled = lstLoadBalancingLimit.Enabled = false;
            DisableTabs();
        }

        private void DisableTabs()
        {
            m_TabControls.ForEach(
                delegate(ITabControl tabControl)
                {
                    tabControl.Disable();
                });
        }

        /// <summary>
        /// User group names for the current user are fetched from the server before enabling. Only
        /// the selected tab page is enabled, and only if its first child control implements
        /// ITabControl; init is passed through.
        /// </summary>
        private void EnableTab(bool init = false)
        {
            UserGroupNames = EvlaNia.MetaServer.Server.UserMetaServerGroups(m_ServerUrl, EvlaNia.Environment.MsEnvironment.UserName);
            ITabControl tabControl = tabMode.SelectedTabPage.Controls[0] as ITabControl;
            if (null != tabControl)
            {
                tabMode.Focus();
                tabControl.Enable(init);
            }
        }

        /// <summary>
        /// For a right-click on the toolbar or menu, every forget-server item is first removed from
        /// the customization menu. Then the one matching the clicked select-server item is added,
        /// so only that server can be forgotten.
        /// </summary>
        private void ribbonControl_ShowCustomizationMenu(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
        {
            if (null == e.HitInfo)
            {
                // The user has right-clicked the Toolbar/Menu.
                DevExpress.XtraBars.BarButtonItem[] menuItems = new DevExpress.XtraBars.BarButtonItem[]
                {
                    btnForgetServer1, btnForgetServer2, btnForgetServer3, btnForgetServer4, btnForgetServer5, btnForgetServer6, btnForgetServer7, btnForgetServer8, btnForgetServer9,
                };
                // Remove all 'forget server' items from customization menu
                foreach (DevExpress.XtraBars.BarButtonItem item in menuItems)
                {
                    DevExpress.XtraBars.BarItemLink link = e.CustomizationMenu.ItemLinks.FirstOrDefault(itemLink => itemLink.ItemId == item.Id);
                    if (null != link)
                        e.CustomizationMenu.ItemLinks.Remove(link);
                }
                // Add selected 'forget server' item to customization menu
                int index = new System.Collections.Generic.List<int>()
                {
                    btnSelectServer1.Id, btnSelectServer2.Id, btnSelectServer3.Id, btnSelectServer4.Id, btnSelectServer5.Id, btnSelectServer6.Id, btnSelectServer7.Id, btnSelectServer8.Id, btnSelectServer9.Id,
                }.IndexOf(e.Link.ItemId);
                // Index is the position of the clicked item among btnSelectServer1 to 9;
                // right-clicking btnSelectServer3 gives index 2, which adds btnForgetServer3. Any
                // other item gives -1, and no forget-server item is added.
                if (-1 != index)
                {
                    e.CustomizationMenu.ItemLinks.Add(new DevExpress.XtraBars.BarButtonItem[]
                    {
                        btnForgetServer1, btnForgetServer2, btnForgetServer3, btnForgetServer4, btnForgetServer5, btnForgetServer6, btnForgetServer7, btnForgetServer8, btnForgetServer9,
                    }[index]);
                }
            }
            else
            {
                // A right-click on a page header or group caption suppresses the customization
                // menu; other hit tests keep the standard menu.
                switch (e.HitInfo.HitTest)
                {
                    case DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.PageHeader:
                    case DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.PageGroupCaption:
                        // The user has right-clicked to hide a page or a group.
                        // Disable the customization menu in the standard Ribbon UI.
                        e.ShowCustomizationMenu = false;
                        break;
                }
            }
        }

        private void btnServerPause_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PauseServer(true);
        }

        private void btnServerResume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PauseServer(false);
        }

        /// <summary>
        /// Pauses the server for true and resumes it for false. A wait cursor is shown during the
        /// call, and errors are reported in a message box.
        /// </summary>
        private void PauseServer(bool pause)
        {
            try
            {
                using (new RaltaVik.WaitCursor(this))
                {
                    EvlaNia.MetaServer.Server.PauseServer(m_ServerUrl, pause);
                }
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// Restarts only after the user confirms, then clicks the queues refresh button.
        /// Exceptions, including one rethrown by RestartServer, are shown in a message box.
        /// </summary>
        private void btnServerRestart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (System.Windows.Forms.DialogResult.Yes == DevExpress.XtraEditors.XtraMessageBox.Show(this, "Do you really want to restart the server?", Text, System.Windows.Forms.MessageBoxButtons.YesNo))
                {
                    RestartServer(m_AppSettings);
                    // refresh queues and tasks lists
                    btnQueuesRefresh.PerformClick();
                }
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// The wait dialog runs the worker overload below. An Abort result is taken as a failed
        /// worker, and the dialog's stored exception is rethrown to the caller.
        /// </summary>
        public static void RestartServer(RaltaVik.AppSettings appSettings)
        {
            using (Dialogs.WaitDialog dlg = new EvlaNia.Dialogs.WaitDialog(appSettings, "Restarting Server", RestartServer))
            {
                if (System.Windows.Forms.DialogResult.Abort == dlg.ShowDialog())
                {
                    throw dlg.Exception;
                }
            }
        }

        /// <summary>
        /// Being static, the worker reads the URL from the "ServerUrl" setting instead of
        /// m_ServerUrl, with an empty string as default. The server is paused with a message before
        /// the restart call, and progress text is updated before each step.
        /// </summary>
        private static void RestartServer(EvlaNia.Dialogs.WaitDialog dialog)
        {
            string url = dialog.AppSettings.WindowSettings("Main").ReadString("ServerUrl", string.Empty);
            // pause all queues
            dialog.Progress("Pausing server...");
            EvlaNia.MetaServer.Server.PauseServer(url, true, "Please wait for all queues to pause and restart the server.");
            // restart server
            dialog.Progress("Restarting server...");
            EvlaNia.MetaServer.Server.RestartServer(url, true, true);
        }

        /// <summary>
        /// A change is sent to the server as "SI.MaxDocumentCount" only when EditValue is a
        /// non-empty string; anything else is skipped.
        /// </summary>
        private void lstServerLimit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // item can be empty in design mode
                if (!string.IsNullOrEmpty(lstServerLimit.EditValue as string))
                {
                    EvlaNia.MetaServer.Server.SetServerInfo(m_ServerUrl, "SI.MaxDocumentCount", lstServerLimit.EditValue as string);
                }
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// The same rule as the server limit list applies, using the key
        /// "SI.MaxPriorityDocumentCount".
        /// </summary>
        private void lstServerPriorityLimit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // item can be empty in design mode
                if (!string.IsNullOrEmpty(lstServerPriorityLimit.EditValue as string))
                {
                    EvlaNia.MetaServer.Server.SetServerInfo(m_ServerUrl, "SI.MaxPriorityDocumentCount", lstServerPriorityLimit.EditValue as string);
                }
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// Only a bool EditValue is sent, converted to its string form under "SI.LoadBalancing".
        /// The limit list is then enabled only when the checkbox is both enabled and checked.
        /// </summary>
        private void chkLoadBalancing_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                bool enable;
                object value = chkLoadBalancing.EditValue;
                // item can be empty in design mode
                if (value is bool)
                {
                    enable = (bool)value;
                    EvlaNia.MetaServer.Server.SetServerInfo(m_ServerUrl, "SI.LoadBalancing", Convert.ToString(chkLoadBalancing.EditValue));
                    lstLoadBalancingLimit.Enabled = chkLoadBalancing.Enabled && enable;
                }
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// A non-empty string is sent as "SI.MaxLoadBalancingCount".
        /// </summary>
        private void lstLoadBalancingLimit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // item can be empty in design mode
                if (!string.IsNullOrEmpty(lstLoadBalancingLimit.EditValue as string))
                {
                    EvlaNia.MetaServer.Server.SetServerInfo(m_ServerUrl, "SI.MaxLoadBalancingCount", lstLoadBalancingLimit.EditValue as string);
                }
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// A non-empty string is sent as "SI.DocumentTimeoutMinutes".
        /// </summary>
        private void lstServerDocumentTimeout_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // item can be empty in design mode
                if (!string.IsNullOrEmpty(lstServerDocumentTimeout.EditValue as string))
                {
                    EvlaNia.MetaServer.Server.SetServerInfo(m_ServerUrl, "SI.DocumentTimeoutMinutes", lstServerDocumentTimeout.EditValue as string);
                }
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// The folders dialog is modal and gets the current server URL; its result is not used.
        /// </summary>
        private void btnServerFolders_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (Dialogs.NetworkFoldersDialog dlg = new Dialogs.NetworkFoldersDialog(m_AppSettings, m_ServerUrl))
            {
                dlg.ShowDialog();
            }
        }

        private void btnServerAzure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (Dialogs.AzureResourcesDialog dlg = new Dialogs.AzureResourcesDialog(m_AppSettings, m_ServerInfo))
            {
                dlg.ShowDialog();
            }
        }

        private void btnServerDataFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (Dialogs.ServerDataFolderDialog dialog = new Dialogs.ServerDataFolderDialog(m_AppSettings, m_ServerInfo))
            {
                dialog.ShowDialog();
            }
        }

        private void btnServerCounters_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The counters dialog receives the "SI.ServerDrive" value from the cached server info
            // and the current group names.
            using (Dialogs.DocumentCountersDialog dlg = new Dialogs.DocumentCountersDialog(m_AppSettings, m_ServerUrl, m_ServerInfo.Info["SI.ServerDrive"], GroupNames(), m_ProgramMode))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// A Ctrl+Shift click first loads ADGroupNames from the server and opens the domain groups
        /// dialog. A normal click opens the active users dialog with whatever ADGroupNames were
        /// loaded earlier.
        /// </summary>
        private void btnServerActiveUsers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (RaltaVik.KeyBoard.IsControlKeyDown() &&
                RaltaVik.KeyBoard.IsShiftKeyDown())
            {
                // use ADGroupNames for lookup and filtering in the DomainGroups
                ADGroupNames = EvlaNia.MetaServer.Server.ADGroupNames(m_ServerUrl, EvlaNia.Environment.MsEnvironment.UserName);
                using (Dialogs.DomainGroupsDialog dialog = new Dialogs.DomainGroupsDialog(m_AppSettings, m_ServerInfo, GroupNames()))
                {
                    dialog.ShowDialog();
                }
            }
            else
            {
                using (Dialogs.ActiveUsersDialog dialog = new Dialogs.ActiveUsersDialog(m_AppSettings, m_ServerUrl, btnServerActiveUsers.Caption, m_ProgramMode, ADGroupNames))
                {
                    dialog.ShowDialog();
                    // WARNING: dialog can use groups operation to screen private workflows - so get the MS User Groups after closing the dialog
                    UserGroupNames = EvlaNia.MetaServer.Server.UserMetaServerGroups(m_ServerUrl, EvlaNia.Environment.MsEnvironment.UserName);
                }
            }
        }

        private void btnImportPause_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PauseImport(true);
        }

        private void btnImportResume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PauseImport(false);
        }

        /// <summary>
        /// Pauses imports for true and resumes them for false, with the same wait cursor and
        /// message box handling as PauseServer.
        /// </summary>
        private void PauseImport(bool pause)
        {
            try
            {
                using (new RaltaVik.WaitCursor(this))
                {
                    EvlaNia.MetaServer.Server.PauseImport(m_ServerUrl, pause);
                }
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        private void btnServerCores_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (Dialogs.ServerCoresDialog dialog = new Dialogs.ServerCoresDialog(m_AppSettings, m_ServerInfo))
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Follows the same flow as SelectServer, but the new URL is typed in. Here the Connected
        /// setter is not wrapped in a try block, so an exception from it leaves the controls
        /// disabled.
        /// </summary>
        private void btnServerUrl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Disable();
            using (Dialogs.ServerNameDialog dialog = new EvlaNia.Dialogs.ServerNameDialog(m_AppSettings, m_ServerUrl))
            {
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    if (m_ServerUrl != dialog.ServerUrl)
                    {
                        // connect to new server
                        Connected = false;
                        m_ServerUrl = dialog.ServerUrl;
                        timerConnect.Start();
                        return;
                    }
                }
            }

            // cancel connecting to new server
            Enable();
            if (Connected)
            {
                EnableTab();
            }
        }

        /// <summary>
        /// Each numbered menu button selects the stored server URL at the same index; indexes past
        /// the stored list are ignored by SelectServer.
        /// </summary>
        private void btnSelectServer0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(0);
        }

        private void btnSelectServer1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(1);
        }

        private void btnSelectServer2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(2);
        }

        private void btnSelectServer3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(3);
        }

        private void btnSelectServer4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(4);
        }

        private void btnSelectServer5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(5);
        }
    }
}
