/*
 * Edits one ValidationSettings object for the organize action through a fixed dialog. The
 * constructor fills the controls from the settings with Display. OK runs CheckSettings and then
 * Save, which writes the controls back into that same object. Closing asks whether to save only
 * while m_Changed is true. Copy saves the controls into a deep copy and puts it on the clipboard;
 * Paste only displays clipboard settings, which reach m_Settings after a later Save. Mode index 1
 * swaps the standard panel for the classification panel, which occupies the same spot.
 */
using System;
using System.Collections.Generic;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.MetaServer;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using RaltaVik;
using DevExpress.Utils.Menu;
using RaltaVik.Extensions;
using EvlaNia.Dialogs;
using MiroNor;
using DevExpress.XtraEditors.Controls;

namespace EvlaNia.Actions.Organize
{
  public partial class OrganizeSetupDialog : DevExpress.XtraEditors.XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly ServerInfo m_ServerInfo;
    private readonly ValidationSettings m_Settings;
    /// <summary>
    /// Carried from Display to Save unchanged, because no control on this form edits it.
    /// </summary>
    private UpdateModelSettings m_UpdateModelSettings;
    /// <summary>
    /// While true, FormClosing asks whether to save; OK resets it so a successful OK closes without
    /// asking.
    /// </summary>
    private bool m_Changed;

    #region Data

    /// <summary>
    /// Builds a new array on each access. Box i holds RejectReasons[i], and its label shows i+1.
    /// </summary>
    private TextEdit[] txtRejectFields
    {
      get
      {
        return new TextEdit[]
        {
          this.txtReject0,
          this.txtReject1,
          this.txtReject2,
          this.txtReject3,
          this.txtReject4,
          this.txtReject5,
          this.txtReject6,
          this.txtReject7,
          this.txtReject8,
          this.txtReject9,
        };
      }
    }

    private void Display(ValidationSettings settings)
    {
      this.txtDescription.Text = settings.Description;
      this.chkAllowReject.Checked = settings.AllowReject;
      this.txtMenuLabel.Text = settings.MenuLabel;
      // The array order matches the buttons' Tag values 0 to 9, so Save recovers the same index
      // from the Tag. A MenuIcon outside 0..9 throws here. GroupIndex 3 keeps at most one button
      // checked.
      new CheckButton[] { this.btnReject, this.btnRejectClassify, this.btnRejectSendToFolder, this.btnRejectOrganizer, this.btnRejectReprocessLater, this.btnRejectReroute, this.btnRejectEmail, this.btnRejectValidate, this.btnRejectUnidentified, this.btnRejectUnidentifiedRed }[settings.MenuIcon].Checked = true;
      this.chkHideOk.Checked = settings.HideOk;
      this.chkAllowClipping.Checked = settings.AllowClipping;
      this.chkClipIsDocument.Checked = settings.ClipIsDocument;
      // Copies at most ten reasons and drops any beyond the tenth. The next loop blanks the unused
      // boxes; for example, 3 reasons fill boxes 0 to 2 and clear boxes 3 to 9.
      for (int i = 0; i < settings.RejectReasons.Length && i < this.txtRejectFields.Length; i++)
        this.txtRejectFields[i].Text = settings.RejectReasons[i];
      for (int i = settings.RejectReasons.Length; i < this.txtRejectFields.Length; i++)
        this.txtRejectFields[i].Text = string.Empty;
      this.txtDelay.Value = settings.DelaySeconds;
      this.chkFastPdf.Checked = settings.FastPdf;
      // Setting the index raises lstMode_SelectedIndexChanged, which shows the matching panel.
      this.lstMode.SelectedIndex = settings.Mode;
      this.lstClassifyFieldId.SelectTypeId(settings.ClassifyFieldId);
      this.txtLowLevel.Value = settings.ClassifyLowLevel;
      this.txtVeryLowLevel.Value = settings.ClassifyVeryLowLevel;
      this.chkAlwaysCheck.Checked = settings.AlwaysCheck;
      this.chkAllowNewType.Checked = settings.AllowNewType;
      this.chkUpdateModel.Checked = settings.UpdateModel;
      this.m_UpdateModelSettings = settings.UpdateModelSettings;
    }

