/*
 * Runs the "Convert to Searchable PDF" action, either for one page or for a whole document, and
 * stores its own settings in a versioned text format. The instance entry points write a request
 * file (Document.CBMSOrganize) into the action's temp directory and start MS_Organize.exe. They
 * then read Results.CBMSOrganize once it exits. The static Apply and ConvertDocument overloads are
 * the counterparts that read that request back, redo the work and write the results file. Per
 * page, the work goes either to Azure (Vision or Document Intelligence) or to a local
 * tesseract.exe. The document path hands its pages to ConvertToSearchableWorker.
 */
using DevExpress.Pdf;
using MiroNor;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvlaNia.Actions.ConvertToSearchablePdf;
using EvlaNia.AzureLib;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.PdfLib;
using EvlaNia.TifLib;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.EditVrs;
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.ConvertToSearchablePdf
{
    public class ConvertToSearchablePdfSettings : ISerializable
    {
        public string Description { get; set; } = string.Empty;
        public int HighlightColorIndex { get; set; }

        public Guid TypeId
        {
            get { return new Guid("{4AF96777-5DE5-4848-B050-570153DA8A74}"); }
        }

        public string Label
        {
            get { return "Convert to Searchable PDF"; }
        }

        public string Category
        {
            get { return "Action"; }
        }

        /// <summary>
        /// Expanded by NumberList.Evaluate against the PDF's page count when the must-convert check
        /// runs.
        /// </summary>
        public string PageList = string.Empty;
        public bool ConvertSearchable = true;

        public UtilityFunction UtilFunction;

        public Engine ExtractEngine = Engine.Tesseract;

        public AzureServerSettings AzureServer = new AzureServerSettings();
        public AzureResourceSettings.AzureResourceType AzureResourceType;

        public bool Deskew = true;
        public bool AutoRotate = true;
        public int JpegQuality = 100;

        /// <summary>
        /// Dictionary key for the must-convert answer; it is negative, so it cannot clash with the
        /// zero-based page keys.
        /// </summary>
        private const int UtilityFunctionKey = -1;
        /// <summary>
        /// Prefix of the stored must-convert value, followed by "True" or "False";
        /// GetUtilityFunctionMustConvertResult strips it before parsing.
        /// </summary>
        private const string UtilMustConvertResultValue = "UtilMustConvertResult: ";

        public TesseractSettings Tesseract = new TesseractSettings();


        public enum UtilityFunction
        {
            None,
            MustConvert,
        }

        public enum Engine
        {
            Azure,
            Tesseract,
        }

        public ConvertToSearchablePdfSettings()
        {
        }

        /// <summary>
        /// Copies the setup choices field by field, but builds AzureServer from the chosen resource
        /// and takes the resource type from it, so these two always match the resource passed in.
        /// </summary>
        public ConvertToSearchablePdfSettings(AzureResourceSettings resource, ConvertToSearchablePdfSetupSettings setupSettings)
        {
            Description = setupSettings.Description;
            HighlightColorIndex = setupSettings.HighlightColorIndex;
            PageList = setupSettings.PageList;
            ConvertSearchable = setupSettings.ConvertSearchable;
            UtilFunction = setupSettings.UtilFunction;
            ExtractEngine = setupSettings.ExtractEngine;
            AzureServer = new AzureServerSettings(resource);
            AzureResourceType = resource.ResourceType;
            Deskew = setupSettings.Deskew;
            AutoRotate = setupSettings.AutoRotate;
            JpegQuality = setupSettings.JpegQuality;
            Tesseract = setupSettings.Tesseract;
        }

        /// <summary>
        /// Builds and returns a new instance rather than filling this one, so the
        /// Read&lt;ConvertToSearchablePdfSettings&gt;() callers get a fresh object. Any version
        /// other than 9, 10 or 11 throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            // Version 9 records carry no resource type, so they fall back to Vision. Their
            // Tesseract options are stored inline as a language array followed by the upscale
            // flag.
            if (9 == version)
            {
                return new ConvertToSearchablePdfSettings
                {
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    PageList = reader.ReadString(),
                    ConvertSearchable = reader.ReadBoolean(),
                    UtilFunction = (UtilityFunction)reader.ReadInt32(),
                    ExtractEngine = (Engine)reader.ReadInt32(),
                    AzureServer = reader.Read<AzureServerSettings>(),
                    Deskew = reader.ReadBoolean(),
                    AutoRotate = reader.ReadBoolean(),
                    JpegQuality = reader.ReadInt32(),
                    Tesseract = new TesseractSettings
                    {
                        LanguageIds = reader.ReadArrayStrings(),
                        Upscale = reader.ReadBoolean(),
                    },
                    AzureResourceType = AzureResourceSettings.AzureResourceType.Vision,
                };
            }

            // Version 10 adds the resource type as a trailing Int32 and still keeps the Tesseract
            // fields inline.
            if (10 == version)
            {
                return new ConvertToSearchablePdfSettings
                {
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    PageList = reader.ReadString(),
                    ConvertSearchable = reader.ReadBoolean(),
                    UtilFunction = (UtilityFunction)reader.ReadInt32(),
                    ExtractEngine = (Engine)reader.ReadInt32(),
                    AzureServer = reader.Read<AzureServerSettings>(),
                    Deskew = reader.ReadBoolean(),
                    AutoRotate = reader.ReadBoolean(),
                    JpegQuality = reader.ReadInt32(),
                    Tesseract = new TesseractSettings
                    {
                        LanguageIds = reader.ReadArrayStrings(),
                        Upscale = reader.ReadBoolean(),
                    },
                   AzureResourceType = (AzureResourceSettings.AzureResourceType)reader.ReadInt32(),
            };
            }

            // Version 11 stores the Tesseract options as a nested serializable object; Serialize
            // writes exactly this layout.
            if (11 == version)
            {
                return new ConvertToSearchablePdfSettings
                {
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    PageList = reader.ReadString(),
                    ConvertSearchable = reader.ReadBoolean(),
                    UtilFunction = (UtilityFunction)reader.ReadInt32(),
                    ExtractEngine = (Engine)reader.ReadInt32(),
                    AzureServer = reader.Read<AzureServerSettings>(),
                    Deskew = reader.ReadBoolean(),
                    AutoRotate = reader.ReadBoolean(),
                    JpegQuality = reader.ReadInt32(),
                    Tesseract = reader.Read<TesseractSettings>(),
                    AzureResourceType = (AzureResourceSettings.AzureResourceType)reader.ReadInt32(),
            };
            }

            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // The field order here must match the version-11 branch of Deserialize. A field added
            // here needs a new version number and a new read branch.
            writer.Write(11);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(PageList);
            writer.Write(ConvertSearchable);
            writer.Write((Int32)UtilFunction);
            writer.Write((Int32)ExtractEngine);
            writer.Write((ISerializable)AzureServer);
            writer.Write(Deskew);
            writer.Write(AutoRotate);
            writer.Write(JpegQuality);
            writer.Write((ISerializable)Tesseract);
            writer.Write((Int32)AzureResourceType);
        }

        /// <summary>
        /// Runs one page out of process. It writes the request, starts MS_Organize.exe hidden,
        /// waits for it to exit, and returns the single result string that the static Apply wrote,
        /// or an empty string when the page needs no conversion.
        /// </summary>
        public string Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, int pageIndex, bool logVrs)
        {
            // The record is the tag "ConvertToSearchablePage", the request version 5, the page
            // index, the parallel flag, these settings, the file name and the log flag. The static
            // Apply reads the same fields in the same order, after the tag has been consumed.
            using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                writer.Write("ConvertToSearchablePage");
                writer.Write(5);
                writer.Write(pageIndex);
                // The parallel flag is always false for a single-page request.
                writer.Write(false);
                this.Serialize(writer);
                writer.Write(pdfFileName);
                writer.Write(logVrs);
            }

            string resultsFilename = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            // The stale results file is removed first so that a leftover from an earlier run
            // cannot be read as this run's answer.
            Utilities.DeleteFile(resultsFilename);
            string tempDirectory = Path.GetTempPath().Trim('\\');
            string moduleDataDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            // The directory is sent relative to one of two roots, with a one-character prefix
            // naming the root. For example, with a temp path of C:\Tmp\ (trimmed to C:\Tmp) and a
            // directory of C:\Tmp\job7, the argument is "1\job7". A directory outside the temp
            // path is cut by the length of the module data directory and prefixed "0".
            string sendArgument = documentActionTempDirectory.StartsWith(tempDirectory) ? "1" + documentActionTempDirectory.Substring(tempDirectory.Length) : "0" + documentActionTempDirectory.Substring(moduleDataDataDirectory.Length);
            var processStartInfo = new ProcessStartInfo
            {
                FileName = "MS_Organize.exe",
                Arguments = sendArgument,
                WindowStyle = ProcessWindowStyle.Hidden
            };
            using (var process = new Process { StartInfo = processStartInfo })
            {
                process.Start();
                process.WaitForExit();
                if (0 != process.ExitCode)
                {
                    // A non-zero exit is turned into an exception built from the results file,
                    // which then holds the error details rather than a "Processed" record.
                    throw ExternalExeException.Deserialize(this.Label, processStartInfo.FileName, documentStringId, process.ExitCode, resultsFilename);
                }
            }

            using (var reader = new TextDeserializer(resultsFilename))
            {
                string status = reader.ReadString();
                int recordVersion = reader.ReadInt32();
                // A good result starts with "Processed" and record version 1; anything else throws
                // without reading further.
                if ("Processed" != status || 1 != recordVersion)
                {
                    throw new DeserializeException(GetType(), status, recordVersion);
                }

                string result = reader.ReadString();
                return result;
            }
        }

        /// <summary>
        /// Handles the request that the instance Apply writes, running inside the external process.
        /// The reader must already be past the tag string, because the first value read here is the
        /// request version, which must be 5.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (version == 5)
            {
                // Starts at -1 so that a failure before the index is read still produces a
                // message, which then reads "Page 0".
                int pageIndex = -1;
                try
                {
                    pageIndex = reader.ReadInt32();
                    bool parallelMode = reader.ReadBoolean();
                    var settings = reader.Read<ConvertToSearchablePdfSettings>();
                    string pdfFileName = reader.ReadString();
                    bool logVrs = reader.ReadBoolean();

                    // The parallel flag read from the file selects the five-argument overload,
                    // which does the actual conversion.
                    string result = settings.Apply(documentActionTempDirectory, pdfFileName, pageIndex, parallelMode, logVrs);

                    using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
                    {
                        writer.Write("Processed");
                        writer.Write(1);
                        writer.Write(result);
                    }
                }
                catch (Exception ex)
                {
                    // The page number is shown one-based: page index 2 is reported as "Page 3".
                    string msg = "Page " + (1 + pageIndex) + ": " + ex.Message + "\r\nStack trace: " + ex.StackTrace;
                    if (ex is DontStopQueueException)
                    {
                        // A DontStopQueueException is rethrown as the same type, with the page
                        // prefix added, so that handlers which catch that type still see it. Every
                        // other failure becomes a plain Exception carrying the message and stack
                        // trace.
                        throw new DontStopQueueException(msg, ex);
                    }

                    throw new Exception(msg);
                }
            }
            else
            {
                throw new DeserializeException("ConvertToSearchablePage", label, version);
            }
        }

        /// <summary>
        /// Converts a single page and returns the path of the resulting searchable PDF, or an empty
        /// string when the page is skipped. Azure is used when ExtractEngine is Azure; otherwise
        /// tesseract.exe is run on a TIFF of the page.
        /// </summary>
        public string Apply(string documentActionTempDirectory, string pdfFileName, int pageIndex, bool parallelMode, bool logVrs)
        {
            if (Engine.Azure == ExtractEngine)
            {
                // When the page does not need converting, parallel runs still write an empty
                // JobResult to the directory, so the worker receives an answer for the page.
                if (!Extract.Extract.Azure.MakeSearchableAzure.ShouldConvertAzure(ConvertSearchable, pdfFileName, pageIndex))
                {
                    if (parallelMode)
                    {
                        new ConvertToSearchableWorker.JobResult(string.Empty).Write(documentActionTempDirectory);
                    }

                    return string.Empty;
                }

                const string moduleId = "MetaServer";
                bool pdfFileNameReplaced = false;

                // Deskew copies the page into its own one-page PDF and runs the edit step on that
                // copy. That is why pageIndex is reset to 0 and the edit page list is "1".
                if (Deskew)
                {
                    // create a temp image file
                    pdfFileName = ExportPage(documentActionTempDirectory, pdfFileName, pageIndex);
                    pdfFileNameReplaced = true;
                    pageIndex = 0;          // image contains only 1 page

                    var vrsEngineState = new VrsEngineState
                    {
                        LogVrs = logVrs,
                        ModuleId = moduleId
                    };
                    if (parallelMode)
                    {
                        vrsEngineState.TempLogFolder = documentActionTempDirectory;
                    }

                    EditVrsSettings editVrsSettings = new EditVrsSettings
                    {
                        Deskew = Deskew,
                        DeskewContent = Deskew, // necessary for Azure scan documents
                        Rotate = EditVrsSettings.Rotation.None,   // fixed later in Azure
                        PrepareForVrs = new PrepareForVrsSettings
                        {
                            JpegQuality = JpegQuality,
                            PageList = "1"
                        }
                    };

                    string dateTimeNow = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
                    int totalNumberPages;
                    string errorMessage;
                    InputImageInfo inputImageInfo;
                    // The arguments are the copied file, page 1 and a timestamp in invariant
                    // culture with milliseconds. In parallel mode the temp directory is also given
                    // as the log folder.
                    editVrsSettings.ApplyEditVrs(pdfFileName, 1, dateTimeNow, documentActionTempDirectory, vrsEngineState, false,
                        out totalNumberPages, out errorMessage, out inputImageInfo, parallelMode);
                }

                if (AzureResourceSettings.AzureResourceType.DocumentIntelligence == AzureResourceType)
                {
                    // In parallel mode, a page not exported by the deskew step is passed to
                    // Document Intelligence with its original file name and index unchanged.
                    if (!pdfFileNameReplaced && !parallelMode)
                    {
                        // create a temp PDF file
                        pdfFileName = ExportPage(documentActionTempDirectory, pdfFileName, pageIndex);
                    }

                    if (AzureServer.Log)
                    {
                        ActivityLog.Open(documentActionTempDirectory, ActivityLog.Tag.AzureForm, moduleId, "AzureForm", "AzureForm API", false);
                    }
                    // Document Intelligence produces the searchable page itself; the Vision
                    // settings built below are not used on this path.
                    var result2 = ExtractRuleExtractAzureForm.MakeSearchablePage(this, parallelMode, moduleId, pdfFileName, documentActionTempDirectory);
                    ActivityLog.Close(documentActionTempDirectory, ActivityLog.Tag.AzureForm, true);
                    return result2;
                }


                if (AzureServer.Log)
                {
                    ActivityLog.Open(documentActionTempDirectory, ActivityLog.Tag.Azure, moduleId, "Azure", "Azure API", false);
                }

                string resultPdfFilename;

                // For Vision the page list is one-based text: pageIndex 0 becomes "1". After
                // deskew this always addresses the single page of the exported copy.
                var extractPdfFileSettings = new Extract.Extract.Azure.ExtractPdfFileSettings
                {
                    ConvertToSearchable = true,
                    ModuleId = moduleId,
                    PdfFileName = pdfFileName,
                    PageList = $"{1 + pageIndex}",
                    PageProcessing = new VrsPageProcessing[] { new VrsPageProcessing() },
                    PageSettings = new Extract.Extract.Azure.ExtractPdfPageSettings
                    {
                        ExtractAzureSettings = new ExtractAzureSettings
                        {
                            ServerSettings = AzureServer,
                        },
                        Deskew = Deskew,
                        AutoRotate = AutoRotate,
                        JpegQuality = JpegQuality,
                    },
                };
                resultPdfFilename = Extract.Extract.Azure.ExtractRuleExtractAzure.MakeSearchablePage(documentActionTempDirectory, extractPdfFileSettings, parallelMode);
                // The Azure activity log is closed here only outside parallel mode.
                if (!parallelMode)
                {
                    ActivityLog.Close(documentActionTempDirectory, ActivityLog.Tag.Azure, true);
                }

                return resultPdfFilename;
            }

            // Declared outside the try so that the finally block can dispose whatever bitmap
            // ShouldConvertTesseract returned, even when a later step throws.
            SdkBitmap bitmap = null;
            try
            {
                if (!Extract.Extract.Azure.MakeSearchableAzure.ShouldConvertTesseract(ConvertSearchable, pdfFileName, pageIndex, out bitmap, out var deleteBitmap))
                {
                    return string.Empty;
                }

                // For page index 3 the names are Searchable_3.tif and Searchable_3.pdf in the temp
                // directory. Both are deleted first so that a leftover PDF cannot pass the
                // existence check below.
                string title = "Searchable_" + Convert.ToString(pageIndex);
                string title2 = Path.Combine(documentActionTempDirectory, title);
                string tiffFilename = title2 + ".tif";
                string pdfFilename = Path.ChangeExtension(tiffFilename, ".pdf");
                Utilities.DeleteFile(tiffFilename);
                Utilities.DeleteFile(pdfFilename);

                Bitmap upscaleBitmap1200DpiPdf = null;
                var tiff = Tiff.FromImage(bitmap.Bitmap);
                if (deleteBitmap)
                {
                    tiff.Bitmap = BitmapExt.ToPixelFormat(tiff.Bitmap, deleteBitmap ? PixelFormat.Format1bppIndexed : PixelFormat.Format24bppRgb);
                }

                // Upscaling applies only when the bitmap is not converted to 1 bpp above. At 75 or
                // 100 dpi the image is enlarged four times (for example 100 to 400 dpi); at 150,
                // 200 or 240 it is doubled (for example 150 to 300). Other resolutions are left
                // unchanged. The original-resolution bitmap is kept for the PDF that is finally
                // returned.
                if (!deleteBitmap && Tesseract.Upscale)
                {
                    var dpiToUpscale = new List<int> { 75, 100, 150, 200, 240 };

                    if (dpiToUpscale.Contains(tiff.Dpi))
                    {
                        upscaleBitmap1200DpiPdf = tiff.Bitmap;
                        var dpiMultiplier = new List<int> { 75, 100 }.Contains(tiff.Dpi) ? 4f : 2f;
                        tiff = Tiff.FromImage(BitmapExt.Resize(tiff.Bitmap, dpiMultiplier));
                    }
                }

                // With Tesseract version "5.5" the bitmap is saved directly as TIFF; with any
                // other version the Tiff wrapper saves it using JpegQuality.
                if ("5.5" != EvlaNia.Actions.ConvertToSearchablePdf.Tesseract.Version)
                {
                    tiff.Save(tiffFilename, JpegQuality);
                }
                else
                {
                    tiff.Bitmap.Save(tiffFilename, System.Drawing.Imaging.ImageFormat.Tiff);
                }
                tiff.DisposeBitmap();

                // The source bitmap is disposed here unless it is still needed as the kept
                // original; in that case it is disposed after its bitmap is swapped back into the
                // PDF.
                if (upscaleBitmap1200DpiPdf != bitmap.Bitmap)
                {
                    bitmap.Dispose();
                    bitmap = null;
                }

                const string programFolder = @"DorreNia\Programs\SearchablePdf";
                string commonWowFiles = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
                string tesseractPath = Path.Combine(commonWowFiles, programFolder);
                // tesseract.exe is expected under the Program Files folder in the fixed program
                // subfolder. If that folder is absent the conversion stops with an exception.
                if (!Directory.Exists(tesseractPath))
                {
                    throw new Exception("SearchablePDF is not installed.");
                }

                var processStartInfo = new ProcessStartInfo
                {
                    FileName = Path.Combine(tesseractPath, "tesseract.exe"),

                    Arguments = string.Format("{0}.tif {0} -l {1} pdf", title, string.Join("+", Tesseract.LanguageIds.Select(languageId => 3 < languageId.Length ? "script/" + languageId : languageId))),

                    WindowStyle = ProcessWindowStyle.Hidden,
                    WorkingDirectory = documentActionTempDirectory,
                };
                using (var process = new Process { StartInfo = processStartInfo })
                {
                    process.Start();
                    process.WaitForExit();

                    if (0 != process.ExitCode)
                    {
                        throw new Exception(string.Format("Create Searchable pdf error {0}", process.ExitCode));
                    }
                    // An empty output file is deleted, so the existence check that follows reports
                    // it as a failure.
                    if (new FileInfo(pdfFilename).Length == 0)
                    {
                        Utilities.DeleteFile(pdfFilename);
                    }
                    if (!File.Exists(pdfFilename))
                    {
                        throw new Exception("Unable to create Searchable pdf.");
                    }

                    // After an upscale, Pdf.ReplaceBitmap puts the kept original-resolution bitmap
                    // into the tesseract PDF and writes the result to a "100.pdf" file. The
                    // upscaled PDF is deleted, and the new file name becomes the return value.
                    if (upscaleBitmap1200DpiPdf != null)
                    {
                        var filename100dpi = title2 + "100.pdf";
                        Utilities.DeleteFile(filename100dpi);
                        using (var pdf = new Pdf(pdfFilename))
                        {
                            pdf.ReplaceBitmap(upscaleBitmap1200DpiPdf, filename100dpi, 70);
                        }

                        Utilities.DeleteFile(pdfFilename);
                        pdfFilename = filename100dpi;
                        upscaleBitmap1200DpiPdf.Dispose();
                    }

                    return pdfFilename;
                }
            }
            finally
            {
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
        }

        /// <summary>
        /// Converts the whole document out of process. It writes a version-5
        /// "ConvertToSearchableDoc" request with the worker's timing settings, starts
        /// MS_Organize.exe, and reports progress while it runs. It then loads the per-page results
        /// with ConvertedPagesDict.Deserialize.
        /// </summary>
        public ConvertedPagesDict ConvertDocument(string documentActionTempDirectory, string documentStringId, int numberParallelPages,
            int jobTimeoutSeconds, int readDelayMillisecondsDefault, int readDelayMillisecondsLong, int tooManyRequestsDelaySeconds, int jobCheckDelaySeconds,
            string pdfFileName, bool logVrs, ReportProgress reportProgress)
        {
            using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                writer.Write("ConvertToSearchableDoc");
                writer.Write(5);
                writer.Write(numberParallelPages);
                writer.Write(jobTimeoutSeconds);
                writer.Write(readDelayMillisecondsDefault);
                writer.Write(readDelayMillisecondsLong);
                writer.Write(tooManyRequestsDelaySeconds);
                writer.Write(jobCheckDelaySeconds);
                this.Serialize(writer);
                writer.Write(pdfFileName);
                writer.Write(logVrs);
            }

            string resultsFilename = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            Utilities.DeleteFile(resultsFilename);

            string progressFilename = Path.Combine(documentActionTempDirectory, "ConvertToSearchableDoc.CBMSProgress");
            // The old progress file is removed so that the polling loop shows nothing until the
            // new run writes its own.
            Utilities.DeleteFile(progressFilename);

            string tempDirectory = Path.GetTempPath().Trim('\\');
            string moduleDataDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            string sendArgument = documentActionTempDirectory.StartsWith(tempDirectory) ? "1" + documentActionTempDirectory.Substring(tempDirectory.Length) : "0" + documentActionTempDirectory.Substring(moduleDataDataDirectory.Length);
            var processStartInfo = new ProcessStartInfo
            {
                FileName = "MS_Organize.exe",
                Arguments = sendArgument,
                WindowStyle = ProcessWindowStyle.Normal,
                UseShellExecute = false
            };
            using (var process = new Process { StartInfo = processStartInfo })
            {
                process.Start();
                // The loop sleeps one second before every check, including the first. It reports
                // progress until the process exits.
                do
                {
                    System.Threading.Thread.Sleep(1000);
                    try
                    {
                        if (File.Exists(progressFilename))
                        {
                            var progressInfo = File.ReadAllLines(progressFilename);
                            // The progress file holds a zero-based page index on its first line
                            // and the page total on its second: "4" and "12" are shown as "Page 5
                            // of 12". A missing line, a non-numeric value or a read that fails
                            // while the file is being written throws here, and the tick is
                            // skipped.
                            reportProgress("Page " + (1 + Convert.ToInt32(progressInfo[0])).ToString() + " of " + progressInfo[1]);
                        }
                    }
                    catch
                    { }
                }
                while (!process.HasExited);
                int exitCode = process.ExitCode;

                Utilities.DeleteFile(progressFilename);
                if (0 != exitCode)
                {
                    throw ExternalExeException.Deserialize(this.Label, processStartInfo.FileName, documentStringId, process.ExitCode, resultsFilename);
                }
            }

            ConvertedPagesDict result;
            using (var reader = new TextDeserializer(resultsFilename))
            {
                string status = reader.ReadString();
                int recordVersion = reader.ReadInt32();
                if ("Processed" != status || 1 != recordVersion)
                {
                    throw new DeserializeException(GetType(), status, recordVersion);
                }

                // The results file holds only the status header. The page dictionary is read
                // separately from the temp directory, where the static ConvertDocument saved it.
                result = ConvertedPagesDict.Deserialize(documentActionTempDirectory);
            }

            return result;
        }

        /// <summary>
        /// Handles the document request inside the external process. It reads the fields in the
        /// order the instance ConvertDocument wrote them, runs the work, and writes the "Processed"
        /// header before saving the page dictionary.
        /// </summary>
        public static void ConvertDocument(string documentActionTempDirectory, string label, TextDeserializer reader)
        {

            int version = reader.ReadInt32();
            if (version == 5)
            {
                try
                {
                    int numberParallelPages = reader.ReadInt32();
                    int jobTimeoutSeconds = reader.ReadInt32();
                    int readDelayMillisecondsDefault = reader.ReadInt32();
                    int readDelayMillisecondsLong = reader.ReadInt32();
                    int tooManyRequestsDelaySeconds = reader.ReadInt32();
                    int jobCheckDelaySeconds = reader.ReadInt32();
                    var settings = reader.Read<ConvertToSearchablePdfSettings>();
                    string pdfFileName = reader.ReadString();
                    bool logVrs = reader.ReadBoolean();

                    ConvertedPagesDict result = settings.ConvertDocument(documentActionTempDirectory,
                        numberParallelPages, jobTimeoutSeconds, readDelayMillisecondsDefault, readDelayMillisecondsLong,
                        tooManyRequestsDelaySeconds, jobCheckDelaySeconds,
                        pdfFileName, logVrs);

                    using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
                    {
                        writer.Write("Processed");
                        writer.Write(1);
                    }

                    result.Serialize(documentActionTempDirectory);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message + "\r\nStack trace: " + ex.StackTrace;
                    if (ex is DontStopQueueException)
                    {
                        throw new DontStopQueueException(msg, ex);
                    }

                    // Apart from DontStopQueueException, any failure removes the partly written
                    // action directory before the error is rethrown.
                    new ServerActionInfo(documentActionTempDirectory).DeletePartialActionDir();
                    throw new Exception(msg); // return with an exception message
                }
            }
            else
            {
                throw new DeserializeException("ConvertToSearchableDoc", label, version);
            }
        }

        /// <summary>
        /// In must-convert mode no page is converted. The first page in PageList that ShouldConvert
        /// accepts returns true straight away, and false is returned only after every listed page
        /// has been checked. Otherwise ConvertToSearchableWorker processes the document with the
        /// given parallelism and timing settings.
        /// </summary>
        private ConvertedPagesDict ConvertDocument(string documentActionTempDirectory,
            int numberParallelPages, int jobTimeoutSeconds, int readDelayMillisecondsDefault, int readDelayMillisecondsLong,
            int tooManyRequestsDelaySeconds, int jobCheckDelaySeconds,
            string pdfFileName, bool logVrs)
        {
            if (UtilityFunction.MustConvert == UtilFunction)
            {
                int pdfPageCount = Pdf.FilePageCount(pdfFileName);
                foreach (var pageIndex in NumberList.Evaluate(PageList, pdfPageCount))
                {
                    if (Extract.Extract.Azure.MakeSearchableAzure.ShouldConvert(ConvertSearchable, pdfFileName, pageIndex, true, out var bitmap, out var deleteBitmap))
                    {
                        return UtilMustConvertResult(true);
                    }
                }

                return UtilMustConvertResult(false);
            }

            try
            {
                var worker = new ConvertToSearchableWorker
                {
                    Settings = this,
                    DocumentActionTempDirectory = documentActionTempDirectory,
                    NumberParallelPages = numberParallelPages,
                    JobTimeoutSeconds = jobTimeoutSeconds,
                    ReadDelayMillisecondsDefault = readDelayMillisecondsDefault,
                    ReadDelayMillisecondsLong = readDelayMillisecondsLong,
                    TooManyRequestsDelaySeconds = tooManyRequestsDelaySeconds,
                    JobCheckDelaySeconds = jobCheckDelaySeconds,
                    PdfFileName = pdfFileName,
                    LogVrs = logVrs,
                };

                var convertedPagesDict = worker.ConvertDocument();

                return convertedPagesDict;
            }
            catch (Extract.Extract.Azure.AzureOrangeException ex)
            {
                throw new DontStopQueueException(ex);
            }
        }

        /// <summary>
        /// Returns a one-entry dictionary keyed -1 whose value is, for example,
        /// "UtilMustConvertResult: True", because a bool is formatted as True or False.
        /// </summary>
        private ConvertedPagesDict UtilMustConvertResult(bool result)
        {
            var convertedPagesDict = new ConvertedPagesDict();
            convertedPagesDict.Add(UtilityFunctionKey, String.Format($"{UtilMustConvertResultValue}{(result ? true : false)}"));
            return convertedPagesDict;
        }

        /// <summary>
        /// Reads back the answer stored by UtilMustConvertResult. It throws when the dictionary,
        /// its page map or the -1 entry is missing, when the prefix does not match, or when the
        /// rest is not a Boolean.
        /// </summary>
        public static bool GetUtilityFunctionMustConvertResult(ConvertedPagesDict convertToSearchableDict)
        {
            if (null == convertToSearchableDict || null == convertToSearchableDict.PageFileDictionary || !convertToSearchableDict.PageFileDictionary.ContainsKey(UtilityFunctionKey))
            {
                throw new System.Exception("GetUtilityFunctionMustConvertResult: invalid dictionary parameter");
            }

            string valueString = convertToSearchableDict.PageFileDictionary[UtilityFunctionKey];
            if (!valueString.StartsWith(UtilMustConvertResultValue))
            {
                throw new System.Exception("GetUtilityFunctionMustConvertResult: unable to recognize valueString: " + valueString);
            }

            bool parsedResult;
            // Only the text after the prefix is parsed: "UtilMustConvertResult: False" yields
            // "False", which parses to false.
            if (!Boolean.TryParse(valueString.Substring(UtilMustConvertResultValue.Length), out parsedResult))
            {
                throw new System.Exception("GetUtilityFunctionMustConvertResult: unable to parse Boolean: " + valueString);
            }

            return parsedResult;
        }

        /// <summary>
        /// Copies the page at the zero-based pageIndex into a new one-page PDF in the temp
        /// directory and returns that file's path. Each call deletes and overwrites the same file
        /// name, so a second export replaces the first.
        /// </summary>
        private static string ExportPage(string documentActionTempDirectory, string pdfFileName, int pageIndex)
        {
            string newFileName = Path.Combine(documentActionTempDirectory, "x4az.pdf");
            using (var pdfDocumentProcessor = new PdfDocumentProcessor())
            {
                pdfDocumentProcessor.LoadDocument(pdfFileName);
                Utilities.DeleteFile(newFileName);
                var pdfPage = pdfDocumentProcessor.Document.Pages[pageIndex];
                using (var outputDocument = new PdfDocumentProcessor())
                {
                    outputDocument.CreateEmptyDocument(newFileName);
                    outputDocument.Document.Pages.Add(pdfPage);
                    ServerActionInfo.SavePdfDocumentWithRetry(outputDocument, newFileName);
                }
            }
            return newFileName;
        }
    }
}
