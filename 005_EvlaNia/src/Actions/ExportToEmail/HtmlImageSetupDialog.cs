using System;
using System.Linq;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToEmail
{
    /// <summary>
    /// Lists the image files the HTML email body shows, one a line; a line's position is the
    /// image's index, so empty lines keep their place (only trailing ones are dropped).
    /// </summary>
    public class HtmlImageSetupDialog : PlainSetupDialog
    {
        private readonly MemoEdit txtFileNames;

        public HtmlImageSetupDialog(AppSettings appSettings, ServerInfo serverInfo) : base("Images - Setup")
        {
            txtFileNames = Row("Image files", new MemoEdit { Height = 160 });
        }

        public string[] FileNames
        {
            get
            {
                var lines = txtFileNames.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).Select(line => line.Trim()).ToList();
                while (lines.Count > 0 && lines[lines.Count - 1].Length == 0) lines.RemoveAt(lines.Count - 1);
                return lines.ToArray();
            }
            set { txtFileNames.Text = string.Join("\r\n", value ?? new string[0]); }
        }

        protected override void Save()
        {
        }
    }
}