    private void Save(ValidationSettings settings)
    {
      settings.Description = this.txtDescription.Text;
      settings.Fields = this.Fields;
      // Blank boxes are dropped, so positions compact. Reasons typed in boxes 0 and 3 save as a
      // two-element array and come back in boxes 0 and 1.
      settings.RejectReasons = this.txtRejectFields.Select((TextEdit txtField) => { return txtField.Text.Trim(); }).Where((string value) => { return !string.IsNullOrEmpty(value); }).ToArray();
      settings.AllowReject = this.chkAllowReject.Checked;
      settings.MenuLabel = this.txtMenuLabel.Text;
      // First throws if no icon button is checked; Display always checks one.
      settings.MenuIcon = System.Convert.ToInt32(new CheckButton[] { this.btnReject, this.btnRejectClassify, this.btnRejectSendToFolder, this.btnRejectOrganizer, this.btnRejectReprocessLater, this.btnRejectReroute, this.btnRejectEmail, this.btnRejectValidate, this.btnRejectUnidentified, this.btnRejectUnidentifiedRed }.First((CheckButton btn) => { return btn.Checked; }).Tag);
      settings.HideOk = this.chkHideOk.Checked;
      settings.AllowClipping = this.chkAllowClipping.Checked;
      settings.ClipIsDocument = this.chkClipIsDocument.Checked;
      // The cast truncates the decimal; the spin editor caps the value at 3600.
      settings.DelaySeconds = (int)this.txtDelay.Value;
      settings.FastPdf = this.chkFastPdf.Checked;
      settings.Mode = this.lstMode.SelectedIndex;
      // With no document type selected, the stored id is Guid.Empty.
      settings.ClassifyFieldId = (this.lstClassifyFieldId.SelectedItem as Field)?.Id ?? Guid.Empty;
      settings.ClassifyLowLevel = (int)this.txtLowLevel.Value;
      settings.ClassifyVeryLowLevel = (int)this.txtVeryLowLevel.Value;
      settings.AlwaysCheck = this.chkAlwaysCheck.Checked;
      settings.AllowNewType = this.chkAllowNewType.Checked;
      settings.UpdateModel = this.chkUpdateModel.Checked;
      settings.UpdateModelSettings = this.m_UpdateModelSettings;
    }

    private IValidateField[] Fields
    {
      get
      {
        return new IValidateField[] { };
      }
    }

    #endregion

    #region Construction

    public OrganizeSetupDialog(AppSettings appSettings, ValidationSettings settings, string caption, string actionNumber, ServerInfo serverInfo, Field[] fields)
    {
      this.InitializeComponent();
      // Both panels share one location, so toggling their visibility swaps them in place.
      this.panelStandard.Location = this.panelClassification.Location;
      this.Opacity = 0;
      this.m_Changed = false;
      this.Text = actionNumber + " " + caption + " - Setup";

      this.m_AppSettings = appSettings;
      this.m_ServerInfo = serverInfo;
      this.m_Settings = settings;

      // The fields are added before Display so that the stored ClassifyFieldId can be selected
      // among them.
      this.lstClassifyFieldId.Properties.Items.AddRange(fields);

      this.Display(this.m_Settings);
    }

