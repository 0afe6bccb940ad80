/*
 * Holds an output PDF file name, a temporary directory and a URL as read-only values fixed when
 * the object is built.
 */
namespace MetaServer.Actions.Actions
{
    internal class ConvertHtmlToPdfActionSettings
    {
        internal readonly string PdfFileName;
        internal readonly string TempDirectory;
        internal readonly string Url;

        internal ConvertHtmlToPdfActionSettings(string pdfFileName, string tempDirectory, string url)
        {
            PdfFileName = pdfFileName;
            TempDirectory = tempDirectory;
            Url = url;
        }
    }
}
