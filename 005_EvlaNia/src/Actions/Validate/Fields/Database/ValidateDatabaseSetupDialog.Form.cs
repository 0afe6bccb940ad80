/*
 * Configures a database validation rule against sample documents. The user picks a test directory,
 * steps through its documents and pages, draws a selection on the page image, and fills in field
 * and connection settings. The constructor stores the settings and fills the lists, and Load
 * restores the window layout, calls Display and selects the most recent directory. SelectDirectory
 * fills lstFile and chooses a file, and the list's change handler opens that file in m_Browser and
 * calls SetRulePage, while SetPage draws one page into imgPage. OK runs CheckSettings and then
 * Save, and closing disconnects and releases the image and the browser.
 */
using DevExpress.XtraEditors;
using EvlaNia.Dialogs;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.SqlMetaServer;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.OcrLib;

namespace EvlaNia.Actions.Validate.Fields.Database
{
    public partial class ValidateDatabaseSetupDialog : XtraForm
    {
        //--------------------------------------------------------------------------------------------------
        #region Private Members

        private int m_PageIndex = -1;
        private ExtractTextSettings m_ExtractTextSettings = new ExtractTextSettings();

        /// <summary>
        /// These start as empty arrays rather than null.
        /// </summary>
        private DbField[] m_DbQueryFields = new DbField[0];
        private DbField[] m_DbMapFields = new DbField[0];
        private DbTableName[] m_Tables = new DbTableName[0];

        private string m_Password = string.Empty;

        #endregion
        //--------------------------------------------------------------------------------------------------
        #region Constructor

        public ValidateDatabaseSetupDialog(AppSettings appSettings, ValidateDatabase settings, string ruleNumber,
            EvlaNia.MetaServer.ServerInfo serverInfo, TestFolderSettings testFolder,
            string[] passwords, int fitTypes, string pageSize, int jpegQuality,
            Field[] fields, Field[] freeFields)
        {
            // Designer controls must exist before any of the steps below touch them.
            InitializeComponent();

            Opacity = 0; // Hide the form until its placed by OnLoad
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_Blacklist = settings.Blacklist.DeepCopy();

            m_ServerInfo = serverInfo;

            m_TestFolder = testFolder;

            m_SetupStart = DateTime.Now;

            m_Passwords = passwords;
            m_FitTypes = fitTypes;
            m_PageSize = pageSize;
            m_JpegQuality = jpegQuality;

            m_Fields = fields;

            m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);

            AddFuzzy();

            // When "Set Preferred Size" fires on NestedPanel, the Anchor causes the sizing to extend beyond its border.
            foreach (Control control in new Control[] { lstField, txtLabel, lstView, panelSettings, horizontalLine3, lstDbType, lstDbName, txtUserName, txtPassword, horizontalLine1, grpTableAndFields, horizontalLine2 })
            {
                // OR-ing keeps each control's existing anchors and only adds Right, so the control
                // also stretches as the form widens.
                control.Anchor = control.Anchor | AnchorStyles.Right;
            }

            m_Caption = ruleNumber + " " + settings.Label + " - Setup";
            KeyPreview = true;

            // Ties the directory button's most-recently-used list to the test folder's directory
            // history.
            RaltaVik.Mru.Initialize(btnDirectory, m_TestFolder.Directories);

            imgPage.ToolType = ToolType.SelectSetup;
            imgPage.RectangleChanged += imgPage_RectangleChanged;

            // Only the free fields can be picked as the validated field.
            lstField.Properties.Items.AddRange(freeFields);    // Capture        // Free of Parent Field
            lstDbType.Properties.Items.AddRange(DbConnection.LoadDbTypes());
            lstDbType.Properties.Items.Add(new SqlMetaServerDb());

            lstDoubleEntryField.Properties.Items.Add(new Field()); // <Double> = The same value as the OCR value
            // The double-entry list gets every field except the free ones, after the blank first
            // entry. For fields A, B, C with free fields {B}, it holds blank, A, C. Contains uses
            // default equality on Field.
            foreach (Field field in fields)
            {
                if (!freeFields.Contains(field))            // Field cannot appear in the Parent Field list
                {
                    lstDoubleEntryField.Properties.Items.Add(field);
                }
            }

