/*
 * Edits one CSV validation rule in a modal form. The constructor fills the field list, calls
 * Display to copy the ValidateCsv settings into the controls, and then calls SelectDirectory.
 * SelectDirectory lists the test folder's files and selects one, which opens it in m_Browser and
 * shows the rule's page in imgPage. While the form is open, m_SelectionCm and m_ImageSizeCm hold
 * the zone and page size from imgPage. The selection-type and alignment buttons' Down states are
 * read back through the SelectionType, Alignment and ImageSelection properties, and the CSV column
 * definitions live as objects inside the lstColumns tree nodes. Nothing is written to m_Settings
 * until OK passes CheckSettings and Save runs; Copy saves into a deep copy instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik.Extensions;
using EvlaNia.Actions.Validate.Fields.Csv.Column;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib.Exceptions;

namespace EvlaNia.Actions.Validate.Fields.Csv
{
	/// <summary>
	/// A modal form that edits a ValidateCsv rule and keeps the chosen test folder and file in the
	/// shared TestFolderSettings.
	/// </summary>
	public class ValidateCsvSetupDialog : XtraForm
	{
		#region Private - Declarations

		/// <summary>
		/// Supplies the module label for the file browser and the "SharedValidateSetup" window
		/// section for size and splitter position, and is passed on to child dialogs and column
		/// setup.
		/// </summary>
		private readonly RaltaVik.AppSettings m_AppSettings;
		/// <summary>
		/// The rule being edited. Save writes into it only from btnOK_Click, after CheckSettings
		/// has passed.
		/// </summary>
		private readonly ValidateCsv m_Settings;
		private readonly ServerInfo m_ServerInfo;
		/// <summary>
		/// Shared test-folder state. Directories[0] serves as the browse start and the base path in
		/// GotoDocument, and File records the selected document, or is emptied when the folder has
		/// none.
		/// </summary>
		private readonly TestFolderSettings m_TestFolder;
		/// <summary>
		/// Together with the next three fields, this is passed unchanged to m_Browser.OpenFile for
		/// every document opened.
		/// </summary>
		private readonly string[] m_Passwords;
		private readonly int m_FitTypes;
		private readonly string m_PageSize;
		private readonly int m_JpegQuality;
		/// <summary>
		/// Fields handed to each column's Setup call as choices.
		/// </summary>
		private readonly Field[] m_Fields;
		/// <summary>
		/// Base of the window title; SelectDirectory appends " - " and the folder.
		/// </summary>
		private readonly string m_Caption;
		/// <summary>
		/// Holds the open test document, and SetPage reads its PageCount. It is closed when the
		/// form closes or when a folder yields no files.
		/// </summary>
		private readonly EvlaNia.Controls.FileBrowser m_Browser;
		/// <summary>
		/// Zero-based index of the page shown in imgPage, or -1 for none. Because SetPage skips a
		/// render when the index is unchanged, resetting this to -1 forces the next render.
		/// </summary>
		private int m_PageIndex = -1;
		/// <summary>
		/// Zone rectangle in centimetres. It is updated from imgPage.RectangleChanged and from
		/// Display, and read whenever ImageSelection is built.
		/// </summary>
		private RectangleF m_SelectionCm;
		/// <summary>
		/// Size in centimetres of the rendered page, refreshed from imgPage after every render in
		/// SetPage.
		/// </summary>
		private SizeF m_ImageSizeCm;

		/// <summary>
		/// Copies a rule into the controls. Only the first entry of FieldIds is used. When
		/// ImageSelection is null, only the description and field change, and every other control
		/// and the column list keep their current values.
		/// </summary>
		private void Display(ValidateCsv settings)
		{
			txtDescription.Text = settings.Description;

			// Selecting the field raises lstField_SelectedIndexChanged, which overwrites txtLabel.
			// The stored label is therefore assigned after this line so that it wins.
			lstField.SelectTypeId(settings.FieldIds[0]);
			if (null != settings.ImageSelection)
			{
				Display(settings.ImageSelection);
				m_SelectionCm = settings.ImageSelection.SelectionCm.DeepCopy();
				m_ImageSizeCm = settings.ImageSelection.ImageSizeCm.DeepCopy();

				txtLabel.Text = settings.FieldLabel;
				// These casts rely on the item order of lstView and lstZoom matching the FieldView
				// and ScaleMode values; Save casts back the same way.
				lstView.SelectedIndex = (int)settings.View;
				// Changing the page value starts the debounce timer, so the page display follows
				// about half a second later through SetRulePage.
				txtPage.Value = settings.PageNumber;
				lstZoom.SelectedIndex = (int)settings.ZoomType;
				txtFontSize.Value = settings.FontSize;
				lstDelimiter.Text = settings.Delimiter;
				chkAlwaysCheck.Checked = settings.AlwaysCheck;
				chkHighlightWidth.Checked = settings.HighlightWidth;
				txtHeight.Value = settings.LineCount;

				// The tree is cleared first so that a pasted rule replaces the existing columns
				// rather than adding to them.
				lstColumns.Nodes.Clear();
				foreach (ICsvColumn column in settings.Columns)
				{
					AppendNewColumn(column);
				}
				// Called directly to bring the Duplicate, Edit, Delete and Move button states in
				// line with the rebuilt list.
				lstColumns_FocusedNodeChanged(null, null);
			}
		}

		/// <summary>
		/// Applies a zone to the UI. PerformClick runs the same ItemClick handlers as a user click,
		/// so the Down flags, button glyph and caption, imgPage.SelectionTyp and the tool type all
		/// change together. Unrecognised types fall back to Lasso, and unrecognised alignments fall
		/// back to TopLeft.
		/// </summary>
		private void Display(ImageSelection imageSelection)
		{
			btnSelectionTypeAuto.Checked = imageSelection.SelectionTypeAuto;
			switch (imageSelection.SelectionType)
			{
				case SelectionType.Page:
					btnSelectionTypePage.PerformClick();
					break;
				case SelectionType.Top:
					btnSelectionTypeTop.PerformClick();
					break;
				case SelectionType.Bottom:
					btnSelectionTypeBottom.PerformClick();
					break;
				default:
					btnSelectionTypeLasso.PerformClick();
					break;
			}
			switch (imageSelection.Alignment)
			{
				case ContentAlignment.TopRight:
					btnLassoTopRight.PerformClick();
					break;
				case ContentAlignment.BottomLeft:
					btnLassoBottomLeft.PerformClick();
					break;
				case ContentAlignment.BottomRight:
					btnLassoBottomRight.PerformClick();
					break;
				default:
					btnLassoTopLeft.PerformClick();
					break;
			}

			m_SelectionCm = imageSelection.SelectionCm.DeepCopy();
			m_ImageSizeCm = imageSelection.ImageSizeCm.DeepCopy();
		}

		/// <summary>
		/// Reads every control back into the given settings object. It is used for the real rule on
		/// OK and for a deep copy on Copy.
		/// </summary>
		private void Save(ValidateCsv settings)
		{
			settings.Description = txtDescription.Text.Trim();

			// With no field selected, Name becomes empty and FieldIds holds Guid.Empty.
			// CheckSettings blocks this case for OK, but Copy can reach it.
			settings.Name = ((Field)lstField.SelectedItem)?.FieldLabel ?? string.Empty;
			settings.FieldIds = new[] { ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty };

			settings.ImageSelection = ImageSelection;
			settings.FieldLabel = txtLabel.Text.Trim();

			settings.View = (FieldView)lstView.SelectedIndex;
			settings.PageNumber = (int)txtPage.Value;
			settings.ZoomType = (ScaleMode)lstZoom.SelectedIndex;
			settings.FontSize = (int)txtFontSize.Value;

			settings.Delimiter = lstDelimiter.Text;
			settings.AlwaysCheck = chkAlwaysCheck.Checked;
			settings.HighlightWidth = chkHighlightWidth.Checked;
			settings.LineCount = (int)txtHeight.Value;

			// Stores the column objects taken from the tree nodes in tree order, including any
			// FieldId that CheckSettings replaced.
			settings.Columns = Columns;
		}

		/// <summary>
		/// The first button found down wins, in the order Page, Top, Bottom, and Lasso is the
		/// result when none of these three is down.
		/// </summary>
		private SelectionType SelectionType => btnSelectionTypePage.Down ? SelectionType.Page
			: btnSelectionTypeTop.Down ? SelectionType.Top
			: btnSelectionTypeBottom.Down ? SelectionType.Bottom
			: SelectionType.Lasso;

		/// <summary>
		/// Same precedence scheme: TopRight, BottomLeft, BottomRight, otherwise TopLeft.
		/// </summary>
		private ContentAlignment Alignment => btnLassoTopRight.Down ? ContentAlignment.TopRight
			: btnLassoBottomLeft.Down ? ContentAlignment.BottomLeft
			: btnLassoBottomRight.Down ? ContentAlignment.BottomRight
			: ContentAlignment.TopLeft;

		/// <summary>
		/// Builds a new ImageSelection on every read from the Automatic check, the current type and
		/// alignment, and the cached rectangle and page size.
		/// </summary>
		private ImageSelection ImageSelection => new ImageSelection(btnSelectionTypeAuto.Checked,
			SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm);

		/// <summary>
		/// Returns the column objects in display order. Nodes are only ever appended at root level
		/// (AppendNode with a null parent), so the root count used for sizing matches
		/// AllNodesCount.
		/// </summary>
		private ICsvColumn[] Columns
		{
			get
			{
				ICsvColumn[] columns = new ICsvColumn[lstColumns.Nodes.Count];

				for (int index = 0; index < lstColumns.AllNodesCount; index++)
				{
					columns[index] = (ICsvColumn)lstColumns.Nodes[index][colColumn];
				}

				return columns;
			}
		}
		#endregion

		#region Public

		/// <summary>
		/// The controls must exist before any field is used. The field list is filled before
		/// Display so that SelectTypeId can find the rule's field, and the folder is selected last
		/// so the first page renders with the loaded zone and page number.
		/// </summary>
		public ValidateCsvSetupDialog(RaltaVik.AppSettings appSettings, ValidateCsv settings, string ruleNumber,
			ServerInfo serverInfo, TestFolderSettings testFolder, string[] passwords,
			int fitTypes, string pageSize, int jpegQuality, Field[] fields, Field[] freeFields)
		{
			InitializeComponent();
			Opacity = 0;

			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			m_TestFolder = testFolder;
			m_Passwords = passwords;
			m_FitTypes = fitTypes;
			m_PageSize = pageSize;
			m_JpegQuality = jpegQuality;
			m_Fields = fields;

			m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);
			// Adds a right anchor so these controls stretch with the settings pane when the form
			// widens.
			foreach (Control control in new Control[] { lstField, txtLabel, lstView, panelSettings, horizontalLine3})
			{
				control.Anchor |= AnchorStyles.Right;
			}

			m_Caption = ruleNumber + " " + settings.Label + " - Setup";

			// KeyPreview lets the form's KeyDown and KeyUp handlers see Ctrl and Shift before
			// child controls do, so they can pass them on to imgPage.
			KeyPreview = true;
			RaltaVik.Mru.Initialize(btnDirectory, m_TestFolder.Directories);

			imgPage.ToolType = ToolType.SelectSetup;
			// Keeps m_SelectionCm and the selection type in step with zones drawn in the editor;
			// the handler is removed again in FormClosing.
			imgPage.RectangleChanged += imgPage_RectangleChanged;

			lstField.Properties.Items.AddRange(freeFields);
			Display(m_Settings);
			// Directories must hold at least one entry; an empty first entry makes SelectDirectory
			// return without listing files.
			SelectDirectory(m_TestFolder.Directories[0]);
		}

		#endregion

		#region Private - Event Handlers

		/// <summary>
		/// Restores the window bounds and the splitter position from the shared
		/// "SharedValidateSetup" section. The current splitter position serves as the default when
		/// nothing is stored.
		/// </summary>
		private void ValidateCsvSetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings("SharedValidateSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);

			int splitterPosition = m_AppSettings.WindowSettings("SharedValidateSetup").ReadInt32("SplitterSettings", splitSettings.SplitterPosition);
			splitSettings.SplitterPosition = splitterPosition;
		}

		/// <summary>
		/// Detaches the rectangle handler before clearing the editor so that clearing cannot feed
		/// back into m_SelectionCm. It then closes the open document.
		/// </summary>
		private void ValidateCsvSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			imgPage.RectangleChanged -= imgPage_RectangleChanged;
			imgPage.Clear();

			m_Browser.Close();
		}

		/// <summary>
		/// The first Escape only releases imgPage's mouse capture, which ends a drag in progress;
		/// only an Escape with no capture closes the form. Returning true consumes the key in both
		/// cases.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (Keys.Escape == keyData)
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
		/// Passes modifier presses on to the image editor. This handler and KeyUp must stay paired
		/// so the editor's modifier state is released.
		/// </summary>
		private void ValidateCsvSetupDialog_KeyDown(object sender, KeyEventArgs e)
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

		private void ValidateCsvSetupDialog_KeyUp(object sender, KeyEventArgs e)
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

		/// <summary>
		/// Changes are ignored while the editor is disabled. When the editor's selection type
		/// differs from the buttons, only a switch to Lasso is mirrored back; the rectangle is
		/// cached in either case.
		/// </summary>
		private void imgPage_RectangleChanged(object sender, EventArgs e)
		{
			if (imgPage.Enabled)
			{
				if (SelectionType != imgPage.SelectionTyp)
				{
					switch (imgPage.SelectionTyp)
					{
						case SelectionType.Lasso:
							btnSelectionTypeLasso.PerformClick();
							break;
					}
				}
				m_SelectionCm = imgPage.SelectionCm;
			}
		}

		/// <summary>
		/// Starts the folder dialog at the current folder; a cancelled dialog returns an empty
		/// result, which SelectDirectory ignores.
		/// </summary>
		private void btnDirectory_Click(object sender, EventArgs e)
		{
			SelectDirectory(RaltaVik.Utilities.BrowseForDirectory(m_TestFolder.Directories[0], string.Empty));
		}

		/// <summary>
		/// Switches the test folder. It updates the title and the MRU list, repaints, and relists
		/// the files. It then reselects the previously used file if it is present, otherwise the
		/// first entry whose FileName has no backslash, otherwise index 0.
		/// </summary>
		private void SelectDirectory(string directory)
		{
			if (string.IsNullOrEmpty(directory)) { return; }
			Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);
			m_TestFolder.Directories = RaltaVik.Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);
			Update();

			lstFile.Properties.Items.Clear();

			// Populate list of files
			bool clearPage = true;
			if (Directory.Exists(directory))
			{
				// The last argument is the folder path length plus one, which is passed to
				// ListFiles along with the folder.
				RaltaVik.Utilities.ListFiles(lstFile, 0, directory, 1 + directory.Length);
				if (0 < lstFile.Properties.Items.Count)
				{
					NumberedFileName selectItem = null;
					int firstFileNameIndex = -1;

					string testFile = m_TestFolder.File;
					clearPage = false;
					// Clearing the selection first ensures SelectedIndexChanged fires even when
					// the chosen index equals the old one, so the file is always reconsidered.
					lstFile.SelectedIndex = -1; // Always fire event
					for (int index = 0; index < lstFile.Properties.Items.Count; index++)
					{
						NumberedFileName numberedFileName = (NumberedFileName)lstFile.Properties.Items[index];
						// Matching is case-insensitive on the full path, so a stored File that
						// differs only in case is still found.
						if (0 == string.Compare(numberedFileName.FullFileName, testFile, StringComparison.CurrentCultureIgnoreCase))
						{
							selectItem = numberedFileName;
							break;
						}
						if ((-1 == numberedFileName.FileName.IndexOf('\\')) && (-1 == firstFileNameIndex))
						{
							firstFileNameIndex = index;
						}
					}
					if (null == selectItem)
					{
						lstFile.SelectedIndex = (0 <= firstFileNameIndex) ? firstFileNameIndex : 0;
					}
					else
					{
						lstFile.SelectedItem = selectItem;
					}
				}
			}

			// Runs when the folder is missing or lists no files. It empties the stored file,
			// disables document navigation, blanks the page and closes the browser.
			if (clearPage)
			{
				m_TestFolder.File = string.Empty;
				lstFile.SelectedIndex = 0; // Always fire event
				(btnDocumentLast.Enabled, btnDocumentNext.Enabled, btnDocumentGoTo.Enabled,
				btnDocumentFirst.Enabled, btnDocumentPrevious.Enabled) = (false, false, false, false, false);
				grpDocument.Text = string.Format("{0}", "Document");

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
		/// Indexes outside the list are ignored, so Previous on the first file or Next on the last
		/// does nothing. A valid index fires lstFile_SelectedIndexChanged, which opens the file.
		/// </summary>
		private void SetDocument(int documentIndex)
		{
			if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
			{
				lstFile.SelectedIndex = documentIndex;
			}
		}

		/// <summary>
		/// Resets the page index to -1 so that the next SetPage call always renders, and disables
		/// all page navigation.
		/// </summary>
		private void ClearPage()
		{
			// Clear page and display
			m_PageIndex = -1;
			(btnPageLast.Enabled, btnPageNext.Enabled, btnPageGoTo.Enabled,
			btnPageFirst.Enabled, btnPagePrevious.Enabled) = (false, false, false, false, false);
			grpPage.Text = string.Format("{0}", "Page");

			imgPage.ClearPage();
		}

		/// <summary>
		/// Clamps the request to the document and renders it unless it is already shown, or force
		/// is set. With 5 pages, a request for 7 shows index 4 and a request for -2 shows index 0.
		/// The second comparison skips a render when clamping lands on the current page.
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
					// Limit pageNumber
					pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
					if ((m_PageIndex != pageIndex) || force)
					{
						m_PageIndex = pageIndex;
						(btnPageFirst.Enabled, btnPagePrevious.Enabled) = (0 < m_PageIndex, 0 < m_PageIndex);
						(btnPageNext.Enabled, btnPageLast.Enabled) = (m_Browser.PageCount > (m_PageIndex + 1), m_Browser.PageCount > (m_PageIndex + 1));
						// Go To is only useful when there is more than one page.
						btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
						grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
						grpPage.Update();

						// Renders with the current zone so the highlight matches the buttons. The
						// page size in centimetres is then read back because the zone coordinates
						// refer to it.
						imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);

						m_ImageSizeCm = imgPage.ImageSizeCm;
					}
				}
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
		/// The dialog works with 1-based page numbers, so it is seeded with index + 1 and its
		/// result is converted back.
		/// </summary>
		private void btnPageGoTo_Click(object sender, EventArgs e)
		{
			using (PageGoToDialog dialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount) { PageNumber = 1 + m_PageIndex })
			{
				if (DialogResult.OK == dialog.ShowDialog())
				{
					SetPage(dialog.PageNumber - 1);
				}
			}
		}

		/// <summary>
		/// A lasso zone needs the SelectSetup tool so the user can draw it. The Page, Top and
		/// Bottom handlers below switch to Zoom instead, because those zones are fixed portions of
		/// the page.
		/// </summary>
		private void btnSelectionTypeLasso_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetSelectionType(e.Item as BarButtonItem);
			if (btnSelectionTypeLasso.Down)
			{
				imgPage.ToolType = ToolType.SelectSetup;
			}
		}

		private void btnSelectionTypePage_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetSelectionType(e.Item as BarButtonItem);
			if (btnSelectionTypePage.Down)
			{
				imgPage.ToolType = ToolType.Zoom;
			}
		}

		private void btnSelectionTypeTop_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetSelectionType(e.Item as BarButtonItem);
			if (btnSelectionTypeTop.Down)
			{
				imgPage.ToolType = ToolType.Zoom;
			}
		}

		private void btnSelectionTypeBottom_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetSelectionType(e.Item as BarButtonItem);
			if (btnSelectionTypeBottom.Down)
			{
				imgPage.ToolType = ToolType.Zoom;
			}
		}

		/// <summary>
		/// Makes the four type buttons behave as a radio group and shows the chosen one on the
		/// drop-down. Each item's Tag ("0" to "3") is converted to SelectionType, so the Tags must
		/// match the enum values. Alignment is only enabled for Lasso.
		/// </summary>
		private void SetSelectionType(BarButtonItem option)
		{
			btnSelectionType.Image = option.LargeGlyph;
			btnSelectionType.Text = option.Caption;
			btnLassoAlignment.Enabled = option == btnSelectionTypeLasso;
			foreach (BarButtonItem buttonItem in
				new BarButtonItem[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
			{
				buttonItem.Down = option == buttonItem;
			}
			imgPage.SelectionTyp = (SelectionType)Convert.ToInt32(option.Tag);
		}

		private void btnLassoTopLeft_ItemClick(object sender, ItemClickEventArgs e) { SetAlignment(e.Item as BarButtonItem); }
		private void btnLassoTopRight_ItemClick(object sender, ItemClickEventArgs e) { SetAlignment(e.Item as BarButtonItem); }
		private void btnLassoBottomLeft_ItemClick(object sender, ItemClickEventArgs e) { SetAlignment(e.Item as BarButtonItem); }
		private void btnLassoBottomRight_ItemClick(object sender, ItemClickEventArgs e) { SetAlignment(e.Item as BarButtonItem); }

		/// <summary>
		/// Radio-group behaviour for the four alignment items. The chosen alignment reaches imgPage
		/// only through the Alignment property when an ImageSelection is next built.
		/// </summary>
		private void SetAlignment(BarButtonItem option)
		{
			btnLassoAlignment.Image = option.LargeGlyph;
			btnLassoAlignment.Text = "Align\r\n" + option.Caption;
			foreach (BarButtonItem buttonItem in
				new BarButtonItem[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
			{

				buttonItem.Down = option == buttonItem;
			}
		}

		/// <summary>
		/// Returns on the temporary -1 selection set by SelectDirectory. A file is opened only when
		/// it differs, ignoring case, from the one already in m_Browser, so reselecting the same
		/// file keeps the current page.
		/// </summary>
		private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
		{
			lstFile.Update();
			if (null == lstFile.SelectedItem)
			{
				return;
			}
			string fullFileName = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
			grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
			if (0 != string.Compare(fullFileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase))
			{
				m_TestFolder.File = fullFileName;
				(btnDocumentFirst.Enabled, btnDocumentPrevious.Enabled) = (0 < lstFile.SelectedIndex, 0 < lstFile.SelectedIndex);
				(btnDocumentNext.Enabled, btnDocumentLast.Enabled) = (lstFile.Properties.Items.Count > (lstFile.SelectedIndex + 1), lstFile.Properties.Items.Count > (lstFile.SelectedIndex + 1));
				btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;

				try
				{
					// Open errors are reported but do not stop the page reset below. An
					// InvalidPasswordException gets an extra hint about where passwords are
					// entered.
					m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
				}
				catch (Exception exception)
				{
					string message = exception.Message;
					if (exception is InvalidPasswordException)
					{
						message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
					}
					XtraMessageBox.Show(this, message, Text);
				}
				// Forces SetRulePage to render even if the new document's rule page has the same
				// index as the previous one.
				m_PageIndex = - 1;
				SetRulePage();
			}
		}

		/// <summary>
		/// DialogResult is set to None first so that a failing check or save keeps the form open
		/// with the error shown; only a successful save sets OK and closes it.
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
			catch (Exception exception)
			{
				XtraMessageBox.Show(this, exception.Message, Text);
			}
		}

		/// <summary>
		/// Requires a selected field and, for Lasso, a valid drawn rectangle. It then gives any
		/// column whose FieldId repeats an earlier one a new Guid. For ids A, A, B, the second A is
		/// replaced and B is kept.
		/// </summary>
		private void CheckSettings()
		{
			if (-1 == lstField.SelectedIndex)
			{
				lstField.Focus();
				throw new Exception("Please select a field.");
			}
			if ((SelectionType.Lasso == SelectionType) && !imgPage.IsRectangleValid(false))
			{
				imgPage.Focus();
				throw new Exception("Please draw a selection.");
			}

			bool duplicateIdFound = false;
			int databaseMapping = 0;
			List<Guid> fieldIds = new List<Guid>();
			foreach (ICsvColumn column in Columns)
			{
				if (fieldIds.Contains(column.FieldId))
				{
					duplicateIdFound = true;
					column.FieldId = Guid.NewGuid();
				}
				if ((column is CsvColumnDatabase databaseColumn) && (0 < databaseColumn.FieldMapping.Count))
				{
					databaseMapping++;
				}
				fieldIds.Add(column.FieldId);
			}
			// The ids are already repaired at this point. When any database column has a non-empty
			// mapping, OK is refused once so the user can review the mappings, and a second OK
			// then passes. The count drives the plural: 1 gives "field", 2 or more give "fields".
			if (duplicateIdFound && (0 < databaseMapping))
			{
				throw new Exception("An internal field id error has been detected and fixed.\r\n" +
					"Please verify the mapping of the database field" + ((1 == databaseMapping) ? string.Empty : "s") + ".");
			}
		}

		private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Button 0 is the drop-down arrow; button 1 is the ellipsis.
			if (1 == e.Button.Index) // Goto file
			{
				GotoDocument();
			}
		}

		/// <summary>
		/// Does nothing without a current selection. The dialog's relative result is joined to
		/// Directories[0] and matched case-insensitively against each entry's full path; if nothing
		/// matches, the selection is unchanged.
		/// </summary>
		private void GotoDocument()
		{
			if ((0 < lstFile.Properties.Items.Count) && (-1 != lstFile.SelectedIndex))
			{
				using (var dlg = new DocumentGoToDialog(m_AppSettings,
					m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
				{
					if (DialogResult.OK == dlg.ShowDialog())
					{
						foreach (NumberedFileName file in lstFile.Properties.Items)
						{
							if (0 == string.Compare(Path.Combine(m_TestFolder.Directories[0], dlg.FileName),
								file.FullFileName, StringComparison.CurrentCultureIgnoreCase))
							{
								lstFile.SelectedItem = file;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Paste is offered when the clipboard holds either a whole rule or just a zone.
		/// </summary>
		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
		{
			mnuPaste.Enabled = (null != RaltaVik.Extensions.ClipBoard.FromClipboard<ValidateCsv>())
				|| (null != RaltaVik.Extensions.ClipBoard.FromClipboard<ImageSelection>());
		}

		/// <summary>
		/// Saves into a deep copy so that copying never changes m_Settings before OK. Any failure,
		/// including in Save, shows the same message.
		/// </summary>
		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			ValidateCsv settings = m_Settings.DeepCopy();
			try
			{
				Save(settings);
				RaltaVik.Extensions.ClipBoard.ToClipboard(settings);
			}
			catch
			{
				_ = XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuCopyZone_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				RaltaVik.Extensions.ClipBoard.ToClipboard(ImageSelection);
			}
			catch
			{
				_ = XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		/// <summary>
		/// A whole rule takes precedence over a bare zone. In both cases the current page is
		/// re-rendered with force so the new zone is drawn even though the page index did not
		/// change.
		/// </summary>
		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			var settings = RaltaVik.Extensions.ClipBoard.FromClipboard<ValidateCsv>();
			if (null != settings)
			{
				Display(settings);
				SetPage(m_PageIndex, true);
			}
			else
			{
				var selection = RaltaVik.Extensions.ClipBoard.FromClipboard<ImageSelection>();
				if (null != selection)
				{
					Display(selection);
					SetPage(m_PageIndex, true);
				}
			}
		}

		/// <summary>
		/// MRU entries hold the folder after a tab character; a null selection passes null, which
		/// SelectDirectory ignores.
		/// </summary>
		private void lstMru_MouseClick(object sender, MouseEventArgs e)
		{
			lstMruContainer.HidePopup();
			Update();

			SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
		}

		/// <summary>
		/// Debounces page edits: each change restarts the 500 ms timer, so typing "12" renders only
		/// page 12 and not page 1 first.
		/// </summary>
		private void txtPage_EditValueChanged(object sender, EventArgs e)
		{
			timerPageChanged.Stop();
			timerPageChanged.Start();
		}

		private void timerPageChanged_Tick(object sender, EventArgs e)
		{
			timerPageChanged.Stop();
			SetRulePage();
		}

		/// <summary>
		/// Converts the 1-based rule page, which may be negative, into an index. 3 gives 2, and -1
		/// with 10 pages gives 9, the last page. A value of 0 stays at index 0. On any conversion
		/// error, the first page is shown.
		/// </summary>
		private void SetRulePage()
		{
			try
			{
				// Convert to page index
				int page = Convert.ToInt32(txtPage.Value);
				if (0 < page)
				{
					page--;
				}
				else if (0 > page)
				{
					page = m_Browser.PageCount + page; // Add a negative number
				}

				SetPage(page);
			}
			catch { SetPage(0); };
		}

		/// <summary>
		/// Each field change replaces the label with the field's text, so a manually typed label is
		/// lost when the field changes.
		/// </summary>
		private void lstField_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtLabel.Text = lstField.Text;
		}

		/// <summary>
		/// Index 2 is "Read only", which disables the CSV-specific settings.
		/// </summary>
		private void lstView_SelectedIndexChanged(object sender, EventArgs e)
		{
			panelSettings.Enabled = 2 != lstView.SelectedIndex;

			if (!btnSelectionType.Enabled)
			{
				imgPage.ClearSelection();
			}
		}

		/// <summary>
		/// The list order must match ScaleMode; only the "Font size" entry enables the size editor
		/// and its unit label.
		/// </summary>
		private void lstZoom_SelectedIndexChanged(object sender, EventArgs e)
		{
			imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;

			foreach (Control control in new Control[] { txtFontSize, lblFontSizeUnit })
			{ control.Enabled = (int)ScaleMode.FontSize == lstZoom.SelectedIndex; }
		}

		/// <summary>
		/// Passes the new size to the editor, and reapplies the listed zoom mode when the editor is
		/// not already in font-size mode.
		/// </summary>
		private void txtFontSize_EditValueChanged(object sender, EventArgs e)
		{
			imgPage.FontSize = Convert.ToInt32(txtFontSize.Value);
			if (ScaleMode.FontSize != imgPage.ScaleMode)
			{
				imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
			}
		}

		/// <summary>
		/// Stores the splitter position in the shared section and serialises the whole settings at
		/// once on every move.
		/// </summary>
		private void splitSettings_SplitterMoved(object sender, EventArgs e)
		{
			m_AppSettings.WindowSettings("SharedValidateSetup")
				.Write("SplitterSettings", splitSettings.SplitterPosition);
			m_AppSettings.Serialize();
		}

		/// <summary>
		/// Opens the help page for this action through the shell.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e)
		{
			Process.Start("https://www.help-portal.example/metaserver/help/validate/040-010");
		}

		/// <summary>
		/// Each Add item starts a new column of its type; AddColumn inserts it only if its setup
		/// dialog is confirmed.
		/// </summary>
		private void btnColumnDatabase_ItemClick(object sender, ItemClickEventArgs e) { AddColumn(new CsvColumnDatabase()); }
		private void btnColumnDate_ItemClick(object sender, ItemClickEventArgs e) { AddColumn(new CsvColumnDate()); }
		private void btnColumnNumber_ItemClick(object sender, ItemClickEventArgs e) { AddColumn(new CsvColumnNumber()); }
		private void btnColumnText_ItemClick(object sender, ItemClickEventArgs e) { AddColumn(new CsvColumnText()); }

		/// <summary>
		/// Writes the Show check straight into the focused column object, which Save later picks up
		/// through Columns.
		/// </summary>
		private void chkEnabled_CheckedChanged(object sender, EventArgs e)
		{
			if (HasFocusedLine())
			{
				ICsvColumn column = lstColumns.FocusedNode[colColumn] as ICsvColumn;
				column.Enabled = CheckState.Checked == ((CheckEdit)sender).CheckState;
			}
		}

		/// <summary>
		/// The copy gets a new FieldId so that it does not clash with the original in
		/// CheckSettings; cancelling its setup discards it.
		/// </summary>
		private void btnDuplicate_Click(object sender, EventArgs e)
		{
			if (HasFocusedLine())
			{
				ICsvColumn column = lstColumns.FocusedNode[colColumn] as ICsvColumn;
				column = column.DeepCopy();
				column.FieldId = Guid.NewGuid();
				AddColumn(column);
			}
		}

		private void btnEditSettings_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			btnEdit.PerformClick();
		}

		/// <summary>
		/// Passes the 1-based visible row number as text, plus every other column as a Field built
		/// from its name and id. A column is excluded by FieldId, so it cannot list itself. Only a
		/// confirmed setup refreshes the row.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (HasFocusedLine())
			{
				if (lstColumns.FocusedNode[colColumn] is ICsvColumn column)
				{
					Cursor.Current = Cursors.WaitCursor;
					if (column.Setup(m_AppSettings, this, m_ServerInfo,
						Convert.ToString(lstColumns.GetVisibleIndexByNode(lstColumns.FocusedNode) + 1),
						m_Fields, Columns.Where(col => col.FieldId != column.FieldId)
							.Select(col => new Field() { FieldLabel = col.Name, Id = col.FieldId }).ToArray()))
					{
						UpdateColumn(lstColumns.FocusedNode, column);
					}
				}
			}
		}

		/// <summary>
		/// Moves the focused row one place up among the root nodes. Move Down mirrors this by
		/// moving one place down.
		/// </summary>
		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			if (null != lstColumns.FocusedNode?.PrevNode)
			{
				int index = lstColumns.Nodes.IndexOf(lstColumns.FocusedNode);
				lstColumns.SetNodeIndex(lstColumns.FocusedNode, index - 1);
				MakeFocusedLineVisible();
			}
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			if (null != lstColumns.FocusedNode?.NextNode)
			{
				int index = lstColumns.Nodes.IndexOf(lstColumns.FocusedNode);
				lstColumns.SetNodeIndex(lstColumns.FocusedNode, index + 1);
				MakeFocusedLineVisible();
			}
		}

		/// <summary>
		/// After removal, the tree decides which node is focused next, and the buttons are then
		/// refreshed for it.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (HasFocusedLine())
			{
				lstColumns.Nodes.Remove(lstColumns.FocusedNode);
				MakeFocusedLineVisible();
			}
		}

		/// <summary>
		/// True only when the focused node carries a column object, which rules out a null focus
		/// and empty rows.
		/// </summary>
		private bool HasFocusedLine() { return null != lstColumns.FocusedNode?[colColumn]; }

		/// <summary>
		/// Called with null arguments from several places purely to refresh button states. Move Up
		/// and Move Down also need a neighbouring node.
		/// </summary>
		private void lstColumns_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			bool hasFocusedLine = HasFocusedLine();
			btnDuplicate.Enabled = hasFocusedLine;
			btnEdit.Enabled = hasFocusedLine;
			btnDelete.Enabled = hasFocusedLine;
			btnMoveUp.Enabled = hasFocusedLine && (null != lstColumns.FocusedNode.PrevNode);
			btnMoveDown.Enabled = hasFocusedLine && (null != lstColumns.FocusedNode.NextNode);
		}

		/// <summary>
		/// Only a double-click that hits a row opens that row's setup.
		/// </summary>
		private void lstColumns_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (null != ((TreeList)sender).CalcHitInfo(e.Location).Node)
			{
				btnEdit.PerformClick();
			}
		}

		/// <summary>
		/// A plain right-click on a cell, with no modifiers and no active editor, moves the focus
		/// to that row first.
		/// </summary>
		private void lstColumns_MouseUp(object sender, MouseEventArgs e)
		{
			TreeList treeList = (TreeList)sender;
			if ((MouseButtons.Right == e.Button) && (ModifierKeys == Keys.None) && (TreeListState.Normal == treeList.State))
			{
				TreeListHitInfo hit = treeList.CalcHitInfo(e.Location);
				if (HitInfoType.Cell == hit.HitInfoType)
				{
					treeList.FocusedNode = hit.Node;
				}
			}
		}

		/// <summary>
		/// The first visible column shows the 1-based row position, computed at display time, so
		/// numbers stay correct after moves and deletes without being stored.
		/// </summary>
		private void lstColumns_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			if (0 == e.Column.VisibleIndex)
			{
				int index = 1 + e.Column.TreeList.GetVisibleIndexByNode(e.Node);
				e.Value = Convert.ToString(index);
			}
		}

		/// <summary>
		/// A new column gets an empty row number and sees all existing columns as other fields,
		/// since it is not yet in the list.
		/// </summary>
		private void AddColumn(ICsvColumn column)
		{
			Cursor.Current = Cursors.WaitCursor;
			if (column.Setup(m_AppSettings, this, m_ServerInfo, string.Empty,
				m_Fields, Columns.Select(col => new Field() { FieldLabel = col.Name, Id = col.FieldId }).ToArray()))
			{
				InsertNewColumn(column);
			}
		}

		/// <summary>
		/// Inserts after the focused row, or at the top when nothing is focused. With focus on
		/// index 2, the new row ends at index 3. The index is taken before appending because
		/// appending changes the focus.
		/// </summary>
		private void InsertNewColumn(ICsvColumn newColumn)
		{
			int index = (null == lstColumns.FocusedNode) ? 0 : 1 + lstColumns.Nodes.IndexOf(lstColumns.FocusedNode);
			TreeListNode newNode = AppendNewColumn(newColumn);
			lstColumns.SetFocusedNode(newNode);
			lstColumns.SetNodeIndex(lstColumns.FocusedNode, index);
			MakeFocusedLineVisible();
		}

		/// <summary>
		/// Appends at the end, which Display relies on to keep the loaded column order.
		/// </summary>
		private TreeListNode AppendNewColumn(ICsvColumn column)
		{
			TreeListNode node = lstColumns.AppendNode(null, -1);
			UpdateColumn(node, column);
			return node;
		}

		/// <summary>
		/// The colColumn cell holds the column object itself, which Columns, HasFocusedLine and the
		/// edit handlers read. The other cells are display text refreshed here after each setup.
		/// </summary>
		private void UpdateColumn(TreeListNode node, ICsvColumn column)
		{
			node[colEnabled] = column.Enabled;
			node[colDescription] = column.Description;
			node[colType] = column.Label;
			node[colColumn] = column;
			node[colSettings] = column.Settings();
		}

		/// <summary>
		/// Scrolls to the focused row and refreshes the column buttons after a reorder, insert or
		/// delete.
		/// </summary>
		private void MakeFocusedLineVisible()
		{
			lstColumns.MakeNodeVisible(lstColumns.FocusedNode);
			lstColumns_FocusedNodeChanged(null, null);
		}

		/// <summary>
		/// Keeps the image editor and tab control as tall as the split container, and the editor 2
		/// pixels narrower than the left panel.
		/// </summary>
		private void ValidateCsvSetupDialog_SizeChanged(object sender, EventArgs e)
		{
			imgPage.Height = tabSettings.Height = splitSettings.Height;
			imgPage.Width = splitSettings.Panel1.Width - 2;
		}

		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Releases the components container, which holds the menus, bar manager, tooltip
		/// controller and timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and attaches the event handlers. The values above rely on three
		/// settings made here: the type item Tags "0" to "3", the txtPage range of -9999 to 9999
		/// that allows counting from the end, and the 500 ms interval of timerPageChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidateCsvSetupDialog));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			this.grpZone = new DevExpress.XtraEditors.LabelControl();
			this.grpPage = new DevExpress.XtraEditors.LabelControl();
			this.btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.btnPageLast = new DevExpress.XtraEditors.SimpleButton();
			this.btnPageNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
			this.grpDocument = new DevExpress.XtraEditors.LabelControl();
			this.btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectionType = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSelectionType = new DevExpress.XtraBars.PopupMenu(this.components);
			this.btnSelectionTypeAuto = new DevExpress.XtraBars.BarCheckItem();
			this.btnSelectionTypeLasso = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectionTypePage = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectionTypeTop = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectionTypeBottom = new DevExpress.XtraBars.BarButtonItem();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.btnLassoTopLeft = new DevExpress.XtraBars.BarButtonItem();
			this.btnLassoTopRight = new DevExpress.XtraBars.BarButtonItem();
			this.btnLassoBottomLeft = new DevExpress.XtraBars.BarButtonItem();
			this.btnLassoBottomRight = new DevExpress.XtraBars.BarButtonItem();
			this.mnuCopyZone = new DevExpress.XtraBars.BarButtonItem();
			this.btnColumnDate = new DevExpress.XtraBars.BarButtonItem();
			this.btnColumnNumber = new DevExpress.XtraBars.BarButtonItem();
			this.btnColumnText = new DevExpress.XtraBars.BarButtonItem();
			this.btnColumnDatabase = new DevExpress.XtraBars.BarButtonItem();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.btnLassoAlignment = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuLassoAlignment = new DevExpress.XtraBars.PopupMenu(this.components);
			this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
			this.verticalLine3 = new EvlaNia.Controls.VerticalLine();
			this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
			this.verticalLine1 = new EvlaNia.Controls.VerticalLine();
			this.panelSetup = new DevExpress.XtraEditors.PanelControl();
			this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
			this.txtDescription = new DevExpress.XtraEditors.TextEdit();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
			this.imgPage = new EvlaNia.Controls.ImageEditor();
			this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
			this.tabField = new DevExpress.XtraTab.XtraTabPage();
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.lblLines = new DevExpress.XtraEditors.LabelControl();
			this.txtHeight = new DevExpress.XtraEditors.SpinEdit();
			this.lblHeight = new DevExpress.XtraEditors.LabelControl();
			this.txtPage = new DevExpress.XtraEditors.SpinEdit();
			this.lblField = new DevExpress.XtraEditors.LabelControl();
			this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblView = new DevExpress.XtraEditors.LabelControl();
			this.lblLabel = new DevExpress.XtraEditors.LabelControl();
			this.lstZoom = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblFontSizeUnit = new DevExpress.XtraEditors.LabelControl();
			this.txtFontSize = new DevExpress.XtraEditors.SpinEdit();
			this.lstView = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtLabel = new DevExpress.XtraEditors.TextEdit();
			this.lblZoom = new DevExpress.XtraEditors.LabelControl();
			this.lblPage = new DevExpress.XtraEditors.LabelControl();
			this.panelSettings = new DevExpress.XtraEditors.GroupControl();
			this.lstDelimiter = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblDelimiter = new DevExpress.XtraEditors.LabelControl();
			this.chkAlwaysCheck = new DevExpress.XtraEditors.CheckEdit();
			this.chkHighlightWidth = new DevExpress.XtraEditors.CheckEdit();
			this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine();
			this.tabColumns = new DevExpress.XtraTab.XtraTabPage();
			this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
			this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
			this.btnDuplicate = new DevExpress.XtraEditors.SimpleButton();
			this.btnAdd = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuAdd = new DevExpress.XtraBars.PopupMenu(this.components);
			this.lstColumns = new DevExpress.XtraTreeList.TreeList();
			this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.chkEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colSetup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.btnEditSettings = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnDirectory = new DevExpress.XtraEditors.DropDownButton();
			this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.lstMru = new DevExpress.XtraEditors.ListBoxControl();
			this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
			this.lblFile = new DevExpress.XtraEditors.LabelControl();
			this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
			this.timerPageChanged = new System.Windows.Forms.Timer(this.components);
			this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSetup)).BeginInit();
			this.panelSetup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).BeginInit();
			this.splitSettings.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).BeginInit();
			this.splitSettings.Panel2.SuspendLayout();
			this.splitSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
			this.tabSettings.SuspendLayout();
			this.tabField.SuspendLayout();
			this.xtraScrollableControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit();
			this.panelSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstDelimiter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHighlightWidth.Properties)).BeginInit();
			this.tabColumns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnEditSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit();
			this.lstMruContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grpZone
			// 
			this.grpZone.Appearance.Options.UseTextOptions = true;
			this.grpZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpZone.Location = new System.Drawing.Point(571, 80);
			this.grpZone.Name = "grpZone";
			this.grpZone.Size = new System.Drawing.Size(142, 13);
			this.grpZone.TabIndex = 16;
			this.grpZone.Text = "Zone";
			// 
			// grpPage
			// 
			this.grpPage.Appearance.Options.UseTextOptions = true;
			this.grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpPage.Location = new System.Drawing.Point(329, 80);
			this.grpPage.Name = "grpPage";
			this.grpPage.Size = new System.Drawing.Size(233, 13);
			this.grpPage.TabIndex = 9;
			this.grpPage.Text = "Page";
			// 
			// btnPageGoTo
			// 
			this.btnPageGoTo.AllowFocus = false;
			this.btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageGoTo.Enabled = false;
			this.btnPageGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_32;
			this.btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageGoTo.Location = new System.Drawing.Point(518, 3);
			this.btnPageGoTo.Name = "btnPageGoTo";
			this.btnPageGoTo.Size = new System.Drawing.Size(44, 74);
			this.btnPageGoTo.TabIndex = 14;
			this.btnPageGoTo.TabStop = false;
			this.btnPageGoTo.Text = "Go To";
			this.btnPageGoTo.Click += new System.EventHandler(this.btnPageGoTo_Click);
			// 
			// btnPageLast
			// 
			this.btnPageLast.AllowFocus = false;
			this.btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageLast.Enabled = false;
			this.btnPageLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageLast_32;
			this.btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageLast.Location = new System.Drawing.Point(473, 3);
			this.btnPageLast.Name = "btnPageLast";
			this.btnPageLast.Size = new System.Drawing.Size(44, 74);
			this.btnPageLast.TabIndex = 13;
			this.btnPageLast.TabStop = false;
			this.btnPageLast.Text = "Last";
			this.btnPageLast.Click += new System.EventHandler(this.btnPageLast_Click);
			// 
			// btnPageNext
			// 
			this.btnPageNext.AllowFocus = false;
			this.btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageNext.Enabled = false;
			this.btnPageNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageNext_32;
			this.btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageNext.Location = new System.Drawing.Point(428, 3);
			this.btnPageNext.Name = "btnPageNext";
			this.btnPageNext.Size = new System.Drawing.Size(44, 74);
			this.btnPageNext.TabIndex = 12;
			this.btnPageNext.TabStop = false;
			this.btnPageNext.Text = "Next";
			this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
			// 
			// btnPagePrevious
			// 
			this.btnPagePrevious.AllowFocus = false;
			this.btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPagePrevious.Enabled = false;
			this.btnPagePrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.PagePrevious_32;
			this.btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPagePrevious.Location = new System.Drawing.Point(374, 3);
			this.btnPagePrevious.Name = "btnPagePrevious";
			this.btnPagePrevious.Size = new System.Drawing.Size(53, 74);
			this.btnPagePrevious.TabIndex = 11;
			this.btnPagePrevious.TabStop = false;
			this.btnPagePrevious.Text = "Previous";
			this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click);
			// 
			// grpDocument
			// 
			this.grpDocument.Appearance.Options.UseTextOptions = true;
			this.grpDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.grpDocument.Location = new System.Drawing.Point(3, 80);
			this.grpDocument.Name = "grpDocument";
			this.grpDocument.Size = new System.Drawing.Size(317, 13);
			this.grpDocument.TabIndex = 0;
			this.grpDocument.Text = "Document";
			// 
			// btnPageFirst
			// 
			this.btnPageFirst.AllowFocus = false;
			this.btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageFirst.Enabled = false;
			this.btnPageFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageFirst_32;
			this.btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageFirst.Location = new System.Drawing.Point(329, 3);
			this.btnPageFirst.Name = "btnPageFirst";
			this.btnPageFirst.Size = new System.Drawing.Size(44, 74);
			this.btnPageFirst.TabIndex = 10;
			this.btnPageFirst.TabStop = false;
			this.btnPageFirst.Text = "First";
			this.btnPageFirst.Click += new System.EventHandler(this.btnPageFirst_Click);
			// 
			// btnDocumentNext
			// 
			this.btnDocumentNext.AllowFocus = false;
			this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_32;
			this.btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentNext.Location = new System.Drawing.Point(186, 3);
			this.btnDocumentNext.Name = "btnDocumentNext";
			this.btnDocumentNext.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentNext.TabIndex = 5;
			this.btnDocumentNext.TabStop = false;
			this.btnDocumentNext.Text = "Next";
			this.btnDocumentNext.Click += new System.EventHandler(this.btnDocumentNext_Click);
			// 
			// btnDocumentPrevious
			// 
			this.btnDocumentPrevious.AllowFocus = false;
			this.btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
			this.btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentPrevious.Location = new System.Drawing.Point(132, 3);
			this.btnDocumentPrevious.Name = "btnDocumentPrevious";
			this.btnDocumentPrevious.Size = new System.Drawing.Size(53, 74);
			this.btnDocumentPrevious.TabIndex = 4;
			this.btnDocumentPrevious.TabStop = false;
			this.btnDocumentPrevious.Text = "Previous";
			this.btnDocumentPrevious.Click += new System.EventHandler(this.btnDocumentPrevious_Click);
			// 
			// btnSelectionType
			// 
			this.btnSelectionType.AllowFocus = false;
			this.btnSelectionType.Appearance.Options.UseTextOptions = true;
			this.btnSelectionType.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnSelectionType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnSelectionType.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnSelectionType.DropDownControl = this.popupMenuSelectionType;
			this.btnSelectionType.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_32;
			this.btnSelectionType.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnSelectionType.Location = new System.Drawing.Point(571, 3);
			this.btnSelectionType.Name = "btnSelectionType";
			this.btnSelectionType.Size = new System.Drawing.Size(60, 74);
			this.btnSelectionType.TabIndex = 17;
			this.btnSelectionType.TabStop = false;
			this.btnSelectionType.Text = "Lasso";
			// 
			// popupMenuSelectionType
			// 
			this.popupMenuSelectionType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeAuto),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeLasso, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypePage),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeTop),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectionTypeBottom)});
			this.popupMenuSelectionType.Manager = this.barManagerPopupMenu;
			this.popupMenuSelectionType.Name = "popupMenuSelectionType";
			// 
			// btnSelectionTypeAuto
			// 
			this.btnSelectionTypeAuto.Caption = "Automatic";
			this.btnSelectionTypeAuto.Id = 12;
			this.btnSelectionTypeAuto.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneAutomatic_16;
			this.btnSelectionTypeAuto.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneAutomatic_32;
			this.btnSelectionTypeAuto.Name = "btnSelectionTypeAuto";
			this.btnSelectionTypeAuto.Tag = "";
			// 
			// btnSelectionTypeLasso
			// 
			this.btnSelectionTypeLasso.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnSelectionTypeLasso.Caption = "Lasso";
			this.btnSelectionTypeLasso.Id = 2;
			this.btnSelectionTypeLasso.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLasso_16;
			this.btnSelectionTypeLasso.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLasso_32;
			this.btnSelectionTypeLasso.Name = "btnSelectionTypeLasso";
			this.btnSelectionTypeLasso.Tag = "0";
			this.btnSelectionTypeLasso.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeLasso_ItemClick);
			// 
			// btnSelectionTypePage
			// 
			this.btnSelectionTypePage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnSelectionTypePage.Caption = "Full Page";
			this.btnSelectionTypePage.Id = 3;
			this.btnSelectionTypePage.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZonePage_16;
			this.btnSelectionTypePage.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZonePage_32;
			this.btnSelectionTypePage.Name = "btnSelectionTypePage";
			this.btnSelectionTypePage.Tag = "1";
			this.btnSelectionTypePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypePage_ItemClick);
			// 
			// btnSelectionTypeTop
			// 
			this.btnSelectionTypeTop.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnSelectionTypeTop.Caption = "Top Half";
			this.btnSelectionTypeTop.Id = 4;
			this.btnSelectionTypeTop.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneTop_16;
			this.btnSelectionTypeTop.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneTop_32;
			this.btnSelectionTypeTop.Name = "btnSelectionTypeTop";
			this.btnSelectionTypeTop.Tag = "2";
			this.btnSelectionTypeTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeTop_ItemClick);
			// 
			// btnSelectionTypeBottom
			// 
			this.btnSelectionTypeBottom.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnSelectionTypeBottom.Caption = "Bottom Half";
			this.btnSelectionTypeBottom.Id = 5;
			this.btnSelectionTypeBottom.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneBottom_16;
			this.btnSelectionTypeBottom.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneBottom_32;
			this.btnSelectionTypeBottom.Name = "btnSelectionTypeBottom";
			this.btnSelectionTypeBottom.Tag = "3";
			this.btnSelectionTypeBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectionTypeBottom_ItemClick);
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
				this.mnuPaste,
				this.btnSelectionTypeLasso,
				this.btnSelectionTypePage,
				this.btnSelectionTypeTop,
				this.btnSelectionTypeBottom,
				this.btnLassoTopLeft,
				this.btnLassoTopRight,
				this.btnLassoBottomLeft,
				this.btnLassoBottomRight,
				this.btnSelectionTypeAuto,
				this.mnuCopyZone,
				this.btnColumnDate,
				this.btnColumnNumber,
				this.btnColumnText,
				this.btnColumnDatabase});
			this.barManagerPopupMenu.MaxItemId = 19;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(734, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 462);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(734, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 462);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(734, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 462);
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
			// btnLassoTopLeft
			// 
			this.btnLassoTopLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnLassoTopLeft.Caption = "Top Left";
			this.btnLassoTopLeft.Id = 6;
			this.btnLassoTopLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_16;
			this.btnLassoTopLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
			this.btnLassoTopLeft.Name = "btnLassoTopLeft";
			this.btnLassoTopLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoTopLeft_ItemClick);
			// 
			// btnLassoTopRight
			// 
			this.btnLassoTopRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnLassoTopRight.Caption = "Top Right";
			this.btnLassoTopRight.Id = 7;
			this.btnLassoTopRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_16;
			this.btnLassoTopRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoTopRight_32;
			this.btnLassoTopRight.Name = "btnLassoTopRight";
			this.btnLassoTopRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoTopRight_ItemClick);
			// 
			// btnLassoBottomLeft
			// 
			this.btnLassoBottomLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnLassoBottomLeft.Caption = "Bottom Left";
			this.btnLassoBottomLeft.Id = 8;
			this.btnLassoBottomLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_16;
			this.btnLassoBottomLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomLeft_32;
			this.btnLassoBottomLeft.Name = "btnLassoBottomLeft";
			this.btnLassoBottomLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoBottomLeft_ItemClick);
			// 
			// btnLassoBottomRight
			// 
			this.btnLassoBottomRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnLassoBottomRight.Caption = "Bottom Right";
			this.btnLassoBottomRight.Id = 9;
			this.btnLassoBottomRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_16;
			this.btnLassoBottomRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ZoneLassoBottomRight_32;
			this.btnLassoBottomRight.Name = "btnLassoBottomRight";
			this.btnLassoBottomRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLassoBottomRight_ItemClick);
			// 
			// mnuCopyZone
			// 
			this.mnuCopyZone.Caption = "Copy Zone";
			this.mnuCopyZone.Id = 13;
			this.mnuCopyZone.Name = "mnuCopyZone";
			this.mnuCopyZone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyZone_ItemClick);
			// 
			// btnColumnDate
			// 
			this.btnColumnDate.Caption = "Date and Time";
			this.btnColumnDate.Id = 14;
			this.btnColumnDate.Name = "btnColumnDate";
			this.btnColumnDate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnColumnDate_ItemClick);
			// 
			// btnColumnNumber
			// 
			this.btnColumnNumber.Caption = "Number";
			this.btnColumnNumber.Id = 15;
			this.btnColumnNumber.Name = "btnColumnNumber";
			this.btnColumnNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnColumnNumber_ItemClick);
			// 
			// btnColumnText
			// 
			this.btnColumnText.Caption = "Text";
			this.btnColumnText.Id = 16;
			this.btnColumnText.Name = "btnColumnText";
			this.btnColumnText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnColumnText_ItemClick);
			// 
			// btnColumnDatabase
			// 
			this.btnColumnDatabase.Caption = "Database";
			this.btnColumnDatabase.Id = 18;
			this.btnColumnDatabase.Name = "btnColumnDatabase";
			this.btnColumnDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnColumnDatabase_ItemClick);
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
			// 
			// btnLassoAlignment
			// 
			this.btnLassoAlignment.AllowFocus = false;
			this.btnLassoAlignment.Appearance.Options.UseTextOptions = true;
			this.btnLassoAlignment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnLassoAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnLassoAlignment.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnLassoAlignment.DropDownControl = this.popupMenuLassoAlignment;
			this.btnLassoAlignment.ImageOptions.Image = global::EvlaNia.Properties.Resources.ZoneLassoTopLeft_32;
			this.btnLassoAlignment.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnLassoAlignment.Location = new System.Drawing.Point(632, 3);
			this.btnLassoAlignment.Name = "btnLassoAlignment";
			this.btnLassoAlignment.Size = new System.Drawing.Size(82, 74);
			this.btnLassoAlignment.TabIndex = 18;
			this.btnLassoAlignment.TabStop = false;
			this.btnLassoAlignment.Text = "Align Top Left";
			// 
			// popupMenuLassoAlignment
			// 
			this.popupMenuLassoAlignment.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopLeft),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoTopRight),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomLeft),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnLassoBottomRight)});
			this.popupMenuLassoAlignment.Manager = this.barManagerPopupMenu;
			this.popupMenuLassoAlignment.Name = "popupMenuLassoAlignment";
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 427);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 23;
			this.btnSettings.Text = "Settings";
			// 
			// popupMenuSettings
			// 
			this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
				new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyZone),
				new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
			this.popupMenuSettings.Manager = this.barManagerPopupMenu;
			this.popupMenuSettings.Name = "popupMenuSettings";
			this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
			// 
			// verticalLine3
			// 
			this.verticalLine3.Location = new System.Drawing.Point(714, 6);
			this.verticalLine3.Name = "verticalLine3";
			this.verticalLine3.Size = new System.Drawing.Size(7, 85);
			this.verticalLine3.TabIndex = 19;
			this.verticalLine3.TabStop = false;
			// 
			// verticalLine2
			// 
			this.verticalLine2.Location = new System.Drawing.Point(563, 6);
			this.verticalLine2.Name = "verticalLine2";
			this.verticalLine2.Size = new System.Drawing.Size(7, 85);
			this.verticalLine2.TabIndex = 15;
			this.verticalLine2.TabStop = false;
			// 
			// verticalLine1
			// 
			this.verticalLine1.Location = new System.Drawing.Point(321, 6);
			this.verticalLine1.Name = "verticalLine1";
			this.verticalLine1.Size = new System.Drawing.Size(7, 85);
			this.verticalLine1.TabIndex = 8;
			this.verticalLine1.TabStop = false;
			// 
			// panelSetup
			// 
			this.panelSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelSetup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelSetup.Controls.Add(this.tipDescription);
			this.panelSetup.Controls.Add(this.txtDescription);
			this.panelSetup.Controls.Add(this.lblDescription);
			this.panelSetup.Controls.Add(this.splitSettings);
			this.panelSetup.Location = new System.Drawing.Point(0, 120);
			this.panelSetup.Name = "panelSetup";
			this.panelSetup.Size = new System.Drawing.Size(734, 295);
			this.panelSetup.TabIndex = 22;
			// 
			// tipDescription
			// 
			this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDescription.Location = new System.Drawing.Point(75, 2);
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
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(105, 4);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(617, 20);
			this.txtDescription.TabIndex = 2;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(7, 7);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(57, 13);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Description:";
			// 
			// splitSettings
			// 
			this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitSettings.Location = new System.Drawing.Point(0, 30);
			this.splitSettings.Name = "splitSettings";
			this.splitSettings.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.splitSettings.Panel1.Controls.Add(this.imgPage);
			this.splitSettings.Panel1.Text = "Panel1";
			this.splitSettings.Panel2.Controls.Add(this.tabSettings);
			this.splitSettings.Panel2.Text = "Panel2";
			this.splitSettings.Size = new System.Drawing.Size(734, 265);
			this.splitSettings.SplitterPosition = 400;
			this.splitSettings.TabIndex = 3;
			this.splitSettings.Text = "splitSettings";
			this.splitSettings.SplitterMoved += new System.EventHandler(this.splitSettings_SplitterMoved);
			// 
			// imgPage
			// 
			this.imgPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imgPage.EditMode = EvlaNia.Controls.EditMode.Setup;
			this.imgPage.Location = new System.Drawing.Point(0, 0);
			this.imgPage.Name = "imgPage";
			this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
			this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
			this.imgPage.ShowPreview = false;
			this.imgPage.Size = new System.Drawing.Size(318, 261);
			this.imgPage.TabIndex = 0;
			this.imgPage.TabStop = false;
			// 
			// tabSettings
			// 
			this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabSettings.Location = new System.Drawing.Point(0, 0);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.SelectedTabPage = this.tabField;
			this.tabSettings.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
			this.tabSettings.Size = new System.Drawing.Size(395, 265);
			this.tabSettings.TabIndex = 1;
			this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.tabField,
				this.tabColumns});
			// 
			// tabField
			// 
			this.tabField.Controls.Add(this.xtraScrollableControl1);
			this.tabField.Name = "tabField";
			this.tabField.Size = new System.Drawing.Size(393, 240);
			this.tabField.Text = "Field";
			// 
			// xtraScrollableControl1
			// 
			this.xtraScrollableControl1.Controls.Add(this.lblLines);
			this.xtraScrollableControl1.Controls.Add(this.txtHeight);
			this.xtraScrollableControl1.Controls.Add(this.lblHeight);
			this.xtraScrollableControl1.Controls.Add(this.txtPage);
			this.xtraScrollableControl1.Controls.Add(this.lblField);
			this.xtraScrollableControl1.Controls.Add(this.lstField);
			this.xtraScrollableControl1.Controls.Add(this.lblView);
			this.xtraScrollableControl1.Controls.Add(this.lblLabel);
			this.xtraScrollableControl1.Controls.Add(this.lstZoom);
			this.xtraScrollableControl1.Controls.Add(this.lblFontSizeUnit);
			this.xtraScrollableControl1.Controls.Add(this.txtFontSize);
			this.xtraScrollableControl1.Controls.Add(this.lstView);
			this.xtraScrollableControl1.Controls.Add(this.txtLabel);
			this.xtraScrollableControl1.Controls.Add(this.lblZoom);
			this.xtraScrollableControl1.Controls.Add(this.lblPage);
			this.xtraScrollableControl1.Controls.Add(this.panelSettings);
			this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			this.xtraScrollableControl1.Size = new System.Drawing.Size(393, 240);
			this.xtraScrollableControl1.TabIndex = 0;
			this.xtraScrollableControl1.TabStop = false;
			// 
			// lblLines
			// 
			this.lblLines.Location = new System.Drawing.Point(146, 139);
			this.lblLines.Name = "lblLines";
			this.lblLines.Size = new System.Drawing.Size(21, 13);
			this.lblLines.TabIndex = 14;
			this.lblLines.Text = "lines";
			// 
			// txtHeight
			// 
			this.txtHeight.EditValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.txtHeight.Location = new System.Drawing.Point(70, 136);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtHeight.Properties.MaskSettings.Set("mask", "###0");
			this.txtHeight.Properties.MaxValue = new decimal(new int[] {
				9999,
				0,
				0,
				0});
			this.txtHeight.Properties.MinValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.txtHeight.Size = new System.Drawing.Size(70, 20);
			this.txtHeight.TabIndex = 13;
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(10, 139);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(35, 13);
			this.lblHeight.TabIndex = 12;
			this.lblHeight.Text = "Height:";
			// 
			// txtPage
			// 
			this.txtPage.EditValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.txtPage.Location = new System.Drawing.Point(70, 84);
			this.txtPage.Name = "txtPage";
			this.txtPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtPage.Properties.Mask.EditMask = "###0";
			this.txtPage.Properties.MaxValue = new decimal(new int[] {
				9999,
				0,
				0,
				0});
			this.txtPage.Properties.MinValue = new decimal(new int[] {
				9999,
				0,
				0,
				-2147483648});
			this.txtPage.Size = new System.Drawing.Size(70, 20);
			this.txtPage.TabIndex = 7;
			this.txtPage.EditValueChanged += new System.EventHandler(this.txtPage_EditValueChanged);
			// 
			// lblField
			// 
			this.lblField.Location = new System.Drawing.Point(10, 9);
			this.lblField.Name = "lblField";
			this.lblField.Size = new System.Drawing.Size(26, 13);
			this.lblField.TabIndex = 0;
			this.lblField.Text = "Field:";
			// 
			// lstField
			// 
			this.lstField.Location = new System.Drawing.Point(70, 6);
			this.lstField.Name = "lstField";
			this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstField.Properties.DropDownRows = 15;
			this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstField.Size = new System.Drawing.Size(317, 20);
			this.lstField.TabIndex = 1;
			this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
			// 
			// lblView
			// 
			this.lblView.Location = new System.Drawing.Point(10, 61);
			this.lblView.Name = "lblView";
			this.lblView.Size = new System.Drawing.Size(26, 13);
			this.lblView.TabIndex = 4;
			this.lblView.Text = "View:";
			// 
			// lblLabel
			// 
			this.lblLabel.Location = new System.Drawing.Point(10, 35);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(29, 13);
			this.lblLabel.TabIndex = 2;
			this.lblLabel.Text = "Label:";
			// 
			// lstZoom
			// 
			this.lstZoom.EditValue = "Whole page";
			this.lstZoom.Location = new System.Drawing.Point(70, 110);
			this.lstZoom.Name = "lstZoom";
			this.lstZoom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstZoom.Properties.DropDownRows = 15;
			this.lstZoom.Properties.Items.AddRange(new object[] {
				"Whole page",
				"Page width",
				"Page height",
				"100%",
				"Font size",
				"Zone"});
			this.lstZoom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstZoom.Size = new System.Drawing.Size(113, 20);
			this.lstZoom.TabIndex = 9;
			this.lstZoom.SelectedIndexChanged += new System.EventHandler(this.lstZoom_SelectedIndexChanged);
			// 
			// lblFontSizeUnit
			// 
			this.lblFontSizeUnit.Enabled = false;
			this.lblFontSizeUnit.Location = new System.Drawing.Point(240, 113);
			this.lblFontSizeUnit.Name = "lblFontSizeUnit";
			this.lblFontSizeUnit.Size = new System.Drawing.Size(10, 13);
			this.lblFontSizeUnit.TabIndex = 11;
			this.lblFontSizeUnit.Text = "pt";
			// 
			// txtFontSize
			// 
			this.txtFontSize.EditValue = new decimal(new int[] {
				12,
				0,
				0,
				0});
			this.txtFontSize.Enabled = false;
			this.txtFontSize.Location = new System.Drawing.Point(189, 110);
			this.txtFontSize.Name = "txtFontSize";
			this.txtFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtFontSize.Properties.Mask.EditMask = "##0";
			this.txtFontSize.Properties.MaxValue = new decimal(new int[] {
				255,
				0,
				0,
				0});
			this.txtFontSize.Properties.MinValue = new decimal(new int[] {
				4,
				0,
				0,
				0});
			this.txtFontSize.Size = new System.Drawing.Size(45, 20);
			this.txtFontSize.TabIndex = 10;
			this.txtFontSize.EditValueChanged += new System.EventHandler(this.txtFontSize_EditValueChanged);
			// 
			// lstView
			// 
			this.lstView.EditValue = "Input";
			this.lstView.Location = new System.Drawing.Point(70, 58);
			this.lstView.Name = "lstView";
			this.lstView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstView.Properties.DropDownRows = 15;
			this.lstView.Properties.Items.AddRange(new object[] {
				"Input",
				"Input (manual navigation)",
				"Read only"});
			this.lstView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstView.Size = new System.Drawing.Size(317, 20);
			this.lstView.TabIndex = 5;
			this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
			// 
			// txtLabel
			// 
			this.txtLabel.Location = new System.Drawing.Point(70, 32);
			this.txtLabel.Name = "txtLabel";
			this.txtLabel.Size = new System.Drawing.Size(317, 20);
			this.txtLabel.TabIndex = 3;
			// 
			// lblZoom
			// 
			this.lblZoom.Location = new System.Drawing.Point(11, 113);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.Size = new System.Drawing.Size(30, 13);
			this.lblZoom.TabIndex = 8;
			this.lblZoom.Text = "Zoom:";
			// 
			// lblPage
			// 
			this.lblPage.Location = new System.Drawing.Point(10, 87);
			this.lblPage.Name = "lblPage";
			this.lblPage.Size = new System.Drawing.Size(45, 13);
			this.lblPage.TabIndex = 6;
			this.lblPage.Text = "On page:";
			// 
			// panelSettings
			// 
			this.panelSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelSettings.Appearance.Options.UseBackColor = true;
			this.panelSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelSettings.Controls.Add(this.lstDelimiter);
			this.panelSettings.Controls.Add(this.lblDelimiter);
			this.panelSettings.Controls.Add(this.chkAlwaysCheck);
			this.panelSettings.Controls.Add(this.chkHighlightWidth);
			this.panelSettings.Controls.Add(this.horizontalLine3);
			this.panelSettings.Location = new System.Drawing.Point(0, 159);
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.Size = new System.Drawing.Size(393, 83);
			this.panelSettings.TabIndex = 16;
			// 
			// lstDelimiter
			// 
			this.lstDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lstDelimiter.EditValue = ",";
			this.lstDelimiter.Location = new System.Drawing.Point(70, 3);
			this.lstDelimiter.Name = "lstDelimiter";
			this.lstDelimiter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDelimiter.Properties.DropDownRows = 15;
			this.lstDelimiter.Properties.Items.AddRange(new object[] {
				",",
				";"});
			this.lstDelimiter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDelimiter.Size = new System.Drawing.Size(30, 20);
			this.lstDelimiter.TabIndex = 1;
			// 
			// lblDelimiter
			// 
			this.lblDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDelimiter.Location = new System.Drawing.Point(10, 6);
			this.lblDelimiter.Name = "lblDelimiter";
			this.lblDelimiter.Size = new System.Drawing.Size(45, 13);
			this.lblDelimiter.TabIndex = 0;
			this.lblDelimiter.Text = "Delimiter:";
			// 
			// chkAlwaysCheck
			// 
			this.chkAlwaysCheck.Location = new System.Drawing.Point(69, 29);
			this.chkAlwaysCheck.Name = "chkAlwaysCheck";
			this.chkAlwaysCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkAlwaysCheck.Properties.Caption = "Always check";
			this.chkAlwaysCheck.Size = new System.Drawing.Size(114, 19);
			this.chkAlwaysCheck.TabIndex = 2;
			// 
			// chkHighlightWidth
			// 
			this.chkHighlightWidth.Location = new System.Drawing.Point(69, 55);
			this.chkHighlightWidth.Name = "chkHighlightWidth";
			this.chkHighlightWidth.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkHighlightWidth.Properties.Caption = "Expand highlight to page width";
			this.chkHighlightWidth.Size = new System.Drawing.Size(181, 19);
			this.chkHighlightWidth.TabIndex = 3;
			// 
			// horizontalLine3
			// 
			this.horizontalLine3.Location = new System.Drawing.Point(0, 76);
			this.horizontalLine3.Name = "horizontalLine3";
			this.horizontalLine3.Size = new System.Drawing.Size(393, 10);
			this.horizontalLine3.TabIndex = 6;
			this.horizontalLine3.TabStop = false;
			// 
			// tabColumns
			// 
			this.tabColumns.Controls.Add(this.btnMoveDown);
			this.tabColumns.Controls.Add(this.btnMoveUp);
			this.tabColumns.Controls.Add(this.btnDelete);
			this.tabColumns.Controls.Add(this.btnEdit);
			this.tabColumns.Controls.Add(this.btnDuplicate);
			this.tabColumns.Controls.Add(this.btnAdd);
			this.tabColumns.Controls.Add(this.lstColumns);
			this.tabColumns.Name = "tabColumns";
			this.tabColumns.Size = new System.Drawing.Size(393, 240);
			this.tabColumns.Text = "Columns";
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnMoveDown.Enabled = false;
			this.btnMoveDown.Location = new System.Drawing.Point(312, 152);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
			this.btnMoveDown.TabIndex = 12;
			this.btnMoveDown.Text = "Move Down";
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnMoveUp.Enabled = false;
			this.btnMoveUp.Location = new System.Drawing.Point(312, 123);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
			this.btnMoveUp.TabIndex = 11;
			this.btnMoveUp.Text = "Move Up";
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(312, 210);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 13;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(312, 65);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 23);
			this.btnEdit.TabIndex = 10;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDuplicate
			// 
			this.btnDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDuplicate.Enabled = false;
			this.btnDuplicate.Location = new System.Drawing.Point(312, 36);
			this.btnDuplicate.Name = "btnDuplicate";
			this.btnDuplicate.Size = new System.Drawing.Size(75, 23);
			this.btnDuplicate.TabIndex = 9;
			this.btnDuplicate.Text = "Duplicate";
			this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAdd.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnAdd.DropDownControl = this.popupMenuAdd;
			this.btnAdd.Location = new System.Drawing.Point(312, 7);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 8;
			this.btnAdd.Text = "Add";
			// 
			// popupMenuAdd
			// 
			this.popupMenuAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnDatabase),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnDate),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnNumber),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnText)});
			this.popupMenuAdd.Manager = this.barManagerPopupMenu;
			this.popupMenuAdd.Name = "popupMenuAdd";
			// 
			// lstColumns
			// 
			this.lstColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstColumns.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.colNumber,
				this.colEnabled,
				this.colDescription,
				this.colColumn,
				this.colType,
				this.colSettings,
				this.colSetup});
			this.lstColumns.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstColumns.Location = new System.Drawing.Point(7, 7);
			this.lstColumns.Name = "lstColumns";
			this.lstColumns.OptionsMenu.EnableColumnMenu = false;
			this.lstColumns.OptionsNavigation.UseTabKey = false;
			this.lstColumns.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstColumns.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.lstColumns.OptionsView.ShowIndicator = false;
			this.lstColumns.OptionsView.ShowRoot = false;
			this.lstColumns.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.chkEnabled,
				this.btnEditSettings});
			this.lstColumns.Size = new System.Drawing.Size(290, 226);
			this.lstColumns.TabIndex = 7;
			this.lstColumns.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.lstColumns_GetNodeDisplayValue);
			this.lstColumns.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstColumns_FocusedNodeChanged);
			this.lstColumns.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstColumns_MouseDoubleClick);
			this.lstColumns.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstColumns_MouseUp);
			// 
			// colNumber
			// 
			this.colNumber.AppearanceCell.Options.UseTextOptions = true;
			this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colNumber.Name = "colNumber";
			this.colNumber.OptionsColumn.AllowEdit = false;
			this.colNumber.OptionsColumn.AllowMove = false;
			this.colNumber.OptionsColumn.AllowSort = false;
			this.colNumber.OptionsColumn.FixedWidth = true;
			this.colNumber.OptionsColumn.ReadOnly = true;
			this.colNumber.OptionsFilter.AllowFilter = false;
			this.colNumber.Visible = true;
			this.colNumber.VisibleIndex = 0;
			this.colNumber.Width = 20;
			// 
			// colEnabled
			// 
			this.colEnabled.AppearanceHeader.Options.UseTextOptions = true;
			this.colEnabled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colEnabled.Caption = "Show";
			this.colEnabled.ColumnEdit = this.chkEnabled;
			this.colEnabled.FieldName = "Show";
			this.colEnabled.Name = "colEnabled";
			this.colEnabled.OptionsColumn.AllowMove = false;
			this.colEnabled.OptionsColumn.AllowSort = false;
			this.colEnabled.OptionsColumn.FixedWidth = true;
			this.colEnabled.OptionsFilter.AllowFilter = false;
			this.colEnabled.ToolTip = resources.GetString("colEnabled.ToolTip");
			this.colEnabled.Visible = true;
			this.colEnabled.VisibleIndex = 1;
			this.colEnabled.Width = 20;
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoHeight = false;
			this.chkEnabled.Caption = "Check";
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
			// 
			// colDescription
			// 
			this.colDescription.Caption = "Description";
			this.colDescription.FieldName = "Description";
			this.colDescription.Name = "colDescription";
			this.colDescription.OptionsColumn.AllowEdit = false;
			this.colDescription.OptionsColumn.AllowMove = false;
			this.colDescription.OptionsColumn.AllowSort = false;
			this.colDescription.OptionsColumn.FixedWidth = true;
			this.colDescription.OptionsColumn.ReadOnly = true;
			this.colDescription.OptionsFilter.AllowFilter = false;
			this.colDescription.ToolTip = "Description";
			this.colDescription.Visible = true;
			this.colDescription.VisibleIndex = 2;
			this.colDescription.Width = 20;
			// 
			// colColumn
			// 
			this.colColumn.Caption = "Column(s)";
			this.colColumn.FieldName = "Column(s)";
			this.colColumn.Name = "colColumn";
			this.colColumn.OptionsColumn.AllowEdit = false;
			this.colColumn.OptionsColumn.AllowMove = false;
			this.colColumn.OptionsColumn.AllowSort = false;
			this.colColumn.OptionsColumn.FixedWidth = true;
			this.colColumn.OptionsColumn.ReadOnly = true;
			this.colColumn.OptionsFilter.AllowFilter = false;
			this.colColumn.Visible = true;
			this.colColumn.VisibleIndex = 3;
			this.colColumn.Width = 92;
			// 
			// colType
			// 
			this.colType.Caption = "Type";
			this.colType.FieldName = "Type";
			this.colType.Name = "colType";
			this.colType.OptionsColumn.AllowEdit = false;
			this.colType.OptionsColumn.AllowMove = false;
			this.colType.OptionsColumn.AllowSort = false;
			this.colType.OptionsColumn.FixedWidth = true;
			this.colType.OptionsColumn.ReadOnly = true;
			this.colType.OptionsFilter.AllowFilter = false;
			this.colType.Visible = true;
			this.colType.VisibleIndex = 4;
			this.colType.Width = 92;
			// 
			// colSettings
			// 
			this.colSettings.Caption = "Settings";
			this.colSettings.FieldName = "Settings";
			this.colSettings.Name = "colSettings";
			this.colSettings.OptionsColumn.AllowEdit = false;
			this.colSettings.OptionsColumn.AllowMove = false;
			this.colSettings.OptionsColumn.AllowSort = false;
			this.colSettings.OptionsColumn.ReadOnly = true;
			this.colSettings.OptionsFilter.AllowFilter = false;
			this.colSettings.Visible = true;
			this.colSettings.VisibleIndex = 5;
			this.colSettings.Width = 20;
			// 
			// colSetup
			// 
			this.colSetup.ColumnEdit = this.btnEditSettings;
			this.colSetup.Name = "colSetup";
			this.colSetup.OptionsColumn.AllowMove = false;
			this.colSetup.OptionsColumn.AllowSort = false;
			this.colSetup.OptionsColumn.FixedWidth = true;
			this.colSetup.OptionsColumn.ReadOnly = true;
			this.colSetup.OptionsFilter.AllowFilter = false;
			this.colSetup.ToolTip = "Setup";
			this.colSetup.Visible = true;
			this.colSetup.VisibleIndex = 6;
			this.colSetup.Width = 24;
			// 
			// btnEditSettings
			// 
			this.btnEditSettings.AutoHeight = false;
			this.btnEditSettings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Setup", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.btnEditSettings.Name = "btnEditSettings";
			this.btnEditSettings.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.btnEditSettings.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditSettings_ButtonClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(647, 427);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 26;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(558, 427);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 25;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnDirectory
			// 
			this.btnDirectory.AllowFocus = false;
			this.btnDirectory.Appearance.Options.UseTextOptions = true;
			this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDirectory.DropDownControl = this.lstMruContainer;
			this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
			this.btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDirectory.Location = new System.Drawing.Point(3, 3);
			this.btnDirectory.MenuManager = this.barManagerPopupMenu;
			this.btnDirectory.Name = "btnDirectory";
			this.btnDirectory.Size = new System.Drawing.Size(83, 74);
			this.btnDirectory.TabIndex = 1;
			this.btnDirectory.TabStop = false;
			this.btnDirectory.Text = "Test Folder";
			this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
			// 
			// lstMruContainer
			// 
			this.lstMruContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lstMruContainer.Controls.Add(this.lstMru);
			this.lstMruContainer.Location = new System.Drawing.Point(22, 69);
			this.lstMruContainer.Manager = this.barManagerPopupMenu;
			this.lstMruContainer.Name = "lstMruContainer";
			this.lstMruContainer.Size = new System.Drawing.Size(65, 14);
			this.lstMruContainer.TabIndex = 2;
			this.lstMruContainer.Visible = false;
			// 
			// lstMru
			// 
			this.lstMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lstMru.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMru.HotTrackItems = true;
			this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrack;
			this.lstMru.Items.AddRange(new object[] {
				"MRU"});
			this.lstMru.Location = new System.Drawing.Point(0, 0);
			this.lstMru.Name = "lstMru";
			this.lstMru.ShowFocusRect = false;
			this.lstMru.Size = new System.Drawing.Size(65, 14);
			this.lstMru.TabIndex = 0;
			this.lstMru.TabStop = false;
			this.lstMru.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstMru_MouseClick);
			// 
			// btnDocumentLast
			// 
			this.btnDocumentLast.AllowFocus = false;
			this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentLast.Enabled = false;
			this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_32;
			this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentLast.Location = new System.Drawing.Point(231, 3);
			this.btnDocumentLast.Name = "btnDocumentLast";
			this.btnDocumentLast.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentLast.TabIndex = 6;
			this.btnDocumentLast.TabStop = false;
			this.btnDocumentLast.Text = "Last";
			this.btnDocumentLast.Click += new System.EventHandler(this.btnDocumentLast_Click);
			// 
			// btnDocumentFirst
			// 
			this.btnDocumentFirst.AllowFocus = false;
			this.btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentFirst.Enabled = false;
			this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
			this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentFirst.Location = new System.Drawing.Point(87, 3);
			this.btnDocumentFirst.Name = "btnDocumentFirst";
			this.btnDocumentFirst.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentFirst.TabIndex = 3;
			this.btnDocumentFirst.TabStop = false;
			this.btnDocumentFirst.Text = "First";
			this.btnDocumentFirst.Click += new System.EventHandler(this.btnDocumentFirst_Click);
			// 
			// lblFile
			// 
			this.lblFile.Location = new System.Drawing.Point(7, 101);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(20, 13);
			this.lblFile.TabIndex = 20;
			this.lblFile.Text = "File:";
			// 
			// lstFile
			// 
			this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstFile.Location = new System.Drawing.Point(105, 98);
			this.lstFile.Name = "lstFile";
			toolTipItem2.Text = "Select file (Go To Document)";
			superToolTip2.Items.Add(toolTipItem2);
			this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstFile.Properties.DropDownRows = 30;
			this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
			this.lstFile.Size = new System.Drawing.Size(617, 20);
			this.lstFile.TabIndex = 21;
			this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
			// 
			// timerPageChanged
			// 
			this.timerPageChanged.Interval = 500;
			this.timerPageChanged.Tick += new System.EventHandler(this.timerPageChanged_Tick);
			// 
			// btnDocumentGoTo
			// 
			this.btnDocumentGoTo.AllowFocus = false;
			this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentGoTo.Enabled = false;
			this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_32;
			this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentGoTo.Location = new System.Drawing.Point(276, 3);
			this.btnDocumentGoTo.Name = "btnDocumentGoTo";
			this.btnDocumentGoTo.Size = new System.Drawing.Size(44, 74);
			toolTipItem3.Text = "Select file";
			superToolTip3.Items.Add(toolTipItem3);
			this.btnDocumentGoTo.SuperTip = superToolTip3;
			this.btnDocumentGoTo.TabIndex = 7;
			this.btnDocumentGoTo.TabStop = false;
			this.btnDocumentGoTo.Text = "Go To";
			this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(469, 427);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 24;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// ValidateCsvSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(734, 462);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnDocumentGoTo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.lstMruContainer);
			this.Controls.Add(this.lstFile);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnDocumentLast);
			this.Controls.Add(this.btnDocumentFirst);
			this.Controls.Add(this.btnDirectory);
			this.Controls.Add(this.panelSetup);
			this.Controls.Add(this.btnLassoAlignment);
			this.Controls.Add(this.btnSelectionType);
			this.Controls.Add(this.verticalLine3);
			this.Controls.Add(this.grpZone);
			this.Controls.Add(this.grpPage);
			this.Controls.Add(this.verticalLine2);
			this.Controls.Add(this.btnPageGoTo);
			this.Controls.Add(this.btnPageLast);
			this.Controls.Add(this.btnPageNext);
			this.Controls.Add(this.btnPagePrevious);
			this.Controls.Add(this.grpDocument);
			this.Controls.Add(this.btnPageFirst);
			this.Controls.Add(this.verticalLine1);
			this.Controls.Add(this.btnDocumentNext);
			this.Controls.Add(this.btnDocumentPrevious);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MinimizeBox = false;
			this.SizeChanged += new System.EventHandler(this.ValidateCsvSetupDialog_SizeChanged);
			this.Name = "ValidateCsvSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Validate CSV - Setup";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValidateCsvSetupDialog_FormClosing);
			this.Load += new System.EventHandler(this.ValidateCsvSetupDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValidateCsvSetupDialog_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ValidateCsvSetupDialog_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectionType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuLassoAlignment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSetup)).EndInit();
			this.panelSetup.ResumeLayout(false);
			this.panelSetup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit();
			this.splitSettings.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit();
			this.splitSettings.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
			this.splitSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
			this.tabSettings.ResumeLayout(false);
			this.tabField.ResumeLayout(false);
			this.xtraScrollableControl1.ResumeLayout(false);
			this.xtraScrollableControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSettings)).EndInit();
			this.panelSettings.ResumeLayout(false);
			this.panelSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstDelimiter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHighlightWidth.Properties)).EndInit();
			this.tabColumns.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnEditSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
			this.lstMruContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private EvlaNia.Controls.VerticalLine verticalLine3;
		private DevExpress.XtraEditors.LabelControl grpZone;
		private DevExpress.XtraEditors.LabelControl grpPage;
		private EvlaNia.Controls.VerticalLine verticalLine2;
		private DevExpress.XtraEditors.SimpleButton btnPageGoTo;
		private DevExpress.XtraEditors.SimpleButton btnPageLast;
		private DevExpress.XtraEditors.SimpleButton btnPageNext;
		private DevExpress.XtraEditors.SimpleButton btnPagePrevious;
		private DevExpress.XtraEditors.LabelControl grpDocument;
		private DevExpress.XtraEditors.SimpleButton btnPageFirst;
		private EvlaNia.Controls.VerticalLine verticalLine1;
		private DevExpress.XtraEditors.SimpleButton btnDocumentNext;
		private DevExpress.XtraEditors.SimpleButton btnDocumentPrevious;
		private DevExpress.XtraEditors.DropDownButton btnSelectionType;
		private DevExpress.XtraEditors.DropDownButton btnLassoAlignment;
		private DevExpress.XtraEditors.DropDownButton btnSettings;
		private DevExpress.XtraEditors.PanelControl panelSetup;
		private DevExpress.XtraEditors.PictureEdit tipDescription;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.TextEdit txtDescription;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		/// <summary>
		/// The page image editor that renders pages from m_Browser, lets the user draw the zone,
		/// and reports changes through RectangleChanged.
		/// </summary>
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
		private DevExpress.XtraBars.PopupMenu popupMenuSelectionType;
		private DevExpress.XtraBars.PopupMenu popupMenuLassoAlignment;
		private DevExpress.XtraBars.BarButtonItem btnSelectionTypeLasso;
		private DevExpress.XtraBars.BarButtonItem btnSelectionTypePage;
		private DevExpress.XtraBars.BarButtonItem btnSelectionTypeTop;
		private DevExpress.XtraBars.BarButtonItem btnSelectionTypeBottom;
		private DevExpress.XtraBars.BarButtonItem btnLassoTopLeft;
		private DevExpress.XtraBars.BarButtonItem btnLassoTopRight;
		private DevExpress.XtraBars.BarButtonItem btnLassoBottomLeft;
		private DevExpress.XtraBars.BarButtonItem btnLassoBottomRight;
		private DevExpress.XtraEditors.DropDownButton btnDirectory;
		private DevExpress.XtraBars.PopupControlContainer lstMruContainer;
		private DevExpress.XtraEditors.ListBoxControl lstMru;
		private DevExpress.XtraEditors.SimpleButton btnDocumentLast;
		private DevExpress.XtraEditors.SimpleButton btnDocumentFirst;
		private DevExpress.XtraEditors.LabelControl lblFile;
		/// <summary>
		/// Lists the test folder's files as NumberedFileName items; its selection drives which
		/// document is opened.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit lstFile;
		/// <summary>
		/// Debounce timer for txtPage; it is stopped on each tick so that it fires once per pause.
		/// </summary>
		private System.Windows.Forms.Timer timerPageChanged;
		private DevExpress.XtraEditors.SimpleButton btnDocumentGoTo;
		private DevExpress.XtraEditors.SplitContainerControl splitSettings;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
		private DevExpress.XtraEditors.LabelControl lblFontSizeUnit;
		private DevExpress.XtraEditors.ComboBoxEdit lstZoom;
		private DevExpress.XtraEditors.LabelControl lblZoom;
		/// <summary>
		/// The rule page: positive values count from the first page and negative values from the
		/// last.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit txtPage;
		private DevExpress.XtraEditors.SpinEdit txtFontSize;
		private DevExpress.XtraEditors.LabelControl lblView;
		private DevExpress.XtraEditors.CheckEdit chkHighlightWidth;
		private DevExpress.XtraEditors.ComboBoxEdit lstField;
		private DevExpress.XtraEditors.LabelControl lblField;
		private DevExpress.XtraBars.BarCheckItem btnSelectionTypeAuto;
		private DevExpress.XtraEditors.ComboBoxEdit lstView;
		private DevExpress.XtraEditors.LabelControl lblPage;
		private DevExpress.XtraEditors.LabelControl lblLabel;
		private DevExpress.XtraEditors.TextEdit txtLabel;
		private DevExpress.XtraEditors.GroupControl panelSettings;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private EvlaNia.Controls.HorizontalLine horizontalLine3;
		private DevExpress.XtraEditors.LabelControl lblLines;
		private DevExpress.XtraEditors.SpinEdit txtHeight;
		private DevExpress.XtraEditors.LabelControl lblHeight;
		private DevExpress.XtraBars.BarButtonItem mnuCopyZone;
		private DevExpress.XtraTab.XtraTabControl tabSettings;
		private DevExpress.XtraTab.XtraTabPage tabField;
		private DevExpress.XtraTab.XtraTabPage tabColumns;
		private DevExpress.XtraEditors.SimpleButton btnMoveDown;
		private DevExpress.XtraEditors.SimpleButton btnMoveUp;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		private DevExpress.XtraEditors.SimpleButton btnEdit;
		private DevExpress.XtraEditors.SimpleButton btnDuplicate;
		private DevExpress.XtraEditors.DropDownButton btnAdd;
		/// <summary>
		/// The flat list of CSV columns, in which each node's colColumn cell holds its ICsvColumn
		/// object.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList lstColumns;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colEnabled;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEnabled;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colSettings;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colSetup;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditSettings;
		private DevExpress.XtraBars.PopupMenu popupMenuAdd;
		private DevExpress.XtraBars.BarButtonItem btnColumnDate;
		private DevExpress.XtraBars.BarButtonItem btnColumnNumber;
		private DevExpress.XtraBars.BarButtonItem btnColumnText;
		private DevExpress.XtraEditors.CheckEdit chkAlwaysCheck;
		private DevExpress.XtraEditors.ComboBoxEdit lstDelimiter;
		private DevExpress.XtraEditors.LabelControl lblDelimiter;
		private DevExpress.XtraBars.BarButtonItem btnColumnDatabase;

		#endregion
	}
}
