// Stands in for DevExpress.XtraRichEdit.RichEditDocumentServer and RichEditControl (DevExpress Office File API and
// WinForms rich text editor). A document is loaded by LibreOffice (HTML and text into Writer), its page setup and
// picture sizes are edited in the OpenDocument text it becomes, and LibreOffice exports it to PDF.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Office;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public class RichEditDocumentServer : IDisposable
    {
        private readonly string m_WorkFolder = Path.Combine(Path.GetTempPath(), "RichEditDocumentServer." + Guid.NewGuid().ToString("N"));

        public RichEditDocumentServer()
        {
            Document = new Document(this);
        }

        public Document Document { get; }

        internal string SourceFile { get; private set; }

        public void LoadDocument(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("The document does not exist.", fileName);
            SourceFile = fileName;
            Document.Reset();
        }

        internal static bool IsHtml(string fileName) => Regex.IsMatch(Path.GetExtension(fileName), @"^\.(html?|xhtml)$", RegexOptions.IgnoreCase);

        /// <summary>The document as OpenDocument text in the work folder, with any appended HTML bodies.</summary>
        internal OdfPackage ToOdt(string appendedHtml)
        {
            string source = SourceFile;
            if (null != appendedHtml)
            {
                // Written beside the original so that its relative links (pictures) still resolve.
                string html = File.ReadAllText(source);
                int end = html.LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
                html = end < 0 ? html + appendedHtml : html.Insert(end, appendedHtml);
                source = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(SourceFile)), "Joined." + Guid.NewGuid().ToString("N") + ".html");
                File.WriteAllText(source, html);
            }
            try
            {
                string filter = IsHtml(source) ? "HTML (StarWriter)" : null;
                return new OdfPackage(LibreOffice.Convert(source, "odt", m_WorkFolder, filter));
            }
            finally
            {
                if (source != SourceFile)
                    File.Delete(source);
            }
        }

        public void ExportToPdf(string fileName)
        {
            string odt = Document.Save();
            string source = odt ?? SourceFile;
            string filter = null == odt && IsHtml(source) ? "HTML (StarWriter)" : null;
            string pdf = LibreOffice.Convert(source, "pdf:writer_pdf_Export", m_WorkFolder, filter);
            File.Copy(pdf, fileName, true);
            File.Delete(pdf);
        }

        public void Dispose()
        {
            if (Directory.Exists(m_WorkFolder))
                Directory.Delete(m_WorkFolder, true);
        }
    }

    public class RichEditControl : RichTextBox
    {
        public int CalculateVerticalScrollbarWidth() => SystemInformation.VerticalScrollBarWidth;
    }
}