            // Unlike the double-entry list, the duplicate-field list includes every field, free
            // ones too.
            lstDuplicateField.Properties.Items.AddRange(fields);
            lstTextType.Properties.Items.AddRange(TextType.TextTypes.ForValidate());
        }
        private void ValidateDatabaseSetupDialog_Load(object sender, EventArgs e)
        {
            // Size and position come from the "SharedValidateSetup" window settings section.
            this.AllowResize(m_AppSettings.WindowSettings("SharedValidateSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);

            // The designer's splitter position is the fallback when no saved value exists.
            int splitterPosition = m_AppSettings.WindowSettings("SharedValidateSetup").ReadInt32("SplitterSettings", splitSettings.SplitterPosition);
            splitSettings.SplitterPosition = splitterPosition;

            // Display runs before a directory is selected, so the settings are on screen before
            // the first document opens.
            Display(m_Settings);

            // The reveal-password button shows only when both Ctrl and Shift are held at the
            // moment the dialog loads.
            txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown(); // Show password button

            // This reads Directories[0] without checking the length, so the history needs at least
            // one entry; SelectDirectory ignores a null or empty value.
            SelectDirectory(m_TestFolder.Directories[0]);
        }
        private void ValidateDatabaseSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disconnect runs first; the handler is then removed so clearing the image cannot
            // raise RectangleChanged into a closing form.
            Disconnect();

            imgPage.RectangleChanged -= imgPage_RectangleChanged;
            imgPage.Clear();
            m_Browser.Close();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The first Escape cancels an in-progress mouse capture on the image, and a later
            // Escape closes the dialog. Returning true consumes the key either way.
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
        private void ValidateDatabaseSetupDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // These key events reach the form because KeyPreview is set in the constructor.
            if (Keys.ControlKey == e.KeyCode)
            {
                imgPage.CtrlDown();                         // Pan/Pull
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                imgPage.ShiftDown();                        // Square / Circle
            }
        }
        private void ValidateDatabaseSetupDialog_KeyUp(object sender, KeyEventArgs e)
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
        private void imgPage_RectangleChanged(object sender, EventArgs e)
        {
            if (imgPage.Enabled)
            {
                // Only a switch to Lasso made by the image control is mirrored on the toolbar, by
                // clicking the lasso button. Other mismatches are left as they are.
                if (SelectionType != imgPage.SelectionTyp)
                {
                    if (SelectionType.Lasso == imgPage.SelectionTyp)
                    {
                        btnSelectionTypeLasso.PerformClick();
                    }
                }

                // The selection is kept in centimetres, as the image control reports it.
                m_SelectionCm = imgPage.SelectionCm;
            }
        }

        #endregion
        //--------------------------------------------------------------------------------------------------
        #region File / Page Settings 
        //--------------------------------------------------------------------------------------------------
        #region Directory Event Handlers 

        private void btnDirectory_Click(object sender, EventArgs e)
        {
            string directory = m_TestFolder.Directories[0];
            // Browsing starts from the most recent directory, and a null or empty result is
            // ignored by SelectDirectory.
            directory = Utilities.BrowseForDirectory(directory);
            SelectDirectory(directory);
        }
        private void SelectDirectory(string directory)
        {
            if (string.IsNullOrEmpty(directory))
            {
                return;
            }

            // The title becomes "caption - directory".
            Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);

            // Refresh returns the updated history, which replaces the stored list.
            m_TestFolder.Directories = Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);

            // Repaints the new title before the possibly slow file listing.
            Update();

            lstFile.Properties.Items.Clear();

            bool empty = true;

            if (System.IO.Directory.Exists(directory))
            {
                // Files are listed into lstFile as NumberedFileName items. A FileName with no
                // backslash is treated below as a file directly in this directory.
                Utilities.ListFiles(lstFile, 0, directory, 1 + directory.Length);

                if (0 < lstFile.Properties.Items.Count)
                {
                    // After re-opening the settings dialog, look for the previous testing value
                    NumberedFileName associatedFile = null;

                    int sameFolder = -1;

                    string previousTestFile = m_TestFolder.File;

                    empty = false;
                    // Clearing the selection first makes the assignment below a real change, so
                    // SelectedIndexChanged fires and opens the file even if that index was already
                    // selected.
                    lstFile.SelectedIndex = -1;

                    // The search picks the previously tested file by full path, ignoring case.
                    // Failing that, it picks the first file that is directly in the directory, and
                    // failing that, index 0. For example, with items "sub\a.pdf" and "b.pdf" and
                    // no earlier match, sameFolder becomes 1 and b.pdf is selected.
                    for (int i = 0; i < lstFile.Properties.Items.Count; i++)
                    {
                        NumberedFileName numberedFileName = (NumberedFileName)lstFile.Properties.Items[i];

                        if (0 == string.Compare(numberedFileName.FullFileName, previousTestFile, StringComparison.CurrentCultureIgnoreCase))
                        {
                            associatedFile = numberedFileName;
                            break;
                        }
                        else if (-1 == numberedFileName.FileName.IndexOf('\\') && -1 == sameFolder)
                        {
                            sameFolder = i;
                        }
                    }
                    if (associatedFile == null)
                    {
                        lstFile.SelectedIndex = (0 <= sameFolder) ? sameFolder : 0;
                    }
                    else
                    {
                        lstFile.SelectedItem = associatedFile;
                    }
                } // Documents Found
            } // Directory Exists

