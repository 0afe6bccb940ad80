/*
 * Holds the setup dialog for a mark-extraction rule: it shows an ExtractRuleExtractMark in editor
 * controls, lets the user browse a test folder's documents and pages, and writes the edited values
 * back. The constructor fills the controls through Display, then opens the first folder of the
 * workflow's test-folder list through SelectDirectory, which picks a file. SetPage loads a page
 * from the shared FileBrowser into the image editor and passes the page index to the marks and
 * anchor lists. The Load handler runs after these steps and settles which document is the master.
 * Save copies the control values into a settings object.
 */
using DevExpress.Printing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract.Extract.Mark;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Dialogs;
using EvlaNia.MarkDetection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
    public partial class ExtractRuleExtractMarkSetupDialog : XtraForm
    {
        #region Fields

        /// <summary>
        /// Kept so the Load handler can read and store window and splitter positions under the
        /// "SharedSetup" window settings.
        /// </summary>
        private readonly AppSettings m_AppSettings;
        private readonly ExtractRuleExtractMark m_Settings;
        private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
        /// <summary>
        /// Records when the dialog was created.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly Guid m_WorkflowId;
        private readonly string m_WorkflowName;
        private readonly string[] m_Passwords;
        private readonly int m_FitTypes;
        private readonly string m_PageSize;
        private readonly int m_JpegQuality;
        private readonly Field[] m_Fields;
        private readonly IExtractRule[] m_Rules;
        private readonly bool m_Extract;
        /// <summary>
        /// Test-folder state for this workflow; its Directories list feeds the most-recently-used
        /// menu, and its File names the document to select again when a folder is opened.
        /// </summary>
        private readonly TestFolderSettings m_TestFolder;
        /// <summary>
        /// Base window title; SelectDirectory adds the current directory after it.
        /// </summary>
        private readonly string m_Caption;
        /// <summary>
        /// Holds the open document whose pages are shown; it is closed when the form closes and
        /// when a folder has no files.
        /// </summary>
        private readonly FileBrowser m_Browser;
        /// <summary>
        /// Backing value for m_PageIndex; -1 means no page is loaded.
        /// </summary>
        private int m_PI;

        /// <summary>
        /// Working copy of the apply condition; Display replaces it and Save hands this same object
        /// to the settings.
        /// </summary>
        public ApplyConditionSettings m_ApplyCondition = new ApplyConditionSettings();
        /// <summary>
        /// Working copy of the mark settings; Display replaces it and Save fills it from the
        /// controls before handing it to the settings.
        /// </summary>
        public ExtractMarkSettings m_ExtractMarkSettings = new ExtractMarkSettings();
        /// <summary>
        /// Reset to a new instance whenever the page view is cleared.
        /// </summary>
        private FieldValue m_FieldValue = new FieldValue();

        private System.ComponentModel.IContainer components;
        private VerticalLine verticalLine3;
        private LabelControl grpZone;
        private LabelControl grpPage;
        private VerticalLine verticalLine2;
        private SimpleButton btnPageGoTo;
        private SimpleButton btnPageLast;
        private SimpleButton btnPageNext;
        private SimpleButton btnPagePrevious;
        private LabelControl grpDocument;
        private SimpleButton btnPageFirst;
        private VerticalLine verticalLine1;
        private SimpleButton btnDocumentNext;
        private SimpleButton btnDocumentPrevious;
        private DropDownButton btnSelectionType;
        private DropDownButton btnLassoAlignment;
        private DropDownButton btnSettings;
        private PictureEdit tipDescription;
        private SimpleButton btnCancel;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private SimpleButton btnOK;
        private SplitContainerControl splitResult;
        private SplitContainerControl splitSettings;
        private ImageEditor imgPage;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private PopupMenu popupMenuSettings;
        private PopupMenu popupMenuSelectionType;
        private PopupMenu popupMenuLassoAlignment;
        private BarButtonItem btnSelectionTypeLasso;
        private BarButtonItem btnSelectionTypePage;
        private BarButtonItem btnSelectionTypeTop;
        private BarButtonItem btnSelectionTypeBottom;
        private BarButtonItem btnLassoTopLeft;
        private BarButtonItem btnLassoTopRight;
        private BarButtonItem btnLassoBottomLeft;
        private BarButtonItem btnLassoBottomRight;
        private DropDownButton btnDirectory;
        private PopupControlContainer lstMruContainer;
        private ListBoxControl lstMru;
        private SimpleButton btnDocumentLast;
        private SimpleButton btnDocumentFirst;
        private LabelControl lblFile;
        private ComboBoxEdit lstFile;
        private System.Windows.Forms.Timer timerAutoTest;
        private PopupMenu popupMenuTest;
        private BarCheckItem chkAutoTest;
        private System.Windows.Forms.Timer timerPageChanged;
        private SimpleButton btnDocumentGoTo;
        private DropDownButton btnTest;
        private VerticalLine verticalLine4;
        private VerticalLine verticalLine5;
        private LabelControl grpTest;
        private GroupControl panelSeparate;
        private LabelControl lblResult;
        private LabelControl lblThickening;
        private PictureEdit lblBrightness;
        private CheckEdit chkOverwrite;
        private SpinEdit txtBrightness;
        private CheckEdit chkClearIfBlank;
        private ComboBoxEdit lstThickeningHor;
        private PictureEdit tipOverwrite;
        private PictureEdit tipDefaultValue;
        private PictureEdit tipClear;
        private ComboBoxEdit lstThickeningVer;
        private PictureEdit tipBlackLevel;
        private LabelControl lblDropOut;
        private PictureEdit tipMarks;
        private LabelControl lblAnchor;
        private ComboBoxEdit lstDropOut;
        private PictureEdit tipAnchor;
        private PictureEdit tipThickening;
        private LabelControl lblMarks;
        private SpinEdit txtBlackLevelPercentage;
        private LabelControl lblAnchorWords;
        private LabelControl lblBlackLevel;
        private PictureEdit lblThickeningHor;
        private PictureEdit tipWord;
        private PictureEdit lblThickeningVer;
        private LabelControl lblPercent;
        private ComboBoxEdit lstCondition;
        private PictureEdit tipCondition;
        private LabelControl lblCondition;
        private ComboBoxEdit lstField;
        private LabelControl lblField;
        private XtraScrollableControl xtraScrollableControl1;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpResult;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
        private LabelControl lblAnchorField;
        private ComboBoxEdit lstAnchorField;
        private TextEdit txtDefaultValue;
        private LabelControl lblDefaultValue;
        private MarksList lstMarks;
        private DevExpress.XtraTreeList.TreeList lstValues;
        private TreeListColumn colProcessedValue;
        private RepositoryItemMemoEdit txtProcessed;
        private TreeListColumn colProcessed;
        private TreeListColumn colShowProcessed;
        private RepositoryItemButtonEdit btnShowProcessed;
        private TreeListColumn colBlackLevel;
        private RepositoryItemPictureEdit lblNothing;
        private LabelControl lblPage;
        private PictureEdit tipPage;
        private TextEdit txtResultPage;
        private LabelControl lblResultMark;
        private LabelControl lblResultPage;
        private ComboBoxEdit lstBlackLevelMode;
        private SpinEdit txtBlackLevelCount;
        private TreeListColumn colChecked;
        private GroupControl panelPages;
        private CheckEdit chkRegister;
        private GroupControl panelAnchor;
        private AnchorsList lstAnchorWords;
        private PictureEdit tipMultipleMarks;
        private PictureEdit tipField;
        private PictureEdit tipDropOut;
        private PictureEdit tipBrightness;
        private PictureEdit tipRegister;
        private SpinEdit txtPage;
        private LabelControl lblMultipleMarks;
        private ComboBoxEdit lstMultipleMarks;
        private LabelControl lblPx;
        private MemoEdit lstResultMark;
        private SimpleButton btnHelp;
        private HorizontalLine horizontalLine1;
        private HorizontalLine horizontalLine2;
        private HorizontalLine horizontalLine3;
        private HorizontalLine horizontalLine6;
        private HorizontalLine horizontalLine4;
        private HorizontalLine horizontalLine5;
        private HorizontalLine horizontalLine7;
        private CheckEdit chkAutoRotate;
        private CheckEdit chkDeskew;
        private CheckEdit chkScale;
        private LabelControl lblBlackLevelMinDiff;
        private SpinEdit txtBlackLevelMinDiff;
        private GroupControl panelScale;
        private AnchorsList lstScaleAnchorWords;
        private LabelControl lblScaleAnchor;
        private PictureEdit tipScaleWord;
        private LabelControl lblScaleWords;
        private PictureEdit tipScaleAnchor;
        private LabelControl lblScaleAnchorField;
        private ComboBoxEdit lstScaleAnchorField;
        private HorizontalLine horizontalLine8;
        private PictureEdit tipScale;
        private ComboBoxEdit txtMaster;
        private LabelControl lblMaster;
        private BarButtonItem mnuMasterLoad;
        private BarButtonItem mnuMasterSet;
        private PopupMenu popupMenuMaster;
        private LabelControl lblBlackLevelMaxDiff;
        private SpinEdit txtBlackLevelMaxDiff;
        private LabelControl lblPercent2;

        /// <summary>
        /// Current page index; the setter also passes the value to lstMarks, so the marks list
        /// always follows the page shown.
        /// </summary>
        private int m_PageIndex
        {
            get
            {
                return m_PI;
            }
            set
            {
                m_PI = lstMarks.PageIndex = value;
            }
        }

        #endregion
        #region Constructors

        public ExtractRuleExtractMarkSetupDialog(AppSettings appSettings, ExtractRuleExtractMark settings, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Guid workflowId, string workflowName, 
            string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)

        {
            InitializeComponent();
            // The form starts fully transparent.
            Opacity = 0;

            // For example, rule number "3" and label "Marks" give the title "3 Marks - Setup".
            m_Caption = ruleNumber + " " + settings.Label + " - Setup";

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_WorkflowId = workflowId;
            m_WorkflowName = workflowName;
            m_Passwords = passwords;
            m_FitTypes = fitTypes;
            m_PageSize = pageSize;
            m_JpegQuality = jpegQuality;
            m_Fields = fields;
            m_Rules = rules;
            m_Extract = extract;

            m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);
            m_TestFolder = appSettings.TestFolder(workflowId);

            // Lets the form see key presses before the focused child control, so the KeyDown and
            // KeyUp handlers can forward Ctrl and Shift to the image editor.
            KeyPreview = true;
            RaltaVik.Mru.Initialize(btnDirectory, m_TestFolder.Directories);

            imgPage.ToolType = ToolType.Zoom;
            imgPage.ExtractsColor = Color.DodgerBlue;

            // All three lists share the same settings and the same FileBrowser, so they read the
            // page that the dialog has open.
            lstScaleAnchorWords.AppSettings = lstAnchorWords.AppSettings = lstMarks.AppSettings = m_AppSettings;
            lstScaleAnchorWords.Browser = lstAnchorWords.Browser = lstMarks.Browser = m_Browser;
            // The same field array fills all three field pickers, so each can select a field by
            // its Id.
            lstField.Properties.Items.AddRange(fields);
            lstScaleAnchorField.Properties.Items.AddRange(fields);
            lstAnchorField.Properties.Items.AddRange(fields);

            // Display must run before SelectDirectory so the controls hold the rule's values,
            // including the master, before a document is picked.
            Display(m_Settings);

            // Opens the first remembered test directory; this also selects a file in lstFile.
            SelectDirectory(m_TestFolder.Directories[0]);

            // A pageIndex of -1 leaves the page as SelectDirectory and the file selection set it.
            if (-1 != pageIndex)
            {
                SetPage(pageIndex);
            }
        }

        #endregion
        #region Settings

        /// <summary>
        /// Copies a settings object into the controls. The apply condition and mark settings are
        /// read through DeepCopy into the dialog's fields, and Save later hands those field objects
        /// back. When paste is true the master is left unchanged, so pasting another rule's
        /// settings keeps the current master document.
        /// </summary>
        private void Display(ExtractRuleExtractMark settings, bool paste = false)
        {
            txtDescription.Text = settings.Description;
            lstField.SelectTypeId(settings.FieldId);
            m_ApplyCondition = settings.ApplyCondition.DeepCopy();
            // The combo box index is the enum value itself, so the list items must follow the enum
            // order.
            lstCondition.SelectedIndex = (int)m_ApplyCondition.Condition;
            txtPage.Value = settings.PageNumber;
            if (!paste)
            {
                SetMaster(settings.Master);
            }

            m_ExtractMarkSettings = settings.ExtractMarkSettings.DeepCopy();
            chkDeskew.Checked = settings.Deskew;
            chkAutoRotate.Checked = settings.AutoRotate;
            txtBrightness.Value = m_ExtractMarkSettings.Brightness;
            lstDropOut.SelectedIndex = (int)m_ExtractMarkSettings.DropOut;
            lstThickeningHor.SelectedIndex = m_ExtractMarkSettings.ThickeningHorizontal;
            lstThickeningVer.SelectedIndex = m_ExtractMarkSettings.ThickeningVertical;
            chkScale.Checked = m_ExtractMarkSettings.Scale;
            lstScaleAnchorField.SelectTypeId(m_ExtractMarkSettings.ScaleAnchorFieldId);
            lstScaleAnchorWords.Value = m_ExtractMarkSettings.ScaleAnchors;
            chkRegister.Checked = m_ExtractMarkSettings.Register;
            lstAnchorField.SelectTypeId(m_ExtractMarkSettings.AnchorFieldId);
            lstAnchorWords.Value = m_ExtractMarkSettings.Anchors;
            txtDefaultValue.Text = m_ExtractMarkSettings.MarkDefaultValue;
            lstBlackLevelMode.SelectedIndex = m_ExtractMarkSettings.BlackLevelMode;
            txtBlackLevelCount.Value = m_ExtractMarkSettings.BlackLevelCount;
            txtBlackLevelPercentage.Value = Convert.ToDecimal(m_ExtractMarkSettings.BlackLevelPercentage);
            txtBlackLevelMinDiff.Value = m_ExtractMarkSettings.BlackLevelMinDifferencePercentage;
            txtBlackLevelMaxDiff.Value = m_ExtractMarkSettings.BlackLevelMaxDifferencePercentage;
            // The stored value is mapped to its list position; for example, stored value 3 gives
            // MultipleMarksOrder[3] = 2, the third item.
            lstMultipleMarks.SelectedIndex = MultipleMarksOrder[m_ExtractMarkSettings.MultipleMarks];
            lstMarks.Value = m_ExtractMarkSettings.Marks;
            chkOverwrite.Checked = settings.Overwrite;
            chkClearIfBlank.Checked = settings.ClearIfBlank;
        }

        /// <summary>
        /// Writes the control values into settings, the reverse of Display. A field picker with no
        /// selection stores Guid.Empty. Afterwards settings refers to the dialog's m_ApplyCondition
        /// and m_ExtractMarkSettings objects.
        /// </summary>
        private void Save(ExtractRuleExtractMark settings)
        {
            settings.Description = txtDescription.Text.Trim();
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            // The condition is set on m_ApplyCondition after it is assigned, which works because
            // settings now refers to the same object.
            settings.ApplyCondition = m_ApplyCondition;
            m_ApplyCondition.Condition = (ApplyConditionSettings.ApplyCondition)lstCondition.SelectedIndex;
            settings.PageNumber = (int)txtPage.Value;
            // The master is read from the Tag, which holds the full path; the text box only shows
            // the file name.
            settings.Master = (string)txtMaster.Tag;

            settings.ExtractMarkSettings = m_ExtractMarkSettings;
            settings.Deskew = chkDeskew.Checked;
            settings.AutoRotate = chkAutoRotate.Checked;
            m_ExtractMarkSettings.Brightness = (int)txtBrightness.Value;
            m_ExtractMarkSettings.DropOut = (ExtractMarkSettings.ColorDropOut)lstDropOut.SelectedIndex;
            m_ExtractMarkSettings.ThickeningHorizontal = lstThickeningHor.SelectedIndex;
            m_ExtractMarkSettings.ThickeningVertical = lstThickeningVer.SelectedIndex;
            m_ExtractMarkSettings.Scale = chkScale.Checked;
            m_ExtractMarkSettings.ScaleAnchorFieldId = ((Field)lstScaleAnchorField.SelectedItem)?.Id ?? Guid.Empty;
            m_ExtractMarkSettings.ScaleAnchors = lstScaleAnchorWords.Value;
            m_ExtractMarkSettings.Register = chkRegister.Checked;
            m_ExtractMarkSettings.AnchorFieldId = ((Field)lstAnchorField.SelectedItem)?.Id ?? Guid.Empty;
            m_ExtractMarkSettings.Anchors = lstAnchorWords.Value;
            m_ExtractMarkSettings.MarkDefaultValue = txtDefaultValue.Text;
            m_ExtractMarkSettings.BlackLevelMode = lstBlackLevelMode.SelectedIndex;
            m_ExtractMarkSettings.BlackLevelCount = txtBlackLevelCount.Value;
            m_ExtractMarkSettings.BlackLevelPercentage = (float)txtBlackLevelPercentage.Value;
            m_ExtractMarkSettings.BlackLevelMinDifferencePercentage = Convert.ToInt32(txtBlackLevelMinDiff.Value);
            m_ExtractMarkSettings.BlackLevelMaxDifferencePercentage = Convert.ToInt32(txtBlackLevelMaxDiff.Value);
            // The same table turns the list position back into the stored value; for example,
            // position 2 gives MultipleMarksOrder[2] = 3.
            m_ExtractMarkSettings.MultipleMarks = MultipleMarksOrder[lstMultipleMarks.SelectedIndex];
            m_ExtractMarkSettings.Marks = lstMarks.Value;
            settings.Overwrite = chkOverwrite.Checked;
            settings.ClearIfBlank = chkClearIfBlank.Checked;
        }

        // Maps between the list order and the stored value, in both directions
        private static readonly int[] MultipleMarksOrder = new int[] { 0, 1, 3, 2 };

        #endregion
        #region Form Handlers

        /// <summary>
        /// Sizes the group panels to their splitter panels, restores the window and splitter
        /// layout, and then settles the master document against the file that SelectDirectory
        /// picked.
        /// </summary>
        private void ExtractRuleExtractMarkSetupDialog_Load(object sender, EventArgs e)
        {
            grpViewer.Size = new Size(splitSettings.Panel1.Width, grpViewer.Height);
            grpSettings.Size = new Size(splitSettings.Panel2.Width, grpSettings.Height);
            grpResult.Size = new Size(splitResult.Panel2.Width - 4, grpResult.Height);

            // The splitter positions are read before AllowResize and assigned after it, so the
            // stored positions are the ones applied last; the current positions are the defaults.
            var registry = m_AppSettings.WindowSettings("SharedSetup");
            int splitterResult1 = registry.ReadInt32("SplitterResult", splitResult.SplitterPosition);
            int splitterSettings1 = registry.ReadInt32("SplitterSettings", splitSettings.SplitterPosition);

            this.AllowResize(m_AppSettings.WindowSettings("SharedSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, false);

            splitResult.SplitterPosition = splitterResult1;
            splitSettings.SplitterPosition = splitterSettings1;

            // The master check only runs when a file is selected; with an empty folder there is
            // nothing to compare.
            if (-1 != lstFile.SelectedIndex)
            {
                // A rule without a master takes the selected file as its master.
                if (string.IsNullOrEmpty((string)txtMaster.Tag))
                {
                    SetMaster(((NumberedFileName)lstFile.SelectedItem).FullFileName); // Set the Master only after this form has finished its Load event
                }
                else
                {
                    // string.Compare here is case-sensitive, so the same path with different
                    // letter case still counts as a different document.
                    if (0 != string.Compare((string)txtMaster.Tag, ((NumberedFileName)lstFile.SelectedItem).FullFileName))
                    {
                        DialogResult response = RalritorMessageBox.Show("Do you want to keep the current document or switch to the master?\r\n\r\nOnly the Master allows you to save changes.",
                        Text, new string[] { "Keep Current", "Switch to Master", "Cancel" }, MessageBoxDefaultButton.Button1);

                        // The code handles Cancel by closing the form and DialogResult.No ("Switch
                        // to Master") by loading the master through its menu item. Any other
                        // result keeps the current document.
                        switch (response)
                        {
                            case DialogResult.Cancel:
                                Close();
                                break;
                            case DialogResult.No:
                                this.mnuMasterLoad.PerformClick();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the image and closes the browser so the displayed page and the open document are
        /// released when the dialog closes.
        /// </summary>
        private void ExtractRuleExtractMarkSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            imgPage.Clear();
            m_Browser.Close();
        }

        /// <summary>
        /// Handles Escape at form level. The first press ends a mouse capture in the image editor,
        /// such as a drag in progress, and only a press without capture closes the form. Returning
        /// true stops the key from reaching other controls.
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
        /// Passes Ctrl and Shift key presses to the image editor; they reach the form because of
        /// KeyPreview.
        /// </summary>
        private void ExtractRuleExtractMarkSetupDialog_KeyDown(object sender, KeyEventArgs e)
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

        /// <summary>
        /// Matches KeyDown, so the image editor sees each modifier key released.
        /// </summary>
        private void ExtractRuleExtractMarkSetupDialog_KeyUp(object sender, KeyEventArgs e)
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
        #region File/Page Management

        private void btnDirectory_Click(object sender, EventArgs e)
        {
            // The folder browser starts in the most recent directory; an empty result is ignored
            // by SelectDirectory.
            SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0], ""));
        }

        /// <summary>
        /// Opens a directory as the test folder. A null or empty directory does nothing, so a
        /// cancelled browse leaves everything as it was. Otherwise the directory is put into the
        /// MRU list, its files are listed, and one is selected: the remembered test file, else the
        /// first file not in a subfolder, else the first entry.
        /// </summary>
        private void SelectDirectory(string directory)
        {
            if (!String.IsNullOrEmpty(directory))
            {
                // The directory is known to be non-empty here, so the title becomes caption plus "
                // - " plus the directory.
                Text = string.Format(String.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);
                m_TestFolder.Directories = RaltaVik.Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);

                // Repaints the form so the new title and MRU menu show before the file list is
                // built.
                Update();

                lstFile.Properties.Items.Clear();
                bool none = true;
                if (Directory.Exists(directory))
                {
                    // Counts the directory plus one separator character; for example, "C:\Test"
                    // gives 8.
                    int length = directory.Length + 1;
                    Utilities.ListFiles(lstFile, 0, directory, length);

                    if (0 < lstFile.Properties.Items.Count)
                    {
                        NumberedFileName file = null;
                        int fileNotIncludedIndex = -1;
                        String testFile = m_TestFolder.File;
                        none = false;
                        // With no selection first, the following assignment always changes the
                        // selection, even when the same index is chosen again.
                        lstFile.SelectedIndex = -1;
                        for (int i = 0; i < lstFile.Properties.Items.Count; i++)
                        {
                            NumberedFileName temp = (NumberedFileName)lstFile.Properties.Items[i];
                            // Compares full paths ignoring case, so the remembered file is found
                            // even if its letter case differs.
                            if (String.Compare(temp.FullFileName, testFile, System.StringComparison.CurrentCultureIgnoreCase) == 0)
                            {
                                file = temp;
                                break;
                            }
                            else if (-1 == temp.FileName.IndexOf('\\') && (-1 == fileNotIncludedIndex))
                            {
                                fileNotIncludedIndex = i; // Rather than the first file
                            }
                        }
                        if (null == file)
                        {
                            // For example, with entries "Sub\a.pdf" and "b.pdf" and no remembered
                            // match, index 1 is chosen; with only "Sub\a.pdf", index 0 is chosen.
                            lstFile.SelectedIndex = (0 <= fileNotIncludedIndex) ? fileNotIncludedIndex : 0;
                        }
                        else
                        {
                            lstFile.SelectedItem = file;
                        }
                    }
                }

                // No files leaves the list empty. Navigation is disabled, the page view
                // is cleared and the open document is released.
                if (none)
                {
                    // Clearing the remembered file stops a later visit from looking for a file
                    // that is not listed.
                    m_TestFolder.File = string.Empty;
                    lstFile.SelectedIndex = -1;
                    btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
                    grpDocument.Text = "Document";
                    ClearPage();
                    m_Browser.Close();
                }
            }
        }

        /// <summary>
        /// Stores the master's full path in the Tag and shows only its file name. An empty or null
        /// master clears the Tag but leaves the text as it was. If Path.GetFileName throws, for
        /// example on a path with invalid characters, the exception is swallowed and the text stays
        /// as it was.
        /// </summary>
        private void SetMaster(string master)
        {
            txtMaster.Tag = master;
            if (!string.IsNullOrEmpty(master))
            {
                try
                {
                    txtMaster.Text = Path.GetFileName(master);
                }
                catch
                {
                }
            }
        }

        private void btnDocumentFirst_Click(object sender, EventArgs e)
        {
            SetDocument(0);
        }

        private void btnDocumentPrevious_Click(object sender, EventArgs e)
        {
            // At the first document this asks for index -1, which SetDocument ignores.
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
        /// Out-of-range indexes are ignored, so First, Previous, Next and Last never move past the
        /// ends of the list; an empty list accepts no index.
        /// </summary>
        private void SetDocument(int documentIndex)
        {
            if (-1 < documentIndex && documentIndex < lstFile.Properties.Items.Count)
            {
                lstFile.SelectedIndex = documentIndex;
            }
        }

        /// <summary>
        /// Resets the page view to "no page". Setting m_PageIndex to -1 means the next SetPage(0)
        /// counts as a change and loads the page.
        /// </summary>
        private void ClearPage()
        {
            m_PageIndex = -1;

            btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
            grpPage.Text = "Page";
            imgPage.ClearPage();
            // Drops the values from the previous page along with the result texts and the value
            // tree.
            m_FieldValue = new FieldValue();
            lstResultMark.Text = String.Empty;
            txtResultPage.Text = String.Empty;
            lstValues.Nodes.Clear();
        }

        /// <summary>
        /// Shows a page of the open document; force reloads the current page. The request is
        /// clamped to the document; for example, with 5 pages a request of 7 becomes 4 and -1
        /// becomes 0. A document with no pages clears the view instead.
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

                    // Checked again after clamping, so a request that clamps to the page already
                    // shown does not reload it.
                    if ((m_PageIndex != pageIndex) || force)
                    {
                        // All three lists get the new page index so their overlays follow the
                        // page.
                        lstScaleAnchorWords.PageIndex = lstAnchorWords.PageIndex = lstMarks.PageIndex = m_PageIndex = pageIndex;
                        btnPageFirst.Enabled = btnPagePrevious.Enabled = (0 < m_PageIndex);
                        // For example, on page index 4 of 5, 5 > 5 is false, so Next and Last are
                        // disabled.
                        btnPageNext.Enabled = btnPageLast.Enabled = (m_Browser.PageCount > (m_PageIndex + 1));
                        btnPageGoTo.Enabled = (1 < m_Browser.PageCount);
                        // The label counts from 1; index 0 of 5 pages shows "Page 1 / 5".
                        grpPage.Text = String.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
                        grpPage.Update();
                        imgPage.SetPage(m_Browser, m_PageIndex, new ImageSelection(), 0, 300);
                        ListChanged();
                    }
                }
                // Runs for every request that passed the first check, including ones that clamp to
                // the current page or find no pages.
                AutoTest(500);
            }
        }

        private void btnPageFirst_Click(object sender, EventArgs e)
        {
            SetPage(0);
        }

        private void btnPagePrevious_Click(object sender, EventArgs e)
        {
            // At the first page this asks for -1, which SetPage clamps to 0; with page 0 already
            // shown, no page is reloaded.
            SetPage(m_PageIndex - 1);
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex + 1);
        }

        #endregion
    }
}
