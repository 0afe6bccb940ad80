/*
 * Edits the ClassifyLookup object handed in by the caller, choosing between a lookup in an Azure
 * classification model (mode 0) and a lookup in a MetaServer database (any other mode). The
 * constructor fills the resource and database lists and then copies the settings into the
 * controls. OK runs CheckSettings and then Save, so the caller's object changes only after
 * validation passes. The model list loads lazily: the first popup request is cancelled and a timer
 * tick queries the models from the selected Azure resource, fills the list and opens the popup
 * itself, with m_RefreshRequired keeping that reopen from starting another query.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.Azure;
using RaltaVik.Database.MetaServer;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Validate;
using EvlaNia.AzureLib;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;

namespace EvlaNia.Dialogs
{
    public partial class DocumentTypeLookupDialog : DevExpress.XtraEditors.XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly ServerInfo m_ServerInfo;
        private readonly ClassifyLookup m_Settings;

        public DocumentTypeLookupDialog(AppSettings appSettings, ServerInfo serverInfo, ClassifyLookup settings)
        {
            InitializeComponent();
            Opacity = 0;

            m_AppSettings = appSettings;
            m_ServerInfo = serverInfo;
            m_Settings = settings;

            // Both lists are filled before Display runs, so selecting by resource id and database
            // name can find matching entries.
            ExtractAzureFormSetupDialog.ListResources(m_ServerInfo.Url, lstResource, AzureResourceSettings.AzureResourceType.DocumentIntelligence);
            string[] databases = new MetaServerDb().GetDatabaseNames(m_ServerInfo.Url, true);
            lstSourceDatabase.Properties.Items.AddRange(databases);
            Display(m_Settings);
        }

        private void Display(ClassifyLookup settings)
        {
            // Setting the mode index raises lstMode_SelectedIndexChanged whenever the index
            // actually changes, which enables the matching panel.
            lstMode.SelectedIndex = settings.Mode;
            lstResource.SelectTypeId(settings.ServerSettings.AzureResource);
            ExtractAzureFormSetupDialog.SelectModel(lstModel, settings.ServerSettings.ReadModel);
            lstSourceDatabase.Text = settings.DbName;
        }

        private void Save(ClassifyLookup settings)
        {
            settings.Mode = lstMode.SelectedIndex;
            // With no resource selected, Guid.Empty is stored.
            settings.ServerSettings.AzureResource = ((AzureResource)lstResource.SelectedItem)?.Id ?? Guid.Empty;
            settings.ServerSettings.ReadModel = ModelName();
            settings.DbName = lstSourceDatabase.Text.Trim();
        }

        /// <summary>
        /// The AzureName of a selected AzureFormModel is used when there is one. Otherwise, when
        /// nothing is selected or the item is of another type, the displayed text is converted
        /// through ClassifierModelsList.ToAzureName.
        /// </summary>
        private string ModelName()
        {
            if (lstModel.SelectedItem != null)
            {
                if (lstModel.SelectedItem is AzureFormModel azFModel)
                {
                return azFModel.AzureName;
                }
            }
            return EvlaNia.Actions.Extract.Extract.AzureForm.Classifier.ClassifierModelsList.ToAzureName(lstModel.Text);
        }

        private void DocumentTypeLookupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resetting to None keeps the dialog open if validation or saving throws. OK is set
            // only after Save completes.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Mode 0 requires a resource and a model name, and any other mode requires a database
        /// name. Each failure focuses the offending control and throws, and btnOK_Click shows the
        /// exception message.
        /// </summary>
        private void CheckSettings()
        {
            if (lstMode.SelectedIndex == 0)
            {
                Guid resourceProjectId = ((AzureResource) lstResource.SelectedItem)?.Id ?? Guid.Empty;
                if (Guid.Empty == resourceProjectId)
                {
                    lstResource.Focus();
                    throw new Exception(AzureResourceSettings.MessagePleaseSelectAzureResource);
                }

                if (string.IsNullOrEmpty(ModelName()))
                {
                    lstModel.Focus();
                    throw new Exception("This field is required.");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(lstSourceDatabase.Text))
                {
                    lstSourceDatabase.Focus();
                    throw new Exception("Please select the source database name.");
                }
            }
        }

        private void lstMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelAzure.Enabled = lstMode.SelectedIndex == 0;
            panelMetaServerDb.Enabled = lstMode.SelectedIndex != 0;
        }

        private void lstResource_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 0 is the combo arrow and index 1 is the ellipsis button, which opens the
            // resource setup for the currently selected id.
            if (1 == e.Button.Index)
            {
                ExtractAzureFormSetupDialog.AzureResourceSetup(m_AppSettings, m_ServerInfo, lstResource, AzureResourceSettings.AzureResourceType.DocumentIntelligence, ((AzureResource) lstResource.SelectedItem)?.Id ?? Guid.Empty);
            }
        }

        private void lstResource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The read-only endpoint box is recomputed on every resource change.
            txtEndpoint.Text = ExtractAzureFormSetupDialog.EndPoint(m_AppSettings, m_ServerInfo, lstResource);
        }

        /// <summary>
        /// True means the next popup request must query the models again before showing the list.
        /// </summary>
        private bool m_RefreshRequired = true;
        
        /// <summary>
        /// On the first open the flag is true, so the popup is cancelled and the 10 ms timer
        /// starts. The tick sets the flag to false and calls ShowPopup, which re-enters here. That
        /// second request is allowed and resets the flag to true, so the next open queries again.
        /// </summary>
        private void lstModel_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (m_RefreshRequired)
            {
                e.Cancel = true; //We cancel the standard popup and do it in timerOpenModelPopup_Tick cause it can take a while (like 3 seconds) to query for the models, which already causes the combobox list to popup just after the list has been refreshed.
                timerOpenModelPopup.Start();
            }
            else
            {
                m_RefreshRequired = true;
            }
        }

        private void timerOpenModelPopup_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so each popup request causes only one query.
            timerOpenModelPopup.Stop();
            IDbConnector connector = null;
            try
            {
                Guid azureResourceId = ((AzureResource) lstResource.SelectedItem)?.Id ?? Guid.Empty;
                if (Guid.Empty == azureResourceId)
                {
                    // Throwing before the list is cleared leaves the previous model items in place
                    // and shows the message.
                    throw new Exception(AzureResourceSettings.MessagePleaseSelectAzureResource);
                }
                string propertiesModel = ModelName();
                AzureResourceSettings azureResource = AzureResourceSettings.ResourceSettings(azureResourceId);
                // The current model name goes to Connect along with the resource's endpoint, key,
                // proxy and API version.
                connector = new AzureDb().Connect(Log.DirectoryName(azureResource.Log, m_AppSettings.ModuleLabel), azureResource.ServerEndpoint, azureResource.Proxy, azureResource.ApiVersion, string.Empty, azureResource.ServerKey, propertiesModel, azureResource.GetResultDelaySeconds);

                //Retrieve custom models
                lstModel.Properties.Items.Clear();
                using (new WaitCursor(this))
                {
                    lstModel.Properties.Items.AddRange(((AzureConnector) connector).GetModels(true));
                    m_RefreshRequired = false; //Do this after lstModel.Properties.Items.AddRange, cause it triggers lstModel_QueryPopUp
                    lstModel.ShowPopup();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
            finally
            {
                // The connector is disconnected whether loading succeeds or fails. It stays null
                // if the exception came before Connect.
                connector?.Disconnect();
            }
        }
    }
}
