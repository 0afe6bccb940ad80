using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToEmail
{
    /// <summary>
    /// Lists the image files the HTML email body shows, one a line; a line's position is the
    /// image's index, so empty lines keep their place (only trailing ones are dropped).
    /// </summary>
    public class HtmlImageSetupDialog : PlainSetupForm
    {
        private readonly TextBox txtFileNames = new TextBox { Multiline = true, Height = 160, ScrollBars = ScrollBars.Both, WordWrap = false };

        public HtmlImageSetupDialog(AppSettings appSettings, ServerInfo serverInfo) : base("Images")
        {
            Row("Image files", txtFileNames);
            Buttons(() => true);
        }

        public string[] FileNames
        {
            get
            {
                var lines = txtFileNames.Lines.Select(line => line.Trim()).ToList();
                while (lines.Count > 0 && lines[lines.Count - 1].Length == 0) lines.RemoveAt(lines.Count - 1);
                return lines.ToArray();
            }
            set { txtFileNames.Lines = value ?? new string[0]; }
        }
    }
}
