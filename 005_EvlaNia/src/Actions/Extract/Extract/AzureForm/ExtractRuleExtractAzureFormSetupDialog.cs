/*
 * Runs the setup dialog for a rule that extracts field values with an Azure document-analysis
 * model. The user picks a test folder and file, pages through it, runs the rule on that file,
 * reads per-field results and confidences, and maps each workflow field to a model or master-form
 * field. Display loads the rule into working copies and Save writes them back. Test and
 * ProcessMasterEx each save into a fresh object, deep-copy it and run the copy. The rule passed in
 * is written only when btnOK_Click succeeds. The shared m_Browser is opened by file selection,
 * reopened on the processed PDF by Test, and read for page counts by SetPage.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.AzureLib;
using EvlaNia.Controls;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static EvlaNia.Actions.Extract.Extract.AzureForm.AzureForm;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
	public partial class ExtractRuleExtractAzureFormSetupDialog : XtraForm
	{
		/// <summary>
		/// Test writes the processed PDF under this name in the module temp directory, then opens
		/// it in the viewer.
		/// </summary>
		private const String ProcessedFileName = "Vrs2.pdf";
		/// <summary>
		/// ProcessMaster downloads the selected master form to this file, and ProcessMasterEx then
		/// analyses it.
		/// </summary>
		private const String MasterFileName = "Master.pdf";

		private readonly AppSettings m_AppSettings;
		private readonly ExtractRuleExtractAzureForm m_Settings;
		private readonly ServerInfo m_ServerInfo;
		private readonly Guid m_WorkflowId;
		private readonly String[] m_Passwords;
		private readonly Int32 m_FitTypes;
		private readonly String m_PageSize;
		private readonly Int32 m_JpegQuality;
		private readonly Field[] m_Fields;
		private readonly Boolean m_Extract;
		private readonly TestFolderSettings m_TestFolder;
		private readonly String m_Caption;
		private readonly FileBrowser m_Browser;
		private readonly String m_ModuleTempDirectory;
		private readonly string m_ProcessedFileName;
		private readonly string m_MasterFileName;

		/// <summary>
		/// Holds the form fields from the last Test run under the Layout or OtherForm model.
		/// ClearProcessedValues empties it, and btnFormFields_Click passes it to
		/// MasterFormFieldsDialog.
		/// </summary>
		private MasterFormField[] m_TestFormFields = new MasterFormField[] { };

		/// <summary>
		/// Working master form. When the model is Layout or OtherForm, UpdateFieldMapping adds its
		/// Fields to the form-field dropdown.
		/// </summary>
		private AzureMasterForm m_MasterForm = new AzureMasterForm();
		/// <summary>
		/// Maps each workflow field id to form-field names. UpdateFieldMapping reads only element 0
		/// of each entry to preselect a row's form field.
		/// </summary>
		private IDictionary<Guid, String[]> m_FieldMapping;
		/// <summary>
		/// True while Display fills the controls. Setting lstMaster.Text then must not trigger a
		/// download and analysis in lstMaster_SelectedIndexChanged.
		/// </summary>
		private Boolean m_Displaying;
		/// <summary>
		/// -1 means no page is shown. SetPage compares requests against this value to skip redraws
		/// of the same page.
		/// </summary>
		private Int32 m_PageIndex = -1;

		/// <summary>
		/// Working copies edited by this dialog and by the sub-dialog in btnFormSetup_Click.
		/// Display replaces them with deep copies.
		/// </summary>
		public ExtractAzureForm m_ExtractAzureForm = new ExtractAzureForm();
		public ExtractAzureFormSetupSettings m_ExtractAzureFormSetup = new ExtractAzureFormSetupSettings();

		public ExtractRuleExtractAzureFormSetupDialog(AppSettings appSettings, ExtractRuleExtractAzureForm settings, string ruleNumber, ServerInfo serverInfo, Guid workflowId, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, bool extract, int pageIndex)
		{
			InitializeComponent();
			Opacity = 0;

			// Both editors start at Left 105, so this stretches them to the right edge of the
			// viewer panel.
			lstFile.Width = txtDescription.Width = splitSettings.Panel1.Width - lstFile.Left;

			m_Caption = ruleNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			// Resolves to <module temp>\Xtr\Browse. It holds the processed and master PDFs for
			// this dialog.
			m_ModuleTempDirectory = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""), "Xtr"), "Browse");
			Utilities.CreateDirectory(m_ModuleTempDirectory);
			m_ProcessedFileName = Path.Combine(m_ModuleTempDirectory, ProcessedFileName);
			m_MasterFileName = Path.Combine(m_ModuleTempDirectory, MasterFileName);
			m_WorkflowId = workflowId;
			m_Passwords = passwords;
			m_FitTypes = fitTypes;
			m_PageSize = pageSize;
			m_JpegQuality = jpegQuality;
			m_Fields = fields;
			m_Extract = extract;
			m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);
			m_TestFolder = appSettings.TestFolder(workflowId);

			KeyPreview = true;

			Mru.Initialize(btnDirectory, m_TestFolder.Directories);
            lstMaster.Properties.Items.AddRange(EvlaNia.MetaServer.Server.ListMasterForms(m_ServerInfo.Url, m_WorkflowId));

            // Display runs first so the result rows exist before the file selection in
            // SelectDirectory clears their processed values and shows page 0.
            Display(m_Settings);
			SelectDirectory(m_TestFolder.Directories[0]);

			// -1 keeps page 0, which the file selection has already shown. Any other value goes
			// through SetPage, which clamps it to the page count.
			if (-1 != pageIndex)
            {
				SetPage(pageIndex);
            }
		}
		#region Initialisation + save settings
		/// <summary>
		/// The stored splitter and column widths are read before SaveWindowSettings runs, because
		/// that call overwrites them with the current control values. They are applied again
		/// afterwards.
		/// </summary>
		private void ExtractRuleExtractAzureFormSetupDialog_Load(object sender, EventArgs e)
        {
			grpViewer.Width = splitSettings.Panel1.Width;
			grpResult.Width = splitResult.Panel2.Width - 4;

			var sets = m_AppSettings.WindowSettings(Name);
			Int32 widthOfResult = sets.ReadInt32("SplitterResult", splitResult.SplitterPosition);
			Int32 widthOfFieldName = sets.ReadInt32("Result.FieldName", colFieldName.Width);
			Int32 widthOfFormFieldName = sets.ReadInt32("Result.FormFieldName", colFormFieldName.Width);
			Int32 widthOfProcessedValue = sets.ReadInt32("Result.ProcessedValue", colProcessedValue.Width);
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);
			SaveWindowSettings();

			splitResult.SplitterPosition = widthOfResult;
			colFieldName.Width = widthOfFieldName;
			colFormFieldName.Width = widthOfFormFieldName;
			colProcessedValue.Width = widthOfProcessedValue;
		}
		/// <summary>
		/// Saves the layout and releases the viewer image and the open test file on every close,
		/// including Cancel and Escape.
		/// </summary>
		private void ExtractRuleExtractAzureFormSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveWindowSettings();

			imgPage.Clear();
			m_Browser.Close();
		}
		#endregion
		#region FieldMapping
		/// <summary>
		/// Builds the mapping from the result rows, one entry per row whose chosen form field has a
		/// non-empty DisplayName. Each entry holds a single AzureName. For example, a row for field
		/// F mapped to AzureName "Total" gives F → ["Total"].
		/// </summary>
		IDictionary<Guid, String[]> FieldMapping
        {
			get
            {
				var mapping = new Dictionary<Guid, String[]>();
				foreach(TreeListNode node in lstValues.Nodes)
                {
					var @field = (AzureFormField)node[colFormFieldName];
					if((null != @field) && (!string.IsNullOrEmpty(@field.DisplayName)))
                    {
						var fieldId = ((Field)node.GetValue(colFieldName)).Id;
						mapping.Add(fieldId, new[] { @field.AzureName });
					}
				}
				return mapping;
			}
        }
        /// <summary>
        /// Rebuilds the form-field dropdown and one row per workflow field, then preselects each
        /// row's mapping from m_FieldMapping. Any exception is shown as a message, and the rows
        /// built so far remain.
        /// </summary>
        void UpdateFieldMapping()
        {
            try
            {
				lstValues.Nodes.Clear();

				var model = m_ExtractAzureFormSetup.ServerSettings.ReadModel;
				// The master-form controls are usable only when the read model is Layout or
				// OtherForm. Only then are master-form fields offered in the dropdown.
				var use = (AzureForm.GetEnumDescription(AzureForm.FormModel.Layout) == model) || (AzureForm.GetEnumDescription(AzureForm.FormModel.OtherForm) == model);
				foreach (var ctrl in new Control[] { btnFormFields, btnMasterForm, lblMaster, lstMaster })
				{
					ctrl.Enabled = use;
				}

				lstFormFieldName.Items.Clear();
				// An unnamed first item lets a field stay unmapped. FieldMapping drops rows whose
				// DisplayName is null or empty.
				lstFormFieldName.Items.Add(new AzureFormField());
				var resourceSettings = m_ExtractAzureFormSetup.ServerSettings.ResourceSettings();
				// Model fields are requested only once an Azure resource is chosen. Otherwise only
				// the blank item and master fields are offered.
				if (Guid.Empty != resourceSettings.ResourceId)
                {
					lstFormFieldName.Items.AddRange(AzureForm.ModelFormFields(new AzureFormServerSettings(resourceSettings, m_ExtractAzureFormSetup)));
				}
				if (use)
                {
					foreach(var field in m_MasterForm.Fields)
                    {
						lstFormFieldName.Items.Add(new AzureFormField() { AzureName = field.Name, DisplayName = field.Name } );
                    }
                }

				foreach (var field in m_Fields)
				{
					var node = lstValues.AppendNode(new object[] { field }, -1);
					if (m_FieldMapping.Keys.Contains(field.Id))
					{
						var target = m_FieldMapping[field.Id][0];
						// The first dropdown item with a matching AzureName wins. If none matches,
						// the cell stays empty, and that mapping disappears at the next Save
						// because FieldMapping reads only the rows.
						foreach (AzureFormField item in lstFormFieldName.Items)
						{
							if (target == item.AzureName)
							{
								node[colFormFieldName] = item;
								break;
							}
						}
					}
				}
			}
			catch (Exception x)
            {
				XtraMessageBox.Show(x.Message, Text);
            }
		}
		#endregion
		#region Keyboard
		/// <summary>
		/// The first Escape only releases a mouse capture held by the image editor, such as an
		/// unfinished selection. A later Escape closes the dialog.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
                if (imgPage.Capture)
                {
                    imgPage.Capture = false;
                }
                else
                {
                    Close();
                }
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// KeyPreview, set in the constructor, lets the form see Ctrl and Shift before child
		/// controls. The image editor is kept aware of modifier state for its selection tools.
		/// </summary>
		private void ExtractRuleExtractAzureFormSetupDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode)
			{
				imgPage.CtrlDown();
			}
            else if (Keys.ShiftKey == e.KeyCode)
			{
				imgPage.ShiftDown();
			}
		}
		private void ExtractRuleExtractAzureFormSetupDialog_KeyUp(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode)
			{
				imgPage.CtrlUp();
			}
			else if (Keys.ShiftKey == e.KeyCode)
			{
				imgPage.ShiftUp();
			}
		}
		#endregion
		#region Test files
		#region Browse Directory
		/// <summary>
		/// Browsing starts at the current test folder. An empty result leaves the dialog unchanged
		/// because of the guard in SelectDirectory.
		/// </summary>
		private void btnDirectory_Click(object sender, EventArgs e)
		{
			SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0]));
		}
		private void SelectDirectory(string directory)
		{
			if (string.IsNullOrEmpty(directory))
			{
				return;
			}

			// The directory is passed to Mru.Refresh, and later code treats Directories[0] as the
			// current test root.
			Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);
			m_TestFolder.Directories = Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);
			this.Update();

			lstFile.Properties.Items.Clear();
			// The name stays true when the directory is missing or lists no files. The block at
			// the end then clears the remembered file, document navigation and the page.
			var fileChangedWithinSameDirectory = true;
			if (Directory.Exists(directory))
			{
				Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);
				if (0 < lstFile.Properties.Items.Count)
				{ 
					NumberedFileName file = null; 
					var fallback = -1;
					var fn = m_TestFolder.File;
					fileChangedWithinSameDirectory = false;

					// With the index reset to -1, the assignment below is always a change and
					// raises lstFile_SelectedIndexChanged, which opens the file.
					lstFile.SelectedIndex = -1;
					// Prefers the remembered file, compared case-insensitively on the full path.
					// Otherwise it takes the first file not in a subfolder, else index 0. For
					// example, with items "a\x.pdf" and "b.pdf" and no match, fallback is 1 and
					// b.pdf is selected.
					for (var i = 0; i < lstFile.Properties.Items.Count; i++)
					{
						var item = (NumberedFileName)lstFile.Properties.Items[i];
						if (string.Compare(item.FullFileName, fn, StringComparison.CurrentCultureIgnoreCase) == 0)
						{
							file = item;
							break;
						}

						if(-1 == item.FileName.IndexOf('\\') && -1 == fallback)
						{ 
							fallback = i;
						}
					}

					if (file == null)
					{
						lstFile.SelectedIndex = (0 <= fallback) ? fallback : 0;
					}
					else
					{
						lstFile.SelectedItem = file;
					}
				}
			}

			if (fileChangedWithinSameDirectory)
			{
				m_TestFolder.File = String.Empty;
				lstFile.SelectedIndex = -1;
				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
				grpDocument.Text = "Document";

				ClearPage();
				m_Browser.Close();
			}
		}
		#endregion
		#region Document
		private void btnDocumentFirst_Click(object sender, EventArgs e)
		{
			SetDocument(0);
		}
		private void btnDocumentPrevious_Click(object sender, EventArgs e)
		{
			SetDocument(lstFile.SelectedIndex - 1);
		}
		private void btnDocumentNext_Click(object sender, EventArgs e)
		{
			SetDocument(lstFile.SelectedIndex + 1);
		}
		private void btnDocumentLast_Click(object sender, EventArgs e)
		{
			SetDocument(lstFile.Properties.Items.Count - 1);
		}
		private void btnDocumentGoTo_Click(object sender, EventArgs e)
		{
			GotoDocument();
		}
		/// <summary>
		/// Out-of-range indexes are ignored, so Previous on the first file and Next on the last do
		/// nothing. Changing the selection is what loads the document.
		/// </summary>
		private void SetDocument(int documentIndex)
		{
			if ((0 <= documentIndex) && (documentIndex < lstFile.Properties.Items.Count))
			{
				lstFile.SelectedIndex = documentIndex;
			}
		}
		#endregion
		#region Page
		/// <summary>
		/// Disables every page button plus Setup and clears the image and the OCR and confidence
		/// fields. m_PageIndex -1 makes the next SetPage draw whatever page it is given.
		/// </summary>
		private void ClearPage()
		{
			m_PageIndex = -1;

			btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = btnFormSetup.Enabled = false;
			grpPage.Text = "Page";

			imgPage.ClearPage();
			txtResultOcr.Text = txtResultConfidence.Text = string.Empty;

		}
		/// <summary>
		/// Clamps the request to the page range. With 3 pages, SetPage(7) shows page index 2 and
		/// SetPage(-1) shows 0. The second check skips a redraw when the clamped index is already
		/// shown. force redraws the same page, for example after Test swaps in the processed PDF.
		/// </summary>
		private void SetPage(int pageIndex, bool force = false)
		{
			if ((m_PageIndex != pageIndex) || force)
			{
				if (0 == m_Browser.PageCount)
				{
					ClearPage();
				}
				else
				{
					pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
					if ((m_PageIndex != pageIndex) || force)
					{
						m_PageIndex = pageIndex;

						btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
						// With 3 pages on index 1, Next and Last are enabled because 3 > 2. On
						// index 2 they are disabled.
						btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > ((m_PageIndex)+1);
						btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
						btnFormSetup.Enabled = true;

						grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
						grpPage.Update();

						imgPage.SetPage(m_Browser, m_PageIndex, null);
						ShowProcessedSelection(false);
					}
				}
				// Each page change re-arms the auto-test timer at 500 ms, so paging quickly
				// through a file results in a single test.
				AutoTest(500);
			}
		}
		private void btnPageFirst_Click(object sender, EventArgs e)
		{
			SetPage(0);
		}
		private void btnPagePrevious_Click(object sender, EventArgs e)
		{
			SetPage(m_PageIndex - 1);
		}
		private void btnPageNext_Click(object sender, EventArgs e)
		{
			SetPage(m_PageIndex + 1);
		}
		private void btnPageLast_Click(object sender, EventArgs e)
		{
			SetPage(m_Browser.PageCount - 1);
		}
		/// <summary>
		/// The dialog is one-based, so the current page is passed as index + 1 and the answer is
		/// converted back.
		/// </summary>
		private void btnPageGoTo_Click(object sender, EventArgs e)
		{
			using (var dlg = new PageGoToDialog(m_AppSettings, m_Browser.PageCount))
			{
				dlg.PageNumber = m_PageIndex + 1;
				if (DialogResult.OK == dlg.ShowDialog())
				{
					SetPage(dlg.PageNumber - 1);
				}
			}
		}
		#endregion
		#region File
		/// <summary>
		/// Results are cleared on every selection change. Opening only happens when the selected
		/// file differs, case-insensitively, from the one the browser already has. The old
		/// processed PDF is deleted first so no stale output is shown. An invalid password gets an
		/// extra hint in the message.
		/// </summary>
		private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClearProcessedValues();
			lstFile.Update();
			if (null == lstFile.SelectedItem)
			{
				return;
			}

			var fileName = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
			grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
			if (0 != string.Compare(fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase))
			{
				m_TestFolder.File = fileName;

				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
				btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > ((lstFile.SelectedIndex) + 1);
				btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;

				try
				{
					m_Browser.Close();
					Utilities.DeleteFile(m_ProcessedFileName);
					m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
				}
				catch (System.Exception x)
				{
					var s = x.Message;
					if (x is EvlaNia.PdfLib.Exceptions.InvalidPasswordException)
					{
						s += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
					}
					XtraMessageBox.Show(this, s, m_Caption);
				}
				// Resetting to -1 makes SetPage(0) draw page 0 even if the previous file was also
				// on page 0.
				m_PageIndex = -1;
				SetRulePage();
			}
		}
		/// <summary>
		/// Button index 1 is the ellipsis button that follows the combo button in the designer
		/// setup.
		/// </summary>
		private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (1 == e.Button.Index) // Go To Document
			{
				GotoDocument();
			}
		}
		/// <summary>
		/// The dialog returns a path relative to the test root. It is matched case-insensitively
		/// against the full names in the list, and no match leaves the selection as it was.
		/// </summary>
		private void GotoDocument()
		{
			if (0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex)
			{
				using (var dlg = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
				{
					if (DialogResult.OK == dlg.ShowDialog())
					{
                        foreach (NumberedFileName item in lstFile.Properties.Items)
                        {
                            if (0 == string.Compare(Path.Combine(m_TestFolder.Directories[0], dlg.FileName), item.FullFileName, StringComparison.CurrentCultureIgnoreCase))
                            {
								lstFile.SelectedItem = item;
								break;
                            }
                        }
					}
				}
			}
		}
		#endregion
		#endregion
		#region Test
		/// <summary>
		/// While auto test is on, pressing the button switches auto test off instead of running a
		/// test.
		/// </summary>
		private void btnTest_Click(object sender, EventArgs e)
		{
			if (chkAutoTest.Checked)
			{
				chkAutoTest.Checked = false;
			}
			else
			{
				Test();
			}
		}
		private void chkAutoTest_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Tag holds the button's normal caption. While auto test is checked, the button shows
			// the check item's caption instead.
			btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : (btnTest.Tag as string);
			AutoTest();
		}
		/// <summary>
		/// Stop followed by Start restarts the countdown, so repeated calls postpone a single test.
		/// The interval is forced to at least 1 because a Windows Forms timer rejects values below
		/// 1.
		/// </summary>
		private void AutoTest(int delayMilliseconds = 0)
		{
			if(chkAutoTest.Checked)
			{
				timerAutoTest.Stop();
				timerAutoTest.Interval = (0 < delayMilliseconds) ? delayMilliseconds : 1;
				timerAutoTest.Start();
			}
        }
		private void timerAutoTest_Tick(object sender, EventArgs e)
		{
			timerAutoTest.Stop();
			Test();
		}
		/// <summary>
		/// Runs the edited rule against the current test file and shows per-field values,
		/// confidences and highlighted word groups. A missing resource is skipped silently during
		/// auto test and reported on a manual test.
		/// </summary>
		void Test()
		{
			try
			{
				try
				{
					CheckNonEmptyResource();
				}
				catch
				{
					if (chkAutoTest.Checked)
					{
						return;
					}

					throw;
				}

				using (new WaitCursor(this))
				{
					try
					{
						btnTest.Enabled = false;
						imgPage.Enabled = false;
						ClearProcessedValues();

						var document = new WfDocument(DateTime.Now)
						{
							WorkflowDefinition = new WorkflowDefinition { Fields = m_Fields },
							JpegQuality = m_JpegQuality
						};
						// The per-run working folder is named from the document id formatted as a
						// timestamp, under <module temp>\Txt.
						var tempDir = System.IO.Path.Combine(System.IO.Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""), "Txt"), document.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));
						Utilities.CreateDirectory(tempDir);

						// Reopens the original file and exports the processed PDF to
						// m_ProcessedFileName. The path relative to the test root is derived here.
						// For example, root C:\T with file C:\T\a\b.pdf gives subPath "a", and a
						// file directly in the root gives "".
						m_Browser.CloseFile();
						Utilities.DeleteFile(m_ProcessedFileName);
						m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
						m_Browser.PdfTempFile(m_ModuleTempDirectory, m_ProcessedFileName);
						var fn = m_Browser.FileName;
						var path = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];
						var subPath = Path.GetDirectoryName(fn);
						subPath = subPath.Substring(path.Length).Trim(new[] { '\\' });
						m_Browser.Close();
						document.SetDiskDocument(path, subPath, Path.GetFileName(fn), m_ProcessedFileName);

						try
						{
							var debug = (KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown());
							var dlgSettings = new ExtractRuleExtractAzureForm();
							// Save hands over the working objects by reference. The deep copy
							// keeps anything Apply changes from reaching the dialog's working
							// copies.
							Save(dlgSettings);
							dlgSettings = dlgSettings.DeepCopy();
							if (dlgSettings.ExtractAzureForm.PageList.StartsWith("{"))
							{
								dlgSettings.ExtractAzureForm.PageList = dlgSettings.ExtractAzureForm.TestPageList;
							}
							dlgSettings.SaveAzureInformation = true;
							dlgSettings.BrowseFileName = fn;

							using (DbManager dbm = new DbManager(m_AppSettings.ModuleLabel))
							{
								dlgSettings.Apply(null, dbm, m_ServerInfo, null, true, m_Extract, new EvlaNia.Evaluate.SeparatePageInfo { PageIndex = m_PageIndex, PageSizeCm = imgPage.ImageSizeCm }, new EvlaNia.Actions.DocumentDirectories(Path.GetDirectoryName(m_ProcessedFileName), tempDir, ""), document);
							}
							timerAutoTest.Stop();

							txtResultOcr.Text = dlgSettings.AzureInformation.Ocr ? "Yes" : "No";
							if(dlgSettings.AzureInformation.Ocr)
							{
								txtResultConfidence.Text = dlgSettings.AzureInformation.MinimumConfidence.ToString();
							}

							var model = dlgSettings.ExtractAzureFormSetupSettings.ServerSettings.ReadModel;
							if((AzureForm.GetEnumDescription(AzureForm.FormModel.Layout) == model) || (AzureForm.GetEnumDescription(AzureForm.FormModel.OtherForm) == model))
							{ 
								m_TestFormFields = dlgSettings.AzureInformation.FormFields;
							}

							// Only mapped rows are filled, and only when the first line of the
							// extracted value has at least one word group. Other rows keep the
							// empty values set by ClearProcessedValues.
							foreach (TreeListNode node in lstValues.Nodes)
							{
								var formField = (AzureFormField)node[colFormFieldName];

								if (!string.IsNullOrEmpty(formField?.AzureName))
								{
									var fieldId = ((Field)node.GetValue(colFieldName)).Id;
									var fieldValue = document.FieldValues.GetValue(fieldId);
									if (0 < fieldValue.Value.LineCount && 0 < fieldValue.Value.Lines[0].WordGroupCount)
									{
										node[colProcessedValue] = fieldValue.Value.Text("\r\n", string.Empty, "→");
										node[colProcessed] = fieldValue.Value;

										// Collects one confidence per word group across all lines,
										// each on its own line in the cell.
										var list = new List<string>();
										foreach(var line in fieldValue.Value.Lines)
                                        { 
											foreach (var word in line.WordGroups)
											{
												list.Add(word.SourceInfo.Confidence.ToString());
											}
										}
										node[colConfidence] = string.Join("\r\n", list);
									}
								}
							}

							// The viewer switches to the processed PDF, and a forced redraw shows
							// it on the same page.
							m_Browser.OpenFile(m_ProcessedFileName);
							SetPage(m_PageIndex, true);

							// Holding Ctrl+Shift when the test starts selects a different
							// highlight colour for extracted areas.
							imgPage.ExtractsColor = (debug ? System.Drawing.Color.DarkTurquoise : System.Drawing.Color.Violet);

							if (m_Extract)
							{
								var warnings = AzureExtraInfo.Deserialize(tempDir).GetContentForPopUp();
								if (!string.IsNullOrEmpty(warnings))
								{
									XtraMessageBox.Show(warnings, "Warning(s)");
								}
							}
						}
						finally
						{
							// The activity log for this run's folder is closed even when Apply
							// throws.
							ActivityLog.Close(tempDir, ActivityLog.Tag.AzureForm);
						}
					}
					finally
					{
						// SetPage above re-arms the auto-test timer. Stopping it here keeps a
						// finished auto test from immediately starting another one.
						timerAutoTest.Stop();
						btnTest.Enabled = true;
						imgPage.Enabled = true;
					}
				}
			}
			catch (Exception x)
			{
				x.Show(m_Caption);
			}
		}
		/// <summary>
		/// Analyses the downloaded master PDF with the current settings, deep-copied and with the
		/// page list cleared. It then turns the resulting Azure information into master-form
		/// fields.
		/// </summary>
		private AzureMasterFormField[] ProcessMasterEx()
        {
			ExtractRuleExtractAzureForm dlgSettings = new ExtractRuleExtractAzureForm();

			try
			{
				using (new WaitCursor(this))
				{
					try
					{
						btnTest.Enabled = false;
						imgPage.Enabled = false;

						string path = m_AppSettings.TestFolder(m_WorkflowId).Directories[0];

						Save(dlgSettings);

                        dlgSettings = dlgSettings.DeepCopy();
						dlgSettings.ExtractAzureForm.PageList = string.Empty;

						AzureForm.MasterFormFields(lstMaster.Text, path, m_MasterFileName, dlgSettings, m_JpegQuality, m_ServerInfo);
					}
					finally
					{
						btnTest.Enabled = true;
						imgPage.Enabled = true;
					}
				}
			}
			catch (Exception x)
			{
				x.Show(m_Caption);
			}

			return AzureForm.MasterFieldsFromAzureInfo(dlgSettings.AzureInformation);

		}
		/// <summary>
		/// Empties the OCR and confidence boxes and every row's processed value, block and
		/// confidence. It also drops the form fields from the last test.
		/// </summary>
		void ClearProcessedValues()
		{
			m_TestFormFields = new MasterFormField[] { };
			foreach (var ctrl in new TextEdit[] { txtResultOcr , txtResultConfidence })
			{
				ctrl.Text = string.Empty;
			}
			foreach (TreeListNode node in lstValues.Nodes)
			{
				node[colProcessed] = string.Empty;
				node[colProcessedValue] = string.Empty;
				node[colConfidence] = string.Empty;
			}
		}
		#endregion
		#region Save / Display
		/// <summary>
		/// Loads a rule into working copies and rebuilds the mapping rows. m_Displaying suppresses
		/// the master-form analysis that setting lstMaster.Text would otherwise start.
		/// </summary>
		private void Display(ExtractRuleExtractAzureForm settings)
		{
			m_Displaying = true;

			txtDescription.Text = settings.Description;
			m_ExtractAzureForm = settings.ExtractAzureForm.DeepCopy();
			m_ExtractAzureFormSetup = settings.ExtractAzureFormSetupSettings.DeepCopy();

			// Refers to the given rule's dictionary, but UpdateFieldMapping only reads it. Later
			// changes reassign m_FieldMapping rather than editing this dictionary.
			m_FieldMapping = settings.ExtractAzureForm.FieldMapping;

            m_MasterForm = settings.MasterForm.DeepCopy();
            lstMaster.Text = settings.MasterForm.Name;
            UpdateFieldMapping();

            m_Displaying = false;
		}
		/// <summary>
		/// Assigns the working objects by reference rather than copying them. Callers that must not
		/// share them, such as Test and ProcessMasterEx, deep-copy afterwards. The field mapping is
		/// rebuilt from the rows on every call.
		/// </summary>
		private void Save(ExtractRuleExtractAzureForm settings)
		{
			settings.Description = txtDescription.Text.Trim();
			settings.ExtractAzureForm = m_ExtractAzureForm;
			settings.ExtractAzureFormSetupSettings = m_ExtractAzureFormSetup;

			settings.MasterForm = m_MasterForm;

			settings.ExtractAzureForm.FieldMapping = FieldMapping;
		}
		/// <summary>
		/// DialogResult stays None unless checking and saving both succeed, so the dialog stays
		/// open after an error.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();

				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch (Exception x)
			{
				XtraMessageBox.Show(this, x.Message, m_Caption);
			}
		}
		void CheckSettings()
        {
		}
		/// <summary>
		/// Throws when no Azure resource is selected. Test treats this differently for auto and
		/// manual runs.
		/// </summary>
		void CheckNonEmptyResource()
        {
			var azureResource = m_ExtractAzureFormSetup.ServerSettings.ResourceSettings();
			if (azureResource.ResourceId == Guid.Empty)
			{
				throw new Exception(AzureResourceSettings.MessagePleaseSelectAzureResource);
			}
		}
		#endregion
		#region Copy / Paste
		/// <summary>
		/// Paste is enabled only when the clipboard holds a rule of this type.
		/// </summary>
		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
		{
			mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ExtractRuleExtractAzureForm>());
		}
		/// <summary>
		/// Saving into a deep copy of the original rule keeps members that Save does not set at
		/// their original values.
		/// </summary>
		private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var dlgSettings = m_Settings.DeepCopy();

			try
			{
				Save(dlgSettings);
				ClipBoard.ToClipboard(dlgSettings);
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", m_Caption);
			}
		}
		/// <summary>
		/// A pasted rule replaces the working copies and rows. A forced redraw then refreshes the
		/// page and re-arms auto test.
		/// </summary>
		private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ExtractRuleExtractAzureForm dlgSettings = ClipBoard.FromClipboard<ExtractRuleExtractAzureForm>();

			if (dlgSettings != null)
			{
				Display(dlgSettings);
				SetPage(m_PageIndex, true);
			}
		}
		#endregion
		#region Mru
		/// <summary>
		/// MRU entries are tab-separated, and the second part is the directory. A null selection
		/// reaches SelectDirectory as null and is ignored.
		/// </summary>
		private void lstMru_MouseClick(object sender, MouseEventArgs e)
		{
			lstMruContainer.HidePopup();
			this.Update();
			SelectDirectory(((String)lstMru.SelectedItem)?.Split('\t')[1]);
		}
		#endregion
		#region Done PageChanged Queue
		private void timerPageChanged_Tick(object sender, EventArgs e)
		{
			timerPageChanged.Stop();
			SetRulePage();
		}
		/// <summary>
		/// A newly opened file always starts on its first page.
		/// </summary>
		private void SetRulePage()
		{
			SetPage(0);
		}
		#endregion
		#region Edit Mode
		private void splitResult_SplitterMoved(object sender, EventArgs e)
		{
			SaveWindowSettings();
		}
		/// <summary>
		/// m_Caption is still null during InitializeComponent, so layout passes during construction
		/// do not overwrite the stored window settings.
		/// </summary>
		private void ExtractRuleExtractAzureFormSetupDialog_Layout(object sender, LayoutEventArgs e)
		{
			if (!string.IsNullOrEmpty(m_Caption))
			{
				SaveWindowSettings();
			}
		}
		/// <summary>
		/// Stores the result splitter and three column widths under this form's name, then
		/// serializes all app settings on each call.
		/// </summary>
		private void SaveWindowSettings()
		{
			var sets = m_AppSettings.WindowSettings(Name);
			sets.Write("SplitterResult", splitResult.SplitterPosition);
			sets.Write("Result.FieldName", colFieldName.Width);
			sets.Write("Result.FormFieldName", colFormFieldName.Width);
			sets.Write("Result.ProcessedValue", colProcessedValue.Width);

			m_AppSettings.Serialize();
		}
		#endregion
		#region Help
		private void btnHelp_Click(object sender, EventArgs e)
		{
			Process.Start("https://www.docs-vendor.example/metaserver/help/extract/120-150");
		}
		#endregion
		#region Test result
		/// <summary>
		/// The show button appears only on rows that have a processed value. Other rows get an
		/// empty picture editor whose NullText is a single space.
		/// </summary>
		private void lstValues_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
			if(colShowProcessed == e.Column)
            {
				e.RepositoryItem = (e.Node[colProcessedValue] != null) && !String.IsNullOrEmpty(e.Node[colProcessedValue].ToString()) ? btnShowProcessed : (RepositoryItem)lblNothing;
            }
        }
        /// <summary>
        /// Any double-click on a row opens the details. The click has already focused that row, and
        /// ShowProcessedValues reads the focused node.
        /// </summary>
        private void lstValues_MouseDoubleClick(object sender, MouseEventArgs e)
        {
			var hit = ((TreeList)sender).CalcHitInfo(e.Location);
			if(null != hit.Node)
            {
				ShowProcessedValues();
            }
        }

		private void btnShowProcessed_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			ShowProcessedValues();
		}
		/// <summary>
		/// colProcessed holds either a Block or string.Empty. The cast with as yields null for the
		/// string case, but the processed-value check runs first.
		/// </summary>
		private void ShowProcessedValues()
		{
			var node = lstValues.FocusedNode;
			if (!String.IsNullOrEmpty(node[colProcessedValue]?.ToString()))
			{
				using (ProcessedValueDialog dlg = new ProcessedValueDialog(m_AppSettings, m_ModuleTempDirectory, (node[colFieldName] as Field)?.FieldLabel, node[colProcessed] as EvlaNia.Text.Block))
				{
					dlg.ShowDialog();
				}
			}
		}
        private void lstValues_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
			ShowProcessedSelection(true);
		}
		/// <summary>
		/// Highlights the focused row's word groups on the current page. On focus changes it first
		/// jumps to the block's first page if the current page has none. SetPage passes false here,
		/// so this does not recurse.
		/// </summary>
		void ShowProcessedSelection(bool allowSetPage = false)
        {
			if (null != lstValues.FocusedNode)
			{
				var block = lstValues.FocusedNode[colProcessed] as EvlaNia.Text.Block;
				if (null == block)
				{
					imgPage.WordGroups = new EvlaNia.Text.WordGroup[] { };
				}
				else
				{
					if (allowSetPage)
					{
						var pages = block.PageIndexes();
						if (0 != pages.Length && !block.PageIndexes().Contains(m_PageIndex))
						{
							SetPage(pages[0]);
						}
					}
					imgPage.WordGroups = block.PageWordGroups(m_PageIndex);
				}
			}
		}
		#endregion
		#region Field association
		/// <summary>
		/// Changing a row's mapping clears that row's old result, because it belonged to the
		/// previous form field.
		/// </summary>
		private void lstFormFieldName_SelectedIndexChanged(object sender, EventArgs e)
        {
			var node = lstValues.FocusedNode;
			if (node != null)
			{
				node[colFormFieldName] = ((ComboBoxEdit)sender).SelectedItem;

				node[colProcessed] = string.Empty;
				node[colProcessedValue] = string.Empty;
				node[colConfidence] = string.Empty;
			}
		}
		#endregion
		#region Master Form
		/// <summary>
		/// Refreshes the master list after the management dialog closes. If the current name is
		/// gone and exactly one other form remains, the master is reset and that form is selected.
		/// That selection starts analysis through lstMaster_SelectedIndexChanged. Otherwise nothing
		/// is selected. The default arguments let btnFormSetup_Click call this directly.
		/// </summary>
		private void btnMasterForm_Click(object sender = null, EventArgs e = null)
        {
			using (var dlg = new MasterFormsDialog(m_AppSettings, m_ServerInfo.Url, m_WorkflowId, m_TestFolder.Directories[0]))
            {
				dlg.ShowDialog();

				lstMaster.Properties.Items.Clear();
				var items = EvlaNia.MetaServer.Server.ListMasterForms(m_ServerInfo.Url, m_WorkflowId);
				lstMaster.Properties.Items.AddRange(items);
				if (!items.Contains(lstMaster.Text))
                {
					if(1 != items.Length)
                    {
						lstMaster.SelectedIndex = -1;
                    }
                    else
                    {
						if (0 != String.Compare(lstMaster.Text, items[0]))
						{ 
							m_MasterForm = new AzureMasterForm();
							lstMaster.SelectedIndex = 0;
						}
                    }
				}
            }
        }

		private void btnFormFields_Click(object sender, EventArgs e)
		{
			using (var dlg = new MasterFormFieldsDialog(m_AppSettings, m_MasterForm, m_TestFormFields))
			{
				dlg.ShowDialog();
			}
		}
        /// <summary>
        /// Skipped while Display sets the text, so loading a rule does not re-download its master
        /// form.
        /// </summary>
        private void lstMaster_SelectedIndexChanged(object sender = null, EventArgs e = null)
        {
			if(!m_Displaying)
            {
				ProcessMaster();
			}
        }
		/// <summary>
		/// Downloads and analyses the selected master, then replaces m_MasterForm with the detected
		/// fields. The current mapping is read from the rows before UpdateFieldMapping clears them,
		/// so choices whose AzureName still exists are restored.
		/// </summary>
		void ProcessMaster()
        {
            try
            {
				EvlaNia.MetaServer.Server.DownloadMasterForm(m_ServerInfo.Url, m_WorkflowId, lstMaster.Text, m_MasterFileName);

				var fields = ProcessMasterEx();
				m_MasterForm = new AzureMasterForm(lstMaster.Text, fields);
				m_FieldMapping = FieldMapping;
				UpdateFieldMapping();

				XtraMessageBox.Show("Master form analysis ready.\r\n\r\nYou can now map MetaServer fields with fields detected on the master form.", m_Caption);
			}
			catch (Exception x)
            {
				XtraMessageBox.Show(x.Message, Text);
            }
		}
		/// <summary>
		/// Button index 1 is the second button of the form-field editor. Alternate names can be
		/// edited only for fields that exist in the current master form.
		/// </summary>
		private void lstFormFieldName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (1 == e.Button.Index) // Alternate names
			{
				var node = lstValues.FocusedNode;
				var formField = (AzureFormField)(node?[colFormFieldName]);
				if(formField != null)
                {
					var field = m_MasterForm.Fields.FirstOrDefault(fld => fld.Name == formField.AzureName);
					if(field != null)
						using (var dlg = new MasterFormAlternateFieldNamesDialog(m_AppSettings, field))
						{
							dlg.ShowDialog();
						}
				}
			}
		}
		#endregion
        /// <summary>
        /// Sizes the viewer group to the settings panel and leaves a 1-pixel margin on each side of
        /// the image and 2 pixels at its bottom.
        /// </summary>
        private void ExtractRuleExtractAzureFormSetupDialog_SizeChanged(object sender, EventArgs e)
        {
			grpViewer.Height = splitSettings.Height - grpViewer.Top;
			grpViewer.Width = splitSettings.Panel1.Width;
			imgPage.Height = grpViewer.Height - imgPage.Top - 2;
			imgPage.Left = 1;
			imgPage.Width = grpViewer.Width - 2;
		}

        /// <summary>
        /// Deskew, drop-out and API version are captured before the sub-dialog edits the working
        /// copies and compared after it closes. On OK the mapping is rebuilt. If no master is
        /// chosen, the manager opens. If any of the three values changed, the master is analysed
        /// again.
        /// </summary>
        private void btnFormSetup_Click(object sender, EventArgs e)
        {
			var masterDeskew = m_ExtractAzureForm.Deskew;
			var beforeSettings = new ExtractAzureFormSettings(m_ExtractAzureFormSetup.ServerSettings.ResourceSettings(), m_ExtractAzureFormSetup);
			var dropOut = m_ExtractAzureFormSetup.DropOut;
			var version = beforeSettings.ServerSettings.ApiVersion;
			using (var dlg = new ExtractAzureFormSetupDialog(m_AppSettings, m_ExtractAzureForm, m_ExtractAzureFormSetup, m_ServerInfo, m_WorkflowId, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality, m_Fields, m_Extract))
            {
				if (DialogResult.OK == dlg.ShowDialog())
                { 
					m_FieldMapping = FieldMapping;
					UpdateFieldMapping();
					if (btnMasterForm.Enabled)
					{ 
						if(String.IsNullOrEmpty(lstMaster.Text))
                        {
							btnMasterForm_Click();
                        }
                        else
						if ((masterDeskew != m_ExtractAzureForm.Deskew) || (0 != dropOut.CompareTo(beforeSettings.DropOut)) || (version != beforeSettings.ServerSettings.ApiVersion))
						{ 
							ProcessMaster();
						}
					}
				}
			}
        }
    }
    }
