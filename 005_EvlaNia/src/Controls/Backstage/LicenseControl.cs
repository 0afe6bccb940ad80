/*
 * Shows and manages the license of the server at a given URL. It reads the stored license codes
 * from the server, fills the customer fields and a two-level tree of sections and modules, and
 * lets an admin activate, refresh or deactivate the license. Each operation has an automatic path,
 * taken when index 0 of lstManual is selected and an internet check passes, and a manual path that
 * writes an encrypted request file and a shortcut to the Downloads folder, completed later by
 * loading a reply file. Network work goes through Activation, which writes a command file, runs an
 * external executable and reads the result file that the static Apply methods produce from such a
 * command. VisibleChanged must run first, because it stores the settings and server URL that every
 * other member uses; handlers report their outcome by throwing an exception whose message their
 * own catch shows.
 */
using ActivationShared;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using EvlaNia.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Controls.Backstage
{
	public partial class LicenseControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Server description loaded in Reload and read again after every save or deactivation;
        /// SetServerInfo also edits its Info dictionary in place so the cached proxy keys match
        /// what was sent to the server.
        /// </summary>
        public ServerInfo ServerInfo { get; private set; }

        /// <summary>
        /// Set only by Reload; every Server call and the manual/automatic operations depend on it,
        /// so handlers assume a successful Reload happened first.
        /// </summary>
        private string m_ServerUrl;
        /// <summary>
        /// Supplied by VisibleChanged; its ModuleLabel names the log folder and the temp folder
        /// used by Activation, and it is passed on when the server is restarted.
        /// </summary>
        private AppSettings m_AppSettings;
        /// <summary>
        /// True when Ctrl and Shift were both held at the moment of Reload; it reveals the extra
        /// module rows in ShowModule and selects a different log directory.
        /// </summary>
        private bool m_ShowAll;
        /// <summary>
        /// Built in Reload from the server's "Px." keys, passed to every external activation call,
        /// and edited by the proxy dialog before being written back key by key.
        /// </summary>
        private LicenseProxySettings m_Proxy;

		/// <summary>
		/// Uses the caption text as the control's Text, which later titles every message box the
		/// control shows.
		/// </summary>
		public LicenseControl()
		{
			InitializeComponent();
			Text = lblCaption.Text;
			txtError.Location = new Point(lblCaption.Right + 30, txtError.Top);
		}

		/// <summary>
		/// Entry point called when the backstage page is shown or hidden; showing stores the
		/// settings and reloads from the server, hiding only clears the error text.
		/// </summary>
		public void VisibleChanged(bool visible, AppSettings appSettings, string serverUrl, IProgramMode programMode)
		{
			if (visible)
			{
                // Only an instance of ProgModeAdmin gets the editing controls; in any other mode
                // the listed controls are both hidden and disabled, leaving a read-only view.
                bool successMode = programMode is ProgModeAdmin;       // EvlaNia.Modes.Program.ProgModeAdmin

                Control[] controls =
                {
                    btnPasteSerialNumber, tipSerialNumber, tipCompany, tipCustomerName, tipEmail,
                    lblConnection, lstManual,
                    btnActivate, btnDeactivate, btnRefresh,
                    btnLoadLicenseFile
                };
                // Visible and Enabled are set together, so toggling visibility alone never leaves
                // a hidden control usable.
                foreach (var ctrl in controls) ctrl.Enabled = ctrl.Visible = successMode;

                m_AppSettings = appSettings;
				// Settings are stored before Reload because Reload builds its log path from
				// m_AppSettings.ModuleLabel.
				Reload(serverUrl);
            }
			else
			{
				Clear();
			}
		}

		/// <summary>
		/// Reads the stored license and fills the form; any failure stops the sequence and its
		/// message lands in txtError instead of a message box.
		/// </summary>
		private void Reload(string serverUrl)
        {
            if (string.IsNullOrEmpty(serverUrl))
            {
                txtError.Text = Resources.Error_NoMetaServerConnected;
                return;
            }

            // Reading the keyboard here means the hidden module rows appear only when the page is
            // loaded with Ctrl+Shift held.
            m_ShowAll = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
            // The numbered log.Write calls below mark each step, so a log that stops at a number
            // shows which server call failed.
            Log log = new Log(Log.DirectoryName(m_ShowAll, m_AppSettings.ModuleLabel), "LicenseControl");

            try
            {
                Clear();
                txtSerialNumber.Focus();

                m_ServerUrl = serverUrl;
                // Forces a repaint so the cleared form is drawn before the blocking server calls
                // that follow.
                Update();

                log.Write("1 ServerInfo", "");
                ServerInfo = Server.ServerInfo(m_ServerUrl);

                log.Write("2 ProxySettings", "");
                // The proxy type and port are parsed with Convert.ToInt32 from the server's string
                // values, so a non-numeric value throws and the catch shows that message.
                m_Proxy = new LicenseProxySettings()
                {
                    Type = (ActivationAgent.ProxyType)Convert.ToInt32(ServerInfo.Info["Px.ProxyType"]),
                    Host = ServerInfo.Info["Px.ProxyHost"],
                    Port = Convert.ToInt32(ServerInfo.Info["Px.ProxyPort"]),
                    UserName = ServerInfo.Info["Px.ProxyUserName"],
                    Password = ServerInfo.Info["Px.ProxyPassword"]
                };

                txtServerName.Text = ServerInfo.ComputerName;

                // The panel and Activate button are enabled before the license checks so the user
                // can still activate when no license is stored.
                panelControls.Enabled = btnActivate.Enabled = true;

                // get the info from the server and display
                log.Write("3 IsInternetAvailable", "");
                // Chooses automatic or manual mode from a live internet check made through the
                // external process, using the proxy just read.
                EnableAutoIfInternetAvailable();

                log.Write("4 ServerLicenseInfo", "");
                string jsonLicenseCodes = Server.ServerLicenseInfo(m_ServerUrl).Info["LI.LicenseCodes"];
                // No stored license is reported as an instruction through the catch below, leaving
                // the fields editable for a first activation.
                if (string.IsNullOrEmpty(jsonLicenseCodes))
                {
                    throw new Exception("Please enter your serial number and company information and activate your license.");
                }
                // A leading '#' marks an error text instead of JSON; any error other than a
                // computer ID mismatch ends the load with that text minus the '#'.
                bool error = jsonLicenseCodes.StartsWith("#");
                if (error)
                {
                    if (!jsonLicenseCodes.StartsWith("#Computer ID mismatch."))
                    {
                        throw new Exception(jsonLicenseCodes.Substring(1));
                    }
                    txtError.Text = "Computer ID mismatch.";
                    // Strips the '#' plus the 21-character message, 22 characters in all, so for
                    // "#Computer ID mismatch.{...}" only "{...}" is parsed; the header is still
                    // shown but, because error stays true, modules are not listed and the fields
                    // stay editable.
                    jsonLicenseCodes = jsonLicenseCodes.Substring(1 + txtError.Text.Length);
                }

                log.Write("5 jsonLicenseCodes", "");
                LicenseCodes licenseCodes = JsonConvert.DeserializeObject<LicenseCodes>(jsonLicenseCodes);
                log.Write("6 Show Header", "");
                ShowHeader(licenseCodes);
                // A license with no srvr_license value shows only the header, keeping the form in
                // its editable, not-activated state.
                if (!error && null != licenseCodes.srvr_license)
                {
                    log.Write("7 Show Modules", "");
                    ShowModules(licenseCodes);

                    // Puts the form into the activated state: identity fields locked, Refresh and
                    // Deactivate enabled, Activate disabled; the other handlers use this same set
                    // of assignments.
                    txtSerialNumber.ReadOnly = txtCompany.ReadOnly = txtCustomerName.ReadOnly = txtEmail.ReadOnly = true;
                    btnPasteSerialNumber.Enabled = false;
                    btnRefresh.Enabled = btnDeactivate.Enabled = true;
                    btnRefresh.Focus();
                    btnActivate.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The message goes to txtError rather than a dialog, so a failed load never blocks
                // showing the page.
                if (!string.IsNullOrEmpty(serverUrl))
                {
                    txtError.Text = ex.Message;
                }
            }
            log.Write("8 Done", "");
        }

        /// <summary>
        /// Only the error line is reset; field contents and module rows remain until another method
        /// replaces them.
        /// </summary>
        private void Clear()
        {
            txtError.Text = string.Empty;
        }

        /// <summary>
        /// Trims clipboard text so surrounding whitespace does not count toward the 39-character
        /// limit the designer sets on the field.
        /// </summary>
        private void btnPasteSerialNumber_Click(object sender, EventArgs e)
        {
            txtSerialNumber.Text = Clipboard.GetText().Trim();
        }

		/// <summary>
		/// Validates the form, then activates either online through the external process or by
		/// writing a manual request file; every outcome, success included, is shown by the catch's
		/// message box.
		/// </summary>
		private void btnActivate_Click(object sender, EventArgs e)
		{
            // Set only after the license is saved, so the workflow check below runs only for a
            // completed automatic activation, after the user has dismissed the success message.
            bool activated = false;

            try
            {
                using (new WaitCursor(this))
                {
                    Clear();
                    // Hides old-versus-new values from an earlier refresh; ShowModule makes the
                    // column visible again only when a row changes.
                    colPreviousValue.Visible = false;

                    // Throws with a field-specific message when a field is empty, which ends the
                    // handler before any server or network work.
                    ActivationRecord activationRecord = NewActivationRecord();
                    if (0 == lstManual.SelectedIndex) // automatic
                    {
                        if (IsInternetAvailable())
                        {
                            LicenseCodes licenseCodes;
                            // The returned codes are shown and locked in the form before
                            // SaveLicense, so if saving throws, the form already shows the
                            // activated state while the message reports the error.
                            LicenseActivateAuto(activationRecord, out licenseCodes);

                            ShowHeader(licenseCodes);
                            ShowModules(licenseCodes);
                            txtSerialNumber.ReadOnly = txtCompany.ReadOnly = txtCustomerName.ReadOnly = txtEmail.ReadOnly = true;
                            btnPasteSerialNumber.Enabled = false;
                            btnDeactivate.Enabled = btnRefresh.Enabled = true;
                            btnRefresh.Focus();
                            btnActivate.Enabled = false;

                            // Saving also restarts the server, which is why the workflow check
                            // waits until after this call has returned.
                            SaveLicense(licenseCodes);
                            activated = true;

                            // Success is reported by throwing, so the single catch shows both
                            // success and failure texts with the control's caption.
                            throw new Exception("Your license has been successfully activated.");
                        }
                        // Without internet the user can switch to the manual path; answering No
                        // ends the handler with a not-activated message.
                        if (DialogResult.Yes != XtraMessageBox.Show("Connection to DorreNia web server failed. Proceed with manual activation on another PC with Internet access?", "No Network Connection", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            throw new Exception("Your license has not been activated.");
                        }
                    }
                    // The manual path marks the record as manual before it is encrypted into the
                    // request file.
                    activationRecord.LicenseCodes.act_method = ActivationAgent.ActivationMethod.Manual.ToString();       // "Manual"
                    string directory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MyDownloads, "");
                    // The request file goes to the user's Downloads folder and its returned name
                    // is combined with that folder for the dialog.
                    string requestFileName = ActivationAgent.SaveEncryptedFile(directory, ActivationAgent.OperationType.Activate, activationRecord);
                    // A shortcut file is written next to the request so the user can open the
                    // activation page on another machine.
                    using (var file = new StreamWriter(Path.Combine(directory, "Activate.DorreNia.com.url")))
                    {
                        file.WriteLine("[InternetShortcut]");
                        file.WriteLine("URL=activate.dorrenia.com");
                    }
                    // The dialog receives the full path of the request file; the manual path ends
                    // here, and the reply is later loaded with btnLoadLicenseFile.
                    using (ManualLicenseActivationDialog dialog = new ManualLicenseActivationDialog(Path.Combine(directory, requestFileName)))
                    {
                        dialog.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }

            // Placed after the catch so its message box appears only after the success message has
            // been closed.
            if (activated)
            {
                CheckWorkflowCount();
            }
        }

        /// <summary>
        /// Updates one server setting both in the cached ServerInfo and on the server; any
        /// exception is swallowed so the remaining proxy keys are still written.
        /// </summary>
        private void SetServerInfo(string key, string value)
        {
            try
            {
                // Removing before adding replaces an existing entry instead of having Add meet a
                // key that is already there.
                ServerInfo.Info.Remove(key);
                ServerInfo.Info.Add(key, value);

                Server.SetServerInfo(m_ServerUrl, key, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the record for a new activation from the four trimmed fields plus machine details
        /// reported by the server.
        /// </summary>
        private ActivationRecord NewActivationRecord()
        {
            string serial = txtSerialNumber.Text.Trim();
            string company = txtCompany.Text.Trim();
            string customer = txtCustomerName.Text.Trim();
            string email = txtEmail.Text.Trim();

            // Fields are checked in on-screen order, and only the first empty one gets focus and
            // is reported.
            if (string.IsNullOrWhiteSpace(serial))
            {
                txtSerialNumber.Focus();
                throw new Exception("Please enter a Serial number.");
            }
            if (string.IsNullOrWhiteSpace(company))
            {
                txtCompany.Focus();
                throw new Exception("Please enter the Company.");
            }
            if (string.IsNullOrWhiteSpace(customer))
            {
                txtCustomerName.Focus();
                throw new Exception("Please enter the Customer name.");
            }
            if (string.IsNullOrWhiteSpace(email))
            {
                txtEmail.Focus();
                throw new Exception("Please enter the Email.");
            }

            // Computer ID, name and OS come from the server's license info, so the request
            // describes the server machine, not the one running this control.
            ServerLicenseInfo serverLicenseInfo = Server.ServerLicenseInfo(m_ServerUrl);
            LicenseCodes licenseCodes = new LicenseCodes()
            {
                act_computer_id = serverLicenseInfo.Info["LI.ComputerId"],
                act_computer_name = serverLicenseInfo.Info["LI.ComputerName"],
                serial = serial,
                act_company = company,
                act_name = customer,
                act_email = email,
                info_win_os = serverLicenseInfo.Info["LI.InfoWinOs"],
                info_metaserver_version = MetaServerVersion(serverLicenseInfo)
            };
            // IP details are requested only in automatic mode, because they come from a network
            // call made by the external process.
            if (0 == lstManual.SelectedIndex) // automatic
            {
                SetIpInfo(licenseCodes);
            }
            ActivationRecord rec = new ActivationRecord() { LicenseCodes = licenseCodes };
            return rec;
        }

        /// <summary>
        /// Rebuilds the record of the license already stored on the server, for refresh and
        /// deactivation.
        /// </summary>
        private ActivationRecord CurrentActivationRecord()
        {
            ServerLicenseInfo serverLicenseInfo = Server.ServerLicenseInfo(m_ServerUrl);
            string jsonLicenseCodes = serverLicenseInfo.Info["LI.LicenseCodes"];
            // Empty text or an error marked with '#' both mean there is no usable stored license.
            if (string.IsNullOrWhiteSpace(jsonLicenseCodes) || jsonLicenseCodes.StartsWith("#"))
            {
                txtSerialNumber.Focus();
                throw new Exception(Resources.Error_NoLicenseInfo);
            }

            LicenseCodes activationInfo = JsonConvert.DeserializeObject<LicenseCodes>(jsonLicenseCodes);
            // The stored computer ID is passed to the server for a match check before the record
            // is used for refresh or deactivation.
            Server.ComputerIdMatch(m_ServerUrl, activationInfo.act_computer_id);
            // OS and server version are overwritten with current values, so the remote service
            // sees the machine as it is now rather than as it was at activation.
            activationInfo.info_win_os = serverLicenseInfo.Info["LI.InfoWinOs"];
            activationInfo.info_metaserver_version = MetaServerVersion(serverLicenseInfo);

            ActivationRecord rec = new ActivationRecord() { LicenseCodes = activationInfo };
            return rec;
        }

        /// <summary>
        /// Returns null when the server does not report a version, instead of letting the
        /// dictionary indexer throw.
        /// </summary>
        private static string MetaServerVersion(ServerLicenseInfo serverLicenseInfo)
        {
            return (serverLicenseInfo.Info.TryGetValue("LI.MetaServerVersion", out var version) ? version : null);
        }

        /// <summary>
        /// Fills the identity fields from license codes; refresh passes clearModules false so
        /// existing rows stay and their old values can be compared.
        /// </summary>
        private void ShowHeader(LicenseCodes licenseCodes, bool clearModules = true)
        {
            if (clearModules) lstModules.Nodes.Clear();
            
            txtSerialNumber.Text = licenseCodes.serial;
            txtCompany.Text = licenseCodes.act_company;
            txtCustomerName.Text = licenseCodes.act_name;
            txtEmail.Text = licenseCodes.act_email;
            // Support expiration is shown only when srvr_license equals "PRP" and an expiration is
            // set; in every other case the field is emptied.
            txtSupportExpiration.Text = "PRP" == licenseCodes.srvr_license ? (licenseCodes.sua_expiration?.ToLongDateString() ?? "") : "";
        }

        /// <summary>
        /// Returns a boolean indicating whether the modules have been changed
        /// </summary>
        /// <param name="licenseCodes"></param>
        /// <returns></returns>
        private bool ShowModules(LicenseCodes licenseCodes)
        {
            // The change test has two parts: the stored JSON compared with these codes serialized
            // using the same settings as SaveLicense, then any row whose displayed value differs.
            string temp = Server.ServerLicenseInfo(m_ServerUrl).Info["LI.LicenseCodes"];
            string newJsonLicenseCodes = JsonConvert.SerializeObject(licenseCodes, Formatting.Indented, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            // Codes serialized identically to the stored text count as unchanged here, so only a
            // real difference in content or format sets the flag.
            bool changed = (temp != newJsonLicenseCodes);

            // Extrapolate license parameters to deduce licensed modules and other limits
            IDictionary<LicenseInfo.MsModule, ModuleLicenseInfo> modulesLicenseInfo = LicenseInfo.ModulesLicenseInfo(licenseCodes);

            // Each call adds or updates one row; the order of calls fixes the order of sections
            // and rows, and therefore their numbers.
            if (ShowModule("Server", "Workflows #", modulesLicenseInfo, LicenseInfo.MsModule.WorkflowCount)) changed = true;
            if (ShowModule("Server", "Extra Workflows", modulesLicenseInfo, LicenseInfo.MsModule.WorkflowExtraCount)) changed = true;
            if (ShowModule("Server", "Clients #", modulesLicenseInfo, LicenseInfo.MsModule.ClientCount)) changed = true;
            if (ShowModule("Server", "Extra Clients", modulesLicenseInfo, LicenseInfo.MsModule.ClientExtraCount)) changed = true;

            if (ShowModule("Import", "Email", modulesLicenseInfo, LicenseInfo.MsModule.ImportEmail)) changed = true;
            if (ShowModule("Import", "Cloud Drive", modulesLicenseInfo, LicenseInfo.MsModule.ImportFromCloud)) changed = true;
            if (ShowModule("Import", "Office Documents", modulesLicenseInfo, LicenseInfo.MsModule.ImportOfficeDocuments)) changed = true;
            if (ShowModule("Import", "Web Service", modulesLicenseInfo, LicenseInfo.MsModule.ImportFromWebService)) changed = true;

            if (ShowModule("Modules", "Barcode", modulesLicenseInfo, LicenseInfo.MsModule.Barcode)) changed = true;
            if (ShowModule("Modules", "Digital Imprinter & Redact", modulesLicenseInfo, LicenseInfo.MsModule.DigitalImprinter)) changed = true;
            if (ShowModule("Modules", "Extraction", modulesLicenseInfo, LicenseInfo.MsModule.Extraction)) changed = true;
            if (ShowModule("Modules", "Extraction (Azure AI Vision)", modulesLicenseInfo, LicenseInfo.MsModule.ExtractionAzureCv)) changed = true;
            if (ShowModule("Modules", "Extraction (Azure AI Document Intelligence)", modulesLicenseInfo, LicenseInfo.MsModule.ExtractionAzureFr)) changed = true;
            if (ShowModule("Modules", "Azure AI Custom Extraction", modulesLicenseInfo, LicenseInfo.MsModule.AzureCustomExtraction)) changed = true;
            if (ShowModule("Modules", "Azure AI Classification", modulesLicenseInfo, LicenseInfo.MsModule.AzureClassification)) changed = true;
            if (ShowModule("Modules", "Azure AI Summarize", modulesLicenseInfo, LicenseInfo.MsModule.AzureSummarize)) changed = true;
            if (ShowModule("Modules", "VRS Deskew & Rotate", modulesLicenseInfo, LicenseInfo.MsModule.VrsDeskewRotate)) changed = true;
            if (ShowModule("Modules", "Extra Cores", modulesLicenseInfo, LicenseInfo.MsModule.ExtraCoresCount)) changed = true;
            if (ShowModule("Modules", "Searchable PDF", modulesLicenseInfo, LicenseInfo.MsModule.SearchablePdf)) changed = true;
            if (ShowModule("Modules", "Split Booklets", modulesLicenseInfo, LicenseInfo.MsModule.FoldedForms)) changed = true;
            if (ShowModule("Modules", "Run Programs", modulesLicenseInfo, LicenseInfo.MsModule.RunPrograms)) changed = true;
            if (ShowModule("Modules", "PDF/A", modulesLicenseInfo, LicenseInfo.MsModule.PdfA)) changed = true;
            if (ShowModule("Modules", "PDF MRC", modulesLicenseInfo, LicenseInfo.MsModule.Compression)) changed = true;
            if (ShowModule("Modules", "Task Scheduler", modulesLicenseInfo, LicenseInfo.MsModule.TaskScheduler)) changed = true;
            if (ShowModule("Modules", "VRS Server", modulesLicenseInfo, LicenseInfo.MsModule.VrsServer)) changed = true;

            if (ShowModule("Export", "Alfresco", modulesLicenseInfo, LicenseInfo.MsModule.ExportToAlfresco)) changed = true;
            if (ShowModule("Export", "Box", modulesLicenseInfo, LicenseInfo.MsModule.ExportToBox)) changed = true;
            if (ShowModule("Export", "Cotranet", modulesLicenseInfo, LicenseInfo.MsModule.ExportToCotranet)) changed = true;
            if (ShowModule("Export", "Database", modulesLicenseInfo, LicenseInfo.MsModule.ExportToDatabase)) changed = true;
            if (ShowModule("Export", "Documentum", modulesLicenseInfo, LicenseInfo.MsModule.ExportToDocumentum)) changed = true;
            if (ShowModule("Export", "DocuShare", modulesLicenseInfo, LicenseInfo.MsModule.ExportToDocuShare)) changed = true;
            if (ShowModule("Export", "DocuWare", modulesLicenseInfo, LicenseInfo.MsModule.ExportToDocuWare)) changed = true;
            if (ShowModule("Export", "Email", modulesLicenseInfo, LicenseInfo.MsModule.ExportToEmail)) changed = true;
            if (ShowModule("Export", "IBM CMOD", modulesLicenseInfo, LicenseInfo.MsModule.ExportToIbmCmod)) changed = true;
            if (ShowModule("Export", "OpenText Content Server", modulesLicenseInfo, LicenseInfo.MsModule.ExportToOpenTextContentServer)) changed = true;
            if (ShowModule("Export", "Print", modulesLicenseInfo, LicenseInfo.MsModule.ExportToPrinter)) changed = true;
            if (ShowModule("Export", "SAP Documents", modulesLicenseInfo, LicenseInfo.MsModule.ExportToSapDocuments)) changed = true;
            if (ShowModule("Export", "SAP Metadata", modulesLicenseInfo, LicenseInfo.MsModule.ExportToSapMetadata)) changed = true;
            if (ShowModule("Export", "SharePoint", modulesLicenseInfo, LicenseInfo.MsModule.ExportToSharePoint)) changed = true;
            if (ShowModule("Export", "Web Server", modulesLicenseInfo, LicenseInfo.MsModule.ExportToWebServer)) changed = true;

            return changed;
        }

        /// <summary>
        /// Computes the display text for one module and adds its row, or updates it; returns true
        /// only when an existing row's text changes, while a newly added row returns false.
        /// </summary>
        private bool ShowModule(string section, string name, IDictionary<LicenseInfo.MsModule, ModuleLicenseInfo> modulesLicenseInfo, LicenseInfo.MsModule module)
        {
            // These seven modules are skipped unless m_ShowAll is set, and a skipped module never
            // counts as a change.
            if (!m_ShowAll && (new LicenseInfo.MsModule[] { LicenseInfo.MsModule.ImportFromCloud, LicenseInfo.MsModule.ExportToDocumentum, LicenseInfo.MsModule.ExportToDocuShare, LicenseInfo.MsModule.ExportToIbmCmod, LicenseInfo.MsModule.ExportToOpenTextContentServer, LicenseInfo.MsModule.ExportToPrinter, LicenseInfo.MsModule.ExportToSapMetadata }).Contains(module))
            {
                return false;
            }
            // A module missing from the dictionary, or mapped to null, is shown as not licensed.
            string value = Resources.Error_NotLicensed;
            if (modulesLicenseInfo.TryGetValue(module, out var licenseInfo) && null != licenseInfo)
            {
                // Cases in order: minimum expiration means not licensed; count 0 shows "0";
                // otherwise maximum expiration means licensed, else expired when today is on or
                // after the date, else expires on that date.
                if (DateTime.MinValue == licenseInfo.Expiration)
                    value = Resources.Error_NotLicensed;
                else if (0 == licenseInfo.Count)
                    value = $"{licenseInfo.Count}";
                else
                {
                    if (DateTime.MaxValue == licenseInfo.Expiration)
                        value = Resources.Message_Licensed;
                    else
                        if (DateTime.Now.Date >= licenseInfo.Expiration)
                            value = Resources.Message_ExpiredOn + " " + licenseInfo.Expiration.ToShortDateString();
                        else
                            value = Resources.Message_ExpiresOn + " " + licenseInfo.Expiration.ToShortDateString();
                    // A positive count is prepended, so a count of 5 with no expiry gives "5 (" +
                    // licensed text + ")"; a negative count shows the status text alone.
                    if (0 < licenseInfo.Count)
                        value = $"{licenseInfo.Count} ({value})";
                }
            }

            // A missing section is appended with number 1 + the number of sections; the row arrays
            // fill columns in the designer order number, modules, module, value.
            TreeListNode sectionNode = FindNode(lstModules.Nodes, section) ?? lstModules.AppendNode(new string[] { $"{1 + lstModules.Nodes.Count}", null, section }, null);
            // Rows are matched by the text in the module column, so two rows with the same name in
            // one section would resolve to the first.
            TreeListNode moduleNode = FindNode(sectionNode.Nodes, name);
            if (null == moduleNode)
            {
                // The number is taken before appending: the first row under the first section
                // becomes "1.0", the next "1.1".
                lstModules.AppendNode(new string[] { $"{lstModules.Nodes.Count}.{sectionNode.Nodes.Count}", null, name, value }, sectionNode);
                sectionNode.ExpandAll();
            }
            else if (value != (string)moduleNode[colValue])
            {
                // The old text moves to the previous-value column so a refresh shows both, and
                // UndoShowModules can restore it.
                moduleNode[colPreviousValue] = moduleNode[colValue];
                moduleNode[colValue] = value;
                // Setting VisibleIndex puts the previous-value column just right of the value
                // column and makes it visible after the handlers hid it.
                colPreviousValue.VisibleIndex = colValue.VisibleIndex + 1;
                return true;
            }

            // Also reached when the row exists and its text is unchanged.
            return false;
        }

        /// <summary>
        /// Linear search of one level only; section rows and module rows are searched separately by
        /// their callers.
        /// </summary>
        private TreeListNode FindNode(TreeListNodes nodes, string value)
        {
            foreach (TreeListNode node in nodes)
            {
                // Compares the name stored in the module column, which holds section names for top
                // rows and module names for child rows.
                if (value == (string)(node[colModule]))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Colors the value and previous-value cells by their text, so the color follows the
        /// strings ShowModule builds.
        /// </summary>
        private void lstModules_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column == colValue || e.Column == colPreviousValue)
            {
                string s = e.Node.GetValue(e.Column.AbsoluteIndex) as string;
                // Empty cells and a count of "0" keep the default appearance.
                if (s != null && !string.IsNullOrEmpty(s) && "0" != s)
                {
                    e.Appearance.ForeColor = Color.White;
                    // Red for expired or not licensed, dark orange for a future expiry, and green
                    // for everything else, such as licensed or a bare count.
                    if (s.Contains(Resources.Message_ExpiredOn) || (Resources.Error_NotLicensed == s))
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                    else if (s.Contains(Resources.Message_ExpiresOn))
                    {
                        e.Appearance.BackColor = Color.DarkOrange;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.ForestGreen;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the license on the server, reloads ServerInfo and restarts the server so the new
        /// limits take effect.
        /// </summary>
        private void SaveLicense(LicenseCodes licenseCodes, bool manual = false)
        {
            // Same serializer settings as ShowModules uses, so a later comparison against the
            // stored text matches when content is equal.
            string jsonLicenseCodes = JsonConvert.SerializeObject(licenseCodes, Formatting.Indented, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            // The second argument is false here and true in Deactivate; manual tells the server
            // the codes came from a reply file.
            Server.SaveLicense(m_ServerUrl, false, manual, jsonLicenseCodes);
            ServerInfo = Server.ServerInfo(m_ServerUrl);

            // restart the MetaServer
            MainForm.RestartServer(m_AppSettings);
        }

        /// <summary>
        /// Marks the stored license as deactivated on the server, then returns the form to its
        /// unlocked, empty-tree state.
        /// </summary>
        private void Deactivate()
        {
            string jsonLicenseCodes = Server.ServerLicenseInfo(m_ServerUrl).Info["LI.LicenseCodes"];
            // The currently stored license text is sent back with the deactivation flag set, not a
            // newly built record.
            Server.SaveLicense(m_ServerUrl, true, false, jsonLicenseCodes);
            ServerInfo = Server.ServerInfo(m_ServerUrl);

            // Reverse of the activated state set after a load or activation: fields editable, only
            // Activate and Paste enabled.
            txtSerialNumber.ReadOnly = txtCompany.ReadOnly = txtCustomerName.ReadOnly = txtEmail.ReadOnly = false;
            btnPasteSerialNumber.Enabled = true;
            btnRefresh.Enabled = btnDeactivate.Enabled = false;
            btnActivate.Enabled = true;

            lstModules.Nodes.Clear();
            txtSerialNumber.Focus();
        }

        /// <summary>
        /// Deactivates online, or after confirmation writes a manual request and deactivates
        /// locally; the deactivated flag decides whether the catch unlocks the form.
        /// </summary>
        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            // Starts true so that a failure before local deactivation unlocks every field and
            // button in the catch; it is cleared once Deactivate has run or when the user declines
            // the manual path.
            bool deactivated = true;
            try
            {
                using (new WaitCursor(this))
                {
                    Clear();
                    colPreviousValue.Visible = false;

                    ActivationRecord activationRecord = CurrentActivationRecord();
                    // The current record is read first, so a missing or error license stops the
                    // handler before any network or file work.
                    if (0 == lstManual.SelectedIndex) // automatic
                    {
                        if (IsInternetAvailable())
                        {
                            // Remote deactivation comes first; the local Deactivate runs only if
                            // the external call did not throw.
                            LicenseDeactivateAuto(activationRecord);
                            Deactivate();
                            deactivated = false;

                            throw new Exception("Your license has been successfully deactivated.");
                        }
                        // Declining the manual path clears the flag, so the form keeps its locked
                        // state.
                        if (DialogResult.Yes != XtraMessageBox.Show("Connection to DorreNia web server failed. Proceed with manual deactivation on another PC with Internet access?", "No Network Connection", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            deactivated = false;
                            throw new Exception("Your license has not been deactivated.");
                        }
                    }

                    // Confirmation defaults to No; declining here leaves the flag set, so the
                    // catch re-enables every field and button.
                    if (DialogResult.Yes != XtraMessageBox.Show("Are you sure you want to deactivate this license?\r\n\r\nThis MetaServer will stop processing documents after deactivation.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2))
                    {
                        throw new Exception("Your license has not been deactivated.");
                    }

                    activationRecord.LicenseCodes.act_method = ActivationAgent.ActivationMethod.Manual.ToString();       // "Manual"
                    string directory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MyDownloads, "");
                    // The encrypted request is written before the local deactivation, so a failure
                    // in writing it leaves the license still active.
                    string requestFileName = ActivationAgent.SaveEncryptedFile(directory, ActivationAgent.OperationType.Deactivate, activationRecord);

                    using (new WaitCursor(this))
                    {
                        try
                        {
                            // After a successful local deactivation the flag is cleared, because
                            // Deactivate has already put the form in the unlocked state.
                            Deactivate();
                            deactivated = false;
                        }
                        catch
                        {
                            // Replaces the server error with a general message; the flag is still
                            // true, so the catch unlocks everything.
                            throw new Exception("Unable to deactivate your license.");
                        }
                    }

                    // Shortcut and dialog come after local deactivation, so the license is already
                    // inactive on this server while the user finishes the manual step.
                    using (var file = new StreamWriter(Path.Combine(directory, "Deactivate.DorreNia.com.url")))
                    {
                        file.WriteLine("[InternetShortcut]");
                        file.WriteLine("URL=deactivate.dorrenia.com");
                    }
                    using (ManualLicenseDeactivationDialog dialog = new ManualLicenseDeactivationDialog(Path.Combine(directory, requestFileName)))
                    {
                        dialog.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Re-enables all three buttons together, letting the user retry any operation
                // after a failure.
                if (deactivated)
                {
                    txtSerialNumber.ReadOnly = txtCompany.ReadOnly = txtCustomerName.ReadOnly = txtEmail.ReadOnly = false;
                    btnPasteSerialNumber.Enabled = true;
                    btnRefresh.Enabled = btnDeactivate.Enabled = btnActivate.Enabled = true;
                }
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Refreshes the license online or writes a manual refresh request; changed rows keep their
        /// old value in the previous-value column.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Starts true so failures unlock the form; cleared only when the refresh finished or
            // there was nothing to change.
            bool refreshed = true;
            // Set only after a refresh is saved, so the workflow check runs only when limits may
            // have changed.
            bool applyModules = false;
            try
            {
                using (new WaitCursor(this))
                {

                    Clear();
                    colPreviousValue.Visible = false;

                    // Show the current activation but does not Save it until need be
                    ActivationRecord activationRecord = CurrentActivationRecord();

                    if (0 == lstManual.SelectedIndex) // automatic
                    {
                        if (IsInternetAvailable())
                        {
                            // Old previous values are wiped so that only changes from this refresh
                            // appear and can be undone.
                            ClearColumnPrevious();

                            LicenseCodes licenseCodes;
                            LicenseRefreshAuto(activationRecord, out licenseCodes);

                            // No change in JSON or rows means nothing is saved and the locked
                            // state remains.
                            if (!ShowModules(licenseCodes))
                            {
                                refreshed = false;
                                throw new Exception("Your license was up to date, no changes applied.");
                            }

                            try
                            {
                                // clearModules false keeps the rows updated by ShowModules,
                                // including their previous values.
                                ShowHeader(licenseCodes, false);

                                SaveLicense(licenseCodes);
                            }
                            catch
                            {
                                // A failed save puts the old values back into the rows, so the
                                // tree matches the license still stored, and the error is rethrown
                                // to the outer catch.
                                UndoShowModules();
                                throw;
                            }

                            // Success keeps the form locked and schedules the workflow check after
                            // the message box.
                            refreshed = false;
                            applyModules = true;

                            // Thrown only to carry the success text to the catch.
                            throw new Exception("Your license has been successfully refreshed.");
                        }
                        if (DialogResult.Yes != XtraMessageBox.Show("Connection to DorreNia web server failed. Proceed with manual refresh on another PC with Internet access?", "No Network Connection", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            throw new Exception("Your license has not been refreshed.");
                        }
                    }

                    activationRecord.LicenseCodes.act_method = ActivationAgent.ActivationMethod.Manual.ToString();       // "Manual"
                    string directory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MyDownloads, "");
                    string requestFileName = ActivationAgent.SaveEncryptedFile(directory, ActivationAgent.OperationType.Refresh, activationRecord);

                    using (var file = new StreamWriter(Path.Combine(directory, "Refresh.DorreNia.com.url")))
                    {
                        file.WriteLine("[InternetShortcut]");
                        file.WriteLine("URL=refresh.dorrenia.com");
                    }
                    using (ManualLicenseRefreshDialog dialog = new ManualLicenseRefreshDialog(Path.Combine(directory, requestFileName)))
                    {
                        dialog.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached with the flag still set for a failed refresh or a declined manual path,
                // so the form is unlocked for another attempt.
                if (refreshed)
                {
                    txtSerialNumber.ReadOnly = txtCompany.ReadOnly = txtCustomerName.ReadOnly = txtEmail.ReadOnly = false;
                    btnPasteSerialNumber.Enabled = true;
                    btnRefresh.Enabled = btnDeactivate.Enabled = btnActivate.Enabled = true;
                }
                XtraMessageBox.Show(this, ex.Message, Text);
            }

            // Runs after the message box, because SaveLicense changed the limits the counts are
            // checked against.
            if (applyModules)
            {
                CheckWorkflowCount();
            }
        }

        /// <summary>
        /// Clears previous values on module rows only; section rows have none to clear.
        /// </summary>
        private void ClearColumnPrevious()
        {
            foreach (TreeListNode categoryNode in lstModules.Nodes)
            {
                foreach (TreeListNode licenseNode in categoryNode.Nodes)
                {
                    licenseNode[colPreviousValue] = null;
                }
            }
        }

        /// <summary>
        /// Restores only rows that hold a previous value, meaning those changed by the latest
        /// ShowModules; unchanged and newly added rows are left as they are.
        /// </summary>
        private void UndoShowModules()
        {
            foreach (TreeListNode categoryNode in lstModules.Nodes)
            {
                foreach (TreeListNode licenseNode in categoryNode.Nodes)
                {
                    // A null previous value means the row was not changed, so it is skipped.
                    if (null != licenseNode[colPreviousValue])
                    {
                        licenseNode[colValue] = licenseNode[colPreviousValue];
                        licenseNode[colPreviousValue] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Completes a manual activation or refresh by reading a reply file, saving it to the
        /// server and showing the result.
        /// </summary>
        private void btnLoadLicenseFile_Click(object sender, EventArgs e)
        {
            bool activated = false;
            try
            {
                Clear();
                colPreviousValue.Visible = false;

                // An empty module tree means there is no license, so the file is treated as an
                // activation reply; otherwise it is a refresh reply.
                bool importing = (0 == lstModules.Nodes.Count);
                // Browsing starts in the Downloads folder, where the manual requests are written.
                string file = Utilities.BrowseForFile(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MyDownloads, ""), importing ? "Select an activation file" : "Select a refresh file", "DorreNia License Reply files|*.ACT", true);
                if (string.IsNullOrEmpty(file))
                {
                    throw new Exception(importing ? "Your license has not been activated." : "Your license has not been refreshed.");
                }

                using (new WaitCursor(this))
                {
                    LicenseCodes licenseCodes;
                    // The reply's computer ID is passed to the server for a match check before
                    // anything is saved.
                    ActivationAgent.LicenseInfoFromFile(file, out licenseCodes);
                    Server.ComputerIdMatch(m_ServerUrl, licenseCodes.act_computer_id);

                    // Saved before display with manual set, so a save failure leaves the tree and
                    // fields as they were.
                    SaveLicense(licenseCodes, true);

                    // An activation replaces the header and rows; a refresh keeps them and records
                    // old values beside changed rows.
                    if (importing)
                    {
                        ShowHeader(licenseCodes);
                    }
                    else
                    {
                        ClearColumnPrevious();
                    }

                    // For an activation every row is new, so changed stays false unless the JSON
                    // differs; the message text ignores it in that case.
                    bool changed = ShowModules(licenseCodes);
                    txtSerialNumber.ReadOnly = txtCompany.ReadOnly = txtCustomerName.ReadOnly = txtEmail.ReadOnly = true;
                    btnPasteSerialNumber.Enabled = false;
                    btnRefresh.Enabled = btnDeactivate.Enabled = true;
                    btnRefresh.Focus();
                    btnActivate.Enabled = false;

                    // Set after the save, so the workflow check also runs when the refresh reports
                    // no changes.
                    activated = true;
                    throw new Exception(importing ? "Your license has been successfully activated." : changed ? "Your license has been successfully refreshed." : "Your license was up to date, no changes applied.");
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }

            if (activated)
            {
                CheckWorkflowCount();
            }
        }

        /// <summary>
        /// The reply-file button is offered only when manual mode, index 1, is selected.
        /// </summary>
        private void lstManual_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnLoadLicenseFile.Enabled = btnLoadLicenseFile.Visible = (lstManual.SelectedIndex != 0);
        }

        /// <summary>
        /// Warns after a license change when more workflows are active than the license allows.
        /// </summary>
        private void CheckWorkflowCount()
        {
            int[] counts = Server.WorkflowCounts(m_ServerUrl);
            // The first count is compared with the sum of the other two; for counts 7, 5 and 1 the
            // message asks to deactivate 1 workflow, singular.
            if (counts[0] > counts[1] + counts[2])
            {
                XtraMessageBox.Show(this, $"All workflows are paused because you have {counts[0]} workflows active "
                  +$"but you are licensed for {counts[1] + counts[2]}.  "
                  + $"Please deactivate {counts[0] - (counts[1] + counts[2])} {(1 == counts[0] - (counts[1] + counts[2]) ? "workflow" : "workflows")}.", this.Text);
            }

        }
        /// <summary>
        /// A plain click edits proxy settings; Ctrl+Shift instead opens a password dialog that
        /// resets the form to the not-activated state.
        /// </summary>
        private void btnProxy_Click(object sender, EventArgs e)
        {
            // The key state is read at click time, independently of m_ShowAll.
            if (KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown())
            {
                using (PasswordDialog dialog = new PasswordDialog(m_ServerUrl))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        try
                        {
                            // After the password is accepted the form is reset on screen only;
                            // this block makes no server call and swallows any error.
                            txtSerialNumber.ReadOnly = txtCompany.ReadOnly = txtCustomerName.ReadOnly = txtEmail.ReadOnly = false;
                            btnPasteSerialNumber.Enabled = true;
                            btnRefresh.Enabled = btnDeactivate.Enabled = false;
                            btnActivate.Enabled = true;

                            lstModules.Nodes.Clear();
                            txtSerialNumber.Text = txtCompany.Text = txtCustomerName.Text = txtEmail.Text = string.Empty;
                            txtSerialNumber.Focus();

                            EnableAutoIfInternetAvailable();
                        }
                        catch
                        {
                        }
                    }
                }
                return;
            }

            // The dialog receives m_Proxy, and the values are read back from that same object once
            // the dialog is closed with OK.
            using (LicenseProxySetupDialog dialog = new LicenseProxySetupDialog(m_AppSettings, m_Proxy))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // Each proxy value is stored as a string under the same "Px." keys that Reload
                    // parses, so the next reload builds the same settings.
                    SetServerInfo("Px.ProxyType", Convert.ToString((int)m_Proxy.Type));
                    SetServerInfo("Px.ProxyHost", m_Proxy.Host);
                    SetServerInfo("Px.ProxyPort", Convert.ToString(m_Proxy.Port));
                    SetServerInfo("Px.ProxyUserName", m_Proxy.UserName);
                    SetServerInfo("Px.ProxyPassword", m_Proxy.Password);

                    // The internet check uses m_Proxy, so new proxy settings can switch between
                    // automatic and manual mode.
                    EnableAutoIfInternetAvailable();
                }
            }
        }

        /// <summary>
        /// Internet available selects automatic mode and lets the user change it; otherwise manual
        /// mode is forced and the choice is locked.
        /// </summary>
        private void EnableAutoIfInternetAvailable()
        {
            if (IsInternetAvailable())
            {
                lstManual.SelectedIndex = 0;
                lstManual.Enabled = true;
                return;
            }
            lstManual.SelectedIndex = 1;
            lstManual.Enabled = false;
        }

        #region Internet Connection

        /// <summary>
        /// The external process writes the result of Convert.ToString on a bool, which
        /// Convert.ToBoolean parses back.
        /// </summary>
        private bool IsInternetAvailable()
        {
            string fileName = Activation("IsInternetAvailable");
            return Convert.ToBoolean(File.ReadAllText(fileName));
        }

        /// <summary>
        /// Only the four IP fields are copied from the external result; every other field of the
        /// record is kept.
        /// </summary>
        private void SetIpInfo(LicenseCodes licenseCodes)
        {
            string fileName = Activation("SetIpInfo");
            LicenseCodes licenseCodes2 = JsonConvert.DeserializeObject<LicenseCodes>(File.ReadAllText(fileName));

            // The result was produced by SetIpInfo on a blank record in Apply, so only these
            // fields carry data.
            licenseCodes.act_ip = licenseCodes2.act_ip;
            licenseCodes.act_ip_location = licenseCodes2.act_ip_location;
            licenseCodes.act_ip_lat_long = licenseCodes2.act_ip_lat_long;
            licenseCodes.act_ip_trustlevel = licenseCodes2.act_ip_trustlevel;
        }

        /// <summary>
        /// Both automatic requests read the new license codes from the JSON result file written by
        /// Apply.
        /// </summary>
        private void LicenseRefreshAuto(ActivationRecord activationRecord, out LicenseCodes licenseCodes)
        {
            string fileName = Activation("LicenseRefreshAuto", activationRecord);
            string jsonLicenseCodes = File.ReadAllText(fileName);
            licenseCodes = JsonConvert.DeserializeObject<LicenseCodes>(jsonLicenseCodes);
        }

        private void LicenseActivateAuto(ActivationRecord activationRecord, out LicenseCodes licenseCodes)
        {
            string fileName = Activation("LicenseActivateAuto", activationRecord);
            string jsonLicenseCodes = File.ReadAllText(fileName);
            licenseCodes = JsonConvert.DeserializeObject<LicenseCodes>(jsonLicenseCodes);
        }

        /// <summary>
        /// Needs no result file; a failure arrives as an exception from Activation's exit-code
        /// check.
        /// </summary>
        private void LicenseDeactivateAuto(ActivationRecord activationRecord)
        {
            Activation("LicenseDeactivateAuto", activationRecord);
        }

        /// <summary>
        /// Runs one license action in an external process: writes a command file into a new folder,
        /// starts the process, waits, and returns the path of the result file inside that folder.
        /// </summary>
        private string Activation(string action, ActivationRecord activationRecord = null)
        {
            DateTime now = DateTime.Now;
            // All command folders live under the module's temp directory, named after the module
            // label.
            string directory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel);
            // The folder name is the current time to five fractional digits, giving each call its
            // own folder.
            string fileName = Path.Combine(directory, now.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
            Utilities.CreateDirectory(fileName);

            // Field order here must match the reading order in Apply: the label string, version 1,
            // action, record JSON (empty when null) and proxy.
            using (TextSerializer deserializer = new TextSerializer(Path.Combine(fileName, "Document.CBMSOrganize")))
            {
                deserializer.Write("ActivationAgent");
                deserializer.Write(1);
                deserializer.Write(action);
                deserializer.Write(null == activationRecord ? string.Empty : JsonConvert.SerializeObject(activationRecord, Formatting.Indented));
                deserializer.Write(m_Proxy);
            }

            string resultsFile = Path.Combine(fileName, "Results.CBMSOrganize");
            Utilities.DeleteFile(resultsFile); // so that we don't leave the Results file from a failed attempt

            // Trailing backslashes are removed so the folder path starts with this prefix and the
            // remainder keeps its leading separator.
            string applicationDataPath = Path.GetTempPath().Trim(new char[] { '\\' });
            string dataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer");
            // The argument encodes the folder relative to a base: "1" plus the path after the temp
            // path, or "0" plus the path after the data directory; temp path T and folder T\A\B
            // give "1\A\B".
            string directoryId = fileName.StartsWith(applicationDataPath) ? "1" + fileName.Substring(applicationDataPath.Length) : "0" + fileName.Substring(dataDirectory.Length);
            // The executable is started without the shell and waited on synchronously, so the UI
            // is blocked until the action ends.
            using (var process = new Process() { StartInfo = { FileName = "MS_Organize.exe", Arguments = directoryId, WindowStyle = ProcessWindowStyle.Normal, UseShellExecute = false } })
            {
                process.Start();
                process.WaitForExit();
                // A nonzero exit code becomes an exception rebuilt from the results file in the
                // command folder.
                if (0 != process.ExitCode)
                {
                    throw ExternalExeException.Deserialize("ActivationAgent", process.StartInfo.FileName, "", process.ExitCode, resultsFile);
                }
            }

            // The file itself is written by Apply; callers that read it rely on the action having
            // written it.
            return Path.Combine(fileName, "Activation.CBMSAgent");
        }

        /// <summary>
        /// Reads a command written by Activation, after its label, and runs it; only version 1 is
        /// understood.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (version == 1)
            {
                // Reads action, record JSON and proxy in the order Activation wrote them.
                Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadString(), reader.Read<LicenseProxySettings>());
                return;
            }
            // Any other version is rejected with the label and version number rather than misread.
            throw new DeserializeException("ActivationAgent", label, version);
        }

        /// <summary>
        /// Performs one action with the given proxy and writes its result into the command folder,
        /// where Activation expects it.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string action, string activationRecordString, LicenseProxySettings proxy)
        {
            // Same file name that Activation returns to its callers.
            string resultsFile = Path.Combine(documentActionTempDirectory, "Activation.CBMSAgent");
            switch (action)
            {
                case "IsInternetAvailable":
                    // Stored as the bool's string form, parsed back by IsInternetAvailable.
                    File.WriteAllText(resultsFile, Convert.ToString(Utilities.IsInternetAvailable(nameof(LicenseControl), proxy)));
                    break;

                case "SetIpInfo":
                    {
                        LicenseCodes licenseCodes = new LicenseCodes();
                        // Fills IP fields on a blank record, so only those fields carry data in
                        // the written JSON.
                        ActivationAgent.SetIpInfo(proxy.Type, proxy.Host, proxy.Port, proxy.UserName, proxy.Password, licenseCodes);
                        File.WriteAllText(resultsFile, JsonConvert.SerializeObject(licenseCodes, Formatting.Indented));
                    }
                    break;

                case "LicenseRefreshAuto":
                    {
                        LicenseCodes licenseCodes;
                        ActivationRecord activationRecord = JsonConvert.DeserializeObject<ActivationRecord>(activationRecordString);
                        ActivationAgent.LicenseRefreshAuto(activationRecord, out licenseCodes, proxy.Type, proxy.Host, proxy.Port, proxy.UserName, proxy.Password);
                        File.WriteAllText(resultsFile, JsonConvert.SerializeObject(licenseCodes, Formatting.Indented));
                    }
                    break;

                case "LicenseActivateAuto":
                    {
                        LicenseCodes licenseCodes;
                        ActivationRecord activationRecord = JsonConvert.DeserializeObject<ActivationRecord>(activationRecordString);
                        ActivationAgent.LicenseActivateAuto(activationRecord, out licenseCodes, proxy.Type, proxy.Host, proxy.Port, proxy.UserName, proxy.Password);
                        File.WriteAllText(resultsFile, JsonConvert.SerializeObject(licenseCodes, Formatting.Indented));
                    }
                    break;

                case "LicenseDeactivateAuto":
                    {
                        ActivationRecord activationRecord = JsonConvert.DeserializeObject<ActivationRecord>(activationRecordString);
                        ActivationAgent.LicenseDeactivateAuto(activationRecord, proxy.Type, proxy.Host, proxy.Port, proxy.UserName, proxy.Password);
                    }
                    break;
                    
                // An unknown action writes no result file.
                default:
                    break;
            }
        }
        #endregion                

        /// <summary>
        /// Stretches the panel to the full width and to the bottom edge, keeping its top position.
        /// </summary>
        private void LicenseControl_SizeChanged(object sender, EventArgs e)
        {
            panelControls.Size = new Size(Width, Height - panelControls.Top);
        }

        /// <summary>
        /// Keeps the tree's left margin on the right and at the bottom too: a panel of 800 by 500
        /// with the tree at left 10 and top 120 gives 780 by 370.
        /// </summary>
        private void panelControls_SizeChanged(object sender, EventArgs e)
        {
            lstModules.Size = new Size(panelControls.Width - (lstModules.Left * 2), panelControls.Height - lstModules.Top - lstModules.Left);
        }
    }
}
