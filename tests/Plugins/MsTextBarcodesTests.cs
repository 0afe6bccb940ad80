using System;
using System.Diagnostics;
using System.IO;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Controls;
using MiroNor;
using RaltaVik;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// MS_Text.exe and MS_Barcodes.exe given the requests their callers (ExtractRuleExtractText, ExtractRuleExtractBarcode,
    /// whose starting methods are private) write, started the way they start them: a request the program cannot carry
    /// out comes back as ExternalExeException.
    /// </summary>
    public class MsTextBarcodesTests : IDisposable
    {
        readonly string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MsText" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(directory, true);

        Exception Run(string exe, string request, string results, Action<TextSerializer> write)
        {
            using (var writer = new TextSerializer(Path.Combine(directory, request)))
            {
                write(writer);
            }
            string temp = Path.GetTempPath().Trim('\\');
            using (var process = new Process { StartInfo = { FileName = exe, Arguments = "1" + directory.Substring(temp.Length), UseShellExecute = false } })
            {
                process.Start();
                process.WaitForExit();
                Assert.NotEqual(0, process.ExitCode);
                return ExternalExeException.Deserialize("", exe, "7", process.ExitCode, Path.Combine(directory, results));
            }
        }

        [Fact]
        public void ExtractTextOfAMissingPdfComesBackAsExternalExeException()
        {
            string pdf = Path.Combine(directory, "missing.pdf");
            var exception = Run("MS_Text.exe", "Document.CBMSText", "Results.CBMSText", w =>
            {
                w.Write("ExtractText");
                w.Write(0);
                w.Write(new ExtractPdfFileSettings { PdfFileName = pdf, PageList = "1", PageProcessing = new EvlaNia.Document.VrsPageProcessing[0], PageSettings = new ExtractPdfPageSettings(), BrowseFileName = "" });
            });
            Assert.IsType<ExternalExeException>(exception);
            Assert.Contains("MS_Text.exe failed on document 7", exception.Message);
            Assert.Contains("Unable to find file " + pdf, exception.Message);
        }

        [Fact]
        public void ReadPageBarcodesOfAMissingPdfComesBackAsExternalExeException()
        {
            string pdf = Path.Combine(directory, "missing.pdf");
            var exception = Run("MS_Barcodes.exe", "Page.CBMSOrganize", "Results.CBMSBarcodes", w =>
            {
                w.Write("ReadPageBarcodes");
                w.Write(1);
                w.Write(pdf); w.Write(0); w.Write(200); w.Write(new ImageSelection()); w.Write(new SoftekSettings()); w.Write(false);
            });
            Assert.IsType<ExternalExeException>(exception);
            Assert.Contains("MS_Barcodes.exe failed on document 7", exception.Message);
            Assert.Contains("Unable to find file " + pdf, exception.Message);
        }
    }
}
