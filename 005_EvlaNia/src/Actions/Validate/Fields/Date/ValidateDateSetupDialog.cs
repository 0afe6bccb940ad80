/*
 * Edits one date-validation rule while showing test documents, so the user can draw the rule's
 * zone on a real page. The constructor fills the combo lists, and Display copies the rule into the
 * controls. SelectDirectory then picks a test file, and lstFile_SelectedIndexChanged opens it in
 * m_Browser. SetRulePage and SetPage show the rule's page in imgPage. The zone is rebuilt by the
 * ImageSelection property from the Down states of the bar items plus m_SelectionCm and
 * m_ImageSizeCm, which imgPage events and SetPage keep current. OK runs CheckSettings and then
 * Save back into the same rule object, and clipboard copy and paste reuse Save and Display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using RaltaVik;
using RaltaVik.Extensions;

using MiroNor;

using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib.Exceptions;
using EvlaNia.OcrLib;

namespace EvlaNia.Actions.Validate.Fields.Date
{
  public partial class ValidateDateSetupDialog : XtraForm
  {
    /// <summary>
    /// Zero-based index of the page shown in imgPage. The value -1 means no page is shown, so the
    /// next SetPage call always renders.
    /// </summary>
    private int m_PageIndex = -1;

    private readonly AppSettings m_AppSettings;
    /// <summary>
    /// The rule being edited. Save writes into it only from btnOK_Click; mnuCopy saves into a deep
    /// copy instead, so this object stays untouched until OK.
    /// </summary>
    private readonly ValidateDate m_Settings;
    private readonly ServerInfo m_ServerInfo;
    private readonly TestFolderSettings m_TestFolder;
    /// <summary>
    /// These four values are passed unchanged to m_Browser.OpenFile for every test document that is
    /// opened.
    /// </summary>
    private readonly string[] m_Passwords;
    private readonly int m_FitTypes;
    private readonly string m_PageSize;
    private readonly int m_JpegQuality;
    /// <summary>
    /// All fields of the workflow. They fill the From and To lists and are handed to
    /// CalculateDateSetupDialog.
    /// </summary>
    private readonly Field[] m_Fields;

    /// <summary>
    /// Working copy edited by ExtractTextSetupDialog. Display replaces it with a deep copy of the
    /// rule's settings, and Save hands this object to the rule.
    /// </summary>
    private ExtractTextSettings m_ExtractTextSettings = new ExtractTextSettings();

    /// <summary>
    /// Rule number, rule label and " - Setup". SelectDirectory appends the current test folder to
    /// it to form the window title.
    /// </summary>
    private readonly string m_Caption;
    private readonly FileBrowser m_Browser;
    /// <summary>
    /// Zone rectangle and page size in centimetres. imgPage_RectangleChanged and SetPage update
    /// them, Display sets them, and ImageSelection reads them.
    /// </summary>
    private RectangleF m_SelectionCm;
    private SizeF m_ImageSizeCm;
    /// <summary>
    /// Working copy that CalculateDateSetupDialog edits in place. Save stores it in the rule.
    /// </summary>
    private CalculateDateSettings m_CalculateDate;

    /// <summary>
    /// Pushes every rule setting into the controls; it is used by the constructor and by Paste. It
    /// reads settings.FieldIds[0], so the rule must carry at least one field id.
    /// </summary>
    private void Display(ValidateDate settings)
    {
      txtDescription.Text = settings.Description;

      // Selecting the field can fire lstField_SelectedIndexChanged, which overwrites txtLabel. The
      // stored label is therefore assigned further down, after this selection, so the stored label
      // wins.
      lstField.SelectTypeId(settings.FieldIds[0]);
      // The zone is applied only when one was stored, so a rule without an image selection keeps
      // the designer zone.
      if (null != settings.ImageSelection)
      {
        Display(settings.ImageSelection);

        m_SelectionCm = settings.ImageSelection.SelectionCm.DeepCopy();
        m_ImageSizeCm = settings.ImageSelection.ImageSizeCm.DeepCopy();
      }
      // The remaining settings apply whether or not a zone was stored.
      {
        txtLabel.Text = settings.FieldLabel;
        // lstView, lstZoom and lstCursor map enum values straight to item positions, so the
        // designer's item order must match the enum order. Save casts the index back the same way.
        lstView.SelectedIndex = (int)settings.View;
        txtPage.Value = (decimal)settings.PageNumber;
        lstZoom.SelectedIndex = (int)settings.ZoomType;
        txtFontSize.Value = settings.FontSize;
        chkExtractText.Checked = settings.AllowExtractText;
        // The value is inverted because lstDefaultTool lists "Zoom" before "Select Text".
        // DefaultTool 0 selects index 1 ("Select Text"), and 1 selects "Zoom"; Save applies the
        // same inversion.
        lstDefaultTool.SelectedIndex = 1 - settings.DefaultTool;
        // The rule's own object is not edited, so the sub-dialog changes only reach the rule
        // through Save on OK.
        m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy();
        chkAlwaysCheck.Checked = settings.AlwaysCheck;
        chkDoubleEntry.Checked = settings.DoubleEntry;
        lstDoubleEntryField.SelectTypeId(settings.DoubleEntryFieldId);
        chkRequired.Checked = settings.Required;
        chkCheckIfConfidence.Checked = settings.CheckIfConfidence;
        txtIfConfidence.Value = (decimal)settings.Confidence;
        chkCheckIfBlank.Checked = settings.CheckIfBlank;
        chkCheckIfNotBlank.Checked = settings.CheckIfNotBlank;
        chkSticky.Checked = settings.Sticky;

        chkCalculated.Checked = settings.Calculated;
        // This is a deep copy for the same reason as the extract-text settings: Cancel leaves the
        // rule's calculation untouched.
        m_CalculateDate = settings.CalculateDate.DeepCopy();
        txtFormat.Value = settings.Format;
        txtMinimumLength.Value = (decimal)settings.MinimumLength;
        SelectMinMax(lstMinimumValue, settings.MinimumValue);
        // Index 0 is "+" and index 1 is "-". A false value selects "-".
        lstMinimumOffset.SelectedIndex = settings.MinimumPlus ? 0 : 1;
        txtMinimumDays.Value = (decimal)settings.MinimumDays;
        SelectMinMax(lstMaximumValue, settings.MaximumValue);
        lstMaximumOffset.SelectedIndex = settings.MaximumPlus ? 0 : 1;
        txtMaximumDays.Value = (decimal)settings.MaximumDays;
        lstCursor.SelectedIndex = (int)settings.CursorInfo;
      }
    }

    /// <summary>
    /// Restores a zone by clicking the matching bar items with PerformClick. Their ItemClick
    /// handlers then set the Down states, the drop-down captions, imgPage's selection type and its
    /// tool, exactly as a user click would. The default branches cover Lasso, TopLeft and any other
    /// value.
    /// </summary>
    private void Display(ImageSelection imageSelection)
    {
      // The Automatic item is a separate check item outside the exclusive selection-type group, so
      // its state is copied as is.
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
    /// Writes the controls back into settings, trimming the description and label. Called for OK
    /// and for Copy; Copy runs no CheckSettings, so the field may be unselected here.
    /// </summary>
    private void Save(ValidateDate settings)
    {
      settings.Description = txtDescription.Text.Trim();

      // With no field selected, the name becomes empty and the id becomes Guid.Empty.
      settings.Name = ((Field)lstField.SelectedItem)?.FieldLabel ?? string.Empty;
      settings.m_FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
      // ImageSelection builds a new object from the current buttons and zone fields.
      settings.ImageSelection = ImageSelection;
      settings.FieldLabel = txtLabel.Text.Trim();
      settings.View = (FieldView)lstView.SelectedIndex;
      settings.PageNumber = (int)txtPage.Value;
      settings.ZoomType = (ScaleMode)lstZoom.SelectedIndex;
      settings.FontSize = (int)txtFontSize.Value;
      settings.AllowExtractText = chkExtractText.Checked;
      settings.DefaultTool = 1 - lstDefaultTool.SelectedIndex;
      settings.ExtractTextSettings = m_ExtractTextSettings;
      settings.AlwaysCheck = chkAlwaysCheck.Checked;
      settings.DoubleEntry = chkDoubleEntry.Checked;
      settings.DoubleEntryFieldId = ((Field)lstDoubleEntryField.SelectedItem)?.Id ?? Guid.Empty;
      settings.Required = chkRequired.Checked;
      settings.CheckIfConfidence = chkCheckIfConfidence.Checked;
      settings.Confidence = (int)txtIfConfidence.Value;
      settings.CheckIfBlank = chkCheckIfBlank.Checked;
      settings.CheckIfNotBlank = chkCheckIfNotBlank.Checked;
      settings.Sticky = chkSticky.Checked;

      settings.Calculated = chkCalculated.Checked;
      settings.CalculateDate = m_CalculateDate;
      settings.Format = txtFormat.Value;
      settings.MinimumLength = (int)txtMinimumLength.Value;
      settings.MinimumValue = SelectedMinMax(lstMinimumValue);
      // Any index other than 0 gives false, including -1 when nothing is selected.
      settings.MinimumPlus = 0 == lstMinimumOffset.SelectedIndex;
      settings.MinimumDays = (int)txtMinimumDays.Value;
      settings.MaximumValue = SelectedMinMax(lstMaximumValue);
      settings.MaximumPlus = 0 == lstMaximumOffset.SelectedIndex;
      settings.MaximumDays = (int)txtMaximumDays.Value;
      settings.CursorInfo = (FieldCursorInfo)lstCursor.SelectedIndex;
    }

    /// <summary>
    /// Selects the stored From or To value. Field references are stored as "{" + field id + "}" and
    /// are matched against the Field items. Fixed choices are stored as "0", "1" or "2", the first
    /// three list entries; for example, "1" in the From list selects "Any past date". A value that
    /// matches nothing leaves the selection as it is.
    /// </summary>
    private static void SelectMinMax(ComboBoxEdit control, string value)
    {
      if (value.StartsWith("{"))
      {
        foreach (var item in control.Properties.Items)
        {
          var field = item as Field;
          if (null != field)
          {
            if (value == "{" + field.Id + "}")
            {
              control.SelectedItem = item;
              return;
            }
          }
        }
      }
      else
      {
        // Only the three fixed entries are looked up, so the separator at index 3 is never
        // selected from a stored value.
        int index = Array.IndexOf(new string[] { "0", "1", "2" }, value);
        if (-1 != index)
        {
          control.SelectedIndex = index;
        }
      }
    }

    /// <summary>
    /// Turns the current choice into its stored form. It reads the displayed text rather than the
    /// item, because FieldIndexToLabel replaces the text of a field choice with "{ Field,
    /// &lt;field&gt; }". That text is matched back to its Field and returned as "{" + id + "}". Any
    /// other text returns the selected index as a string, for example "2" for "Last day of the
    /// year", or "-1" when nothing is selected.
    /// </summary>
    private static string SelectedMinMax(ComboBoxEdit control)
    {
      string text = control.Text;
      if (text.StartsWith("{"))
      {
        foreach (var item in control.Properties.Items)
        {
          var field = item as Field;
          if (null != field)
          {
            // This string must match FieldIndexToLabel's format exactly; both rely on Field's
            // ToString.
            if (text == "{ Field, " + (field) + " }")
            {
              return "{" + field.Id + "}";
            }
          }
        }
      }
      return control.SelectedIndex.ToString();
    }

    /// <summary>
    /// Derived from which exclusive bar item is down. Lasso is the fallback when Page, Top and
    /// Bottom are all up.
    /// </summary>
    private SelectionType SelectionType
    {
      get
      {
        if (btnSelectionTypePage.Down)
        {
          return SelectionType.Page;
        }
        if (btnSelectionTypeTop.Down)
        {
          return SelectionType.Top;
        }
        if (btnSelectionTypeBottom.Down)
        {
          return SelectionType.Bottom;
        }
        return SelectionType.Lasso;
      }
    }

    /// <summary>
    /// Same pattern for the lasso anchor corner, with TopLeft as the fallback.
    /// </summary>
    private ContentAlignment Alignment
    {
      get
      {
        if (btnLassoTopRight.Down)
        {
          return ContentAlignment.TopRight;
        }
        if (btnLassoBottomLeft.Down)
        {
          return ContentAlignment.BottomLeft;
        }
        if (btnLassoBottomRight.Down)
        {
          return ContentAlignment.BottomRight;
        }
        return ContentAlignment.TopLeft;
      }
    }

    /// <summary>
    /// A new object is built on every read. It is used by Save, SetPage and Copy Zone, so each of
    /// them sees the current buttons and rectangle.
    /// </summary>
    private ImageSelection ImageSelection
    {
      get
      {
        return new ImageSelection(btnSelectionTypeAuto.Checked, SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm);
      }
    }

    /// <summary>
    /// The order matters. The lists must be filled before Display, because SelectTypeId and
    /// SelectMinMax look up existing items. SelectDirectory comes last because selecting a file
    /// triggers SetRulePage, which reads the page number Display has just set.
    /// </summary>
    public ValidateDateSetupDialog(AppSettings appSettings, ValidateDate settings, string ruleNumber, ServerInfo serverInfo, TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, Field[] freeFields)
    {
      InitializeComponent();

      Opacity = 0; // avoid slight resizing flicker when opened

      m_AppSettings = appSettings;
      m_Settings = settings;
      m_ServerInfo = serverInfo;
      m_TestFolder = testFolder;
      m_Passwords = passwords;
      m_FitTypes = fitTypes;
      m_PageSize = pageSize;
      m_JpegQuality = jpegQuality;
      m_Fields = fields;

      // One browser holds the open test document. It is closed on reset in SelectDirectory and in
      // FormClosing.
      m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);

      // Set controls to anchor right so widening the dialog will widen the controls with it
      foreach (var control in new Control[] { lstField, txtLabel, lstView, panelSettings, txtFormat, lstMinimumValue, lstMaximumValue, horizontalLine3 })
      {
        control.Anchor |= AnchorStyles.Right;
      }

      // The title keeps this caption and gets the test folder appended by SelectDirectory.
      m_Caption = ruleNumber + " " + settings.Label + " - Setup";

      // KeyPreview lets the form's KeyDown and KeyUp see Ctrl and Shift before the focused control
      // does, so they can be forwarded to imgPage.
      KeyPreview = true;
      RaltaVik.Mru.Initialize(btnDirectory, m_TestFolder.Directories);

      imgPage.ToolType = ToolType.SelectSetup;
      // This handler is detached again in FormClosing.
      imgPage.RectangleChanged += new SelectionEventHandler(imgPage_RectangleChanged);

      // Only free fields can be validated here. The double-entry list starts with an empty Field
      // as the "none" choice and then offers the fields that are not free.
      lstField.Properties.Items.AddRange(freeFields);
      lstDoubleEntryField.Properties.Items.Add(new Field());
      foreach (var field in fields)
      {
        if (!freeFields.Contains(field))
        {
          lstDoubleEntryField.Properties.Items.Add(field);
        }
      }

      txtFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
      ((EvaluateExtractDate)txtFormat.Evaluator).Evaluate(654321); // Trigger syntax check now
      // The four fixed strings fill indices 0 to 3, so field items start at index 4. SelectMinMax
      // maps "0" to "2" onto the first three, and index 3 is the separator line.
      lstMinimumValue.Properties.Items.AddRange(new List<string>() { "Today", "Any past date", "First day of the year", "------------- Fields -------------" });
      lstMinimumValue.Properties.Items.AddRange(fields);
      lstMaximumValue.Properties.Items.AddRange(new List<string>() { "Today", "Any future date", "Last day of the year", "------------- Fields -------------" });
      lstMaximumValue.Properties.Items.AddRange(fields);

      Display(m_Settings);
      // Directories[0] is the first entry of the MRU list and must exist.
      SelectDirectory(m_TestFolder.Directories[0]);
    }

    private void ValidateDateSetupDialog_Load(object sender, EventArgs e)
    {
      // The size comes from the "SharedValidateSetup" window settings, the same key under which
      // splitSettings_SplitterMoved stores the splitter.
      this.AllowResize(m_AppSettings.WindowSettings("SharedValidateSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);

      // If no position is stored, the designer's splitter position stays.
      int splitter = m_AppSettings.WindowSettings("SharedValidateSetup").ReadInt32("SplitterSettings", splitSettings.SplitterPosition);
      splitSettings.SplitterPosition = splitter;
    }

    /// <summary>
    /// Runs on both OK and Cancel. It detaches the rectangle handler before clearing the image and
    /// releases the open document.
    /// </summary>
    private void ValidateDateSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      imgPage.RectangleChanged -= new SelectionEventHandler(imgPage_RectangleChanged);
      imgPage.Clear();
      m_Browser.Close();
    }

    /// <summary>
    /// Escape is handled here, before the form's CancelButton. While imgPage holds the mouse
    /// capture during a drag, Escape only ends the drag; otherwise it closes the dialog. Returning
    /// true stops any further handling of the key.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (Keys.Escape == keyData)
      {
        if (imgPage.Capture)
        {
          // Preempt form closing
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
    /// Forwards Ctrl and Shift presses to imgPage, which receives them through KeyPreview; other
    /// keys are ignored.
    /// </summary>
    private void ValidateDateSetupDialog_KeyDown(object sender, KeyEventArgs e)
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

    private void ValidateDateSetupDialog_KeyUp(object sender, KeyEventArgs e)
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
    /// Runs whenever the zone in imgPage changes. If imgPage now reports Lasso while another type
    /// is chosen, for example after drawing while Top Half was down, the Lasso item is clicked so
    /// the buttons follow. The new rectangle is then kept for ImageSelection.
    /// </summary>
    private void imgPage_RectangleChanged(object sender, EventArgs e)
    {
      if (imgPage.Enabled)
      {
        if (SelectionType != imgPage.SelectionTyp)
        {
          if (SelectionType.Lasso == imgPage.SelectionTyp)
          {
            btnSelectionTypeLasso.PerformClick();
          }
        }
        m_SelectionCm = imgPage.SelectionCm;
      }
    }

    private void btnDirectory_Click(object sender, EventArgs e)
    {
      // The browse starts at the current test folder. A null or empty result makes SelectDirectory
      // return without change.
      string path = Utilities.BrowseForDirectory(m_TestFolder.Directories[0], "");
      SelectDirectory(path);
    }

    /// <summary>
    /// Switches the test folder: it updates the title and MRU list, lists the files and picks one.
    /// An exact case-insensitive match with the remembered file wins. Otherwise the first file
    /// directly in the folder (no backslash in its name) is picked, and failing that index 0. For
    /// example, with no remembered match and files "sub\a.pdf" and "b.pdf", index 1 is chosen.
    /// </summary>
    private void SelectDirectory(string directory)
    {
      if (string.IsNullOrEmpty(directory))
      {
        return;
      }
      Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", m_Caption, directory);
      m_TestFolder.Directories = RaltaVik.Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);

      // Repaints the title and MRU button before the possibly slow file listing.
      Update();

      lstFile.Properties.Items.Clear();
      bool resetDocument = true;
      if (System.IO.Directory.Exists(directory))
      {
        Utilities.ListFiles(lstFile, 0, directory, directory.Length + 1);
        if (0 < lstFile.Properties.Items.Count)
        {
          NumberedFileName bestMatch = null;
          int bestMatchIndex = -1;
          string helpSuggestion = m_TestFolder.File;
          resetDocument = false;
          lstFile.SelectedIndex = -1;
          for (int index = 0; index < lstFile.Properties.Items.Count; index++)
          {
            NumberedFileName fileName = (NumberedFileName)lstFile.Properties.Items[index];
            if (0 == string.Compare(fileName.FullFileName, helpSuggestion, StringComparison.CurrentCultureIgnoreCase))
            {
              bestMatch = fileName;
              break;
            }
            if ((-1 == fileName.FileName.IndexOf('\\')) && (-1 == bestMatchIndex)) // Ignore files that are in sub directories
            {
              bestMatchIndex = index;
            }
          }
          if (null == bestMatch)
          {
            lstFile.SelectedIndex = (0 <= bestMatchIndex) ? bestMatchIndex : 0;
          }
          else
          {
            lstFile.SelectedItem = bestMatch;
          }
        }
      }
      // A missing or empty folder forgets the remembered file, disables document navigation,
      // clears the page and closes the browser.
      if (resetDocument)
      {
        m_TestFolder.File = string.Empty;
        lstFile.SelectedIndex = 0;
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
    /// Out-of-range indices are ignored, so Previous at the first document does nothing. Changing
    /// the selection opens the file through lstFile_SelectedIndexChanged.
    /// </summary>
    private void SetDocument(int documentIndex)
    {
      if ((0 <= documentIndex) && (documentIndex < lstFile.Properties.Items.Count))
      {
        lstFile.SelectedIndex = documentIndex;
      }
    }

    /// <summary>
    /// Resets m_PageIndex to -1 so the next SetPage renders, disables page navigation and blanks
    /// the image.
    /// </summary>
    private void ClearPage()
    {
      m_PageIndex = -1;
      btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
      grpPage.Text = "Page";
      imgPage.ClearPage();
    }

    /// <summary>
    /// Shows a page and does nothing when it is already shown, unless force is set. The index is
    /// clamped into range: with 5 pages, 7 becomes 4 and -3 becomes 0. The second comparison skips
    /// the render when the clamp lands on the current page. A document with no pages clears the
    /// view.
    /// </summary>
    private void SetPage(int pageIndex, bool force = false)
    {
      if ((m_PageIndex != pageIndex) || force)
      {
        if (0 == m_Browser.PageCount)
        {
          ClearPage();
          return;
        }
        pageIndex = Math.Max(Math.Min(pageIndex, m_Browser.PageCount - 1), 0);
        if ((m_PageIndex != pageIndex) || force)
        {
          m_PageIndex = pageIndex;
          btnPageFirst.Enabled = btnPagePrevious.Enabled = (0 < m_PageIndex);
          btnPageNext.Enabled = btnPageLast.Enabled = (m_Browser.PageCount > m_PageIndex + 1);
          btnPageGoTo.Enabled = (1 < m_Browser.PageCount);
          grpPage.Text = string.Format("Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount);
          grpPage.Update();
          // The page is rendered with the current zone. The image size is then read back so saved
          // zones carry this page's size.
          imgPage.SetPage(m_Browser, m_PageIndex, ImageSelection, 0, 300);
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
      using (var pageGoToDialog = new PageGoToDialog(m_AppSettings, m_Browser.PageCount) { PageNumber = m_PageIndex + 1 })
      {
        if (DialogResult.OK == pageGoToDialog.ShowDialog())
        {
          // The dialog works with 1-based page numbers, and SetPage takes a zero-based index.
          SetPage(pageGoToDialog.PageNumber - 1);
        }
      }
    }

    /// <summary>
    /// Lasso uses the drawing tool. Page, Top and Bottom are fixed regions, so their handlers
    /// switch imgPage to the zoom tool. The Down check passes because SetSelectionType has just
    /// marked the clicked item.
    /// </summary>
    private void btnSelectionTypeLasso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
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

    /// <summary>
    /// Keeps the four items mutually exclusive and mirrors the chosen one on the drop-down button.
    /// Alignment applies only to Lasso. The Tag strings "0" to "3" are converted into
    /// SelectionType, so they must follow the enum's values.
    /// </summary>
    private void SetSelectionType(DevExpress.XtraBars.BarButtonItem option)
    {
      btnSelectionType.Image = option.LargeGlyph;
      btnSelectionType.Text = option.Caption;
      btnLassoAlignment.Enabled = (option == btnSelectionTypeLasso);
      foreach (var barButtonItem in new[] { btnSelectionTypeLasso, btnSelectionTypePage, btnSelectionTypeTop, btnSelectionTypeBottom })
      {
        barButtonItem.Down = (option == barButtonItem);
      }
      imgPage.SelectionTyp = (SelectionType)Convert.ToInt32(option.Tag);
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

    /// <summary>
    /// The caption gets a line break, for example "Align\r\nTop Right", which the wrapping
    /// drop-down button shows on two lines.
    /// </summary>
    private void SetAlignment(DevExpress.XtraBars.BarButtonItem option)
    {
      btnLassoAlignment.Image = option.LargeGlyph;
      btnLassoAlignment.Text = "Align\r\n" + option.Caption;
      foreach (var barButtonItem in new[] { btnLassoTopLeft, btnLassoTopRight, btnLassoBottomLeft, btnLassoBottomRight })
      {
        barButtonItem.Down = (option == barButtonItem);
      }
    }

    /// <summary>
    /// Opens the chosen test document. The header shows its position, such as "Document 3 / 10".
    /// The file is reopened only when it differs, case-insensitively, from the one the browser
    /// holds. Afterwards the rule's page is shown whether or not opening succeeded.
    /// </summary>
    private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
    {
      lstFile.Update();
      if (null == lstFile.SelectedItem)
      {
        return;
      }
      string selectedFile = ((NumberedFileName)lstFile.SelectedItem).FullFileName;
      grpDocument.Text = string.Format("Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count);
      if (0 != string.Compare(selectedFile, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase))
      {
        m_TestFolder.File = selectedFile;
        btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = (0 < lstFile.SelectedIndex);
        btnDocumentNext.Enabled = btnDocumentLast.Enabled = (lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1);
        btnDocumentGoTo.Enabled = (1 < lstFile.Properties.Items.Count);
        try
        {
          m_Browser.OpenFile(m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality);
        }
        catch (Exception exception)
        {
          string msg = exception.Message;
          if (exception is InvalidPasswordException)
          {
            msg += "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";
          }
          XtraMessageBox.Show(this, msg, Text);
        }
        // Resetting to -1 makes SetPage render even when the new document's target index equals
        // the old one.
        m_PageIndex = -1;
        SetRulePage();
      }
    }

    /// <summary>
    /// DialogResult is set to None first so a failed check keeps the dialog open. Any exception
    /// from CheckSettings or Save is shown as a message, and only a clean save sets OK, which
    /// closes the dialog.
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
    /// A field is required, and a Lasso zone needs a valid rectangle; the other selection types
    /// need no drawing. Focus moves to the offending control before the exception is thrown.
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
    }

    private void lstFile_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // Index 1 is the ellipsis button added second in the designer; index 0 is the drop-down
      // arrow.
      if (1 == e.Button.Index) // Go To Document
      {
        GotoDocument();
      }
    }

    /// <summary>
    /// Lets the user pick a document by name. The returned name is relative to Directories[0] and
    /// is matched case-insensitively against the listed full paths. If nothing matches, the
    /// selection stays as it is.
    /// </summary>
    private void GotoDocument()
    {
      if ((0 < lstFile.Properties.Items.Count) && (-1 != lstFile.SelectedIndex))
      {
        using (var documentGoToDialog = new DocumentGoToDialog(m_AppSettings, m_TestFolder.Directories[0], ((NumberedFileName)lstFile.SelectedItem).FileName))
        {
          if (DialogResult.OK == documentGoToDialog.ShowDialog())
          {
            foreach (var pdfFile in lstFile.Properties.Items.Cast<NumberedFileName>())
            {
              if (0 == string.Compare(Path.Combine(m_TestFolder.Directories[0], documentGoToDialog.FileName), pdfFile.FullFileName, StringComparison.CurrentCultureIgnoreCase))
              {
                lstFile.SelectedItem = pdfFile;
                break;
              }
            }
          }
        }
      }
    }

    private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Paste is offered when the clipboard holds either a whole rule or just a zone.
      mnuPaste.Enabled = null != ClipBoard.FromClipboard<ValidateDate>() || (null != ClipBoard.FromClipboard<ImageSelection>());
    }

    private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The rule is saved into a deep copy, so m_Settings stays unchanged. No CheckSettings runs,
      // so incomplete rules can be copied too.
      var settings = m_Settings.DeepCopy();
      try
      {
        Save(settings);
        ClipBoard.ToClipboard((ISerializable)settings);
      }
      catch
      {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
    }

    private void mnuCopyZone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      try
      {
        ClipBoard.ToClipboard((ISerializable)ImageSelection);
      }
      catch
      {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
    }

    /// <summary>
    /// A whole rule is preferred over a bare zone. After either one, the current page is redrawn
    /// with force so the pasted zone appears.
    /// </summary>
    private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      ValidateDate settings = ClipBoard.FromClipboard<ValidateDate>();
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

    private void lstMru_MouseClick(object sender, MouseEventArgs e)
    {
      lstMruContainer.HidePopup();
      Update();

      // Each MRU entry is tab-separated text, and its second part is the directory. With no
      // selection the value is null, and SelectDirectory ignores it.
      SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
    }

    /// <summary>
    /// Restarting the timer debounces typing. Entering "12" renders once, 500 ms after the last
    /// change, instead of once for "1" and again for "12".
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
    /// Converts the rule's page number into an index. Positive numbers are 1-based, negative
    /// numbers count from the end, and 0 gives index 0. With 10 pages, 3 gives 2 and -1 gives 9,
    /// the last page; SetPage clamps anything beyond the range. A failing conversion falls back to
    /// the first page.
    /// </summary>
    private void SetRulePage()
    {
      try
      {
        int pageNumber = Convert.ToInt32(txtPage.Value);
        if (0 < pageNumber) // page number given, make it zero based
        {
          pageNumber--;
        }
        else if (0 > pageNumber) // negative page offset given, count backward
        {
          pageNumber = m_Browser.PageCount + pageNumber;
        }
        SetPage(pageNumber);
      }
      catch
      {
        SetPage(0);
      }
    }

    private void lstField_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The label follows the chosen field's text; Display sets the stored label after this runs.
      txtLabel.Text = lstField.Text;
    }

    private void lstView_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 2 is "Read only", which has no validation settings to edit.
      panelSettings.Enabled = (2 != lstView.SelectedIndex); // Read only

      if (!btnSelectionType.Enabled)
      {
        imgPage.ClearSelection();
      }
    }

    private void lstZoom_SelectedIndexChanged(object sender, EventArgs e)
    {
      // lstZoom's item order maps to ScaleMode values. Index 4 is "Font size", the only mode that
      // uses the point size.
      imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
      foreach (var control in new Control[] { txtFontSize, lblFontSizeUnit })
      {
        control.Enabled = (4 == lstZoom.SelectedIndex);
      }
    }

    private void txtFontSize_EditValueChanged(object sender, EventArgs e)
    {
      // When imgPage is not yet in font-size mode, the combo's mode is applied again after the
      // size is set.
      imgPage.FontSize = Convert.ToInt32(txtFontSize.Value);
      if (ScaleMode.FontSize != imgPage.ScaleMode)
      {
        imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
      }
    }

    private void chkExtractText_CheckedChanged(object sender, EventArgs e)
    {
      foreach (var control in new Control[] { btnExtractText, btnTestExtractText, lblDefaultTool, lstDefaultTool })
      {
        control.Enabled = chkExtractText.Checked;
      }
    }

    private void btnExtractText_Click(object sender, EventArgs e)
    {
      // The dialog receives the working copy m_ExtractTextSettings, which Save later hands to the
      // rule.
      using (var extractTextSetup = new ExtractTextSetupDialog(m_AppSettings, m_ExtractTextSettings, m_ServerInfo))
      {
        extractTextSetup.ShowDialog();
      }
    }

    private void btnTestExtractText_Click(object sender, EventArgs e)
    {
    }

    private void chkDoubleEntry_CheckedChanged(object sender, EventArgs e)
    {
      lstDoubleEntryField.Enabled = chkDoubleEntry.Checked;
    }

    private void lstMinimumValue_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A field choice is shown as "{ Field, <field> }", the text SelectedMinMax parses back. The
      // separator entry is shown as "Today".
      lstMinimumValue.Text = FieldIndexToLabel(lstMinimumValue);
    }

    private void lstMaximumValue_SelectedIndexChanged(object sender, EventArgs e)
    {
      lstMaximumValue.Text = FieldIndexToLabel(lstMaximumValue);
    }

    /// <summary>
    /// Returns null when nothing is selected.
    /// </summary>
    private static string FieldIndexToLabel(ComboBoxEdit control)
    {
      var field = control.SelectedItem as Field;
      if (null != field)
      {
        return "{ Field, " + (field) + " }";
      }
      return (control.SelectedItem as string)?.Replace("------------- Fields -------------", "Today");
    }

    private void chkCalculated_CheckedChanged(object sender, EventArgs e)
    {
      btnCalculateSetup.Enabled = chkCalculated.Checked;
    }

    private void btnCalculateSetup_Click(object sender, EventArgs e)
    {
      // The dialog edits m_CalculateDate, the working copy that Save stores in the rule.
      using (var dialog = new CalculateDateSetupDialog(m_AppSettings, m_CalculateDate, m_Fields))
      {
        dialog.ShowDialog();
      }
    }

    private void splitSettings_SplitterMoved(object sender, EventArgs e)
    {
      // The splitter position is written and the settings are serialized on every move, under the
      // key the Load handler reads.
      m_AppSettings.WindowSettings("SharedValidateSetup").Write("SplitterSettings", splitSettings.SplitterPosition);
      m_AppSettings.Serialize();
    }

    private void chkAlwaysCheck_CheckedChanged(object sender, EventArgs e)
    {
      // With Always check on, the conditional triggers (confidence, blank and not blank) are
      // disabled.
      foreach (var control in new Control[] { chkCheckIfConfidence, panelIfConfidence, chkCheckIfBlank, chkCheckIfNotBlank })
      {
        control.Enabled = !chkAlwaysCheck.Checked;
      }
    }

    private void chkCheckIfConfidence_CheckedChanged(object sender, EventArgs e)
    {
      foreach (var control in new Control[] { txtIfConfidence, lblIfConfidence })
      {
        control.Enabled = chkCheckIfConfidence.Checked;
      }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      // Opens the help page for this rule through the shell.
      System.Diagnostics.Process.Start("https://www.help.example/metaserver/help/validate/040-040");
    }

    private void ValidateDateSetupDialog_SizeChanged(object sender, EventArgs e)
    {
      // Sizes the parts by hand. The image and the settings tab follow the split container's
      // height, and the image is 2 pixels narrower than its panel. The scrollable settings area
      // fills the tab below its own top edge, less 1 pixel.
      imgPage.Height = grpSettings.Height = splitSettings.Height;
      imgPage.Width = splitSettings.Panel1.Width - 2;
      xtraScrollableControl1.Height = grpSettings.Height - xtraScrollableControl1.Top - 1;
    }
  }
}
