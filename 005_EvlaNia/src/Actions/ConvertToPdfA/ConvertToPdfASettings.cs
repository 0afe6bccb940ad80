using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Environment;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ConvertToPdfA
{
    /// <summary>
    /// Detects the PDF/A compliance of a document, or converts it to the chosen PDF/A level. The
    /// conversion is done by Ghostscript (gs) inside the MS_Organize helper; an existing
    /// PDF/A file is kept as it is unless ConvertAlways is set or its level may be changed
    /// (AllowUpgrade, AllowDowngrade). Signing through a digital signing service (DSS) needs that
    /// service, which is not reachable here: a setting that asks for it fails the conversion.
    /// </summary>
    public class ConvertToPdfASettings : IDescActionSettings
    {
        public string Description { get; set; }
        public int HighlightColorIndex { get; set; }

        public Guid TypeId => new Guid("{6F0A2C1E-3B7D-4E59-9C1A-2D8F4B6E7A31}");
        public string Label => "Convert to PDF/A";
        public string Category => "Action";
        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Outcome 2 is taken when the conversion fails and ErrorHandling is "Skip".
        /// </summary>
        public string[] NextActionLabels => new[] { "Error", "", "Not Converted" };
        public int DefaultNextActionIndex => 1;
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// The levels in the order of the screen's list.
        /// </summary>
        public static readonly string[] Formats = { "PDF/A-1a", "PDF/A-1b", "PDF/A-2a", "PDF/A-2b", "PDF/A-2u", "PDF/A-3a", "PDF/A-3b", "PDF/A-3u" };

        public bool Convert;
        public int Format = 3;
        /// <summary>
        /// 0 sends a failed conversion to the errors tab, 1 skips it (outcome 2).
        /// </summary>
        public int ErrorHandling;
        public bool Linearize;
        public bool ConvertAlways;
        public bool AllowUpgrade;
        public bool AllowDowngrade;
        public bool ErrorIfVisualDiff;
        public bool FlattenSignatures;
        public bool Log;
        public bool Sign;
        public string SignatureName = string.Empty;
        public string SignatureTimeStampUrl = string.Empty;
        public string ServerUrl = string.Empty;
        public string SslServerCertificate = string.Empty;
        public string Identity = string.Empty;
        public string DssProfile = string.Empty;
        public string SslClientCertificateFileName = string.Empty;
        public string SslClientCertificatePassword = string.Empty;
        public string Reason = string.Empty;

        public ConvertToPdfASettings()
        {
            Description = string.Empty;
            NextActionOffsets = new int[0][];
        }

        public string Settings(Field[] fields)
        {
            if (!string.IsNullOrWhiteSpace(Description))
                return Description;
            return Convert ? "Convert to " + Formats[Format] : "Detect PDF compliance";
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (0 == version)
                return new ConvertToPdfASettings
                {
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    Convert = reader.ReadBoolean(),
                    Format = reader.ReadInt32(),
                    ErrorHandling = reader.ReadInt32(),
                    Linearize = reader.ReadBoolean(),
                    ConvertAlways = reader.ReadBoolean(),
                    AllowUpgrade = reader.ReadBoolean(),
                    AllowDowngrade = reader.ReadBoolean(),
                    ErrorIfVisualDiff = reader.ReadBoolean(),
                    FlattenSignatures = reader.ReadBoolean(),
                    Log = reader.ReadBoolean(),
                    Sign = reader.ReadBoolean(),
                    SignatureName = reader.ReadString(),
                    SignatureTimeStampUrl = reader.ReadString(),
                    ServerUrl = reader.ReadString(),
                    SslServerCertificate = reader.ReadString(),
                    Identity = reader.ReadString(),
                    DssProfile = reader.ReadString(),
                    SslClientCertificateFileName = reader.ReadString(),
                    SslClientCertificatePassword = reader.ReadPassword(),
                    Reason = reader.ReadString(),
                    NextActionOffsets = reader.ReadArrayArrayInt32s()
                };
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(Convert);
            writer.Write(Format);
            writer.Write(ErrorHandling);
            writer.Write(Linearize);
            writer.Write(ConvertAlways);
            writer.Write(AllowUpgrade);
            writer.Write(AllowDowngrade);
            writer.Write(ErrorIfVisualDiff);
            writer.Write(FlattenSignatures);
            writer.Write(Log);
            writer.Write(Sign);
            writer.Write(SignatureName);
            writer.Write(SignatureTimeStampUrl);
            writer.Write(ServerUrl);
            writer.Write(SslServerCertificate);
            writer.Write(Identity);
            writer.Write(DssProfile);
            writer.Write(SslClientCertificateFileName);
            writer.WritePassword(SslClientCertificatePassword);
            writer.Write(Reason);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName,
            string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (var dialog = new ConvertToPdfASetupDialog(appSettings, this, serverInfo, actionNumber))
                return DialogResult.OK == dialog.ShowDialog(parent);
        }

        /// <summary>
        /// The document's PDF/A level as its XMP metadata states it (for example "PDF/A-2b"), or
        /// an empty string when it claims none. PDF/A keeps that metadata unfiltered, so it is
        /// read from the file's bytes.
        /// </summary>
        public string Apply(string pdfFileName)
        {
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdfFileName));
            Match part = Regex.Match(text, @"pdfaid:part\s*(?:=\s*['""]|>)\s*(\d)");
            if (!part.Success)
                return string.Empty;
            Match conformance = Regex.Match(text, @"pdfaid:conformance\s*(?:=\s*['""]|>)\s*([A-Za-z])");
            return "PDF/A-" + part.Groups[1].Value + (conformance.Success ? conformance.Groups[1].Value.ToLowerInvariant() : "");
        }

        /// <summary>
        /// Converts through MS_Organize; false when the conversion failed and failures are
        /// skipped.
        /// </summary>
        public bool Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, string newPdfFileName, string logFileName)
        {
            using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                writer.Write("ConvertToPdfA");
                writer.Write(1);
                Serialize(writer);
                writer.Write(pdfFileName);
                writer.Write(newPdfFileName);
                writer.Write(logFileName);
            }

            string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            Utilities.DeleteFile(resultsFileName);

            string temporaryDirectoryRoot = Path.GetTempPath().Trim('\\');
            string moduleDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            string documentActionTempDirectoryId = documentActionTempDirectory.StartsWith(temporaryDirectoryRoot)
                ? $"1{documentActionTempDirectory.Substring(temporaryDirectoryRoot.Length)}"
                : $"0{documentActionTempDirectory.Substring(moduleDataDirectory.Length)}";

            using (var process = new Process())
            {
                process.StartInfo.FileName = "MS_Organize.exe";
                process.StartInfo.Arguments = documentActionTempDirectoryId;
                process.StartInfo.UseShellExecute = false;
                process.Start();
                process.WaitForExit();
                if (0 != process.ExitCode)
                    throw ExternalExeException.Deserialize("ConvertToPdfA", process.StartInfo.FileName, documentStringId, process.ExitCode, resultsFileName);
            }

            using (var reader = new TextDeserializer(resultsFileName))
            {
                string status = reader.ReadString();
                int version = reader.ReadInt32();
                if ("Processed" != status || 1 != version)
                    throw new DeserializeException(GetType(), status, version);
                return reader.ReadBoolean();
            }
        }

        /// <summary>
        /// MS_Organize's side: reads what the instance Apply wrote, converts, writes the result.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (1 != version)
                throw new DeserializeException("ConvertToPdfA", label, version);
            bool converted = reader.Read<ConvertToPdfASettings>().Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadString(), reader.ReadString());
            using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
            {
                writer.Write("Processed");
                writer.Write(1);
                writer.Write(converted);
            }
        }

        /// <summary>
        /// Converts the file to the chosen level into newPdfFileName. Ghostscript's messages go to
        /// the log file when Log is set, or when the conversion fails. A failure throws when
        /// ErrorHandling sends it to the errors tab, else returns false.
        /// </summary>
        public bool Apply(string documentActionTempDirectory, string pdfFileName, string newPdfFileName, string logFileName)
        {
            if (Sign)
                throw new Exception("Unable to sign: the digital signing service " + ServerUrl + " is not reachable from this installation.");

            int part = Formats[Format][6] - '0';
            string current = Apply(pdfFileName);
            if (!string.IsNullOrEmpty(current) && !ConvertAlways)
            {
                int currentPart = current[6] - '0';
                if (currentPart == part || (currentPart < part && !AllowUpgrade) || (currentPart > part && !AllowDowngrade))
                {
                    Utilities.CopyFile(pdfFileName, newPdfFileName, true);
                    return true;
                }
            }

            Directory.CreateDirectory(documentActionTempDirectory);
            const string ghostscriptShare = "/usr/share/ghostscript";
            string iccProfile = (Directory.Exists(ghostscriptShare) ? Directory.GetFiles(ghostscriptShare, "srgb.icc", SearchOption.AllDirectories).FirstOrDefault() : null)
                                ?? throw new Exception("Unable to convert to PDF/A: Ghostscript's sRGB profile is not installed.");
            string definitionFileName = Path.Combine(documentActionTempDirectory, "PDFA_def.ps");
            File.WriteAllText(definitionFileName,
                "[/_objdef {icc_PDFA} /type /stream /OBJ pdfmark\n" +
                "[{icc_PDFA} << /N 3 >> /PUT pdfmark\n" +
                "[{icc_PDFA} (" + iccProfile + ") (r) file /PUT pdfmark\n" +
                "[/_objdef {OutputIntent_PDFA} /type /dict /OBJ pdfmark\n" +
                "[{OutputIntent_PDFA} << /Type /OutputIntent /S /GTS_PDFA1 /DestOutputProfile {icc_PDFA} /OutputConditionIdentifier (sRGB) >> /PUT pdfmark\n" +
                "[{Catalog} << /OutputIntents [ {OutputIntent_PDFA} ] >> /PUT pdfmark\n");

            Utilities.DeleteFile(newPdfFileName);
            string gsOutput = newPdfFileName + (Linearize ? ".gs.pdf" : "");
            var log = new StringBuilder();
            int exitCode = Run("gs", $"-dPDFA={part} -dBATCH -dNOPAUSE -dPDFACompatibilityPolicy=1 -sColorConversionStrategy=RGB -sDEVICE=pdfwrite " +
                                     $"--permit-file-read=\"{iccProfile}\" -sOutputFile=\"{gsOutput}\" \"{definitionFileName}\" \"{pdfFileName}\"", log);
            if (Linearize)
            {
                if (0 == exitCode)
                    exitCode = Run("qpdf", $"--linearize \"{gsOutput}\" \"{newPdfFileName}\"", log);
                Utilities.DeleteFile(gsOutput);
            }
            Utilities.DeleteFile(definitionFileName);

            bool converted = 0 == exitCode && File.Exists(newPdfFileName);
            if ((Log || !converted) && !string.IsNullOrEmpty(logFileName))
                File.WriteAllText(logFileName, log.ToString());
            if (converted)
                return true;
            if (0 == ErrorHandling)
                throw new DontStopQueueException("Unable to convert " + Path.GetFileName(pdfFileName) + " to " + Formats[Format] + ".");
            return false;
        }

        private static int Run(string fileName, string arguments, StringBuilder log)
        {
            using (var process = new Process())
            {
                process.StartInfo = new ProcessStartInfo(fileName, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                process.Start();
                var errors = process.StandardError.ReadToEndAsync();
                log.AppendLine(fileName + " " + arguments);
                log.Append(process.StandardOutput.ReadToEnd());
                process.WaitForExit();
                log.Append(errors.Result);
                return process.ExitCode;
            }
        }
    }
}
