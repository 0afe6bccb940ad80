/*
 * Edits the settings of a convert-to-searchable-PDF action in a modal form. The constructor lists
 * Azure resources from the server, then copies the settings into the controls through Display. On
 * Load, if the server reports no OCR languages, the form either offers a module install or closes;
 * after an install it fetches the server info again and refills the controls. OK runs
 * CheckSettings and then Save, which writes the controls back into the settings object that was
 * passed in. The Settings menu copies and pastes whole settings through the clipboard.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.AzureLib;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
using DevExpress.XtraBars;

namespace EvlaNia.Actions.ConvertToSearchablePdf
{
	public class ConvertToSearchablePdfSetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		/// <summary>
		/// Caller-owned settings; the dialog writes to them only through Save, on OK.
		/// </summary>
		private readonly ConvertToSearchablePdfSetupSettings m_Settings;
		/// <summary>
		/// Its Info entries "LG.Count" and "LG.&lt;i&gt;.Id"/"LG.&lt;i&gt;.Label" list the server's
		/// OCR languages; Load replaces Info after a module install.
		/// </summary>
		private readonly ServerInfo m_ServerInfo;

		/// <summary>
		/// Tesseract options taken from the displayed settings; the languages sub-dialog edits this
		/// object, and Save puts it back into the target settings.
		/// </summary>
		private TesseractSettings m_Tesseract;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl lblLanguages;
		private DevExpress.XtraEditors.CheckedComboBoxEdit lstLanguages;
		private DevExpress.XtraEditors.DropDownButton btnSettings;
		private DevExpress.XtraBars.PopupMenu popupMenuSettings;
		private DevExpress.XtraBars.BarButtonItem mnuCopy;
		private DevExpress.XtraBars.BarButtonItem mnuPaste;
		private DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private DevExpress.XtraEditors.CheckEdit chkUpscale;
		private DevExpress.XtraEditors.PictureEdit tipLanguages;
		private DevExpress.XtraEditors.PictureEdit tipUpscale;
		private DevExpress.XtraEditors.LabelControl lblPages;
		private DevExpress.XtraEditors.TextEdit txtPages;
		private DevExpress.XtraEditors.PictureEdit tipPages;
		private DevExpress.XtraEditors.LabelControl tipDialog;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.TextEdit txtDescription;
		private DevExpress.XtraEditors.PictureEdit tipDescription;
		private DevExpress.XtraEditors.LabelControl lblEngine;
		private DevExpress.XtraEditors.RadioGroup lstEngine;
		private DevExpress.XtraEditors.PanelControl panelAzure;
		private DevExpress.XtraEditors.PanelControl panelTesseract;
		private DevExpress.XtraEditors.LabelControl lblProcessing;
		private DevExpress.XtraEditors.CheckEdit chkAutoRotate;
		private DevExpress.XtraEditors.CheckEdit chkDeskew;
		private DevExpress.XtraEditors.CheckEdit chkConvertSearchable;
		private DevExpress.XtraEditors.PictureEdit tipConvertSearchable;
		private DevExpress.XtraEditors.PictureEdit tipResource;
		private DevExpress.XtraEditors.LabelControl lblResource;
		private DevExpress.XtraEditors.ComboBoxEdit lstResource;
		private DevExpress.XtraEditors.PictureEdit tipEndPoint;
		private DevExpress.XtraEditors.LabelControl lblEndpoint;
		private DevExpress.XtraEditors.TextEdit txtEndpoint;

		#region Designer

		private void Display(ConvertToSearchablePdfSetupSettings settings)
		{
			txtDescription.Text = settings.Description;

			txtPages.Text = settings.PageList.Trim();
			chkConvertSearchable.Checked = settings.ConvertSearchable;
			
			chkDeskew.Checked = settings.Deskew;
			chkAutoRotate.Checked = settings.AutoRotate;

			// The enum value is used directly as the radio index, so the enum's order must match
			// the radio items: 0 is Azure, 1 is Tesseract.
			lstEngine.SelectedIndex = (int)settings.ExtractEngine;
			lstResource.SelectTypeId(settings.AzureServer.AzureResource);
			m_Tesseract = settings.Tesseract;
			LoadLanguages();
			chkUpscale.Checked = m_Tesseract.Upscale;
		}

		/// <summary>
		/// Rebuilds the language list from m_Tesseract.LanguageIds, keeping only ids the server
		/// also lists, all shown as checked. For example, with LG.Count = 2, LG.0.Id = "x", LG.1.Id
		/// = "y" and LanguageIds = ["y", "z"], only "y" is added. Items follow the order of
		/// LanguageIds, and the id match ignores case. Any exception, such as a non-numeric count,
		/// is swallowed and leaves the list as built so far.
		/// </summary>
		private void LoadLanguages()
		{
			try
			{
				lstLanguages.Properties.Items.Clear();
				var count = Convert.ToInt32(m_ServerInfo.Info["LG.Count"]);

				foreach (var id in m_Tesseract.LanguageIds)
				{
					for (var i = 0; i < count; i++)
					{
						var label = m_ServerInfo.Info["LG." + i.ToString() + ".Label"];
						var lid = m_ServerInfo.Info["LG." + i.ToString() + ".Id"];
						if (String.Compare(lid, id, StringComparison.CurrentCultureIgnoreCase) == 0)
						{
							lstLanguages.Properties.Items.Add(
								new DevExpress.XtraEditors.Controls.CheckedListBoxItem(lid, label, System.Windows.Forms.CheckState.Checked));
						}
					}
				}
			}
			catch
			{}
		}

		private void Save(ConvertToSearchablePdfSetupSettings settings)
		{
			settings.Description = txtDescription.Text.Trim();
			settings.PageList = NumberList.Normalize(txtPages.Text);
			settings.ConvertSearchable = chkConvertSearchable.Checked;
			settings.ExtractEngine = (ConvertToSearchablePdfSettings.Engine)lstEngine.SelectedIndex;
			settings.Deskew = chkDeskew.Checked;
			settings.AutoRotate = chkAutoRotate.Checked;
			settings.AzureServer.AzureResource = (lstResource.SelectedItem as AzureResource)?.Id ?? Guid.Empty;

			settings.Tesseract = m_Tesseract;
			// Upscale is written to m_Tesseract after it is assigned to the settings.
			m_Tesseract.Upscale = chkUpscale.Checked;
		}

		/// <summary>
		/// Values of the checked items; CheckSettings requires at least one.
		/// </summary>
		private string[] Languages => lstLanguages.ListCheckedValues();

		public ConvertToSearchablePdfSetupDialog(AppSettings appSettings, ConvertToSearchablePdfSetupSettings settings, string actionNumber, ServerInfo serverInfo)
		{
			InitializeComponent();
			Opacity = 0.0;

			Text = actionNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			// The resource list must be filled before Display, so that SelectTypeId can find the
			// saved resource id in it.
			ListResources();
			KeyPreview = true;

			Display(m_Settings);
		}

		/// <summary>
		/// Replaces the resource choices with the server's Vision and Unavailable resources. If the
		/// call fails, the list stays empty after the Clear and the error is shown.
		/// </summary>
		internal void ListResources()
		{
			try
			{
				lstResource.Properties.Items.Clear();

				var resources = EvlaNia.MetaServer.Server.ListAzureResources(m_ServerInfo.Url);
				foreach (var r in resources)
				{
					if (AzureResourceSettings.AzureResourceType.Vision == r.ResourceType 
						|| AzureResourceSettings.AzureResourceType.Unavailable == r.ResourceType)
					{
						lstResource.Properties.Items.Add(r);
					}
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, "List Azure Resources");
			}
		}

		#endregion

		private void ConvertToSearchablePdfSetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthOnly);

			// A count of zero means the server offers no OCR languages.
			var count = Convert.ToInt32(this.m_ServerInfo.Info["LG.Count"]);
			if (0 == count)
			{
				// Installing is only offered when this machine is the server; a remote server
				// without the module just closes the dialog.
				if (MsEnvironment.ComputerName != this.m_ServerInfo.ComputerName)
				{
					System.Windows.Forms.MessageBox.Show(this, "This action requires the Searchable PDF module to be installed on the server.", Text);
					Close();
					return;
				}

				using (var dlg = new InstallModuleDialog(m_AppSettings, "Searchable PDF", new Guid("{9940efc6-2cd5-4bd1-b635-a21401f912b1}"),
					"This action requires the Searchable PDF module to be installed."))
				{
					if (DialogResult.OK != dlg.ShowDialog())
					{
						Close();
						return;
					}

					// Fetches the server info again so that the newly installed languages appear,
					// then refills the controls from the unchanged settings.
					var si = Server.ServerInfo(this.m_ServerInfo.Url);
					this.m_ServerInfo.Info = si.Info;

					Display(m_Settings);
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Resetting the result keeps the form open when validation or saving throws; the
			// result is set to OK only after both succeed.
			DialogResult = DialogResult.None;

			try
			{
				CheckSettings();
				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(this, exc.Message, Text);
			}
		}

		/// <summary>
		/// Throws with a message for the user, which btnOK_Click shows. Index 0 (Azure) needs a
		/// selected resource, and focus moves to the resource list first. The language check
		/// applies whichever engine is selected.
		/// </summary>
		private void CheckSettings()
		{
			if (lstEngine.SelectedIndex == 0)
			{
				var resource = (lstResource.SelectedItem as AzureResource)?.Id ?? Guid.Empty;
				if (Guid.Empty == resource)
				{
					lstResource.Focus();
					throw (new System.Exception(AzureResourceSettings.MessagePleaseSelectAzureResource));
				}
			}

			if (Languages.Length == 0)
			{
				throw new System.Exception("Please select language(s) of your documents.");
			}
		}


		private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Paste is enabled only while the clipboard holds settings of this type.
			this.mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ConvertToSearchablePdfSetupSettings>());
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Works on a deep copy, so that copying the current control values does not change
			// m_Settings.
			var settings = this.m_Settings.DeepCopy();

			try
			{
				Save(settings);
				ClipBoard.ToClipboard(settings);
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Pasted values only fill the controls; m_Settings is unchanged until OK.
			ConvertToSearchablePdfSetupSettings settings = ClipBoard.FromClipboard<ConvertToSearchablePdfSetupSettings>();
			if (null != settings)
				Display(settings);
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(@"https://www.dorrenia.example/metaserver/help/convert/160-020");
		}

		private void lstEngine_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the panel for the selected engine accepts input; panelTesseract starts disabled
			// in the designer.
			panelAzure.Enabled = (lstEngine.SelectedIndex == 0);
			panelTesseract.Enabled = (lstEngine.SelectedIndex != 0);
		}

		private void lstResource_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Button 0 is the combo arrow and button 1 the ellipsis, which opens resource
			// management. Afterwards the list is reloaded and the previous id is selected again,
			// whatever the dialog's result.
			if (1 == e.Button.Index)
			{
				var resource = (lstResource.SelectedItem as AzureResource)?.Id ?? Guid.Empty;
				using (var dlg = new AzureResourcesDialog(m_AppSettings, m_ServerInfo, resource))
				{
					dlg.ShowDialog();
					ListResources();
					lstResource.SelectTypeId(resource);
				}
			}
		}

		private void lstResource_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Recomputes the read-only endpoint shown for the newly selected resource.
			txtEndpoint.Text = ExtractAzureFormSetupDialog.EndPoint(m_AppSettings, m_ServerInfo, lstResource);
		}

		/// <summary>
		/// The combo button of lstLanguages is hidden and disabled, and its drop-down never opens,
		/// so this sub-dialog is the only way to change languages. It edits m_Tesseract, and the
		/// list is rebuilt only on OK.
		/// </summary>
		private void lstLanguages_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			using (var dlg = new ConvertToSearchablePdfLanguagesSetupDialog(m_AppSettings, m_Tesseract, this.m_ServerInfo))
			{
				if (DialogResult.OK == dlg.ShowDialog())
				{
					LoadLanguages();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The order of the lstEngine items sets the engine index that Display
		/// and Save cast, and btnOK and btnCancel are wired as the form's Accept and Cancel
		/// buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertToSearchablePdfSetupDialog));
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			this.lblLanguages = new DevExpress.XtraEditors.LabelControl();
			this.lstLanguages = new DevExpress.XtraEditors.CheckedComboBoxEdit();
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
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.chkUpscale = new DevExpress.XtraEditors.CheckEdit();
			this.tipLanguages = new DevExpress.XtraEditors.PictureEdit();
			this.tipUpscale = new DevExpress.XtraEditors.PictureEdit();
			this.lblPages = new DevExpress.XtraEditors.LabelControl();
			this.txtPages = new DevExpress.XtraEditors.TextEdit();
			this.tipPages = new DevExpress.XtraEditors.PictureEdit();
			this.tipDialog = new DevExpress.XtraEditors.LabelControl();
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.txtDescription = new DevExpress.XtraEditors.TextEdit();
			this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
			this.lstEngine = new DevExpress.XtraEditors.RadioGroup();
			this.lblEngine = new DevExpress.XtraEditors.LabelControl();
			this.panelAzure = new DevExpress.XtraEditors.PanelControl();
			this.tipResource = new DevExpress.XtraEditors.PictureEdit();
			this.lblResource = new DevExpress.XtraEditors.LabelControl();
			this.lstResource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipEndPoint = new DevExpress.XtraEditors.PictureEdit();
			this.lblEndpoint = new DevExpress.XtraEditors.LabelControl();
			this.txtEndpoint = new DevExpress.XtraEditors.TextEdit();
			this.lblProcessing = new DevExpress.XtraEditors.LabelControl();
			this.chkAutoRotate = new DevExpress.XtraEditors.CheckEdit();
			this.chkDeskew = new DevExpress.XtraEditors.CheckEdit();
			this.panelTesseract = new DevExpress.XtraEditors.PanelControl();
			this.chkConvertSearchable = new DevExpress.XtraEditors.CheckEdit();
			this.tipConvertSearchable = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.lstLanguages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUpscale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipLanguages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipUpscale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstEngine.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelAzure)).BeginInit();
			this.panelAzure.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipResource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstResource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTesseract)).BeginInit();
			this.panelTesseract.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkConvertSearchable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConvertSearchable.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblLanguages
			// 
			this.lblLanguages.Location = new System.Drawing.Point(157, 6);
			this.lblLanguages.Name = "lblLanguages";
			this.lblLanguages.Size = new System.Drawing.Size(56, 13);
			this.lblLanguages.TabIndex = 0;
			this.lblLanguages.Text = "Languages:";
			// 
			// lstLanguages
			// 
			this.lstLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstLanguages.EditValue = "";
			this.lstLanguages.Location = new System.Drawing.Point(263, 3);
			this.lstLanguages.Name = "lstLanguages";
			this.lstLanguages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, false, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.lstLanguages.Properties.DropDownRows = 20;
			this.lstLanguages.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.lstLanguages.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstLanguages_Properties_ButtonClick);
			this.lstLanguages.Size = new System.Drawing.Size(249, 20);
			this.lstLanguages.TabIndex = 2;
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 320);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 16;
			this.btnSettings.Text = "Settings";
			// 
			// popupMenuSettings
			// 
			this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
			this.popupMenuSettings.Manager = this.barManagerPopupMenu;
			this.popupMenuSettings.Name = "popupMenuSettings";
			this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Caption = "Copy";
			this.mnuCopy.Id = 0;
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
			// 
			// mnuPaste
			// 
			this.mnuPaste.Caption = "Paste";
			this.mnuPaste.Id = 1;
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
			// 
			// barManagerPopupMenu
			// 
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
			this.barManagerPopupMenu.Form = this;
			this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.mnuCopy,
			this.mnuPaste});
			this.barManagerPopupMenu.MaxItemId = 3;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(524, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 355);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(524, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 355);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(524, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 355);
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(437, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(348, 320);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 18;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// chkUpscale
			// 
			this.chkUpscale.Location = new System.Drawing.Point(262, 29);
			this.chkUpscale.Name = "chkUpscale";
			this.chkUpscale.Properties.Caption = "Improve OCR on low resolution images";
			this.chkUpscale.Size = new System.Drawing.Size(224, 19);
			this.chkUpscale.TabIndex = 4;
			// 
			// tipLanguages
			// 
			this.tipLanguages.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipLanguages.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipLanguages.Location = new System.Drawing.Point(233, 1);
			this.tipLanguages.Name = "tipLanguages";
			this.tipLanguages.Properties.AllowFocused = false;
			this.tipLanguages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipLanguages.Properties.Appearance.Options.UseBackColor = true;
			this.tipLanguages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipLanguages.Size = new System.Drawing.Size(24, 24);
			toolTipItem1.Text = resources.GetString("toolTipItem7.Text");
			superToolTip1.Items.Add(toolTipItem1);
			this.tipLanguages.SuperTip = superToolTip1;
			this.tipLanguages.TabIndex = 1;
			this.tipLanguages.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipUpscale
			// 
			this.tipUpscale.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipUpscale.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipUpscale.Location = new System.Drawing.Point(233, 27);
			this.tipUpscale.Name = "tipUpscale";
			this.tipUpscale.Properties.AllowFocused = false;
			this.tipUpscale.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipUpscale.Properties.Appearance.Options.UseBackColor = true;
			this.tipUpscale.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipUpscale.Size = new System.Drawing.Size(24, 24);
			toolTipItem2.Text = resources.GetString("toolTipItem8.Text");
			superToolTip2.Items.Add(toolTipItem2);
			this.tipUpscale.SuperTip = superToolTip2;
			this.tipUpscale.TabIndex = 3;
			this.tipUpscale.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblPages
			// 
			this.lblPages.Location = new System.Drawing.Point(12, 80);
			this.lblPages.Name = "lblPages";
			this.lblPages.Size = new System.Drawing.Size(41, 13);
			this.lblPages.TabIndex = 7;
			this.lblPages.Text = "Page(s):";
			// 
			// txtPages
			// 
			this.txtPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPages.Location = new System.Drawing.Point(140, 77);
			this.txtPages.Name = "txtPages";
			this.txtPages.Size = new System.Drawing.Size(372, 20);
			this.txtPages.TabIndex = 9;
			// 
			// tipPages
			// 
			this.tipPages.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipPages.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipPages.Location = new System.Drawing.Point(110, 75);
			this.tipPages.Name = "tipPages";
			this.tipPages.Properties.AllowFocused = false;
			this.tipPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipPages.Properties.Appearance.Options.UseBackColor = true;
			this.tipPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipPages.Size = new System.Drawing.Size(24, 24);
			toolTipItem3.Text = resources.GetString("toolTipItem3.Text");
			superToolTip3.Items.Add(toolTipItem3);
			this.tipPages.SuperTip = superToolTip3;
			this.tipPages.TabIndex = 8;
			this.tipPages.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipDialog
			// 
			this.tipDialog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tipDialog.Appearance.Options.UseTextOptions = true;
			this.tipDialog.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.tipDialog.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.tipDialog.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tipDialog.Location = new System.Drawing.Point(0, 9);
			this.tipDialog.Name = "tipDialog";
			this.tipDialog.Size = new System.Drawing.Size(524, 31);
			this.tipDialog.TabIndex = 0;
			this.tipDialog.Text = "To use the Searchable PDF, please select \"Processed PDF\" as the File source in your Export action(s).";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(259, 320);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 17;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(12, 54);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(57, 13);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "Description:";
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(140, 51);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(372, 20);
			this.txtDescription.TabIndex = 3;
			// 
			// tipDescription
			// 
			this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDescription.Location = new System.Drawing.Point(110, 49);
			this.tipDescription.Name = "tipDescription";
			this.tipDescription.Properties.AllowFocused = false;
			this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
			this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDescription.Size = new System.Drawing.Size(24, 24);
			toolTipItem4.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip4.Items.Add(toolTipItem4);
			this.tipDescription.SuperTip = superToolTip4;
			this.tipDescription.TabIndex = 2;
			this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstEngine
			// 
			this.lstEngine.Location = new System.Drawing.Point(135, 83);
			this.lstEngine.Name = "lstEngine";
			this.lstEngine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lstEngine.Properties.Appearance.Options.UseBackColor = true;
			this.lstEngine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lstEngine.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Azure AI Vision / AI Document Intelligence"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Tesseract")});
			this.lstEngine.Size = new System.Drawing.Size(300, 216);
			this.lstEngine.TabIndex = 13;
			this.lstEngine.SelectedIndexChanged += new System.EventHandler(this.lstEngine_SelectedIndexChanged);
			// 
			// lblEngine
			// 
			this.lblEngine.Location = new System.Drawing.Point(12, 132);
			this.lblEngine.Name = "lblEngine";
			this.lblEngine.Size = new System.Drawing.Size(88, 13);
			this.lblEngine.TabIndex = 12;
			this.lblEngine.Text = "Extraction engine:";
			// 
			// panelAzure
			// 
			this.panelAzure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelAzure.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelAzure.Controls.Add(this.tipResource);
			this.panelAzure.Controls.Add(this.lblResource);
			this.panelAzure.Controls.Add(this.lstResource);
			this.panelAzure.Controls.Add(this.tipEndPoint);
			this.panelAzure.Controls.Add(this.lblEndpoint);
			this.panelAzure.Controls.Add(this.txtEndpoint);
			this.panelAzure.Controls.Add(this.lblProcessing);
			this.panelAzure.Controls.Add(this.chkAutoRotate);
			this.panelAzure.Controls.Add(this.chkDeskew);
			this.panelAzure.Location = new System.Drawing.Point(0, 152);
			this.panelAzure.Name = "panelAzure";
			this.panelAzure.Size = new System.Drawing.Size(524, 79);
			this.panelAzure.TabIndex = 14;
			// 
			// tipResource
			// 
			this.tipResource.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipResource.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipResource.Location = new System.Drawing.Point(233, 1);
			this.tipResource.Name = "tipResource";
			this.tipResource.Properties.AllowFocused = false;
			this.tipResource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipResource.Properties.Appearance.Options.UseBackColor = true;
			this.tipResource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipResource.Size = new System.Drawing.Size(24, 24);
			toolTipItem5.Text = "Select the Azure Document Intelligence Resource where you generated your custom classification model";
			superToolTip5.Items.Add(toolTipItem5);
			this.tipResource.SuperTip = superToolTip5;
			this.tipResource.TabIndex = 1;
			// 
			// lblResource
			// 
			this.lblResource.Location = new System.Drawing.Point(157, 6);
			this.lblResource.Name = "lblResource";
			this.lblResource.Size = new System.Drawing.Size(49, 13);
			this.lblResource.TabIndex = 0;
			this.lblResource.Text = "Resource:";
			// 
			// lstResource
			// 
			this.lstResource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstResource.Location = new System.Drawing.Point(262, 3);
			this.lstResource.Name = "lstResource";
			toolTipItem6.Text = "Azure resources";
			superToolTip6.Items.Add(toolTipItem6);
			this.lstResource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip6, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstResource.Properties.DropDownRows = 30;
			this.lstResource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.lstResource.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstResource_Properties_ButtonClick);
			this.lstResource.Size = new System.Drawing.Size(249, 20);
			this.lstResource.TabIndex = 2;
			this.lstResource.SelectedIndexChanged += new System.EventHandler(this.lstResource_SelectedIndexChanged);
			// 
			// tipEndPoint
			// 
			this.tipEndPoint.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipEndPoint.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipEndPoint.Location = new System.Drawing.Point(233, 27);
			this.tipEndPoint.Name = "tipEndPoint";
			this.tipEndPoint.Properties.AllowFocused = false;
			this.tipEndPoint.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipEndPoint.Properties.Appearance.Options.UseBackColor = true;
			this.tipEndPoint.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipEndPoint.Size = new System.Drawing.Size(24, 24);
			toolTipItem7.Text = "This is the endpoint of your Azure Document Intelligence Resource as displayed in the Azure Portal";
			superToolTip7.Items.Add(toolTipItem7);
			this.tipEndPoint.SuperTip = superToolTip7;
			this.tipEndPoint.TabIndex = 4;
			this.tipEndPoint.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblEndpoint
			// 
			this.lblEndpoint.Location = new System.Drawing.Point(157, 32);
			this.lblEndpoint.Name = "lblEndpoint";
			this.lblEndpoint.Size = new System.Drawing.Size(46, 13);
			this.lblEndpoint.TabIndex = 3;
			this.lblEndpoint.Text = "Endpoint:";
			// 
			// txtEndpoint
			// 
			this.txtEndpoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtEndpoint.Location = new System.Drawing.Point(262, 29);
			this.txtEndpoint.Name = "txtEndpoint";
			this.txtEndpoint.Properties.ReadOnly = true;
			this.txtEndpoint.Size = new System.Drawing.Size(249, 20);
			this.txtEndpoint.TabIndex = 5;
			// 
			// lblProcessing
			// 
			this.lblProcessing.Location = new System.Drawing.Point(156, 58);
			this.lblProcessing.Name = "lblProcessing";
			this.lblProcessing.Size = new System.Drawing.Size(55, 13);
			this.lblProcessing.TabIndex = 11;
			this.lblProcessing.Text = "Processing:";
			// 
			// chkAutoRotate
			// 
			this.chkAutoRotate.Location = new System.Drawing.Point(393, 55);
			this.chkAutoRotate.Name = "chkAutoRotate";
			this.chkAutoRotate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkAutoRotate.Properties.Caption = "Auto rotate";
			this.chkAutoRotate.Size = new System.Drawing.Size(80, 19);
			this.chkAutoRotate.TabIndex = 13;
			// 
			// chkDeskew
			// 
			this.chkDeskew.Location = new System.Drawing.Point(261, 55);
			this.chkDeskew.Name = "chkDeskew";
			this.chkDeskew.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkDeskew.Properties.Caption = "Deskew";
			this.chkDeskew.Size = new System.Drawing.Size(80, 19);
			this.chkDeskew.TabIndex = 12;
			// 
			// panelTesseract
			// 
			this.panelTesseract.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelTesseract.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelTesseract.Controls.Add(this.lstLanguages);
			this.panelTesseract.Controls.Add(this.lblLanguages);
			this.panelTesseract.Controls.Add(this.chkUpscale);
			this.panelTesseract.Controls.Add(this.tipLanguages);
			this.panelTesseract.Controls.Add(this.tipUpscale);
			this.panelTesseract.Enabled = false;
			this.panelTesseract.Location = new System.Drawing.Point(0, 256);
			this.panelTesseract.Name = "panelTesseract";
			this.panelTesseract.Size = new System.Drawing.Size(524, 52);
			this.panelTesseract.TabIndex = 15;
			// 
			// chkConvertSearchable
			// 
			this.chkConvertSearchable.Location = new System.Drawing.Point(139, 103);
			this.chkConvertSearchable.Name = "chkConvertSearchable";
			this.chkConvertSearchable.Properties.Caption = " Also convert already searchable PDFs";
			this.chkConvertSearchable.Size = new System.Drawing.Size(224, 19);
			this.chkConvertSearchable.TabIndex = 11;
			// 
			// tipConvertSearchable
			// 
			this.tipConvertSearchable.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipConvertSearchable.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipConvertSearchable.Location = new System.Drawing.Point(110, 101);
			this.tipConvertSearchable.Name = "tipConvertSearchable";
			this.tipConvertSearchable.Properties.AllowFocused = false;
			this.tipConvertSearchable.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipConvertSearchable.Properties.Appearance.Options.UseBackColor = true;
			this.tipConvertSearchable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipConvertSearchable.Size = new System.Drawing.Size(24, 24);
			toolTipItem8.Text = "Disable the option if you want to skip processing of already searchable PDFs.\r\nEnable it if you want to improve already searchable PDFs with a superior search layer.";
			superToolTip8.Items.Add(toolTipItem8);
			this.tipConvertSearchable.SuperTip = superToolTip8;
			this.tipConvertSearchable.TabIndex = 10;
			this.tipConvertSearchable.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// ConvertToSearchablePdfSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(524, 355);
			this.Controls.Add(this.chkConvertSearchable);
			this.Controls.Add(this.tipConvertSearchable);
			this.Controls.Add(this.lblEngine);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.tipDescription);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.lblPages);
			this.Controls.Add(this.txtPages);
			this.Controls.Add(this.tipPages);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tipDialog);
			this.Controls.Add(this.panelAzure);
			this.Controls.Add(this.panelTesseract);
			this.Controls.Add(this.lstEngine);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConvertToSearchablePdfSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Convert to Searchable PDF - Setup";
			this.Load += new System.EventHandler(this.ConvertToSearchablePdfSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.lstLanguages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUpscale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipLanguages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipUpscale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstEngine.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelAzure)).EndInit();
			this.panelAzure.ResumeLayout(false);
			this.panelAzure.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipResource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstResource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipEndPoint.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDeskew.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTesseract)).EndInit();
			this.panelTesseract.ResumeLayout(false);
			this.panelTesseract.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkConvertSearchable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipConvertSearchable.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
