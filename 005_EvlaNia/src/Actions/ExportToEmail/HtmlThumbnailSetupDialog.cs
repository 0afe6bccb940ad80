using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;

namespace EvlaNia.Actions.ExportToEmail
{
    /// <summary>
    /// Sets the document thumbnail of the HTML email body: its size, border width and border colour.
    /// </summary>
    public class HtmlThumbnailSetupDialog : PlainSetupDialog
    {
        private readonly SpinEdit txtWidth, txtHeight, txtBorder;
        private readonly SimpleButton btnBorderColor;

        public HtmlThumbnailSetupDialog(AppSettings appSettings) : base("Document thumbnail - Setup")
        {
            txtWidth = Row("Width", new SpinEdit());
            txtHeight = Row("Height", new SpinEdit());
            txtBorder = Row("Border", new SpinEdit());
            btnBorderColor = Row("Border colour", new SimpleButton { Text = "Colour..." });
            btnBorderColor.Click += (sender, e) =>
            {
                using (var dialog = new ColorDialog { Color = btnBorderColor.BackColor })
                    if (DialogResult.OK == dialog.ShowDialog(this)) btnBorderColor.BackColor = dialog.Color;
            };
        }

        public Size ThumbnailSize
        {
            get { return new Size((int)txtWidth.Value, (int)txtHeight.Value); }
            set { txtWidth.Value = value.Width; txtHeight.Value = value.Height; }
        }

        public int ThumbnailBorder
        {
            get { return (int)txtBorder.Value; }
            set { txtBorder.Value = value; }
        }

        public Color ThumbnailBorderColor
        {
            get { return btnBorderColor.BackColor; }
            set { btnBorderColor.BackColor = value; }
        }

        protected override void Save()
        {
        }
    }
}
