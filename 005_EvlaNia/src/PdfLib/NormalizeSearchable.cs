/*
 * Normalizes a PDF into a new file by running MS_Organize.exe. The four-argument Apply writes a
 * version 1 request to Document.ZALSANOROrganize, waits for the helper, and reads from
 * Results.ZALSANOROrganize whether the new file was created. The reader-based Apply decodes that
 * request, does the work through the two-argument Apply, and writes the results file.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Environment;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace EvlaNia.PdfLib
{
	public class NormalizeSearchable
	{
		public static bool Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, string newPdfFileName)
		{
			using (TextSerializer writer = new(Path.Combine(documentActionTempDirectory, "Document.ZALSANOROrganize")))
			{
				writer.Write("NormalizeSearchablePdf");
				writer.Write(1);
				writer.Write(pdfFileName);
				writer.Write(newPdfFileName);
			}

			string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize");
			Utilities.DeleteFile(resultsFileName);

			// The progress file is removed before the start and again after exit, so it is absent
			// whenever the helper is not running.
			string progressFileName = Path.Combine(documentActionTempDirectory, "NormalizeSearchable.ZALSANORProgress");
			Utilities.DeleteFile(progressFileName);

			string tempFolder = Path.GetTempPath().Trim('\\');
			string msData = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer");
			// The same directory encoding as in ConvertToPdf: "1" plus the path after the temp
			// folder, or "0" plus the path after the MetaServer data directory.
			string directory = documentActionTempDirectory.StartsWith(tempFolder) ? "1" + documentActionTempDirectory.Substring(tempFolder.Length) : "0" + documentActionTempDirectory.Substring(msData.Length);

			System.Diagnostics.Process process = new();
			process.StartInfo.FileName = "MS_Organize.exe";
			process.StartInfo.Arguments = $"{directory}";
			process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
			process.StartInfo.UseShellExecute = false;
			using (process)
			{
				process.Start();
				do
				{
					Thread.Sleep(1000);
				}
				while (!process.HasExited);

				int exitCode = process.ExitCode;
				// Deleted before the exit code check, so the progress file is also removed when
				// the helper fails.
				Utilities.DeleteFile(progressFileName);
				if (exitCode != 0)
					throw ExternalExeException.Deserialize("NormalizeSearchablePdf", process.StartInfo.FileName, documentStringId, exitCode, resultsFileName);
			}

			bool result;
			using (TextDeserializer reader = new(resultsFileName))
			{
				string processed = reader.ReadString();
				int processedVersion = reader.ReadInt32();
				if ("Processed" != processed || 1 != processedVersion)
					throw new DeserializeException("NormalizeSearchablePdf", processed, processedVersion);

				// True means newPdfFileName was written; PreparePdf returns the original path when
				// this is false.
				result = reader.ReadBoolean();
			}
			return result;
		}

		public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
		{
			int normalizePdfVersion = reader.ReadInt32();
			if (1 == normalizePdfVersion)
			{
				string pdfFileName = reader.ReadString();
				string newPdfFileName = reader.ReadString();
				// Overload resolution picks the two-string Apply, so the helper does the
				// normalization itself and does not start another process.
				bool fileCreated = Apply(pdfFileName, newPdfFileName);

				using (TextSerializer writer = new(Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize")))
				{
					writer.Write("Processed");
					writer.Write(1);
					writer.Write(fileCreated);
				}
			}
			else
				throw new DeserializeException("NormalizeSearchable", label, normalizePdfVersion);
		}

		public static bool Apply(string pdfFileName, string newPdfFileName)
		{
			using (Pdf pdf = new(pdfFileName))
			{
				// Returns whatever Pdf.NormalizeSearchable reports, and that value becomes the
				// boolean in the results file.
				return pdf.NormalizeSearchable(newPdfFileName);
			}
		}
	}

}