    private void OrganizeSetupDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(this.m_AppSettings.WindowSettings(this.Name));
    }
    #endregion

    #region Closing
    private void OrganizeSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (this.m_Changed)
      {
        // Cancel keeps the form open, No closes without saving, and Yes saves and reports OK to
        // the caller.
        switch (XtraMessageBox.Show(this, "Do you want to save your changes?", this.Text, MessageBoxButtons.YesNoCancel))
        {
          case DialogResult.Cancel:
            e.Cancel = true;
            return;
          case DialogResult.Yes:
            break;
          default:
            return;
        }

        this.Save(this.m_Settings);
        this.DialogResult = DialogResult.OK;
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Cleared first so a validation exception leaves the form open; only the success path sets
      // OK, which closes it.
      this.DialogResult = DialogResult.None;
      try
      {
        this.CheckSettings();

        this.Save(this.m_Settings);
        this.DialogResult = DialogResult.OK;
        this.m_Changed = false;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, this.Text);
        // Matches the exact message thrown in CheckSettings to open the lookup dialog, so both
        // strings must change together.
        if ("Please enter the document type lookup information." == ex.Message)
          lstClassifyFieldId_Properties_ButtonClick(null, null);
      }
    }

    private void CheckSettings()
    {
      // The first reason is required in every mode, even when rejecting is not allowed.
      if (string.IsNullOrWhiteSpace(this.txtReject0.Text))
      {
        this.txtReject0.Focus();
        throw new Exception("Missing Default reason.");
      }
      if (1 == this.lstMode.SelectedIndex)
      {
        if (this.lstClassifyFieldId.SelectedIndex == -1)
        {
          this.lstClassifyFieldId.Focus();
          throw new Exception("Please select a field.");
        }
        // For lookup mode 0 an Azure resource must be set; any other mode needs a database name.
        // Both checks read m_Settings.ClassifyLookup, which the lookup dialog edits.
        if (this.m_Settings.ClassifyLookup.Mode == 0)
        {
          if (Guid.Empty == this.m_Settings.ClassifyLookup.ServerSettings.AzureResource)
          {
            this.lstClassifyFieldId.Focus();
            throw new Exception("Please enter the document type lookup information.");
          }
        }
        else if (string.IsNullOrEmpty(this.m_Settings.ClassifyLookup.DbName))
        {
          this.lstClassifyFieldId.Focus();
          throw new Exception("Please enter the document type lookup information.");
        }
      }
    }
    #endregion

    #region Popup menu

    private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Paste is enabled only when the clipboard holds data that reads back as ValidationSettings.
      this.mnuPaste.Enabled = null != ClipBoard.FromClipboard<ValidationSettings>();
    }

    private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
      ValidationSettings settings;
      // Saving into a deep copy leaves m_Settings untouched, and members that no control covers
      // carry over from it.
      settings = this.m_Settings.DeepCopy();
      try
      {
        this.Save(settings);
        settings.ToClipboard();
      }
      catch
      {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
      }
    }

    private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
    {
      ValidationSettings settings;

      // Only the controls change here; m_Settings is updated on OK or on a Yes when closing.
      settings = ClipBoard.FromClipboard<ValidationSettings>();
      if (null != settings)
        this.Display(settings);
    }
    #endregion

    #region Help

    private void btnHelp_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("https://help.example/metaserver/help/organize");
    }
    #endregion

    #region UI handling

    private void chkAllowReject_CheckedChanged(object sender, EventArgs e)
    {
      this.panelAllowReject.Enabled = this.chkAllowReject.Checked;
    }

    private void chkAllowClipping_CheckedChanged(object sender, EventArgs e)
    {
      this.chkClipIsDocument.Enabled = this.chkAllowClipping.Checked;
    }

    private void lstMode_SelectedIndexChanged(object sender, EventArgs e)
    {
      bool isClassification;

      isClassification = 1 == this.lstMode.SelectedIndex;
      // The chained assignment sets Visible and Enabled together, so the hidden panel is also
      // disabled.
      this.panelStandard.Enabled = this.panelStandard.Visible = !isClassification;
      this.panelClassification.Enabled = this.panelClassification.Visible = isClassification;
    }

    private void chkUpdateModel_CheckedChanged(object sender, EventArgs e)
    {
      this.btnSetupModel.Enabled = this.chkUpdateModel.Checked;
    }
    #endregion

    #region Setup

    private void lstClassifyFieldId_Properties_ButtonClick(object sender = null, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e = null)
    {
      // A null e comes from btnOK_Click. Otherwise only button index 1, the ellipsis, opens the
      // dialog, and index 0 stays the normal drop-down.
      if (null == e || 1 == e.Button.Index)
      {
        // The dialog's result is not checked; it works on m_Settings.ClassifyLookup, which
        // CheckSettings reads.
        using (DocumentTypeLookupDialog dialog = new DocumentTypeLookupDialog(this.m_AppSettings, this.m_ServerInfo, this.m_Settings.ClassifyLookup))
        {
          dialog.ShowDialog();
        }
      }
    }
    #endregion
  }
}
