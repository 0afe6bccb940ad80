/*
 * Edits a CsvColumnDate in a modal dialog. The constructor fills the From/To lists and calls
 * Display to copy the settings into the controls; OK runs CheckSettings and then Save, which
 * writes the controls back into that same object. The extract-text and calculate-date settings are
 * deep-copied into fields on display, edited in place by their own setup dialogs, and assigned
 * back on save. Until OK succeeds, m_Settings keeps its original values. Date bounds are stored as
 * strings, either a list index such as "1" or a field reference in braces, and SelectMinMax and
 * SelectedMinMax convert between the two forms. Copy and Paste move whole CsvColumnDate objects
 * through the clipboard.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.OcrLib;
using EvlaNia.MetaServer;
using EvlaNia.Actions.Validate.Fields.Date;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
  public partial class CsvColumnDateSetupDialog : XtraForm
  {
    private readonly RaltaVik.AppSettings m_AppSettings;
    private readonly CsvColumnDate m_Settings;
    private readonly ServerInfo m_ServerInfo;
    private readonly Field[] m_Fields;
    /// <summary>
    /// Working copy of the calculate-date settings, edited by CalculateDateSetupDialog and assigned
    /// to the settings only by Save.
    /// </summary>
    private CalculateDateSettings m_CalculateDate;
    /// <summary>
    /// Working copy of the extract-text settings. Display replaces it with a deep copy, and
    /// ExtractTextSetupDialog edits it in place.
    /// </summary>
    private ExtractTextSettings m_ExtractTextSettings = new ExtractTextSettings();

    public CsvColumnDateSetupDialog( RaltaVik.AppSettings appSettings, CsvColumnDate settings, ServerInfo serverInfo, string columnNumber, Field[] fields, Field[] columns)
    {
      this.InitializeComponent();
      this.Opacity = 0;
      this.m_AppSettings = appSettings;
      this.m_Settings = settings;
      this.m_ServerInfo = serverInfo;
      this.m_Fields = fields;

      // For example, column "3" with the label "Due" gives the title "3 Due - Setup".
      this.Text = columnNumber + " " + settings.Label + " - Setup";

      this.txtFormat.Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text);
      ((EvaluateExtractDate) this.txtFormat.Evaluator).Evaluate(654321);

      // The item order fixes the stored codes: "Today" is "0", "Any past date" is "1" and "First
      // day of the year" is "2". Save and Display rely on this order.
      this.lstMinimumValue.Properties.Items.AddRange(
        new List<string>()
        {
          "Today",
          "Any past date",
          "First day of the year"
        });

      this.lstMaximumValue.Properties.Items.AddRange(
        new List<string>()
        {
          "Today",
          "Any future date",
          "Last day of the year"
        });

      // This must run after both lists are filled, because SelectMinMax can select only items that
      // already exist.
      this.Display( this.m_Settings);
    }

    private void CsvColumnDateSetupDialog_Load(object sender, EventArgs e)
    {
      // Window settings are looked up by the form's Name.
      this.AllowResize(this.m_AppSettings.WindowSettings(this.Name));
    }
    private void btnOK_Click(object sender, EventArgs e)
    {
      // Resetting DialogResult keeps the modal form open when validation or saving throws, so the
      // user can correct the entry after the message box.
      this.DialogResult = DialogResult.None;
      try
      {
        this.CheckSettings();
        this.Save(this.m_Settings);
        this.DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, this.Text);
      }
    }


    /// <summary>
    /// Signals failure by throwing. The caller shows the message, and focus is already on the
    /// offending control.
    /// </summary>
    private void CheckSettings()
    {
      if (string.IsNullOrWhiteSpace(this.txtLabel.Text))
      {
        this.txtLabel.Focus();
        throw new Exception("Please enter the label.");
      }
    }
    private void Display( CsvColumnDate settings)
    {
      this.txtLabel.Text = settings.Name;

      this.lstView.SelectedIndex = (int) settings.View;

      this.chkExtractText.Checked = settings.AllowExtractText;
      // The list holds "Zoom" at index 0 and "Select Text" at index 1, so DefaultTool 0 selects
      // "Select Text" and DefaultTool 1 selects "Zoom". Save applies the same inversion.
      this.lstDefaultTool.SelectedIndex = 1 - settings.DefaultTool;
      this.m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy();

      this.chkAlwaysCheck.Checked = settings.AlwaysCheck;
      this.chkRequired.Checked = settings.Required;

      this.chkCheckIfBlank.Checked = settings.CheckIfBlank;
      this.chkCheckIfNotBlank.Checked = settings.CheckIfNotBlank;

      this.chkCalculated.Checked = settings.Calculated;
      this.m_CalculateDate = settings.CalculateDate.DeepCopy();

      this.txtFormat.Value = settings.Format;

      this.txtMinimumLength.Value = settings.MinimumLength;
      // An unrecognised bound value leaves the list's current selection unchanged.
      SelectMinMax(this.lstMinimumValue, settings.MinimumValue);
      this.lstMinimumOffset.SelectedIndex = settings.MinimumPlus ? 0 : 1;
      this.txtMinimumDays.Value = settings.MinimumDays;

      SelectMinMax(this.lstMaximumValue, settings.MaximumValue);
      this.lstMaximumOffset.SelectedIndex = settings.MaximumPlus ? 0 : 1;
      this.txtMaximumDays.Value = settings.MaximumDays;

      this.lstCursor.SelectedIndex = (int) settings.CursorInfo;
    }


    private void Save(CsvColumnDate settings)
    {
      // The label is stored trimmed, so "  Due " is saved as "Due".
      settings.Name = this.txtLabel.Text.Trim();

      settings.View = (FieldView) this.lstView.SelectedIndex;

      settings.AllowExtractText = this.chkExtractText.Checked;
      settings.DefaultTool = 1 - this.lstDefaultTool.SelectedIndex;
      // The settings now hold the same objects the dialog was editing, not copies of them.
      settings.ExtractTextSettings = this.m_ExtractTextSettings;

      settings.AlwaysCheck = this.chkAlwaysCheck.Checked;
      settings.Required = this.chkRequired.Checked;

      settings.CheckIfBlank = this.chkCheckIfBlank.Checked;
      settings.CheckIfNotBlank = this.chkCheckIfNotBlank.Checked;

      settings.Calculated = this.chkCalculated.Checked;
      settings.CalculateDate = this.m_CalculateDate;

      settings.Format = this.txtFormat.Value;

      settings.MinimumLength = (int) this.txtMinimumLength.Value;
      settings.MinimumValue = SelectedMinMax(this.lstMinimumValue);
      settings.MinimumPlus = this.lstMinimumOffset.SelectedIndex == 0;
      settings.MinimumDays = (int) this.txtMinimumDays.Value;

      settings.MaximumValue = SelectedMinMax(this.lstMaximumValue);
      settings.MaximumPlus = this.lstMaximumOffset.SelectedIndex == 0;
      settings.MaximumDays = (int) this.txtMaximumDays.Value;

      settings.CursorInfo = (FieldCursorInfo) this.lstCursor.SelectedIndex;
    }

    private static void SelectMinMax(ComboBoxEdit control, string value)
    {
      // A field reference such as "{42}" matches the Field item whose Id is 42. If no item
      // matches, nothing is selected.
      if (value.StartsWith("{"))
      {
        foreach (object o in control.Properties.Items)
        {
          if (o is Field v && (value == "{" + v.Id.ToString() + "}"))
          {
            control.SelectedItem = o;
            return;
          }
        }
      }
      else
      {
        // Only the codes "0", "1" and "2" are accepted, and they map directly to list indices.
        int n = Array.IndexOf(new string [] { "0", "1", "2"}, value);
        if (-1 != n)
        {
          control.SelectedIndex = n;
        }
      }
    }

    private static string SelectedMinMax(ComboBoxEdit control)
    {
      // This reads the displayed text rather than the item, because the SelectedIndexChanged
      // handlers rewrite field items as "{ Field, name }".
      string selectedValue = control.Text;
      if (selectedValue.StartsWith("{"))
      {
        foreach (object o in control.Properties.Items)
        {
          if (o is Field v)
          {
            // Turns the display form back into the stored form "{Id}", the form SelectMinMax
            // expects.
            if (selectedValue == "{ Field, " + v + " }")
            {
              return "{" + v.Id.ToString() + "}";
            }
          }
        }
      }

      // For built-in entries the index is the code, so "Any past date" gives "1". With nothing
      // selected the result is "-1".
      return control.SelectedIndex.ToString();
    }

    private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
    {
      // Paste is offered only when the clipboard can be read back as a CsvColumnDate.
      this.mnuPaste.Enabled = RaltaVik.Extensions.ClipBoard.FromClipboard<CsvColumnDate>() != null;
    }

    private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Saving into a deep copy puts the current, unconfirmed edits on the clipboard without
      // changing m_Settings.
      CsvColumnDate control = this.m_Settings.DeepCopy();
      try
      {
        this.Save( control);

        RaltaVik.Extensions.ClipBoard.ToClipboard( control);
      }
      catch
      {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
      }
    }

    private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      CsvColumnDate input = RaltaVik.Extensions.ClipBoard.FromClipboard<CsvColumnDate>();
      if (input != null)
      {
        // Only the controls are refreshed. The pasted values reach m_Settings only when OK is
        // pressed.
        this.Display( input);
      }
    }

    private void lstView_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 2 is "Read only", which disables every validation setting.
      this.panelSettings.Enabled = this.lstView.SelectedIndex != 2;
    }

    private void chkExtractText_CheckedChanged(object sender, EventArgs e)
    {
      Control[] controls = new Control[]
      {
        this.btnExtractText, this.btnTestExtractText,
        this.lblDefaultTool, this.lstDefaultTool
      };

      foreach (Control control in controls)
      {
        // These four controls are enabled only while the select-text tool is allowed.
        control.Enabled = this.chkExtractText.Checked;
      }
    }

    private void btnExtractText_Click(object sender, EventArgs e)
    {
      using (ExtractTextSetupDialog extractText = new ExtractTextSetupDialog(m_AppSettings, this.m_ExtractTextSettings, this.m_ServerInfo))
      {
        // The dialog result is ignored, and any edits already made to m_ExtractTextSettings are
        // kept.
        extractText.ShowDialog();
      }
    }

    private void btnTestExtractText_Click(object sender, EventArgs e)
    {

    }

    private void lstMinimumValue_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Replaces the shown text of the chosen item with the label that SelectedMinMax later
      // parses.
      this.lstMinimumValue.Text = FieldIndexToLabel( this.lstMinimumValue);
    }

    private void lstMaximumValue_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.lstMaximumValue.Text = FieldIndexToLabel( this.lstMaximumValue);
    }

    private static string FieldIndexToLabel(ComboBoxEdit control)
    {
      object o = control.SelectedItem;
      if (o is Field f)
      {
        return "{ Field, " + f + " }";
      }

      // A plain string item is shown as it is, except that the separator entry is shown as
      // "Today". With nothing selected the result is null.
      return (o as string)?.Replace("------------- Fields -------------", "Today");
    }

    private void chkCalculated_CheckedChanged(object sender, EventArgs e)
    {
      this.btnCalculateSetup.Enabled = this.chkCalculated.Checked;
    }

    private void btnCalculateSetup_Click(object sender, EventArgs e)
    {
      // The nested dialog edits m_CalculateDate in place and receives the field list so it can
      // offer fields.
      using (EvlaNia.Actions.Validate.Fields.Date.CalculateDateSetupDialog setup = new Date.CalculateDateSetupDialog( this.m_AppSettings, this.m_CalculateDate, this.m_Fields))
      {
        setup.ShowDialog();
      }
    }
    private void chkAlwaysCheck_CheckedChanged(object sender, EventArgs e)
    {
      foreach (CheckEdit control in new CheckEdit [] { this.chkCheckIfBlank, this.chkCheckIfNotBlank})
      {
        // When "Always check" is on, the blank and not-blank options are disabled but keep their
        // checked state.
        control.Enabled = !this.chkAlwaysCheck.Checked;
      }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      // Opens the help page through the shell's default handler.
      System.Diagnostics.Process.Start("https://www.help-portal.example/metaserver/help/validate/040-040");
    }
  }
}
