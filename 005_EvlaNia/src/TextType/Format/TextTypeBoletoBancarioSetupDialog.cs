/*
 * Modal dialog that edits the Format index of a TextTypeBoletoBancario. The constructor copies the
 * stored index into the radio group. Only the OK click writes the selection back, so Cancel leaves
 * the passed object unchanged.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.TextType.Format
{
  public partial class TextTypeBoletoBancarioSetupDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly TextTypeBoletoBancario m_Settings;

    private void Display(TextTypeBoletoBancario settings)
    {
      lstFormat.SelectedIndex = settings.Format;
    }

    /// <summary>
    /// SelectedIndex is stored as Format unchanged. The radio items give 0 Manual input, 1 Barcode
    /// and 2 Both, so reordering those items changes what saved values mean.
    /// </summary>
    private void Save(TextTypeBoletoBancario settings)
    {
      settings.Format = lstFormat.SelectedIndex;
    }

    public TextTypeBoletoBancarioSetupDialog(AppSettings appSettings, TextTypeBoletoBancario settings)
    {
      InitializeComponent();
      Opacity = 0.0;            // Avoid flickering.
      m_AppSettings = appSettings;
      m_Settings = settings;
      Display(m_Settings);
    }

    private void TextTypeBoletoBancarioSetupDialog_Load(object sender, EventArgs e)
    {
      // Window settings are looked up by the form's Name.
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Runs before the dialog closes, so the caller sees the edited object.
      Save(m_Settings);
      DialogResult = DialogResult.OK;
    }
  }
}
