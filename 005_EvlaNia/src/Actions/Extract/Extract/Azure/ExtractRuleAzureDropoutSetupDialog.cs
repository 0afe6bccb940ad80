/*
 * Runs a setup dialog for colour dropout settings. The user picks a test folder, steps through its
 * documents and pages, picks up to three drop colours from the page viewer with a tolerance for
 * each, and can test the result on the current page. The constructor shows the settings and
 * selects the first remembered directory. SelectDirectory fills lstFile and picks a file,
 * lstFile_SelectedIndexChanged opens it in m_Browser, and SetRulePage/SetPage show a page and may
 * schedule an automatic Test. The colours live only in the button images: Display paints them in
 * and Save reads them back from the same pixel. OK writes them into the caller's settings object.
 * The SizeChanged handler switches the navigation buttons between a small and a large layout using
 * measurements taken in Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Controls.Events;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
	/// <summary>
	/// Edits the settings object passed in only when OK succeeds; Test, Copy and Paste work on
	/// separate settings objects.
	/// </summary>
	public class ExtractRuleAzureDropoutSetupDialog : XtraForm
	{
		#region Private - Initialization
		private readonly RaltaVik.AppSettings m_AppSettings;
		private readonly ExtractRuleAzureDropoutSettings m_Settings;
		private readonly ServerInfo m_ServerInfo;
		private readonly DateTime m_SetupStart;
		private readonly Guid m_WorkflowId;
		/// <summary>
		/// These four values (m_Passwords through m_JpegQuality) are passed straight to
		/// FileBrowser.OpenFile whenever a document is opened.
		/// </summary>
		private readonly string[] m_Passwords;
		private readonly int m_FitTypes;
		private readonly string m_PageSize;
		private readonly int m_JpegQuality;
		private readonly Field[] m_Fields;
		private readonly bool m_Extract;
		/// <summary>
		/// Per-workflow state kept across sessions: Directories is the recent-folder list, whose
		/// first entry is treated as the current folder, and File is the last opened document.
		/// </summary>
		private readonly TestFolderSettings m_TestFolder;
		/// <summary>
		/// Holds the designer caption, so each directory change can rebuild the title as "caption -
		/// directory" instead of appending to the previous title.
		/// </summary>
		private readonly string m_Caption;
		/// <summary>
		/// Holds the open document; it is closed when the form closes and when a directory yields
		/// no files.
		/// </summary>
		private readonly FileBrowser m_Browser;
				
		/// <summary>
		/// A pageIndex of -1 means the caller wants no particular page, so the page chosen by
		/// SetRulePage stays.
		/// </summary>
		public ExtractRuleAzureDropoutSetupDialog(RaltaVik.AppSettings appSettings, ExtractRuleAzureDropoutSettings settings, ServerInfo serverInfo, Guid workflowId, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, bool extract, int pageIndex)
		{
			InitializeComponent();

			Opacity = 0.0;
			
			m_Caption = Text;
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			m_SetupStart = DateTime.Now;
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

			// Binds the recent-folder list to the btnDirectory drop-down before SelectDirectory
			// refreshes it.
			RaltaVik.Mru.Initialize(btnDirectory, m_TestFolder.Directories);

			// These handlers are detached again in FormClosing.
			imgPage.ToolChanged += viewer_ToolChanged;
			imgPage.ColorSelected += viewer_ColorSelected;

			// Runs before the directory is selected, so the drop colour buttons already carry the
			// stored colours before any test reads them back through Save.
			Display(m_Settings);

			// Selecting the directory may open a document and show a page through SetRulePage; the
			// explicit page below then replaces it, and is a no-op if it is the same index.
			SelectDirectory(m_TestFolder.Directories[0]);

			if(-1 != pageIndex)
			{
				SetPage(pageIndex);
			}
		}

		/// <summary>
		/// Measures the designer layout once; SizeChanged returns early until m_SmallOffset is set
		/// here. With the designer values: difference 321 - 209 = 112, line end 850 + 7 = 857, row
		/// tops {3, 28, 53}, offsets {87 - 86 = 1, 158 - 86 = 72}, and sizes {70x24, 50x24}.
		/// </summary>
		private void ExtractRuleAzureDropoutSetupDialog_Load(object sender, EventArgs e)
		{
			m_LargeSmallDifference = lineDocumentLarge.Left - lineDocumentSmall.Left;
			m_LineEndRight = lineTest.Right;
			m_LineTop = new[] { btnDocumentPrevious.Top, btnDocumentNext.Top, btnDocumentGoTo.Top };
			m_SmallOffset = new[] { btnDocumentPrevious.Left - lineDocumentStart.Right, btnDocumentFirst.Left - lineDocumentStart.Right };
			m_SmallSize = new[] { btnDocumentPrevious.Size, btnDocumentFirst.Size };
			
			// Placed after the measurements, so any size change it causes already finds them in
			// place.
			this.AllowResize(m_AppSettings.WindowSettings("SharedDualViewSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);
		}

		private void ExtractRuleAzureDropoutSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Clears the size labels, detaches the viewer events and releases the page and the
			// open document so nothing fires into a closing form.
			txtSize.Text = txtSizeProcessed.Text = "";
			imgPage.ToolChanged -= viewer_ToolChanged;
			imgPage.ColorSelected -= viewer_ColorSelected;
			imgPage.Clear();
			m_Browser.Close();
		}

		/// <summary>
		/// Any tool other than the colour picker checks the hidden btnDropColor0. It shares
		/// GroupIndex 0 with the three visible drop colour buttons, so this unchecks all of them.
		/// </summary>
		private void viewer_ToolChanged(object sender, ToolChangedEventArgs e)
		{
			if(ToolType.ColorPicker != e.ToolType)
			{
				btnDropColor0.Checked = true;
			}
		}

		/// <summary>
		/// A picked colour goes to button three if checked, else button two, else button one, so
		/// button one receives it even when none is checked.
		/// </summary>
		private void viewer_ColorSelected(object sender, ColorEventArgs e)
		{
			ColorToolImage(btnDropColor3.Checked ? btnDropColor3 : btnDropColor2.Checked ? btnDropColor2 : btnDropColor1, e.Color);
		}

		/// <summary>
		/// Disposes the old image, then flood fills the picker bitmap from (15, 15). Save later
		/// reads the colour back from that same pixel, so the seed point and the read point must
		/// stay equal.
		/// </summary>
		private static void ColorToolImage(SimpleButton button, Color color)
		{
			button?.Image.Dispose();

			Bitmap image = Properties.Resources.ToolColorPicker_32;
			RaltaVik.BitmapExt.FloodFill(image, color, new Point(15, 15));
			button.Image = image;
		}
		
		/// <summary>
		/// The horizontal shift applied to controls when a button group switches between small and
		/// large (112 with the designer layout).
		/// </summary>
		private Int32 m_LargeSmallDifference;
		/// <summary>
		/// Right edge of lineTest at load, used as the base of the document-button threshold.
		/// </summary>
		private Int32 m_LineEndRight;
		/// <summary>
		/// Tops of the three small-button rows; in the large layout every button uses the first.
		/// </summary>
		private Int32[] m_LineTop;
		// these are indexed as so:
		//  0 => Previous
		//  1 => First
		private Int32[] m_SmallOffset;
		/// <summary>
		/// Sizes of the small buttons: index 0 for Previous/Next/Go To and index 1 for First/Last.
		/// </summary>
		private Size[] m_SmallSize;
		/// <summary>
		/// Current layout modes; both start false to match the small layout built by the designer.
		/// </summary>
		private bool m_LargeDocumentButtons;
		private bool m_LargePageButtons;

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// the Escape key first releases a capture of the current tool, and only then closes the dialog...

			if(keyData == Keys.Escape)
			{
				if(imgPage.Capture)
				{
					imgPage.Capture = false;
				}
				else
				{
					Close();
				}

				// Returning true consumes Escape in both cases, so the form's CancelButton
				// handling does not also run.
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// KeyPreview is set in the constructor, so the form sees these keys first. Only the Ctrl
		/// and Shift keys themselves are forwarded to the viewer, as presses here and as releases
		/// in KeyUp.
		/// </summary>
		private void ExtractRuleAzureDropoutSetupDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if(Keys.ControlKey == e.KeyCode)
			{
				imgPage.CtrlDown();
			}
			else if(Keys.ShiftKey == e.KeyCode)
			{
				imgPage.ShiftDown();
			}
		}

		private void ExtractRuleAzureDropoutSetupDialog_KeyUp(object sender, KeyEventArgs e)
		{
			if(Keys.ControlKey == e.KeyCode)
			{
				imgPage.CtrlUp();
			}
			else if(Keys.ShiftKey == e.KeyCode)
			{
				imgPage.ShiftUp();
			}
		}
		#endregion

		#region Private - Directory & Document
		private void btnDirectory_Click(object sender, EventArgs e)
		{
			// Browsing starts at the current folder; a cancelled browse returns an empty result,
			// which SelectDirectory ignores.
			SelectDirectory(RaltaVik.Utilities.BrowseForDirectory(m_TestFolder.Directories[0], ""));
		}

		private void SelectDirectory(string directory)
		{
			// Are we cancelling out, and then there's nothing to select again?
			if(string.IsNullOrEmpty(directory))
			{
				return;
			}

			Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);
			// The refreshed list replaces the stored one, and its first entry is what later reads
			// take as the current folder.
			m_TestFolder.Directories = RaltaVik.Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);
			
			// Repaints the new caption before the possibly slow file listing below.
			Update();

			lstFile.Properties.Items.Clear();
			bool clear = true;

			if(System.IO.Directory.Exists(directory))
			{
				// The last argument is the directory length plus one separator character, the
				// prefix length of paths under this directory.
				RaltaVik.Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);
				if(0 < lstFile.Properties.Items.Count)
				{
					NumberedFileName selection = null;
					int index = -1;
					string format = m_TestFolder.File;

					clear = false;
					lstFile.SelectedIndex = -1;  // do this to assure the SelectedIndexChanged event is called when we update it afterwards
					
					// Prefers a case-insensitive match with the remembered file; otherwise
					// remembers the first entry whose relative name has no backslash, meaning a
					// file directly in the folder. For example, with entries "sub\a.pdf" and
					// "b.pdf" and no match, index 1 is chosen; with only subfolder entries, index
					// 0 is chosen.
					for(int offset = 0; offset < lstFile.Properties.Items.Count; offset++)
					{
						NumberedFileName nfn = (NumberedFileName) lstFile.Properties.Items[offset];

						if(string.Compare(nfn.FullFileName, format, StringComparison.CurrentCultureIgnoreCase) == 0)
						{
							// it's what we're looking for (exact match)...

							selection = nfn;
							break;
						}
						else if(-1 == nfn.FileName.IndexOf('\\') && -1 == index)
						{
							// it's not in a folder and we haven't found one yet...

							index = offset;
						}
					}

					if(null == selection)
					{
						// we didn't find the format we were looking for, use something existing...

						lstFile.SelectedIndex = 0 <= index ? index : 0;
					}
					else
					{
						// we did find the format we were looking for...

						lstFile.SelectedItem = selection;
					}
				}
				else
				{
					// no messages at Setup...
				}
			}
			else
			{
				// no messages at Setup...
			}

			// Reached when the folder is missing or empty: forgets the remembered file, disables
			// document navigation and clears the page and the open document.
			if(clear)
			{
				// we might not have found anything...
				
				m_TestFolder.File = string.Empty;

				lstFile.SelectedIndex = -1;
				btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = btnDocumentNext.Enabled = btnDocumentPrevious.Enabled = btnDocumentFirst.Enabled = false;
				grpDocument.Text = "Document";
				ClearPage();
				m_Browser.Close();
			}
		}
		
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
		/// Out-of-range indexes are ignored, so Previous at index 0 (asking for -1) or Next on the
		/// last entry does nothing.
		/// </summary>
		private void SetDocument(Int32 documentIndex)
		{
			if(0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
			{
				lstFile.SelectedIndex = documentIndex;
			}
		}

		/// <summary>
		/// Resetting m_PageIndex to -1 makes the next SetPage for any valid page count as a change.
		/// </summary>
		private void ClearPage()
		{
			btnPageLast.Enabled = btnPageGoTo.Enabled = btnPageNext.Enabled = btnPagePrevious.Enabled = btnPageFirst.Enabled = false;
			grpPage.Text = "Page";
			m_PageIndex = -1;
			
			imgPage.ClearPage();
		}
		#endregion
		
		#region Private - Page
		/// <summary>
		/// -1 means no page is shown.
		/// </summary>
		private Int32 m_PageIndex = -1;

		/// <summary>
		/// Clamps the request into range. With 5 pages, 7 becomes 4 and -1 becomes 0. The second
		/// comparison skips the reload when clamping lands on the page already shown. AutoTest is
		/// still scheduled whenever the requested index differed, even with no pages or after such
		/// a clamp.
		/// </summary>
		private void SetPage(Int32 pageIndex)
		{
			if(m_PageIndex != pageIndex)
			{
				if(0 == m_Browser.PageCount)
				{
					ClearPage();
				}
				else
				{
					pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);

					if(m_PageIndex != pageIndex)
					{
						m_PageIndex = pageIndex;
						// Navigation buttons are enabled from the clamped index; for example, page
						// 0 of 3 disables First/Previous and enables Next/Last.
						btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
						btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > m_PageIndex + 1;
						btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
						grpPage.Text = $"Page {1 + m_PageIndex} / {m_Browser.PageCount}";
						grpPage.Update();

						// Clears the size labels and the preview because they belong to the
						// previous page's test.
						txtSize.Text = txtSizeProcessed.Text = "";
						imgPage.SetPage(m_Browser, m_PageIndex, null, 0, 300);
						imgPage.ClearPreview();
					}
				}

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

		private void btnPageGoTo_Click(object sender, EventArgs e)
		{
			// The dialog works with page numbers from 1; the result is turned back into a 0-based
			// index.
			using(PageGoToDialog dialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount) { PageNumber = m_PageIndex + 1 })
			{
				if(DialogResult.OK == dialog.ShowDialog())
				{
					SetPage(dialog.PageNumber - 1);
				}
			}
		}
		#endregion

		private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
		{
			lstFile.Update();
			if(null == lstFile.SelectedItem)
			{
				return;
			}
			// The title shows a 1-based position, e.g. "Document 3 / 10" for index 2.
			string file = ((NumberedFileName) lstFile.SelectedItem).FullFileName;

			grpDocument.Text = $"Document {1 + lstFile.SelectedIndex} / {lstFile.Properties.Items.Count}";
			
			// The case-insensitive comparison with the open file skips reopening when the same
			// document is selected again.
			if(string.Compare(file, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase) != 0)
			{
				// we are switching to a new document...

				m_TestFolder.File = file;

				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
				btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1;
				btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;
				
				try
				{
					// An open failure is reported, but the code still goes on to choose a page;
					// SetPage then uses whatever page count the browser reports.
					m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
				}
				catch(Exception exception)
				{
					string message = exception.Message;

					if(exception is EvlaNia.PdfLib.Exceptions.InvalidPasswordException)
					{
						message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
					}

					XtraMessageBox.Show(this, message, Text);
				}

				// Forces SetPage to reload, even if the new document's page index equals the
				// previous one.
				m_PageIndex = -1;
				SetRulePage();
			}
		}

		#region Private - Dialog Commands
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Keeps the dialog open if checking or saving throws; only a completed Save sets OK.
			DialogResult = DialogResult.None;

			try
			{
				CheckSettings();
				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch(Exception exception)
			{
				XtraMessageBox.Show(this, exception.Message, Text);
			}
		}
		#endregion

		private void CheckSettings()
		{
		}

		private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Button index 1 is the ellipsis button added second to lstFile in the designer; index
			// 0 is the drop-down.
			if(1 == e.Button.Index)
			{
				GotoDocument();
			}
		}

		private void GotoDocument()
		{
			if(0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex)
			{
				// The dialog starts at the current folder with the selected entry's relative name.
				using(DocumentGoToDialog dialog = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName) lstFile.SelectedItem).FileName))
				{
					if(DialogResult.OK == dialog.ShowDialog())
					{
						foreach(NumberedFileName nfn in lstFile.Properties.Items)
						{
							// The returned name is combined with the current folder and matched
							// case-insensitively against the full names; if nothing matches, the
							// selection stays as it is.
							if(string.Compare(System.IO.Path.Combine(m_TestFolder.Directories[0], dialog.FileName), nfn.FullFileName, StringComparison.CurrentCultureIgnoreCase) == 0)
							{
								lstFile.SelectedItem = nfn;
								break;
							}
						}
					}
				}
			}
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
			// While Auto Test is on, the button switches it off instead of running a test.
			if(chkAutoTest.Checked)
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
			// The caption reads "Auto Test" while checked and falls back to the "Test" stored in
			// the button's Tag.
			btnTest.Text = (chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as String);

			AutoTest();
		}

		/// <summary>
		/// Restarting the timer debounces tests, so rapid page changes produce one test after the
		/// last change. A delay of 0 becomes 1 ms, because a WinForms timer interval must be at
		/// least 1.
		/// </summary>
		private void AutoTest(Int32 delayMilliseconds = 0)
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
			// Stopping first makes each scheduled test run once.
			timerAutoTest.Stop();

			Test();
		}

		private void Test()
		{
			// Only these three electronic PDF formats are refused; every other format goes on to
			// the raster test.
			if(ImageFileFormat.Format.PdfText == m_Browser.FileFormat ||
				 ImageFileFormat.Format.PdfAcroForm == m_Browser.FileFormat ||
				 ImageFileFormat.Format.PdfXfa == m_Browser.FileFormat)
			{
				XtraMessageBox.Show(this, "Electronic PDF not supported.", Text);
				return;
			}

			try
			{
				using(new RaltaVik.WaitCursor(this))
				{
					try
					{
						btnTest.Enabled = false;
						Update();

						// One timestamp gives both the date passed to Apply and a per-run folder
						// name with five fractional digits, so runs in quick succession get
						// separate folders.
						DateTime now = DateTime.Now;
						string date = now.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
						string directory = System.IO.Path.Combine(EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel, ""), now.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture));

						RaltaVik.Utilities.CreateDirectory(directory);

						try
						{
							string rasterFile = m_Browser.PdfTempFile(directory, m_PageIndex, btnDropColor3.Checked);
							// The rasterised page is copied, and Apply works on the copy, so the
							// two size labels compare the file before and after dropout.
							string droppedFile = System.IO.Path.ChangeExtension(rasterFile, "DroppedPdf");

							RaltaVik.Utilities.CopyFile(rasterFile, droppedFile, false);

							// A fresh settings object filled from the controls keeps a test from
							// altering m_Settings; only OK writes to it.
							ExtractRuleAzureDropoutSettings settings = new ExtractRuleAzureDropoutSettings();

							Save(settings);   // expand all the controls into the settings (to capture the unsaved ones)

							txtSize.Text = txtSizeProcessed.Text = "";
							imgPage.ClearPreview();
							settings.Apply(directory, date, droppedFile);   // here's where we do the work

							txtSize.Text = $"{new System.IO.FileInfo(rasterFile).Length:#,0} bytes";
							txtSizeProcessed.Text = $"{new System.IO.FileInfo(droppedFile).Length:#,0} bytes";

							// Renders the first page of the processed file at the viewer's
							// resolution as the preview.
							PdfLib.Pdf pdf = new PdfLib.Pdf(2);
							pdf.OpenDocument(droppedFile, (string[]) null);
							PdfLib.SdkBitmap image = pdf.Image(0, (int) imgPage.ImageDpi, true, 0, true);

							imgPage.SetPreview(image, ColorMode.Color);
							pdf.Close();
						}
						finally
						{
							try
							{
								// The temporary folder is removed even when the test fails; errors
								// while deleting are ignored so they cannot hide the original
								// error.
								RaltaVik.Utilities.DeleteDirectory(directory);
							}
							catch { /* do nothing */ }
						}
					}
					finally
					{
						btnTest.Enabled = true;
					}
				}
			}
			catch(Exception err)
			{
				XtraMessageBox.Show(this, err.Message, Text);
			}
		}

		#region Private - Mru
		private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Paste is enabled only when the clipboard holds settings of this type.
			mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExtractRuleAzureDropoutSettings>();
		}

		private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Starts from a deep copy so fields this dialog does not edit are kept; Save then
			// overwrites only Colors and Tolerances.
			ExtractRuleAzureDropoutSettings settings = m_Settings.DeepCopy();

			try
			{
				Save(settings);   // expand all the controls into the settings (to capture the unsaved ones)

				ClipBoard.ToClipboard(settings);
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ExtractRuleAzureDropoutSettings settings = ClipBoard.FromClipboard<ExtractRuleAzureDropoutSettings>();

			if(null != settings)
			{
				// Pasting changes only the controls; m_Settings stays unchanged until OK.
				Display(settings);
			}
		}

		private void lstMru_MouseClick(object sender, MouseEventArgs e)
		{
			lstMruContainer.HidePopup();
			Update();
			// Recent-folder entries are tab-separated with the directory in the second field; a
			// null selection yields null, which SelectDirectory ignores.
			SelectDirectory((lstMru.SelectedItem as String)?.Split('\t')[1]);
		}
		#endregion

		private void SetRulePage()
		{
			try
			{
				// Evaluates a normalised page list against the page count and shows its first
				// page; any failure falls back to page 0.
				var pages = RaltaVik.NumberList.Evaluate(RaltaVik.NumberList.Normalize(""), m_Browser.PageCount);

				SetPage(pages[0]);
			}
			catch
			{
				SetPage(0);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("https://www.vendor.example/metaserver/help/convert/160-070/");
		}
		
		private void ExtractRuleAzureDropoutSetupDialog_SizeChanged(object sender, EventArgs e)
		{
			if(null == m_SmallOffset)
			{
				return;
			}

			// Set the data button positions appropriately...
			bool large = splitSettings.Panel1.Right > m_LineEndRight + m_LargeSmallDifference;

			if(large != m_LargeDocumentButtons)
			{
				m_LargeDocumentButtons = large;

				Int32 leftEnd = lineDocumentStart.Right;
				Int32 ctrlOffset;
				Int32 smallOffset = m_SmallOffset[0];

				// The large layout places the five buttons in one row, 1 px apart, starting at 87.
				// With widths 44, 53, 44, 44 and 44 the row ends at 320, just before
				// lineDocumentSmall's shifted left edge of 209 + 112 = 321.
				if(large)
				{
					LargeButton(btnDocumentFirst, new Point(leftEnd + smallOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Properties.Resources.DocFirst_32);
					LargeButton(btnDocumentPrevious, new Point(btnDocumentFirst.Right + smallOffset, m_LineTop[0]), btnDocumentPreviousLarge.Size, Properties.Resources.DocPrevious_32);
					LargeButton(btnDocumentNext, new Point(btnDocumentPrevious.Right + smallOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Properties.Resources.DocNext_32);
					LargeButton(btnDocumentLast, new Point(btnDocumentNext.Right + smallOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Properties.Resources.DocLast_32);
					LargeButton(btnDocumentGoTo, new Point(btnDocumentLast.Right + smallOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Properties.Resources.DocGoTo_32);
					ctrlOffset = m_LargeSmallDifference;
				}
				else
				{
					// The small layout stacks Previous, Next and Go To at x 87 on three rows, and
					// First and Last at x 158 on the top two rows.
					SmallButton(btnDocumentPrevious, new Point(leftEnd + m_SmallOffset[0], m_LineTop[0]), m_SmallSize[0], Properties.Resources.DocPrevious_16); 
					SmallButton(btnDocumentNext, new Point(leftEnd + m_SmallOffset[0], m_LineTop[1]), m_SmallSize[0], Properties.Resources.DocNext_16);
					SmallButton(btnDocumentGoTo, new Point(leftEnd + m_SmallOffset[0], m_LineTop[2]), m_SmallSize[0], Properties.Resources.DocGoTo_16);
					SmallButton(btnDocumentFirst, new Point(leftEnd + m_SmallOffset[1], m_LineTop[0]), m_SmallSize[1], Properties.Resources.DocFirst_16);
					SmallButton(btnDocumentLast, new Point(leftEnd + m_SmallOffset[1], m_LineTop[1]), m_SmallSize[1], Properties.Resources.DocLast_16);
					ctrlOffset = -m_LargeSmallDifference;
				}

				// Everything to the right of the document group moves by the same shift, so the
				// later groups keep their spacing.
				foreach(Control control in new Control[] { lineDocumentSmall, btnPagePrevious, btnPageNext, btnPageGoTo, btnPageFirst, btnPageLast, grpPage, linePage, btnDropColor1, btnDropColor2, btnDropColor3, lblTolerance1, txtTolerance1, lblTolerance2, txtTolerance2, lblTolerance3, txtTolerance3, btnResetAll, grpDropout, lineDropout, btnTest, grpTest, lineTest })
				{
					control.Location = new Point(control.Left + ctrlOffset, control.Top);
				}

				grpDocument.Size = new Size(lineDocumentSmall.Left - 1, grpDocument.Height);
			}

			// Set the page button positions appropriately...
			if(large)
			{
				// Page buttons can be large only when the document buttons are. Once large they
				// stay large while the edge passes lineTest.Right; to become large the edge must
				// pass it plus the shift. This gap keeps the layout from flipping back and forth
				// near the threshold.
				large = m_LargePageButtons ? splitSettings.Panel1.Right > lineTest.Right : splitSettings.Panel1.Right > lineTest.Right + m_LargeSmallDifference;
			}

			if(large != m_LargePageButtons)
			{
				m_LargePageButtons = large;

				// Page buttons start just right of the document separator, which may have moved
				// above.
				Int32 leftEnd = lineDocumentSmall.Right;
				Int32 ctrlOffset;
				Int32 smallOffset = m_SmallOffset[0];

				if(large)
				{
					LargeButton(btnPageFirst, new Point(leftEnd + smallOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Properties.Resources.PageFirst_32);
					LargeButton(btnPagePrevious, new Point(btnPageFirst.Right + smallOffset, m_LineTop[0]), btnDocumentPreviousLarge.Size, Properties.Resources.PagePrevious_32);
					LargeButton(btnPageNext, new Point(btnPagePrevious.Right + smallOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Properties.Resources.PageNext_32);
					LargeButton(btnPageLast, new Point(btnPageNext.Right + smallOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Properties.Resources.PageLast_32);
					LargeButton(btnPageGoTo, new Point(btnPageLast.Right + smallOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Properties.Resources.PageGoTo_32);
					ctrlOffset = m_LargeSmallDifference;
				}
				else
				{
					SmallButton(btnPagePrevious, new Point(leftEnd + m_SmallOffset[0], m_LineTop[0]), m_SmallSize[0], Properties.Resources.PagePrevious_16);
					SmallButton(btnPageNext, new Point(leftEnd + m_SmallOffset[0], m_LineTop[1]), m_SmallSize[0], Properties.Resources.PageNext_16);
					SmallButton(btnPageGoTo, new Point(leftEnd + m_SmallOffset[0], m_LineTop[2]), m_SmallSize[0], Properties.Resources.PageGoTo_16);
					SmallButton(btnPageFirst, new Point(leftEnd + m_SmallOffset[1], m_LineTop[0]), m_SmallSize[1], Properties.Resources.PageFirst_16);
					SmallButton(btnPageLast, new Point(leftEnd + m_SmallOffset[1], m_LineTop[1]), m_SmallSize[1], Properties.Resources.PageLast_16);
					ctrlOffset = -m_LargeSmallDifference;
				}

				foreach(Control control in new Control[] { linePage, btnDropColor1, btnDropColor2, btnDropColor3, lblTolerance1, txtTolerance1, lblTolerance2, txtTolerance2, lblTolerance3, txtTolerance3, btnResetAll, grpDropout, lineDropout, btnTest, grpTest, lineTest })
				{
					control.Location = new Point(control.Left + ctrlOffset, control.Top);
				}

				// With the designer layout this gives 339 - 216 - 2 = 121, the page label's
				// designer width.
				grpPage.Size = new Size(linePage.Left - lineDocumentSmall.Right - 2, grpPage.Height);
			}
		}

		/// <summary>
		/// Large buttons show the image above the caption and turn off the custom text options used
		/// by the small layout.
		/// </summary>
		private void LargeButton(SimpleButton button, Point location, Size size, Image image)
		{
			button.Location = location;
			button.Size = size;
			button.ImageOptions.Image = image;
			button.Appearance.Options.UseTextOptions = false;
			button.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
		}

		/// <summary>
		/// Small buttons show the image on the left with the caption aligned next to it.
		/// </summary>
		private void SmallButton(SimpleButton button, Point location, Size size, Image image)
		{
			button.Location = location;
			button.Size = size;
			button.ImageOptions.Image = image;
			button.Appearance.Options.UseTextOptions = true;
			button.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			button.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
		}
		#region Private - Settings
		/// <summary>
		/// Settings must hold at least three colours and three tolerances; entries 0 to 2 map to
		/// buttons and spinners one to three.
		/// </summary>
		private void Display(ExtractRuleAzureDropoutSettings settings)
		{
			ColorToolImage(btnDropColor1, settings.Colors[0]);
			ColorToolImage(btnDropColor2, settings.Colors[1]);
			ColorToolImage(btnDropColor3, settings.Colors[2]);

			txtTolerance1.Value = settings.Tolerances[0];
			txtTolerance2.Value = settings.Tolerances[1];
			txtTolerance3.Value = settings.Tolerances[2];
		}

		private void Save(ExtractRuleAzureDropoutSettings settings)
		{
			// Reads each colour back from pixel (15, 15), the flood-fill seed used by
			// ColorToolImage, so the colours round-trip exactly through the button images.
			settings.Colors = new Color[] { ((Bitmap) btnDropColor1.Image).GetPixel(15, 15), ((Bitmap) btnDropColor2.Image).GetPixel(15, 15), ((Bitmap) btnDropColor3.Image).GetPixel(15, 15) };
			// The spinners are capped at 100 in the designer; Convert.ToInt32 rounds their decimal
			// values to whole numbers.
			settings.Tolerances = new int[] { Convert.ToInt32(txtTolerance1.Value), Convert.ToInt32(txtTolerance2.Value), Convert.ToInt32(txtTolerance3.Value) };
		}
		#endregion

		#region Private - Dropout
		/// <summary>
		/// Checking any drop colour button switches the viewer to the colour picker; the shared
		/// GroupIndex leaves at most one of them checked.
		/// </summary>
		private void btnDropColor1_CheckedChanged(object sender, EventArgs e)
		{
			if(btnDropColor1.Checked)
			{
				imgPage.ToolType = ToolType.ColorPicker;
			}
		}

		private void btnDropColor2_CheckedChanged(object sender, EventArgs e)
		{
			if(btnDropColor2.Checked)
			{
				imgPage.ToolType = ToolType.ColorPicker;
			}
		}

		private void btnDropColor3_CheckedChanged(object sender, EventArgs e)
		{
			if(btnDropColor3.Checked)
			{
				imgPage.ToolType = ToolType.ColorPicker;
			}
		}

		private void btnResetAll_Click(object sender, EventArgs e)
		{
			// Only the three colours are reset to white; the tolerances keep their values.
			ColorToolImage(btnDropColor1, Color.White);
			ColorToolImage(btnDropColor2, Color.White);
			ColorToolImage(btnDropColor3, Color.White);
		}
		#endregion

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl grpPage;
		private EvlaNia.Controls.VerticalLine linePage;
		private DevExpress.XtraEditors.SimpleButton btnPageGoTo;
		private DevExpress.XtraEditors.SimpleButton btnPageLast;
		private DevExpress.XtraEditors.SimpleButton btnPageNext;
		private DevExpress.XtraEditors.SimpleButton btnPagePrevious;
		private DevExpress.XtraEditors.LabelControl grpDocument;
		private DevExpress.XtraEditors.SimpleButton btnPageFirst;
		private EvlaNia.Controls.VerticalLine lineDocumentSmall;
		private DevExpress.XtraEditors.SimpleButton btnDocumentNext;
		private DevExpress.XtraEditors.SimpleButton btnDocumentPrevious;
		private DevExpress.XtraEditors.DropDownButton btnSettings;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SplitContainerControl splitResult;
		private DevExpress.XtraEditors.SplitContainerControl splitSettings;
		private EvlaNia.Controls.ImageEditor imgPage;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem mnuCopy;
		private DevExpress.XtraBars.BarButtonItem mnuPaste;
		private DevExpress.XtraBars.PopupMenu popupMenuSettings;
		private DevExpress.XtraEditors.DropDownButton btnDirectory;
		private DevExpress.XtraBars.PopupControlContainer lstMruContainer;
		private DevExpress.XtraEditors.ListBoxControl lstMru;
		private DevExpress.XtraEditors.SimpleButton btnDocumentLast;
		private DevExpress.XtraEditors.SimpleButton btnDocumentFirst;
		private DevExpress.XtraEditors.LabelControl lblFile;
		private DevExpress.XtraEditors.ComboBoxEdit lstFile;
		private System.Windows.Forms.Timer timerAutoTest;
		private DevExpress.XtraBars.PopupMenu popupMenuTest;
		private DevExpress.XtraBars.BarCheckItem chkAutoTest;
		private DevExpress.XtraEditors.SimpleButton btnDocumentGoTo;
		private DevExpress.XtraEditors.DropDownButton btnTest;
		private EvlaNia.Controls.VerticalLine lineTest;
		private DevExpress.XtraEditors.LabelControl grpTest;
		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private DevExpress.XtraEditors.LabelControl grpDropout;
		private EvlaNia.Controls.VerticalLine lineDropout;
		private DevExpress.XtraEditors.PictureEdit tipDescription;
		private DevExpress.XtraEditors.TextEdit txtDescription;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private EvlaNia.Controls.VerticalLine lineDocumentStart;
		/// <summary>
		/// This separator and the two large template buttons are invisible and serve only as
		/// measurements for the large layout.
		/// </summary>
		private EvlaNia.Controls.VerticalLine lineDocumentLarge;
		private DevExpress.XtraEditors.SimpleButton btnDocumentFirstLarge;
		private DevExpress.XtraEditors.SimpleButton btnDocumentPreviousLarge;
		private DevExpress.XtraEditors.LabelControl txtSizeProcessed;
		private DevExpress.XtraEditors.LabelControl txtSize;
		private DevExpress.XtraEditors.CheckButton btnDropColor1;
		private DevExpress.XtraEditors.CheckButton btnDropColor2;
		private DevExpress.XtraEditors.CheckButton btnDropColor3;
		private DevExpress.XtraEditors.LabelControl lblTolerance3;
		private DevExpress.XtraEditors.SpinEdit txtTolerance3;
		private DevExpress.XtraEditors.LabelControl lblTolerance2;
		private DevExpress.XtraEditors.SpinEdit txtTolerance2;
		private DevExpress.XtraEditors.LabelControl lblTolerance1;
		private DevExpress.XtraEditors.SpinEdit txtTolerance1;
		private DevExpress.XtraEditors.SimpleButton btnResetAll;
		/// <summary>
		/// A hidden member of the drop colour group, checked to clear the visible three when the
		/// viewer leaves the colour picker.
		/// </summary>
		private DevExpress.XtraEditors.CheckButton btnDropColor0;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls; btnDropColor0, lineDocumentStart, lineDocumentLarge and the two
		/// large template buttons are created invisible and are only measured at load.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleAzureDropoutSetupDialog));
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			grpPage = new DevExpress.XtraEditors.LabelControl();
			btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
			btnPageLast = new DevExpress.XtraEditors.SimpleButton();
			btnPageNext = new DevExpress.XtraEditors.SimpleButton();
			btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
			grpDocument = new DevExpress.XtraEditors.LabelControl();
			btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
			btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
			btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
			barManagerPopupMenu = new DevExpress.XtraBars.BarManager(components);
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
			toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
			btnSettings = new DevExpress.XtraEditors.DropDownButton();
			popupMenuSettings = new DevExpress.XtraBars.PopupMenu(components);
			linePage = new EvlaNia.Controls.VerticalLine();
			lineDocumentSmall = new EvlaNia.Controls.VerticalLine();
			splitResult = new DevExpress.XtraEditors.SplitContainerControl();
			splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
			btnDropColor0 = new DevExpress.XtraEditors.CheckButton();
			btnResetAll = new DevExpress.XtraEditors.SimpleButton();
			lblTolerance3 = new DevExpress.XtraEditors.LabelControl();
			txtTolerance3 = new DevExpress.XtraEditors.SpinEdit();
			lblTolerance2 = new DevExpress.XtraEditors.LabelControl();
			txtTolerance2 = new DevExpress.XtraEditors.SpinEdit();
			lblTolerance1 = new DevExpress.XtraEditors.LabelControl();
			txtTolerance1 = new DevExpress.XtraEditors.SpinEdit();
			btnDropColor3 = new DevExpress.XtraEditors.CheckButton();
			btnDropColor2 = new DevExpress.XtraEditors.CheckButton();
			btnDropColor1 = new DevExpress.XtraEditors.CheckButton();
			txtSizeProcessed = new DevExpress.XtraEditors.LabelControl();
			txtSize = new DevExpress.XtraEditors.LabelControl();
			lineDocumentStart = new EvlaNia.Controls.VerticalLine();
			lineDocumentLarge = new EvlaNia.Controls.VerticalLine();
			tipDescription = new DevExpress.XtraEditors.PictureEdit();
			grpTest = new DevExpress.XtraEditors.LabelControl();
			txtDescription = new DevExpress.XtraEditors.TextEdit();
			btnTest = new DevExpress.XtraEditors.DropDownButton();
			popupMenuTest = new DevExpress.XtraBars.PopupMenu(components);
			lineTest = new EvlaNia.Controls.VerticalLine();
			lblDescription = new DevExpress.XtraEditors.LabelControl();
			grpDropout = new DevExpress.XtraEditors.LabelControl();
			grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			imgPage = new EvlaNia.Controls.ImageEditor();
			lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(components);
			lstMru = new DevExpress.XtraEditors.ListBoxControl();
			btnDirectory = new DevExpress.XtraEditors.DropDownButton();
			btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
			btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
			btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
			lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
			lblFile = new DevExpress.XtraEditors.LabelControl();
			lineDropout = new EvlaNia.Controls.VerticalLine();
			btnDocumentFirstLarge = new DevExpress.XtraEditors.SimpleButton();
			btnDocumentPreviousLarge = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			timerAutoTest = new System.Windows.Forms.Timer(components);
			btnHelp = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize) barManagerPopupMenu).BeginInit();
			((System.ComponentModel.ISupportInitialize) popupMenuSettings).BeginInit();
			((System.ComponentModel.ISupportInitialize) splitResult).BeginInit();
			((System.ComponentModel.ISupportInitialize) splitResult.Panel1).BeginInit();
			splitResult.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) splitResult.Panel2).BeginInit();
			splitResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) splitSettings).BeginInit();
			((System.ComponentModel.ISupportInitialize) splitSettings.Panel1).BeginInit();
			splitSettings.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) splitSettings.Panel2).BeginInit();
			splitSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) txtTolerance3.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtTolerance2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtTolerance1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) tipDescription.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtDescription.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) popupMenuTest).BeginInit();
			((System.ComponentModel.ISupportInitialize) grpViewer).BeginInit();
			grpViewer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) lstMruContainer).BeginInit();
			lstMruContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) lstMru).BeginInit();
			((System.ComponentModel.ISupportInitialize) lstFile.Properties).BeginInit();
			SuspendLayout();
			// 
			// grpPage
			// 
			grpPage.Appearance.Options.UseTextOptions = true;
			grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			grpPage.Location = new Point(217, 80);
			grpPage.Name = "grpPage";
			grpPage.Size = new Size(121, 13);
			grpPage.TabIndex = 8;
			grpPage.Text = "Page";
			// 
			// btnPageGoTo
			// 
			btnPageGoTo.AllowFocus = false;
			btnPageGoTo.Appearance.Options.UseTextOptions = true;
			btnPageGoTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnPageGoTo.Enabled = false;
			btnPageGoTo.ImageOptions.Image = Properties.Resources.PageGoTo_16;
			btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnPageGoTo.Location = new Point(217, 53);
			btnPageGoTo.Name = "btnPageGoTo";
			btnPageGoTo.Size = new Size(70, 24);
			btnPageGoTo.TabIndex = 11;
			btnPageGoTo.TabStop = false;
			btnPageGoTo.Text = "Go To";
			btnPageGoTo.Click += btnPageGoTo_Click;
			// 
			// btnPageLast
			// 
			btnPageLast.AllowFocus = false;
			btnPageLast.Appearance.Options.UseTextOptions = true;
			btnPageLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnPageLast.Enabled = false;
			btnPageLast.ImageOptions.Image = Properties.Resources.PageLast_16;
			btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnPageLast.Location = new Point(288, 28);
			btnPageLast.Name = "btnPageLast";
			btnPageLast.Size = new Size(50, 24);
			btnPageLast.TabIndex = 13;
			btnPageLast.TabStop = false;
			btnPageLast.Text = "Last";
			btnPageLast.Click += btnPageLast_Click;
			// 
			// btnPageNext
			// 
			btnPageNext.AllowFocus = false;
			btnPageNext.Appearance.Options.UseTextOptions = true;
			btnPageNext.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnPageNext.Enabled = false;
			btnPageNext.ImageOptions.Image = Properties.Resources.PageNext_16;
			btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnPageNext.Location = new Point(217, 28);
			btnPageNext.Name = "btnPageNext";
			btnPageNext.Size = new Size(70, 24);
			btnPageNext.TabIndex = 10;
			btnPageNext.TabStop = false;
			btnPageNext.Text = "Next";
			btnPageNext.Click += btnPageNext_Click;
			// 
			// btnPagePrevious
			// 
			btnPagePrevious.AllowFocus = false;
			btnPagePrevious.Appearance.Options.UseTextOptions = true;
			btnPagePrevious.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnPagePrevious.Enabled = false;
			btnPagePrevious.ImageOptions.Image = Properties.Resources.PagePrevious_16;
			btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnPagePrevious.Location = new Point(217, 3);
			btnPagePrevious.Name = "btnPagePrevious";
			btnPagePrevious.Size = new Size(70, 24);
			btnPagePrevious.TabIndex = 9;
			btnPagePrevious.TabStop = false;
			btnPagePrevious.Text = "Previous";
			btnPagePrevious.Click += btnPagePrevious_Click;
			// 
			// grpDocument
			// 
			grpDocument.Appearance.Options.UseTextOptions = true;
			grpDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			grpDocument.Location = new Point(3, 80);
			grpDocument.Name = "grpDocument";
			grpDocument.Size = new Size(205, 13);
			grpDocument.TabIndex = 0;
			grpDocument.Text = "Document";
			// 
			// btnPageFirst
			// 
			btnPageFirst.AllowFocus = false;
			btnPageFirst.Appearance.Options.UseTextOptions = true;
			btnPageFirst.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnPageFirst.Enabled = false;
			btnPageFirst.ImageOptions.Image = Properties.Resources.PageFirst_16;
			btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnPageFirst.Location = new Point(288, 3);
			btnPageFirst.Name = "btnPageFirst";
			btnPageFirst.Size = new Size(50, 24);
			btnPageFirst.TabIndex = 12;
			btnPageFirst.TabStop = false;
			btnPageFirst.Text = "First";
			btnPageFirst.Click += btnPageFirst_Click;
			// 
			// btnDocumentNext
			// 
			btnDocumentNext.AllowFocus = false;
			btnDocumentNext.Appearance.Options.UseTextOptions = true;
			btnDocumentNext.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDocumentNext.ImageOptions.Image = Properties.Resources.DocNext_16;
			btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnDocumentNext.Location = new Point(87, 28);
			btnDocumentNext.Name = "btnDocumentNext";
			btnDocumentNext.Size = new Size(70, 24);
			btnDocumentNext.TabIndex = 3;
			btnDocumentNext.TabStop = false;
			btnDocumentNext.Text = "Next";
			btnDocumentNext.Click += btnDocumentNext_Click;
			// 
			// btnDocumentPrevious
			// 
			btnDocumentPrevious.AllowFocus = false;
			btnDocumentPrevious.Appearance.Options.UseTextOptions = true;
			btnDocumentPrevious.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDocumentPrevious.ImageOptions.Image = Properties.Resources.DocPrevious_16;
			btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnDocumentPrevious.Location = new Point(87, 3);
			btnDocumentPrevious.Name = "btnDocumentPrevious";
			btnDocumentPrevious.Size = new Size(70, 24);
			btnDocumentPrevious.TabIndex = 2;
			btnDocumentPrevious.TabStop = false;
			btnDocumentPrevious.Text = "Previous";
			btnDocumentPrevious.Click += btnDocumentPrevious_Click;
			// 
			// barManagerPopupMenu
			// 
			barManagerPopupMenu.DockControls.Add(barDockControlTop);
			barManagerPopupMenu.DockControls.Add(barDockControlBottom);
			barManagerPopupMenu.DockControls.Add(barDockControlLeft);
			barManagerPopupMenu.DockControls.Add(barDockControlRight);
			barManagerPopupMenu.Form = this;
			barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] { mnuCopy, mnuPaste, chkAutoTest });
			barManagerPopupMenu.MaxItemId = 16;
			barManagerPopupMenu.ShowScreenTipsInMenus = true;
			barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new Point(0, 0);
			barDockControlTop.Manager = barManagerPopupMenu;
			barDockControlTop.Size = new Size(934, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new Point(0, 618);
			barDockControlBottom.Manager = barManagerPopupMenu;
			barDockControlBottom.Size = new Size(934, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new Point(0, 0);
			barDockControlLeft.Manager = barManagerPopupMenu;
			barDockControlLeft.Size = new Size(0, 618);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new Point(934, 0);
			barDockControlRight.Manager = barManagerPopupMenu;
			barDockControlRight.Size = new Size(0, 618);
			// 
			// mnuCopy
			// 
			mnuCopy.Caption = "Copy";
			mnuCopy.Id = 0;
			mnuCopy.Name = "mnuCopy";
			mnuCopy.ItemClick += mnuCopy_ItemClick;
			// 
			// mnuPaste
			// 
			mnuPaste.Caption = "Paste";
			mnuPaste.Id = 1;
			mnuPaste.Name = "mnuPaste";
			mnuPaste.ItemClick += mnuPaste_ItemClick;
			// 
			// chkAutoTest
			// 
			chkAutoTest.Caption = "Auto Test";
			chkAutoTest.Id = 10;
			chkAutoTest.Name = "chkAutoTest";
			chkAutoTest.CheckedChanged += chkAutoTest_CheckedChanged;
			// 
			// toolTipControllerPopupMenu
			// 
			toolTipControllerPopupMenu.AutoPopDelay = 20000;
			toolTipControllerPopupMenu.KeepWhileHovered = true;
			// 
			// btnSettings
			// 
			btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			btnSettings.DropDownControl = popupMenuSettings;
			btnSettings.Location = new Point(12, 583);
			btnSettings.Name = "btnSettings";
			btnSettings.Size = new Size(75, 23);
			btnSettings.TabIndex = 1;
			btnSettings.Text = "Settings";
			// 
			// popupMenuSettings
			// 
			popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuCopy), new DevExpress.XtraBars.LinkPersistInfo(mnuPaste) });
			popupMenuSettings.Manager = barManagerPopupMenu;
			popupMenuSettings.Name = "popupMenuSettings";
			popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
			// 
			// linePage
			// 
			linePage.Location = new Point(339, 6);
			linePage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			linePage.Name = "linePage";
			linePage.Size = new Size(7, 85);
			linePage.TabIndex = 14;
			linePage.TabStop = false;
			// 
			// lineDocumentSmall
			// 
			lineDocumentSmall.Location = new Point(209, 6);
			lineDocumentSmall.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			lineDocumentSmall.Name = "lineDocumentSmall";
			lineDocumentSmall.Size = new Size(7, 85);
			lineDocumentSmall.TabIndex = 7;
			lineDocumentSmall.TabStop = false;
			// 
			// splitResult
			// 
			splitResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			splitResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			splitResult.Location = new Point(0, 0);
			splitResult.Name = "splitResult";
			splitResult.Panel1.Controls.Add(splitSettings);
			splitResult.Panel1.Text = "Panel1";
			splitResult.Panel2.Text = "Panel2";
			splitResult.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
			splitResult.Size = new Size(936, 571);
			splitResult.SplitterPosition = 90;
			splitResult.TabIndex = 0;
			splitResult.Text = "splitResult";
			// 
			// splitSettings
			// 
			splitSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			splitSettings.Location = new Point(0, 0);
			splitSettings.Name = "splitSettings";
			splitSettings.Panel1.Controls.Add(btnDropColor0);
			splitSettings.Panel1.Controls.Add(btnResetAll);
			splitSettings.Panel1.Controls.Add(lblTolerance3);
			splitSettings.Panel1.Controls.Add(txtTolerance3);
			splitSettings.Panel1.Controls.Add(lblTolerance2);
			splitSettings.Panel1.Controls.Add(txtTolerance2);
			splitSettings.Panel1.Controls.Add(lblTolerance1);
			splitSettings.Panel1.Controls.Add(txtTolerance1);
			splitSettings.Panel1.Controls.Add(btnDropColor3);
			splitSettings.Panel1.Controls.Add(btnDropColor2);
			splitSettings.Panel1.Controls.Add(btnDropColor1);
			splitSettings.Panel1.Controls.Add(txtSizeProcessed);
			splitSettings.Panel1.Controls.Add(txtSize);
			splitSettings.Panel1.Controls.Add(lineDocumentStart);
			splitSettings.Panel1.Controls.Add(lineDocumentLarge);
			splitSettings.Panel1.Controls.Add(tipDescription);
			splitSettings.Panel1.Controls.Add(grpTest);
			splitSettings.Panel1.Controls.Add(txtDescription);
			splitSettings.Panel1.Controls.Add(btnTest);
			splitSettings.Panel1.Controls.Add(lineTest);
			splitSettings.Panel1.Controls.Add(lblDescription);
			splitSettings.Panel1.Controls.Add(grpDropout);
			splitSettings.Panel1.Controls.Add(grpViewer);
			splitSettings.Panel1.Controls.Add(lstMruContainer);
			splitSettings.Panel1.Controls.Add(btnDirectory);
			splitSettings.Panel1.Controls.Add(grpPage);
			splitSettings.Panel1.Controls.Add(linePage);
			splitSettings.Panel1.Controls.Add(btnDocumentFirst);
			splitSettings.Panel1.Controls.Add(btnPageGoTo);
			splitSettings.Panel1.Controls.Add(btnDocumentLast);
			splitSettings.Panel1.Controls.Add(btnDocumentPrevious);
			splitSettings.Panel1.Controls.Add(btnPageLast);
			splitSettings.Panel1.Controls.Add(btnDocumentNext);
			splitSettings.Panel1.Controls.Add(btnPageNext);
			splitSettings.Panel1.Controls.Add(btnDocumentGoTo);
			splitSettings.Panel1.Controls.Add(lstFile);
			splitSettings.Panel1.Controls.Add(lineDocumentSmall);
			splitSettings.Panel1.Controls.Add(btnPagePrevious);
			splitSettings.Panel1.Controls.Add(btnPageFirst);
			splitSettings.Panel1.Controls.Add(grpDocument);
			splitSettings.Panel1.Controls.Add(lblFile);
			splitSettings.Panel1.Controls.Add(lineDropout);
			splitSettings.Panel1.Controls.Add(btnDocumentFirstLarge);
			splitSettings.Panel1.Controls.Add(btnDocumentPreviousLarge);
			splitSettings.Panel1.Text = "Panel1";
			splitSettings.Panel2.Text = "Panel2";
			splitSettings.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
			splitSettings.Size = new Size(935, 571);
			splitSettings.SplitterPosition = 23;
			splitSettings.TabIndex = 0;
			splitSettings.Text = "splitSettings";
			// 
			// btnDropColor0
			// 
			btnDropColor0.AllowFocus = false;
			btnDropColor0.Appearance.Options.UseTextOptions = true;
			btnDropColor0.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			btnDropColor0.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDropColor0.GroupIndex = 0;
			btnDropColor0.ImageOptions.Image = Properties.Resources.ToolColorPicker_32;
			btnDropColor0.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			btnDropColor0.Location = new Point(450, 79);
			btnDropColor0.Name = "btnDropColor0";
			btnDropColor0.Size = new Size(63, 74);
			btnDropColor0.TabIndex = 16;
			btnDropColor0.TabStop = false;
			btnDropColor0.Tag = "99";
			btnDropColor0.Text = "Drop Color Zero";
			btnDropColor0.Visible = false;
			// 
			// btnResetAll
			// 
			btnResetAll.AllowFocus = false;
			btnResetAll.Appearance.Options.UseTextOptions = true;
			btnResetAll.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			btnResetAll.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnResetAll.ImageOptions.Image = Properties.Resources.DropColorUndo_32;
			btnResetAll.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			btnResetAll.Location = new Point(711, 3);
			btnResetAll.Name = "btnResetAll";
			btnResetAll.Size = new Size(54, 74);
			btnResetAll.TabIndex = 26;
			btnResetAll.TabStop = false;
			btnResetAll.Text = "Reset All Colors";
			btnResetAll.Click += btnResetAll_Click;
			// 
			// lblTolerance3
			// 
			lblTolerance3.Location = new Point(545, 58);
			lblTolerance3.Name = "lblTolerance3";
			lblTolerance3.Size = new Size(106, 13);
			lblTolerance3.TabIndex = 24;
			lblTolerance3.Text = "Tolerance color three:";
			// 
			// txtTolerance3
			// 
			txtTolerance3.EditValue = new decimal(new int[] { 50, 0, 0, 0 });
			txtTolerance3.Location = new Point(656, 55);
			txtTolerance3.Name = "txtTolerance3";
			txtTolerance3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtTolerance3.Properties.MaskSettings.Set("mask", "##0");
			txtTolerance3.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			txtTolerance3.Size = new Size(46, 20);
			txtTolerance3.TabIndex = 25;
			// 
			// lblTolerance2
			// 
			lblTolerance2.Location = new Point(545, 33);
			lblTolerance2.Name = "lblTolerance2";
			lblTolerance2.Size = new Size(98, 13);
			lblTolerance2.TabIndex = 22;
			lblTolerance2.Text = "Tolerance color two:";
			// 
			// txtTolerance2
			// 
			txtTolerance2.EditValue = new decimal(new int[] { 50, 0, 0, 0 });
			txtTolerance2.Location = new Point(656, 30);
			txtTolerance2.Name = "txtTolerance2";
			txtTolerance2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtTolerance2.Properties.MaskSettings.Set("mask", "##0");
			txtTolerance2.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			txtTolerance2.Size = new Size(46, 20);
			txtTolerance2.TabIndex = 23;
			// 
			// lblTolerance1
			// 
			lblTolerance1.Location = new Point(545, 8);
			lblTolerance1.Name = "lblTolerance1";
			lblTolerance1.Size = new Size(98, 13);
			lblTolerance1.TabIndex = 20;
			lblTolerance1.Text = "Tolerance color one:";
			// 
			// txtTolerance1
			// 
			txtTolerance1.EditValue = new decimal(new int[] { 50, 0, 0, 0 });
			txtTolerance1.Location = new Point(656, 5);
			txtTolerance1.Name = "txtTolerance1";
			txtTolerance1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtTolerance1.Properties.MaskSettings.Set("mask", "##0");
			txtTolerance1.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			txtTolerance1.Size = new Size(46, 20);
			txtTolerance1.TabIndex = 21;
			// 
			// btnDropColor3
			// 
			btnDropColor3.AllowFocus = false;
			btnDropColor3.Appearance.Options.UseTextOptions = true;
			btnDropColor3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			btnDropColor3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDropColor3.GroupIndex = 0;
			btnDropColor3.ImageOptions.Image = Properties.Resources.ToolColorPicker_32;
			btnDropColor3.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			btnDropColor3.Location = new Point(475, 3);
			btnDropColor3.Name = "btnDropColor3";
			btnDropColor3.Size = new Size(63, 74);
			btnDropColor3.TabIndex = 19;
			btnDropColor3.TabStop = false;
			btnDropColor3.Tag = "2";
			btnDropColor3.Text = "Drop Color Three";
			btnDropColor3.CheckedChanged += btnDropColor3_CheckedChanged;
			// 
			// btnDropColor2
			// 
			btnDropColor2.AllowFocus = false;
			btnDropColor2.Appearance.Options.UseTextOptions = true;
			btnDropColor2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			btnDropColor2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDropColor2.GroupIndex = 0;
			btnDropColor2.ImageOptions.Image = Properties.Resources.ToolColorPicker_32;
			btnDropColor2.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			btnDropColor2.Location = new Point(411, 3);
			btnDropColor2.Name = "btnDropColor2";
			btnDropColor2.Size = new Size(63, 74);
			btnDropColor2.TabIndex = 18;
			btnDropColor2.TabStop = false;
			btnDropColor2.Tag = "1";
			btnDropColor2.Text = "Drop Color Two";
			btnDropColor2.CheckedChanged += btnDropColor2_CheckedChanged;
			// 
			// btnDropColor1
			// 
			btnDropColor1.AllowFocus = false;
			btnDropColor1.Appearance.Options.UseTextOptions = true;
			btnDropColor1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			btnDropColor1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDropColor1.GroupIndex = 0;
			btnDropColor1.ImageOptions.Image = Properties.Resources.ToolColorPicker_32;
			btnDropColor1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			btnDropColor1.Location = new Point(347, 3);
			btnDropColor1.Name = "btnDropColor1";
			btnDropColor1.Size = new Size(63, 74);
			btnDropColor1.TabIndex = 17;
			btnDropColor1.TabStop = false;
			btnDropColor1.Tag = "0";
			btnDropColor1.Text = "Drop Color One";
			btnDropColor1.CheckedChanged += btnDropColor1_CheckedChanged;
			// 
			// txtSizeProcessed
			// 
			txtSizeProcessed.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txtSizeProcessed.Appearance.Options.UseTextOptions = true;
			txtSizeProcessed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			txtSizeProcessed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			txtSizeProcessed.Location = new Point(776, 146);
			txtSizeProcessed.Name = "txtSizeProcessed";
			txtSizeProcessed.Size = new Size(150, 13);
			txtSizeProcessed.TabIndex = 45;
			// 
			// txtSize
			// 
			txtSize.Appearance.Options.UseTextOptions = true;
			txtSize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			txtSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			txtSize.Location = new Point(8, 146);
			txtSize.Name = "txtSize";
			txtSize.Size = new Size(150, 13);
			txtSize.TabIndex = 44;
			// 
			// lineDocumentStart
			// 
			lineDocumentStart.Location = new Point(79, 6);
			lineDocumentStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			lineDocumentStart.Name = "lineDocumentStart";
			lineDocumentStart.Size = new Size(7, 85);
			lineDocumentStart.TabIndex = 43;
			lineDocumentStart.TabStop = false;
			lineDocumentStart.Visible = false;
			// 
			// lineDocumentLarge
			// 
			lineDocumentLarge.Location = new Point(321, 6);
			lineDocumentLarge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			lineDocumentLarge.Name = "lineDocumentLarge";
			lineDocumentLarge.Size = new Size(7, 85);
			lineDocumentLarge.TabIndex = 42;
			lineDocumentLarge.TabStop = false;
			lineDocumentLarge.Visible = false;
			// 
			// tipDescription
			// 
			tipDescription.Cursor = Cursors.Default;
			tipDescription.EditValue = Properties.Resources.Info;
			tipDescription.Location = new Point(76, 122);
			tipDescription.Name = "tipDescription";
			tipDescription.Properties.AllowFocused = false;
			tipDescription.Properties.Appearance.BackColor = Color.Transparent;
			tipDescription.Properties.Appearance.Options.UseBackColor = true;
			tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			tipDescription.Size = new Size(24, 24);
			toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip1.Items.Add(toolTipItem1);
			tipDescription.SuperTip = superToolTip1;
			tipDescription.TabIndex = 37;
			tipDescription.ToolTipController = toolTipControllerPopupMenu;
			// 
			// grpTest
			// 
			grpTest.Appearance.Options.UseTextOptions = true;
			grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			grpTest.Location = new Point(774, 80);
			grpTest.Name = "grpTest";
			grpTest.Size = new Size(75, 13);
			grpTest.TabIndex = 29;
			grpTest.Text = "Test";
			// 
			// txtDescription
			// 
			txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtDescription.Location = new Point(106, 124);
			txtDescription.Name = "txtDescription";
			txtDescription.Size = new Size(818, 20);
			txtDescription.TabIndex = 38;
			// 
			// btnTest
			// 
			btnTest.AllowFocus = false;
			btnTest.Appearance.Options.UseTextOptions = true;
			btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
			btnTest.DropDownControl = popupMenuTest;
			btnTest.ImageOptions.Image = Properties.Resources.Test_32;
			btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			btnTest.Location = new Point(774, 3);
			btnTest.MenuManager = barManagerPopupMenu;
			btnTest.Name = "btnTest";
			btnTest.Size = new Size(76, 74);
			btnTest.TabIndex = 30;
			btnTest.TabStop = false;
			btnTest.Tag = "Test";
			btnTest.Text = "Test";
			btnTest.Click += btnTest_Click;
			// 
			// popupMenuTest
			// 
			popupMenuTest.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(chkAutoTest) });
			popupMenuTest.Manager = barManagerPopupMenu;
			popupMenuTest.Name = "popupMenuTest";
			// 
			// lineTest
			// 
			lineTest.Location = new Point(850, 6);
			lineTest.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			lineTest.Name = "lineTest";
			lineTest.Size = new Size(7, 85);
			lineTest.TabIndex = 31;
			lineTest.TabStop = false;
			// 
			// lblDescription
			// 
			lblDescription.Location = new Point(8, 127);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new Size(57, 13);
			lblDescription.TabIndex = 36;
			lblDescription.Text = "Description:";
			// 
			// grpDropout
			// 
			grpDropout.Appearance.Options.UseTextOptions = true;
			grpDropout.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			grpDropout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			grpDropout.Location = new Point(347, 80);
			grpDropout.Name = "grpDropout";
			grpDropout.Size = new Size(418, 13);
			grpDropout.TabIndex = 15;
			grpDropout.Text = "Dropout";
			// 
			// grpViewer
			// 
			grpViewer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grpViewer.Controls.Add(imgPage);
			grpViewer.Location = new Point(-1, 152);
			grpViewer.Name = "grpViewer";
			grpViewer.Size = new Size(936, 419);
			grpViewer.TabIndex = 39;
			// 
			// imgPage
			// 
			imgPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			imgPage.EditMode = EvlaNia.Controls.EditMode.View;
			imgPage.Location = new Point(1, 11);
			imgPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			imgPage.Name = "imgPage";
			imgPage.SelectionCm = (RectangleF) resources.GetObject("imgPage.SelectionCm");
			imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
			imgPage.ShowPreview = true;
			imgPage.Size = new Size(934, 407);
			imgPage.TabIndex = 0;
			imgPage.TabStop = false;
			// 
			// lstMruContainer
			// 
			lstMruContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			lstMruContainer.Controls.Add(lstMru);
			lstMruContainer.Location = new Point(22, 69);
			lstMruContainer.Manager = barManagerPopupMenu;
			lstMruContainer.Name = "lstMruContainer";
			lstMruContainer.Size = new Size(65, 14);
			lstMruContainer.TabIndex = 2;
			lstMruContainer.Visible = false;
			// 
			// lstMru
			// 
			lstMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			lstMru.Cursor = Cursors.Default;
			lstMru.Dock = DockStyle.Fill;
			lstMru.HotTrackItems = true;
			lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
			lstMru.Items.AddRange(new object[] { "MRU" });
			lstMru.Location = new Point(0, 0);
			lstMru.Name = "lstMru";
			lstMru.ShowFocusRect = false;
			lstMru.Size = new Size(65, 14);
			lstMru.TabIndex = 0;
			lstMru.TabStop = false;
			lstMru.MouseClick += lstMru_MouseClick;
			// 
			// btnDirectory
			// 
			btnDirectory.AllowFocus = false;
			btnDirectory.Appearance.Options.UseTextOptions = true;
			btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDirectory.DropDownControl = lstMruContainer;
			btnDirectory.ImageOptions.Image = Properties.Resources.DocOpen_32;
			btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			btnDirectory.Location = new Point(3, 3);
			btnDirectory.MenuManager = barManagerPopupMenu;
			btnDirectory.Name = "btnDirectory";
			btnDirectory.Size = new Size(83, 74);
			btnDirectory.TabIndex = 1;
			btnDirectory.TabStop = false;
			btnDirectory.Text = "Test Folder";
			btnDirectory.Click += btnDirectory_Click;
			// 
			// btnDocumentFirst
			// 
			btnDocumentFirst.AllowFocus = false;
			btnDocumentFirst.Appearance.Options.UseTextOptions = true;
			btnDocumentFirst.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDocumentFirst.Enabled = false;
			btnDocumentFirst.ImageOptions.Image = Properties.Resources.DocFirst_16;
			btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnDocumentFirst.Location = new Point(158, 3);
			btnDocumentFirst.Name = "btnDocumentFirst";
			btnDocumentFirst.Size = new Size(50, 24);
			btnDocumentFirst.TabIndex = 5;
			btnDocumentFirst.TabStop = false;
			btnDocumentFirst.Text = "First";
			btnDocumentFirst.Click += btnDocumentFirst_Click;
			// 
			// btnDocumentLast
			// 
			btnDocumentLast.AllowFocus = false;
			btnDocumentLast.Appearance.Options.UseTextOptions = true;
			btnDocumentLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDocumentLast.Enabled = false;
			btnDocumentLast.ImageOptions.Image = Properties.Resources.DocLast_16;
			btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnDocumentLast.Location = new Point(158, 28);
			btnDocumentLast.Name = "btnDocumentLast";
			btnDocumentLast.Size = new Size(50, 24);
			btnDocumentLast.TabIndex = 6;
			btnDocumentLast.TabStop = false;
			btnDocumentLast.Text = "Last";
			btnDocumentLast.Click += btnDocumentLast_Click;
			// 
			// btnDocumentGoTo
			// 
			btnDocumentGoTo.AllowFocus = false;
			btnDocumentGoTo.Appearance.Options.UseTextOptions = true;
			btnDocumentGoTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDocumentGoTo.Enabled = false;
			btnDocumentGoTo.ImageOptions.Image = Properties.Resources.DocGoTo_16;
			btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			btnDocumentGoTo.Location = new Point(87, 53);
			btnDocumentGoTo.Name = "btnDocumentGoTo";
			btnDocumentGoTo.Size = new Size(70, 24);
			toolTipItem2.Text = "Select file";
			superToolTip2.Items.Add(toolTipItem2);
			btnDocumentGoTo.SuperTip = superToolTip2;
			btnDocumentGoTo.TabIndex = 4;
			btnDocumentGoTo.TabStop = false;
			btnDocumentGoTo.Text = "Go To";
			btnDocumentGoTo.Click += btnDocumentGoTo_Click;
			// 
			// lstFile
			// 
			lstFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lstFile.Location = new Point(106, 98);
			lstFile.Name = "lstFile";
			toolTipItem3.Text = "Select file (Go To Document)";
			superToolTip3.Items.Add(toolTipItem3);
			lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default) });
			lstFile.Properties.DropDownRows = 30;
			lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			lstFile.Properties.ButtonClick += lstFile_Properties_ButtonClick;
			lstFile.Size = new Size(818, 20);
			lstFile.TabIndex = 35;
			lstFile.SelectedIndexChanged += lstFile_SelectedIndexChanged;
			// 
			// lblFile
			// 
			lblFile.Location = new Point(8, 101);
			lblFile.Name = "lblFile";
			lblFile.Size = new Size(20, 13);
			lblFile.TabIndex = 34;
			lblFile.Text = "File:";
			// 
			// lineDropout
			// 
			lineDropout.Location = new Point(766, 6);
			lineDropout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			lineDropout.Name = "lineDropout";
			lineDropout.Size = new Size(7, 85);
			lineDropout.TabIndex = 27;
			lineDropout.TabStop = false;
			// 
			// btnDocumentFirstLarge
			// 
			btnDocumentFirstLarge.AllowFocus = false;
			btnDocumentFirstLarge.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDocumentFirstLarge.Enabled = false;
			btnDocumentFirstLarge.ImageOptions.Image = Properties.Resources.DocFirst_32;
			btnDocumentFirstLarge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			btnDocumentFirstLarge.Location = new Point(900, 17);
			btnDocumentFirstLarge.Name = "btnDocumentFirstLarge";
			btnDocumentFirstLarge.Size = new Size(44, 74);
			btnDocumentFirstLarge.TabIndex = 42;
			btnDocumentFirstLarge.TabStop = false;
			btnDocumentFirstLarge.Text = "First";
			btnDocumentFirstLarge.Visible = false;
			// 
			// btnDocumentPreviousLarge
			// 
			btnDocumentPreviousLarge.AllowFocus = false;
			btnDocumentPreviousLarge.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			btnDocumentPreviousLarge.Enabled = false;
			btnDocumentPreviousLarge.ImageOptions.Image = Properties.Resources.DocPrevious_32;
			btnDocumentPreviousLarge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			btnDocumentPreviousLarge.Location = new Point(949, 17);
			btnDocumentPreviousLarge.Name = "btnDocumentPreviousLarge";
			btnDocumentPreviousLarge.Size = new Size(53, 74);
			btnDocumentPreviousLarge.TabIndex = 43;
			btnDocumentPreviousLarge.TabStop = false;
			btnDocumentPreviousLarge.Text = "Previous";
			btnDocumentPreviousLarge.Visible = false;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(847, 583);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 4;
			btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(758, 583);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 3;
			btnOK.Text = "OK";
			btnOK.Click += btnOK_Click;
			// 
			// timerAutoTest
			// 
			timerAutoTest.Tick += timerAutoTest_Tick;
			// 
			// btnHelp
			// 
			btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnHelp.Location = new Point(669, 583);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new Size(75, 23);
			btnHelp.TabIndex = 2;
			btnHelp.Text = "Help";
			btnHelp.Click += btnHelp_Click;
			// 
			// ExtractRuleAzureDropoutSetupDialog
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(934, 618);
			Controls.Add(btnHelp);
			Controls.Add(splitResult);
			Controls.Add(btnSettings);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			IconOptions.ShowIcon = false;
			MinimizeBox = false;
			Name = "ExtractRuleAzureDropoutSetupDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Color Dropout - Setup";
			FormClosing += ExtractRuleAzureDropoutSetupDialog_FormClosing;
			Load += ExtractRuleAzureDropoutSetupDialog_Load;
			SizeChanged += ExtractRuleAzureDropoutSetupDialog_SizeChanged;
			KeyDown += ExtractRuleAzureDropoutSetupDialog_KeyDown;
			KeyUp += ExtractRuleAzureDropoutSetupDialog_KeyUp;
			((System.ComponentModel.ISupportInitialize) barManagerPopupMenu).EndInit();
			((System.ComponentModel.ISupportInitialize) popupMenuSettings).EndInit();
			((System.ComponentModel.ISupportInitialize) splitResult.Panel1).EndInit();
			splitResult.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) splitResult.Panel2).EndInit();
			((System.ComponentModel.ISupportInitialize) splitResult).EndInit();
			splitResult.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) splitSettings.Panel1).EndInit();
			splitSettings.Panel1.ResumeLayout(false);
			splitSettings.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) splitSettings.Panel2).EndInit();
			((System.ComponentModel.ISupportInitialize) splitSettings).EndInit();
			splitSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) txtTolerance3.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtTolerance2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtTolerance1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) tipDescription.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtDescription.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) popupMenuTest).EndInit();
			((System.ComponentModel.ISupportInitialize) grpViewer).EndInit();
			grpViewer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) lstMruContainer).EndInit();
			lstMruContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) lstMru).EndInit();
			((System.ComponentModel.ISupportInitialize) lstFile.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
