/*
 * Lets the user edit one ValidateText rule in a modal form while previewing a zone on pages of
 * test documents from a chosen folder. The constructor fills the pick lists and calls Display to
 * copy the rule into the controls. It then calls SelectDirectory, which lists the files; choosing
 * a file opens it in m_Browser, and SetRulePage and SetPage show the rule's page in imgPage. The
 * selection buttons, imgPage and the fields m_SelectionCm and m_ImageSizeCm together hold the
 * zone, and the ImageSelection property rebuilds it from them. Changes stay on the form and on
 * deep copies of the sub-settings until OK runs CheckSettings and then Save, which writes
 * everything back to the rule passed in.
 */
namespace EvlaNia.Actions.Validate.Fields.Text {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;
	using System.Linq;
	using DevExpress.XtraEditors;
	using RaltaVik.Extensions;
	using EvlaNia.Controls;
	using RaltaVik;
	using EvlaNia.Dialogs;
	using EvlaNia.PdfLib;
	using EvlaNia.PdfLib.Exceptions;
	using EvlaNia.MetaServer;
	using EvlaNia.TextType;
	using MiroNor;

	/// <summary>
	/// The form keeps the rule being edited in m_Settings and works on copies of its sub-settings,
	/// so Cancel or Escape leaves the rule as it was.
	/// </summary>
	public class ValidateTextSetupDialog : XtraForm {
		#region Fields

		/// <summary>
		/// Source of the per-window settings that hold the size and the splitter position.
		/// </summary>
		private readonly AppSettings m_AppSettings;
		/// <summary>
		/// The rule passed in by the caller; only Save, run from OK, writes to it.
		/// </summary>
		private readonly ValidateText m_Settings;
		private readonly ServerInfo m_ServerInfo;
		/// <summary>
		/// Holds the list of recent test folders, with the newest first, and the file last opened;
		/// both are updated as the user browses.
		/// </summary>
		private readonly TestFolderSettings m_TestFolder;
		/// <summary>
		/// These four values are passed unchanged to every OpenFile call on m_Browser.
		/// </summary>
		private readonly string[] m_Passwords;
		private readonly int m_FitTypes;
		private readonly string m_PageSize;
		private readonly int m_JpegQuality;
		/// <summary>
		/// All fields of the workflow; text-type setup and blacklist setup receive them.
		/// </summary>
		private readonly Field[] m_Fields;
		/// <summary>
		/// Window title prefix, the rule number and label plus " - Setup"; SelectDirectory appends
		/// the folder after it.
		/// </summary>
		private readonly string m_Caption;
		/// <summary>
		/// Holds the open test document and its page count; it is closed when the folder resets and
		/// when the form closes.
		/// </summary>
		private readonly FileBrowser m_Browser;
		/// <summary>
		/// Current zone in centimetres; Display copies it from the rule and
		/// imgPage_RectangleChanged updates it while the user draws.
		/// </summary>
		private RectangleF m_SelectionCm;
		/// <summary>
		/// Size of the shown page image in centimetres, taken from imgPage after each SetPage and
		/// stored with the zone.
		/// </summary>
		private SizeF m_ImageSizeCm;
		/// <summary>
		/// Copy edited by DuplicateFieldSetupDialog and handed to the rule in Save.
		/// </summary>
		private DuplicateFieldSettings m_DuplicateFieldSettings;
		/// <summary>
		/// Serialized setup per text type, keyed by type id; lstTextType_Properties_ButtonClick
		/// reads and writes entries in it.
		/// </summary>
		private IDictionary<Guid, byte[]> m_TextTypesSettings;
		/// <summary>
		/// Deep copy of the rule's blacklist, so edits made through its Setup dialog are dropped
		/// unless Save assigns it back.
		/// </summary>
		private readonly BlacklistSettings m_Blacklist;
		/// <summary>
		/// Zero-based index of the page shown, or -1 when none is shown; SetPage compares against
		/// it to skip redrawing the same page.
		/// </summary>
		private int m_PageIndex = -1;
		/// <summary>
		/// Starts as a default instance, so Save has a value even when Display does not replace it.
		/// </summary>
		private EvlaNia.OcrLib.ExtractTextSettings m_ExtractTextSettings = new EvlaNia.OcrLib.ExtractTextSettings();

		#endregion

		#region Constructor
		/// <summary>
		/// Construeert een nieuw scherm.
		/// </summary>
		public ValidateTextSetupDialog(AppSettings appSettings, ValidateText settings, string ruleNumber, ServerInfo serverInfo, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, Field[] freeFields) {
			// Creeert het schermp
			InitializeComponent();

			// The form starts fully transparent.
			Opacity = 0;

			// Houdt de instellingen bij.
			m_AppSettings = appSettings;
			m_Settings = settings;
			// The copy is taken from the settings object passed in, so later blacklist edits never
			// reach the caller's object directly.
			m_Blacklist = settings.Blacklist.DeepCopy();
			m_ServerInfo = serverInfo;
			m_TestFolder = testFolder;
			m_Passwords = passwords;
			m_FitTypes = fitTypes;
			m_PageSize = pageSize;
			m_JpegQuality = jpegQuality;
			// freeFields is used only in the constructor to fill the lists and is not kept.
			m_Fields = fields;

			// A single browser is reused for every file chosen in this dialog.
			m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);

			// Adding the Right anchor makes these controls widen with the settings panel when the
			// form is resized.
			foreach (Control control in new Control[] { lstField, txtLabel, lstView, panelSettings, horizontalLine3 }) {
				control.Anchor |= AnchorStyles.Right;
			}

			// Example: rule number "3" and label "Name" give "3 Name - Setup".
			m_Caption = ruleNumber + " " + settings.Label + " - Setup";

			// KeyPreview lets the form's KeyDown and KeyUp handlers see Ctrl and Shift before the
			// focused child control does.
			KeyPreview = true;

			// Toon de bestandsmap.
			Mru.Initialize(btnDirectory, m_TestFolder.Directories);

			// Toont de selectie op het gekozen pagina.
			imgPage.ToolType = ToolType.SelectSetup;
			// Unsubscribed in FormClosing.
			imgPage.RectangleChanged += new SelectionEventHandler(imgPage_RectangleChanged);

			// Vult de rijen.
			lstField.Properties.Items.AddRange(freeFields);
			// An empty Field is placed first so the user can choose no partner field; in Save it
			// yields an empty Id.
			lstDoubleEntryField.Properties.Items.Add(new Field());
			// Only fields that are not free are offered as the double-entry partner.
			foreach (Field field in fields) {
				if (!freeFields.Contains(field)) {
					lstDoubleEntryField.Properties.Items.Add(field);
				}
			}
			// The duplicate-button list offers every field, whether free or not.
			lstDuplicateField.Properties.Items.AddRange(fields);
			lstTextType.Properties.Items.AddRange(TextTypes.ForValidate());

			// Toont de settings.
			Display(m_Settings);

			// Opens the most recent test folder, which requires Directories to hold at least one
			// entry.
			SelectDirectory(m_TestFolder.Directories[0]);
		}

		#endregion

		#region Form

