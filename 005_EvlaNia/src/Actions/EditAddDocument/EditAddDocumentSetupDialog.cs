/*
 * A setup dialog that edits an EditAddDocumentSettings object through DevExpress controls. The
 * constructor fills the folder combos with field labels and the five result combos with Field
 * objects, primes the file-name formula editor against a preview document, and then calls Display
 * to copy the settings into the controls. OK validates the first folder and then calls Save, which
 * writes the controls back into the same settings object the caller passed in. Cancel never calls
 * Save. Copy saves into a deep copy before placing it on the clipboard, and Paste only redisplays,
 * so m_Settings changes only on OK. Display and Save both use m_Fields to convert folder text
 * between field tags and labels.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using DevExpress.XtraBars;
using RaltaVik.Extensions;
using EvlaNia.Document;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraPrinting;

namespace EvlaNia.Actions.EditAddDocument
{
	/// <summary>
	/// Summary description for EditAddDocumentSetupDialog.
	/// </summary>
	public class EditAddDocumentSetupDialog : DevExpress.XtraEditors.XtraForm
	{
		private readonly AppSettings m_AppSettings;
		/// <summary>
		/// The caller's settings object; Save writes into it in place when OK succeeds, so the
		/// caller sees the edits through its own reference.
		/// </summary>
		private readonly EditAddDocumentSettings m_Settings;

		private readonly ServerInfo m_ServerInfo;
		/// <summary>
		/// Captured once at construction; the preview document used to prime the file-name
		/// evaluator is dated ten minutes before this moment.
		/// </summary>
		private readonly DateTime m_SetupStart;
		/// <summary>
		/// Field list shared by the combos and by the tag/label conversions in Display and Save.
		/// </summary>
		private readonly Field[] m_Fields;

		private System.ComponentModel.IContainer components;
		private LabelControl lblDirectories;
		private PictureEdit tipDescription;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private TextEdit txtDescription;
		private LabelControl lblDescription;
		private SimpleButton btnNetworkFolders;
		private SimpleButton btnHelp;
		private DropDownButton btnSettings;
		private PopupMenu popupMenuSettings;
		private BarButtonItem mnuCopy;
		private BarButtonItem mnuPaste;
		private BarManager barManagerPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private DevExpress.Utils.ToolTipController toolTipController;
		private PictureEdit tipFiles;
		private PictureEdit tipNotFoundNames;
		private ComboBoxEdit lstNotFoundNames;
		private PictureEdit tipFoundNames;
		private ComboBoxEdit lstFoundNames;
		private PictureEdit tipNotFoundCount;
		private ComboBoxEdit lstNotFoundCount;
		private LabelControl lblNotFound;
		private PictureEdit tipFoundCount;
		private ComboBoxEdit lstFoundCount;
		private LabelControl lblFound;
		private PictureEdit tipFilesCount;
		private ComboBoxEdit lstFilesCount;
		private LabelControl lblFilesCount;
		private PictureEdit tipFolders;
		private PictureEdit tipAlphabetical;
		private LabelControl lblNames;
		private LabelControl lblCounts;
		private Controls.CbGroupControl.CbGroupControl grpSettings;
		private Controls.CbGroupControl.CbGroupControl grpResult;
		private CheckEdit chkIgnoreOldFiles;
		private SpinEdit txtDays;
		private LabelControl lblDays;
		private Controls.Formula txtFiles;
		private LabelControl lblFiles;
		private LabelControl lblAlphabetical;
		private ComboBoxEdit lstAlphabetical;
		private LabelControl lblAppend;
		private ComboBoxEdit lstAppend;
		private PictureEdit tipAppend;
		private Controls.CbGroupControl.CbGroupControl grpFiles;
		private ComboBoxEdit lstDirectory2;
		private ComboBoxEdit lstDirectory1;
		private ComboBoxEdit lstDirectory3;
		private PictureEdit tipIgnoreOldFiles;
		private LabelControl labelControl1;

		/// <summary>
		/// Display the settings on the dialog
		/// </summary>
		/// <param name="settings">Settings to display</param>
		private void Display(EditAddDocumentSettings settings)
		{
			// Display the description
			txtDescription.Text = settings.Description.Trim();

			// Display the folders
			lstDirectory1.Text = Field.TagToLabel(m_Fields, settings.Directories[0].Trim());
			// Display requires settings.Directories to hold at least three entries; each one is
			// trimmed and shown as label text rather than as a stored tag.
			lstDirectory2.Text = Field.TagToLabel(m_Fields, settings.Directories[1].Trim());
			lstDirectory3.Text = Field.TagToLabel(m_Fields, settings.Directories[2].Trim());

			// Display the file name
			txtFiles.Value = settings.FileNames;
			chkIgnoreOldFiles.Checked = settings.IgnoreOldFiles;
			txtDays.Value = settings.Days;
			// Sort true selects index 1 ("Alphabetical"), false selects index 0 ("Sequence of file
			// list").
			lstAlphabetical.SelectedIndex = settings.Sort == true ? 1 : 0;
			// The mapping is the reverse of Sort: Append true selects index 0 ("Append"), false
			// selects index 1 ("Prepend").
			lstAppend.SelectedIndex = settings.Append == true ? 0 : 1;

			// Select the files count field
			lstFilesCount.SelectTypeId(settings.FilesCountFieldId);

			// Select the file count found field
			lstFoundCount.SelectTypeId(settings.FoundCountFieldId);

			// Select the file count not found field
			lstNotFoundCount.SelectTypeId(settings.NotFoundCountFieldId);

			// Select the file name found field
			lstFoundNames.SelectTypeId(settings.FoundFieldId);

			// Select the file name not found field
			lstNotFoundNames.SelectTypeId(settings.NotFoundFieldId);
		}

		/// <summary>
		/// Saves the settings to the settings object
		/// </summary>
		/// <param name="settings">Settings to save to</param>
		private void Save(EditAddDocumentSettings settings)
		{
			// Save mirrors Display field for field, so a value added to one must be added to the
			// other or it will not round-trip.
			settings.Description = txtDescription.Text.Trim();

			// Save the folders
			settings.Directories = new[]
			{
				Field.LabelToTag(m_Fields, lstDirectory1.Text.Trim()),
				Field.LabelToTag(m_Fields, lstDirectory2.Text.Trim()),
				Field.LabelToTag(m_Fields, lstDirectory3.Text.Trim()),
			};

			// Save the file name
			settings.FileNames = txtFiles.Value;
			settings.IgnoreOldFiles = chkIgnoreOldFiles.Checked;
			// The spin editor is bounded 1 to 999 with mask ##0; Convert.ToInt32 rounds any
			// fractional decimal instead of truncating it.
			settings.Days = Convert.ToInt32(txtDays.Value);
			// Inverse of Display: index 1 means sorted, and any other index, including -1 for no
			// selection, means list order.
			settings.Sort = (1 == lstAlphabetical.SelectedIndex);
			// Index 0 means append; "Prepend" or no selection stores false.
			settings.Append = (lstAppend.SelectedIndex == 0);

			// Save the file count field
			settings.FilesCountFieldId = ((Field)lstFilesCount.SelectedItem)?.Id ?? System.Guid.Empty;

			// Save the file count found field
			settings.FoundCountFieldId = ((Field)lstFoundCount.SelectedItem)?.Id ?? System.Guid.Empty;

			// Save the file count not found field
			settings.NotFoundCountFieldId = ((Field)lstNotFoundCount.SelectedItem)?.Id ?? System.Guid.Empty;

			// Save the file name found field
			settings.FoundFieldId = ((Field)lstFoundNames.SelectedItem)?.Id ?? System.Guid.Empty;

			// Save the file name not found field
			settings.NotFoundFieldId = ((Field)lstNotFoundNames.SelectedItem)?.Id ?? System.Guid.Empty;
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="settings">Settings for the dialog</param>
		public EditAddDocumentSetupDialog(AppSettings appSettings, EditAddDocumentSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields)
		{
			// InitializeComponent has to run first, because every line below uses the controls it
			// creates.
			InitializeComponent();
			Opacity = 0;

			// Replaces the designer title; for example, actionNumber "5" and label "Add documents"
			// give "5 Add documents - Setup".
			Text = actionNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			m_SetupStart = DateTime.Now;
			m_Fields = fields;

			// The folder combos receive plain label strings, so picking one raises
			// SelectedIndexChanged with a string item, which the handlers below wrap as a field
			// reference.
			var labels = fields.Select(field => field.FieldLabel).ToArray();
			foreach (var lst in new[] { lstDirectory1, lstDirectory2, lstDirectory3 })
				lst.Properties.Items.AddRange(labels);

			foreach (var lst in new[] { lstFilesCount, lstFoundCount, lstNotFoundCount, lstFoundNames, lstNotFoundNames })
			{
				// A blank Field comes first in each result combo so a user can choose no field;
				// Save stores Guid.Empty when the selection is null or its Id is null.
				lst.Properties.Items.Add(new Field());
				lst.Properties.Items.AddRange(fields);
			}

			// intialize the editor
			txtFiles.Evaluator = new EvaluateMergeFileName(null, EvaluateText.SyntaxType.WindowsPathNoLevel);
			((EvaluateMergeFileName)txtFiles.Evaluator).Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null);

			// Display runs last so the combos already hold their items when SelectTypeId looks for
			// a match.
			Display(m_Settings);
		}

		private void EditAddDocumentSetupDialog_Load(object sender, System.EventArgs e)
		{
			// Window settings are looked up by the form's Name, and only the width may be resized.
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
		}

		private void lstDirectory1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selecting "Customer" yields "{ Field, Customer }". The guard skips the update when
			// the selected item already starts with "{ Field, ", so a wrapped value is not wrapped
			// twice.
			string value = "{ Field, " + (string)lstDirectory1.SelectedItem + " }";
			if (false == value.StartsWith("{ Field, { Field, "))
				lstDirectory1.Text = value;
		}

		private void lstDirectory1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Index 0 is the Combo drop-down button, and index 1 is the ellipsis "Browse" button
			// added in InitializeComponent.
			if (e.Button.Index == 1)
				Utilities.BrowseForDirectory(lstDirectory1);
		}

		private void lstDirectory2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string value = "{ Field, " + (string)lstDirectory2.SelectedItem + " }";
			if (false == value.StartsWith("{ Field, { Field, "))
				lstDirectory2.Text = value;
		}

		private void lstDirectory2_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
				Utilities.BrowseForDirectory(lstDirectory2);
		}

		private void lstDirectory3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string value = "{ Field, " + (string)lstDirectory3.SelectedItem + " }";
			if (false == value.StartsWith("{ Field, { Field, "))
				lstDirectory3.Text = value;
		}

		private void lstDirectory3_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
				Utilities.BrowseForDirectory(lstDirectory3);
		}

		private void chkIgnoreOldFiles_CheckedChanged(object sender, System.EventArgs e)
		{
			// The designer creates txtDays disabled, and setting Checked in Display raises this
			// handler, so the enabled state follows the loaded setting.
			txtDays.Enabled = chkIgnoreOldFiles.Checked;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Resetting to None keeps the dialog open if CheckSettings or Save throws; only a full
			// success sets OK, which closes the modal form.
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// The exception message, for example "Please provide a source folder.", is shown
				// under the dialog's title.
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		private void CheckSettings()
		{
			// Only the first folder is required; folders two and three may be blank, and text that
			// is only whitespace counts as blank.
			if (string.IsNullOrWhiteSpace(lstDirectory1.Text))
			{
				// Focus moves to the offending combo before the throw, so the user lands on it
				// after dismissing the message box.
				lstDirectory1.Focus();
				throw new Exception("Please provide a source folder.");
			}
		}

		private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Paste is enabled only when the clipboard currently yields an EditAddDocumentSettings
			// object.
			mnuPaste.Enabled = (ClipBoard.FromClipboard<EditAddDocumentSettings>() != null);
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Saving into a deep copy captures the unconfirmed edits without touching m_Settings;
			// any failure in Save or in the clipboard call produces the same generic message.
			var settings = m_Settings.DeepCopy();
			try
			{
				Save(settings);
				ClipBoard.ToClipboard(settings);
			}
			catch (Exception)
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Pasted values reach only the controls; they are written into m_Settings only if the
			// user then presses OK.
			EditAddDocumentSettings settings = ClipBoard.FromClipboard<EditAddDocumentSettings>();
			if (settings != null)
				Display(settings);
		}

		private void btnNetworkFolders_Click(object sender, EventArgs e)
		{
			// The network folders dialog is shown modally and disposed when it closes; nothing
			// from it is read back.
			using (NetworkFoldersDialog dialog = new NetworkFoldersDialog(m_AppSettings, m_ServerInfo.Url))
				dialog.ShowDialog(this);
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Process.Start("https://help.example/metaserver/help/edit/140-030");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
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
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditAddDocumentSetupDialog));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
			this.lblDirectories = new DevExpress.XtraEditors.LabelControl();
			this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.txtDescription = new DevExpress.XtraEditors.TextEdit();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.btnNetworkFolders = new DevExpress.XtraEditors.SimpleButton();
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.tipFiles = new DevExpress.XtraEditors.PictureEdit();
			this.tipFolders = new DevExpress.XtraEditors.PictureEdit();
			this.tipAlphabetical = new DevExpress.XtraEditors.PictureEdit();
			this.tipFilesCount = new DevExpress.XtraEditors.PictureEdit();
			this.lstFilesCount = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblFilesCount = new DevExpress.XtraEditors.LabelControl();
			this.tipFoundCount = new DevExpress.XtraEditors.PictureEdit();
			this.lstFoundCount = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblFound = new DevExpress.XtraEditors.LabelControl();
			this.tipNotFoundCount = new DevExpress.XtraEditors.PictureEdit();
			this.lstNotFoundCount = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblNotFound = new DevExpress.XtraEditors.LabelControl();
			this.tipNotFoundNames = new DevExpress.XtraEditors.PictureEdit();
			this.lstNotFoundNames = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipFoundNames = new DevExpress.XtraEditors.PictureEdit();
			this.lstFoundNames = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblCounts = new DevExpress.XtraEditors.LabelControl();
			this.lblNames = new DevExpress.XtraEditors.LabelControl();
			this.grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.grpResult = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.chkIgnoreOldFiles = new DevExpress.XtraEditors.CheckEdit();
			this.txtDays = new DevExpress.XtraEditors.SpinEdit();
			this.lblDays = new DevExpress.XtraEditors.LabelControl();
			this.txtFiles = new EvlaNia.Controls.Formula();
			this.lblFiles = new DevExpress.XtraEditors.LabelControl();
			this.lstAlphabetical = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblAlphabetical = new DevExpress.XtraEditors.LabelControl();
			this.lblAppend = new DevExpress.XtraEditors.LabelControl();
			this.lstAppend = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipAppend = new DevExpress.XtraEditors.PictureEdit();
			this.grpFiles = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.tipIgnoreOldFiles = new DevExpress.XtraEditors.PictureEdit();
			this.lstDirectory3 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstDirectory2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstDirectory1 = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFiles.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFolders.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipAlphabetical.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFilesCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFilesCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFoundCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFoundCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipNotFoundCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstNotFoundCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipNotFoundNames.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstNotFoundNames.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFoundNames.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFoundNames.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
			this.grpSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
			this.grpResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkIgnoreOldFiles.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDays.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstAlphabetical.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstAppend.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipAppend.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpFiles)).BeginInit();
			this.grpFiles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipIgnoreOldFiles.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDirectory3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDirectory2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDirectory1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDirectories
			// 
			this.lblDirectories.Location = new System.Drawing.Point(9, 25);
			this.lblDirectories.Name = "lblDirectories";
			this.lblDirectories.Size = new System.Drawing.Size(39, 13);
			this.lblDirectories.TabIndex = 1;
			this.lblDirectories.Text = "Folders:";
			// 
			// tipDescription
			// 
			this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDescription.Location = new System.Drawing.Point(140, 18);
			this.tipDescription.Name = "tipDescription";
			this.tipDescription.Properties.AllowFocused = false;
			this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
			this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDescription.Size = new System.Drawing.Size(24, 24);
			toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip1.Items.Add(toolTipItem1);
			this.tipDescription.SuperTip = superToolTip1;
			this.tipDescription.TabIndex = 1;
			this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(170, 20);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(501, 20);
			this.txtDescription.TabIndex = 2;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(9, 23);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(57, 13);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Description:";
			// 
			// btnNetworkFolders
			// 
			this.btnNetworkFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNetworkFolders.Location = new System.Drawing.Point(325, 529);
			this.btnNetworkFolders.Name = "btnNetworkFolders";
			this.btnNetworkFolders.Size = new System.Drawing.Size(100, 23);
			this.btnNetworkFolders.TabIndex = 4;
			this.btnNetworkFolders.Text = "Network Folders";
			this.btnNetworkFolders.Click += new System.EventHandler(this.btnNetworkFolders_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(439, 529);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 529);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 3;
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
			this.barManagerPopupMenu.MaxItemId = 2;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(704, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 564);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(704, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 564);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(704, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 564);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(617, 529);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(528, 529);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// toolTipController
			// 
			this.toolTipController.AutoPopDelay = 20000;
			// 
			// tipFiles
			// 
			this.tipFiles.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipFiles.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipFiles.Location = new System.Drawing.Point(140, 98);
			this.tipFiles.Name = "tipFiles";
			this.tipFiles.Properties.AllowFocused = false;
			this.tipFiles.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipFiles.Properties.Appearance.Options.UseBackColor = true;
			this.tipFiles.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipFiles.Size = new System.Drawing.Size(24, 24);
			toolTipItem2.Text = resources.GetString("toolTipItem7.Text");
			superToolTip2.Items.Add(toolTipItem2);
			this.tipFiles.SuperTip = superToolTip2;
			this.tipFiles.TabIndex = 7;
			this.tipFiles.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipFolders
			// 
			this.tipFolders.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipFolders.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipFolders.Location = new System.Drawing.Point(136, 20);
			this.tipFolders.Name = "tipFolders";
			this.tipFolders.Properties.AllowFocused = false;
			this.tipFolders.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipFolders.Properties.Appearance.Options.UseBackColor = true;
			this.tipFolders.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipFolders.Size = new System.Drawing.Size(24, 24);
			toolTipItem3.Text = resources.GetString("toolTipItem6.Text");
			superToolTip3.Items.Add(toolTipItem3);
			this.tipFolders.SuperTip = superToolTip3;
			this.tipFolders.TabIndex = 2;
			this.tipFolders.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipAlphabetical
			// 
			this.tipAlphabetical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tipAlphabetical.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipAlphabetical.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipAlphabetical.Location = new System.Drawing.Point(140, 166);
			this.tipAlphabetical.Name = "tipAlphabetical";
			this.tipAlphabetical.Properties.AllowFocused = false;
			this.tipAlphabetical.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipAlphabetical.Properties.Appearance.Options.UseBackColor = true;
			this.tipAlphabetical.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipAlphabetical.Size = new System.Drawing.Size(24, 24);
			toolTipItem4.Text = "You can add the external documents in the sequence as specified in your \"External" +
    " document list\" field or you can add them in alphabetical order.";
			superToolTip4.Items.Add(toolTipItem4);
			this.tipAlphabetical.SuperTip = superToolTip4;
			this.tipAlphabetical.TabIndex = 14;
			this.tipAlphabetical.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipFilesCount
			// 
			this.tipFilesCount.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipFilesCount.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipFilesCount.Location = new System.Drawing.Point(140, 40);
			this.tipFilesCount.Name = "tipFilesCount";
			this.tipFilesCount.Properties.AllowFocused = false;
			this.tipFilesCount.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipFilesCount.Properties.Appearance.Options.UseBackColor = true;
			this.tipFilesCount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipFilesCount.Size = new System.Drawing.Size(24, 24);
			toolTipItem5.Text = "Specify a field to hold the document count of the \"External document list\" field" +
    ".";
			superToolTip5.Items.Add(toolTipItem5);
			this.tipFilesCount.SuperTip = superToolTip5;
			this.tipFilesCount.TabIndex = 3;
			this.tipFilesCount.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstFilesCount
			// 
			this.lstFilesCount.Location = new System.Drawing.Point(170, 42);
			this.lstFilesCount.Name = "lstFilesCount";
			this.lstFilesCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstFilesCount.Properties.DropDownRows = 15;
			this.lstFilesCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFilesCount.Size = new System.Drawing.Size(225, 20);
			this.lstFilesCount.TabIndex = 4;
			// 
			// lblFilesCount
			// 
			this.lblFilesCount.Location = new System.Drawing.Point(9, 45);
			this.lblFilesCount.Name = "lblFilesCount";
			this.lblFilesCount.Size = new System.Drawing.Size(121, 13);
			this.lblFilesCount.TabIndex = 2;
			this.lblFilesCount.Text = "Documents searched for:";
			// 
			// tipFoundCount
			// 
			this.tipFoundCount.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipFoundCount.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipFoundCount.Location = new System.Drawing.Point(140, 66);
			this.tipFoundCount.Name = "tipFoundCount";
			this.tipFoundCount.Properties.AllowFocused = false;
			this.tipFoundCount.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipFoundCount.Properties.Appearance.Options.UseBackColor = true;
			this.tipFoundCount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipFoundCount.Size = new System.Drawing.Size(24, 24);
			toolTipItem6.Text = "Specify a field to hold the document count of all the documents found in the spec" +
    "ified folders.";
			superToolTip6.Items.Add(toolTipItem6);
			this.tipFoundCount.SuperTip = superToolTip6;
			this.tipFoundCount.TabIndex = 6;
			this.tipFoundCount.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstFoundCount
			// 
			this.lstFoundCount.Location = new System.Drawing.Point(170, 68);
			this.lstFoundCount.Name = "lstFoundCount";
			this.lstFoundCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstFoundCount.Properties.DropDownRows = 15;
			this.lstFoundCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFoundCount.Size = new System.Drawing.Size(225, 20);
			this.lstFoundCount.TabIndex = 7;
			// 
			// lblFound
			// 
			this.lblFound.Location = new System.Drawing.Point(9, 71);
			this.lblFound.Name = "lblFound";
			this.lblFound.Size = new System.Drawing.Size(88, 13);
			this.lblFound.TabIndex = 5;
			this.lblFound.Text = "Documents found:";
			// 
			// tipNotFoundCount
			// 
			this.tipNotFoundCount.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipNotFoundCount.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipNotFoundCount.Location = new System.Drawing.Point(140, 92);
			this.tipNotFoundCount.Name = "tipNotFoundCount";
			this.tipNotFoundCount.Properties.AllowFocused = false;
			this.tipNotFoundCount.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipNotFoundCount.Properties.Appearance.Options.UseBackColor = true;
			this.tipNotFoundCount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipNotFoundCount.Size = new System.Drawing.Size(24, 24);
			toolTipItem7.Text = "Specify a field to hold the document count of the documents NOT found in the spec" +
    "ified folders.";
			superToolTip7.Items.Add(toolTipItem7);
			this.tipNotFoundCount.SuperTip = superToolTip7;
			this.tipNotFoundCount.TabIndex = 11;
			this.tipNotFoundCount.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstNotFoundCount
			// 
			this.lstNotFoundCount.Location = new System.Drawing.Point(170, 94);
			this.lstNotFoundCount.Name = "lstNotFoundCount";
			this.lstNotFoundCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstNotFoundCount.Properties.DropDownRows = 15;
			this.lstNotFoundCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstNotFoundCount.Size = new System.Drawing.Size(225, 20);
			this.lstNotFoundCount.TabIndex = 12;
			// 
			// lblNotFound
			// 
			this.lblNotFound.Location = new System.Drawing.Point(9, 97);
			this.lblNotFound.Name = "lblNotFound";
			this.lblNotFound.Size = new System.Drawing.Size(107, 13);
			this.lblNotFound.TabIndex = 10;
			this.lblNotFound.Text = "Documents not found:";
			// 
			// tipNotFoundNames
			// 
			this.tipNotFoundNames.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipNotFoundNames.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipNotFoundNames.Location = new System.Drawing.Point(416, 92);
			this.tipNotFoundNames.Name = "tipNotFoundNames";
			this.tipNotFoundNames.Properties.AllowFocused = false;
			this.tipNotFoundNames.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipNotFoundNames.Properties.Appearance.Options.UseBackColor = true;
			this.tipNotFoundNames.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipNotFoundNames.Size = new System.Drawing.Size(24, 24);
			toolTipItem8.Text = "Specify a field to hold a list of the document file names NOT found in the speci" +
    "fied folders.";
			superToolTip8.Items.Add(toolTipItem8);
			this.tipNotFoundNames.SuperTip = superToolTip8;
			this.tipNotFoundNames.TabIndex = 13;
			this.tipNotFoundNames.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstNotFoundNames
			// 
			this.lstNotFoundNames.Location = new System.Drawing.Point(446, 94);
			this.lstNotFoundNames.Name = "lstNotFoundNames";
			this.lstNotFoundNames.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstNotFoundNames.Properties.DropDownRows = 15;
			this.lstNotFoundNames.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstNotFoundNames.Size = new System.Drawing.Size(225, 20);
			this.lstNotFoundNames.TabIndex = 14;
			// 
			// tipFoundNames
			// 
			this.tipFoundNames.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipFoundNames.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipFoundNames.Location = new System.Drawing.Point(416, 66);
			this.tipFoundNames.Name = "tipFoundNames";
			this.tipFoundNames.Properties.AllowFocused = false;
			this.tipFoundNames.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipFoundNames.Properties.Appearance.Options.UseBackColor = true;
			this.tipFoundNames.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipFoundNames.Size = new System.Drawing.Size(24, 24);
			toolTipItem9.Text = "Specify a field to hold a list of the document file names found in the specified " +
    "folders.";
			superToolTip9.Items.Add(toolTipItem9);
			this.tipFoundNames.SuperTip = superToolTip9;
			this.tipFoundNames.TabIndex = 8;
			this.tipFoundNames.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstFoundNames
			// 
			this.lstFoundNames.Location = new System.Drawing.Point(446, 68);
			this.lstFoundNames.Name = "lstFoundNames";
			this.lstFoundNames.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstFoundNames.Properties.DropDownRows = 15;
			this.lstFoundNames.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFoundNames.Size = new System.Drawing.Size(225, 20);
			this.lstFoundNames.TabIndex = 9;
			// 
			// lblCounts
			// 
			this.lblCounts.Appearance.Options.UseTextOptions = true;
			this.lblCounts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblCounts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblCounts.Location = new System.Drawing.Point(170, 19);
			this.lblCounts.Name = "lblCounts";
			this.lblCounts.Size = new System.Drawing.Size(225, 13);
			this.lblCounts.TabIndex = 0;
			this.lblCounts.Text = "Counts";
			// 
			// lblNames
			// 
			this.lblNames.Appearance.Options.UseTextOptions = true;
			this.lblNames.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblNames.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblNames.Location = new System.Drawing.Point(446, 19);
			this.lblNames.Name = "lblNames";
			this.lblNames.Size = new System.Drawing.Size(225, 13);
			this.lblNames.TabIndex = 1;
			this.lblNames.Text = "Names";
			// 
			// grpSettings
			// 
			this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpSettings.Controls.Add(this.labelControl1);
			this.grpSettings.Controls.Add(this.lblDescription);
			this.grpSettings.Controls.Add(this.txtDescription);
			this.grpSettings.Controls.Add(this.tipDescription);
			this.grpSettings.Location = new System.Drawing.Point(12, 1);
			this.grpSettings.Name = "grpSettings";
			this.grpSettings.Size = new System.Drawing.Size(680, 166);
			this.grpSettings.TabIndex = 0;
			// 
			// labelControl1
			// 
			this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1.Location = new System.Drawing.Point(9, 43);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(662, 116);
			this.labelControl1.TabIndex = 3;
			this.labelControl1.Text = resources.GetString("labelControl1.Text");
			// 
			// grpResult
			// 
			this.grpResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpResult.Controls.Add(this.lblNames);
			this.grpResult.Controls.Add(this.lblCounts);
			this.grpResult.Controls.Add(this.lstNotFoundCount);
			this.grpResult.Controls.Add(this.lstFoundNames);
			this.grpResult.Controls.Add(this.tipFoundNames);
			this.grpResult.Controls.Add(this.lblFilesCount);
			this.grpResult.Controls.Add(this.lblFound);
			this.grpResult.Controls.Add(this.tipNotFoundNames);
			this.grpResult.Controls.Add(this.tipNotFoundCount);
			this.grpResult.Controls.Add(this.lblNotFound);
			this.grpResult.Controls.Add(this.lstNotFoundNames);
			this.grpResult.Controls.Add(this.tipFilesCount);
			this.grpResult.Controls.Add(this.tipFoundCount);
			this.grpResult.Controls.Add(this.lstFilesCount);
			this.grpResult.Controls.Add(this.lstFoundCount);
			this.grpResult.Location = new System.Drawing.Point(12, 393);
			this.grpResult.Name = "grpResult";
			this.grpResult.Size = new System.Drawing.Size(680, 124);
			this.grpResult.TabIndex = 2;
			this.grpResult.Text = "Result";
			// 
			// chkIgnoreOldFiles
			// 
			this.chkIgnoreOldFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkIgnoreOldFiles.Location = new System.Drawing.Point(169, 142);
			this.chkIgnoreOldFiles.Name = "chkIgnoreOldFiles";
			this.chkIgnoreOldFiles.Properties.Caption = "Ignore external documents older than:";
			this.chkIgnoreOldFiles.Size = new System.Drawing.Size(213, 19);
			this.chkIgnoreOldFiles.TabIndex = 10;
			this.chkIgnoreOldFiles.CheckedChanged += new System.EventHandler(this.chkIgnoreOldFiles_CheckedChanged);
			// 
			// txtDays
			// 
			this.txtDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtDays.EditValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.txtDays.Enabled = false;
			this.txtDays.Location = new System.Drawing.Point(388, 142);
			this.txtDays.Name = "txtDays";
			this.txtDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtDays.Properties.MaskSettings.Set("mask", "##0");
			this.txtDays.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.txtDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtDays.Size = new System.Drawing.Size(46, 20);
			this.txtDays.TabIndex = 11;
			// 
			// lblDays
			// 
			this.lblDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDays.Location = new System.Drawing.Point(440, 145);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(23, 13);
			this.lblDays.TabIndex = 12;
			this.lblDays.Text = "days";
			// 
			// txtFiles
			// 
			this.txtFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFiles.Evaluator = null;
			this.txtFiles.Location = new System.Drawing.Point(170, 98);
			this.txtFiles.Manager = this.barManagerPopupMenu;
			this.txtFiles.Name = "txtFiles";
			this.txtFiles.Size = new System.Drawing.Size(501, 41);
			this.txtFiles.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.WindowsPathNoLevel;
			this.txtFiles.TabIndex = 8;
			this.txtFiles.Value = new string[0];
			// 
			// lblFiles
			// 
			this.lblFiles.Location = new System.Drawing.Point(9, 103);
			this.lblFiles.Name = "lblFiles";
			this.lblFiles.Size = new System.Drawing.Size(115, 13);
			this.lblFiles.TabIndex = 6;
			this.lblFiles.Text = "External documents list:";
			// 
			// lstAlphabetical
			// 
			this.lstAlphabetical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lstAlphabetical.EditValue = "";
			this.lstAlphabetical.Location = new System.Drawing.Point(170, 168);
			this.lstAlphabetical.Name = "lstAlphabetical";
			this.lstAlphabetical.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstAlphabetical.Properties.Items.AddRange(new object[] {
            "Sequence of file list",
            "Alphabetical"});
			this.lstAlphabetical.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstAlphabetical.Size = new System.Drawing.Size(225, 20);
			this.lstAlphabetical.TabIndex = 15;
			// 
			// lblAlphabetical
			// 
			this.lblAlphabetical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblAlphabetical.Location = new System.Drawing.Point(9, 171);
			this.lblAlphabetical.Name = "lblAlphabetical";
			this.lblAlphabetical.Size = new System.Drawing.Size(83, 13);
			this.lblAlphabetical.TabIndex = 13;
			this.lblAlphabetical.Text = "Merge sequence:";
			// 
			// lblAppend
			// 
			this.lblAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblAppend.Location = new System.Drawing.Point(9, 197);
			this.lblAppend.Name = "lblAppend";
			this.lblAppend.Size = new System.Drawing.Size(73, 13);
			this.lblAppend.TabIndex = 16;
			this.lblAppend.Text = "Merge method:";
			// 
			// lstAppend
			// 
			this.lstAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lstAppend.Location = new System.Drawing.Point(170, 194);
			this.lstAppend.Name = "lstAppend";
			this.lstAppend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstAppend.Properties.Items.AddRange(new object[] {
            "Append",
            "Prepend"});
			this.lstAppend.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstAppend.Size = new System.Drawing.Size(225, 20);
			this.lstAppend.TabIndex = 18;
			// 
			// tipAppend
			// 
			this.tipAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tipAppend.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipAppend.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipAppend.Location = new System.Drawing.Point(140, 192);
			this.tipAppend.Name = "tipAppend";
			this.tipAppend.Properties.AllowFocused = false;
			this.tipAppend.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipAppend.Properties.Appearance.Options.UseBackColor = true;
			this.tipAppend.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipAppend.Size = new System.Drawing.Size(24, 24);
			toolTipItem10.Text = "You can add external documents after the last page of your document (Append) or b" +
    "efore the first page of your document (Prepend).";
			superToolTip10.Items.Add(toolTipItem10);
			this.tipAppend.SuperTip = superToolTip10;
			this.tipAppend.TabIndex = 17;
			this.tipAppend.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// grpFiles
			// 
			this.grpFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpFiles.Controls.Add(this.tipIgnoreOldFiles);
			this.grpFiles.Controls.Add(this.lstDirectory3);
			this.grpFiles.Controls.Add(this.lstDirectory2);
			this.grpFiles.Controls.Add(this.lstDirectory1);
			this.grpFiles.Controls.Add(this.lblDirectories);
			this.grpFiles.Controls.Add(this.lblAppend);
			this.grpFiles.Controls.Add(this.tipFolders);
			this.grpFiles.Controls.Add(this.chkIgnoreOldFiles);
			this.grpFiles.Controls.Add(this.lstAppend);
			this.grpFiles.Controls.Add(this.tipFiles);
			this.grpFiles.Controls.Add(this.lblDays);
			this.grpFiles.Controls.Add(this.tipAppend);
			this.grpFiles.Controls.Add(this.tipAlphabetical);
			this.grpFiles.Controls.Add(this.lblAlphabetical);
			this.grpFiles.Controls.Add(this.txtDays);
			this.grpFiles.Controls.Add(this.lstAlphabetical);
			this.grpFiles.Controls.Add(this.lblFiles);
			this.grpFiles.Controls.Add(this.txtFiles);
			this.grpFiles.Location = new System.Drawing.Point(12, 169);
			this.grpFiles.Name = "grpFiles";
			this.grpFiles.Size = new System.Drawing.Size(680, 224);
			this.grpFiles.TabIndex = 1;
			this.grpFiles.Text = "Documents";
			// 
			// tipIgnoreOldFiles
			// 
			this.tipIgnoreOldFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tipIgnoreOldFiles.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipIgnoreOldFiles.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipIgnoreOldFiles.Location = new System.Drawing.Point(140, 140);
			this.tipIgnoreOldFiles.Name = "tipIgnoreOldFiles";
			this.tipIgnoreOldFiles.Properties.AllowFocused = false;
			this.tipIgnoreOldFiles.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipIgnoreOldFiles.Properties.Appearance.Options.UseBackColor = true;
			this.tipIgnoreOldFiles.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipIgnoreOldFiles.Size = new System.Drawing.Size(24, 24);
			toolTipItem12.Text = resources.GetString("toolTipItem2.Text");
			superToolTip12.Items.Add(toolTipItem12);
			this.tipIgnoreOldFiles.SuperTip = superToolTip12;
			this.tipIgnoreOldFiles.TabIndex = 9;
			this.tipIgnoreOldFiles.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstDirectory3
			// 
			this.lstDirectory3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDirectory3.Location = new System.Drawing.Point(170, 72);
			this.lstDirectory3.Name = "lstDirectory3";
			toolTipItem13.Text = "Browse";
			superToolTip13.Items.Add(toolTipItem13);
			this.lstDirectory3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip13, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstDirectory3.Properties.DropDownRows = 15;
			this.lstDirectory3.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDirectory3_Properties_ButtonClick);
			this.lstDirectory3.Size = new System.Drawing.Size(501, 20);
			this.lstDirectory3.TabIndex = 5;
			this.lstDirectory3.SelectedIndexChanged += new System.EventHandler(this.lstDirectory3_SelectedIndexChanged);
			// 
			// lstDirectory2
			// 
			this.lstDirectory2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDirectory2.Location = new System.Drawing.Point(170, 46);
			this.lstDirectory2.Name = "lstDirectory2";
			toolTipItem14.Text = "Browse";
			superToolTip14.Items.Add(toolTipItem14);
			this.lstDirectory2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip14, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstDirectory2.Properties.DropDownRows = 15;
			this.lstDirectory2.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDirectory2_Properties_ButtonClick);
			this.lstDirectory2.Size = new System.Drawing.Size(501, 20);
			this.lstDirectory2.TabIndex = 4;
			this.lstDirectory2.SelectedIndexChanged += new System.EventHandler(this.lstDirectory2_SelectedIndexChanged);
			// 
			// lstDirectory1
			// 
			this.lstDirectory1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDirectory1.Location = new System.Drawing.Point(170, 20);
			this.lstDirectory1.Name = "lstDirectory1";
			toolTipItem11.Text = "Browse";
			superToolTip11.Items.Add(toolTipItem11);
			this.lstDirectory1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip11, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstDirectory1.Properties.DropDownRows = 15;
			this.lstDirectory1.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDirectory1_Properties_ButtonClick);
			this.lstDirectory1.Size = new System.Drawing.Size(501, 20);
			this.lstDirectory1.TabIndex = 3;
			this.lstDirectory1.SelectedIndexChanged += new System.EventHandler(this.lstDirectory1_SelectedIndexChanged);
			// 
			// EditAddDocumentSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(704, 564);
			this.Controls.Add(this.grpFiles);
			this.Controls.Add(this.btnNetworkFolders);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpSettings);
			this.Controls.Add(this.grpResult);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditAddDocumentSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add External Documents - Setup";
			this.Load += new System.EventHandler(this.EditAddDocumentSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFiles.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFolders.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipAlphabetical.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFilesCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFilesCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFoundCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFoundCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipNotFoundCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstNotFoundCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipNotFoundNames.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstNotFoundNames.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipFoundNames.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFoundNames.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
			this.grpSettings.ResumeLayout(false);
			this.grpSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
			this.grpResult.ResumeLayout(false);
			this.grpResult.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkIgnoreOldFiles.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDays.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstAlphabetical.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstAppend.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipAppend.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpFiles)).EndInit();
			this.grpFiles.ResumeLayout(false);
			this.grpFiles.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipIgnoreOldFiles.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDirectory3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDirectory2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDirectory1.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
