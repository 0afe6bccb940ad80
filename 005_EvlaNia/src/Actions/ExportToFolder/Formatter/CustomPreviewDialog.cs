/*
 * Shows the given text read-only in a dialog. On Load it applies the window settings stored in
 * AppSettings under the form's Name. Copy puts the whole preview text on the clipboard.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using System;

namespace EvlaNia.Actions.ExportToFolder.Formatter
{
    public partial class CustomPreviewDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;

        public CustomPreviewDialog(AppSettings appSettings, string value)
        {
            InitializeComponent();

            Opacity = 0;
            m_AppSettings = appSettings;
            txtPreview.Text = value;
        }

        private void CustomPreviewDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750, true);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            txtPreview.Text.ToClipboard();
        }
    }
}
