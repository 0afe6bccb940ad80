using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder;

namespace EvlaNia.Actions.ExportToEmail
{
    /// <summary>
    /// Sets the document thumbnail of the HTML email body: its size, border width and border colour.
    /// </summary>
    public class HtmlThumbnailSetupDialog : PlainSetupForm
    {
        private readonly NumericUpDown txtWidth = new NumericUpDown { Minimum = 1, Maximum = 10000 };
        private readonly NumericUpDown txtHeight = new NumericUpDown { Minimum = 1, Maximum = 10000 };
        private readonly NumericUpDown txtBorder = new NumericUpDown { Minimum = 0, Maximum = 1000 };
        private readonly Button btnBorderColor = new Button { Text = "Colour..." };

        public HtmlThumbnailSetupDialog(AppSettings appSettings) : base("Document thumbnail")
        {
            Row("Width", txtWidth);
            Row("Height", txtHeight);
            Row("Border", txtBorder);
            Row("Border colour", btnBorderColor).Click += (sender, e) =>
            {
                using (var dialog = new ColorDialog { Color = btnBorderColor.BackColor })
                    if (DialogResult.OK == dialog.ShowDialog(this)) btnBorderColor.BackColor = dialog.Color;
            };
            Buttons(() => true);
        }

        public Size ThumbnailSize
        {
            get { return new Size((int)txtWidth.Value, (int)txtHeight.Value); }
            set
            {
                txtWidth.Value = Math.Min(Math.Max(value.Width, 1), 10000);
                txtHeight.Value = Math.Min(Math.Max(value.Height, 1), 10000);
            }
        }

        public int ThumbnailBorder
        {
            get { return (int)txtBorder.Value; }
            set { txtBorder.Value = Math.Min(Math.Max(value, 0), 1000); }
        }

        public Color ThumbnailBorderColor
        {
            get { return btnBorderColor.BackColor; }
            set { btnBorderColor.BackColor = value; }
        }
    }
}
