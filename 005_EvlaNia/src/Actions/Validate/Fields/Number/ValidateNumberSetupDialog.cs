/*
 * Edits one number-validation rule in a modal form whose left pane renders a test document page
 * for drawing a zone. The constructor fills the lists, copies the rule into the controls through
 * Display, then opens the most recent test folder. Opening a folder picks a file, which opens it
 * in m_Browser and shows the rule's page through SetRulePage and SetPage. m_SelectionCm and
 * m_ImageSizeCm hold the zone and the page size in cm; ImageSelection combines them with the
 * toolbar state. On OK, CheckSettings validates and Save writes every control back into the
 * settings object passed in, while Copy and Paste go through the clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;

using EvlaNia.Dialogs;
using EvlaNia.Controls;
using EvlaNia.OcrLib;

namespace EvlaNia.Actions.Validate.Fields.Number
{
	/// <summary>
	/// The caller's ValidateNumber is written only by Save in btnOK_Click, but the test-folder
	/// object is changed in place as the user browses, so the last folder and file persist even
	/// after Cancel.
	/// </summary>
	public class ValidateNumberSetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		private readonly ValidateNumber m_Settings;
		private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
		/// <summary>
		/// SelectDirectory and lstFile_SelectedIndexChanged update its Directories and File in
		/// place; Directories[0] is treated as the current folder throughout.
		/// </summary>
		private readonly TestFolderSettings m_TestFolder;
		/// <summary>
		/// This and the next three fields are passed unchanged to m_Browser.OpenFile for each test
		/// document opened.
		/// </summary>
		private readonly string[] m_Passwords;
		private readonly int m_FitTypes;
		private readonly string m_PageSize;
		private readonly int m_JpegQuality;
		/// <summary>
		/// The full field list goes only to the calculation setup; the field lists shown in the
		/// form come from the constructor arguments.
		/// </summary>
		private readonly Field[] m_Fields;
		/// <summary>
		/// Base window title; SelectDirectory appends the folder path to it.
		/// </summary>
		private readonly string m_Caption;

		/// <summary>
		/// Opens the current test document and supplies PageCount for all page navigation; it is
		/// closed when the form closes and when a folder yields no files.
		/// </summary>
		private readonly FileBrowser m_Browser;

		/// <summary>
		/// Zone rectangle in cm, set from stored or pasted settings and from
		/// imgPage.RectangleChanged, and read by ImageSelection.
		/// </summary>
		RectangleF m_SelectionCm;
		/// <summary>
		/// Page size in cm, refreshed from imgPage after each page render in SetPage.
		/// </summary>
		SizeF m_ImageSizeCm;

		/// <summary>
		/// Working copy of the stored calculation settings; the calculation setup button reads and
		/// rewrites it, and Save hands it back to the rule.
		/// </summary>
		private IDictionary<Guid, byte[]> m_CalculateSettings;

		/// <summary>
		/// Fills every control from a settings object; used by the constructor and by Paste. It
		/// reads FieldIds[0], so the settings must hold at least one field id.
		/// </summary>
		private void Display(ValidateNumber settings)
		{
			txtDescription.Text = settings.Description;
			lstField.SelectTypeId(settings.FieldIds[0]);
			// The zone controls change only when a selection was stored; otherwise the previous
			// zone state stays as it is.
			if (settings.ImageSelection != null)
			{
				Display(settings.ImageSelection);
				m_SelectionCm = settings.ImageSelection.SelectionCm.DeepCopy();
				m_ImageSizeCm = settings.ImageSelection.ImageSizeCm.DeepCopy();
			}
			// The remaining settings are shown whether or not a zone was stored.
			{
				txtLabel.Text = settings.FieldLabel;
				// The combo index and the FieldView value must stay in the same order: Input = 0,
				// Input (manual navigation) = 1, Read only = 2.
				lstView.SelectedIndex = (int)settings.View;
				txtPage.Value = settings.PageNumber;
				// Items run Whole page, Page width, Page height, 100%, Font size, Zone, so index 4
				// must equal ScaleMode.FontSize for the font-size handlers to agree.
				lstZoom.SelectedIndex = (int)settings.ZoomType;
				txtFontSize.Value = settings.FontSize;
				chkExtractText.Checked = settings.AllowExtractText;
				// The list shows Zoom at index 0 and Select Text at index 1, so the stored value
				// is inverted: stored 1 gives 1 - 1 = 0, which selects Zoom.
				lstDefaultTool.SelectedIndex = 1 - settings.DefaultTool; // Zoom = 1, Text = 0
				// A deep copy, so the extract-text setup works on a copy and the rule only
				// receives it through Save.
				m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy();

				chkAlwaysCheck.Checked = settings.AlwaysCheck;
				chkDoubleEntry.Checked = settings.DoubleEntry;
				lstDoubleEntryField.SelectTypeId(settings.DoubleEntryFieldId);
				chkSticky.Checked = settings.Sticky;

				chkRequired.Checked = settings.Required;
				chkCheckIfConfidence.Checked = settings.CheckIfConfidence;
				txtIfConfidence.Value = settings.Confidence;
				chkCheckIfBlank.Checked = settings.CheckIfBlank;
				chkCheckIfNotBlank.Checked = settings.CheckIfNotBlank;

				chkSticky.Checked = settings.Sticky;
				chkCalculated.Checked = settings.Calculated;
				// Select the first calculation before searching, so a type id that matches no item
				// falls back to index 0.
				lstCalculate.SelectedIndex = 0;
				foreach (var item in lstCalculate.Properties.Items)
				{
					if (((ICalculateNumber)item).TypeId == settings.CalculateNumber)
					{
						lstCalculate.SelectedItem = item;
						break;
					}
				}
				// A deep copy, so the calculation setup cannot change the caller's dictionary
				// before OK.
				m_CalculateSettings = settings.CalculateSettings.DeepCopy();
				txtDecimalSeparator.Text = settings.DecimalSeparator;
				txtMinDecimals.Value = settings.MinDecimals;
				txtMaxDecimals.Value = settings.MaxDecimals;
				txtMinimumValue.Value = settings.MinimumValue;
				txtMaximumValue.Value = settings.MaximumValue;
				// Index order Preselect all, In front, At the end must match FieldCursorInfo.
				lstCursor.SelectedIndex = (int)settings.CursorInfo;
			}
		}

		/// <summary>
		/// Applies a stored zone by clicking the toolbar items, so their ItemClick handlers run and
		/// update glyphs, Down states, imgPage.SelectionTyp and the tool type. An unrecognised
		/// selection type falls back to Lasso, and an unrecognised alignment to TopLeft.
		/// </summary>
		private void Display(ImageSelection imageSelection)
		{
			btnSelectionTypeAuto.Checked = imageSelection.SelectionTypeAuto;
			switch (imageSelection.SelectionType)
			{
				case SelectionType.Page: btnSelectionTypePage.PerformClick(); break;
				case SelectionType.Top: btnSelectionTypeTop.PerformClick(); break;
				case SelectionType.Bottom: btnSelectionTypeBottom.PerformClick(); break;
				default: btnSelectionTypeLasso.PerformClick(); break;
			}
			switch (imageSelection.Alignment)
			{
				case System.Drawing.ContentAlignment.TopRight: btnLassoTopRight.PerformClick(); break;
				case System.Drawing.ContentAlignment.BottomLeft: btnLassoBottomLeft.PerformClick(); break;
				case System.Drawing.ContentAlignment.BottomRight: btnLassoBottomRight.PerformClick(); break;
				default: btnLassoTopLeft.PerformClick(); break;
			}
			m_SelectionCm = imageSelection.SelectionCm.DeepCopy();
			m_ImageSizeCm = imageSelection.ImageSizeCm.DeepCopy();
		}

		/// <summary>
		/// Reverse of Display, using the same index-to-enum mappings. Copy also calls it without
		/// CheckSettings, so it must cope with an empty field choice.
		/// </summary>
		private void Save(ValidateNumber settings)
		{
			settings.Description = txtDescription.Text.Trim();
			// With no field selected the name becomes empty and the id Guid.Empty; CheckSettings
			// prevents this only on OK.
			settings.Name = (lstField.SelectedItem as Field)?.FieldLabel ?? string.Empty;
			settings.m_FieldId = (lstField.SelectedItem as Field)?.Id ?? Guid.Empty;
			// Builds a fresh ImageSelection from the current buttons and the cm fields.
			settings.ImageSelection = ImageSelection;
			settings.FieldLabel = txtLabel.Text.Trim();
			settings.View = (FieldView)lstView.SelectedIndex;
			settings.PageNumber = (int)txtPage.Value;
			settings.ZoomType = (ScaleMode)lstZoom.SelectedIndex;
			settings.FontSize = (int)txtFontSize.Value;
			settings.AllowExtractText = chkExtractText.Checked;
			settings.DefaultTool = 1 - lstDefaultTool.SelectedIndex; // Zoom = 1, Text = 0
			settings.ExtractTextSettings = m_ExtractTextSettings;

			settings.AlwaysCheck = chkAlwaysCheck.Checked;
			settings.DoubleEntry = chkDoubleEntry.Checked;
			settings.DoubleEntryFieldId = (lstDoubleEntryField.SelectedItem as Field)?.Id ?? Guid.Empty;
			settings.Required = chkRequired.Checked;
			settings.CheckIfConfidence = chkCheckIfConfidence.Checked;
			settings.Confidence = (int)txtIfConfidence.Value;
			settings.CheckIfBlank = chkCheckIfBlank.Checked;
			settings.CheckIfNotBlank = chkCheckIfNotBlank.Checked;
			settings.Sticky = chkSticky.Checked;
			settings.Calculated = chkCalculated.Checked;
			// Needs a selected calculation; Display always selects index 0 first, so one is
			// present once the constructor has added the items.
			settings.CalculateNumber = ((ICalculateNumber)lstCalculate.SelectedItem).TypeId;
			// Stores the working dictionary object itself, not a further copy.
			settings.CalculateSettings = m_CalculateSettings;
			settings.DecimalSeparator = txtDecimalSeparator.Text;
			settings.MinDecimals = (int)txtMinDecimals.Value;
			settings.MaxDecimals = (int)txtMaxDecimals.Value;
			settings.MinimumValue = txtMinimumValue.Value;
			settings.MaximumValue = txtMaximumValue.Value;
			settings.CursorInfo = (FieldCursorInfo)lstCursor.SelectedIndex;
		}

		/// <summary>
		/// Taken from whichever toolbar item is Down; Lasso whenever none of Page, Top or Bottom is
		/// down.
		/// </summary>
		private SelectionType SelectionType
		{
			get { return btnSelectionTypePage.Down ? SelectionType.Page : btnSelectionTypeTop.Down ? SelectionType.Top : btnSelectionTypeBottom.Down ? SelectionType.Bottom : SelectionType.Lasso; }
		}

		/// <summary>
		/// TopLeft whenever none of the other three alignment items is down.
		/// </summary>
		private ContentAlignment Alignment
		{
			get { return btnLassoTopRight.Down ? ContentAlignment.TopRight : btnLassoBottomLeft.Down ? ContentAlignment.BottomLeft : btnLassoBottomRight.Down ? ContentAlignment.BottomRight : ContentAlignment.TopLeft; }
		}

		/// <summary>
		/// Builds a new object on each read, so callers get a snapshot of the current buttons and
		/// cm values.
		/// </summary>
		private ImageSelection ImageSelection
		{
			get
			{
				return new ImageSelection(btnSelectionTypeAuto.Checked, SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm);
			}
		}

		/// <summary>
		/// Zero-based page shown, or -1 for none. SetPage skips work when asked for this index, so
		/// setting -1 forces the next call to render.
		/// </summary>
		private int m_PageIndex = -1;
		/// <summary>
		/// Replaced by a deep copy in Display, so this instance is used only until Display runs.
		/// </summary>
		private ExtractTextSettings m_ExtractTextSettings = new ExtractTextSettings();

		public ValidateNumberSetupDialog(AppSettings appSettings, ValidateNumber settings, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, Field[] freeFields)
		{
			InitializeComponent();
			this.Opacity = 0;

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

			// Adds right anchoring so these controls widen along with the settings pane.
			foreach (Control control in new Control[] { lstField, txtLabel, lstView, panelSettings, horizontalLine3 })
			{
				control.Anchor |= AnchorStyles.Right;
			}

			// Fixed order of calculation types; index 0 is the fallback that Display selects.
			lstCalculate.Properties.Items.AddRange(new ICalculateNumber[] { new CalculateTotalSettings(), new CalculateDateDifferenceSettings(), new CalculateNumberSettings() });

			// For example, rule "3" with label "Number" gives "3 Number - Setup".
			m_Caption = ruleNumber + " " + settings.Label + " - Setup";
			KeyPreview = true;

			Mru.Initialize(btnDirectory, m_TestFolder.Directories);

			imgPage.ToolType = ToolType.SelectSetup;
			// Detached again in FormClosing.
			imgPage.RectangleChanged += imgPage_RectangleChanged;

			// lstField offers only the free fields, while the double-entry list offers a blank
			// Field as the no-choice entry, followed by each field not in freeFields.
			lstField.Properties.Items.AddRange(freeFields);
			lstDoubleEntryField.Properties.Items.Add(new Field()); // for none selected
			foreach (Field field in fields)
			{
				if (!freeFields.Contains(field))
				{
					lstDoubleEntryField.Properties.Items.Add(field);
				}
			}

			// Display must run before SelectDirectory: opening the first file reads txtPage and
			// ImageSelection to render the rule's page and zone.
			Display(m_Settings);
			// Relies on the test folder list having at least one entry.
			SelectDirectory(m_TestFolder.Directories[0]);
		}

		/// <summary>
		/// Restores the window size and splitter position from the window-settings section
		/// "SharedValidateSetup", which splitSettings_SplitterMoved also writes. The current
		/// splitter position is used as the default.
		/// </summary>
		private void ValidateNumberSetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings("SharedValidateSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);
			Int32 splitterPosition = m_AppSettings.WindowSettings("SharedValidateSetup").ReadInt32("SplitterSettings", splitSettings.SplitterPosition);
			splitSettings.SplitterPosition = splitterPosition;
		}

		private void ValidateNumberSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The handler is detached before the image is cleared, so any change event raised
			// while clearing never reaches m_SelectionCm.
			imgPage.RectangleChanged -= imgPage_RectangleChanged;
			imgPage.Clear();
			m_Browser.Close();
		}

		/// <summary>
		/// Escape first releases imgPage's mouse capture, ending a drag in progress, and only a
		/// second Escape closes the form. Returning true stops further key processing, so
		/// CancelButton does not also act.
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
		/// KeyPreview is on, so the form sees these keys first and passes Ctrl and Shift presses to
		/// the image editor.
		/// </summary>
		private void ValidateNumberSetupDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode) { imgPage.CtrlDown(); }
			else if (Keys.ShiftKey == e.KeyCode) { imgPage.ShiftDown(); }
		}

		private void ValidateNumberSetupDialog_KeyUp(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode) { imgPage.CtrlUp(); }
			else if (Keys.ShiftKey == e.KeyCode) { imgPage.ShiftUp(); }
		}

		/// <summary>
		/// Keeps the toolbar in step when the editor switches itself to Lasso, by clicking the
		/// Lasso item, then copies the editor's rectangle. Nothing is copied while the editor is
		/// disabled.
		/// </summary>
		private void imgPage_RectangleChanged(object sender, EventArgs e)
		{
			if (imgPage.Enabled)
			{
				if (SelectionType != imgPage.SelectionTyp && SelectionType.Lasso == imgPage.SelectionTyp)
				{
					btnSelectionTypeLasso.PerformClick();
				}

				m_SelectionCm = imgPage.SelectionCm;
			}
		}

		private void btnDirectory_Click(object sender, EventArgs e)
		{
			// Browsing starts at the current folder; a null or empty result changes nothing
			// because SelectDirectory returns at once.
			SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0], string.Empty));
		}

		/// <summary>
		/// Loads a test folder: updates the title and the recent-folders list, lists the folder's
		/// files and selects one, or resets the document and page area when there are none.
		/// </summary>
		private void SelectDirectory(string directory)
		{
			if (string.IsNullOrEmpty(directory)) { return; }
			Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);

			// The refreshed list replaces the stored one; later code reads Directories[0] as the
			// current folder.
			m_TestFolder.Directories = Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);
			// Repaints now, before the file listing, which may take a while.
			Update();

			lstFile.Properties.Items.Clear();
			Boolean setFirstFile = true;
			if (Directory.Exists(directory))
			{
				// The offset directory.Length + 1 is passed; below, a FileName without a backslash
				// is treated as a file directly in the folder.
				Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);
				if (0 < lstFile.Properties.Items.Count)
				{
					NumberedFileName settingsFile = null;
					Int32 targetFile = -1;
					string testFile = m_TestFolder.File;

					setFirstFile = false;
					// Clear the selection first, so the assignment below raises
					// SelectedIndexChanged even when it picks the same index as before.
					lstFile.SelectedIndex = -1;
					// The saved test file wins when found, compared case-insensitively; otherwise
					// the first top-level file; otherwise index 0. For example, with "sub\a.pdf"
					// then "b.pdf" and no saved match, index 1 is chosen.
					for (Int32 i = 0; i < lstFile.Properties.Items.Count; i++)
					{
						var lstFile_Item = (NumberedFileName)lstFile.Properties.Items[i];
						if (0 == string.Compare(lstFile_Item.FullFileName, testFile, StringComparison.CurrentCultureIgnoreCase))
						{
							settingsFile = lstFile_Item;
							break;
						}
						if (0 > lstFile_Item.FileName.IndexOf('\\') && 0 > targetFile)
						{
							targetFile = i;
						}
					}

					if (null == settingsFile)
					{
						lstFile.SelectedIndex = (0 <= targetFile) ? targetFile : 0;
					}
					else
					{
						lstFile.SelectedItem = settingsFile;
					}
				}
			}
			// Reached when the folder is missing or has no files: the saved file is cleared,
			// navigation is disabled and the page and browser are closed.
			if (setFirstFile)
			{
				m_TestFolder.File = string.Empty;
				lstFile.SelectedIndex = 0;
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
		/// Ignores indexes outside the list, so Previous at the first file (-1) or Last on an empty
		/// list does nothing.
		/// </summary>
		private void SetDocument(Int32 documentIndex)
		{
			if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
			{
				lstFile.SelectedIndex = documentIndex;
			}
		}

		private void ClearPage()
		{
			m_PageIndex = -1;
			btnPageLast.Enabled = btnPageGoTo.Enabled = btnPageNext.Enabled = btnPagePrevious.Enabled = btnPageFirst.Enabled = false;
			grpPage.Text = "Page";
			imgPage.ClearPage();
		}

		/// <summary>
		/// Shows a zero-based page, clamped into range, unless it is already shown; force
		/// re-renders the current page, as Paste does. It updates the navigation buttons, the
		/// caption, the image and m_ImageSizeCm.
		/// </summary>
		private void SetPage(Int32 pageIndex, bool force = false)
		{
			if (m_PageIndex != pageIndex || force)
			{
				if (0 == m_Browser.PageCount)
				{
					ClearPage();
				}
				else
				{
					// With 5 pages, a request for 7 becomes 4 and one for -3 becomes 0.
					pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
					// Checked again after clamping, so Next on the last page, which clamps back to
					// the current index, does no work.
					if (m_PageIndex != pageIndex || force)
					{
						m_PageIndex = pageIndex;
                        btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
                        btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > m_PageIndex + 1;
                        btnPagePrevious.Enabled = btnPageFirst.Enabled = 0 < m_PageIndex;
                        grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
                        grpPage.Update();

                        imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);

                        // Read after rendering, because the size comes from the page just
                        // rendered.
                        m_ImageSizeCm = imgPage.ImageSizeCm;
					}
				}
			}
		}

		#region Page Actions ---------------------------------------------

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
			using (PageGoToDialog goToPage = new PageGoToDialog(m_AppSettings, m_Browser.PageCount))
			{
				// The dialog works in 1-based page numbers; SetPage takes zero-based indexes.
				goToPage.PageNumber = m_PageIndex + 1;
				if (DialogResult.OK == goToPage.ShowDialog())
				{
					SetPage(goToPage.PageNumber - 1);
				}
			}
		}

		#endregion --------------------------------------------------------

		/// <summary>
		/// Lasso uses the drawing tool (SelectSetup); the Page, Top and Bottom handlers switch to
		/// Zoom because those zones need no drawing.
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
		/// Makes the chosen item the only one Down and mirrors its glyph and caption on the
		/// drop-down button. Item Tags "0" to "3" map to SelectionType through Convert.ToInt32, and
		/// alignment is available only for Lasso.
		/// </summary>
		private void SetSelectionType(BarButtonItem option)
		{
			btnSelectionType.Image = option.LargeGlyph;
			btnSelectionType.Text = option.Caption;
			btnLassoAlignment.Enabled = option == btnSelectionTypeLasso;
			foreach (BarButtonItem item in new BarButtonItem[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
			{
				item.Down = option == item;
			}
			imgPage.SelectionTyp = (SelectionType)Convert.ToInt32(option.Tag);
		}

		private void btnLassoTopLeft_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetAlignment(e.Item as BarButtonItem);
		}

		private void btnLassoTopRight_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetAlignment(e.Item as BarButtonItem);
		}

		private void btnLassoBottomLeft_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetAlignment(e.Item as BarButtonItem);
		}

		private void btnLassoBottomRight_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetAlignment(e.Item as BarButtonItem);
		}

		/// <summary>
		/// Same single-choice pattern for the four alignment items; the caption becomes, for
		/// example, "Align\r\nTop Right".
		/// </summary>
		private void SetAlignment(BarButtonItem option)
		{
			btnLassoAlignment.Image = option.LargeGlyph;
			btnLassoAlignment.Text = "Align\r\n" + option.Caption;
			foreach (BarButtonItem item in new BarButtonItem[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
			{
				item.Down = option == item;
			}
		}

		/// <summary>
		/// Index 2 of 10 files shows "Document 3 / 10". The file is reopened only when its path
		/// differs case-insensitively from the browser's current file. Open errors are shown in a
		/// message, and a password error gets an added hint.
		/// </summary>
		private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
		{
			lstFile.Update();
			if (null == lstFile.SelectedItem)
			{
				return;
			}
			string documentFile = ((NumberedFileName)lstFile.SelectedItem).FullFileName;

			grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
			if (0 != string.Compare(documentFile, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase))
			{
				m_TestFolder.File = documentFile;

				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
				btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1;
				btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;

				try
				{
					m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
				}
				catch (Exception exception)
				{
					string message = exception.Message;
					if (exception is PdfLib.Exceptions.InvalidPasswordException)
					{
						message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
					}
					DevExpress.XtraEditors.XtraMessageBox.Show(this, message, Text);
				}
				// Resetting to -1 makes SetRulePage render even if the page index is unchanged.
				m_PageIndex = -1;
				SetRulePage();
			}
		}

		#region OK and Cancel --------------------------------------------

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The form stays open unless CheckSettings and Save both succeed, because OK is set
			// only after them; a thrown message is shown and the dialog remains.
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
		/// Each check moves focus to the offending control and throws its message; btnOK_Click
		/// shows it. For example, min decimals 3 with max 2 fails here.
		/// </summary>
		private void CheckSettings()
		{
			if (-1 == lstField.SelectedIndex)
			{
				lstField.Focus();
				throw new Exception("Please select a field.");
			}

			if (SelectionType.Lasso == SelectionType && !imgPage.IsRectangleValid(false))
			{
				imgPage.Focus();
				throw new Exception("Please draw a selection.");
			}
			if (txtMinDecimals.Value > txtMaxDecimals.Value)
			{
				txtMinDecimals.Focus();
				throw new Exception("Value may not exceed the maximum number of digits after the decimal.");
			}
		}

		#endregion --------------------------------------------------------

		private void lstFile_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Button 1 is the ellipsis beside the combo; button 0 is the drop-down.
			if (1 == e.Button.Index) { GotoDocument(); }
		}

		/// <summary>
		/// The dialog returns a name relative to Directories[0]; it is joined with that folder and
		/// compared case-insensitively with each full path. No match leaves the selection as it
		/// was.
		/// </summary>
		private void GotoDocument()
		{
			if (0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex)
			{
				using (DocumentGoToDialog gotoDocument = new DocumentGoToDialog(m_AppSettings,
					m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
				{
					if (DialogResult.OK == gotoDocument.ShowDialog())
					{
						foreach (NumberedFileName item in lstFile.Properties.Items)
						{
							if (0 == string.Compare(Path.Combine(m_TestFolder.Directories[0], gotoDocument.FileName), item.FullFileName, StringComparison.CurrentCultureIgnoreCase))
							{
								lstFile.SelectedItem = item;
								break;
							}
						}
					}
				}
			}
		}

		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
		{
			// Paste is offered when the clipboard holds either a full rule or just a zone.
			mnuPaste.Enabled = null != ClipBoard.FromClipboard<ValidateNumber>() || null != ClipBoard.FromClipboard<ImageSelection>();
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Saves into a deep copy, so copying never changes the caller's settings; the failure
			// message also covers errors thrown by Save.
			var settingsCopy = m_Settings.DeepCopy();
			try
			{
				Save(settingsCopy);
				ClipBoard.ToClipboard(settingsCopy);
			}
			catch
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}
		private void mnuCopyZone_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				ClipBoard.ToClipboard(ImageSelection);
			}
			catch
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A full rule is preferred over a zone. Either way the current page is re-rendered
			// with force, so the pasted zone appears.
			ValidateNumber settings = ClipBoard.FromClipboard<ValidateNumber>();
			if (null != settings)
			{
				Display(settings);
				SetPage(m_PageIndex, true);
			}
			else
			{
				ImageSelection imageSelection = ClipBoard.FromClipboard<ImageSelection>();
				if (null != imageSelection)
				{
					Display(imageSelection);
					SetPage(m_PageIndex, true);
				}
			}
		}

		#region Test Folder MRU ------------------------------------------

		private void lstMru_MouseClick(object sender, MouseEventArgs e)
		{
			lstMruContainer.HidePopup();
			this.Update();
			// Items are tab-separated and the folder is the second part: for example,
			// "1\tC:\Tests" gives "C:\Tests". With no item selected the result is null and
			// SelectDirectory returns.
			string directory = (lstMru.SelectedItem as string)?.Split('\t')[1];
			SelectDirectory(directory);
		}

		#endregion --------------------------------------------------------

		private void txtPage_EditValueChanged(object sender, EventArgs e)
		{
			// Restarting the 500 ms timer on each change means typing "12" renders once, after the
			// pause, instead of at "1" and again at "12".
			timerPageChanged.Stop();
			timerPageChanged.Start();
		}

		private void timerPageChanged_Tick(object sender, EventArgs e)
		{
			timerPageChanged.Stop();
			SetRulePage();
		}

		/// <summary>
		/// Turns the rule's page number into an index: positive numbers are 1-based and negative
		/// ones count from the end. With 10 pages, 3 gives 2, -1 gives 9, and 0 stays 0. Any
		/// conversion error shows page 0.
		/// </summary>
		private void SetRulePage()
		{
			Int32 pageNumber;
			try
			{
				pageNumber = Convert.ToInt32(txtPage.Value);
				if (0 < pageNumber) { pageNumber--; }
				else if (0 > pageNumber) { pageNumber = m_Browser.PageCount + pageNumber; }
				SetPage(pageNumber);
			}
			catch
			{
				SetPage(0);
			}
		}

		private void lstField_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The label follows the chosen field's text; in Display the stored label is set
			// afterwards, so it is kept on load.
			txtLabel.Text = lstField.Text;
		}

		private void lstView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 2 is Read only, which disables all validation settings.
			panelSettings.Enabled = 2 != lstView.SelectedIndex;
			#region Clear selection if disabled
			if (!btnSelectionType.Enabled)
			{
				imgPage.ClearSelection();
			}
			#endregion
		}

		private void lstZoom_SelectedIndexChanged(object sender, EventArgs e)
		{
			imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
			foreach (Control control in new Control[] { txtFontSize, lblFontSizeUnit })
			{
				// The font size editor applies only to index 4, Font size.
				control.Enabled = 4 == lstZoom.SelectedIndex;
			}
		}

		private void txtFontSize_EditValueChanged(object sender, EventArgs e)
		{
			// Pushes the size to the editor, then reapplies the list's scale mode when the editor
			// is not already in font-size mode.
			imgPage.FontSize = Convert.ToInt32(txtFontSize.Value);
			if (ScaleMode.FontSize != imgPage.ScaleMode)
			{
				imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
			}
		}

		private void chkExtractText_CheckedChanged(object sender, EventArgs e)
		{
			foreach (Control control in new Control[] { btnExtractText, btnTestExtractText, lblDefaultTool, lstDefaultTool })
			{
				control.Enabled = chkExtractText.Checked;
			}
		}

		private void btnExtractText_Click(object sender, EventArgs e)
		{
			// Passes the working copy made in Display; Save later stores that same object.
			using (ExtractTextSetupDialog setup = new ExtractTextSetupDialog(m_AppSettings, m_ExtractTextSettings, m_ServerInfo))
			{
				setup.ShowDialog();
			}
		}

		private void btnTestExtractText_Click(object sender, EventArgs e)
		{
		}

		private void chkDoubleEntry_CheckedChanged(object sender, EventArgs e)
		{
			lstDoubleEntryField.Enabled = chkDoubleEntry.Checked;
		}

		private void chkCalculated_CheckedChanged(object sender, EventArgs e)
		{
			lstCalculate.Enabled = chkCalculated.Checked;
		}

		/// <summary>
		/// Button 1 is the ellipsis. The selected calculation is loaded from the working dictionary
		/// and set up with all fields, the decimal symbol and the max decimals; its settings are
		/// written back only when Setup returns true.
		/// </summary>
		private void lstCalculate_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (1 == e.Button.Index)
			{
				var calculateNumber = (ICalculateNumber)TextDeserializer.Deserialize(m_CalculateSettings, (ISerializable)lstCalculate.SelectedItem);
				if (calculateNumber.Setup(m_AppSettings, m_Fields, txtDecimalSeparator.Text, (int)txtMaxDecimals.Value))
				{
					TextSerializer.Serialize(m_CalculateSettings, (ISerializable)calculateNumber);
				}
			}
		}

		private void splitSettings_SplitterMoved(object sender, EventArgs e)
		{
			// Saved at once, under the same key that Load reads.
			m_AppSettings.WindowSettings("SharedValidateSetup").Write("SplitterSettings", splitSettings.SplitterPosition);
			m_AppSettings.Serialize();
		}

		private void chkAlwaysCheck_CheckedChanged(object sender, EventArgs e)
		{
			foreach (Control control in new Control[] { chkCheckIfConfidence, panelIfConfidence, chkCheckIfBlank, chkCheckIfNotBlank })
			{
				// Always checking makes the conditional check options meaningless, so they are
				// disabled while it is on.
				control.Enabled = !chkAlwaysCheck.Checked;
			}
		}

		private void chkCheckIfConfidence_CheckedChanged(object sender, EventArgs e)
		{
			foreach (Control control in new Control[] { txtIfConfidence, lblIfConfidence })
			{
				control.Enabled = chkCheckIfConfidence.Checked;
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/validate/040-060");
		}

		#region Actual vs. Requested sized issue
		/// <summary>
		/// Sizes the image editor and the settings tabs to the split height and the editor two
		/// pixels narrower than its panel. The scrollable area fills the rest below its top, less
		/// one pixel.
		/// </summary>
		private void ValidateNumberSetupDialog_SizeChanged(object sender, EventArgs e)
		{
			imgPage.Height = grpSettings.Height = splitSettings.Height;
			imgPage.Width = splitSettings.Panel1.Width - 2;
			xtraScrollableControl1.Height = grpSettings.Height - xtraScrollableControl1.Top - 1;
		}
		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Several designer values are relied on by the code: selection-type Tags "0" to "3", the
		/// 500 ms timer interval, and the item orders of lstView, lstZoom, lstCursor and
		/// lstDefaultTool, which Display and Save cast to enums.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidateNumberSetupDialog));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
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
			this.grpSettings = new DevExpress.XtraTab.XtraTabControl();
			this.pageDestination = new DevExpress.XtraTab.XtraTabPage();
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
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
			this.panelIfConfidence = new DevExpress.XtraEditors.GroupControl();
			this.txtIfConfidence = new DevExpress.XtraEditors.SpinEdit();
			this.lblIfConfidence = new DevExpress.XtraEditors.LabelControl();
			this.lblCheck = new DevExpress.XtraEditors.LabelControl();
			this.chkCheckIfConfidence = new DevExpress.XtraEditors.CheckEdit();
			this.txtMinDecimals = new DevExpress.XtraEditors.SpinEdit();
			this.lblMaxDecimals = new DevExpress.XtraEditors.LabelControl();
			this.chkDoubleEntry = new DevExpress.XtraEditors.CheckEdit();
			this.lstDoubleEntryField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkSticky = new DevExpress.XtraEditors.CheckEdit();
			this.lstDefaultTool = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblDefaultTool = new DevExpress.XtraEditors.LabelControl();
			this.lstCalculate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtMaximumValue = new DevExpress.XtraEditors.SpinEdit();
			this.lblMaximumValue = new DevExpress.XtraEditors.LabelControl();
			this.txtMinimumValue = new DevExpress.XtraEditors.SpinEdit();
			this.lblMinimumValue = new DevExpress.XtraEditors.LabelControl();
			this.txtMaxDecimals = new DevExpress.XtraEditors.SpinEdit();
			this.lblDecimalSeparator = new DevExpress.XtraEditors.LabelControl();
			this.txtDecimalSeparator = new DevExpress.XtraEditors.TextEdit();
			this.lblMinDecimals = new DevExpress.XtraEditors.LabelControl();
			this.chkCheckIfNotBlank = new DevExpress.XtraEditors.CheckEdit();
			this.chkAlwaysCheck = new DevExpress.XtraEditors.CheckEdit();
			this.chkCalculated = new DevExpress.XtraEditors.CheckEdit();
			this.lblCursor = new DevExpress.XtraEditors.LabelControl();
			this.chkCheckIfBlank = new DevExpress.XtraEditors.CheckEdit();
			this.lstCursor = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnExtractText = new DevExpress.XtraEditors.SimpleButton();
			this.btnTestExtractText = new DevExpress.XtraEditors.SimpleButton();
			this.chkExtractText = new DevExpress.XtraEditors.CheckEdit();
			this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine();
			this.chkRequired = new DevExpress.XtraEditors.CheckEdit();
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
			((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
			this.grpSettings.SuspendLayout();
			this.pageDestination.SuspendLayout();
			this.xtraScrollableControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit();
			this.panelSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelIfConfidence)).BeginInit();
			this.panelIfConfidence.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIfConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinDecimals.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoubleEntry.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDoubleEntryField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSticky.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCalculate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaximumValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinimumValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxDecimals.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCalculated.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).BeginInit();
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
			this.btnSelectionType.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.btnSelectionType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnSelectionType.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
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
				this.mnuCopyZone});
			this.barManagerPopupMenu.MaxItemId = 14;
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
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 461);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(734, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 461);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(734, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 461);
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
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			// 
			// btnLassoAlignment
			// 
			this.btnLassoAlignment.AllowFocus = false;
			this.btnLassoAlignment.Appearance.Options.UseTextOptions = true;
			this.btnLassoAlignment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.btnLassoAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnLassoAlignment.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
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
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 426);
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
			this.panelSetup.Size = new System.Drawing.Size(734, 294);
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
			this.splitSettings.Panel2.Controls.Add(this.grpSettings);
			this.splitSettings.Panel2.Text = "Panel2";
			this.splitSettings.Size = new System.Drawing.Size(734, 264);
			this.splitSettings.SplitterPosition = 435;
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
			this.imgPage.Size = new System.Drawing.Size(283, 260);
			this.imgPage.TabIndex = 0;
			this.imgPage.TabStop = false;
			// 
			// grpSettings
			// 
			this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpSettings.Location = new System.Drawing.Point(0, 0);
			this.grpSettings.Name = "grpSettings";
			this.grpSettings.SelectedTabPage = this.pageDestination;
			this.grpSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
			this.grpSettings.Size = new System.Drawing.Size(430, 264);
			this.grpSettings.TabIndex = 0;
			this.grpSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.pageDestination});
			this.grpSettings.TabStop = false;
			// 
			// pageDestination
			// 
			this.pageDestination.Controls.Add(this.xtraScrollableControl1);
			this.pageDestination.Name = "pageDestination";
			this.pageDestination.Size = new System.Drawing.Size(428, 262);
			this.pageDestination.Text = "Destination";
			// 
			// xtraScrollableControl1
			// 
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
			this.xtraScrollableControl1.Controls.Add(this.chkRequired);
			this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			this.xtraScrollableControl1.Size = new System.Drawing.Size(428, 262);
			this.xtraScrollableControl1.TabIndex = 0;
			this.xtraScrollableControl1.TabStop = false;
			// 
			// txtPage
			// 
			this.txtPage.EditValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.txtPage.Location = new System.Drawing.Point(130, 84);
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
			this.lstField.Location = new System.Drawing.Point(130, 6);
			this.lstField.Name = "lstField";
			this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstField.Properties.DropDownRows = 15;
			this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstField.Size = new System.Drawing.Size(292, 20);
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
			this.lstZoom.Location = new System.Drawing.Point(130, 110);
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
			this.lblFontSizeUnit.Location = new System.Drawing.Point(300, 113);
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
			this.txtFontSize.Location = new System.Drawing.Point(249, 110);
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
			this.lstView.Location = new System.Drawing.Point(130, 58);
			this.lstView.Name = "lstView";
			this.lstView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstView.Properties.DropDownRows = 15;
			this.lstView.Properties.Items.AddRange(new object[] {
				"Input",
				"Input (manual navigation)",
				"Read only"});
			this.lstView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstView.Size = new System.Drawing.Size(292, 20);
			this.lstView.TabIndex = 5;
			this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
			// 
			// txtLabel
			// 
			this.txtLabel.Location = new System.Drawing.Point(130, 32);
			this.txtLabel.Name = "txtLabel";
			this.txtLabel.Size = new System.Drawing.Size(292, 20);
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
			this.panelSettings.Controls.Add(this.panelIfConfidence);
			this.panelSettings.Controls.Add(this.lblCheck);
			this.panelSettings.Controls.Add(this.chkCheckIfConfidence);
			this.panelSettings.Controls.Add(this.txtMinDecimals);
			this.panelSettings.Controls.Add(this.lblMaxDecimals);
			this.panelSettings.Controls.Add(this.chkDoubleEntry);
			this.panelSettings.Controls.Add(this.lstDoubleEntryField);
			this.panelSettings.Controls.Add(this.chkSticky);
			this.panelSettings.Controls.Add(this.lstDefaultTool);
			this.panelSettings.Controls.Add(this.lblDefaultTool);
			this.panelSettings.Controls.Add(this.lstCalculate);
			this.panelSettings.Controls.Add(this.txtMaximumValue);
			this.panelSettings.Controls.Add(this.lblMaximumValue);
			this.panelSettings.Controls.Add(this.txtMinimumValue);
			this.panelSettings.Controls.Add(this.lblMinimumValue);
			this.panelSettings.Controls.Add(this.txtMaxDecimals);
			this.panelSettings.Controls.Add(this.lblDecimalSeparator);
			this.panelSettings.Controls.Add(this.txtDecimalSeparator);
			this.panelSettings.Controls.Add(this.lblMinDecimals);
			this.panelSettings.Controls.Add(this.chkCheckIfNotBlank);
			this.panelSettings.Controls.Add(this.chkAlwaysCheck);
			this.panelSettings.Controls.Add(this.chkCalculated);
			this.panelSettings.Controls.Add(this.lblCursor);
			this.panelSettings.Controls.Add(this.chkCheckIfBlank);
			this.panelSettings.Controls.Add(this.lstCursor);
			this.panelSettings.Controls.Add(this.btnExtractText);
			this.panelSettings.Controls.Add(this.btnTestExtractText);
			this.panelSettings.Controls.Add(this.chkExtractText);
			this.panelSettings.Controls.Add(this.horizontalLine3);
			this.panelSettings.Location = new System.Drawing.Point(0, 159);
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.Size = new System.Drawing.Size(428, 395);
			this.panelSettings.TabIndex = 13;
			// 
			// panelIfConfidence
			// 
			this.panelIfConfidence.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelIfConfidence.Controls.Add(this.txtIfConfidence);
			this.panelIfConfidence.Controls.Add(this.lblIfConfidence);
			this.panelIfConfidence.Location = new System.Drawing.Point(247, 79);
			this.panelIfConfidence.Name = "panelIfConfidence";
			this.panelIfConfidence.Size = new System.Drawing.Size(77, 23);
			this.panelIfConfidence.TabIndex = 8;
			// 
			// txtIfConfidence
			// 
			this.txtIfConfidence.EditValue = new decimal(new int[] {
				50,
				0,
				0,
				0});
			this.txtIfConfidence.Enabled = false;
			this.txtIfConfidence.Location = new System.Drawing.Point(2, 2);
			this.txtIfConfidence.Name = "txtIfConfidence";
			this.txtIfConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtIfConfidence.Properties.MaskSettings.Set("mask", "##0");
			this.txtIfConfidence.Properties.MaxValue = new decimal(new int[] {
				100,
				0,
				0,
				0});
			this.txtIfConfidence.Properties.MinValue = new decimal(new int[] {
				4,
				0,
				0,
				0});
			this.txtIfConfidence.Size = new System.Drawing.Size(45, 20);
			this.txtIfConfidence.TabIndex = 0;
			// 
			// lblIfConfidence
			// 
			this.lblIfConfidence.Enabled = false;
			this.lblIfConfidence.Location = new System.Drawing.Point(53, 5);
			this.lblIfConfidence.Name = "lblIfConfidence";
			this.lblIfConfidence.Size = new System.Drawing.Size(11, 13);
			this.lblIfConfidence.TabIndex = 1;
			this.lblIfConfidence.Text = "%";
			// 
			// lblCheck
			// 
			this.lblCheck.Location = new System.Drawing.Point(10, 58);
			this.lblCheck.Name = "lblCheck";
			this.lblCheck.Size = new System.Drawing.Size(33, 13);
			this.lblCheck.TabIndex = 5;
			this.lblCheck.Text = "Check:";
			this.lblCheck.Visible = false;
			// 
			// chkCheckIfConfidence
			// 
			this.chkCheckIfConfidence.Location = new System.Drawing.Point(129, 81);
			this.chkCheckIfConfidence.Name = "chkCheckIfConfidence";
			this.chkCheckIfConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkCheckIfConfidence.Properties.Caption = "If confidence <=";
			this.chkCheckIfConfidence.Size = new System.Drawing.Size(114, 19);
			this.chkCheckIfConfidence.TabIndex = 7;
			this.chkCheckIfConfidence.CheckedChanged += new System.EventHandler(this.chkCheckIfConfidence_CheckedChanged);
			// 
			// txtMinDecimals
			// 
			this.txtMinDecimals.EditValue = new decimal(new int[] {
				9,
				0,
				0,
				0});
			this.txtMinDecimals.Location = new System.Drawing.Point(130, 263);
			this.txtMinDecimals.Name = "txtMinDecimals";
			this.txtMinDecimals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMinDecimals.Properties.MaskSettings.Set("mask", "#");
			this.txtMinDecimals.Properties.MaxValue = new decimal(new int[] {
				9,
				0,
				0,
				0});
			this.txtMinDecimals.Size = new System.Drawing.Size(70, 20);
			this.txtMinDecimals.TabIndex = 20;
			// 
			// lblMaxDecimals
			// 
			this.lblMaxDecimals.Location = new System.Drawing.Point(11, 292);
			this.lblMaxDecimals.Name = "lblMaxDecimals";
			this.lblMaxDecimals.Size = new System.Drawing.Size(107, 13);
			this.lblMaxDecimals.TabIndex = 21;
			this.lblMaxDecimals.Text = "Max. digits after dec.:";
			// 
			// chkDoubleEntry
			// 
			this.chkDoubleEntry.Location = new System.Drawing.Point(129, 159);
			this.chkDoubleEntry.Name = "chkDoubleEntry";
			this.chkDoubleEntry.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkDoubleEntry.Properties.Caption = "Double entry of:";
			this.chkDoubleEntry.Size = new System.Drawing.Size(114, 19);
			this.chkDoubleEntry.TabIndex = 12;
			this.chkDoubleEntry.CheckedChanged += new System.EventHandler(this.chkDoubleEntry_CheckedChanged);
			// 
			// lstDoubleEntryField
			// 
			this.lstDoubleEntryField.Enabled = false;
			this.lstDoubleEntryField.Location = new System.Drawing.Point(249, 159);
			this.lstDoubleEntryField.Name = "lstDoubleEntryField";
			this.lstDoubleEntryField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDoubleEntryField.Properties.DropDownRows = 15;
			this.lstDoubleEntryField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDoubleEntryField.Size = new System.Drawing.Size(156, 20);
			this.lstDoubleEntryField.TabIndex = 13;
			// 
			// chkSticky
			// 
			this.chkSticky.Location = new System.Drawing.Point(129, 185);
			this.chkSticky.Name = "chkSticky";
			this.chkSticky.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkSticky.Properties.Caption = "Sticky";
			this.chkSticky.Size = new System.Drawing.Size(141, 19);
			this.chkSticky.TabIndex = 14;
			// 
			// lstDefaultTool
			// 
			this.lstDefaultTool.EditValue = "Select Text";
			this.lstDefaultTool.Enabled = false;
			this.lstDefaultTool.Location = new System.Drawing.Point(249, 29);
			this.lstDefaultTool.Name = "lstDefaultTool";
			this.lstDefaultTool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDefaultTool.Properties.DropDownRows = 15;
			this.lstDefaultTool.Properties.Items.AddRange(new object[] {
				"Zoom",
				"Select Text"});
			this.lstDefaultTool.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDefaultTool.Size = new System.Drawing.Size(156, 20);
			this.lstDefaultTool.TabIndex = 4;
			// 
			// lblDefaultTool
			// 
			this.lblDefaultTool.Enabled = false;
			this.lblDefaultTool.Location = new System.Drawing.Point(163, 32);
			this.lblDefaultTool.Name = "lblDefaultTool";
			this.lblDefaultTool.Size = new System.Drawing.Size(60, 13);
			this.lblDefaultTool.TabIndex = 3;
			this.lblDefaultTool.Text = "Default tool:";
			// 
			// lstCalculate
			// 
			this.lstCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstCalculate.Enabled = false;
			this.lstCalculate.Location = new System.Drawing.Point(249, 211);
			this.lstCalculate.Name = "lstCalculate";
			toolTipItem2.Text = "Setup";
			superToolTip2.Items.Add(toolTipItem2);
			this.lstCalculate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstCalculate.Properties.DropDownRows = 15;
			this.lstCalculate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstCalculate.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstCalculate_Properties_ButtonClick);
			this.lstCalculate.Size = new System.Drawing.Size(156, 20);
			this.lstCalculate.TabIndex = 16;
			// 
			// txtMaximumValue
			// 
			this.txtMaximumValue.EditValue = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.txtMaximumValue.Location = new System.Drawing.Point(130, 341);
			this.txtMaximumValue.Name = "txtMaximumValue";
			this.txtMaximumValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMaximumValue.Properties.MaxValue = new decimal(new int[] {
				-1,
				-1,
				-1,
				0});
			this.txtMaximumValue.Properties.MinValue = new decimal(new int[] {
				-1,
				-1,
				-1,
				-2147483648});
			this.txtMaximumValue.Size = new System.Drawing.Size(113, 20);
			this.txtMaximumValue.TabIndex = 26;
			// 
			// lblMaximumValue
			// 
			this.lblMaximumValue.Location = new System.Drawing.Point(11, 344);
			this.lblMaximumValue.Name = "lblMaximumValue";
			this.lblMaximumValue.Size = new System.Drawing.Size(77, 13);
			this.lblMaximumValue.TabIndex = 25;
			this.lblMaximumValue.Text = "Maximum value:";
			// 
			// txtMinimumValue
			// 
			this.txtMinimumValue.EditValue = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.txtMinimumValue.Location = new System.Drawing.Point(130, 315);
			this.txtMinimumValue.Name = "txtMinimumValue";
			this.txtMinimumValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMinimumValue.Properties.MaxValue = new decimal(new int[] {
				-1,
				-1,
				-1,
				0});
			this.txtMinimumValue.Properties.MinValue = new decimal(new int[] {
				-1,
				-1,
				-1,
				-2147483648});
			this.txtMinimumValue.Size = new System.Drawing.Size(113, 20);
			this.txtMinimumValue.TabIndex = 24;
			// 
			// lblMinimumValue
			// 
			this.lblMinimumValue.Location = new System.Drawing.Point(11, 318);
			this.lblMinimumValue.Name = "lblMinimumValue";
			this.lblMinimumValue.Size = new System.Drawing.Size(73, 13);
			this.lblMinimumValue.TabIndex = 23;
			this.lblMinimumValue.Text = "Minimum value:";
			// 
			// txtMaxDecimals
			// 
			this.txtMaxDecimals.EditValue = new decimal(new int[] {
				9,
				0,
				0,
				0});
			this.txtMaxDecimals.Location = new System.Drawing.Point(130, 289);
			this.txtMaxDecimals.Name = "txtMaxDecimals";
			this.txtMaxDecimals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMaxDecimals.Properties.MaskSettings.Set("mask", "#");
			this.txtMaxDecimals.Properties.MaxValue = new decimal(new int[] {
				9,
				0,
				0,
				0});
			this.txtMaxDecimals.Size = new System.Drawing.Size(70, 20);
			this.txtMaxDecimals.TabIndex = 22;
			// 
			// lblDecimalSeparator
			// 
			this.lblDecimalSeparator.Location = new System.Drawing.Point(10, 240);
			this.lblDecimalSeparator.Name = "lblDecimalSeparator";
			this.lblDecimalSeparator.Size = new System.Drawing.Size(76, 13);
			this.lblDecimalSeparator.TabIndex = 17;
			this.lblDecimalSeparator.Text = "Decimal symbol:";
			// 
			// txtDecimalSeparator
			// 
			this.txtDecimalSeparator.Location = new System.Drawing.Point(130, 237);
			this.txtDecimalSeparator.Name = "txtDecimalSeparator";
			this.txtDecimalSeparator.Size = new System.Drawing.Size(70, 20);
			this.txtDecimalSeparator.TabIndex = 18;
			// 
			// lblMinDecimals
			// 
			this.lblMinDecimals.Location = new System.Drawing.Point(11, 266);
			this.lblMinDecimals.Name = "lblMinDecimals";
			this.lblMinDecimals.Size = new System.Drawing.Size(103, 13);
			this.lblMinDecimals.TabIndex = 19;
			this.lblMinDecimals.Text = "Min. digits after dec.:";
			// 
			// chkCheckIfNotBlank
			// 
			this.chkCheckIfNotBlank.Location = new System.Drawing.Point(129, 133);
			this.chkCheckIfNotBlank.Name = "chkCheckIfNotBlank";
			this.chkCheckIfNotBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkCheckIfNotBlank.Properties.Caption = "Check if not blank";
			this.chkCheckIfNotBlank.Size = new System.Drawing.Size(114, 19);
			this.chkCheckIfNotBlank.TabIndex = 11;
			// 
			// chkAlwaysCheck
			// 
			this.chkAlwaysCheck.Location = new System.Drawing.Point(129, 55);
			this.chkAlwaysCheck.Name = "chkAlwaysCheck";
			this.chkAlwaysCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkAlwaysCheck.Properties.Caption = "Always check";
			this.chkAlwaysCheck.Size = new System.Drawing.Size(114, 19);
			this.chkAlwaysCheck.TabIndex = 6;
			this.chkAlwaysCheck.CheckedChanged += new System.EventHandler(this.chkAlwaysCheck_CheckedChanged);
			// 
			// chkCalculated
			// 
			this.chkCalculated.Location = new System.Drawing.Point(129, 211);
			this.chkCalculated.Name = "chkCalculated";
			this.chkCalculated.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkCalculated.Properties.Caption = "Calculated:";
			this.chkCalculated.Size = new System.Drawing.Size(88, 19);
			this.chkCalculated.TabIndex = 15;
			this.chkCalculated.CheckedChanged += new System.EventHandler(this.chkCalculated_CheckedChanged);
			// 
			// lblCursor
			// 
			this.lblCursor.Location = new System.Drawing.Point(10, 370);
			this.lblCursor.Name = "lblCursor";
			this.lblCursor.Size = new System.Drawing.Size(36, 13);
			this.lblCursor.TabIndex = 27;
			this.lblCursor.Text = "Cursor:";
			// 
			// chkCheckIfBlank
			// 
			this.chkCheckIfBlank.Location = new System.Drawing.Point(129, 107);
			this.chkCheckIfBlank.Name = "chkCheckIfBlank";
			this.chkCheckIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkCheckIfBlank.Properties.Caption = "Check if blank";
			this.chkCheckIfBlank.Size = new System.Drawing.Size(114, 19);
			this.chkCheckIfBlank.TabIndex = 10;
			// 
			// lstCursor
			// 
			this.lstCursor.EditValue = "Preselect all";
			this.lstCursor.Location = new System.Drawing.Point(130, 367);
			this.lstCursor.Name = "lstCursor";
			this.lstCursor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstCursor.Properties.DropDownRows = 15;
			this.lstCursor.Properties.Items.AddRange(new object[] {
				"Preselect all",
				"In front",
				"At the end"});
			this.lstCursor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstCursor.Size = new System.Drawing.Size(113, 20);
			this.lstCursor.TabIndex = 28;
			// 
			// btnExtractText
			// 
			this.btnExtractText.Enabled = false;
			this.btnExtractText.Location = new System.Drawing.Point(249, 1);
			this.btnExtractText.Name = "btnExtractText";
			this.btnExtractText.Size = new System.Drawing.Size(75, 23);
			this.btnExtractText.TabIndex = 1;
			this.btnExtractText.Text = "Setup";
			this.btnExtractText.Click += new System.EventHandler(this.btnExtractText_Click);
			// 
			// btnTestExtractText
			// 
			this.btnTestExtractText.Enabled = false;
			this.btnTestExtractText.Location = new System.Drawing.Point(330, 1);
			this.btnTestExtractText.Name = "btnTestExtractText";
			this.btnTestExtractText.Size = new System.Drawing.Size(75, 23);
			this.btnTestExtractText.TabIndex = 2;
			this.btnTestExtractText.Text = "Test";
			this.btnTestExtractText.Click += new System.EventHandler(this.btnTestExtractText_Click);
			// 
			// chkExtractText
			// 
			this.chkExtractText.Location = new System.Drawing.Point(129, 3);
			this.chkExtractText.Name = "chkExtractText";
			this.chkExtractText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkExtractText.Properties.Caption = "Select text tool";
			this.chkExtractText.Size = new System.Drawing.Size(125, 19);
			this.chkExtractText.TabIndex = 0;
			this.chkExtractText.CheckedChanged += new System.EventHandler(this.chkExtractText_CheckedChanged);
			// 
			// horizontalLine3
			// 
			this.horizontalLine3.Location = new System.Drawing.Point(0, 388);
			this.horizontalLine3.Name = "horizontalLine3";
			this.horizontalLine3.Size = new System.Drawing.Size(428, 10);
			this.horizontalLine3.TabIndex = 29;
			this.horizontalLine3.TabStop = false;
			// 
			// chkRequired
			// 
			this.chkRequired.Location = new System.Drawing.Point(130, 136);
			this.chkRequired.Name = "chkRequired";
			this.chkRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkRequired.Properties.Caption = "Required";
			this.chkRequired.Size = new System.Drawing.Size(141, 19);
			this.chkRequired.TabIndex = 12;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(647, 426);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 26;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(558, 426);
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
			this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
			this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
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
			toolTipItem3.Text = "Select file (Go To Document)";
			superToolTip3.Items.Add(toolTipItem3);
			this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip3, DevExpress.Utils.ToolTipAnchor.Default)});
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
			toolTipItem4.Text = "Select file";
			superToolTip4.Items.Add(toolTipItem4);
			this.btnDocumentGoTo.SuperTip = superToolTip4;
			this.btnDocumentGoTo.TabIndex = 7;
			this.btnDocumentGoTo.TabStop = false;
			this.btnDocumentGoTo.Text = "Go To";
			this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(469, 426);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 24;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// ValidateNumberSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(734, 461);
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
			this.SizeChanged += new System.EventHandler(this.ValidateNumberSetupDialog_SizeChanged);
			this.Name = "ValidateNumberSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Validate Number - Setup";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValidateNumberSetupDialog_FormClosing);
			this.Load += new System.EventHandler(this.ValidateNumberSetupDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValidateNumberSetupDialog_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ValidateNumberSetupDialog_KeyUp);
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
			((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
			this.grpSettings.ResumeLayout(false);
			this.pageDestination.ResumeLayout(false);
			this.xtraScrollableControl1.ResumeLayout(false);
			this.xtraScrollableControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstZoom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSettings)).EndInit();
			this.panelSettings.ResumeLayout(false);
			this.panelSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelIfConfidence)).EndInit();
			this.panelIfConfidence.ResumeLayout(false);
			this.panelIfConfidence.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIfConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfConfidence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinDecimals.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoubleEntry.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDoubleEntryField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSticky.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCalculate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaximumValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinimumValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxDecimals.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalSeparator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCalculated.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
			this.lstMruContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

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
		/// Renders the current page and lets the user draw the zone; SetPage, RectangleChanged and
		/// the selection-type handlers all drive it.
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
		/// Items are NumberedFileName objects, cast by every handler that reads the selection.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit lstFile;
		/// <summary>
		/// Debounces page-number edits; see txtPage_EditValueChanged.
		/// </summary>
		private System.Windows.Forms.Timer timerPageChanged;
		private DevExpress.XtraEditors.SimpleButton btnDocumentGoTo;
		private DevExpress.XtraEditors.SplitContainerControl splitSettings;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
		private DevExpress.XtraEditors.LabelControl lblFontSizeUnit;
		private DevExpress.XtraEditors.ComboBoxEdit lstZoom;
		private DevExpress.XtraEditors.LabelControl lblZoom;
		private DevExpress.XtraEditors.SpinEdit txtPage;
		private DevExpress.XtraEditors.SimpleButton btnTestExtractText;
		private DevExpress.XtraEditors.SimpleButton btnExtractText;
		private DevExpress.XtraEditors.SpinEdit txtFontSize;
		private DevExpress.XtraEditors.ComboBoxEdit lstCursor;
		private DevExpress.XtraEditors.LabelControl lblCursor;
		private DevExpress.XtraEditors.LabelControl lblView;
		private DevExpress.XtraEditors.CheckEdit chkAlwaysCheck;
		private DevExpress.XtraEditors.CheckEdit chkExtractText;
		private DevExpress.XtraEditors.ComboBoxEdit lstField;
		private DevExpress.XtraEditors.LabelControl lblField;
		private DevExpress.XtraBars.BarCheckItem btnSelectionTypeAuto;
		private DevExpress.XtraEditors.ComboBoxEdit lstView;
		private DevExpress.XtraEditors.LabelControl lblPage;
		private DevExpress.XtraEditors.LabelControl lblLabel;
		private DevExpress.XtraEditors.TextEdit txtLabel;
		private DevExpress.XtraEditors.CheckEdit chkCalculated;
		private DevExpress.XtraEditors.CheckEdit chkCheckIfBlank;
		private DevExpress.XtraEditors.CheckEdit chkRequired;
		private DevExpress.XtraEditors.GroupControl panelSettings;
		private DevExpress.XtraEditors.CheckEdit chkCheckIfNotBlank;
		private DevExpress.XtraTab.XtraTabControl grpSettings;
		private DevExpress.XtraTab.XtraTabPage pageDestination;
		private DevExpress.XtraEditors.SpinEdit txtMaximumValue;
		private DevExpress.XtraEditors.LabelControl lblMaximumValue;
		private DevExpress.XtraEditors.SpinEdit txtMinimumValue;
		private DevExpress.XtraEditors.LabelControl lblMinimumValue;
		private DevExpress.XtraEditors.SpinEdit txtMaxDecimals;
		private DevExpress.XtraEditors.LabelControl lblDecimalSeparator;
		private DevExpress.XtraEditors.TextEdit txtDecimalSeparator;
		private DevExpress.XtraEditors.LabelControl lblMinDecimals;
		/// <summary>
		/// Holds the three ICalculateNumber items added in the constructor, in that order.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit lstCalculate;
		private DevExpress.XtraEditors.ComboBoxEdit lstDefaultTool;
		private DevExpress.XtraEditors.LabelControl lblDefaultTool;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private EvlaNia.Controls.HorizontalLine horizontalLine3;
		private DevExpress.XtraEditors.CheckEdit chkSticky;
		private DevExpress.XtraEditors.ComboBoxEdit lstDoubleEntryField;
		private DevExpress.XtraEditors.CheckEdit chkDoubleEntry;
		private DevExpress.XtraBars.BarButtonItem mnuCopyZone;
		private DevExpress.XtraEditors.LabelControl lblMaxDecimals;
		private DevExpress.XtraEditors.SpinEdit txtMinDecimals;
		private DevExpress.XtraEditors.LabelControl lblIfConfidence;
		private DevExpress.XtraEditors.LabelControl lblCheck;
		private DevExpress.XtraEditors.SpinEdit txtIfConfidence;
		private DevExpress.XtraEditors.CheckEdit chkCheckIfConfidence;
		private DevExpress.XtraEditors.GroupControl panelIfConfidence;
	}
}
