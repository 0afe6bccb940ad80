/*
 * Classifies chosen PDF pages as text, image or image with text, and runs the work in a separate
 * process. The calling side writes a request file into the action's temporary directory, removes
 * any stale results and progress files, starts MS_Organize.exe, waits for it to exit and reads
 * back a JSON results file. The reader overload takes the version, PDF file name and page list
 * that such a request carries and runs the classification. The classification writes its JSON map
 * to the same results path.
 */
#pragma warning disable 1591

#region namespace
namespace EvlaNia.AzureLib
#endregion
{
    #region using
    using RaltaVik;
    using RaltaVik.Exceptions;
    using MiroNor;
    using EvlaNia.PdfLib;
    using EvlaNia.Environment;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Newtonsoft.Json;
    #endregion

    public class PdfPageInfo
    {
        /// <summary>
        /// Maps a page index to its type; Json.NET writes and reads this public field by name.
        /// </summary>
        public Dictionary<int, PdfType> Dictionary = new Dictionary<int, PdfType>();

        #region serialization
        public static PdfPageInfo Deserialize(string filePath)
        {
            string data = File.ReadAllText(filePath);
            return JsonConvert.DeserializeObject<PdfPageInfo>(data);
        }

        public void Serialize(string filePath)
        {
            string data = JsonConvert.SerializeObject(this);
            File.WriteAllText(filePath, data);
        }
        #endregion

        #region factory methods
        /// <summary>
        /// A page index that appears twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        internal void Add(int pageIndex, PdfType pdfType)
        {
            Dictionary.Add(pageIndex, pdfType);
        }

        /// <summary>
        /// The request file is written and closed before the process starts, so the child process
        /// can open it. Stale results and progress files are deleted first so that a leftover from
        /// an earlier run is never read. A non-zero exit code throws an exception built from the
        /// results file, and documentStringId is used only in that exception.
        /// </summary>
        public static PdfPageInfo MakePdfPageInfo(string documentActionTempDirectory, string documentStringId, string tempPdfFileName, string pageList)
        {
            using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.ZALSANOROrganize")))
            {
                writer.Write("MakePdfPageInfo");
                writer.Write(1);  // version
                writer.Write(tempPdfFileName);
                writer.Write(pageList);
            }
            string resultsPath = Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize");
            Utilities.DeleteFile(resultsPath);

            string progressPath = Path.Combine(documentActionTempDirectory, "MakePdfPageInfo.ZALSANORProgress");
            Utilities.DeleteFile(progressPath);

            string temp = Path.GetTempPath().Trim('\\');
            string moduleDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            // The child process gets the directory as a one-character root flag plus the rest of
            // the path. For example, with a temp path of C:\Temp\ (trimmed to C:\Temp) and a
            // directory of C:\Temp\job7, the argument is "1\job7". Otherwise "0" is followed by
            // what remains after the module data directory prefix, which the directory is assumed
            // to start with.
            string tempArg = documentActionTempDirectory.StartsWith(temp) ? "1" + documentActionTempDirectory.Substring(temp.Length) : "0" + documentActionTempDirectory.Substring(moduleDirectory.Length);
            using (Process process = new Process())
            {
                process.StartInfo.FileName = "MS_Organize.exe";
                process.StartInfo.Arguments = tempArg;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                process.StartInfo.UseShellExecute = false;
                process.Start();

                // The check comes after the sleep, so the wait lasts at least one second even if
                // the process ends at once.
                do
                {
                    Thread.Sleep(1000);
                } while (!process.HasExited);

                int exitCode = process.ExitCode;
                Utilities.DeleteFile(progressPath);
                if (exitCode != 0)
                {
                    throw ExternalExeException.Deserialize("MakePdfPageInfo", process.StartInfo.FileName, documentStringId, exitCode, resultsPath);
                }
            }
            return PdfPageInfo.Deserialize(resultsPath);
        }

        /// <summary>
        /// Expects the reader to be placed after the leading name string, so that the first read is
        /// the version. Only version 1 is accepted, and label appears only in the exception. The
        /// reader is closed before the PDF work starts, which releases the request file.
        /// </summary>
        public static void MakePdfPageInfo(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int version = reader.ReadInt32(); // version
            if (version == 1)
            {
                string tempPdfFileName = reader.ReadString();
                string pageList = reader.ReadString();
                reader.Close();
                PdfPageInfo.MakePdfPageInfo(documentActionTempDirectory, tempPdfFileName, pageList);
            }
            else
            {
                throw new DeserializeException("MakePdfPageInfo", label, version);
            }
        }
        
        /// <summary>
        /// Evaluates the page list against the page count and classifies each page it yields. The
        /// PDF is disposed before the results file is written to the path that the process-starting
        /// overload reads.
        /// </summary>
        public static void MakePdfPageInfo(string documentActionTempDirectory, string pdfFileName, string pageList)
        {
            PdfPageInfo pdfPageInfo = new PdfPageInfo();

            using (Pdf pdf = new Pdf(pdfFileName))
            {
                int pageCount = pdf.PageCount(false);
                foreach (int pageIndex in NumberList.Evaluate(pageList, pageCount).ToList())
                {
                    pdfPageInfo.Add(pageIndex, PageType(pdf, pageIndex));
                }
            }

            string resultsPath = Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize");
            pdfPageInfo.Serialize(resultsPath);
        }

        /// <summary>
        /// When ImageCoverOnTop returns false the page is Text. Otherwise the out flag decides:
        /// false gives Image and true gives ImageWithText.
        /// </summary>
        private static PdfType PageType(Pdf pdf, int pageIndex)
        {
            bool imageCoversOnTop;
            if (!pdf.ImageCoverOnTop(pageIndex, out imageCoversOnTop))
            {
                return PdfType.Text;
            }
            else
            {
                if (!imageCoversOnTop)
                {
                    return PdfType.Image;
                }
                return PdfType.ImageWithText;
            }
        }
        #endregion


    }

}
