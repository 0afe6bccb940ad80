/*
 * Edits the input format, output format and sample text of a date format object, and shows a live
 * preview of the sample converted by FormatTextDate.Format. Display copies settings into the
 * editors and Save copies them back. The object passed in is written only when OK gets past
 * CheckSettings; Copy works on a deep copy and Paste only refills the editors, so Cancel leaves
 * the object unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvlaNia.Controls;
using EvlaNia.Evaluate.Formats;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using DevExpress.XtraBars;

namespace EvlaNia.OcrLib.Format.Date
{
  public partial class FormatTextDateSetupDialog : DevExpress.XtraEditors.XtraForm
  {
    private readonly AppSettings          m_AppSettings;
    /// <summary>
    /// Belongs to the caller and is changed in place only by Save on OK.
    /// </summary>
    private readonly FormatTextDate       m_Settings;

    private void Display(FormatTextDate settings)
    {
      txtInputFormat.Value    = settings.InputFormat;
      txtOutputFormat.Value   = settings.OutputFormat;
      txtExampleSource.Text   = settings.Example;

    }
    private void Save(FormatTextDate settings)
    {
      settings.InputFormat  = txtInputFormat.Value;
      settings.OutputFormat = txtOutputFormat.Value;
      settings.Example      = txtExampleSource.Text;
    }

    /// <summary>
    /// Each Formula editor gets its own evaluator, set up before Display fills the editors from the
    /// settings.
    /// </summary>
    public FormatTextDateSetupDialog(AppSettings appSettings, FormatTextDate settings)
    {
      InitializeComponent();
      Opacity          = 0.0;
      m_AppSettings    = appSettings;
      m_Settings       = settings;

      txtInputFormat.Evaluator  = new EvaluateExtractDate(null, Evaluate.EvaluateText.SyntaxType.Text);
      ((EvaluateExtractDate)txtInputFormat.Evaluator).Evaluate(654321);

      txtOutputFormat.Evaluator = new EvaluateFormatDateAndTime(null, Evaluate.EvaluateText.SyntaxType.Text);
      ((EvaluateFormatDateAndTime)txtOutputFormat.Evaluator).Evaluate(DateTime.Now);

      Display(m_Settings);
    }

    private void FormatTextDateSetupDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
    }
    private void btnOK_Click(object sender, EventArgs e)
    {
      // Reset first so that a failed check or save leaves the dialog open; setting it to OK closes
      // the modal dialog.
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
    /// Any exception thrown here is shown by btnOK_Click in a message box, and the dialog stays
    /// open.
    /// </summary>
    private void CheckSettings()
    {
    }

    #region Settings Popup Menu Handlers
    private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
    {
      // Paste is enabled only when the clipboard holds a FormatTextDate.
      mnuPaste.Enabled = (null != ClipBoard.FromClipboard<FormatTextDate>());
    }

    private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Saving into a copy puts the current edits on the clipboard without touching m_Settings.
      FormatTextDate currentSettings = m_Settings.DeepCopy();
      try
      {
        Save(currentSettings);
        ClipBoard.ToClipboard(currentSettings);
      }
      catch
      {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
    }
    private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
    {
      FormatTextDate clipboard = ClipBoard.FromClipboard<FormatTextDate>();
      if (null != clipboard)
      {
        Display(clipboard);
      }
    }
    #endregion

    private void txtInputFormat_EditValueChanged(object sender, EventArgs e)
    {
      UpdateExampleOutputFormat();
    }

    private void txtOutputFormat_EditValueChanged(object sender, EventArgs e)
    {
      UpdateExampleOutputFormat();
    }

    private void txtExampleSource_EditValueChanged(object sender, EventArgs e)
    {
      UpdateExampleOutputFormat();
    }

    /// <summary>
    /// Called by all three edit handlers. If Format throws, the preview shows "Error" in red; on
    /// success it takes the input editor's text color again, which clears an earlier red.
    /// </summary>
    private void UpdateExampleOutputFormat()
    {
      try
      {
        txtExampleOutput.Text               = FormatTextDate.Format(txtExampleSource.Text, txtInputFormat.Value, txtOutputFormat.Value);
        txtExampleOutput.Appearance.ForeColor = txtInputFormat.Appearance.ForeColor;
      }
      catch
      {
        txtExampleOutput.Text               = "Error";
        txtExampleOutput.Appearance.ForeColor = System.Drawing.Color.Red;
      }
    }
    private void btnHelp_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("https://www.help.example/metaserver/help/validate/040-080/#04-06-02");
    }
  }
}