		/// <summary>
		/// Restores the shared window size, allowing both width and height to change, with 1200 by
		/// 800 passed as the size values.
		/// </summary>
		private void ValidateTextSetupDialog_Load(object sender, EventArgs e) {
			this.AllowResize(m_AppSettings.WindowSettings("SharedValidateSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);

			// Reads the stored splitter position and falls back to the designer value of 375 when
			// none is stored.
			int splitterPosition = m_AppSettings.WindowSettings("SharedValidateSetup").ReadInt32("SplitterSettings", splitSettings.SplitterPosition);
			splitSettings.SplitterPosition = splitterPosition;
		}

		/// <summary>
		/// Detaches the selection handler before clearing the editor so that clearing cannot call
		/// back into this form.
		/// </summary>
		private void ValidateTextSetupDialog_FormClosing(object sender, FormClosingEventArgs e) {
			// Wist het scherm, geeft het geheugen vrij.
			imgPage.RectangleChanged -= new SelectionEventHandler(imgPage_RectangleChanged);
			imgPage.Clear();

			m_Browser.Close();
		}

		/// <summary>
		/// Handles Escape in two stages: while imgPage holds the mouse capture, the first press
		/// only releases it; otherwise the press closes the form.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// ESC?
			if (keyData == Keys.Escape) {
				if (imgPage.Capture) {
					// Pakt de muis terug.
					imgPage.Capture = false;
				}
				else {
					// Sluit het scherm, no action.
					Close();
				}
				// Returning true marks the key as handled, so the base class and the Cancel button
				// do not also process Escape.
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Passes Ctrl and Shift presses to the image editor so it can change how the mouse behaves
		/// while they are held; KeyUp releases them again.
		/// </summary>
		private void ValidateTextSetupDialog_KeyDown(object sender, KeyEventArgs e) {
			if (Keys.ControlKey == e.KeyCode) {
				this.imgPage.CtrlDown();
			}
			else if (Keys.ShiftKey == e.KeyCode) {
				this.imgPage.ShiftDown();
			}
		}

		private void ValidateTextSetupDialog_KeyUp(object sender, KeyEventArgs e) {
			if (Keys.ControlKey == e.KeyCode) {
				this.imgPage.CtrlUp();
			}
			else if (Keys.ShiftKey == e.KeyCode) {
				this.imgPage.ShiftUp();
			}
		}
		#endregion

		#region imgPage

		/// <summary>
		/// Stel de settings in nadat de selectie gewijzigd is.
		/// </summary>
		private void imgPage_RectangleChanged(object sender, EventArgs e) {
			// Ignored while the editor is disabled. If the editor has switched itself to Lasso
			// while the toolbar shows another type, clicking the Lasso button brings the buttons,
			// the tool and the drop-down caption back in line.
			if (imgPage.Enabled) {
				if (SelectionType != imgPage.SelectionTyp && SelectionType.Lasso == imgPage.SelectionTyp) {
					btnSelectionTypeLasso.PerformClick();
				}
				// Keeps the zone in step with the editor, so ImageSelection and Save see what was
				// drawn last.
				m_SelectionCm = imgPage.SelectionCm;
			}
		}
		#endregion

		#region Setup

		/// <summary>
		/// Toont de settings.
		/// </summary>
		private void Display(ValidateText settings) {
			// Reads FieldIds[0], so the rule must hold at least one field id.
			txtDescription.Text = settings.Description;

			lstField.SelectTypeId(settings.FieldIds[0]);
			// All other controls and the sub-settings copies are loaded only when the rule has a
			// zone; without one they keep their current values.
			if (settings.ImageSelection != null) {
				// Loads the zone first so the selection buttons are set before the page is drawn
				// again.
				Display(settings.ImageSelection);

				// Algemeen
				txtLabel.Text = settings.FieldLabel;
				// The enum values are cast directly to list indexes, so the order of items in the
				// designer lists must match the enum order.
				lstView.SelectedIndex = (int)settings.View;

				txtPage.Value = settings.PageNumber;
				lstZoom.SelectedIndex = (int)settings.ZoomType;
				txtFontSize.Value = settings.FontSize;

				// Tekst
				chkExtractText.Checked = settings.AllowExtractText;
				// The list index and DefaultTool run in opposite directions: index 0 "Zoom" stands
				// for DefaultTool 1, and index 1 "Select Text" stands for DefaultTool 0. Save
				// applies the same 1 - x mapping.
				lstDefaultTool.SelectedIndex = 1 - settings.DefaultTool;
				// Works on a copy so changes made in ExtractTextSetupDialog stay local until Save.
				m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy();

				// Opties.
				chkAlwaysCheck.Checked = settings.AlwaysCheck;
				chkDoubleEntry.Checked = settings.DoubleEntry;
				lstDoubleEntryField.SelectTypeId(settings.DoubleEntryFieldId);
				chkSticky.Checked = settings.Sticky;
				chkRequired.Checked = settings.Required;
				chkCheckIfConfidence.Checked = settings.CheckIfConfidence;
				txtIfConfidence.Value = settings.Confidence;
				chkCheckIfBlank.Checked = settings.CheckIfBlank;
				chkCheckIfNotBlank.Checked = settings.CheckIfNotBlank;
				chkUppercase.Checked = settings.Uppercase;
				chkDuplicateField.Checked = settings.DuplicateField;
				lstDuplicateField.SelectTypeId(settings.DuplicateFieldFieldId);
				// Working copies of the sub-settings; Save hands these objects to the rule.
				m_DuplicateFieldSettings = settings.DuplicateFieldSettings.DeepCopy();

				// Tekst type
				m_TextTypesSettings = settings.TextTypesSettings.DeepCopy();
				lstTextType.SelectTypeId(settings.TextTypeId);

				// Geleerde woorden
				chkBlacklist.Checked = settings.Blacklist.Enabled;

				// Cursor
				lstCursor.SelectedIndex = (int)settings.CursorInfo;
			}
		}

		/// <summary>
		/// Toont de zonedefinitie.
		/// </summary>
		private void Display(ImageSelection imageSelection) {
			// Stel de selectie in.
			btnSelectionTypeAuto.Checked = imageSelection.SelectionTypeAuto;

			// PerformClick goes through the same handlers as a user click, so the tool type, the
			// alignment button state and imgPage.SelectionTyp are all updated. Any value not
			// matched falls back to Lasso.
			switch (imageSelection.SelectionType) {
				case SelectionType.Page: btnSelectionTypePage.PerformClick(); break;
				case SelectionType.Top: btnSelectionTypeTop.PerformClick(); break;
				case SelectionType.Bottom: btnSelectionTypeBottom.PerformClick(); break;
				default: btnSelectionTypeLasso.PerformClick(); break;
			}

			// Any alignment not listed, including TopLeft, selects Top Left.
			switch (imageSelection.Alignment) {
				case ContentAlignment.TopRight: btnLassoTopRight.PerformClick(); break;
				case ContentAlignment.BottomLeft: btnLassoBottomLeft.PerformClick(); break;
				case ContentAlignment.BottomRight: btnLassoBottomRight.PerformClick(); break;
				default: btnLassoTopLeft.PerformClick(); break;
			}

			// Copies so later edits to the zone do not change the ImageSelection object that was
			// passed in, whether it came from the rule or the clipboard.
			m_SelectionCm = imageSelection.SelectionCm.DeepCopy();
			m_ImageSizeCm = imageSelection.ImageSizeCm.DeepCopy();
		}

		/// <summary>
		/// Slaat de instellingen op.
		/// </summary>
		private void Save(ValidateText settings) {
			// Writes every control back into the given object; it is used both for OK and, with a
			// copy, for Copy on the settings menu.
			settings.Description = txtDescription.Text.Trim();

			// With no field chosen the name becomes an empty string and the single id becomes
			// Guid.Empty.
			settings.Name = ((Field)lstField.SelectedItem)?.FieldLabel ?? string.Empty;
			settings.FieldIds = new Guid[] { ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty };
			
			// A new ImageSelection built from the current buttons and zone fields.
			settings.ImageSelection = ImageSelection;

			settings.FieldLabel = txtLabel.Text.Trim();
			// Reverse of the casts in Display; list order and enum order must stay aligned.
			settings.View = (FieldView)lstView.SelectedIndex;

			settings.PageNumber = (int)txtPage.Value;
			settings.ZoomType = (ScaleMode)lstZoom.SelectedIndex;
			settings.FontSize = (int)txtFontSize.Value;

			settings.AllowExtractText = chkExtractText.Checked;
			// Example: index 1 ("Select Text") stores 0, and index 0 ("Zoom") stores 1.
			settings.DefaultTool = 1 - lstDefaultTool.SelectedIndex;
			settings.ExtractTextSettings = m_ExtractTextSettings;

			settings.AlwaysCheck = chkAlwaysCheck.Checked;
			settings.DoubleEntry = chkDoubleEntry.Checked;
			// The empty first entry has an empty id, so choosing it stores no partner field.
			settings.DoubleEntryFieldId = ((Field)lstDoubleEntryField.SelectedItem)?.Id ?? Guid.Empty;
			settings.Sticky = chkSticky.Checked;
			settings.Required = chkRequired.Checked;
			settings.CheckIfConfidence = chkCheckIfConfidence.Checked;
			settings.Confidence = (int)txtIfConfidence.Value;
			settings.CheckIfBlank = chkCheckIfBlank.Checked;
			settings.CheckIfNotBlank = chkCheckIfNotBlank.Checked;
			settings.Uppercase = chkUppercase.Checked;
			settings.DuplicateField = chkDuplicateField.Checked;
			settings.DuplicateFieldFieldId = ((Field)lstDuplicateField.SelectedItem)?.Id ?? Guid.Empty;
			settings.DuplicateFieldSettings = m_DuplicateFieldSettings;

			settings.TextTypesSettings = m_TextTypesSettings;
			settings.TextTypeId = ((ITextType)lstTextType.SelectedItem)?.TypeId ?? Guid.Empty;

			// Hands the working copy to the settings, then sets Enabled on that object from the
			// checkbox.
			settings.Blacklist = m_Blacklist;
			settings.Blacklist.Enabled = chkBlacklist.Checked;
			settings.CursorInfo = (FieldCursorInfo)lstCursor.SelectedIndex;
		}

		/// <summary>
		/// Reads the type from which toggle button is down; when none of Page, Top or Bottom is
		/// down the result is Lasso.
		/// </summary>
		private SelectionType SelectionType {
			get {
				if (btnSelectionTypePage.Down) {
					return SelectionType.Page;
				}
				else if (btnSelectionTypeTop.Down) {
					return SelectionType.Top;
				}
				else if (btnSelectionTypeBottom.Down) {
					return SelectionType.Bottom;
				}
				return SelectionType.Lasso;
			}
		}

		/// <summary>
		/// Same rule for the alignment buttons: with none of the other three down the result is
		/// TopLeft.
		/// </summary>
		private ContentAlignment Alignment {
			get {
				if (btnLassoTopRight.Down) {
					return ContentAlignment.TopRight;
				}
				else if (btnLassoBottomLeft.Down) {
					return ContentAlignment.BottomLeft;
				}
				else if (btnLassoBottomRight.Down) {
					return ContentAlignment.BottomRight;
				}
				return ContentAlignment.TopLeft;
			}
		}

		/// <summary>
		/// Returnt de huidige selectie.
		/// </summary>
		private ImageSelection ImageSelection => new ImageSelection(btnSelectionTypeAuto.Checked, SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm);

		private void btnDirectory_Click(object sender, EventArgs e) {
			// The folder browser starts at the most recent folder; SelectDirectory ignores an
			// empty or null result, which is what it receives when the user cancels.
			SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0], ""));
		}

