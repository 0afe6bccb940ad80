using System;
using System.Drawing;
using System.IO;

namespace EvlaNia.Controls
{
    /// <summary>
    /// A file shown in an explorer view: its number and name, thumbnail (Image), size and page
    /// count, and its check mark.
    /// </summary>
    public class ExplorerItem : IDisposable
    {
        public ExplorerItem(int number, string fullFileName)
        {
            Number = number;
            FullFileName = fullFileName;
            FormattedSize = RaltaVik.Utilities.FormatSize(new FileInfo(fullFileName).Length);
        }

        public int Number { get; }
        public string FullFileName { get; }
        public string FileName => Path.GetFileName(FullFileName);
        public string NumberFileName => Number + ". " + FileName;
        public string FormattedSize { get; }
        public string PageCount { get; set; } = string.Empty;
        public string ToolTip => FileName + "\r\n" + FormattedSize + (string.IsNullOrEmpty(PageCount) ? string.Empty : "\r\n" + PageCount);
        public Image Image { get; set; }
        public bool Checked { get; set; }

        public override string ToString() => FileName;

        public void Dispose()
        {
            Image?.Dispose();
            Image = null;
        }
    }
}
