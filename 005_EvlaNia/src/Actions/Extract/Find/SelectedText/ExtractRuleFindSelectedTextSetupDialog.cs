/*
 * Edits a find-selected-text extraction rule. The dialog loads the rule into its controls, lets
 * the user browse a test folder's documents page by page and pick or draw an image region, then
 * writes the controls back into the rule when OK passes validation. The constructor fills the
 * field lists and calls Display. It then selects the most recent directory, which lists its files,
 * and the file selection opens the document in m_Browser and shows the page taken from the page
 * list. m_PageIndex, m_SelectionCm and m_ImageSizeCm follow the viewer, and ImageSelection
 * combines them with the Down state of the selection-type and alignment buttons. Copy and paste
 * reuse Save and Display through the clipboard, and closing the form unhooks the viewer and closes
 * the browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Dialogs;
using MiroNor;

namespace EvlaNia.Actions.Extract.Find.SelectedText {
	public partial class ExtractRuleFindSelectedTextSetupDialog : XtraForm {

		private readonly AppSettings m_AppSettings;
		/// <summary>
		/// The rule being edited; Save writes into it only after CheckSettings passes on OK, or
		/// into a deep copy when copying to the clipboard.
		/// </summary>
		private readonly ExtractRuleFindSelectedText m_Settings;
		/// <summary>
		/// Working copy of the apply condition; the condition dialog edits this object in place and
		/// Save stores the same reference on the rule.
		/// </summary>
		public ApplyConditionSettings m_ApplyCondition = new ApplyConditionSettings();
		private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
		private readonly DateTime m_SetupStart;
		private readonly string[] m_Passwords;
		private readonly int m_FitTypes;
		private readonly string m_PageSize;
		private readonly int m_JpegQuality;
		private readonly Field[] m_Fields;
		/// <summary>
		/// Per-workflow test-folder state: Directories[0] is the current directory and File the
		/// last opened document, both updated while browsing.
		/// </summary>
		private readonly TestFolderSettings m_TestFolder;
		private readonly string m_Caption;
		private readonly Controls.FileBrowser m_Browser;
		/// <summary>
		/// -1 means no page is shown; SetPage compares against it to skip reloading the same page.
		/// </summary>
		private int m_PageIndex = -1;
		/// <summary>
		/// Last selection rectangle in centimetres reported by the viewer, used by ImageSelection.
		/// </summary>
		private RectangleF m_SelectionCm;
		private SizeF m_ImageSizeCm;
		/// <summary>
		/// Index lstField had before its latest change, so lstSourceField keeps following lstField
		/// while the two match.
		/// </summary>
		private int m_LastSelectedIndex = -1;

		public ExtractRuleFindSelectedTextSetupDialog(AppSettings appSettings, ExtractRuleFindSelectedText settings, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Guid workflowId, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, bool extract, int pageIndex) {
			InitializeComponent();
			Opacity = 0;
			m_Caption = ruleNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings; m_Settings = settings; m_ServerInfo = serverInfo; m_SetupStart = DateTime.Now; m_Passwords = passwords; m_FitTypes = fitTypes; m_PageSize = pageSize; m_JpegQuality = jpegQuality; m_Fields = fields;
			m_Browser = new Controls.FileBrowser(m_AppSettings.ModuleLabel);
			m_TestFolder = appSettings.TestFolder(workflowId);
			// Without extraction the page-list panel is hidden and disabled, and the panel below
			// moves up into its place.
			if (!extract) {
				panelPages.Enabled = panelPages.Visible = false;
				panelSeparate.Location = panelPages.Location;
			}
			KeyPreview = true;
			Mru.Initialize(btnDirectory, m_TestFolder.Directories);
			imgPage.ToolType = EvlaNia.Controls.ToolType.SelectSetup;
			imgPage.RectangleChanged += imgPage_RectangleChanged;
			// Both field combos hold Field objects, while the pages combo holds only their labels,
			// which ToTag wraps into a field placeholder.
			lstField.Properties.Items.AddRange(fields); lstSourceField.Properties.Items.AddRange(fields);
			var lst = fields.Select(field => field.FieldLabel).ToArray();
			foreach (var lookup in new[] { lstPages })
				lookup.Properties.Items.AddRange(lst);
			// Display runs before a directory is selected, so the selection type and rectangle are
			// already set when the first page renders with ImageSelection.
			Display(m_Settings);
			SelectDirectory(m_TestFolder.Directories[0]);
			// A page index supplied by the caller overrides the page chosen from the page list.
			if (-1 != pageIndex)
				SetPage(pageIndex);
		}

		private void ExtractRuleFindSelectedTextSetupDialog_Load(object sender, EventArgs e) {
			grpViewer.Size = new Size(splitSettings.Panel1.Width, grpViewer.Height);
			var reg = m_AppSettings.WindowSettings("SharedValidateSetup");
			// Splitter positions are read first and reapplied after AllowResize, so the stored
			// values win over any layout change the resize causes.
			var resultPosition = reg.ReadInt32("SplitterResult", splitResult.SplitterPosition);
			var settingsPosition = reg.ReadInt32("SplitterSettings", splitSettings.SplitterPosition);
			this.AllowResize(m_AppSettings.WindowSettings("SharedValidateSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, false);
			splitResult.SplitterPosition = resultPosition;
			splitSettings.SplitterPosition = settingsPosition;
		}

		private void lstField_SelectedIndexChanged(object sender, EventArgs e) {
			// When the source field still equals the previous target, it follows the new one:
			// target and source both at 2, user picks 5, source becomes 5. Initially both are -1,
			// so the first field choice is copied as well.
			if (m_LastSelectedIndex == lstSourceField.SelectedIndex) {
				lstSourceField.SelectedIndex = -1;
				lstSourceField.SelectedIndex = lstField.SelectedIndex;
			}
			m_LastSelectedIndex = lstField.SelectedIndex;
			SetOverwrite();
		}

		private void lstSourceField_SelectedIndexChanged(object sender, EventArgs e) {
			SetOverwrite();
		}

		private void SetOverwrite() {
			// Overwrite is only offered when the field written differs from the field read; equal
			// indexes, including both -1, disable it.
			chkOverwrite.Enabled = !(lstField.SelectedIndex == lstSourceField.SelectedIndex);
		}

		private void ExtractRuleFindSelectedTextSetupDialog_FormClosing(object sender, FormClosingEventArgs e) {
			imgPage.RectangleChanged -= imgPage_RectangleChanged;
			imgPage.Clear();
			m_Browser.Close();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (Keys.Escape == keyData) {        // without this, escape key does not reach graphics area
				// A first Escape releases an active mouse capture in the viewer, a second closes
				// the dialog; returning true marks the key as handled.
				if (imgPage.Capture)
					imgPage.Capture = false;
				else
					Close();
				return true;
			} else
				return base.ProcessCmdKey(ref msg, keyData);
		}

		private void ExtractRuleFindSelectedTextSetupDialog_KeyDown(object sender, KeyEventArgs e) {
			// Forwards modifier key state to the viewer; KeyPreview, set in the constructor, lets
			// the form see these keys before the focused control.
			if (Keys.ControlKey == e.KeyCode)
				imgPage.CtrlDown();
			else if (Keys.ShiftKey == e.KeyCode)
				imgPage.ShiftDown();
		}

		private void ExtractRuleFindSelectedTextSetupDialog_KeyUp(object sender, KeyEventArgs e) {
			if (Keys.ControlKey == e.KeyCode)
				imgPage.CtrlUp();
			else if (Keys.ShiftKey == e.KeyCode)
				imgPage.ShiftUp();
		}

		private void imgPage_RectangleChanged(object sender, EventArgs e) {
			if (imgPage.Enabled) {
				// If the viewer has switched itself to lasso while another type's button is down,
				// clicking the lasso button brings the buttons, tool and alignment state back in
				// line.
				if (SelectionType != imgPage.SelectionTyp && EvlaNia.Controls.SelectionType.Lasso == imgPage.SelectionTyp)
					btnSelectionTypeLasso.PerformClick();
				m_SelectionCm = imgPage.SelectionCm;
			}
		}

		private void btnDirectory_Click(object sender, EventArgs e) {
			SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0]));
		}

		private void SelectDirectory(string directory) {
			// A null or empty directory leaves the caption, file list and viewer unchanged.
			if (string.IsNullOrEmpty(directory)) return;
			// Mru.Refresh returns the updated directory list, which is stored back so
			// Directories[0] becomes this directory; Update repaints the caption before the slower
			// file listing.
			Text = string.Format((string.IsNullOrEmpty(directory)) ? "{0}" : "{0} - {1}", m_Caption, directory); m_TestFolder.Directories = Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory); Update();
			lstFile.Properties.Items.Clear();
			var reset = true;
			if (System.IO.Directory.Exists(directory)) {
				// The last argument is the directory length plus one for the separator that
				// follows it.
				Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);
				if (0 < lstFile.Properties.Items.Count) {
					Dialogs.NumberedFileName found = null;
					var first = -1;
					var selected = m_TestFolder.File;
					reset = false;
					// Clearing the selection first means the assignment below is always a change,
					// so the chosen file gets loaded.
					lstFile.SelectedIndex = -1;
					// Restores the remembered file by a case-insensitive full-path match;
					// otherwise picks the first entry without a backslash in its name, falling
					// back to index 0. Example: entries "sub\a.pdf" and "b.pdf" with no match
					// select index 1.
					for (var i = 0; i < lstFile.Properties.Items.Count; i++) {
						var file = (NumberedFileName)lstFile.Properties.Items[i];
						if (0 == string.Compare(file.FullFileName, selected, StringComparison.CurrentCultureIgnoreCase)) { found = file; break; }
						if (-1 == file.FileName.IndexOf('\\') && -1 == first) first = i;
					}
					if (null == found)
						lstFile.SelectedIndex = (0 <= first) ? first : 0;
					else
						lstFile.SelectedItem = found;
				}
			}
			// With a missing directory or no files, the remembered file, navigation buttons, page
			// view and open document are all cleared.
			if (reset) {
				m_TestFolder.File = string.Empty;
				lstFile.SelectedIndex = -1;
				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
				grpDocument.Text = "Document";
				ClearPage();
				m_Browser.Close();
			}
		}
		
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

		private void SetDocument(int documentIndex) {
			// Out-of-range indexes are ignored, so Previous on the first file does nothing; a
			// valid index triggers lstFile_SelectedIndexChanged, which loads the file.
			if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count) lstFile.SelectedIndex = documentIndex;
		}

		private void ClearPage() {
			m_PageIndex = -1;
			btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
			grpPage.Text = "Page";
			imgPage.ClearPage();
		}

		private void SetPage(int pageIndex, bool force = false) {
			// Skips work when the page is unchanged, unless force asks for a re-render, as paste
			// does after changing the selection.
			if (m_PageIndex != pageIndex || force) {
				if (0 == m_Browser.PageCount) {
					ClearPage();
					return;
				}
				// Clamps into the document: with 5 pages, 7 becomes 4 and -1 becomes 0. The check
				// is repeated because clamping can land on the current page.
				pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
				if (m_PageIndex != pageIndex || force) {
					m_PageIndex = pageIndex;
					btnPageFirst.Enabled = btnPagePrevious.Enabled = (0 < m_PageIndex);
					btnPageNext.Enabled = btnPageLast.Enabled = (m_PageIndex + 1 < m_Browser.PageCount);
					btnPageGoTo.Enabled = (1 < m_Browser.PageCount);
					grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
					grpPage.Update();
					// The page is rendered with the current ImageSelection so the saved region
					// shows on it.
					imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);
					// The rendered image size is kept for the next ImageSelection snapshot.
					m_ImageSizeCm = imgPage.ImageSizeCm;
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
			using (var dlg = new PageGoToDialog(m_AppSettings, m_Browser.PageCount)) {
				// The dialog uses 1-based page numbers and m_PageIndex is 0-based.
				dlg.PageNumber = m_PageIndex + 1;
				if (DialogResult.OK == dlg.ShowDialog())
					SetPage(dlg.PageNumber - 1);
			}
		}

		private void btnSelectionTypeLasso_ItemClick(object sender, ItemClickEventArgs e) {
			SetSelectionType(e.Item as BarButtonItem);
			// Lasso uses the drawing tool; the other selection types switch the viewer to zoom.
			if (btnSelectionTypeLasso.Down)
				imgPage.ToolType = EvlaNia.Controls.ToolType.SelectSetup;
		}

		private void btnSelectionTypePage_ItemClick(object sender, ItemClickEventArgs e) {
			SetSelectionType(e.Item as BarButtonItem);
			if (btnSelectionTypePage.Down)
				imgPage.ToolType = EvlaNia.Controls.ToolType.Zoom;
		}

		private void btnSelectionTypeTop_ItemCLick(object sender, ItemClickEventArgs e) {
			SetSelectionType(e.Item as BarButtonItem);
			if (btnSelectionTypeTop.Down)
				imgPage.ToolType = EvlaNia.Controls.ToolType.Zoom;
		}

		private void btnSelectionTypeBottom_ItemClick(object sender, ItemClickEventArgs e) {
			SetSelectionType(e.Item as BarButtonItem);
			if (btnSelectionTypeBottom.Down)
				imgPage.ToolType = EvlaNia.Controls.ToolType.Zoom;
		}

		private void SetSelectionType(BarButtonItem option) {
			btnSelectionType.Image = option.LargeGlyph;
			btnSelectionType.Text = option.Caption;
			// Corner alignment only applies to a lasso selection.
			btnLassoAlignment.Enabled = (option == btnSelectionTypeLasso);
			// Makes the four menu items behave as one radio group.
			foreach (var item in new[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
				item.Down = (option == item);
			// The designer tags "0" to "3" are cast straight to SelectionType, so they must keep
			// matching that enum's values.
			imgPage.SelectionTyp = (Controls.SelectionType)Convert.ToInt32(option.Tag);
		}

		private Controls.SelectionType SelectionType {
			// Derived from the buttons' Down state; lasso is the fallback when no other type is
			// down.
			get {
				if (btnSelectionTypePage.Down)
					return EvlaNia.Controls.SelectionType.Page;
				if (btnSelectionTypeTop.Down)
					return EvlaNia.Controls.SelectionType.Top;
				if (btnSelectionTypeBottom.Down)
					return EvlaNia.Controls.SelectionType.Bottom;
				return EvlaNia.Controls.SelectionType.Lasso;
			}
		}

		private Controls.ImageSelection ImageSelection {
			get {
				// Builds a fresh snapshot on each read from the current type, rectangle, alignment
				// and image size.
				return new Controls.ImageSelection(false, SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm);
			}
		}
		
		private void btnLassoTopLeft_ItemClick(object sender, ItemClickEventArgs e) {
			SetAlignment(e.Item as BarButtonItem);
		}

		private void btnLassoTopRight_ItemClick(object sender, ItemClickEventArgs e) {
			SetAlignment(e.Item as BarButtonItem);
		}

		private void btnLassoBottomLeft_ItemClick(object sender, ItemClickEventArgs e) {
			SetAlignment(e.Item as BarButtonItem);
		}

		private void btnLassoBottomRight_ItemClick(object sender, ItemClickEventArgs e) {
			SetAlignment(e.Item as BarButtonItem);
		}

		private void SetAlignment(BarButtonItem option) {
			btnLassoAlignment.Image = option.LargeGlyph;
			// The line break puts the corner name on a second line under "Align".
			btnLassoAlignment.Text = "Align\r\n" + option.Caption;
			foreach (var item in new[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
				item.Down = (option == item);
		}

		private ContentAlignment Alignment {
			// TopLeft is the fallback when no other corner is down.
			get {
				if (btnLassoTopRight.Down)
					return ContentAlignment.TopRight;
				if (btnLassoBottomLeft.Down)
					return ContentAlignment.BottomLeft;
				if (btnLassoBottomRight.Down)
					return ContentAlignment.BottomRight;
				return ContentAlignment.TopLeft;
			}
		}

		private void lstFile_SelectedIndexChanged(object sender, EventArgs e) {
			lstFile.Update();
			// A cleared selection (index -1) has no item and changes nothing.
			if (null == lstFile.SelectedItem) return;
			var fileName = (lstFile.SelectedItem as NumberedFileName).FullFileName;
			grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
			// The document is reopened only when the name differs, case-insensitively, from the
			// file the browser already holds.
			if (0 != string.Compare(fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase)) {
				m_TestFolder.File = fileName;
				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = (0 < lstFile.SelectedIndex);
				btnDocumentNext.Enabled = btnDocumentLast.Enabled = (lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1);
				btnDocumentGoTo.Enabled = (1 < lstFile.Properties.Items.Count);
				try {
					// Open errors are reported, but the page reset below still runs; a wrong PDF
					// password gets a hint on where to enter it.
					m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
				} catch (Exception ex1) {
					var message = ex1.Message;
					if (ex1 is PdfLib.Exceptions.InvalidPasswordException)
						message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
					XtraMessageBox.Show(this, message, Text);
				}
				// Resetting the index first makes SetRulePage load a page even if the number
				// matches the previous document's.
				m_PageIndex = -1; SetRulePage();
			}
		}

		private void btnOK_Click(object sender, EventArgs e) {
			// None keeps the dialog open if validation or saving throws; only a full success sets
			// OK.
			DialogResult = DialogResult.None;
			try {
				CheckSettings();
				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex1) {
				XtraMessageBox.Show(this, ex1.Message, Text);
			}
		}

		private void CheckSettings() {
			if (-1 == lstField.SelectedIndex) { lstField.Focus(); throw new Exception("Please select the field to be set."); }
			var pages = lstPages.Text.Trim();
			// Text in field-placeholder form is stored as is; other text is validated as a number
			// list, with focus moved there first so an error leaves the cursor on it.
			if (!pages.StartsWith("{ Field,")) {
				lstPages.Focus();
				NumberList.Validate(pages);
			}
			// Only a lasso selection needs a drawn rectangle; page and half-page types cover fixed
			// areas.
			if (EvlaNia.Controls.SelectionType.Lasso == SelectionType && !imgPage.IsRectangleValid()) {
				imgPage.Focus();
				throw new Exception("Please draw a rectangle around the image part to be processed.");
			}
		}

		private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			// Button index 1 is the ellipsis button added in the designer after the combo arrow.
			if (1 == e.Button.Index) GotoDocument();
		}

		private void GotoDocument() {
			if (0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex) {
				using (var dlg = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], (lstFile.SelectedItem as NumberedFileName).FileName)) {
					if (DialogResult.OK == dlg.ShowDialog()) {
						foreach (NumberedFileName file in lstFile.Properties.Items) {
							// The dialog returns a name relative to the current directory; it is
							// joined to that directory and matched case-insensitively, and no
							// match leaves the selection unchanged.
							if (0 == string.Compare(System.IO.Path.Combine(m_TestFolder.Directories[0], dlg.FileName), file.FullFileName, StringComparison.CurrentCultureIgnoreCase)) {
								lstFile.SelectedItem = file;
								break;
							}
						}
					}
				}
			}
		}		

		private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e) {
			// Paste is enabled only when the clipboard holds a rule of this type.
			mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ExtractRuleFindSelectedText>());
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e) {
			// Saves into a deep copy so the clipboard gets the current controls without changing
			// the edited rule before OK.
			var toClipboard = m_Settings.DeepCopy();
			try {
				Save(toClipboard);
				ClipBoard.ToClipboard(toClipboard);
			} catch {
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e) {
			ExtractRuleFindSelectedText fromClipboard = ClipBoard.FromClipboard<ExtractRuleFindSelectedText>();
			if (null != fromClipboard) {
				Display(fromClipboard);
				// Forces a re-render of the same page so the pasted selection is drawn.
				SetPage(m_PageIndex, true);
			}
		}

		private void Display(ExtractRuleFindSelectedText settings) {
			txtDescription.Text = settings.Description;
			lstField.SelectTypeId(settings.FieldId);
			lstSourceField.SelectTypeId(settings.SourceFieldId);
			if (null != settings.ImageSelection) {
				// Buttons are set through PerformClick so their handlers update the button
				// captions, the viewer tool and the selection type.
				switch (settings.ImageSelection.SelectionType) {
					case EvlaNia.Controls.SelectionType.Page:
						btnSelectionTypePage.PerformClick();
						break;
					case EvlaNia.Controls.SelectionType.Top:
						btnSelectionTypeTop.PerformClick();
						break;
					case EvlaNia.Controls.SelectionType.Bottom:
						btnSelectionTypeBottom.PerformClick();
						break;
					default:
						btnSelectionTypeLasso.PerformClick();
						break;
				}
				switch (settings.ImageSelection.Alignment) {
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
				// Deep copies keep later edits from changing the source rule, which may be a
				// clipboard object.
				m_SelectionCm = settings.ImageSelection.SelectionCm.DeepCopy();
				m_ImageSizeCm = settings.ImageSelection.ImageSizeCm.DeepCopy();
				m_ApplyCondition = settings.ApplyCondition.DeepCopy();
				// This and the other combo indexes are cast to and from enums, so item order must
				// match enum order.
				lstCondition.SelectedIndex = (int)m_ApplyCondition.Condition;
				lstPages.Text = Field.TagToLabel(m_Fields, settings.PageList.Trim());
				lstReadTextType.SelectedIndex = (int)settings.ReadTextType;
				txtConfidence.Value = settings.ConfidenceLevel;
				lstFontSize.SelectedIndex = settings.FontSize ? 1 : 0;
				txtFontSizeLow.Value = settings.FontSizeMinimum;
				txtFontSizeHigh.Value = settings.FontSizeMaximum;
				lstBetweenKeep.SelectedIndex = (int)settings.FontMatching;
				chkOverwrite.Checked = settings.Overwrite;
				chkClearIfBlank.Checked = settings.ClearIfBlank;
			}
		}

		private void Save(ExtractRuleFindSelectedText settings) {
			settings.Description = txtDescription.Text.Trim();
			// An unselected field is stored as Guid.Empty.
			settings.FieldId = (lstField.SelectedItem as Field)?.Id ?? Guid.Empty;
			settings.SourceFieldId = (lstSourceField.SelectedItem as Field)?.Id ?? Guid.Empty;
			settings.ImageSelection = ImageSelection;
			settings.ApplyCondition = m_ApplyCondition;
			// The condition index is written after the assignment, into the same object the rule
			// now references.
			m_ApplyCondition.Condition = (ApplyConditionSettings.ApplyCondition)lstCondition.SelectedIndex;
			// Field labels go back to tags and the list is normalised, the reverse of the
			// TagToLabel step in Display.
			settings.PageList = NumberList.Normalize(Field.LabelToTag(m_Fields, lstPages.Text.Trim()));
			settings.ReadTextType = (ExtractRuleFindSelectedText.TextType)lstReadTextType.SelectedIndex;
			settings.ConfidenceLevel = (int)txtConfidence.Value;
			settings.FontSize = (0 != lstFontSize.SelectedIndex);
			settings.FontSizeMinimum = (int)txtFontSizeLow.Value;
			settings.FontSizeMaximum = (int)txtFontSizeHigh.Value;
			settings.FontMatching = (ExtractRuleFindSelectedText.Matching)lstBetweenKeep.SelectedIndex;
			settings.Overwrite = chkOverwrite.Checked;
			settings.ClearIfBlank = chkClearIfBlank.Checked;
		}

		private void lstMru_MouseClick(object sender, MouseEventArgs e) {
			// MRU entries hold the path after a tab; a non-string item gives null, which
			// SelectDirectory ignores.
			lstMruContainer.HidePopup(); Update(); SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
		}

		private void txtPages_EditValueChanged(object sender, EventArgs e) {
			timerPageChanged.Stop();
			if (panelPages.Visible)
				timerPageChanged.Start();
		}

		private void timerPageChanged_Tick(object sender, EventArgs e) {
			// Stopping on the first tick makes the timer a one-shot delay of the designer's 500 ms
			// interval.
			timerPageChanged.Stop();
			SetRulePage();
		}

		private void SetRulePage() {
			try {
				// Text starting with "{" is a field placeholder with no page number in setup, so
				// the current page stays; otherwise the first entry of the evaluated list is
				// shown, and any failure falls back to the first page.
				if (!lstPages.Text.Trim().StartsWith("{"))
					SetPage(NumberList.Evaluate(NumberList.Normalize(lstPages.Text), m_Browser.PageCount)[0]);
			} catch {
				SetPage(0);
			}
		}

		private void lstFontSize_SelectedIndexChanged(object sender, EventArgs e) {
			// The range, keep and unit controls are only enabled for "Between" at index 1.
			foreach (var control in new Control[] { txtFontSizeLow, lblFontSizeLowUnit, lblFontSizeHigh, txtFontSizeHigh, lblFontSizeHighUnit, lblBetweenKeep, tipBetweenKeep, lstBetweenKeep })
				control.Enabled = (1 == lstFontSize.SelectedIndex);
		}
		
		private void lstCondition_SelectedIndexChanged(object sender, EventArgs e) {
			// "Always" at index 0 takes no value, so the ellipsis button is disabled for it.
			lstCondition.Properties.Buttons[1].Enabled = (lstCondition.SelectedIndex != 0);
		}

		private void lstCondition_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			// Substring strips "If field value " to leave the operator text, for example "is equal
			// to"; the button is disabled for "Always", which has no such prefix.
			if (1 == e.Button.Index)
				using (var dlg = new ApplyConditionSetupDialog(m_AppSettings, m_ApplyCondition, lstCondition.Text.Substring("If field value ".Length), m_ServerInfo, m_SetupStart, m_Fields))
					dlg.ShowDialog();
		}

		private void btnHelp_Click(object sender, EventArgs e) {
			Process.Start("https://www.vendor.example/metaserver/help/extract/120-320");
		}

		private void lstPages_SelectedIndexChanged(object sender, EventArgs e) {
			ToTag(sender);
		}

		private static void ToTag(object sender) {
			// converts User selection into template syntax if it is used
			var tag = "{ Field, " + ((ComboBoxEdit)sender).SelectedItem + " }";
			// For example, choosing the label "Invoice" sets the text to "{ Field, Invoice }";
			// text already in that form is not wrapped twice.
			if (!tag.StartsWith("{ Field, { Field, "))
				((ComboBoxEdit)sender).Text = tag;
		}

		private void ExtractRuleFindSelectedTextSetupDialog_SizeChanged(object sender, EventArgs e) {
			// Both group boxes fill the split panel height below the viewer's top offset.
			grpViewer.Height = grpSettings.Height = splitSettings.Height - grpViewer.Top;
			grpViewer.Width = splitSettings.Panel1.Width;
			// The viewer is inset inside its group, one pixel at the left and two pixels in total
			// across the width and at the bottom.
			imgPage.Height = grpViewer.Height - imgPage.Top - 2;
			imgPage.Left = 1;
			imgPage.Width = grpViewer.Width - 2;
			xtraScrollableControl1.Height = grpSettings.Height - xtraScrollableControl1.Top - 1;
		}
	}
}