		/// <summary>
		/// Lists the files in a folder and reselects the file used last, or else picks a sensible
		/// default; with an empty or missing folder it clears the file and the page views.
		/// </summary>
		private void SelectDirectory(string directory) {
			if (!string.IsNullOrEmpty(directory)) {
				// Shows the folder in the title and moves it to the top of the recent-folders list
				// before any files are read.
				Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);
				m_TestFolder.Directories = Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);
				// Repaints the form now so the new title shows before what may be a slow file
				// scan.
				this.Update();

				lstFile.Properties.Items.Clear();

				bool reset = true;
				if (Directory.Exists(directory)) {
					// Fills lstFile with NumberedFileName items; the offset passed is the folder
					// path length plus one.
					Utilities.ListFiles(lstFile, 0, directory, 1 + directory.Length);
					if (0 < lstFile.Properties.Items.Count) {
						NumberedFileName selectedItem = null;
						int root = -1;
						string folder = m_TestFolder.File;
						// Once the list has files the reset path is skipped, and SelectedIndex is
						// cleared so the selection set below raises a change event.
						reset = false;
						lstFile.SelectedIndex = -1;
						for (int i = 0; i < lstFile.Properties.Items.Count; i++) {
							NumberedFileName item = (NumberedFileName)lstFile.Properties.Items[i];
							// The file opened last, compared without regard to case, has priority.
							// Otherwise the first entry whose FileName has no backslash is
							// remembered.
							if (string.Compare(item.FullFileName, folder, StringComparison.CurrentCultureIgnoreCase) == 0) {
								selectedItem = item;
								break;
							}
							else if (-1 == item.FileName.IndexOf('\\') && -1 == root) {
								root = i;
							}
						}
						if (selectedItem == null) {
							// Example: with entries "a\\x.pdf", "b.pdf" and "c.pdf" and no match
							// for the last file, root is 1, so "b.pdf" is chosen; with no such
							// entry, index 0 is used.
							lstFile.SelectedIndex = 0 <= root ? root : 0;
						}
						else {
							lstFile.SelectedItem = selectedItem;
						}
					}
				}
				// Reached when the folder is missing or holds no files: the remembered file is
				// forgotten, navigation is disabled and the open document is closed.
				if (reset) {
					// Deselecteert de map & toont de eerste pagina.
					m_TestFolder.File = string.Empty;
					lstFile.SelectedIndex = 0;

					btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
					grpDocument.Text = "Document";

					ClearPage();

					m_Browser.Close();
				}
			}
		}

		#region Document

		private void btnDocumentFirst_Click(object sender, EventArgs e) {
			SetDocument(0);
		}

		private void btnDocumentPrevious_Click(object sender, EventArgs e) {
			SetDocument(lstFile.SelectedIndex - 1);
		}

		private void btnDocumentNext_Click(object sender, EventArgs e) {
			SetDocument(lstFile.SelectedIndex + 1);
		}

		private void btnDocumentLast_Click(object sender, EventArgs e) {
			SetDocument(lstFile.Properties.Items.Count - 1);
		}

		private void btnDocumentGoTo_Click(object sender, EventArgs e) {
			GotoDocument();
		}

		/// <summary>
		/// Indexes outside the list are ignored, so Previous on the first document and Next on the
		/// last do nothing. A valid index starts loading through lstFile_SelectedIndexChanged.
		/// </summary>
		private void SetDocument(int documentIndex) {
			if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count) {
				lstFile.SelectedIndex = documentIndex;
			}
		}
		#endregion

		#region Page

		/// <summary>
		/// Toon het verwijderde pagina.
		/// </summary>
		private void ClearPage() {
			// Toont het opgegeven pagina.
			m_PageIndex = -1;
			// Marks that no page is shown and disables every page navigation button.
			btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
			grpPage.Text = "Page";

			imgPage.ClearPage();
		}

		/// <summary>
		/// Ga naar het opgegeven pagina.
		/// </summary>
		private void SetPage(int pageIndex, bool force = false) {
			// Redraws only when the page changes or force is set; paste uses force to show a new
			// zone on the same page.
			if (m_PageIndex != pageIndex || force) {
				// Bestand?
				if (0 == m_Browser.PageCount) {
					// Toont het lege pagina.
					ClearPage();
				}
				else {
					// Past de pagina aan.
					pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
					// Compared again after clamping, so a request past the last page while the
					// last page is already shown does nothing.
					if (m_PageIndex != pageIndex || force) {
						// Toont het opgegeven pagina.
						m_PageIndex = pageIndex;
						// First and Previous are enabled only after page 1, Next and Last only
						// before the last page, and Go To only when there are two or more pages.
						btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
						btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > (1 + m_PageIndex);
						btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
						grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);

						// Updates the page caption before the editor renders, since rendering can
						// take a while.
						grpPage.Update();
						// The editor shows the page together with the current zone; 300 is passed
						// as the final argument.
						imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);
						// Stores the size of the rendered page so it goes with the zone in
						// ImageSelection.
						m_ImageSizeCm = imgPage.ImageSizeCm;
					}
				}
			}
		}

		private void btnPageFirst_Click(object sender, EventArgs e) {
			SetPage(0);
		}

		private void btnPagePrevious_Click(object sender, EventArgs e) {
			SetPage(m_PageIndex - 1);
		}

		private void btnPageNext_Click(object sender, EventArgs e) {
			SetPage(m_PageIndex + 1);
		}

		private void btnPageLast_Click(object sender, EventArgs e) {
			SetPage(m_Browser.PageCount - 1);
		}

		private void btnPageGoTo_Click(object sender, EventArgs e) {
			using (PageGoToDialog dialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount)) {
				// The dialog works with one-based page numbers, while m_PageIndex is zero-based.
				dialog.PageNumber = m_PageIndex + 1;
				if (DialogResult.OK == dialog.ShowDialog()) {
					SetPage(dialog.PageNumber - 1);
				}
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// Lasso uses the setup tool so the user can draw a zone; the fixed zone types below switch
		/// to the zoom tool instead.
		/// </summary>
		private void btnSelectionTypeLasso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
			if (btnSelectionTypeLasso.Down) {
				imgPage.ToolType = ToolType.SelectSetup;
			}
		}

		private void btnSelectionTypePage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
			if (btnSelectionTypePage.Down) {
				imgPage.ToolType = ToolType.Zoom;
			}
		}

		private void btnSelectionTypeTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
			if (btnSelectionTypeTop.Down) {
				imgPage.ToolType = ToolType.Zoom;
			}
		}

		private void btnSelectionTypeBottom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
			if (btnSelectionTypeBottom.Down) {
				imgPage.ToolType = ToolType.Zoom;
			}
		}

		/// <summary>
		/// Makes the four type buttons act as a radio group, copies the chosen glyph and caption to
		/// the drop-down, and enables alignment only for Lasso.
		/// </summary>
		private void SetSelectionType(DevExpress.XtraBars.BarButtonItem option) {
			btnSelectionType.Image = option.LargeGlyph;
			btnSelectionType.Text = option.Caption;
			btnLassoAlignment.Enabled = option == btnSelectionTypeLasso;

			foreach (var button in new[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom }) {
				button.Down = option == button;
			}

			// Each button's Tag holds its SelectionType as text: "0" Lasso, "1" Page, "2" Top and
			// "3" Bottom.
			imgPage.SelectionTyp = (SelectionType)Convert.ToInt32(option.Tag);
		}

		private void btnLassoTopLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
		}

		private void btnLassoTopRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
		}

		private void btnLassoBottomLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
		}

		private void btnLassoBottomRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
		}

		/// <summary>
		/// The same radio behaviour for the four alignment buttons; the caption gets "Align" on its
		/// own line.
		/// </summary>
		private void SetAlignment(DevExpress.XtraBars.BarButtonItem option) {
			btnLassoAlignment.Image = option.LargeGlyph;
			btnLassoAlignment.Text = "Align\r\n" + option.Caption;

			foreach (var button in new[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight }) {
				button.Down = option == button;
			}
		}

		private void lstFile_SelectedIndexChanged(object sender, EventArgs e) {
			// Repaints the list so the new choice shows before the file opens; with no selection
			// there is nothing to open.
			lstFile.Update();
			if (null == lstFile.SelectedItem) {
				return;
			}

			string file = ((NumberedFileName)lstFile.SelectedItem).FullFileName;

			grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
			// A case-insensitive comparison keeps the already open file from being opened again,
			// for example after Go To picks the same file.
			if (string.Compare(file, m_Browser.FileName, true) != 0) {
				// Selecteert de bestandsmap.
				m_TestFolder.File = file;

				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
				// Example: with 5 files and index 4 selected, First and Previous are enabled and
				// Next and Last are disabled.
				btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > (1 + lstFile.SelectedIndex);
				btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;

				try {
					// When opening fails the error is shown and the method continues, so the page
					// view is refreshed with whatever the browser now holds.
					m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
				}
				catch (Exception exception) {
					string message = exception.Message;
					if (exception is InvalidPasswordException) {
						// A wrong password gets an extra hint about where PDF passwords are
						// entered.
						message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
					}
					XtraMessageBox.Show(this, message, Text);
				}

				// Resetting the index makes SetPage redraw even when the rule's page index equals
				// the one shown before.
				m_PageIndex = -1;
				SetRulePage();
			}
		}

		private void btnOK_Click(object sender, EventArgs e) {
			// The result is set to None first so a failed check keeps the dialog open; OK is set
			// only after Save succeeds.
			this.DialogResult = DialogResult.None;
			try {
				CheckSettings();
				Save(m_Settings);
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception exception) {
				XtraMessageBox.Show(this, exception.Message, Text);
			}
		}

		/// <summary>
		/// Reports the first problem by throwing, after moving focus to the control at fault;
		/// btnOK_Click shows the message.
		/// </summary>
		private void CheckSettings() {
			if (lstField.SelectedIndex == -1) {
				lstField.Focus();
				throw new Exception("Please select a field.");
			}
			// Only a Lasso zone needs a drawn rectangle; the Page, Top and Bottom types define
			// their own zone.
			if (SelectionType == SelectionType.Lasso && !imgPage.IsRectangleValid(false)) {
				imgPage.Focus();
				throw new Exception("Please draw a selection.");
			}
		}

		private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			// Button index 1 is the ellipsis button added in the designer; index 0 is the
			// drop-down arrow.
			if (1 == e.Button.Index) {
				GotoDocument();
			}
		}

		/// <summary>
		/// Bladeren door de mappenstructuur.
		/// </summary>
		private void GotoDocument() {
			// Does nothing when the list is empty or has no selection.
			if (0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex) {
				using (DocumentGoToDialog dialog = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName)) {
					if (DialogResult.OK == dialog.ShowDialog()) {
						foreach (NumberedFileName item in lstFile.Properties.Items) {
							// The dialog returns a name relative to the most recent folder; it is
							// joined to that folder and matched without regard to case. If nothing
							// matches, the selection stays.
							if (string.Compare(Path.Combine(m_TestFolder.Directories[0], dialog.FileName), item.FullFileName, StringComparison.CurrentCultureIgnoreCase) == 0) {
								lstFile.SelectedItem = item;
								break;
							}
						}
					}
				}
			}
		}

		private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e) {
			// Paste is enabled when the clipboard holds either a whole rule or just a zone.
			mnuPaste.Enabled = null != ClipBoard.FromClipboard<ValidateText>() || null != ClipBoard.FromClipboard<ImageSelection>();
		}

		private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// Saves into a deep copy, so copying never changes m_Settings and OK is still needed
			// to commit.
			ValidateText settings = m_Settings.DeepCopy();
			try {
				Save(settings);

				ClipBoard.ToClipboard(settings);
			}
			catch {
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuCopyZone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			try {
				ClipBoard.ToClipboard(ImageSelection);
			}
			catch {
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		/// <summary>
		/// A whole rule on the clipboard takes precedence over a zone. Either way the page is
		/// redrawn with force, so the pasted zone shows on the current page.
		/// </summary>
		private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			ValidateText settings = ClipBoard.FromClipboard<ValidateText>();
			if (null != settings) {
				Display(settings);
				SetPage(m_PageIndex, true);
				return;
			}

			ImageSelection imageSelection = ClipBoard.FromClipboard<ImageSelection>();
			if (null != imageSelection) {
				Display(imageSelection);
				SetPage(m_PageIndex, true);
				return;
			}
		}

		#region Folder selection

		private void lstMru_MouseClick(object sender, MouseEventArgs e) {
			lstMruContainer.HidePopup();
			this.Update();
			// MRU entries are tab-separated and the folder is the second part; a click on no item
			// passes null, which SelectDirectory ignores.
			SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
		}

		#endregion

		#region Rule

		/// <summary>
		/// Laad het ingestelde pagina.
		/// </summary>
		private void txtPage_EditValueChanged(object sender, EventArgs e) {
			// Telkens de waarde gewijzigd wordt het pagina opnieuw ingesteld.
			timerPageChanged.Stop();
			// Restarting the timer on each change delays loading until the value has been still
			// for the 500 ms interval set in the designer.
			timerPageChanged.Start();
		}

		/// <summary>
		/// Telkens de waarde gewijzigd wordt het pagina opnieuw ingesteld.
		/// </summary>
		private void timerPageChanged_Tick(object sender, EventArgs e) {
			// Stopped first so the tick runs once per pause in typing.
			timerPageChanged.Stop();
			SetRulePage();
		}

		/// <summary>
		/// Ga naar de opgegeven pagina.
		/// </summary>
		private void SetRulePage() {
			try {
				int pageNumber = Convert.ToInt32(txtPage.Value);
				if (0 < pageNumber) {
					pageNumber--;
				}
				else if (0 > pageNumber) {
					// Example: with 5 pages, -1 gives 4 (the last page) and -2 gives 3. Zero is
					// left as 0, the first page, and SetPage clamps values that are still out of
					// range.
					pageNumber = m_Browser.PageCount + pageNumber;
				}
				SetPage(pageNumber);
			}
			catch {
				// Toont het eerste pagina.
				SetPage(0);
			}
		}

		#endregion

		#region Destination

		private void lstField_SelectedIndexChanged(object sender, EventArgs e) {
			// Choosing a field overwrites the label with the field's display text, so pick the
			// field before editing the label.
			txtLabel.Text = lstField.Text;
		}

		private void lstView_SelectedIndexChanged(object sender, EventArgs e) {
			// Index 2 is "Read only", which disables all option settings.
			panelSettings.Enabled = 2 != lstView.SelectedIndex;

			if (!btnSelectionType.Enabled) {
				imgPage.ClearSelection();
			}
		}

		private void lstZoom_SelectedIndexChanged(object sender, EventArgs e) {
			// The list order (whole page, page width, page height, 100%, font size, zone) must
			// match ScaleMode. Font size controls are enabled only for index 4, "Font size".
			imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;

			foreach (Control control in new Control[] { txtFontSize, lblFontSizeUnit }) {
				control.Enabled = 4 == lstZoom.SelectedIndex;
			}
		}

		private void txtFontSize_EditValueChanged(object sender, EventArgs e) {
			// Sets the font size, then sets the scale mode again from the list whenever the editor
			// is not in font-size mode.
			imgPage.FontSize = Convert.ToInt32(txtFontSize.Value);
			if (ScaleMode.FontSize != imgPage.ScaleMode) {
				imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
			}
		}

		/// <summary>
		/// Stel alle ZExtractText settings in.
		/// </summary>
		private void chkExtractText_CheckedChanged(object sender, EventArgs e) {
			// Setup, Test and the default-tool list are enabled only while the select-text tool is
			// turned on.
			foreach (Control item in new Control[] { btnExtractText, btnTestExtractText, lblDefaultTool, lstDefaultTool }) {
				item.Enabled = chkExtractText.Checked;
			}
		}

		private void btnExtractText_Click(object sender, EventArgs e) {
			// The dialog edits m_ExtractTextSettings in place, so the result is kept whatever the
			// dialog returns.
			using (EvlaNia.OcrLib.ExtractTextSetupDialog form = new EvlaNia.OcrLib.ExtractTextSetupDialog(m_AppSettings, m_ExtractTextSettings, m_ServerInfo)) {
				form.ShowDialog();
			}
		}

		private void btnTestExtractText_Click(object sender, EventArgs e) {
		}

		#endregion

		#region Options

		private void chkDoubleEntry_CheckedChanged(object sender, EventArgs e) {
			lstDoubleEntryField.Enabled = chkDoubleEntry.Checked;
		}

		private void chkDuplicateField_CheckedChanged(object sender, EventArgs e) {
			lstDuplicateField.Enabled = chkDuplicateField.Checked;
		}

		private void lstDuplicateField_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			if (1 == e.Button.Index) {
				// Edits m_DuplicateFieldSettings in place, whatever the dialog result.
				using (DuplicateFieldSetupDialog dialog = new DuplicateFieldSetupDialog(m_AppSettings, m_DuplicateFieldSettings)) {
					dialog.ShowDialog();
				}
			}
		}

		private void lstTextType_SelectedIndexChanged(object sender, EventArgs e) {
			// The ellipsis Setup button is enabled only when a type is selected and that type has
			// its own setup.
			lstTextType.Properties.Buttons[1].Enabled = null != lstTextType.SelectedItem && ((ITextType)lstTextType.SelectedItem).HasSetup;
		}

		private void lstTextType_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			if (1 == e.Button.Index) {
				// Restores this type's stored setup from the dictionary, runs its setup, and
				// stores it back only when Setup returns true.
				ITextType textType = (ITextType)TextDeserializer.Deserialize(m_TextTypesSettings, (ITextType)lstTextType.SelectedItem);
				if (textType.Setup(m_AppSettings, m_ServerInfo, m_Fields, true)) {
					TextSerializer.Serialize(m_TextTypesSettings, textType);
				}
			}
		}

		private void chkBlacklist_CheckedChanged(object sender, EventArgs e) {
			foreach (Control control in new[] { btnBlacklist }) {
				control.Enabled = chkBlacklist.Checked;
			}
		}

		private void btnBlacklist_Click(object sender, EventArgs e) {
			// Verwijder het gekozen veld van setup.
			List<Field> fields = new List<Field>(m_Fields);
			Field field = (Field)lstField.SelectedItem;
			if (null != field) {
				fields.Remove(field);
			}
			m_Blacklist.Setup(m_AppSettings, this, fields.ToArray());
		}

		#endregion

		/// <summary>
		/// Onthoudt de positie splitter.
		/// </summary>
		private void splitSettings_SplitterMoved(object sender, EventArgs e) {
			// Saves the position on every move under the same keys that Load reads from.
			m_AppSettings.WindowSettings("SharedValidateSetup").Write("SplitterSettings", splitSettings.SplitterPosition);
			m_AppSettings.Serialize();
		}

		#region Always check

		private void chkAlwaysCheck_CheckedChanged(object sender, EventArgs e) {
			// Always check replaces the conditional checks, so those checks are disabled while it
			// is ticked.
			foreach (Control control in new Control[] { chkCheckIfConfidence, panelIfConfidence, chkCheckIfBlank, chkCheckIfNotBlank }) {
				control.Enabled = !chkAlwaysCheck.Checked;
			}
		}

		private void chkCheckIfConfidence_CheckedChanged(object sender, EventArgs e) {
			foreach (Control control in new Control[] { txtIfConfidence, lblIfConfidence }) {
				control.Enabled = chkCheckIfConfidence.Checked;
			}
		}

		#endregion

		#region Help buttons

		private void btnHelp_Click(object sender, EventArgs e) {
			Process.Start("https://help.example/metaserver/help/validate/040-080");
		}

		#endregion

		private void ValidateTextSetupDialog_SizeChanged(object sender, EventArgs e) {
			// Keeps the editor and the settings tabs at the splitter's height, and sizes the
			// scroll area to fit inside the tabs.
			imgPage.Height = grpSettings.Height = splitSettings.Height;
			imgPage.Width = splitSettings.Panel1.Width - 2;
			xtraScrollableControl1.Height = grpSettings.Height - xtraScrollableControl1.Top - 1;
		}

		#region Designer

		private System.ComponentModel.IContainer components = null;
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
		private DevExpress.XtraEditors.ComboBoxEdit lstFile;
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
		private DevExpress.XtraEditors.CheckEdit chkUppercase;
		private DevExpress.XtraEditors.CheckEdit chkCheckIfBlank;
		private DevExpress.XtraEditors.CheckEdit chkRequired;
		private DevExpress.XtraEditors.ComboBoxEdit lstTextType;
		private DevExpress.XtraEditors.LabelControl lblTextType;
		private DevExpress.XtraEditors.GroupControl panelSettings;
		private DevExpress.XtraEditors.CheckEdit chkCheckIfNotBlank;
		private DevExpress.XtraTab.XtraTabControl grpSettings;
		private DevExpress.XtraTab.XtraTabPage pageDestination;
		private DevExpress.XtraEditors.ComboBoxEdit lstDefaultTool;
		private DevExpress.XtraEditors.LabelControl lblDefaultTool;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private EvlaNia.Controls.HorizontalLine horizontalLine3;
		private DevExpress.XtraEditors.CheckEdit chkSticky;
		private DevExpress.XtraEditors.CheckEdit chkDoubleEntry;
		private DevExpress.XtraEditors.ComboBoxEdit lstDoubleEntryField;
		private DevExpress.XtraEditors.SimpleButton btnBlacklist;
		private DevExpress.XtraEditors.CheckEdit chkBlacklist;
		private DevExpress.XtraEditors.PictureEdit tipBlacklist;
		private DevExpress.XtraEditors.ComboBoxEdit lstDuplicateField;
		private DevExpress.XtraEditors.CheckEdit chkDuplicateField;
		private DevExpress.XtraBars.BarButtonItem mnuCopyZone;
		private DevExpress.XtraEditors.GroupControl panelIfConfidence;
		private DevExpress.XtraEditors.SpinEdit txtIfConfidence;
		private DevExpress.XtraEditors.LabelControl lblIfConfidence;
		private DevExpress.XtraEditors.CheckEdit chkCheckIfConfidence;

		/// <summary>
		/// Disposes the components the designer registered in the container.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; event handlers are attached here, and the list item order matches the
		/// enum casts in Display and Save.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidateTextSetupDialog));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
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
			this.chkRequired = new DevExpress.XtraEditors.CheckEdit();
			this.lstView = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtLabel = new DevExpress.XtraEditors.TextEdit();
			this.lblZoom = new DevExpress.XtraEditors.LabelControl();
			this.lblPage = new DevExpress.XtraEditors.LabelControl();
			this.panelSettings = new DevExpress.XtraEditors.GroupControl();
			this.panelIfConfidence = new DevExpress.XtraEditors.GroupControl();
			this.txtIfConfidence = new DevExpress.XtraEditors.SpinEdit();
			this.lblIfConfidence = new DevExpress.XtraEditors.LabelControl();
			this.chkCheckIfConfidence = new DevExpress.XtraEditors.CheckEdit();
			this.lstDuplicateField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkDuplicateField = new DevExpress.XtraEditors.CheckEdit();
			this.tipBlacklist = new DevExpress.XtraEditors.PictureEdit();
			this.btnBlacklist = new DevExpress.XtraEditors.SimpleButton();
			this.chkBlacklist = new DevExpress.XtraEditors.CheckEdit();
			this.lstDoubleEntryField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkSticky = new DevExpress.XtraEditors.CheckEdit();
			this.lstDefaultTool = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblDefaultTool = new DevExpress.XtraEditors.LabelControl();
			this.chkCheckIfNotBlank = new DevExpress.XtraEditors.CheckEdit();
			this.lstTextType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblTextType = new DevExpress.XtraEditors.LabelControl();
			this.chkAlwaysCheck = new DevExpress.XtraEditors.CheckEdit();
			this.chkUppercase = new DevExpress.XtraEditors.CheckEdit();
			this.lblCursor = new DevExpress.XtraEditors.LabelControl();
			this.chkCheckIfBlank = new DevExpress.XtraEditors.CheckEdit();
			this.lstCursor = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnExtractText = new DevExpress.XtraEditors.SimpleButton();
			this.btnTestExtractText = new DevExpress.XtraEditors.SimpleButton();
			this.chkExtractText = new DevExpress.XtraEditors.CheckEdit();
			this.horizontalLine3 = new EvlaNia.Controls.HorizontalLine();
			this.chkDoubleEntry = new DevExpress.XtraEditors.CheckEdit();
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
			((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstView.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit();
			this.panelSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelIfConfidence)).BeginInit();
			this.panelIfConfidence.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIfConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfConfidence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDuplicateField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDuplicateField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBlacklist.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBlacklist.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDoubleEntryField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSticky.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoubleEntry.Properties)).BeginInit();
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
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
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
			this.panelSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
			this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitSettings.Location = new System.Drawing.Point(0, 30);
			this.splitSettings.Name = "splitSettings";
			this.splitSettings.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.splitSettings.Panel1.Controls.Add(this.imgPage);
			this.splitSettings.Panel1.Text = "Panel1";
			this.splitSettings.Panel2.Controls.Add(this.grpSettings);
			this.splitSettings.Panel2.Text = "Panel2";
			this.splitSettings.Size = new System.Drawing.Size(734, 264);
			this.splitSettings.SplitterPosition = 375;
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
			this.imgPage.Size = new System.Drawing.Size(343, 260);
			this.imgPage.TabIndex = 0;
			this.imgPage.TabStop = false;
			// 
			// grpSettings
			// 
			this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpSettings.Location = new System.Drawing.Point(0, 0);
			this.grpSettings.Name = "grpSettings";
			this.grpSettings.SelectedTabPage = this.pageDestination;
			this.grpSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
			this.grpSettings.Size = new System.Drawing.Size(370, 264);
			this.grpSettings.TabIndex = 0;
			this.grpSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.pageDestination});
			this.grpSettings.TabStop = false;
			// 
			// pageDestination
			// 
			this.pageDestination.Controls.Add(this.xtraScrollableControl1);
			this.pageDestination.Name = "pageDestination";
			this.pageDestination.Size = new System.Drawing.Size(368, 262);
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
			this.xtraScrollableControl1.Controls.Add(this.chkRequired);
			this.xtraScrollableControl1.Controls.Add(this.lstView);
			this.xtraScrollableControl1.Controls.Add(this.txtLabel);
			this.xtraScrollableControl1.Controls.Add(this.lblZoom);
			this.xtraScrollableControl1.Controls.Add(this.lblPage);
			this.xtraScrollableControl1.Controls.Add(this.panelSettings);
			this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			this.xtraScrollableControl1.Size = new System.Drawing.Size(368, 262);
			this.xtraScrollableControl1.TabIndex = 0;
			this.xtraScrollableControl1.TabStop = false;
			// 
			// txtPage
			// 
			this.txtPage.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtPage.Location = new System.Drawing.Point(70, 84);
			this.txtPage.Name = "txtPage";
			this.txtPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtPage.Properties.Mask.EditMask = "###0";
			this.txtPage.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
			this.txtPage.Properties.MinValue = new decimal(new int[] { 9999, 0, 0, -2147483648 });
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
			this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
			this.lstZoom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
			this.txtFontSize.EditValue = new decimal(new int[] { 12, 0, 0, 0 });
			this.txtFontSize.Enabled = false;
			this.txtFontSize.Location = new System.Drawing.Point(189, 110);
			this.txtFontSize.Name = "txtFontSize";
			this.txtFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtFontSize.Properties.Mask.EditMask = "##0";
			this.txtFontSize.Properties.MaxValue = new decimal(new int[] { 255, 0, 0, 0 });
			this.txtFontSize.Properties.MinValue = new decimal(new int[] { 4, 0, 0, 0 });
			this.txtFontSize.Size = new System.Drawing.Size(45, 20);
			this.txtFontSize.TabIndex = 10;
			this.txtFontSize.EditValueChanged += new System.EventHandler(this.txtFontSize_EditValueChanged);
			// 
			// chkRequired
			// 
			this.chkRequired.Location = new System.Drawing.Point(69, 136);
			this.chkRequired.Name = "chkRequired";
			this.chkRequired.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkRequired.Properties.Caption = "Required";
			this.chkRequired.Size = new System.Drawing.Size(141, 19);
			this.chkRequired.TabIndex = 12;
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
			this.lstView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.lstView.Size = new System.Drawing.Size(292, 20);
			this.lstView.TabIndex = 5;
			this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
			// 
			// txtLabel
			// 
			this.txtLabel.Location = new System.Drawing.Point(70, 32);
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
			this.panelSettings.Controls.Add(this.chkCheckIfConfidence);
			this.panelSettings.Controls.Add(this.lstDuplicateField);
			this.panelSettings.Controls.Add(this.chkDuplicateField);
			this.panelSettings.Controls.Add(this.tipBlacklist);
			this.panelSettings.Controls.Add(this.btnBlacklist);
			this.panelSettings.Controls.Add(this.chkBlacklist);
			this.panelSettings.Controls.Add(this.lstDoubleEntryField);
			this.panelSettings.Controls.Add(this.chkSticky);
			this.panelSettings.Controls.Add(this.lstDefaultTool);
			this.panelSettings.Controls.Add(this.lblDefaultTool);
			this.panelSettings.Controls.Add(this.chkCheckIfNotBlank);
			this.panelSettings.Controls.Add(this.lstTextType);
			this.panelSettings.Controls.Add(this.lblTextType);
			this.panelSettings.Controls.Add(this.chkAlwaysCheck);
			this.panelSettings.Controls.Add(this.chkUppercase);
			this.panelSettings.Controls.Add(this.lblCursor);
			this.panelSettings.Controls.Add(this.chkCheckIfBlank);
			this.panelSettings.Controls.Add(this.lstCursor);
			this.panelSettings.Controls.Add(this.btnExtractText);
			this.panelSettings.Controls.Add(this.btnTestExtractText);
			this.panelSettings.Controls.Add(this.chkExtractText);
			this.panelSettings.Controls.Add(this.horizontalLine3);
			this.panelSettings.Controls.Add(this.chkDoubleEntry);
			this.panelSettings.Location = new System.Drawing.Point(0, 159);
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.Size = new System.Drawing.Size(368, 344);
			this.panelSettings.TabIndex = 1;
			// 
			// panelIfConfidence
			// 
			this.panelIfConfidence.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelIfConfidence.Controls.Add(this.txtIfConfidence);
			this.panelIfConfidence.Controls.Add(this.lblIfConfidence);
			this.panelIfConfidence.Location = new System.Drawing.Point(187, 79);
			this.panelIfConfidence.Name = "panelIfConfidence";
			this.panelIfConfidence.Size = new System.Drawing.Size(77, 23);
			this.panelIfConfidence.TabIndex = 7;
			// 
			// txtIfConfidence
			// 
			this.txtIfConfidence.EditValue = new decimal(new int[] { 50, 0, 0, 0 });
			this.txtIfConfidence.Enabled = false;
			this.txtIfConfidence.Location = new System.Drawing.Point(2, 2);
			this.txtIfConfidence.Name = "txtIfConfidence";
			this.txtIfConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtIfConfidence.Properties.MaskSettings.Set("mask", "##0");
			this.txtIfConfidence.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.txtIfConfidence.Properties.MinValue = new decimal(new int[] { 4, 0, 0, 0 });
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
			// chkCheckIfConfidence
			// 
			this.chkCheckIfConfidence.Location = new System.Drawing.Point(69, 81);
			this.chkCheckIfConfidence.Name = "chkCheckIfConfidence";
			this.chkCheckIfConfidence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkCheckIfConfidence.Properties.Caption = "If confidence <=";
			this.chkCheckIfConfidence.Size = new System.Drawing.Size(114, 19);
			this.chkCheckIfConfidence.TabIndex = 6;
			this.chkCheckIfConfidence.CheckedChanged += new System.EventHandler(this.chkCheckIfConfidence_CheckedChanged);
			// 
			// lstDuplicateField
			// 
			this.lstDuplicateField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDuplicateField.Enabled = false;
			this.lstDuplicateField.Location = new System.Drawing.Point(189, 237);
			this.lstDuplicateField.Name = "lstDuplicateField";
			toolTipItem2.Text = "Setup";
			superToolTip2.Items.Add(toolTipItem2);
			this.lstDuplicateField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, superToolTip2, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstDuplicateField.Properties.DropDownRows = 15;
			this.lstDuplicateField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.lstDuplicateField.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstDuplicateField_Properties_ButtonClick);
			this.lstDuplicateField.Size = new System.Drawing.Size(156, 20);
			this.lstDuplicateField.TabIndex = 15;
			// 
			// chkDuplicateField
			// 
			this.chkDuplicateField.Location = new System.Drawing.Point(69, 237);
			this.chkDuplicateField.Name = "chkDuplicateField";
			this.chkDuplicateField.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkDuplicateField.Properties.Caption = "Duplicate button:";
			this.chkDuplicateField.Size = new System.Drawing.Size(114, 19);
			this.chkDuplicateField.TabIndex = 14;
			this.chkDuplicateField.CheckedChanged += new System.EventHandler(this.chkDuplicateField_CheckedChanged);
			// 
			// tipBlacklist
			// 
			this.tipBlacklist.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipBlacklist.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipBlacklist.Location = new System.Drawing.Point(40, 287);
			this.tipBlacklist.Name = "tipBlacklist";
			this.tipBlacklist.Properties.AllowFocused = false;
			this.tipBlacklist.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipBlacklist.Properties.Appearance.Options.UseBackColor = true;
			this.tipBlacklist.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipBlacklist.Size = new System.Drawing.Size(24, 24);
			toolTipItem3.Text = "Create a list of values that are not allowed. For example to reject own VAT number(s) when processing incoming invoices.";
			superToolTip3.Items.Add(toolTipItem3);
			this.tipBlacklist.SuperTip = superToolTip3;
			this.tipBlacklist.TabIndex = 18;
			this.tipBlacklist.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// btnBlacklist
			// 
			this.btnBlacklist.Enabled = false;
			this.btnBlacklist.Location = new System.Drawing.Point(189, 287);
			this.btnBlacklist.Name = "btnBlacklist";
			this.btnBlacklist.Size = new System.Drawing.Size(75, 23);
			this.btnBlacklist.TabIndex = 20;
			this.btnBlacklist.Text = "Setup";
			this.btnBlacklist.Click += new System.EventHandler(this.btnBlacklist_Click);
			// 
			// chkBlacklist
			// 
			this.chkBlacklist.Location = new System.Drawing.Point(69, 289);
			this.chkBlacklist.Name = "chkBlacklist";
			this.chkBlacklist.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkBlacklist.Properties.Caption = "Use blacklist";
			this.chkBlacklist.Size = new System.Drawing.Size(125, 19);
			this.chkBlacklist.TabIndex = 19;
			this.chkBlacklist.CheckedChanged += new System.EventHandler(this.chkBlacklist_CheckedChanged);
			// 
			// lstDoubleEntryField
			// 
			this.lstDoubleEntryField.Enabled = false;
			this.lstDoubleEntryField.Location = new System.Drawing.Point(189, 159);
			this.lstDoubleEntryField.Name = "lstDoubleEntryField";
			this.lstDoubleEntryField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDoubleEntryField.Properties.DropDownRows = 15;
			this.lstDoubleEntryField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.lstDoubleEntryField.Size = new System.Drawing.Size(156, 20);
			this.lstDoubleEntryField.TabIndex = 11;
			// 
			// chkSticky
			// 
			this.chkSticky.Location = new System.Drawing.Point(69, 185);
			this.chkSticky.Name = "chkSticky";
			this.chkSticky.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkSticky.Properties.Caption = "Sticky";
			this.chkSticky.Size = new System.Drawing.Size(141, 19);
			this.chkSticky.TabIndex = 12;
			// 
			// lstDefaultTool
			// 
			this.lstDefaultTool.EditValue = "Select Text";
			this.lstDefaultTool.Enabled = false;
			this.lstDefaultTool.Location = new System.Drawing.Point(189, 29);
			this.lstDefaultTool.Name = "lstDefaultTool";
			this.lstDefaultTool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDefaultTool.Properties.DropDownRows = 15;
			this.lstDefaultTool.Properties.Items.AddRange(new object[] {
				"Zoom",
				"Select Text"});
			this.lstDefaultTool.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.lstDefaultTool.Size = new System.Drawing.Size(156, 20);
			this.lstDefaultTool.TabIndex = 4;
			// 
			// lblDefaultTool
			// 
			this.lblDefaultTool.Enabled = false;
			this.lblDefaultTool.Location = new System.Drawing.Point(103, 32);
			this.lblDefaultTool.Name = "lblDefaultTool";
			this.lblDefaultTool.Size = new System.Drawing.Size(60, 13);
			this.lblDefaultTool.TabIndex = 3;
			this.lblDefaultTool.Text = "Default tool:";
			// 
			// chkCheckIfNotBlank
			// 
			this.chkCheckIfNotBlank.Location = new System.Drawing.Point(69, 133);
			this.chkCheckIfNotBlank.Name = "chkCheckIfNotBlank";
			this.chkCheckIfNotBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkCheckIfNotBlank.Properties.Caption = "Check if not blank";
			this.chkCheckIfNotBlank.Size = new System.Drawing.Size(141, 19);
			this.chkCheckIfNotBlank.TabIndex = 9;
			// 
			// lstTextType
			// 
			this.lstTextType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstTextType.Location = new System.Drawing.Point(70, 263);
			this.lstTextType.Name = "lstTextType";
			toolTipItem4.Text = "Setup";
			superToolTip4.Items.Add(toolTipItem4);
			this.lstTextType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip4, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstTextType.Properties.DropDownRows = 15;
			this.lstTextType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.lstTextType.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstTextType_Properties_ButtonClick);
			this.lstTextType.Size = new System.Drawing.Size(292, 20);
			this.lstTextType.TabIndex = 17;
			this.lstTextType.SelectedIndexChanged += new System.EventHandler(this.lstTextType_SelectedIndexChanged);
			// 
			// lblTextType
			// 
			this.lblTextType.Location = new System.Drawing.Point(10, 266);
			this.lblTextType.Name = "lblTextType";
			this.lblTextType.Size = new System.Drawing.Size(28, 13);
			this.lblTextType.TabIndex = 16;
			this.lblTextType.Text = "Type:";
			// 
			// chkAlwaysCheck
			// 
			this.chkAlwaysCheck.Location = new System.Drawing.Point(69, 55);
			this.chkAlwaysCheck.Name = "chkAlwaysCheck";
			this.chkAlwaysCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkAlwaysCheck.Properties.Caption = "Always check";
			this.chkAlwaysCheck.Size = new System.Drawing.Size(141, 19);
			this.chkAlwaysCheck.TabIndex = 5;
			this.chkAlwaysCheck.CheckedChanged += new System.EventHandler(this.chkAlwaysCheck_CheckedChanged);
			// 
			// chkUppercase
			// 
			this.chkUppercase.Location = new System.Drawing.Point(69, 211);
			this.chkUppercase.Name = "chkUppercase";
			this.chkUppercase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkUppercase.Properties.Caption = "Uppercase";
			this.chkUppercase.Size = new System.Drawing.Size(141, 19);
			this.chkUppercase.TabIndex = 13;
			// 
			// lblCursor
			// 
			this.lblCursor.Location = new System.Drawing.Point(10, 318);
			this.lblCursor.Name = "lblCursor";
			this.lblCursor.Size = new System.Drawing.Size(36, 13);
			this.lblCursor.TabIndex = 21;
			this.lblCursor.Text = "Cursor:";
			// 
			// chkCheckIfBlank
			// 
			this.chkCheckIfBlank.Location = new System.Drawing.Point(69, 107);
			this.chkCheckIfBlank.Name = "chkCheckIfBlank";
			this.chkCheckIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkCheckIfBlank.Properties.Caption = "Check if blank";
			this.chkCheckIfBlank.Size = new System.Drawing.Size(141, 19);
			this.chkCheckIfBlank.TabIndex = 8;
			// 
			// lstCursor
			// 
			this.lstCursor.EditValue = "Preselect all";
			this.lstCursor.Location = new System.Drawing.Point(70, 315);
			this.lstCursor.Name = "lstCursor";
			this.lstCursor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstCursor.Properties.DropDownRows = 15;
			this.lstCursor.Properties.Items.AddRange(new object[] {
				"Preselect all",
				"In front",
				"At the end"});
			this.lstCursor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.lstCursor.Size = new System.Drawing.Size(113, 20);
			this.lstCursor.TabIndex = 22;
			// 
			// btnExtractText
			// 
			this.btnExtractText.Enabled = false;
			this.btnExtractText.Location = new System.Drawing.Point(189, 1);
			this.btnExtractText.Name = "btnExtractText";
			this.btnExtractText.Size = new System.Drawing.Size(75, 23);
			this.btnExtractText.TabIndex = 1;
			this.btnExtractText.Text = "Setup";
			this.btnExtractText.Click += new System.EventHandler(this.btnExtractText_Click);
			// 
			// btnTestExtractText
			// 
			this.btnTestExtractText.Enabled = false;
			this.btnTestExtractText.Location = new System.Drawing.Point(270, 1);
			this.btnTestExtractText.Name = "btnTestExtractText";
			this.btnTestExtractText.Size = new System.Drawing.Size(75, 23);
			this.btnTestExtractText.TabIndex = 2;
			this.btnTestExtractText.Text = "Test";
			this.btnTestExtractText.Click += new System.EventHandler(this.btnTestExtractText_Click);
			// 
			// chkExtractText
			// 
			this.chkExtractText.Location = new System.Drawing.Point(69, 3);
			this.chkExtractText.Name = "chkExtractText";
			this.chkExtractText.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkExtractText.Properties.Caption = "Select text tool";
			this.chkExtractText.Size = new System.Drawing.Size(125, 19);
			this.chkExtractText.TabIndex = 0;
			this.chkExtractText.CheckedChanged += new System.EventHandler(this.chkExtractText_CheckedChanged);
			// 
			// horizontalLine3
			// 
			this.horizontalLine3.Location = new System.Drawing.Point(0, 336);
			this.horizontalLine3.Name = "horizontalLine3";
			this.horizontalLine3.Size = new System.Drawing.Size(368, 10);
			this.horizontalLine3.TabIndex = 23;
			this.horizontalLine3.TabStop = false;
			// 
			// chkDoubleEntry
			// 
			this.chkDoubleEntry.Location = new System.Drawing.Point(69, 159);
			this.chkDoubleEntry.Name = "chkDoubleEntry";
			this.chkDoubleEntry.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkDoubleEntry.Properties.Caption = "Double entry of:";
			this.chkDoubleEntry.Size = new System.Drawing.Size(114, 19);
			this.chkDoubleEntry.TabIndex = 10;
			this.chkDoubleEntry.CheckedChanged += new System.EventHandler(this.chkDoubleEntry_CheckedChanged);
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
			this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstFile.Location = new System.Drawing.Point(105, 98);
			this.lstFile.Name = "lstFile";
			toolTipItem5.Text = "Select file (Go To Document)";
			superToolTip5.Items.Add(toolTipItem5);
			this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, superToolTip5, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstFile.Properties.DropDownRows = 30;
			this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
			toolTipItem6.Text = "Select file";
			superToolTip6.Items.Add(toolTipItem6);
			this.btnDocumentGoTo.SuperTip = superToolTip6;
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
			// ValidateTextSetupDialog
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
			this.SizeChanged += new System.EventHandler(this.ValidateTextSetupDialog_SizeChanged);
			this.Name = "ValidateTextSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Validate Text - Setup";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValidateTextSetupDialog_FormClosing);
			this.Load += new System.EventHandler(this.ValidateTextSetupDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValidateTextSetupDialog_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ValidateTextSetupDialog_KeyUp);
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
			((System.ComponentModel.ISupportInitialize)(this.chkRequired.Properties)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.lstDuplicateField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDuplicateField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipBlacklist.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBlacklist.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDoubleEntryField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSticky.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDefaultTool.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfNotBlank.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstTextType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAlwaysCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUppercase.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckIfBlank.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCursor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExtractText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoubleEntry.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
			this.lstMruContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
