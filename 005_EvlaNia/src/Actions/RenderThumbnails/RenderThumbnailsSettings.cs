/*
 * Renders a thumbnail of every page of a PDF into a new PDF. The work is either handed to the
 * external program MS_Organize.exe or done in process. The first Apply writes a labelled settings
 * file with format 1 into the action's temp directory, deletes old results, runs the program with
 * that directory encoded relative to a base path, and waits for it. The second Apply checks the
 * format number and passes the values on. The third Apply renders the pages.
 */
using System.IO;
using MiroNor;
using EvlaNia.PdfLib;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Document;
using EvlaNia.Environment;

namespace EvlaNia.Actions.RenderThumbnails
{
    //The settings are serialized to Document.CBMSOrganize and applied by MS_Organize.exe.

    public class RenderThumbnailsSettings
    {
        public static void Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName,
            int jpegQuality, string thumbnailsPdfFileName)
        {
            //serialize the settings to file "Document.CBMSOrganize"
            using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                // The label is the only string written before the format number. The reading side
                // is handed that label separately.
                writer.Write("RenderThumbnails"); //label to check if the correct settings are deserialized on the application side
                // Format 1 is the only value the reading Apply accepts, so this number and that
                // check must change together.
                writer.Write(1);

                writer.Write(pdfFileName);
                writer.Write(jpegQuality);
                writer.Write(thumbnailsPdfFileName);
            }
            //delete previous results.
            string resultsPath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            // Old results are removed first, because the results file is what the exception below
            // is built from when the program fails.
            Utilities.DeleteFile(resultsPath);

            //call the Settings' Apply() method in MS_Organize.exe
            string UNDOS_Path = System.IO.Path.GetTempPath().Trim(new char[] { '\\' });
            string meta_serverData = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            string argument;
            // The leading digit tells the program which base the rest of the path is relative to:
            // "1" means the system temp path and "0" means the MetaServer module data directory.
            if (documentActionTempDirectory.StartsWith(UNDOS_Path))
                argument = "1" + documentActionTempDirectory.Substring(UNDOS_Path.Length);
            else
                argument = "0" + documentActionTempDirectory.Substring(meta_serverData.Length);

            using (System.Diagnostics.Process proc = new System.Diagnostics.Process()
            {
                StartInfo = new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = "MS_Organize.exe",
                    Arguments = argument,
                    WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal,
                    UseShellExecute = false
                }
            })
            {
                proc.Start();
                // The call blocks until the program ends. Any non-zero exit code becomes an
                // exception built from the results file.
                proc.WaitForExit();
                if (proc.ExitCode != 0)
                    throw ExternalExeException.Deserialize("RenderThumbnails", proc.StartInfo.FileName, documentStringId, proc.ExitCode, resultsPath);
            }
        }

        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int dataFormatIndex = reader.ReadInt32();
            if (dataFormatIndex == 1)
            {
                // The arguments are evaluated left to right, which matches the write order above:
                // PDF name, JPEG quality, then thumbnails PDF name.
                Apply(reader.ReadString(), reader.ReadInt32(), reader.ReadString());
            }
            else
                throw new DeserializeException("RenderThumbnails", label, dataFormatIndex);
        }

        public static void Apply(string pdfFileName, int jpegQuality, string thumbnailsPdfFileName)
        {
            // For example, "thumbs.pdf" becomes "thumbs.tmp.pdf". Output goes to this temporary
            // name first and is moved to the final name only after the writer is closed.
            string tempPdfFileName = System.IO.Path.ChangeExtension(thumbnailsPdfFileName, ".tmp.pdf");
            using (PdfLib.PdfWriter pdfWriter = new PdfLib.PdfWriter(tempPdfFileName, null, null, null))
            {
                using (PdfLib.Pdf pdf = new PdfLib.Pdf(pdfFileName))
                {
                    // Each page's thumbnail is written as one JPEG image at the given quality, and
                    // each image is disposed right after it is written.
                    for (int i = 0; i < pdf.PageCount(false); i++)
                        using (System.Drawing.Image image = pdf.GetThumbnail(i, 0, false))
                            pdfWriter.WriteImage(image, jpegQuality, "");
                }
                System.GC.Collect();
            }
            RaltaVik.Utilities.MoveFile(tempPdfFileName, thumbnailsPdfFileName, false);

        }
    }
}
