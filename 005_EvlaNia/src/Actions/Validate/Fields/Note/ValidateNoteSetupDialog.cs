/*
 * Edits one ValidateNote rule in a modal dialog and previews it on sample documents. The
 * constructor fills the field, double-entry and text-type lists, then Display copies the rule into
 * the controls; btnOK_Click runs CheckSettings and then Save writes the controls back into the
 * same settings object. Choosing a test folder lists its files in lstFile, and selecting a file
 * opens it in m_Browser. SetRulePage then turns the rule's page number into a page index for
 * SetPage, which renders that page in imgPage. The drawn zone lives in m_SelectionCm and
 * m_ImageSizeCm, and the ImageSelection property combines it with the Down state of the
 * selection-type and alignment buttons. Clipboard items copy the whole rule or only the zone and
 * can paste either one back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiroNor;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.OcrLib;
using EvlaNia.TextType;
using EvlaNia.PdfLib.Exceptions;

namespace EvlaNia.Actions.Validate.Fields.Note {
   public partial class ValidateNoteSetupDialog : XtraForm {
      #region Declarations

      readonly RaltaVik.AppSettings m_AppSettings;
      readonly ValidateNote m_Settings;
      readonly ServerInfo m_ServerInfo;
      readonly TestFolderSettings m_TestFolder;
      /// <summary>
      /// These are forwarded unchanged to m_Browser.OpenFile each time a new test document is
      /// opened.
      /// </summary>
      readonly string[] m_Passwords;
      readonly int m_FitTypes;
      readonly string m_PageSize;
      readonly int m_JpegQuality;
      readonly Field[] m_Fields;
      readonly string m_Caption;
      readonly FileBrowser m_Browser;
      /// <summary>
      /// Zone rectangle in centimetres. It is set by Display and by imgPage_RectangleChanged, and
      /// read by the ImageSelection property.
      /// </summary>
      RectangleF m_SelectionCm;
      /// <summary>
      /// Size of the displayed page in centimetres. SetPage refreshes it after each render so the
      /// saved zone stays relative to the page it was drawn on.
      /// </summary>
      SizeF m_ImageSizeCm;
      /// <summary>
      /// Working copy of the per-text-type setup data, keyed by type id. The text-type setup button
      /// edits it in place, and it only reaches the rule when Save assigns it.
      /// </summary>
      IDictionary<Guid, byte[]> m_TextTypesSettings;
      /// <summary>
      /// Zero-based index of the page shown in imgPage; -1 means no page. SetPage compares against
      /// it to skip redundant renders.
      /// </summary>
      int m_PageIndex = -1;
      /// <summary>
      /// Edited in place by ExtractTextSetupDialog and handed to the rule by reference in Save.
      /// </summary>
      ExtractTextSettings m_ExtractTextSettings = new ExtractTextSettings();

      #endregion

      #region Display/Save

      void Display(ValidateNote settings) {
         txtDescription.Text = settings.Description;
         // Reads FieldIds[0], so the rule must carry at least one field id.
         lstField.SelectTypeId(settings.FieldIds[0]);
         // A deep copy, so text-type setups changed in this dialog do not touch the caller's rule
         // until OK runs Save. A null dictionary becomes an empty one.
         m_TextTypesSettings = settings.TextTypesSettings?.DeepCopy() ?? new Dictionary<Guid, byte[]>();
         // All remaining controls are filled only when the rule has an image selection; otherwise
         // they keep their designer defaults.
         if (null != settings.ImageSelection) {
            Display(settings.ImageSelection);
            m_SelectionCm = settings.ImageSelection.SelectionCm.DeepCopy();
            m_ImageSizeCm = settings.ImageSelection.ImageSizeCm.DeepCopy();
            txtLabel.Text = settings.FieldLabel;
            // The cast relies on the list order (Input, Input manual navigation, Read only)
            // matching the FieldView values. Save casts back the same way.
            lstView.SelectedIndex = (int)settings.View;
            txtPage.Value = settings.PageNumber;
            // List order is Whole page, Page width, Page height, 100%, Font size, Zone. Index 4
            // (Font size) is the one lstZoom_SelectedIndexChanged tests for.
            lstZoom.SelectedIndex = (int)settings.ZoomType;
            txtFontSize.Value = settings.FontSize;
            chkExtractText.Checked = settings.AllowExtractText;
            // DefaultTool is stored inverted relative to the list ("Zoom" = 0, "Select Text" = 1).
            // DefaultTool 0 selects index 1, "Select Text", and DefaultTool 1 selects "Zoom". Save
            // applies the same 1 - x mapping back.
            lstDefaultTool.SelectedIndex = 1 - settings.DefaultTool;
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
            chkUppercase.Checked = settings.Uppercase;
            txtHeight.Value = settings.LineCount;
            lstTextType.SelectTypeId(settings.TextTypeId);
            lstCursor.SelectedIndex = (int)settings.CursorInfo;
         }
      }

      /// <summary>
      /// Uses PerformClick rather than setting Down directly, so the ItemClick handlers run. That
      /// way the button captions, images, imgPage tool and imgPage.SelectionTyp update exactly as
      /// for a user click. Values not matched fall back to Lasso and TopLeft.
      /// </summary>
      void Display(ImageSelection imageSelection) {
         btnSelectionTypeAuto.Checked = imageSelection.SelectionTypeAuto;
         switch (imageSelection.SelectionType) {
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
         switch (imageSelection.Alignment) {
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

      void Save(ValidateNote settings) {
         settings.Description = txtDescription.Text.Trim();
         // If no field is selected, the rule gets an empty name and Guid.Empty. CheckSettings
         // normally rejects that case before Save is reached from OK.
         settings.Name = ((Field)lstField.SelectedItem)?.FieldLabel ?? string.Empty;
         settings.FieldIds = new Guid[] { ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty };
         // The property builds a new ImageSelection from the current buttons and zone fields.
         settings.ImageSelection = ImageSelection;
         settings.FieldLabel = txtLabel.Text.Trim();
         settings.View = (FieldView)lstView.SelectedIndex;
         settings.PageNumber = (int)txtPage.Value;
         settings.ZoomType = (ScaleMode)lstZoom.SelectedIndex;
         settings.FontSize = (int)txtFontSize.Value;
         settings.AllowExtractText = chkExtractText.Checked;
         settings.DefaultTool = 1 - lstDefaultTool.SelectedIndex;
         // The working objects are assigned as they are, not copied. Later edits in this dialog
         // therefore show through in the rule.
         settings.ExtractTextSettings = m_ExtractTextSettings;
         settings.AlwaysCheck = chkAlwaysCheck.Checked;
         settings.DoubleEntry = chkDoubleEntry.Checked;
         settings.DoubleEntryFieldId = ((Field)lstDoubleEntryField.SelectedItem)?.Id ?? Guid.Empty;
         settings.Sticky = chkSticky.Checked;
         settings.Required = chkRequired.Checked;
         settings.CheckIfConfidence = chkCheckIfConfidence.Checked;
         settings.Confidence = (int)txtIfConfidence.Value;
         settings.CheckIfBlank = chkCheckIfBlank.Checked;
         settings.CheckIfNotBlank = chkCheckIfNotBlank.Checked;
         settings.Uppercase = chkUppercase.Checked;
         settings.LineCount = (int)txtHeight.Value;
         settings.TextTypesSettings = m_TextTypesSettings;
         settings.TextTypeId = ((ITextType)lstTextType.SelectedItem)?.TypeId ?? Guid.Empty;
         settings.CursorInfo = (FieldCursorInfo)lstCursor.SelectedIndex;
      }

      /// <summary>
      /// Checks the buttons in order Page, Top, Bottom. Lasso is the fallback when none of those is
      /// down, which also covers the Lasso button itself, because SetSelectionType keeps exactly
      /// one of the four down.
      /// </summary>
      SelectionType SelectionType {
         get {
            if (btnSelectionTypePage.Down)
               return SelectionType.Page;
            if (btnSelectionTypeTop.Down)
               return SelectionType.Top;
            if (btnSelectionTypeBottom.Down)
               return SelectionType.Bottom;
            return SelectionType.Lasso;
         }
      }

      /// <summary>
      /// Same scheme as SelectionType: TopLeft is returned whenever none of the other three
      /// alignment buttons is down.
      /// </summary>
      ContentAlignment Alignment {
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

      ImageSelection ImageSelection {
         // A fresh instance is built on every read, so callers get a snapshot of the current
         // state.
         get { return new ImageSelection(btnSelectionTypeAuto.Checked, SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm); }
      }

      #endregion

      #region Initialization

      public ValidateNoteSetupDialog(
                                     RaltaVik.AppSettings appSettings,
                                     ValidateNote settings,
                                     string ruleNumber,
                                     ServerInfo serverInfo,
                                     TestFolderSettings testFolder,
                                     string[] passwords,
                                     int fitTypes,
                                     string pageSize,
                                     int jpegQuality,
                                     Field[] fields,
                                     Field[] freeFields) {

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

         // The browser is created once per dialog and closed in FormClosing or when a folder
         // yields no documents.
         m_Browser = new FileBrowser (m_AppSettings.ModuleLabel);

         // Adds right anchoring at run time so these controls stretch with the settings pane.
         foreach (var control in new Control[] { lstField, txtLabel, lstView, panelSettings, horizontalLine3 })
            control.Anchor |= AnchorStyles.Right;

         // Kept as the fixed prefix for the window title, which SelectDirectory extends with the
         // current folder.
         m_Caption = ruleNumber + " " + settings.Label + " - Setup";
         // Lets the form's KeyDown and KeyUp see Ctrl and Shift before the focused control does,
         // so imgPage can react to modifiers whatever has focus.
         KeyPreview = true;

         Mru.Initialize(btnDirectory, m_TestFolder.Directories);

         imgPage.ToolType = ToolType.SelectSetup;
         // Keeps m_SelectionCm in step with what the user draws. FormClosing removes this handler
         // again.
         imgPage.RectangleChanged += imgPage_RectangleChanged;

         lstField.Properties.Items.AddRange(freeFields);
         // An empty Field goes first so the double-entry list can show a blank choice.
         lstDoubleEntryField.Properties.Items.Add(new Field());

         // Only fields that are not in freeFields are offered as double-entry sources.
         foreach (Field field in fields)
            if (!freeFields.Contains(field))
               lstDoubleEntryField.Properties.Items.Add(field);

         lstTextType.Properties.Items.AddRange(TextTypes.ForValidate());

         // Must run before SelectDirectory, so the rule's page number, zone and zoom are in place
         // when the first document opens and SetRulePage renders it.
         Display(m_Settings);

         // Requires at least one remembered directory; index 0 is used as the current test folder
         // throughout.
         SelectDirectory(m_TestFolder.Directories[0]);
      }

      void ValidateNoteSetupDialog_Load(object sender, EventArgs e) {
         this.AllowResize(m_AppSettings.WindowSettings("SharedValidateSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);

         // The splitter position shared by validate setup dialogs is restored from settings. The
         // designer position is used when nothing is stored yet.
         var splitterPosition = m_AppSettings.WindowSettings("SharedValidateSetup").ReadInt32("SplitterSettings", splitSettings.SplitterPosition);
         splitSettings.SplitterPosition = splitterPosition;
      }

      /// <summary>
      /// Detaches the rectangle handler before clearing imgPage, so clearing does not write back
      /// into m_SelectionCm. The browser is also closed.
      /// </summary>
      void ValidateNoteSetupDialog_FormClosing(object sender, FormClosingEventArgs e) {
         imgPage.RectangleChanged -= imgPage_RectangleChanged;
         imgPage.Clear();
         m_Browser.Close();
      }

      protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
         // Escape first cancels a mouse capture in imgPage, such as a drag in progress, and only
         // closes the dialog when nothing is captured. Returning true stops the key from going
         // further.
         if (keyData == Keys.Escape) {
            if (imgPage.Capture)
               imgPage.Capture = false;
            else
               Close();
            return true;
         }
         return base.ProcessCmdKey(ref msg, keyData);
      }

      void ValidateNoteSetupDialog_KeyDown(object sender, KeyEventArgs e) {
         if (Keys.ControlKey == e.KeyCode)
            imgPage.CtrlDown();
         else if (Keys.ShiftKey == e.KeyCode)
            imgPage.ShiftDown();
      }

      void ValidateNoteSetupDialog_KeyUp(object sender, KeyEventArgs e) {
         if (Keys.ControlKey == e.KeyCode)
            imgPage.CtrlUp();
         else if (Keys.ShiftKey == e.KeyCode)
            imgPage.ShiftUp();
      }

      /// <summary>
      /// Ignored while imgPage is disabled. If the editor reports a lasso while another selection
      /// type is chosen, the buttons are switched to Lasso so the two agree, and then the rectangle
      /// is stored.
      /// </summary>
      void imgPage_RectangleChanged(object sender, System.EventArgs e) {
         if (imgPage.Enabled) {
            if (SelectionType != imgPage.SelectionTyp && imgPage.SelectionTyp == SelectionType.Lasso)
               btnSelectionTypeLasso.PerformClick();
            m_SelectionCm = imgPage.SelectionCm;
         }
      }

      #endregion
      #region Directory/Document/Page

      #region Directory/Document

      void btnDirectory_Click(object sender, EventArgs e) {
         // The directory picker starts in the current test folder; SelectDirectory ignores a null
         // or empty result.
         SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0], ""));
      }

      void SelectDirectory(string directory) {
         if (string.IsNullOrEmpty(directory)) return;

         Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);
         // The refreshed MRU list replaces the stored one, so the chosen folder is remembered in
         // the test folder settings.
         m_TestFolder.Directories = Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);
         // Repaints the new title before the file listing, which can take time.
         Update();

         lstFile.Properties.Items.Clear();
         bool resetTestDocument = true;
         if (Directory.Exists(directory)) {
            // Passing directory.Length + 1 strips the folder and its separator, so list entries
            // are relative names such as "sub\a.pdf".
            Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);
            if (0 < lstFile.Properties.Items.Count) {
               NumberedFileName foundDocument = null;
               int firstDocument = -1;
               string currentDocument = m_TestFolder.File;
               resetTestDocument = false;
               // Clearing the selection first means the assignment below always raises
               // SelectedIndexChanged, even when the same index is picked again.
               lstFile.SelectedIndex = -1;
               // Looks for the remembered file by case-insensitive full path. Meanwhile it notes
               // the first entry with no backslash, which is a file directly in the folder rather
               // than in a subfolder. With entries "sub\a.pdf" and "b.pdf" and no match, index 1
               // is chosen; if every entry is in a subfolder, index 0 is used.
               for (int i = 0; i < lstFile.Properties.Items.Count; i++) {
                  NumberedFileName item = (NumberedFileName)lstFile.Properties.Items[i];
                  if (string.Compare(item.FullFileName, currentDocument, true) == 0) {
                     foundDocument = item;
                     break;
                  }
                  if (-1 == item.FileName.IndexOf('\\')) {
                     if (-1 == firstDocument) firstDocument = i;
                  }
               }
               if (null == foundDocument)
                  lstFile.SelectedIndex = 0 <= firstDocument ? firstDocument : 0;
               else
                  lstFile.SelectedItem = foundDocument;
            }
         }
         // Reached when the folder is missing or holds no listed files. The remembered file is
         // cleared and the document buttons, page view and browser are reset.
         if (resetTestDocument) {
            m_TestFolder.File = string.Empty;
            lstFile.SelectedIndex = 0;
            btnDocumentLast.Enabled = btnDocumentNext.Enabled = btnDocumentPrevious.Enabled = btnDocumentFirst.Enabled = btnDocumentGoTo.Enabled = false;
            grpDocument.Text = "Document";
            ClearPage();
            m_Browser.Close();
         }
      }

      void btnDocumentFirst_Click(object sender, EventArgs e) {
         SetDocument(0);
      }

      void btnDocumentPrevious_Click(object sender, EventArgs e) {
         SetDocument(lstFile.SelectedIndex - 1);
      }

      void btnDocumentNext_Click(object sender, EventArgs e) {
         SetDocument(lstFile.SelectedIndex + 1);
      }

      void btnDocumentLast_Click(object sender, EventArgs e) {
         SetDocument(lstFile.Properties.Items.Count - 1);
      }

      void btnDocumentGoTo_Click(object sender, EventArgs e) {
         GotoDocument();
      }

      /// <summary>
      /// Out-of-range indexes are ignored, so Previous on the first document (index -1) does
      /// nothing. A valid index raises lstFile_SelectedIndexChanged, which loads the file.
      /// </summary>
      void SetDocument(int documentIndex) {
         if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
            lstFile.SelectedIndex = documentIndex;
      }

      #endregion
      #region Page

      void ClearPage() {
         m_PageIndex = -1;
         btnPageLast.Enabled = btnPageNext.Enabled = btnPagePrevious.Enabled = btnPageFirst.Enabled = btnPageGoTo.Enabled = false;
         grpPage.Text = "Page";
         imgPage.ClearPage();
      }

      /// <summary>
      /// The force flag re-renders the same page, which paste needs because only the zone changed.
      /// </summary>
      void SetPage(int pageIndex, bool force = false) {
         if (m_PageIndex == pageIndex && !force)
            return;
         if (0 == m_Browser.PageCount) {
            ClearPage();
            return;
         }
         // Clamps into the document's range: with 5 pages, 7 becomes 4 and -3 becomes 0. The check
         // is repeated after clamping because an out-of-range request can land on the page already
         // shown.
         pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
         if (m_PageIndex == pageIndex && !force)
            return;
         m_PageIndex = pageIndex;
         btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
         btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > m_PageIndex + 1;
         btnPageGoTo.Enabled = 1 < m_Browser.PageCount;
         grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
         grpPage.Update();
         // The current ImageSelection is passed so the zone is drawn over the new page.
         imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);
         m_ImageSizeCm = imgPage.ImageSizeCm;
      }

      void btnPageFirst_Click(object sender, EventArgs e) {
         SetPage(0);
      }

      void btnPagePrevious_Click(object sender, EventArgs e) {
         SetPage(m_PageIndex - 1);
      }

      void btnPageNext_Click(object sender, EventArgs e) {
         SetPage(m_PageIndex + 1);
      }

      void btnPageLast_Click(object sender, EventArgs e) {
         SetPage(m_Browser.PageCount - 1);
      }

      void btnPageGoTo_Click(object sender, EventArgs e) {
         using (PageGoToDialog dialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount)) {
            // The dialog works with one-based page numbers, so the index is shifted on the way in
            // and out.
            dialog.PageNumber = m_PageIndex + 1;
            if (DialogResult.OK == dialog.ShowDialog())
               SetPage(dialog.PageNumber - 1);
         }
      }

      #endregion
      #endregion
      #region Zone

      /// <summary>
      /// Only Lasso lets the user draw, so it gets the selection tool. Page, Top and Bottom derive
      /// the zone from the page and switch imgPage to zoom.
      /// </summary>
      void btnSelectionTypeLasso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
         if (btnSelectionTypeLasso.Down)
            imgPage.ToolType = ToolType.SelectSetup;
      }

      void btnSelectionTypePage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
         if (btnSelectionTypePage.Down)
            imgPage.ToolType = ToolType.Zoom;
      }

      void btnSelectionTypeTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
         if (btnSelectionTypeTop.Down)
            imgPage.ToolType = ToolType.Zoom;
      }

      void btnSelectionTypeBottom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
         if (btnSelectionTypeBottom.Down)
            imgPage.ToolType = ToolType.Zoom;
      }

      void SetSelectionType(DevExpress.XtraBars.BarButtonItem option) {
         btnSelectionType.Image = option.LargeGlyph;
         btnSelectionType.Text = option.Caption;
         // Alignment only applies to a lasso zone, so its dropdown is disabled for the other
         // types.
         btnLassoAlignment.Enabled = option == btnSelectionTypeLasso;
         foreach (var button in new DevExpress.XtraBars.BarButtonItem[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
            button.Down = option == button;
         // The button's Tag ("0" to "3", set in the designer) is converted straight to
         // SelectionType, so the tags must keep matching the enum values.
         imgPage.SelectionTyp = (SelectionType)Convert.ToInt32(option.Tag);
      }

      void btnLassoTopLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
      }

      void btnLassoTopRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
      }

      void btnLassoBottomLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
      }

      void btnLassoBottomRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
      }

      void SetAlignment(DevExpress.XtraBars.BarButtonItem option) {
         btnLassoAlignment.Image = option.LargeGlyph;
         // The line break puts "Align" above the corner name on the tall toolbar button.
         btnLassoAlignment.Text = "Align\r\n" + option.Caption;
         foreach (var button in new DevExpress.XtraBars.BarButtonItem[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
            button.Down = option == button;
      }

      #endregion
      #region File/Page

      void lstFile_SelectedIndexChanged(object sender, EventArgs e) {
         lstFile.Update();

         // SelectedItem is null while the list is being cleared or reset.
         if (null == lstFile.SelectedItem) return;
         string selectedDocument = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
         grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);

         // The file is only reopened when it differs (case-insensitively) from the one the browser
         // already has, so re-selecting the current document does not reload it.
         if (string.Compare(selectedDocument, m_Browser.FileName, true) != 0) {
            m_TestFolder.File = selectedDocument;

            btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
            btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1;
            btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;

            // An open failure is shown but does not stop the method. The page is still reset and
            // SetRulePage runs against whatever the browser holds.
            try { m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality); }
            catch (Exception ex) {
               string message = ex.Message;
               if (ex is InvalidPasswordException)
                  message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
               XtraMessageBox.Show(this, message, Text);
            }

            // Resetting the index makes SetPage render even when the new document's target page
            // has the same index as before.
            m_PageIndex = -1;
            SetRulePage();
         }
      }
      #endregion
      #region Save/Cancel

      void btnOK_Click(object sender, EventArgs e) {
         // Clears any result so a failed check keeps the dialog open. OK is set only after
         // CheckSettings and Save both finish without throwing.
         DialogResult = DialogResult.None;
         try {
            CheckSettings();
            Save(m_Settings);
            DialogResult = DialogResult.OK;
         } catch (Exception ex) {
            XtraMessageBox.Show(this, ex.Message, Text);
         }
      }

      /// <summary>
      /// Each failure moves focus to the offending control and throws, and btnOK_Click shows the
      /// message. A drawn rectangle is required only for Lasso, since the other types take their
      /// zone from the page.
      /// </summary>
      void CheckSettings() {
         if (-1 == lstField.SelectedIndex) {
            lstField.Focus();
            throw new Exception("Please select a field.");
         }
         if (SelectionType.Lasso == SelectionType && !imgPage.IsRectangleValid(false)) {
            imgPage.Focus();
            throw new Exception("Please draw a selection.");
         }
      }

      #endregion
      #region MenuItems

      void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
         // Index 1 is the glyph button added after the combo arrow in the designer.
         if (1 == e.Button.Index)
            GotoDocument();
      }

      /// <summary>
      /// The go-to dialog returns a name relative to the current folder. It is joined with that
      /// folder and matched case-insensitively against the listed full names; if nothing matches,
      /// the selection stays as it is.
      /// </summary>
      void GotoDocument() {
         if (0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex) {
            using (DocumentGoToDialog goToDialog = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName)) {
               if (DialogResult.OK == goToDialog.ShowDialog()) {
                  foreach (NumberedFileName item in lstFile.Properties.Items)
                     if (string.Compare(Path.Combine(m_TestFolder.Directories[0], goToDialog.FileName), item.FullFileName, true) == 0) {
                        lstFile.SelectedItem = item;
                        return;
                     }
               }
            }
         }
      }

      #region Settings

      void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e) {
         // Paste is enabled when the clipboard holds either a whole rule or just a zone.
         this.mnuPaste.Enabled = null != ClipBoard.FromClipboard<ValidateNote>() || null != ClipBoard.FromClipboard<ImageSelection>();
      }

      void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         // Saves into a deep copy so copying never changes the rule being edited.
         var settings = this.m_Settings.DeepCopy();
         try {
            Save(settings);
            ClipBoard.ToClipboard(settings);
         } catch {
            XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
         }
      }

      void mnuCopyZone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         try {
            ClipBoard.ToClipboard(ImageSelection);
         } catch {
            XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
         }
      }

      void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
         // A whole rule takes precedence over a zone. After either is displayed, the page is
         // forced to re-render because the index is unchanged but the zone is not.
         ValidateNote settings = ClipBoard.FromClipboard<ValidateNote>();
         if (null != settings) {
            Display(settings);
            SetPage(m_PageIndex, /*force*/true);
         }
         else {
            ImageSelection imageSelection = ClipBoard.FromClipboard<ImageSelection>();
            if (null != imageSelection) {
               Display(imageSelection);
               SetPage(m_PageIndex, /*force*/true);
            }
         }
      }

      #endregion
      #region Directory

      void lstMru_MouseClick(object sender, MouseEventArgs e) {
         lstMruContainer.HidePopup();
         Update();
         // MRU entries are tab-separated and the path is the second part. With no selection, null
         // is passed and SelectDirectory does nothing.
         SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
      }

      #endregion
      #region Page

      /// <summary>
      /// Debounces typing: every edit restarts the 500 ms timer, so the page only re-renders once
      /// input pauses.
      /// </summary>
      void txtPage_EditValueChanged(object sender, EventArgs e) {
         timerPageChanged.Stop();
         timerPageChanged.Start();
      }

      void timerPageChanged_Tick(object sender, EventArgs e) {
         timerPageChanged.Stop();
         SetRulePage();
      }

      /// <summary>
      /// Maps the rule's page number to an index. Positive numbers are one-based, so 3 becomes 2.
      /// Negative numbers count from the end, so -1 with 10 pages becomes 9. Zero stays 0, and
      /// SetPage clamps anything still out of range. Any conversion failure shows the first page.
      /// </summary>
      void SetRulePage() {
         try {
            int pageNumber = Convert.ToInt32(txtPage.Value);
            if (0 < pageNumber)
               --pageNumber;
            else if (0 > pageNumber)
               pageNumber = m_Browser.PageCount + pageNumber;
            SetPage(pageNumber);
         }
         catch {
            SetPage(0);
         }
      }

      #endregion
      #region Field

      void lstField_SelectedIndexChanged(object sender, EventArgs e) {
         // The label follows the chosen field's text, replacing anything typed before.
         txtLabel.Text = lstField.Text;
      }
      #endregion
      #region View

      void lstView_SelectedIndexChanged(object sender, EventArgs e) {
         // Index 2 is "Read only", where the input settings do not apply, so their panel is
         // disabled.
         panelSettings.Enabled = 2 != lstView.SelectedIndex;
         if (!btnSelectionType.Enabled)
            imgPage.ClearSelection();
      }

      void lstZoom_SelectedIndexChanged(object sender, EventArgs e) {
         // The list index is cast straight to ScaleMode, and only index 4 (Font size) enables the
         // point-size editor.
         imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
         foreach (Control control in new Control[] { txtFontSize, lblFontSizeUnit })
            control.Enabled = 4 == lstZoom.SelectedIndex;
      }

      void txtFontSize_EditValueChanged(object sender, EventArgs e) {
         imgPage.FontSize = Convert.ToInt32(txtFontSize.Value);
         // When imgPage is not in font-size mode, the zoom chosen in the list is reapplied.
         if (ScaleMode.FontSize != imgPage.ScaleMode)
            imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
      }
      #endregion
      #region Settings

      void chkExtractText_CheckedChanged(object sender, EventArgs e) {
         foreach (Control control in new Control[] { btnExtractText, btnTestExtractText, lblDefaultTool, lstDefaultTool })
            control.Enabled = chkExtractText.Checked;
      }

      void btnExtractText_Click(object sender, EventArgs e) {
         // The dialog works on the working extract-text settings; its result is not checked here.
         using (ExtractTextSetupDialog extractTextSetupDialog = new ExtractTextSetupDialog(m_AppSettings, m_ExtractTextSettings, m_ServerInfo))
            extractTextSetupDialog.ShowDialog();
      }

      void btnTestExtractText_Click(object sender, EventArgs e) {

      }

      void chkDoubleEntry_CheckedChanged(object sender, EventArgs e) {
         lstDoubleEntryField.Enabled = chkDoubleEntry.Checked;
      }

      void lstTextType_SelectedIndexChanged(object sender, EventArgs e) {
         // The setup glyph (button index 1) is enabled only for a text type that has its own
         // setup.
         lstTextType.Properties.Buttons[1].Enabled = null != lstTextType.SelectedItem && ((ITextType)lstTextType.SelectedItem).HasSetup;
      }

      void lstTextType_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
         if (1 == e.Button.Index) {
            // Rebuilds the selected type with its stored setup data from the working dictionary.
            // The data is written back only when Setup returns true, so a cancelled setup leaves
            // the dictionary unchanged.
            var textType = (ITextType)TextDeserializer.Deserialize(m_TextTypesSettings, (ITextType)lstTextType.SelectedItem);
            if (textType.Setup(m_AppSettings, m_ServerInfo, m_Fields, true))
               TextSerializer.Serialize(m_TextTypesSettings, textType);
         }
      }

      void splitSettings_SplitterMoved(object sender, EventArgs e) {
         // Each move is written and serialized at once, so the shared splitter position survives
         // even if the dialog is cancelled.
         m_AppSettings.WindowSettings("SharedValidateSetup").Write("SplitterSettings", this.splitSettings.SplitterPosition);
         m_AppSettings.Serialize();
      }

      void chkAlwaysCheck_CheckedChanged(object sender, EventArgs e) {
         // With "Always check" on, the conditional triggers (confidence, blank, not blank) have no
         // effect, so they are disabled.
         foreach (var control in new Control[] { chkCheckIfConfidence, panelIfConfidence, chkCheckIfBlank, chkCheckIfNotBlank })
            control.Enabled = !chkAlwaysCheck.Checked;
      }

      void chkCheckIfConfidence_CheckedChanged(object sender, EventArgs e) {
         foreach (var control in new Control[] { txtIfConfidence, lblIfConfidence })
            control.Enabled = chkCheckIfConfidence.Checked;
      }

      void btnHelp_Click(object sender, EventArgs e) {
         // Opens the help page through the shell's default handler.
         System.Diagnostics.Process.Start("https://www.vendor-help.example/metaserver/help/validate/040-050");
      }

      void ValidateNoteSetupDialog_SizeChanged(object sender, EventArgs e) {
         // Sizes imgPage and the settings pane to the split container by hand. Width is reduced by
         // 2 for Panel1's simple border, and the scroll area is fitted inside the tab control with
         // 1 pixel to spare.
         imgPage.Height = grpSettings.Height = splitSettings.Height;
         imgPage.Width = splitSettings.Panel1.Width - 2;
         xtraScrollableControl1.Height = grpSettings.Height - xtraScrollableControl1.Top - 1;
      }

      #endregion
      #endregion
   }
}
