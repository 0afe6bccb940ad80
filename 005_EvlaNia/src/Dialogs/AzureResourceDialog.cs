/*
 * Edits one Azure resource definition (key, endpoint, name, API version, proxy, result delay, log
 * flag) and sends it to the server. Display copies an AzureResourceSettings into the controls, and
 * Save copies the controls back into any settings object. The dialog keeps a small amount of state
 * beside the controls: the resource type, the proxy, the stored key and the current name. Test,
 * Copy and OK each fill a fresh or copied settings object through Save, so nothing reaches
 * m_Settings until an upload succeeds. The Test button picks a connection check by resource type,
 * and each check reports failure by throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using ActivationShared;
using RaltaVik;
using RaltaVik.Extensions;
using RaltaVik.Database;
using EvlaNia.AzureLib;
using EvlaNia.Document;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Format.AzureAISummarize;
using EvlaNia.Text;
using EvlaNia.MetaServer;
using EvlaNia.DebugInfo;
using EvlaNia.Environment;
using System.ComponentModel;

namespace EvlaNia.Dialogs
{
    public partial class AzureResourceDialog : XtraForm
    {
        /// <summary>
        /// Name of the resource being edited; empty means the upload is treated as a new resource,
        /// which is the case for a new settings object or after a paste.
        /// </summary>
        string m_CurrentName = string.Empty;
        private readonly AppSettings m_AppSettings;
        readonly AzureResourceSettings m_Settings;
        private readonly ServerInfo m_ServerInfo;
        /// <summary>
        /// Resource type is held here rather than in a control, because the dialog offers no way to
        /// change it; Save writes it back unchanged.
        /// </summary>
        private AzureResourceSettings.AzureResourceType m_ResourceType;
        private LicenseProxySettings m_Proxy = new LicenseProxySettings();
        /// <summary>
        /// Key as last loaded by Display; lstKey_EditValueChanging compares edits against it and
        /// clears it once the user changes the key.
        /// </summary>
        string m_Key = string.Empty;


        public AzureResourceDialog(AppSettings appSettings, AzureResourceSettings settings, ServerInfo serverInfo)
        {
            InitializeComponent();

            Opacity = 0;

            Text = $"{settings.Label} - {settings.ResourceTypeName()} - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;

            // if content understanding, there is only one version so hide panel
            if (AzureResourceSettings.AzureResourceType.ContentUnderstanding == settings.ResourceType)
            {
                // Disabled also tells AzureResourceDialog_Load to shrink the form and tells
                // CheckSettings to skip the API version check.
                panelApi.Enabled = panelApi.Visible = false;
            }
            else
            {
                var apiVersions = lstApiVersion.Properties.Items;

                var temp = settings.ResourceType == AzureResourceSettings.AzureResourceType.DocumentIntelligence
                        ? AzureForm.DIApiVersions()
                        : AzureForm.DefaultIApiVersions();
                apiVersions.AddRange(temp);
            }

            Display(m_Settings);
            // The second key button (show password) starts visible only if Control and Shift are
            // both held while the dialog is built; otherwise it appears after the first key edit.
            lstKey.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
        }

        private void AzureResourceDialog_Load(object sender, EventArgs e)
        {
            if (!panelApi.Enabled)
            {
                // Removes one row of height: with the designer layout this is 41 - 15 = 26 pixels,
                // about the 25-pixel hidden API panel.
                Height -= lblEndpoint.Top - lblKey.Top;
            }
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
        }

        private void lstKey_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Any press on a key button unmasks the text, and the mouse-up handler below masks it
            // again, so the key shows only while the button is held.
            lstKey.Properties.PasswordChar = '\0';
        }

        private void lstKey_Properties_MouseUp(object sender, MouseEventArgs e)
        {
            lstKey.Properties.PasswordChar = '#';
        }

        private void lstKey_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Once the show button is visible the key counts as edited by the user, and this
            // handler does nothing more.
            if (!lstKey.Properties.Buttons[1].Visible)
            {
                // A one-step replacement of the loaded key is cleared. Example: loaded "abc123",
                // and typing at the end gives "abc1234", length 7, so the value becomes empty.
                // Selecting all and typing "x" gives length 1, and "x" is kept.
                if (!string.IsNullOrEmpty(m_Key) && (string)e.OldValue == m_Key && ((string)e.NewValue).Length != 1)
                {
                    // it's a paste to empty control, and the control locked to paste 
                    e.NewValue = string.Empty;
                }
                // When Display sets the text, the new value equals m_Key, so loading a key does
                // not reveal the button. Any real change reveals it, and clearing m_Key stops
                // later edits from being blanked.
                if (m_Key != (string)e.NewValue)
                {
                    // Allow additional character changes
                    lstKey.Properties.Buttons[1].Visible = true;
                    lstKey.Text = (string)e.NewValue;
                    m_Key = ""; // also account for making a single change from a paste = any difference will revoke
                }
            }
        }

        private void btnProxy_Click(object sender, EventArgs e)
        {
            // The proxy dialog edits m_Proxy, the same object Save later puts into the settings.
            using (var dlg = new LicenseProxySetupDialog(m_AppSettings, m_Proxy))
            {
                dlg.ShowDialog();
            }
        }

        private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs on mouse-up, after the click has toggled the box, so the warning shows only
            // when logging has just been turned on.
            if (chkLog.Checked)
            {
                XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void txtEndpoint_EditValueChanged(object sender, EventArgs e)
        {
            // Every endpoint edit regenerates the name, replacing whatever the user typed in the
            // name box.
            txtName.Text = AzureResourceSettings.DefaultName(txtEndpoint.Text);
        }

        private void btnAzurePortal_Click(object sender, EventArgs e)
        {
            Process.Start("https://portal.azure.com/");
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            var tempSettings = new AzureResourceSettings();
            // Fills a throwaway settings object so the test uses unsaved dialog values and leaves
            // m_Settings untouched.
            Save(tempSettings);                             // load current data

            try
            {
                switch (tempSettings.ResourceType)
                {
                    case AzureResourceSettings.AzureResourceType.ContentUnderstanding:
                        XtraMessageBox.Show(TestContentUnderstanding(tempSettings), Text);
                        break;
                    case AzureResourceSettings.AzureResourceType.DocumentIntelligence:
                        XtraMessageBox.Show(TestDocumentIntelligence(tempSettings), Text);
                        break;
                    case AzureResourceSettings.AzureResourceType.Vision:
                        XtraMessageBox.Show(TestVision(tempSettings), Text);
                        break;
                    case AzureResourceSettings.AzureResourceType.Language:
                        XtraMessageBox.Show(TestLanguage(tempSettings), Text);
                        break;
                    default:
                        XtraMessageBox.Show($"Unexpected resource type: {tempSettings.ResourceType}", Text);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The Test* methods throw on failure, so every failed check ends here with the
                // wrapped exception.
                RalritorMessageBox.Show(ex, Text);
            }
        }

        private string TestContentUnderstanding(AzureResourceSettings settings)
        {
            using (new WaitCursor(this))
            {
                // Azure Content Understanding API
                return AzureContentUnderstanding.TestConnection(settings.ServerEndpoint, settings.ServerKey, settings.Proxy);
            }
        }

        private string TestDocumentIntelligence(AzureResourceSettings settings)
        {
            // For endpoint E and version V the request goes to
            // E/documentintelligence/documentModels?api-version=V, so an endpoint with a trailing
            // slash yields a double slash.
            string apiUrl = $"{settings.ServerEndpoint}/documentintelligence/documentModels?api-version={settings.ApiVersion}";
            var licenseProxy = settings.Proxy;

            var request = (HttpWebRequest)WebRequest.Create(apiUrl);
            // Proxy type None sends directly. FromSettings builds a proxy from host:port that
            // bypasses local addresses and uses the stored credentials. Any other type uses the
            // system default proxy.
            request.Proxy = settings.Proxy.Type == ActivationAgent.ProxyType.None
                ? null
                : ActivationAgent.ProxyType.FromSettings != settings.Proxy.Type
                    ? WebRequest.DefaultWebProxy
                    : new WebProxy(new Uri($"{licenseProxy.Host}:{licenseProxy.Port}"), true, null, new NetworkCredential(licenseProxy.UserName, licenseProxy.Password));
            request.Method = "GET";
            request.Headers.Add("Ocp-Apim-Subscription-Key", settings.ServerKey);

            // Sets TLS 1.2 for the whole process, not just this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                using (var response = request.GetResponse())
                {
                    var code = ((HttpWebResponse)response).StatusCode;
                    // GetResponse throws a WebException for error statuses, so this failure text
                    // is reached only for non-error codes other than OK. Errors go to the catch
                    // below.
                    return HttpStatusCode.OK == code
                        ? "Connection successful!"
                        : $"Connection failed, error {code}. Please verify your Azure resource's key and endpoint.";
                }
            }
            catch (Exception ex)
            {
                // The inner exception keeps the real cause for RalritorMessageBox in
                // btnTest_Click.
                throw new Exception("Connection failed. Please verify your Azure resource's key and endpoint.", ex);
            }
        }

        private string TestVision(AzureResourceSettings settings)
        {
            var docTest = new WfDocument(DateTime.Now){WorkflowDefinition = new WorkflowDefinition()};
            // Each test gets its own folder under the module temp folder's Txt folder, named from
            // the document Id with millisecond digits and the invariant culture.
            var tempPath = System.IO.Path.Combine(System.IO.Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, $"MS_{m_AppSettings.ModuleLabel}"), "Txt"), 
                                                    docTest.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));
            try
            {
                Utilities.CreateDirectory(tempPath);
                // The sample PDF must already exist in the installed programs folder; if it is
                // missing, the copy throws and the test reports a connection failure.
                var pdfSample = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\Admin");
                var pdfTest = Path.Combine(tempPath, "Test.pdf");
                Utilities.CopyFile(Path.Combine(pdfSample, "Test.pdf"), pdfTest, false);
                docTest.SetDiskDocument(tempPath, "", Path.GetFileName(pdfTest), pdfTest);

                var rule = new ExtractRuleExtractAzure{ConvertToSearchable = false, BrowseFileName = pdfTest};
                using (new WaitCursor(this))
                using (var dbManager = new DbManager(m_AppSettings.ModuleLabel))
                {
                    // The extract runs against the sample PDF with the settings under test.
                    // Success is only that no exception comes back; the extracted text is not
                    // checked.
                    rule.Text(settings, dbManager.ModuleId, true, pdfTest, new DocumentDirectories(System.IO.Path.GetDirectoryName(pdfTest), tempPath), docTest, @"");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Connection failed. Please verify your Azure resource's key and endpoint.", ex);
            }
            finally
            {
                // Deletes the parent of tempPath, which is the whole Txt folder, on success and
                // failure alike.
                Utilities.DeleteDirectory(System.IO.Path.GetDirectoryName(tempPath));
            }
            return "Connection successful!";
        }

        private string TestLanguage(AzureResourceSettings settings)
        {
            var docTest = new WfDocument(DateTime.Now){ WorkflowDefinition = new WorkflowDefinition()};
            var tempPath = System.IO.Path.Combine(System.IO.Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, $"MS_{m_AppSettings.ModuleLabel}"), "Txt"), 
                                                docTest.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));
            try
            {
                Utilities.CreateDirectory(tempPath);
                var rule = new ExtractRuleFormatAzureAISummarize{ ServerSettings = new AzureSummarizeServerSettings(settings)};

                using (new WaitCursor(this))
                {
                    // The summarize rule's own example text is the input, so no file is needed for
                    // this test.
                    var input = new Block(rule.Example);
                    rule.Format(true, input, out _, new DocumentDirectories(tempPath, tempPath), docTest);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Connection failed. Please verify your Azure resource's key and endpoint.", ex);
            }
            finally
            {
                Utilities.DeleteDirectory(System.IO.Path.GetDirectoryName(tempPath));
            }
            return "Connection successful!";
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard currently holds something that reads back
            // as AzureResourceSettings.
            mnuPaste.Enabled = null != (ClipBoard.FromClipboard<AzureResourceSettings>());
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Starts from a deep copy so fields the dialog does not show, such as ResourceId,
            // travel with the copied settings while m_Settings stays unchanged.
            var tempSettings = m_Settings.DeepCopy();
            try
            {
                Save(tempSettings);
                ClipBoard.ToClipboard((MiroNor.ISerializable)tempSettings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Display overwrites m_ResourceType with the pasted type, so the dialog's own type is
            // kept here and restored after Display.
            var resourceType = m_ResourceType;
            AzureResourceSettings settings = ClipBoard.FromClipboard<AzureResourceSettings>();
            if (settings != null)
            {
                Display(settings);
                m_ResourceType = resourceType;      // this field cannot be changed from dialog and saved to settings. This info is only visible on the right settings menu images
                // An empty name makes the OK upload send the pasted settings as a new resource.
                m_CurrentName = string.Empty;       // copy a setting
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.dorrenia.com/metaserver/help/server/#08");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open if any step below throws; only full success sets OK.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();

                // A fresh object carrying only the existing ResourceId plus the dialog values is
                // uploaded. m_Settings is filled only after the upload succeeds, so a failed
                // upload leaves it unchanged.
                var settings = new AzureResourceSettings(){ResourceId = m_Settings.ResourceId};
                Save(settings);
                UploadResource(settings);
                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
                return;
            }
        }

        private void CheckSettings()
        {
            // Each check moves focus to the offending control before throwing, and btnOK_Click
            // shows the message.
            if (string.IsNullOrEmpty(lstKey.Text))
            {
                lstKey.Focus();
                throw new Exception("Please provide a key.");
            }
            if (string.IsNullOrEmpty(txtEndpoint.Text))
            {
                txtEndpoint.Focus();
                throw new Exception("Please provide an endpoint.");
            }
            if (string.IsNullOrEmpty(txtName.Text))
            {
                txtName.Focus();
                throw new Exception("Please provide a name.");
            }
            // An API version is required only when the API panel is shown, that is, for resource
            // types other than Content Understanding.
            if (panelApi.Visible && string.IsNullOrEmpty(lstApiVersion.Text))
            {
                lstApiVersion.Focus();
                throw new Exception("Please select an api version.");
            }
        }

        private void Display(AzureResourceSettings settings)
        {
            m_ResourceType = settings.ResourceType;
            // m_Key must be set before lstKey.Text so that the change handler sees the loaded
            // value as unchanged.
            m_Key = settings.ServerKey;

            lstKey.Text = settings.ServerKey;
            // Setting the endpoint fires txtEndpoint_EditValueChanged and fills a default name.
            // The next line replaces it only when the settings carry a name, leaving m_CurrentName
            // empty for unnamed resources.
            txtEndpoint.Text = settings.ServerEndpoint;
            
            m_Proxy = settings.Proxy;
            if (!string.IsNullOrEmpty(settings.Name)) m_CurrentName = txtName.Text = settings.Name;
            ExtractAzureFormSetupDialog.SelectApiVersion(lstApiVersion, settings.ApiVersion);
            
            // The spin box accepts 1 to 100, so a stored value outside that range cannot be shown
            // as is.
            txtGetResultDelay.Value = settings.GetResultDelaySeconds;

            chkLog.Checked = settings.Log;
        }

        private void Save(AzureResourceSettings settings)
        {
            settings.ResourceType = m_ResourceType;
            settings.ServerKey = lstKey.Text.Trim();
            settings.ServerEndpoint = txtEndpoint.Text.Trim();
            
            settings.Proxy = m_Proxy;
            settings.Name = txtName.Text.Trim();
            // With no matching item selected, for example when the panel is hidden, the API
            // version is saved as empty.
            settings.ApiVersion = (lstApiVersion.SelectedItem as AzureFormApiVersion)?.AzureName ?? string.Empty;
            
            // The decimal spin value is truncated to whole seconds; the mask already limits input
            // to whole numbers.
            settings.GetResultDelaySeconds = (int)txtGetResultDelay.Value;
            
            settings.Log = chkLog.Checked;

        }

        private void UploadResource(AzureResourceSettings settings)
        {
            string filePath = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), "AzureResource.ZALSANORResource");

            try
            {
                // True for a never-named resource or a pasted one, so the server is told to add
                // rather than update.
                var isNewResource = string.IsNullOrEmpty(m_CurrentName);
                MiroNor.TextSerializer.ToFile(settings, filePath);
                Server.UploadAzureResource(m_ServerInfo.Url, isNewResource, filePath);
            }

            finally
            {
                // The temporary file is removed whether or not the upload throws; the exception
                // itself still reaches btnOK_Click.
                Utilities.DeleteFile(filePath);
            }
        }
    }
}
