using System;
using System.IO;
using EvlaNia.Actions.ConvertToPdfMrc;
using EvlaNia.Actions.EditVrs;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// MS_RunVrsApp.exe as EvlaNia's PDF-MRC engine runs it: the job file PdfMrcWorkerJob.txt in the worker folder,
    /// the worker started by bare name with its "Token|value" arguments, the result or the worker's exception read back.
    /// The OCR engine's licence check (no licence file) stays in force, so the job comes back refused.
    /// </summary>
    [Collection("ConvertEdit")] // both put or miss the VRS runtime's install marker in the working directory
    public class MsRunVrsAppTests : IDisposable
    {
        readonly string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MsRunVrsApp" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(directory, true);

        [Fact]
        public void PdfMrcJobRefusedByTheOcrEngineLicenceComesBackAsExternalExeException()
        {
            var state = new PdfMrcEngineState { WorkerJobFolder = Path.Combine(directory, "worker") };
            var item = new SplitFileItem { FileName = Path.Combine(directory, "in.pdf"), PageCount = 1 };

            var exception = Assert.Throws<ExternalExeException>(() => PdfMrcEngine.ConvertPdfMrcWait(item, new ConvertToPdfMrcSettings(), "7", directory, state, false, false));

            Assert.Contains("MS_RunVrsApp.exe failed on document 7", exception.Message);
            Assert.Contains("The OCR engine has no licence file", exception.Message);
        }

        /// <summary>
        /// EditVrsSettings.ApplyEditVrs as the Admin client calls it (the VRS TIF kept): the job goes to MS_RunVrsApp.exe, whose
        /// engine (the stand-in, stubs/Vrs) passes the rendered page through. The VRS runtime's install is found by its
        /// uninstaller in the working directory, so the test puts one there for the run.
        /// </summary>
        [Fact]
        public void EditVrsJobRunsInTheWorkerAndItsTifAppears()
        {
            string pdf = Path.Combine(directory, "scan.pdf");
            File.WriteAllBytes(pdf, ScanPdf());
            string installed = Path.Combine(Environment.CurrentDirectory, "VRSSDKRTUninstaller.exe");
            File.WriteAllBytes(installed, new byte[0]);
            try
            {
                var settings = new EditVrsSettings { PrepareForVrs = new PrepareForVrsSettings { PageList = "1" } };
                settings.ApplyEditVrs(pdf, 1, "7", directory, new VrsEngineState(Path.Combine(directory, "worker")), true, out int pageCount, out string tif, out InputImageInfo info);

                Assert.Equal(1, pageCount);
                Assert.True(File.Exists(tif), tif);
            }
            finally { File.Delete(installed); }
        }

        /// <summary>The action's page list (all pages) is sent in batches and stays as it was for the next document.</summary>
        [Fact]
        public void EditVrsKeepsTheActionsPageList()
        {
            string pdf = Path.Combine(directory, "scan.pdf");
            File.WriteAllBytes(pdf, ScanPdf());
            string installed = Path.Combine(Environment.CurrentDirectory, "VRSSDKRTUninstaller.exe");
            File.WriteAllBytes(installed, new byte[0]);
            try
            {
                var settings = new EditVrsSettings { PrepareForVrs = new PrepareForVrsSettings { PageList = "" } };
                settings.ApplyEditVrs(pdf, 1, "7", directory, new VrsEngineState(Path.Combine(directory, "worker")), false, out int pageCount, out string tif, out InputImageInfo info);

                Assert.Equal("", settings.PrepareForVrs.PageList);
            }
            finally { File.Delete(installed); }
        }

        /// <summary>A one-page PDF whose page is an 8-bit gray scan, 200 x 100 px over 100 x 50 pt.</summary>
        static byte[] ScanPdf()
        {
            var pixels = new char[200 * 100];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = (i / 10 + i / 2000) % 2 == 0 ? '\0' : '\xff';
            string content = "q 100 0 0 50 0 0 cm /Im1 Do Q";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 100 50] /Resources << /XObject << /Im1 5 0 R >> >> /Contents 4 0 R >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /XObject /Subtype /Image /Width 200 /Height 100 /ColorSpace /DeviceGray /BitsPerComponent 8 /Length 20000 >>\nstream\n" + new string(pixels) + "\nendstream"
            };
            var pdf = new System.Text.StringBuilder("%PDF-1.4\n");
            var offsets = new System.Collections.Generic.List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return System.Text.Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
        }
    }
}
