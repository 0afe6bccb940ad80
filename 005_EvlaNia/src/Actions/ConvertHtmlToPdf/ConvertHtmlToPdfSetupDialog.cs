/*
 * Edits a ConvertHtmlToPdfSettings object in a modal form. The constructor fills the controls
 * through Display, and OK runs CheckSettings and then Save to write them back into m_Settings.
 * Display and Save mirror each other field by field, so a new setting needs a line in both. Copy,
 * Paste and Restore defaults only change the controls, and m_Settings changes only on OK.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using RaltaVik;
using RaltaVik.Extensions;
using System.ComponentModel;

namespace EvlaNia.Actions.ConvertHtmlToPdf
{
  public partial class ConvertHtmlToPdfSetupDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly ConvertHtmlToPdfSettings m_Settings;

    private void Display( ConvertHtmlToPdfSettings settings )
    {
      txtDescription.Text = settings.Description;
      chkConvertUrl.Checked = settings.ConvertUrl;
      chkConvertEmail.Checked = settings.ConvertEmail;
      chkDownloadImages.Checked = settings.DownloadImages;
      lstPageSize.Text = settings.PageSize;
      // The MarginCm fields hold centimetres. Save converts back with ToCm, so ToLocal and ToCm
      // must stay matched for a margin to survive Display followed by Save unchanged.
      txtTop.Value = settings.MarginCmTop.ToLocal();
      txtLeft.Value = settings.MarginCmLeft.ToLocal();
      txtBottom.Value = settings.MarginCmBottom.ToLocal();
      txtRight.Value = settings.MarginCmRight.ToLocal();
    }

    private void Save( ConvertHtmlToPdfSettings settings )
    {
      settings.Description = txtDescription.Text.Trim();
      settings.ConvertUrl = chkConvertUrl.Checked;
      settings.ConvertEmail = chkConvertEmail.Checked;
      settings.DownloadImages = chkDownloadImages.Checked;
      settings.PageSize = lstPageSize.Text;
      settings.MarginCmTop = txtTop.Value.ToCm();
      settings.MarginCmLeft = txtLeft.Value.ToCm();
      settings.MarginCmBottom = txtBottom.Value.ToCm();
      settings.MarginCmRight = txtRight.Value.ToCm();
    }

    public ConvertHtmlToPdfSetupDialog( AppSettings appSettings, ConvertHtmlToPdfSettings settings, string actionNumber, bool showHeader = true )
    {
      InitializeComponent();

      Opacity = 0;
      Text = actionNumber + " " + settings.Label + " - Setup";
      m_AppSettings = appSettings;
      m_Settings = settings;

      if( !showHeader )
      {
        panelHeader.Visible = panelHeader.Enabled = false;
        // This shrinks the form by the header's height: 60 - 8 = 52 pixels. panelEnabled is
        // anchored to the bottom, so it moves up into the freed space.
        Size = new System.Drawing.Size( Width, Height - panelEnabled.Top + panelHeader.Top );
      }

      if( !System.Globalization.RegionInfo.CurrentRegion.IsMetric )
      {
        // Outside metric regions the margin boxes are labelled in inches instead of cm.
        lblTopUnit.Text = lblLeftUnit.Text = lblBottomUnit.Text = lblRightUnit.Text = "in";
      }

      Display( m_Settings );
    }

    private void ConvertToPdfSetupDialog_Load( object sender, EventArgs e )
    {
      this.AllowResize( m_AppSettings.WindowSettings( this.Name ), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true );
    }

    private void btnOK_Click( object sender, EventArgs e )
    {
      // This is cleared first so that a failed check or save leaves the dialog open; it closes
      // only when DialogResult is set to OK after success.
      DialogResult = DialogResult.None;

      try
      {
        // An exception from either call is shown in a message box, and the form stays open for
        // correction.
        CheckSettings();
        Save( m_Settings );

        DialogResult = DialogResult.OK;
      }
      catch( Exception ex )
      {
        XtraMessageBox.Show( this, ex.Message, Text );
      }
    }

    private void CheckSettings()
    {

    }

    private void popupMenuSettings_BeforePopup( object sender, CancelEventArgs e )
    {
      // Paste is enabled only when the clipboard holds a ConvertHtmlToPdfSettings.
      mnuPaste.Enabled = ClipBoard.FromClipboard<ConvertHtmlToPdfSettings>() != null;
    }

    private void mnuDefaults_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      Display( new ConvertHtmlToPdfSettings() );
    }

    private void mnuCopy_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      // The form state is saved into a deep copy, so copying never alters m_Settings before OK.
      ConvertHtmlToPdfSettings settings = m_Settings.DeepCopy();

      try
      {
        Save( settings );
        settings.ToClipboard();
      }
      catch
      {
        XtraMessageBox.Show( this, "Unable to copy to clipboard.", Text );
      }
    }

    private void mnuPaste_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      ConvertHtmlToPdfSettings settings = ClipBoard.FromClipboard<ConvertHtmlToPdfSettings>();

      if( settings != null )
      {
        if( !panelHeader.Enabled )
        {
          // When the header is hidden, the Enabled box cannot be reached, so pasted settings are
          // forced on to keep panelEnabled usable.
          settings.ConvertEmail = true;
        }

        Display( settings );
      }
    }

    private void chkConvertEmail_CheckedChanged( object sender, EventArgs e )
    {
      // Display's assignment to Checked also raises this handler, so loading settings enables or
      // disables the options panel.
      panelEnabled.Enabled = chkConvertEmail.Checked;
    }

    private void btnHelp_Click( object sender, EventArgs e )
    {
      Process.Start( "https://www.vendor-docs.example/metaserver/help/convert/160-030" );
    }
  }
}
