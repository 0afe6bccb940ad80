/*
 * Sets up compression options for converting PDF pages and tries them on pages from a test folder
 * before they are saved. The constructor loads the settings into the check buttons, then opens the
 * most recent test directory. Picking a directory fills lstFile, picking a file opens it in
 * m_Browser, and SetPage renders one page into imgPage. Test converts that page with a fresh
 * settings object built from the controls and shows the byte sizes and a preview. When Auto Test
 * is checked, page and option changes restart timerAutoTest so a test runs after a short pause. OK
 * writes the controls back into m_Settings, and resizing switches the navigation buttons between a
 * compact and a wide layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Globalization;
using EvlaNia.PdfLib.Exceptions;
using EvlaNia.Properties;
using System.IO;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ConvertToPdfMrc
{
  public partial class ConvertToPdfMrcSetupDialog : XtraForm
  {
    #region private fields

    private readonly RaltaVik.AppSettings m_AppSettings;
    private readonly ConvertToPdfMrcSettings m_Settings;
    private readonly ServerInfo m_ServerInfo;
    private readonly DateTime m_SetupStart;
    /// <summary>
    /// Passed unchanged to FileBrowser.OpenFile, together with the fit types, page size and JPEG
    /// quality, each time a test file is opened.
    /// </summary>
    private readonly string[] m_Passwords;
    private readonly int m_FitTypes;
    private readonly string m_PageSize;
    private readonly int m_JpegQuality;
    private readonly Field[] m_Fields;
    /// <summary>
    /// Holds the most recently used test directories (index 0 is the current one) and the last
    /// opened file, so the selection comes back on the next visit.
    /// </summary>
    private readonly TestFolderSettings m_TestFolder;

    private readonly string m_Caption;

    /// <summary>
    /// Opens the selected test file and supplies its page count, page images and single-page PDF
    /// extracts for testing.
    /// </summary>
    private readonly FileBrowser m_Browser = null;

    /// <summary>
    /// Created by the first Test call and reused by later ones, so the worker and its job folder
    /// persist until FormClosing shuts them down and deletes the folder.
    /// </summary>
    private PdfMrcEngineState m_PdfMrcEngineState;

    /// <summary>
    /// Zero-based index of the shown page, or -1 when no page is shown; SetPage uses it to skip
    /// requests for the page already shown.
    /// </summary>
    private int m_PageIndex = -1;
    /// <summary>
    /// Horizontal distance the controls to the right must move when a button group switches size;
    /// with the designer layout it is 321 - 209 = 112.
    /// </summary>
    private int m_LargeSmallDifference;
    /// <summary>
    /// Right edge of lineTest in the compact layout (777 + 7 = 784), used as the width threshold
    /// for the wide document buttons.
    /// </summary>
    private int m_LineEndRight;
    /// <summary>
    /// Tops of the three rows of compact buttons (3, 28 and 53 with the designer layout); the wide
    /// layout uses only the first.
    /// </summary>
    private int[] m_LineTop;
    /// <summary>
    /// Gap from a group's leading line to its first and second button columns; with the designer
    /// layout 87 - 86 = 1 and 158 - 86 = 72.
    /// </summary>
    private int[] m_SmallOffset;
    /// <summary>
    /// Compact sizes of the first button column (70 x 24) and the second (50 x 24), restored when
    /// the layout shrinks.
    /// </summary>
    private Size[] m_SmallSize;
    /// <summary>
    /// Current layout state of each navigation group, compared in SizeChanged so the controls move
    /// only when the state actually flips.
    /// </summary>
    private bool m_LargeDocumentButtons = false;
    private bool m_LargePageButtons = false;

    #endregion

    #region Life Cycle

    public ConvertToPdfMrcSetupDialog(
      RaltaVik.AppSettings appSettings,
      ConvertToPdfMrcSettings settings,
      string actionNumber,
      ServerInfo serverInfo,
      Guid workflowId,
      string workflowName,
      string[] passwords,
      int fitTypes,
      string pageSize,
      int jpegQuality,
      Field[] fields,
      DateTime setupStart,
      bool trace)
    {
      // Builds the controls declared in the designer part before any field or control below is
      // touched.
      this.InitializeComponent();

      this.Opacity = 0;

      m_Caption = actionNumber + " " + settings.Label + " - Setup";

      m_AppSettings = appSettings;
      m_Settings = settings;
      m_ServerInfo = serverInfo;
      m_SetupStart = DateTime.Now;

      m_Passwords = passwords;
      m_FitTypes = fitTypes;
      m_PageSize = pageSize;
      m_JpegQuality = jpegQuality;
      m_Fields = fields;

      // The browser is created here, but no file is opened until a file is selected in lstFile.
      m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);

      m_TestFolder = appSettings.TestFolder(workflowId);

      // Lets the form see Ctrl and Shift in KeyDown/KeyUp before the focused control does, so the
      // image editor learns the modifier state.
      this.KeyPreview = true;

      RaltaVik.Mru.Initialize(btnDirectory, m_TestFolder.Directories);

      // Filling the controls runs the compression setters, which only schedule a test when Auto
      // Test is checked, and it starts unchecked.
      this.Display(m_Settings);

      // Requires at least one entry in Directories; opening it selects a file, which opens the
      // document and its first page.
      this.SelectDirectory(m_TestFolder.Directories[0]);
    }

    #endregion

    #region Settings

    /// <summary>
    /// Copies settings into the controls; Save reverses it, and the pair is used for m_Settings,
    /// for clipboard copies and for test runs.
    /// </summary>
    private void Display(ConvertToPdfMrcSettings settings)
    {
      txtDescription.Text = settings.Description;
      Compression = settings.Compression;
      CompressionMrc = settings.CompressionMrc;
      CompressionJ2K = settings.CompressionJ2K;
      btnConvertTextBased.Checked = settings.ConvertTextBased;
    }

    /// <summary>
    /// Writes the current control values into whatever object is passed, so Test can build a
    /// temporary settings object without touching m_Settings before OK.
    /// </summary>
    private void Save(ConvertToPdfMrcSettings settings)
    {
      settings.Description = txtDescription.Text;
      settings.Compression = Compression;
      settings.CompressionMrc = CompressionMrc;
      settings.CompressionJ2K = CompressionJ2K;
      settings.ConvertTextBased = btnConvertTextBased.Checked;
    }

    #endregion

    #region Event Handlers

    private void ConvertToPdfMrcSetupDialog_Load(object sender, EventArgs e)
    {
      // Captures the designer layout once at load time; SizeChanged needs these numbers and
      // returns early until m_SmallOffset is set here.
      m_LargeSmallDifference = lineDocumentLarge.Left - lineDocumentSmall.Left;
      m_LineEndRight = lineTest.Right;
      m_LineTop = new int[] { btnDocumentPrevious.Top, btnDocumentNext.Top, btnDocumentGoTo.Top };
      m_SmallOffset = new int[] { btnDocumentPrevious.Left - lineDocumentStart.Right, btnDocumentFirst.Left - lineDocumentStart.Right };
      m_SmallSize = new Size[] { btnDocumentPrevious.Size, btnDocumentFirst.Size };

      this.AllowResize(m_AppSettings.WindowSettings("SharedDualViewSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);
    }

    private void ConvertToPdfMrcSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Tears down the preview, the open document and, when a test ran, the conversion worker
      // along with its job folder.
      txtSize.Text = txtSizeProcessed.Text = "";

      imgPage.Clear();

      m_Browser.Close();

      if (m_PdfMrcEngineState != null)
      {
        ConvertToPdfMrcSettings.CloseWorker(m_PdfMrcEngineState);
        RaltaVik.Utilities.DeleteDirectory(m_PdfMrcEngineState.WorkerJobFolder);
        m_PdfMrcEngineState = null;
      }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (keyData == Keys.Escape)
      {
        // While imgPage holds mouse capture, Escape only releases it; otherwise Escape closes the
        // dialog, and returning true consumes the key either way.
        if (imgPage.Capture)
        {
          imgPage.Capture = false;
        }
        else
        {
          this.Close();
        }
        return true;
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    private void ConvertToPdfMrcSetupDialog_KeyDown(object sender, KeyEventArgs e)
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

    private void ConvertToPdfMrcSetupDialog_KeyUp(object sender, KeyEventArgs e)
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

    private void btnDirectory_Click(object sender, EventArgs e)
    {
      // A cancelled browse returns nothing, which SelectDirectory ignores.
      SelectDirectory(RaltaVik.Utilities.BrowseForDirectory(m_TestFolder.Directories[0], ""));
    }

    private void SelectDirectory(string directory)
    {
      // Null or empty input leaves the title, the MRU list and the file list unchanged.
      if (string.IsNullOrEmpty(directory))
      {
        return;
      }

      this.Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);

      // Moves the directory to the front of the MRU list shown under btnDirectory and stores the
      // new list in the test folder settings.
      m_TestFolder.Directories = RaltaVik.Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);

      this.Update();

      lstFile.Properties.Items.Clear();

      bool directorySelected = true;

      if (Directory.Exists(directory))
      {
        // Fills lstFile with files from the directory; the last argument strips the directory
        // prefix, so a FileName that contains a backslash lies in a subdirectory.
        RaltaVik.Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);

        if (0 < lstFile.Properties.Items.Count)
        {
          NumberedFileName selected = null;
          int nonSubDirIndex = -1;
          string oldFile = m_TestFolder.File;

          directorySelected = false;

          // Clearing the selection first makes the following assignment a real change, so
          // SelectedIndexChanged fires and opens the file; the handler ignores the interim null
          // selection.
          lstFile.SelectedIndex = -1;

          for (int index = 0; index < lstFile.Properties.Items.Count; index++)
          {
            NumberedFileName file = (NumberedFileName)lstFile.Properties.Items[index];

            // The file opened last time is preferred, compared without regard to case.
            if (string.Compare(file.FullFileName, oldFile, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
              selected = file;
              break;
            }
            else
            {
              // remember first file in directory itself 
              if (-1 == file.FileName.IndexOf('\\') && -1 == nonSubDirIndex)
              {
                nonSubDirIndex = index;
              }
            }
          }

          // For example, with "sub\x.pdf" at index 0 and "b.pdf" at index 1 and no stored match,
          // index 1 is chosen; if every file lies in a subdirectory, index 0 is chosen.
          if (selected == null)
          {
            // select first file in directory itself or index 0
            lstFile.SelectedIndex = 0 <= nonSubDirIndex ? nonSubDirIndex : 0;
          }
          else
          {
            lstFile.SelectedItem = selected;
          }

        }
      }

      // A missing or empty directory leaves no document open, so navigation is disabled and the
      // shown page and browser are cleared.
      if (directorySelected)
      {
        m_TestFolder.File = string.Empty;

        lstFile.SelectedIndex = -1;

        btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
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
    /// Out-of-range indexes from the First/Previous/Next/Last buttons are ignored, so the selection
    /// stays put at either end.
    /// </summary>
    private void SetDocument(int documentIndex)
    {
      if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
      {
        lstFile.SelectedIndex = documentIndex;
      }
    }

    private void ClearPage()
    {
      m_PageIndex = -1;
      grpPage.Text = "Page";

      btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;

      imgPage.ClearPage();
    }

    /// <summary>
    /// Repeating the current page does nothing and does not schedule a test.
    /// </summary>
    private void SetPage(int pageIndex)
    {
      if (m_PageIndex != pageIndex)
      {
        if (m_Browser.PageCount == 0)
        {
          this.ClearPage();
        }
        else
        {
          // Clamps to the document; with 5 pages, 7 becomes 4 and -1 becomes 0.
          pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);

          // After clamping, the target can equal the shown page; it is then not reloaded, but an
          // auto test is still scheduled below.
          if (m_PageIndex != pageIndex)
          {
            m_PageIndex = pageIndex;

            btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
            btnPageNext.Enabled = btnPageLast.Enabled = m_Browser.PageCount > (m_PageIndex + 1);
            btnPageGoTo.Enabled = 1 < m_Browser.PageCount;

            grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
            grpPage.Update();

            // Sizes and preview describe the previous page's test result, so they are cleared
            // before the new page is drawn.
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
      // The dialog works with one-based page numbers, while m_PageIndex is zero-based.
      using (PageGoToDialog dialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount))
      {
        dialog.PageNumber = m_PageIndex + 1;

        if (DialogResult.OK == dialog.ShowDialog())
        {
          SetPage(dialog.PageNumber - 1);
        }
      }
    }

    private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
    {
      lstFile.Update();
      // Selection is briefly -1 while SelectDirectory reselects, so the null case must return
      // here.
      if (lstFile.SelectedItem == null)
      {
        return;
      }
      string fileName = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
      grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);

      // Reselecting the file already open in the browser only refreshes the label; the document is
      // not reopened.
      if (0 != string.Compare(fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase))
      {
        m_TestFolder.File = fileName;

        // Previous/First are enabled only past index 0, Next/Last only before the last item, and
        // Go To only when there is more than one file.
        btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
        btnDocumentNext.Enabled = btnDocumentLast.Enabled = lstFile.Properties.Items.Count > (lstFile.SelectedIndex + 1);
        btnDocumentGoTo.Enabled = 1 < lstFile.Properties.Items.Count;

        try
        {
          m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
        }
        catch (Exception ex)
        {
          string message = ex.Message;

          // A wrong or missing password gets a hint on where passwords are entered, because this
          // dialog has no field for them.
          if (ex is InvalidPasswordException)
          {
            message += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
          }

          XtraMessageBox.Show(this, message, this.Text);
        }

        // Resetting the index keeps SetPage from treating the new document's first page as the
        // page already shown.
        m_PageIndex = -1;
        SetRulePage();
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // None keeps the dialog open if checking or saving throws; btnOK has no DialogResult of its
      // own, so the form closes only after OK is set.
      this.DialogResult = DialogResult.None;

      try
      {
        this.CheckSettings();
        Save(m_Settings);
        this.DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, this.Text);
      }
    }

    private void CheckSettings()
    {
    }

    private void lstFile_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // Button 0 is the drop-down arrow; button 1 is the glyph button added in the designer, which
      // opens the Go To dialog.
      if (1 == e.Button.Index)
      {
        GotoDocument();
      }
    }

    private void GotoDocument()
    {
      // Needs a list with a selected item, because the dialog starts from the selected file's
      // relative name.
      if ((0 < lstFile.Properties.Items.Count) && (-1 != lstFile.SelectedIndex))
      {
        using (DocumentGoToDialog dialog = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
        {
          if (DialogResult.OK == dialog.ShowDialog())
          {
            foreach (NumberedFileName file in lstFile.Properties.Items)
            {
              // The dialog returns a name relative to the current test directory, so it is joined
              // to that directory before comparing with the full names; if nothing matches, the
              // selection stays.
              if (string.Compare(Path.Combine(m_TestFolder.Directories[0], dialog.FileName), file.FullFileName, StringComparison.CurrentCultureIgnoreCase) == 0)
              {
                lstFile.SelectedItem = file;
                break;
              }
            }
          }
        }
      }
    }

    private void btnTest_Click(object sender, EventArgs e)
    {
      // While Auto Test is on, the Test button switches it off instead of running a test.
      if (chkAutoTest.Checked)
      {
        chkAutoTest.Checked = false;
      }
      else
      {
        this.Test();
      }
    }

    private void chkAutoTest_CheckedChanged(object sender, ItemClickEventArgs e)
    {
      // The button shows "Auto Test" while auto testing and falls back to its Tag text "Test"
      // otherwise.
      btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as string;
      AutoTest();
    }

    private void AutoTest(int delayMilliseconds = 0)
    {
      if (chkAutoTest.Checked)
      {
        timerAutoTest.Stop();
        // Each call restarts the countdown, so rapid changes produce only one test after the last
        // one; a delay of 0 or less becomes 1 ms because a Windows Forms timer needs an interval
        // of at least 1.
        timerAutoTest.Interval = delayMilliseconds <= 0 ? 1 : delayMilliseconds;
        timerAutoTest.Start();
      }
    }

    private void timerAutoTest_Tick(object sender, EventArgs e)
    {
      // Stopping first makes the timer fire once per restart instead of repeating.
      timerAutoTest.Stop();
      this.Test();
    }

    private void Test()
    {
      try
      {
        using (new RaltaVik.WaitCursor(this))
        {

          try
          {
            // Disabling the button blocks a second test from starting while one is running, and
            // Update repaints it before the long work begins.
            btnTest.Enabled = false;
            this.Update();

            DateTime testStart = DateTime.Now;
            string invariantStart = testStart.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            // Each run gets its own folder, named from the start time down to fractions of a
            // second, under the module's temporary directory.
            string testDirectory = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), testStart.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
            RaltaVik.Utilities.CreateDirectory(testDirectory);
            try
            {
              // Extracts only the shown page into a standalone PDF inside the test folder.
              string pdfTempFile = m_Browser.PdfTempFile(testDirectory, m_PageIndex, btnConvertTextBased.Checked);

              ConvertToPdfMrcSettings settings = new ConvertToPdfMrcSettings();
              Save(settings);

              txtSize.Text = txtSizeProcessed.Text = "";
              imgPage.ClearPreview();

              // The job folder is emptied and recreated only when the engine state is first
              // created; later tests reuse both.
              if (m_PdfMrcEngineState == null)
              {
                string jobFolder = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MSQueueTempDirectory, m_AppSettings.ModuleLabel, "MrcSetup");
                RaltaVik.Utilities.DeleteDirectory(jobFolder);
                RaltaVik.Utilities.CreateDirectory(jobFolder);
                m_PdfMrcEngineState = new PdfMrcEngineState {WorkerJobFolder = jobFolder};
              }

              int pageCount;
              string processedFile;
              settings.ApplyEditPdfMrc(pdfTempFile, 1, m_Browser.IsSearchable, invariantStart, testDirectory, m_PdfMrcEngineState, true, out pageCount, out processedFile);

              txtSize.Text = string.Format("{0:#,0} bytes", new FileInfo(pdfTempFile).Length);
              // No processed file means the page was treated as text-based, so only the original
              // size can be shown.
              if (string.IsNullOrEmpty(processedFile))
              {
                txtSizeProcessed.Text = "Text-based PDF page detected";
              }
              else
              {
                txtSizeProcessed.Text = string.Format("{0:#,0} bytes", new FileInfo(processedFile).Length);
                Pdf pdf = new Pdf(2);
                pdf.OpenDocument(processedFile, null);
                // Renders the first page of the single-page result at the viewer's resolution for
                // display as the preview.
                SdkBitmap bitmap = pdf.Image(0, (int)imgPage.ImageDpi, true, 0, true);

                imgPage.SetPreview(bitmap, ColorMode.Color);

                pdf.Close();
              }
            }
            finally
            {
              // Removing the test folder is best effort; a failure here must not hide the test's
              // outcome or stop the button from being re-enabled.
              try
              {
                RaltaVik.Utilities.DeleteDirectory(testDirectory);
              }
              catch
              {
              }
            }
          }
          finally
          {
            btnTest.Enabled = true;
          }
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, this.Text);
      }
    }

    private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Paste is offered only when the clipboard holds data that reads back as these settings.
      mnuPaste.Enabled = null != RaltaVik.Extensions.ClipBoard.FromClipboard<ConvertToPdfMrcSettings>();
    }

    private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Starting from a deep copy of m_Settings carries values the dialog does not show into the
      // copy, while the values from the controls overwrite the rest.
      ConvertToPdfMrcSettings settings = m_Settings.DeepCopy();

      try
      {
        Save(settings);
        RaltaVik.Extensions.ClipBoard.ToClipboard(settings);
      }
      catch
      {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
      }
    }

    private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
    {
      ConvertToPdfMrcSettings settings = RaltaVik.Extensions.ClipBoard.FromClipboard<ConvertToPdfMrcSettings>();

      if (null != settings)
      {
        // Pasting changes only the controls; m_Settings stays unchanged until OK runs Save.
        this.Display(settings);
      }
    }

    private void lstMru_MouseClick(object sender, MouseEventArgs e)
    {
      lstMruContainer.HidePopup();
      this.Update();

      // MRU entries are tab-separated, and the second field is the directory; a null selection
      // passes null, which SelectDirectory ignores.
      this.SelectDirectory((lstMru.SelectedItem as string)?.Split('\x09')[1]);
    }

    private void SetRulePage()
    {
        try
        {
            // Picks the first page from the evaluated page list; if evaluation throws, the first
            // page is shown.
            SetPage(RaltaVik.NumberList.Evaluate(RaltaVik.NumberList.Normalize(""), m_Browser.PageCount)[0]);
        }
        catch
        {
            SetPage(0);
        }
    }
    
    private void btnHelp_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start(@"https://www.docs-portal.example/metaserver/help/convert/160-070/");
    }

    private void ConvertToPdfMrcSetupDialog_SizeChanged(object sender, EventArgs e)
    {
      // SizeChanged can fire before Load has captured the layout metrics.
      if (m_SmallOffset == null)
      {
        return;
      }

      // The wide document buttons appear once the panel extends past the compact end of the test
      // group plus the extra width they need: 784 + 112 = 896 with the designer layout.
      bool largeDocumentButtons = splitSettings.Panel1.Right > (m_LineEndRight + m_LargeSmallDifference);

      if (largeDocumentButtons != m_LargeDocumentButtons)
      {
        m_LargeDocumentButtons = largeDocumentButtons;

        int x = lineDocumentStart.Right;
        int y = m_SmallOffset[0];

        int width;
        if (largeDocumentButtons)
        {
          // Lays the five buttons out in a single row, each 1 pixel after the previous one;
          // starting at 87 with widths 44, 53, 44, 44 and 44, the row ends at 320, next to
          // lineDocumentLarge at 321.
          LargeButton(btnDocumentFirst, new Point(x + y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocFirst_32);
          LargeButton(btnDocumentPrevious, new Point(btnDocumentFirst.Right + y, m_LineTop[0]), btnDocumentPreviousLarge.Size, Resources.DocPrevious_32);
          LargeButton(btnDocumentNext, new Point(btnDocumentPrevious.Right+ y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocNext_32);
          LargeButton(btnDocumentLast, new Point(btnDocumentNext.Right + y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocLast_32);
          LargeButton(btnDocumentGoTo, new Point(btnDocumentLast.Right + y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocGoTo_32);
          width = m_LargeSmallDifference;
        }
        else
        {
          SmallButton(btnDocumentPrevious, new Point(x + m_SmallOffset[0], m_LineTop[0]), m_SmallSize[0], Resources.DocPrevious_16);
          SmallButton(btnDocumentNext, new Point(x + m_SmallOffset[0], m_LineTop[1]), m_SmallSize[0], Resources.DocNext_16);
          SmallButton(btnDocumentGoTo, new Point(x + m_SmallOffset[0], m_LineTop[2]), m_SmallSize[0], Resources.DocGoTo_16);
          SmallButton(btnDocumentFirst, new Point(x + m_SmallOffset[1], m_LineTop[0]), m_SmallSize[1], Resources.DocFirst_16);
          SmallButton(btnDocumentLast, new Point(x + m_SmallOffset[1], m_LineTop[1]), m_SmallSize[1], Resources.DocLast_16);
          width = - m_LargeSmallDifference;
        }

        // Every control to the right of the document group moves by the same amount, to the right
        // when widening and to the left when shrinking.
        Control[] moveControls = new Control[]
          {
            lineDocumentSmall, btnPagePrevious, btnPageNext, btnPageGoTo, btnPageFirst, btnPageLast, grpPage, linePage,
            btnCompressionMrc, btnCompressionMrcLow, btnCompressionMrcMedium, btnCompressionMrcHigh, btnCompressionJ2K, btnCompressionJ2KLow, btnCompressionJ2KMedium, btnCompressionJ2KHigh, lineConvert, btnConvertTextBased, grpCompression, lineCompression, btnTest, grpTest, lineTest
          };
        foreach (Control control in moveControls)
        {
          control.Location = new Point(control.Left + width, control.Top);
        }

        grpDocument.Size = new Size(lineDocumentSmall.Left - 1, grpDocument.Height);
      }

      // Wide page buttons require wide document buttons; once wide, they stay wide while the panel
      // still covers lineTest, but becoming wide needs another 112 pixels, which keeps the layout
      // from flipping back and forth near the threshold.
      bool largePageButtons = largeDocumentButtons && (m_LargePageButtons ? splitSettings.Panel1.Right > lineTest.Right : splitSettings.Panel1.Right > (lineTest.Right + m_LargeSmallDifference));

      if (largePageButtons != m_LargePageButtons)
      {
        m_LargePageButtons = largePageButtons;

        // The document group has already been rearranged above, so the page group starts from the
        // current position of lineDocumentSmall.
        int x = lineDocumentSmall.Right;
        int y = m_SmallOffset[0];

        int width;
        if (largePageButtons)
        {
          LargeButton(btnPageFirst, new Point(x + y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.PageFirst_32);
          LargeButton(btnPagePrevious, new Point(btnPageFirst.Right + y, m_LineTop[0]), btnDocumentPreviousLarge.Size, Resources.PagePrevious_32);
          LargeButton(btnPageNext, new Point(btnPagePrevious.Right+ y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.PageNext_32);
          LargeButton(btnPageLast, new Point(btnPageNext.Right + y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.PageLast_32);
          LargeButton(btnPageGoTo, new Point(btnPageLast.Right + y, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.PageGoTo_32);
          width = m_LargeSmallDifference;
        }
        else
        {
          SmallButton(btnPagePrevious, new Point(x + m_SmallOffset[0], m_LineTop[0]), m_SmallSize[0], Resources.PagePrevious_16);
          SmallButton(btnPageNext, new Point(x + m_SmallOffset[0], m_LineTop[1]), m_SmallSize[0], Resources.PageNext_16);
          SmallButton(btnPageGoTo, new Point(x + m_SmallOffset[0], m_LineTop[2]), m_SmallSize[0], Resources.PageGoTo_16);
          SmallButton(btnPageFirst, new Point(x + m_SmallOffset[1], m_LineTop[0]), m_SmallSize[1], Resources.PageFirst_16);
          SmallButton(btnPageLast, new Point(x + m_SmallOffset[1], m_LineTop[1]), m_SmallSize[1], Resources.PageLast_16);
          width = -m_LargeSmallDifference;
        }

        // The page buttons and grpPage were positioned explicitly above, so only linePage and the
        // controls to its right are shifted.
        Control[] moveControls = new Control[]
          {
            linePage, btnCompressionMrc,
            btnCompressionMrcLow, btnCompressionMrcMedium, btnCompressionMrcHigh, btnCompressionJ2K, btnCompressionJ2KLow, btnCompressionJ2KMedium, btnCompressionJ2KHigh, lineConvert, btnConvertTextBased, grpCompression, lineCompression, btnTest, grpTest, lineTest
        };
        foreach (Control control in moveControls)
        {
          control.Location = new Point(control.Left + width, control.Top);
        }

        grpPage.Size = new Size(linePage.Left - lineDocumentSmall.Right - 2, grpPage.Height);
      }
    }

    private void LargeButton(SimpleButton button, Point location, Size size, System.Drawing.Image image)
    {
      button.Location = location;
      button.Size = size;
      button.ImageOptions.Image = image;
      // Wide buttons drop the left-aligned text settings and put the image above the caption;
      // SmallButton puts both back.
      button.Appearance.Options.UseTextOptions = false;
      button.ImageOptions.Location = ImageLocation.TopCenter;
    }
    private void SmallButton(SimpleButton button, Point location, Size size, System.Drawing.Image image)
    {
      button.Location = location;
      button.Size = size;
      button.ImageOptions.Image = image;
      button.Appearance.Options.UseTextOptions = true;
      button.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      button.ImageOptions.Location = ImageLocation.MiddleLeft;
    }

    private void btnCompressionMrc_CheckedChanged(object sender, EventArgs e)
    {
      // Only the button that becomes checked pushes a value, so the partner being unchecked in the
      // same group does not send a second one.
      if (btnCompressionMrc.Checked)
      {
        Compression = 0;
      }
    }

    private void btnCompressionJ2K_CheckedChanged(object sender, EventArgs e)
    {
      if (btnCompressionJ2K.Checked)
      {
        Compression = 1;
      }
    }

    public int Compression
    {
      // Reads 1 whenever the MRC button is not checked, including the case where neither button
      // is.
      private get { return (btnCompressionMrc.Checked ? 0 : 1); }
      set
      {
        // Matches value % 2 against the Tag values ("0" for MRC, "1" for JPEG 2000), so 3 selects
        // JPEG 2000; a negative odd value gives "-1", matches nothing and unchecks both.
        CheckButton(new[] { btnCompressionMrc, btnCompressionJ2K }, Convert.ToString(value % 2));

        // Only the level buttons of the selected method stay enabled, while each level group keeps
        // its own checked button.
        foreach (CheckButton button in new[] { btnCompressionMrcHigh, btnCompressionMrcMedium, btnCompressionMrcLow })
        {
          button.Enabled = btnCompressionMrc.Checked;
        }
        foreach (CheckButton button in new[] { btnCompressionJ2KHigh, btnCompressionJ2KMedium, btnCompressionJ2KLow })
        {
          button.Enabled = btnCompressionJ2K.Checked;
        }

        AutoTest(500);
      }
    }

    private void btnCompressionMrcHigh_CheckedChanged(object sender, EventArgs e)
    {
      if (btnCompressionMrcHigh.Checked)
      {
        CompressionMrc = 0;
      }
    }

    private void btnCompressionMrcMedium_CheckedChanged(object sender, EventArgs e)
    {
      if (btnCompressionMrcMedium.Checked)
      {
        CompressionMrc = 1;
      }
    }

    private void btnCompressionMrcLow_CheckedChanged(object sender, EventArgs e)
    {
      if (btnCompressionMrcLow.Checked)
      {
        CompressionMrc = 2;
      }
    }

    public int CompressionMrc
    {
      // Tags map High to 0, Medium to 1 and Low to 2; if no button is checked, the getter reads 2.
      private get { return (btnCompressionMrcHigh.Checked ? 0 : (btnCompressionMrcMedium.Checked ? 1 : 2)); }
      set
      {
        // Values outside 0 to 2 match no Tag, so all three buttons are unchecked.
        CheckButton(new[] { btnCompressionMrcHigh, btnCompressionMrcMedium, btnCompressionMrcLow }, Convert.ToString(value));
        AutoTest(500);
      }
    }

    private void btnCompressionJ2KHigh_CheckedChanged(object sender, EventArgs e)
    {
      if (btnCompressionJ2KHigh.Checked)
      {
        CompressionJ2K = 0;
      }
    }

    private void btnCompressionJ2KMedium_CheckedChanged(object sender, EventArgs e)
    {
      if (btnCompressionJ2KMedium.Checked)
      {
        CompressionJ2K = 1;
      }
    }

    private void btnCompressionJ2KLow_CheckedChanged(object sender, EventArgs e)
    {
      if (btnCompressionJ2KLow.Checked)
      {
        CompressionJ2K = 2;
      }
    }
    public int CompressionJ2K
    {
      private get { return (btnCompressionJ2KHigh.Checked ? 0 : (btnCompressionJ2KMedium.Checked ? 1 : 2)); }
      set
      {
        CheckButton(new[] { btnCompressionJ2KHigh, btnCompressionJ2KMedium, btnCompressionJ2KLow }, Convert.ToString(value));
        AutoTest(500);
      }
    }

    /// <summary>
    /// Checks the first button whose Tag equals the selected text; buttons that share a GroupIndex
    /// uncheck the others.
    /// </summary>
    private static void CheckButton(CheckButton[] buttons, string selected)
    {
      bool found = false;
      foreach (CheckButton button in buttons)
      {
        if (selected == button.Tag as string)
        {
          button.Checked = true;
          found = true;
          break;
        }
      }

      // When nothing matches, each button is briefly taken out of its group so it can be unchecked
      // without the group logic acting on the change, and then its group is restored.
      if (!found)
      {
        foreach (CheckButton button in buttons)
        {
          int group = button.GroupIndex;
          button.GroupIndex = -1;
          button.Checked = false;
          button.GroupIndex = group;
        }
      }
    }

    private void btnConvertTextBased_CheckedChanged(object sender, EventArgs e)
    {
        // Whether text-based pages are converted changes the extract Test makes, so a new auto
        // test is scheduled.
        AutoTest(500);
    }
    #endregion
  }
}