            // This branch runs when the directory is missing or holds no files. It forgets the
            // test file, disables document navigation, clears the page and closes the browser.
            if (empty)
            {
                // At the end, after closing, 
                // this points to the first file when Closed
                m_TestFolder.File = string.Empty;
                lstFile.SelectedIndex = 0;

                btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled =
                btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;

                grpDocument.Text = "Document"; // May be temporarily changed.

                ClearPage();

                m_Browser.Close();
            }
        }

        #endregion
        //--------------------------------------------------------------------------------------------------
        #region Document Event Handlers

        private void btnDocumentFirst_Click(object sender, EventArgs e)
        {
            // SetDocument ignores out-of-range indexes, so Previous on the first document (index
            // -1) and Last on an empty list do nothing.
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
        private void SetDocument(int documentIndex)
        {
            if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
            {
                lstFile.SelectedIndex = documentIndex;
            }
        }
        private void ClearPage()
        {
            // -1 marks that no page is shown, so the next SetPage call for any index is not
            // skipped as unchanged.
            m_PageIndex = -1;

            btnPageFirst.Enabled = btnPagePrevious.Enabled =
            btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;

            grpPage.Text = "Page"; // May be temporarily changed.

            imgPage.ClearPage();
        }
        private void SetPage(int pageIndex, bool force = false)
        {
            // A request for the page already shown is skipped unless force is set.
            if (!(m_PageIndex == pageIndex) || force)
            {
                if (0 == m_Browser.PageCount)
                {
                    ClearPage();
                    return;
                }

                // The index is clamped to the document's range. With 5 pages, a request for 7
                // becomes 4 and a request for -1 becomes 0.
                pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);

                // This is checked again after clamping, so Next on the last page requests index 5
                // of 5, clamps back to 4 and redraws nothing.
                if (!(m_PageIndex == pageIndex) || force)
                {
                    m_PageIndex = pageIndex;

                    btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
                    btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > (m_PageIndex + 1);
                    btnPageGoTo.Enabled = 1 < m_Browser.PageCount;

                    // The caption shows one-based numbers, so index 0 of 3 pages reads "Page 1 /
                    // 3".
                    grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
                    // Repaints the caption before the possibly slow page render.
                    grpPage.Update();

                    imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection);
                    // The image size is cached only after SetPage, so it describes the page now
                    // shown.
                    m_ImageSizeCm = imgPage.ImageSizeCm;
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
        private void btnPageGoTo_Click(object sender, EventArgs e)
        {
            using (PageGoToDialog dialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount))
            {
                // The go-to dialog works in one-based page numbers, hence the +1 here and the -1
                // below.
                dialog.PageNumber = m_PageIndex + 1;

                if (DialogResult.OK == dialog.ShowDialog())
                {
                    SetPage(dialog.PageNumber - 1);
                }
            }
        }

        #endregion
        //--------------------------------------------------------------------------------------------------
        #region Selection Event Handlers

        private void btnSelectionTypeLasso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Lasso puts the image into selection-drawing mode. The page, top and bottom options
            // use the zoom tool instead.
            SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
            if (btnSelectionTypeLasso.Down)
            {
                imgPage.ToolType = ToolType.SelectSetup;
            }
        }
        private void btnSelectionTypePage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
            if (btnSelectionTypePage.Down)
            {
                imgPage.ToolType = ToolType.Zoom;
            }
        }
        private void btnSelectionTypeTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
            if (btnSelectionTypeTop.Down)
            {
                imgPage.ToolType = ToolType.Zoom;
            }
        }
        private void btnSelectionTypeBottom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetSelectionType(e.Item as DevExpress.XtraBars.BarButtonItem);
            if (btnSelectionTypeBottom.Down)
            {
                imgPage.ToolType = ToolType.Zoom;
            }
        }
        private void SetSelectionType(DevExpress.XtraBars.BarButtonItem option)
        {
            // The dropdown takes the chosen option's glyph and caption, and lasso alignment is
            // enabled only for Lasso. Exactly one option is left pressed.
            btnSelectionType.Image = option.LargeGlyph;
            btnSelectionType.Text = option.Caption;

            btnLassoAlignment.Enabled = (option == btnSelectionTypeLasso);

            foreach (DevExpress.XtraBars.BarButtonItem button in new DevExpress.XtraBars.BarButtonItem[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
            {
                button.Down = (option == button);
            }

            // Each option's Tag must convert to an integer that matches a SelectionType value.
            imgPage.SelectionTyp = (SelectionType)(Convert.ToInt32(option.Tag));
        }

        private void btnLassoTopLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
        }
        private void btnLassoTopRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
        }
        private void btnLassoBottomLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
        }
        private void btnLassoBottomRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetAlignment(e.Item as DevExpress.XtraBars.BarButtonItem);
        }
        private void SetAlignment(DevExpress.XtraBars.BarButtonItem option)
        {
            btnLassoAlignment.Image = option.LargeGlyph;
            // The caption gets an "Align" line above the chosen corner's caption.
            btnLassoAlignment.Text = "Align\r\n" + option.Caption;

            // Exactly one corner button is left pressed.
            foreach (DevExpress.XtraBars.BarButtonItem button in new DevExpress.XtraBars.BarButtonItem[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
            {
                button.Down = (option == button);
            }
        }
        #endregion
        //--------------------------------------------------------------------------------------------------

        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstFile.Update();
            // The selection is null when the list has been cleared or nothing is selected.
            if (null == lstFile.SelectedItem)
            {
                return;
            }
            string fullFileName = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
            grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
            // The file is reopened only if it differs from the one the browser already has,
            // ignoring case. Reselecting the open file keeps the current page.
            if (0 != String.Compare(fullFileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase))
            {
                m_TestFolder.File = fullFileName;

                // The navigation buttons follow the position. With 4 documents at index 3, First
                // and Previous are enabled and Next and Last are disabled.
                btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
                btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > (lstFile.SelectedIndex + 1);
                btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;
                try
                {
                    m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
                }
                catch (Exception ex)
                {
                    // A failed open is reported without rethrowing, and the page reset below still
                    // runs. A PDF password error adds a hint about where passwords are entered.
                    string exceptionMessage = ex.Message;
                    if (ex is EvlaNia.PdfLib.Exceptions.InvalidPasswordException)
                    {
                        exceptionMessage += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
                    }
                    XtraMessageBox.Show(this, exceptionMessage, Text);
                }
                // Resets the page index so the next SetPage on this file is not skipped as
                // unchanged.
                m_PageIndex = -1;
                SetRulePage();
            }
        }

        #endregion
        //--------------------------------------------------------------------------------------------------
        #region OK / Cancel 

        private void btnOK_Click(object sender, EventArgs e)
        {
            // None keeps the dialog open if validation or saving throws. OK is set only after Save
            // returns.
            DialogResult = DialogResult.None;
            try
            {
                // Validate
                CheckSettings();

                // Save
                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // Connection values are written back to their editors before the field checks run.
            CheckConnectionSettings();

            // The checks run in order, and the first failure switches to the relevant tab, focuses
            // the control and throws. btnOK_Click shows the message.
            if (-1 == lstField.SelectedIndex)
            {
                tabSettings.SelectedTabPage = tabField;
                lstField.Focus();
                throw new Exception("Please select a field.");
            }
            else if (SelectionType.Lasso == SelectionType && !imgPage.IsRectangleValid(false))
            {
                tabSettings.SelectedTabPage = tabField;
                imgPage.Focus();
                throw new Exception("Please draw a selection.");
            }

            else if (!(chkDbMatchRequired.Checked) && (null == lstTextType.SelectedItem)) // When doing a full match, the textType is a placeholder
            {
                tabSettings.SelectedTabPage = tabField;
                lstTextType.Focus();
                throw new Exception("Please select the field type.");
            }

            else if (null == Table || String.IsNullOrEmpty(Table.Name))
            {
                tabSettings.SelectedTabPage = tabDatabase;
                lstTable.Focus();
                throw new Exception("Please select a table.");
            }
        }

        private void CheckConnectionSettings()
        {
            // Copies the DbName, UserName and Password property values into their editors.
            lstDbName.Text = DbName;
            txtUserName.Text = UserName;
            txtPassword.Text = Password;
        }

        #endregion
        //--------------------------------------------------------------------------------------------------
        #region File / Page User Settings 

        private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Button index 1 on the file list opens the go-to-document dialog.
            if (1 == e.Button.Index)
            {
                GotoDocument();
            }
        }

        private void GotoDocument()
        {
            // Needs a non-empty list and a selection, because the selected item's name seeds the
            // dialog.
            if (0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex)
            {
                using (DocumentGoToDialog dialog = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
                {
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        // Look for the chosen file in the list
                        foreach (NumberedFileName numberedFileName in lstFile.Properties.Items)
                        {
                            // The chosen name is combined with the most recent directory and
                            // compared with each full path, ignoring case. When nothing matches,
                            // the selection stays as it was.
                            if (0 == string.Compare(System.IO.Path.Combine(m_TestFolder.Directories[0], dialog.FileName), numberedFileName.FullFileName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                lstFile.SelectedItem = numberedFileName;
                                return;
                            }
                        }
                    }
                }
            }
        }

        #endregion
        //--------------------------------------------------------------------------------------------------
    }
}
