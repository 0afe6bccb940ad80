/*
 * Writes a new single-paragraph PDF holding the given text with iTextSharp.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

namespace ArchiveLinkBCR
{
    public class PDFCreator
    {
        public static void CreatePdf(string outputPath, string content)
        {
            // FileMode.Create overwrites any existing file at outputPath.
            FileStream fs = new FileStream(outputPath, FileMode.Create, FileAccess.Write);
            Document document = new Document();
            PdfWriter.GetInstance(document, fs);

            document.Open();
            document.Add(new Paragraph(content));
            document.Close();
        }
    }
}
