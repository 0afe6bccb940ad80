/*
 * Edits the settings of one Azure AI Document Intelligence text-extraction step in a modal dialog.
 * The constructor fills the resource, model and page lists from the server and the field set, then
 * Display copies the passed-in form and settings objects into the controls. While the dialog is
 * open, edits live in the controls plus two working objects, m_ApplyCondition and m_DropOut, which
 * sub-dialogs change directly. OK runs CheckSettings and then Save, which writes everything back
 * into the same objects the caller supplied. Copy and Paste reuse the same Save/Display pair
 * against a rule object passed through the clipboard. The internal static helpers (resource
 * listing, resource setup, endpoint lookup) take the list and server info as parameters so other
 * dialogs can call them.
 */
namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using RaltaVik;
    using RaltaVik.Extensions;

    using MiroNor;

    using EvlaNia.Actions.Extract.Extract.Azure;
    using EvlaNia.Actions.Extract.Extract.AzureForm.Classifier;
    using EvlaNia.AzureLib;
    using EvlaNia.Dialogs;
    using EvlaNia.MetaServer;

    /// <summary>
    /// Holds the caller's m_AzureForm and m_AzureFormSettings by reference, so a successful OK
    /// changes the caller's objects in place; Cancel leaves them as they were, because only Save
    /// writes to them.
    /// </summary>
    public class ExtractAzureFormSetupDialog : XtraForm
    {
        /// <summary>The application settings.</summary>
        private readonly AppSettings m_AppSettings;

        /// <summary>Information about the server.</summary>
        private readonly ServerInfo m_ServerInfo;

        /// <summary>The dialog start date and time.</summary>
        private readonly DateTime m_SetupStart;

        /// <summary>The workflow identity.</summary>
        private readonly Guid m_WorkflowId;

        /// <summary>A list of passwords.</summary>
        private readonly string[] m_Passwords;

        /// <summary>Fit types</summary>
        private readonly int m_FitTypes;

        /// <summary>The page size.</summary>
        private readonly string m_PageSize;

        /// <summary>The Jpeg quality.</summary>
        private readonly int m_JpegQuality;

        /// <summary>The available fields.</summary>
        private readonly Field[] m_Fields;

        /// <summary>True for extract, false for search.</summary>
        private readonly bool m_Extract;

        /// <summary>Gets or sets the Azure AI Document Intelligence form.</summary>
        public ExtractAzureForm m_AzureForm;

        /// <summary>Gets or sets the Azure AI Document Intelligence form settings.</summary>
        public ExtractAzureFormSetupSettings m_AzureFormSettings;

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Model picker whose items are AzureFormModel objects from the server; its text can also
        /// hold a display name that matches no item (see SelectModel and ModelName).
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstModel;
        private DevExpress.XtraEditors.LabelControl lblModel;
        private DevExpress.XtraEditors.PictureEdit tipEndPoint;
        private DevExpress.XtraEditors.LabelControl lblEndpoint;
        /// <summary>
        /// Read-only, filled from the server each time the resource selection changes.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtEndpoint;
        private DevExpress.XtraEditors.LabelControl lblPages;
        private DevExpress.XtraEditors.PictureEdit tipPages;
        private DevExpress.XtraEditors.SimpleButton btnColorDropoutSetup;
        private DevExpress.XtraEditors.CheckEdit chkColorDropout;
        private DevExpress.XtraEditors.LabelControl lblProcessing;
        private DevExpress.XtraEditors.PictureEdit tipConvertToSearchable;
        private DevExpress.XtraEditors.CheckEdit chkConvertToSearchable;
        private DevExpress.XtraEditors.PictureEdit tipConvertToSearchableExtract;
        private DevExpress.XtraEditors.CheckEdit chkAutoRotate;
        private DevExpress.XtraEditors.CheckEdit chkDeskew;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.CheckEdit chkOverwrite;
        private DevExpress.XtraEditors.CheckEdit chkClearIfBlank;
        private DevExpress.XtraEditors.PictureEdit tipOverwrite;
        private DevExpress.XtraEditors.PictureEdit tipClear;
        private DevExpress.XtraEditors.PictureEdit tipTabs;
        private DevExpress.XtraEditors.SpinEdit txtConfidence;
        private DevExpress.XtraEditors.LabelControl lblConfidence;
        private DevExpress.XtraEditors.PictureEdit tipConfidence;
        private DevExpress.XtraEditors.LabelControl lblTabs;
        private DevExpress.XtraEditors.ComboBoxEdit lstTabs;
        private DevExpress.XtraEditors.ComboBoxEdit lstCondition;
        private DevExpress.XtraEditors.PictureEdit tipCondition;
        private DevExpress.XtraEditors.LabelControl lblCondition;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraEditors.PictureEdit tipSearchableBarcodes;
        private DevExpress.XtraEditors.CheckEdit chkSearchableBarcodes;
        /// <summary>
        /// Accepts either a typed page list or a field label picked from the drop-down, which ToTag
        /// turns into a "{ Field, label }" reference.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstPages;
        private DevExpress.XtraEditors.TextEdit txtTestPages;
        private DevExpress.XtraEditors.LabelControl lblTestPages;
        /// <summary>
        /// Ticks every 10 ms but is started only from lstModel_QueryPopUp and stops itself on the
        /// first tick, so it serves as a one-shot deferral.
        /// </summary>
        private System.Windows.Forms.Timer timerOpenModelPopup;
        private DevExpress.XtraEditors.LabelControl lblResource;
        private DevExpress.XtraEditors.ComboBoxEdit lstResource;
        private DevExpress.XtraEditors.PictureEdit tipResource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PictureEdit tipTabLength;
        private DevExpress.XtraEditors.LabelControl lblTextPdf;
        private DevExpress.XtraEditors.LabelControl lblSearchablePdf;
        private DevExpress.XtraEditors.PictureEdit tipSpaceLength;
        private DevExpress.XtraEditors.CheckEdit chkSearchablePdf;
        private DevExpress.XtraEditors.CheckEdit chkTextPdf;
        private DevExpress.XtraEditors.LabelControl lblSpaceLength;
        private DevExpress.XtraEditors.SpinEdit txtTabLength;
        private DevExpress.XtraEditors.LabelControl lblTabLength;
        private DevExpress.XtraEditors.SpinEdit txtTextSpaceLength;
        private DevExpress.XtraEditors.PictureEdit tipTextPdf;
        private DevExpress.XtraEditors.PictureEdit tipSearchablePdf;
        private DevExpress.XtraEditors.PictureEdit tipTextSpaceLength;
        /// <summary>
        /// Space and tab length settings, enabled only for the Read model and only when at least
        /// one of the two PDF checkboxes is cleared.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl panelSpaces;

        /// <summary>Selects the API version in the list.</summary>
        public static void SelectApiVersion(ComboBoxEdit list, string apiVersionName)
        {
            // Matches on the Azure name, not the display text, so the stored setting value finds
            // its item.
            foreach (AzureFormApiVersion item in list.Properties.Items)
            {
                if (apiVersionName == item.AzureName)
                {
                    list.SelectedItem = item;
                    return;
                }
            }

            // An unknown name leaves nothing selected rather than keeping a stale selection.
            list.SelectedItem = null;
        }

        /// <summary>Selects the model in the list.</summary>
        public static void SelectModel(ComboBoxEdit list, string modelName)
        {
            // Iterates the list's current items, so ListModels must have filled the list first or
            // nothing can match.
            foreach (AzureFormModel item in list.Properties.Items)
            {
                if (modelName == item.AzureName)
                {
                    list.SelectedItem = item;
                    return;
                }
            }

            // No item matched: the name may still be a marked classifier or custom extractor id
            // whose model is not in the list, so its display text is shown instead of a selection.
            var model = string.Empty;
            if (string.IsNullOrEmpty(modelName))
            {
                model = string.Empty;
            }
            else if (ClassifierModelsList.IsMarkedClassifierId(modelName))
            {
                model = ClassifierModelsList.ClassifierDisplayName(modelName);
            }
            else if (ExtractorModelsList.IsMarkedCustomExtractor(modelName))
            {
                model = ExtractorModelsList.ExtractorDisplayName(modelName);
            }

            // Any other unmatched name ends up as empty text, so that model is dropped when
            // ModelName reads the control back.
            list.Text = model;
        }

        /// <summary>The current page index.</summary>
        private int m_PageIndex = -1;

        /// <summary>Gets or sets the apply condition settings.</summary>
        public ApplyConditionSettings m_ApplyCondition = new ApplyConditionSettings();

        /// <summary>Gets or sets the dropout settings.</summary>
        public ExtractRuleAzureDropoutSettings m_DropOut = new ExtractRuleAzureDropoutSettings();

        /// <summary>True if the list should be updated.</summary>
        private bool m_RefreshRequired = true;

        /// <summary>Initializes a new instance of the <see cref="ExtractAzureFormSetupDialog"/> class.</summary>
        /// <param name="appSettings">The application settings.</param>
        /// <param name="azureForm">The Azure AI Document Intelligence form.</param>
        /// <param name="azureFormSettings">The Azure AI Document Intelligence form settings.</param>
        /// <param name="serverInfo">Information about the server.</param>
        /// <param name="workflowId">Workflow identity.</param>
        /// <param name="passwords">A list of passwords.</param>
        /// <param name="fitTypes">Fit types</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="jpegQuality">The Jpeg quality.</param>
        /// <param name="fields">The available fields.</param>
        /// <param name="extract">True when the module is used for extraction, false for search.</param>
        public ExtractAzureFormSetupDialog(AppSettings appSettings, ExtractAzureForm azureForm, ExtractAzureFormSetupSettings azureFormSettings, ServerInfo serverInfo, Guid workflowId, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, bool extract)
        {
            this.InitializeComponent();
            this.Opacity = 0.0d;

            m_AppSettings = appSettings;
            m_AzureForm = azureForm;
            m_AzureFormSettings = azureFormSettings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_WorkflowId = workflowId;
            m_Passwords = passwords;
            m_FitTypes = fitTypes;
            m_PageSize = pageSize;
            m_JpegQuality = jpegQuality;
            m_Fields = fields;
            m_Extract = extract;

            // Resources and models are loaded before Display so that its SelectTypeId and
            // SelectModel calls have items to match.
            ListResources(m_ServerInfo.Url, this.lstResource, AzureResourceSettings.AzureResourceType.DocumentIntelligence);
            // Uses the stored resource id; the model list is refreshed again from the current
            // resource each time its popup opens.
            ListModels(m_AzureFormSettings.ServerSettings.AzureResource);

            // Field labels become the page list's drop-down items; picking one triggers ToTag.
            var list = fields.Select(field => field.FieldLabel).ToArray();
            foreach (var item in new[] { this.lstPages })
            {
                item.Properties.Items.AddRange(list);
            }

            // Must run last, after every list has its items.
            Display(m_AzureForm, m_AzureFormSettings);
        }

        /// <summary>Lists the Azure AI Document Intelligence resources.</summary>
        /// <param name="serverUrl">The server URL.</param>
        /// <param name="list">The list to display the resources.</param>
        /// <param name="resourceType">Azure resource type.</param>
        internal static void ListResources(string serverUrl, ComboBoxEdit list, AzureResourceSettings.AzureResourceType resourceType)
        {
            // The list is cleared before the server call, so a failing call leaves it holding only
            // the resources added before the exception, possibly none.
            try
            {
                list.Properties.Items.Clear();
                foreach (var azureResource in Server.ListAzureResources(serverUrl))
                {
                    // Keeps only resources of the requested type; for example, only
                    // DocumentIntelligence entries when called from this dialog.
                    if (resourceType == azureResource.ResourceType)
                    {
                        list.Properties.Items.Add(azureResource);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "List Azure Resources");
            }
        }

        /// <summary>Lists the models.</summary>
        /// <param name="azureResource">The target Azure resource.</param>
        private void ListModels(Guid azureResource)
        {
            // An error after Clear leaves the model list empty; the message is shown and the
            // dialog stays usable.
            try
            {
                this.lstModel.Properties.Items.Clear();
                // With no resource selected there is nothing to query, so the list stays empty.
                if (Guid.Empty != azureResource)
                {
                    var models = Server.ListAzureFormModels(m_ServerInfo.Url, azureResource);
                    // Prebuilt models come first, in server order, followed by classifier and
                    // custom extractor models sorted by display name.
                    this.lstModel.Properties.Items.AddRange(models.Where(model => !ExtractorModelsList.IsExtractorDisplayName(model.DisplayName) && !ClassifierModelsList.IsClassifierDisplayName(model.DisplayName)).ToList());
                    this.lstModel.Properties.Items.AddRange(models.Where(model => ExtractorModelsList.IsExtractorDisplayName(model.DisplayName) || ClassifierModelsList.IsClassifierDisplayName(model.DisplayName)).OrderBy(model => model.DisplayName).ToList());
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>Event handler. Called by lstModel for query popup events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Cancel event information.</param>
        private void lstModel_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The first open is cancelled so the list can be reloaded outside the popup event; the
            // timer reopens it shortly after.
            if (m_RefreshRequired)
            {
                e.Cancel = true;
                this.timerOpenModelPopup.Start();
            }
            else
            {
                // This is the reopened popup from the timer; the flag is reset so the next open
                // triggers a fresh reload again.
                m_RefreshRequired = true;
            }
        }

        /// <summary>Event handler. Called by timerOpenModelPopup for tick events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void timerOpenModelPopup_Tick(object sender, EventArgs e)
        {
            // Stops first so the timer acts only once per cancelled popup.
            this.timerOpenModelPopup.Stop();
            using (new WaitCursor(this))
            {
                var serverSettings = new AzureFormConnectSettings();
                // Reads the current resource and model from the controls before ListModels clears
                // the list and loses the selection.
                Save(serverSettings);
                ListModels(serverSettings.AzureResource);
                // Restores the previous model selection, or its display text, in the reloaded
                // list.
                SelectModel(this.lstModel, serverSettings.ReadModel);
            }

            // Must be cleared before ShowPopup, because ShowPopup raises QueryPopUp again and
            // would otherwise cancel and loop.
            m_RefreshRequired = false;
            this.lstModel.ShowPopup();
        }

        /// <summary>Event handler. Called by ExtractAzureFormSetupDialog for load events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void ExtractAzureFormSetupDialog_Load(object sender, EventArgs e)
        {
            // Restores the stored window placement and lets the user change only the width, with
            // 800 passed as the width limit.
            this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthOnly, 800);
        }

        /// <summary>Event handler. Called by btnOK for click events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open unless validation and saving both succeed.
            this.DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_AzureForm, m_AzureFormSettings);

                // Reached only when neither CheckSettings nor Save threw, so the dialog closes
                // with OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any validation or save failure is shown as its message and the dialog stays open
                // for correction.
                XtraMessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>Check the settings.</summary>
        private void CheckSettings()
        {
            // A page list starting with "{ Field," is a field reference resolved at run time, so
            // only literal page lists are checked by NumberList.Validate.
            var pageList = this.lstPages.Text.Trim();
            if (!pageList.StartsWith("{ Field,"))
            {
                // Focus is moved before validating, so a thrown error leaves the cursor on the
                // control that caused it.
                this.lstPages.Focus();
                NumberList.Validate(pageList);
            }

            // A selected resource is required; with none selected, the id falls back to Guid.Empty
            // and this check fails.
            var azureResource = (this.lstResource.SelectedItem as AzureResource)?.Id ?? Guid.Empty;
            if (Guid.Empty == azureResource)
            {
                this.lstResource.Focus();
                throw new Exception(AzureResourceSettings.MessagePleaseSelectAzureResource);
            }
        }

        /// <summary>Event handler. Called by popupMenuSettings for before popup events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Cancel event information.</param>
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard currently holds a rule of this exact type.
            this.mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExtractRuleExtractAzureForm>();
        }

        /// <summary>Event handler. Called by mnuCopy for item click events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Item click event information.</param>
        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A fresh rule receives the dialog's current state through the same Save used by OK,
            // so copying never touches m_AzureForm.
            var rule = new ExtractRuleExtractAzureForm();
            try
            {
                Save(rule.ExtractAzureForm, rule.ExtractAzureFormSetupSettings);
                ClipBoard.ToClipboard(rule);
            }
            catch
            {
                // Any failure, whether while saving or while writing the clipboard, produces the
                // same generic message.
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        /// <summary>Event handler. Called by mnuPaste for item click events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Item click event information.</param>
        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Returns null when the clipboard has no matching rule; in that case nothing changes.
            ExtractRuleExtractAzureForm rule = ClipBoard.FromClipboard<ExtractRuleExtractAzureForm>();
            if (null != rule)
            {
                // Replaces every control value and both working objects; the caller's settings
                // change only if OK is pressed afterwards.
                Display(rule.ExtractAzureForm, rule.ExtractAzureFormSetupSettings);
            }
        }

        /// <summary>Event handler. Called by lstCondition for selected index changed events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Always", which has nothing to configure, so the ellipsis button (button
            // 1) is disabled for it.
            this.lstCondition.Properties.Buttons[1].Enabled = this.lstCondition.SelectedIndex != 0;
        }

        /// <summary>Event handler. Called by lstCondition for button click events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Button pressed event information.</param>
        private void lstCondition_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 is the drop-down arrow; only the ellipsis opens the condition editor.
            if (1 == e.Button.Index)
            {
                // Every selectable entry except "Always" starts with "If field value ", so
                // stripping that prefix turns "If field value is equal to" into "is equal to". The
                // editor changes m_ApplyCondition in place.
                using (var dlg = new ApplyConditionSetupDialog(m_AppSettings, m_ApplyCondition, this.lstCondition.Text.Substring("If field value ".Length), m_ServerInfo, m_SetupStart, m_Fields))
                {
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>Event handler. Called by lstModel for selected index changed events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void lstModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the model whose text is "Read" supports the PDF text options; any other model,
            // or no selection, disables them.
            var isReadModel = (null != this.lstModel.SelectedItem) && ("Read"
                 == this.lstModel.SelectedItem.ToString());

            foreach (var control in new Control[] { this.lblTextPdf, this.tipTextPdf, this.chkTextPdf, this.lblSearchablePdf, this.tipSearchablePdf, this.chkSearchablePdf })
            {
                control.Enabled = isReadModel;
            }

            if (isReadModel)
            {
                // Example: with both "Text based PDF" and "Searchable PDF" checked the panel is
                // disabled; clearing either one enables it.
                this.panelSpaces.Enabled = !this.chkTextPdf.Checked || !this.chkSearchablePdf.Checked;
            }
            else
            {
                this.panelSpaces.Enabled = false;
            }
        }

        /// <summary>Event handler. Called by chkColorDropout for checked changed events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void chkColorDropout_CheckedChanged(object sender, EventArgs e)
        {
            // The Setup button is available only while color dropout is on.
            this.btnColorDropoutSetup.Enabled = this.chkColorDropout.Checked;
        }

        /// <summary>Event handler. Called by btnColorDropoutSetup for click events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void btnColorDropoutSetup_Click(object sender, EventArgs e)
        {
            // Passes the working m_DropOut, which the sub-dialog edits directly, along with
            // m_PageIndex, which this class leaves at -1.
            using (var dlg = new ExtractRuleAzureDropoutSetupDialog(m_AppSettings, m_DropOut, m_ServerInfo, m_WorkflowId, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality, m_Fields, m_Extract, m_PageIndex))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>Event handler. Called by btnHelp for click events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page through the shell, which hands the address to the default
            // browser.
            Process.Start("https://www.dorrenia.com/metaserver/help/extract/120-150");
        }

        /// <summary>Event handler. Called by chkConvertToSearchable for checked changed events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void chkConvertToSearchable_CheckedChanged(object sender, EventArgs e)
        {
            // Searchable barcodes only applies when the output is converted to searchable PDF; its
            // checked state is still saved either way.
            this.chkSearchableBarcodes.Enabled = chkConvertToSearchable.Checked;
        }

        /// <summary>Event handler. Called by lstPages for selected index changed events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void lstPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs when a field label is picked from the drop-down.
            ToTag(sender);
        }

        /// <summary>To tag.</summary>
        /// <param name="sender">The sender.</param>
        private static void ToTag(object sender)
        {
            // Example: picking "Invoice" produces "{ Field, Invoice }".
            var value = "{ Field, " + (string)((ComboBoxEdit)sender).SelectedItem + " }";
            // Skips wrapping a value that is already a field reference, so a selected item that
            // already reads "{ Field, ..." is not wrapped twice.
            if (!value.StartsWith("{ Field, { Field, "))
            {
                ((ComboBoxEdit)sender).Text = value;
            }
        }

        /// <summary>Event handler. Called by lstPages for edit value changed events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void lstPages_EditValueChanged(object sender, EventArgs e)
        {
            // Test pages apply only when the page list is a field reference; a literal list such
            // as "1-3" disables the box.
            this.txtTestPages.Enabled = this.lstPages.Text.StartsWith("{");
        }

        /// <summary>
        /// Event handler. Called by lstResource for button click events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Button pressed event information.</param>
        private void lstResource_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 1 is the ellipsis; button 0 only opens the drop-down.
            if (1 == e.Button.Index)
            {
                // Passes the selected resource id, or Guid.Empty when nothing is selected, so the
                // resources dialog opens on the current entry.
                AzureResourceSetup(m_AppSettings, m_ServerInfo, this.lstResource, AzureResourceSettings.AzureResourceType.DocumentIntelligence, (this.lstResource.SelectedItem as AzureResource)?.Id ?? Guid.Empty);
            }
        }

        /// <summary>Lists the Azure resources.</summary>
        /// <param name="appSettings">The application settings.</param>
        /// <param name="serverInfo">Information about the server.</param>
        /// <param name="list">The list.</param>
        /// <param name="resourceType">Azure resource type.</param>
        /// <param name="resourceId">Target Azure resource.</param>
        internal static void AzureResourceSetup(AppSettings appSettings, ServerInfo serverInfo, ComboBoxEdit list, AzureResourceSettings.AzureResourceType resourceType, Guid resourceId)
        {
            // The list is reloaded whatever the dialog result is, because resources may have been
            // added, edited or removed inside it.
            using (var dlg = new AzureResourcesDialog(appSettings, serverInfo, resourceId))
            {
                dlg.ShowDialog();

                // The incoming resourceId is overwritten with the current selection, captured
                // before ListResources clears the list.
                resourceId = (list.SelectedItem as AzureResource)?.Id ?? Guid.Empty;
                ListResources(serverInfo.Url, list, resourceType);
                // Reselects by id after the reload; a resource deleted in the dialog leaves no
                // match.
                list.SelectTypeId(resourceId);
            }
        }

        /// <summary>Event handler. Called by lstResource for selected index changed events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void lstResource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including the one made by Display, so the endpoint
            // box follows the chosen resource.
            this.txtEndpoint.Text = EndPoint(m_AppSettings, m_ServerInfo, this.lstResource);
        }

        /// <summary>Gets the endpoint.</summary>
        /// <param name="appSettings">The application settings.</param>
        /// <param name="serverInfo">Information about the server.</param>
        /// <param name="list">The list of resources.</param>
        /// <returns>The endpoint.</returns>
        internal static string EndPoint(AppSettings appSettings, ServerInfo serverInfo, ComboBoxEdit list)
        {
            // Returns an empty string when no resource is selected.
            var azureResource = list.SelectedItem as AzureResource;
            if (null != azureResource)
            {
                try
                {
                    // Downloads the resource settings from the server on each call; the module
                    // label is passed along with the resource id.
                    var serverSettings = AzureResourceSettings.DownloadAzureResource(serverInfo.Url, azureResource.Id, appSettings.ModuleLabel);
                    return serverSettings.ServerEndpoint;
                }
                catch
                {
                }
            }

            // Also reached when the download throws, because that exception is swallowed.
            return string.Empty;
        }

        /// <summary>Event handler. Called by chkTextPdf for checked changed events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void chkTextPdf_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the same rule as the Read branch of lstModel_SelectedIndexChanged.
            this.panelSpaces.Enabled = !this.chkTextPdf.Checked || !this.chkSearchablePdf.Checked;
        }

        /// <summary>Event handler. Called by chkSearchablePdf for checked changed events.</summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void chkSearchablePdf_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors chkTextPdf_CheckedChanged so that either checkbox updates the panel.
            this.panelSpaces.Enabled = !this.chkTextPdf.Checked || !this.chkSearchablePdf.Checked;
        }

        /// <summary>
        /// Display the specified parameters.
        /// </summary>
        /// <param name="azureForm">The Azure AI Document Intelligence form.</param>
        /// <param name="azureFormSettings">The Azure AI Document Intelligence form settings.</param>
        private void Display(ExtractAzureForm azureForm, ExtractAzureFormSetupSettings azureFormSettings)
        {
            // Control values are set in this order so that the change handlers they fire (endpoint
            // lookup, model-dependent enabling) see the values they depend on.
            var serverSettings = azureFormSettings.ServerSettings;

            // Selecting the resource also fires lstResource_SelectedIndexChanged, which fills the
            // endpoint box.
            this.lstResource.SelectTypeId(serverSettings.AzureResource);
            SelectModel(this.lstModel, serverSettings.ReadModel);

            // The dialog works on a DeepCopy result, so the condition editor's changes reach the
            // form only through Save.
            m_ApplyCondition = azureForm.ApplyCondition.DeepCopy();
            // The list order must match the ApplyCondition enum values, because the index and the
            // enum are cast to each other here and in Save.
            this.lstCondition.SelectedIndex = (int)m_ApplyCondition.Condition;
            // Stored field tags are shown as field labels; Save converts them back with
            // LabelToTag.
            this.lstPages.Text = Field.TagToLabel(m_Fields, azureForm.PageList.Trim());
            this.txtTestPages.Text = azureForm.TestPageList.Trim();
            this.chkDeskew.Checked = azureForm.Deskew;
            this.chkAutoRotate.Checked = azureForm.AutoRotate;
            // Color dropout edits go to this copy; Save assigns it back to
            // azureFormSettings.DropOut.
            m_DropOut = azureFormSettings.DropOut.DeepCopy();
            this.chkColorDropout.Checked = azureFormSettings.DropOut.Enabled;
            this.txtConfidence.Value = azureFormSettings.ConfidenceLevel;
            // Index 1 is "Remove" and index 0 is "Keep".
            this.lstTabs.SelectedIndex = azureFormSettings.RemoveTabs ? 1 : 0;
            this.chkTextPdf.Checked = azureFormSettings.ProcessTextBased;
            this.chkSearchablePdf.Checked = azureFormSettings.ProcessSearchable;
            // The spin editor holds decimals, while the setting is converted back to float in
            // Save.
            this.txtTextSpaceLength.Value = Convert.ToDecimal(azureFormSettings.TextSpaceLength);
            this.txtTabLength.Value = Convert.ToDecimal(azureFormSettings.TabLength);
            this.chkOverwrite.Checked = azureForm.Overwrite;
            this.chkClearIfBlank.Checked = azureForm.ClearIfBlank;
            this.chkConvertToSearchable.Checked = azureForm.ConvertToSearchable;
            this.chkSearchableBarcodes.Checked = azureForm.SearchableBarcodes;
        }

        /// <summary>Save settings.</summary>
        /// <param name="azureForm">The Azure AI Document Intelligence form.</param>
        /// <param name="azureFormSettings">The Azure AI Document Intelligence form settings.</param>
        private void Save(ExtractAzureForm azureForm, ExtractAzureFormSetupSettings azureFormSettings)
        {
            // The resource id and model name go to the server settings first, through the same
            // helper used when the model list is refreshed.
            Save(azureFormSettings.ServerSettings);
            azureForm.ApplyCondition = m_ApplyCondition;
            m_ApplyCondition.Condition = (ApplyConditionSettings.ApplyCondition)this.lstCondition.SelectedIndex;
            // Field labels are turned back into tags, and the result is passed through
            // NumberList.Normalize before it is stored.
            azureForm.PageList = NumberList.Normalize(Field.LabelToTag(m_Fields, this.lstPages.Text.Trim()));
            azureForm.TestPageList = this.txtTestPages.Text.Trim();
            azureForm.Deskew = this.chkDeskew.Checked;
            azureForm.AutoRotate = this.chkAutoRotate.Checked;
            // Hands the working dropout object to the settings and then copies in the checkbox
            // state, which is edited separately from the sub-dialog.
            azureFormSettings.DropOut = m_DropOut;
            azureFormSettings.DropOut.Enabled = this.chkColorDropout.Checked;
            // The cast truncates the value; the editor's mask and maximum keep it an integer from
            // 0 to 100.
            azureFormSettings.ConfidenceLevel = (int)this.txtConfidence.Value;
            // Any index other than 0 ("Keep") means tabs are removed.
            azureFormSettings.RemoveTabs = this.lstTabs.SelectedIndex != 0;
            azureFormSettings.ProcessTextBased = this.chkTextPdf.Checked;
            azureFormSettings.ProcessSearchable = this.chkSearchablePdf.Checked;
            azureFormSettings.TextSpaceLength = Convert.ToSingle(this.txtTextSpaceLength.Value);
            azureFormSettings.TabLength = Convert.ToSingle(this.txtTabLength.Value);
            azureForm.Overwrite = this.chkOverwrite.Checked;
            azureForm.ClearIfBlank = this.chkClearIfBlank.Checked;
            azureForm.ConvertToSearchable = this.chkConvertToSearchable.Checked;
            azureForm.SearchableBarcodes = this.chkSearchableBarcodes.Checked;
        }

        /// <summary>Save settings.</summary>
        /// <param name="serverSettings">The Azure AI Document Intelligence form server settings.</param>
        private void Save(AzureFormConnectSettings serverSettings)
        {
            // Stores Guid.Empty when no resource is selected.
            serverSettings.AzureResource = (this.lstResource.SelectedItem as AzureResource)?.Id ?? Guid.Empty;
            // ModelName maps display text back to an Azure name, so SelectModel and ModelName
            // round-trip the same stored value.
            serverSettings.ReadModel = ModelName();
        }

        /// <summary>Gets the name of the model.</summary>
        /// <returns>The model name.</returns>
        private string ModelName()
        {
            // A real list item wins; its Azure name is stored.
            if (null != this.lstModel.SelectedItem)
            {
                var model = this.lstModel.SelectedItem as AzureFormModel;
                if (null != model)
                {
                    return model.AzureName;
                }
            }

            // Without a selected item, the text may be a display name set by SelectModel, which is
            // mapped back to the Azure name here.
            if (ClassifierModelsList.IsClassifierDisplayName(this.lstModel.Text))
            {
                return ClassifierModelsList.ToAzureName(this.lstModel.Text);
            }

            if (ExtractorModelsList.IsExtractorDisplayName(this.lstModel.Text))
            {
                return ExtractorModelsList.ToAzureName(this.lstModel.Text);
            }

            // Any other text is stored unchanged, including an empty string when no model is
            // shown.
            return this.lstModel.Text;
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the popup menu, bar manager, tooltip controller and timer created
            // with it, so disposing it releases those as well.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>Required method for designer support.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractAzureFormSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            this.lstModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblModel = new DevExpress.XtraEditors.LabelControl();
            this.tipEndPoint = new DevExpress.XtraEditors.PictureEdit();
            this.lblEndpoint = new DevExpress.XtraEditors.LabelControl();
            this.txtEndpoint = new DevExpress.XtraEditors.TextEdit();
            this.lblPages = new DevExpress.XtraEditors.LabelControl();
            this.tipPages = new DevExpress.XtraEditors.PictureEdit();
            this.btnColorDropoutSetup = new DevExpress.XtraEditors.SimpleButton();
            this.chkColorDropout = new DevExpress.XtraEditors.CheckEdit();
            this.lblProcessing = new DevExpress.XtraEditors.LabelControl();
            this.tipConvertToSearchable = new DevExpress.XtraEditors.PictureEdit();
            this.chkConvertToSearchable = new DevExpress.XtraEditors.CheckEdit();
            this.tipConvertToSearchableExtract = new DevExpress.XtraEditors.PictureEdit();
            this.chkAutoRotate = new DevExpress.XtraEditors.CheckEdit();
            this.chkDeskew = new DevExpress.XtraEditors.CheckEdit();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.chkClearIfBlank = new DevExpress.XtraEditors.CheckEdit();
            this.tipOverwrite = new DevExpress.XtraEditors.PictureEdit();
            this.tipClear = new DevExpress.XtraEditors.PictureEdit();
            this.tipTabs = new DevExpress.XtraEditors.PictureEdit();
            this.txtConfidence = new DevExpress.XtraEditors.SpinEdit();
            this.lblConfidence = new DevExpress.XtraEditors.LabelControl();
            this.tipConfidence = new DevExpress.XtraEditors.PictureEdit();
            this.lblTabs = new DevExpress.XtraEditors.LabelControl();
            this.lstTabs = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipCondition = new DevExpress.XtraEditors.PictureEdit();
            this.lblCondition = new DevExpress.XtraEditors.LabelControl();
            this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.tipSearchableBarcodes = new DevExpress.XtraEditors.PictureEdit();
            this.chkSearchableBarcodes = new DevExpress.XtraEditors.CheckEdit();
            this.lstPages = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtTestPages = new DevExpress.XtraEditors.TextEdit();
            this.lblTestPages = new DevExpress.XtraEditors.LabelControl();
            this.timerOpenModelPopup = new System.Windows.Forms.Timer(this.components);
            this.lblResource = new DevExpress.XtraEditors.LabelControl();
            this.lstResource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipResource = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tipTabLength = new DevExpress.XtraEditors.PictureEdit();
            this.lblTextPdf = new DevExpress.XtraEditors.LabelControl();
            this.lblSearchablePdf = new DevExpress.XtraEditors.LabelControl();
            this.tipSpaceLength = new DevExpress.XtraEditors.PictureEdit();
            this.chkSearchablePdf = new DevExpress.XtraEditors.CheckEdit();
            this.chkTextPdf = new DevExpress.XtraEditors.CheckEdit();
            this.lblSpaceLength = new DevExpress.XtraEditors.LabelControl();
            this.txtTabLength = new DevExpress.XtraEditors.SpinEdit();
            this.lblTabLength = new DevExpress.XtraEditors.LabelControl();
            this.txtTextSpaceLength = new DevExpress.XtraEditors.SpinEdit();
            this.tipTextPdf = new DevExpress.XtraEditors.PictureEdit();
            this.tipSearchablePdf = new DevExpress.XtraEditors.PictureEdit();
            this.tipTextSpaceLength = new DevExpress.XtraEditors.PictureEdit();
            this.panelSpaces = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)this.lstModel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipEndPoint.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtEndpoint.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipPages.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkColorDropout.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipConvertToSearchable.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkConvertToSearchable.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipConvertToSearchableExtract.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkAutoRotate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkDeskew.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkOverwrite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkClearIfBlank.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipOverwrite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipClear.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipTabs.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtConfidence.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipConfidence.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lstTabs.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lstCondition.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipCondition.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.popupMenuSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.barManagerPopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipSearchableBarcodes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSearchableBarcodes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lstPages.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtTestPages.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lstResource.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipResource.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipTabLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipSpaceLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSearchablePdf.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkTextPdf.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtTabLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtTextSpaceLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipTextPdf.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipSearchablePdf.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tipTextSpaceLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.panelSpaces).BeginInit();
            this.panelSpaces.SuspendLayout();
            this.SuspendLayout();

            // lstModel
            this.lstModel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstModel.Location = new System.Drawing.Point(124, 61);
            this.lstModel.Name = "lstModel";
            this.lstModel.Properties.AutoComplete = false;
            this.lstModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.lstModel.Properties.DropDownRows = 15;
            this.lstModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lstModel.Size = new System.Drawing.Size(348, 20);
            this.lstModel.TabIndex = 7;
            this.lstModel.SelectedIndexChanged += new System.EventHandler(this.lstModel_SelectedIndexChanged);
            this.lstModel.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lstModel_QueryPopUp);

            // lblModel
            this.lblModel.Location = new System.Drawing.Point(12, 64);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(32, 13);
            this.lblModel.TabIndex = 6;
            this.lblModel.Text = "Model:";

            // tipEndPoint
            this.tipEndPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipEndPoint.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipEndPoint.Location = new System.Drawing.Point(95, 33);
            this.tipEndPoint.Name = "tipEndPoint";
            this.tipEndPoint.Properties.AllowFocused = false;
            this.tipEndPoint.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipEndPoint.Properties.Appearance.Options.UseBackColor = true;
            this.tipEndPoint.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipEndPoint.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "This is the endpoint of your Azure Document Intelligence Resource as displayed in the Azure Portal";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipEndPoint.SuperTip = superToolTip1;
            this.tipEndPoint.TabIndex = 4;

            // lblEndpoint
            this.lblEndpoint.Location = new System.Drawing.Point(12, 38);
            this.lblEndpoint.Name = "lblEndpoint";
            this.lblEndpoint.Size = new System.Drawing.Size(46, 13);
            this.lblEndpoint.TabIndex = 3;
            this.lblEndpoint.Text = "Endpoint:";

            // txtEndpoint
            this.txtEndpoint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtEndpoint.Location = new System.Drawing.Point(124, 35);
            this.txtEndpoint.Name = "txtEndpoint";
            this.txtEndpoint.Properties.ReadOnly = true;
            this.txtEndpoint.Size = new System.Drawing.Size(348, 20);
            this.txtEndpoint.TabIndex = 5;

            // lblPages
            this.lblPages.Location = new System.Drawing.Point(12, 116);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(41, 13);
            this.lblPages.TabIndex = 11;
            this.lblPages.Text = "Page(s):";

            // tipPages
            this.tipPages.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPages.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipPages.Location = new System.Drawing.Point(95, 111);
            this.tipPages.Name = "tipPages";
            this.tipPages.Properties.AllowFocused = false;
            this.tipPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPages.Properties.Appearance.Options.UseBackColor = true;
            this.tipPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPages.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            this.tipPages.SuperTip = superToolTip2;
            this.tipPages.TabIndex = 12;

            // btnColorDropoutSetup
            this.btnColorDropoutSetup.Enabled = false;
            this.btnColorDropoutSetup.Location = new System.Drawing.Point(250, 189);
            this.btnColorDropoutSetup.Name = "btnColorDropoutSetup";
            this.btnColorDropoutSetup.Size = new System.Drawing.Size(75, 23);
            this.btnColorDropoutSetup.TabIndex = 20;
            this.btnColorDropoutSetup.Text = "Setup";
            this.btnColorDropoutSetup.Click += new System.EventHandler(this.btnColorDropoutSetup_Click);

            // chkColorDropout
            this.chkColorDropout.Location = new System.Drawing.Point(123, 191);
            this.chkColorDropout.Name = "chkColorDropout";
            this.chkColorDropout.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkColorDropout.Properties.Caption = "Color dropout";
            this.chkColorDropout.Size = new System.Drawing.Size(100, 19);
            this.chkColorDropout.TabIndex = 19;
            this.chkColorDropout.CheckedChanged += new System.EventHandler(this.chkColorDropout_CheckedChanged);

            // lblProcessing
            this.lblProcessing.Location = new System.Drawing.Point(12, 168);
            this.lblProcessing.Name = "lblProcessing";
            this.lblProcessing.Size = new System.Drawing.Size(55, 13);
            this.lblProcessing.TabIndex = 16;
            this.lblProcessing.Text = "Processing:";

            // tipConvertToSearchable
            this.tipConvertToSearchable.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipConvertToSearchable.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipConvertToSearchable.Location = new System.Drawing.Point(95, 423);
            this.tipConvertToSearchable.Name = "tipConvertToSearchable";
            this.tipConvertToSearchable.Properties.AllowFocused = false;
            this.tipConvertToSearchable.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipConvertToSearchable.Properties.Appearance.Options.UseBackColor = true;
            this.tipConvertToSearchable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipConvertToSearchable.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "Enable this option when you want to save the extracted text as a searchable text layer in the processed PDF.";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipConvertToSearchable.SuperTip = superToolTip3;
            this.tipConvertToSearchable.TabIndex = 39;

            // chkConvertToSearchable
            this.chkConvertToSearchable.Location = new System.Drawing.Point(123, 425);
            this.chkConvertToSearchable.Name = "chkConvertToSearchable";
            this.chkConvertToSearchable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkConvertToSearchable.Properties.Caption = "Convert page(s) to searchable PDF";
            this.chkConvertToSearchable.Size = new System.Drawing.Size(204, 19);
            this.chkConvertToSearchable.TabIndex = 40;
            this.chkConvertToSearchable.CheckedChanged += new System.EventHandler(this.chkConvertToSearchable_CheckedChanged);

            // tipConvertToSearchableExtract
            this.tipConvertToSearchableExtract.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipConvertToSearchableExtract.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipConvertToSearchableExtract.Location = new System.Drawing.Point(95, 423);
            this.tipConvertToSearchableExtract.Name = "tipConvertToSearchableExtract";
            this.tipConvertToSearchableExtract.Properties.AllowFocused = false;
            this.tipConvertToSearchableExtract.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipConvertToSearchableExtract.Properties.Appearance.Options.UseBackColor = true;
            this.tipConvertToSearchableExtract.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipConvertToSearchableExtract.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
            superToolTip4.Items.Add(toolTipItem4);
            this.tipConvertToSearchableExtract.SuperTip = superToolTip4;
            this.tipConvertToSearchableExtract.TabIndex = 62;
            this.tipConvertToSearchableExtract.Visible = false;

            // chkAutoRotate
            this.chkAutoRotate.Location = new System.Drawing.Point(249, 165);
            this.chkAutoRotate.Name = "chkAutoRotate";
            this.chkAutoRotate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkAutoRotate.Properties.Caption = "Auto rotate";
            this.chkAutoRotate.Size = new System.Drawing.Size(80, 19);
            this.chkAutoRotate.TabIndex = 18;

            // chkDeskew
            this.chkDeskew.Location = new System.Drawing.Point(123, 165);
            this.chkDeskew.Name = "chkDeskew";
            this.chkDeskew.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkDeskew.Properties.Caption = "Deskew";
            this.chkDeskew.Size = new System.Drawing.Size(80, 19);
            this.chkDeskew.TabIndex = 17;

            // lblResult
            this.lblResult.Location = new System.Drawing.Point(12, 376);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(34, 13);
            this.lblResult.TabIndex = 34;
            this.lblResult.Text = "Result:";

            // chkOverwrite
            this.chkOverwrite.Location = new System.Drawing.Point(123, 373);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkOverwrite.Properties.Caption = "Overwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
            this.chkOverwrite.TabIndex = 36;

            // chkClearIfBlank
            this.chkClearIfBlank.Location = new System.Drawing.Point(123, 399);
            this.chkClearIfBlank.Name = "chkClearIfBlank";
            this.chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
            this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
            this.chkClearIfBlank.TabIndex = 38;

            // tipOverwrite
            this.tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOverwrite.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipOverwrite.Location = new System.Drawing.Point(95, 371);
            this.tipOverwrite.Name = "tipOverwrite";
            this.tipOverwrite.Properties.AllowFocused = false;
            this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = "Disable the option to append the result to the value \r\nthat is already in the index field.\r\nOtherwise the result will overwrite the existing data.";
            superToolTip5.Items.Add(toolTipItem5);
            this.tipOverwrite.SuperTip = superToolTip5;
            this.tipOverwrite.TabIndex = 35;

            // tipClear
            this.tipClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipClear.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(95, 397);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItem6.Text = "If no text is found, the selected field is cleared.";
            superToolTip6.Items.Add(toolTipItem6);
            this.tipClear.SuperTip = superToolTip6;
            this.tipClear.TabIndex = 37;

            // tipTabs
            this.tipTabs.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipTabs.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipTabs.Location = new System.Drawing.Point(95, 241);
            this.tipTabs.Name = "tipTabs";
            this.tipTabs.Properties.AllowFocused = false;
            this.tipTabs.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipTabs.Properties.Appearance.Options.UseBackColor = true;
            this.tipTabs.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipTabs.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = "Select \"Remove\" to remove all tabs from the result.\r\nAll words will be grouped in a single word group per line.\r\nSelect \"Keep\" to segment lines in multiple word groups\r\nseparated by tabs. ";
            superToolTip7.Items.Add(toolTipItem7);
            this.tipTabs.SuperTip = superToolTip7;
            this.tipTabs.TabIndex = 25;

            // txtConfidence
            this.txtConfidence.EditValue = new decimal(new int[] { 70, 0, 0, 0 });
            this.txtConfidence.Location = new System.Drawing.Point(124, 217);
            this.txtConfidence.Name = "txtConfidence";
            this.txtConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.txtConfidence.Properties.MaskSettings.Set("mask", "##0");
            this.txtConfidence.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.txtConfidence.Size = new System.Drawing.Size(75, 20);
            this.txtConfidence.TabIndex = 23;

            // lblConfidence
            this.lblConfidence.Location = new System.Drawing.Point(12, 220);
            this.lblConfidence.Name = "lblConfidence";
            this.lblConfidence.Size = new System.Drawing.Size(58, 13);
            this.lblConfidence.TabIndex = 21;
            this.lblConfidence.Text = "Confidence:";

            // tipConfidence
            this.tipConfidence.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipConfidence.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipConfidence.Location = new System.Drawing.Point(95, 215);
            this.tipConfidence.Name = "tipConfidence";
            this.tipConfidence.Properties.AllowFocused = false;
            this.tipConfidence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipConfidence.Properties.Appearance.Options.UseBackColor = true;
            this.tipConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipConfidence.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = "Characters with a confidence level lower than the set confidence level will be ignored.\r\nAt level 0, all characters are accepted";
            superToolTip8.Items.Add(toolTipItem8);
            this.tipConfidence.SuperTip = superToolTip8;
            this.tipConfidence.TabIndex = 22;

            // lblTabs
            this.lblTabs.Location = new System.Drawing.Point(12, 246);
            this.lblTabs.Name = "lblTabs";
            this.lblTabs.Size = new System.Drawing.Size(27, 13);
            this.lblTabs.TabIndex = 24;
            this.lblTabs.Text = "Tabs:";

            // lstTabs
            this.lstTabs.Location = new System.Drawing.Point(124, 243);
            this.lstTabs.Name = "lstTabs";
            this.lstTabs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.lstTabs.Properties.Items.AddRange(new object[] { "Keep", "Remove" });
            this.lstTabs.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lstTabs.Size = new System.Drawing.Size(75, 20);
            this.lstTabs.TabIndex = 26;

            // lstCondition
            this.lstCondition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstCondition.Location = new System.Drawing.Point(124, 87);
            this.lstCondition.Name = "lstCondition";
            toolTipItem9.Text = "Select a field and a value";
            superToolTip9.Items.Add(toolTipItem9);
            this.lstCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip9, DevExpress.Utils.ToolTipAnchor.Default)
            });
            this.lstCondition.Properties.DropDownRows = 30;
            this.lstCondition.Properties.Items.AddRange(new object[]
            {
                "Always",
                "If field value is blank",
                "If field value is not blank",
                "If field value is equal to",
                "If field value is not equal to",
                "If field value is greater than",
                "If field value is greater than or equal to",
                "If field value is less than",
                "If field value is less than or equal to"
            });
            this.lstCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lstCondition.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstCondition_Properties_ButtonClick);
            this.lstCondition.Size = new System.Drawing.Size(348, 20);
            this.lstCondition.TabIndex = 10;
            this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);

            // tipCondition
            this.tipCondition.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipCondition.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipCondition.Location = new System.Drawing.Point(95, 85);
            this.tipCondition.Name = "tipCondition";
            this.tipCondition.Properties.AllowFocused = false;
            this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
            this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCondition.Size = new System.Drawing.Size(24, 24);
            toolTipItem10.Text = "Only extract text if the condition applies. ";
            superToolTip10.Items.Add(toolTipItem10);
            this.tipCondition.SuperTip = superToolTip10;
            this.tipCondition.TabIndex = 9;

            // lblCondition
            this.lblCondition.Location = new System.Drawing.Point(12, 90);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(31, 13);
            this.lblCondition.TabIndex = 8;
            this.lblCondition.Text = "Apply:";

            // btnSettings
            this.btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 485);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 47;
            this.btnSettings.Text = "Settings";

            // popupMenuSettings
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
                new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)
            });
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);

            // mnuCopy
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);

            // mnuPaste
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);

            // barManagerPopupMenu
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.mnuCopy, this.mnuPaste });
            this.barManagerPopupMenu.MaxItemId = 11;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;

            // barDockControlTop
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(484, 0);

            // barDockControlBottom
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 520);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(484, 0);

            // barDockControlLeft
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 520);

            // barDockControlRight
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(484, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 520);

            // toolTipControllerPopupMenu
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;

            // btnHelp
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnHelp.Location = new System.Drawing.Point(219, 485);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 48;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);

            // btnCancel
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 485);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "Cancel";

            // btnOK
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(308, 485);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 49;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            // barDockControl1
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl1.Location = new System.Drawing.Point(484, 0);
            this.barDockControl1.Manager = this.barManagerPopupMenu;
            this.barDockControl1.Size = new System.Drawing.Size(0, 520);

            // tipSearchableBarcodes
            this.tipSearchableBarcodes.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipSearchableBarcodes.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipSearchableBarcodes.Location = new System.Drawing.Point(130, 449);
            this.tipSearchableBarcodes.Name = "tipSearchableBarcodes";
            this.tipSearchableBarcodes.Properties.AllowFocused = false;
            this.tipSearchableBarcodes.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSearchableBarcodes.Properties.Appearance.Options.UseBackColor = true;
            this.tipSearchableBarcodes.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSearchableBarcodes.Size = new System.Drawing.Size(24, 24);
            toolTipItem11.Text = "Enable this option when you also want to search for barcode values.";
            superToolTip11.Items.Add(toolTipItem11);
            this.tipSearchableBarcodes.SuperTip = superToolTip11;
            this.tipSearchableBarcodes.TabIndex = 41;

            // chkSearchableBarcodes
            this.chkSearchableBarcodes.Enabled = false;
            this.chkSearchableBarcodes.Location = new System.Drawing.Point(158, 451);
            this.chkSearchableBarcodes.Name = "chkSearchableBarcodes";
            this.chkSearchableBarcodes.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkSearchableBarcodes.Properties.Caption = "Searchable barcodes";
            this.chkSearchableBarcodes.Size = new System.Drawing.Size(204, 19);
            this.chkSearchableBarcodes.TabIndex = 42;

            // lstPages
            this.lstPages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstPages.Location = new System.Drawing.Point(124, 113);
            this.lstPages.Name = "lstPages";
            this.lstPages.Properties.AutoComplete = false;
            this.lstPages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.lstPages.Properties.DropDownRows = 15;
            this.lstPages.Size = new System.Drawing.Size(348, 20);
            this.lstPages.TabIndex = 13;
            this.lstPages.SelectedIndexChanged += new System.EventHandler(this.lstPages_SelectedIndexChanged);
            this.lstPages.EditValueChanged += new System.EventHandler(this.lstPages_EditValueChanged);

            // txtTestPages
            this.txtTestPages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTestPages.Enabled = false;
            this.txtTestPages.Location = new System.Drawing.Point(124, 139);
            this.txtTestPages.Name = "txtTestPages";
            this.txtTestPages.Size = new System.Drawing.Size(348, 20);
            this.txtTestPages.TabIndex = 15;

            // lblTestPages
            this.lblTestPages.Location = new System.Drawing.Point(12, 142);
            this.lblTestPages.Name = "lblTestPages";
            this.lblTestPages.Size = new System.Drawing.Size(65, 13);
            this.lblTestPages.TabIndex = 14;
            this.lblTestPages.Text = "Test page(s):";

            // timerOpenModelPopup
            this.timerOpenModelPopup.Interval = 10;
            this.timerOpenModelPopup.Tick += new System.EventHandler(this.timerOpenModelPopup_Tick);

            // lblResource
            this.lblResource.Location = new System.Drawing.Point(12, 12);
            this.lblResource.Name = "lblResource";
            this.lblResource.Size = new System.Drawing.Size(49, 13);
            this.lblResource.TabIndex = 0;
            this.lblResource.Text = "Resource:";

            // lstResource
            this.lstResource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstResource.Location = new System.Drawing.Point(124, 9);
            this.lstResource.Name = "lstResource";
            toolTipItem12.Text = "Azure resources";
            superToolTip12.Items.Add(toolTipItem12);
            this.lstResource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip12, DevExpress.Utils.ToolTipAnchor.Default)
            });
            this.lstResource.Properties.DropDownRows = 30;
            this.lstResource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lstResource.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstResource_Properties_ButtonClick);
            this.lstResource.Size = new System.Drawing.Size(348, 20);
            this.lstResource.TabIndex = 2;
            this.lstResource.SelectedIndexChanged += new System.EventHandler(this.lstResource_SelectedIndexChanged);

            // tipResource
            this.tipResource.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipResource.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipResource.Location = new System.Drawing.Point(95, 7);
            this.tipResource.Name = "tipResource";
            this.tipResource.Properties.AllowFocused = false;
            this.tipResource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipResource.Properties.Appearance.Options.UseBackColor = true;
            this.tipResource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipResource.Size = new System.Drawing.Size(24, 24);
            toolTipItem13.Text = "Select the Azure Document Intelligence Resource where you generated your custom classification model";
            superToolTip13.Items.Add(toolTipItem13);
            this.tipResource.SuperTip = superToolTip13;
            this.tipResource.TabIndex = 1;

            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(218, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(69, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "PDF with text:";

            // tipTabLength
            this.tipTabLength.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipTabLength.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipTabLength.Location = new System.Drawing.Point(189, 29);
            this.tipTabLength.Name = "tipTabLength";
            this.tipTabLength.Properties.AllowFocused = false;
            this.tipTabLength.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipTabLength.Properties.Appearance.Options.UseBackColor = true;
            this.tipTabLength.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipTabLength.Size = new System.Drawing.Size(24, 24);
            toolTipItem14.Text = resources.GetString("toolTipItem16.Text");
            superToolTip14.Items.Add(toolTipItem14);
            this.tipTabLength.SuperTip = superToolTip14;
            this.tipTabLength.TabIndex = 6;
            this.tipTabLength.ToolTipController = this.toolTipControllerPopupMenu;

            // lblTextPdf
            this.lblTextPdf.Enabled = false;
            this.lblTextPdf.Location = new System.Drawing.Point(12, 272);
            this.lblTextPdf.Name = "lblTextPdf";
            this.lblTextPdf.Size = new System.Drawing.Size(80, 13);
            this.lblTextPdf.TabIndex = 27;
            this.lblTextPdf.Text = "Text based PDF:";

            // lblSearchablePdf
            this.lblSearchablePdf.Enabled = false;
            this.lblSearchablePdf.Location = new System.Drawing.Point(12, 298);
            this.lblSearchablePdf.Name = "lblSearchablePdf";
            this.lblSearchablePdf.Size = new System.Drawing.Size(79, 13);
            this.lblSearchablePdf.TabIndex = 30;
            this.lblSearchablePdf.Text = "Searchable PDF:";

            // tipSpaceLength
            this.tipSpaceLength.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipSpaceLength.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipSpaceLength.Location = new System.Drawing.Point(189, 3);
            this.tipSpaceLength.Name = "tipSpaceLength";
            this.tipSpaceLength.Properties.AllowFocused = false;
            this.tipSpaceLength.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSpaceLength.Properties.Appearance.Options.UseBackColor = true;
            this.tipSpaceLength.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSpaceLength.Size = new System.Drawing.Size(24, 24);
            toolTipItem15.Text = resources.GetString("toolTipItem18.Text");
            superToolTip15.Items.Add(toolTipItem15);
            this.tipSpaceLength.SuperTip = superToolTip15;
            this.tipSpaceLength.TabIndex = 1;
            this.tipSpaceLength.ToolTipController = this.toolTipControllerPopupMenu;

            // chkSearchablePdf
            this.chkSearchablePdf.Enabled = false;
            this.chkSearchablePdf.Location = new System.Drawing.Point(123, 295);
            this.chkSearchablePdf.Name = "chkSearchablePdf";
            this.chkSearchablePdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkSearchablePdf.Properties.Caption = "Process with Azure AI Document intelligence";
            this.chkSearchablePdf.Size = new System.Drawing.Size(246, 19);
            this.chkSearchablePdf.TabIndex = 32;
            this.chkSearchablePdf.CheckedChanged += new System.EventHandler(this.chkSearchablePdf_CheckedChanged);

            // chkTextPdf
            this.chkTextPdf.Enabled = false;
            this.chkTextPdf.Location = new System.Drawing.Point(123, 269);
            this.chkTextPdf.Name = "chkTextPdf";
            this.chkTextPdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkTextPdf.Properties.Caption = "Process with Azure AI Document intelligence";
            this.chkTextPdf.Size = new System.Drawing.Size(246, 19);
            this.chkTextPdf.TabIndex = 29;
            this.chkTextPdf.CheckedChanged += new System.EventHandler(this.chkTextPdf_CheckedChanged);

            // lblSpaceLength
            this.lblSpaceLength.Location = new System.Drawing.Point(124, 8);
            this.lblSpaceLength.Name = "lblSpaceLength";
            this.lblSpaceLength.Size = new System.Drawing.Size(66, 13);
            this.lblSpaceLength.TabIndex = 0;
            this.lblSpaceLength.Text = "Space length:";

            // txtTabLength
            this.txtTabLength.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtTabLength.Location = new System.Drawing.Point(218, 31);
            this.txtTabLength.Name = "txtTabLength";
            this.txtTabLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.txtTabLength.Properties.MaskSettings.Set("mask", "####0.0");
            this.txtTabLength.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            this.txtTabLength.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtTabLength.Size = new System.Drawing.Size(75, 20);
            this.txtTabLength.TabIndex = 7;

            // lblTabLength
            this.lblTabLength.Location = new System.Drawing.Point(124, 34);
            this.lblTabLength.Name = "lblTabLength";
            this.lblTabLength.Size = new System.Drawing.Size(55, 13);
            this.lblTabLength.TabIndex = 5;
            this.lblTabLength.Text = "Tab length:";

            // txtTextSpaceLength
            this.txtTextSpaceLength.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtTextSpaceLength.Location = new System.Drawing.Point(346, 5);
            this.txtTextSpaceLength.Name = "txtTextSpaceLength";
            this.txtTextSpaceLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.txtTextSpaceLength.Properties.MaskSettings.Set("mask", "##0.0");
            this.txtTextSpaceLength.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.txtTextSpaceLength.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtTextSpaceLength.Size = new System.Drawing.Size(75, 20);
            this.txtTextSpaceLength.TabIndex = 4;

            // tipTextPdf
            this.tipTextPdf.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipTextPdf.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipTextPdf.Enabled = false;
            this.tipTextPdf.Location = new System.Drawing.Point(95, 267);
            this.tipTextPdf.Name = "tipTextPdf";
            this.tipTextPdf.Properties.AllowFocused = false;
            this.tipTextPdf.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipTextPdf.Properties.Appearance.Options.UseBackColor = true;
            this.tipTextPdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipTextPdf.Size = new System.Drawing.Size(24, 24);
            toolTipItem16.Text = resources.GetString("toolTipItem11.Text");
            superToolTip16.Items.Add(toolTipItem16);
            this.tipTextPdf.SuperTip = superToolTip16;
            this.tipTextPdf.TabIndex = 28;
            this.tipTextPdf.ToolTipController = this.toolTipControllerPopupMenu;

            // tipSearchablePdf
            this.tipSearchablePdf.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipSearchablePdf.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipSearchablePdf.Enabled = false;
            this.tipSearchablePdf.Location = new System.Drawing.Point(95, 293);
            this.tipSearchablePdf.Name = "tipSearchablePdf";
            this.tipSearchablePdf.Properties.AllowFocused = false;
            this.tipSearchablePdf.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSearchablePdf.Properties.Appearance.Options.UseBackColor = true;
            this.tipSearchablePdf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSearchablePdf.Size = new System.Drawing.Size(24, 24);
            toolTipItem17.Text = resources.GetString("toolTipItem12.Text");
            superToolTip17.Items.Add(toolTipItem17);
            this.tipSearchablePdf.SuperTip = superToolTip17;
            this.tipSearchablePdf.TabIndex = 31;
            this.tipSearchablePdf.ToolTipController = this.toolTipControllerPopupMenu;

            // tipTextSpaceLength
            this.tipTextSpaceLength.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipTextSpaceLength.EditValue = EvlaNia.Properties.Resources.Info;
            this.tipTextSpaceLength.Location = new System.Drawing.Point(324, 3);
            this.tipTextSpaceLength.Name = "tipTextSpaceLength";
            this.tipTextSpaceLength.Properties.AllowFocused = false;
            this.tipTextSpaceLength.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipTextSpaceLength.Properties.Appearance.Options.UseBackColor = true;
            this.tipTextSpaceLength.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipTextSpaceLength.Size = new System.Drawing.Size(24, 24);
            toolTipItem18.Text = "This parameter applies to electronic PDFs and PDFs with an existing searchable text layer.";
            superToolTip18.Items.Add(toolTipItem18);
            this.tipTextSpaceLength.SuperTip = superToolTip18;
            this.tipTextSpaceLength.TabIndex = 3;
            this.tipTextSpaceLength.ToolTipController = this.toolTipControllerPopupMenu;

            // panelSpaces
            this.panelSpaces.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelSpaces.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSpaces.Appearance.Options.UseBackColor = true;
            this.panelSpaces.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSpaces.Controls.Add(this.txtTextSpaceLength);
            this.panelSpaces.Controls.Add(this.labelControl1);
            this.panelSpaces.Controls.Add(this.lblSpaceLength);
            this.panelSpaces.Controls.Add(this.tipTabLength);
            this.panelSpaces.Controls.Add(this.tipTextSpaceLength);
            this.panelSpaces.Controls.Add(this.lblTabLength);
            this.panelSpaces.Controls.Add(this.tipSpaceLength);
            this.panelSpaces.Controls.Add(this.txtTabLength);
            this.panelSpaces.Enabled = false;
            this.panelSpaces.Location = new System.Drawing.Point(0, 316);
            this.panelSpaces.Name = "panelSpaces";
            this.panelSpaces.Size = new System.Drawing.Size(484, 56);
            this.panelSpaces.TabIndex = 33;
            this.panelSpaces.Text = "groupControl1";

            // ExtractAzureFormSetupDialog
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 520);
            this.Controls.Add(this.lblTextPdf);
            this.Controls.Add(this.lblSearchablePdf);
            this.Controls.Add(this.chkSearchablePdf);
            this.Controls.Add(this.chkTextPdf);
            this.Controls.Add(this.tipTextPdf);
            this.Controls.Add(this.tipSearchablePdf);
            this.Controls.Add(this.tipResource);
            this.Controls.Add(this.lblResource);
            this.Controls.Add(this.txtTestPages);
            this.Controls.Add(this.lblTestPages);
            this.Controls.Add(this.lstPages);
            this.Controls.Add(this.tipSearchableBarcodes);
            this.Controls.Add(this.chkSearchableBarcodes);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.tipConvertToSearchable);
            this.Controls.Add(this.btnColorDropoutSetup);
            this.Controls.Add(this.chkConvertToSearchable);
            this.Controls.Add(this.lblPages);
            this.Controls.Add(this.tipConvertToSearchableExtract);
            this.Controls.Add(this.chkColorDropout);
            this.Controls.Add(this.lblProcessing);
            this.Controls.Add(this.tipPages);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.chkOverwrite);
            this.Controls.Add(this.chkClearIfBlank);
            this.Controls.Add(this.lstModel);
            this.Controls.Add(this.tipOverwrite);
            this.Controls.Add(this.chkAutoRotate);
            this.Controls.Add(this.lstCondition);
            this.Controls.Add(this.tipClear);
            this.Controls.Add(this.chkDeskew);
            this.Controls.Add(this.tipCondition);
            this.Controls.Add(this.tipTabs);
            this.Controls.Add(this.lblCondition);
            this.Controls.Add(this.txtConfidence);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblConfidence);
            this.Controls.Add(this.txtEndpoint);
            this.Controls.Add(this.tipConfidence);
            this.Controls.Add(this.lblEndpoint);
            this.Controls.Add(this.lblTabs);
            this.Controls.Add(this.tipEndPoint);
            this.Controls.Add(this.lstTabs);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.lstResource);
            this.Controls.Add(this.panelSpaces);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractAzureFormSetupDialog";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Text = "Extract Text (Azure AI Document Intelligence)";
            this.Load += new System.EventHandler(this.ExtractAzureFormSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)this.lstModel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipEndPoint.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtEndpoint.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipPages.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkColorDropout.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipConvertToSearchable.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkConvertToSearchable.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipConvertToSearchableExtract.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkAutoRotate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkDeskew.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkOverwrite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkClearIfBlank.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipOverwrite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipClear.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipTabs.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtConfidence.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipConfidence.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lstTabs.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lstCondition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipCondition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.popupMenuSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.barManagerPopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipSearchableBarcodes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSearchableBarcodes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lstPages.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtTestPages.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lstResource.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipResource.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipTabLength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipSpaceLength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSearchablePdf.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkTextPdf.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtTabLength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtTextSpaceLength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipTextPdf.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipSearchablePdf.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tipTextSpaceLength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.panelSpaces).EndInit();
            this.panelSpaces.ResumeLayout(false);
            this.panelSpaces.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
