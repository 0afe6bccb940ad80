/*
 * Merges a list of input files into one PDF and reports a page count per file. The array-based
 * Apply writes the request to Document.ZALSANOROrganize in the action temp directory, runs
 * MS_Organize.exe on that directory and waits for it, then reads the counts from
 * Results.ZALSANOROrganize. The reader-based Apply decodes a request in that same field order,
 * calls ToPdf and writes the results file. ToPdf converts each input: it passes PDFs through
 * PreparePdf, renders office formats with DevExpress, sends images to DordaDor.exe, and then
 * appends every page to the output.
 */
using DevExpress.Drawing.Printing;
using DevExpress.Pdf;
using DevExpress.Spreadsheet;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.DebugInfo;
using static EvlaNia.Document.ImageFileFormat;
using EvlaNia.Environment;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace EvlaNia.PdfLib
{
	public class ConvertToPdf
	{
		/// <summary>
		/// Single-file wrapper; returns that file's page count, or -1 when the result array does
		/// not hold exactly one entry.
		/// </summary>
		public static int Apply(string actionLabel, string documentActionTempDirectory,
				string documentStringId, string fileName, Format fileFormat, string[] passwords,
				ImportPageSetupSettings pageSetup, string pdfFileName)
		{
			int[] result = Apply(actionLabel, documentActionTempDirectory, documentStringId, new[] { fileName }, new[] { fileFormat }, passwords, pageSetup, pdfFileName);
			if (result.Length != 1)
				return -1;
			return result[0];
		}

		public static int[] Apply(string actionLabel, string documentActionTempDirectory,
				string documentStringId, string[] fileNames, Format[] fileFormats, string[] passwords,
				ImportPageSetupSettings pageSetup, string pdfFileName)
		{
			//-------- Call MS_Organize to do ToPdf process

			string resultsFileName;
			// The field order must match the reads in the reader-based Apply: label, id, file
			// names, formats as ints, passwords, page setup, output name; 3 is the only version
			// that reader accepts.
			using (TextSerializer writer = new(Path.Combine(documentActionTempDirectory, "Document.ZALSANOROrganize")))
			{
				writer.Write("ConvertFilesToPdf");
				writer.Write(3);
				writer.Write(actionLabel);
				writer.Write(documentStringId);
				writer.Write(fileNames);
				writer.Write(fileFormats.Select(format => (int)format).ToArray());
				writer.Write(passwords);
				writer.Write(pageSetup);
				writer.Write(pdfFileName);
			}

			//-------- Call MS_Organize.exe
			resultsFileName = Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize");
			// Removes any results file from an earlier run, so it is not read as this run's
			// output.
			Utilities.DeleteFile(resultsFileName);

			string tempFolder = Path.GetTempPath().Trim('\\');
			string msData = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer");
			// The helper gets a relative path: "1" plus the part after the temp folder, or
			// otherwise "0" plus the part after the MetaServer data directory. Example: temp path
			// C:\Tmp\ trims to C:\Tmp, so C:\Tmp\Job1 becomes "1\Job1".
			string directory = documentActionTempDirectory.StartsWith(tempFolder) ? "1" + documentActionTempDirectory.Substring(tempFolder.Length) : "0" + documentActionTempDirectory.Substring(msData.Length);

			System.Diagnostics.Process process = new();
			process.StartInfo.FileName = "MS_Organize.exe";
			process.StartInfo.Arguments = $"{directory}";
			process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
			process.StartInfo.UseShellExecute = false;
			using (process)
			{
				process.Start();
				// Polls once per second with no timeout, so this call blocks as long as the helper
				// runs.
				do
				{
					Thread.Sleep(1000);
				}
				while (!process.HasExited);

				int exitCode = process.ExitCode;
				// On a nonzero exit code the exception is built from the results file, which the
				// helper writes on failure too.
				if (exitCode != 0)
					throw ExternalExeException.Deserialize("ConvertFilesToPdf", process.StartInfo.FileName, documentStringId, exitCode, resultsFileName);
			}

			//-------- Read results
			int[] results;
			using (TextDeserializer reader = new(resultsFileName))
			{
				string processed = reader.ReadString();
				int processedVersion = reader.ReadInt32();
				if ("Processed" != processed || 1 != processedVersion)
					throw new DeserializeException("ConvertFilesToPdf", processed, processedVersion);

				// One entry per input file, in input order: a page count, or -1 when that file
				// failed.
				results = reader.ReadArrayInt32s();
			}
			return results;
		}

		public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
		{
			int convertToPdfVersion = reader.ReadInt32();
			if (3 == convertToPdfVersion)
			{
				// C# evaluates arguments left to right, so the reads follow the write order;
				// documentActionTempDirectory is not read from the stream and comes from the
				// caller.
				int[] results = ToPdf(reader.ReadString(), documentActionTempDirectory, reader.ReadString(), reader.ReadArrayStrings(),
						reader.ReadArrayInt32s().Select(format => (Format)format).ToArray(), reader.ReadArrayStrings(),
						reader.Read<ImportPageSetupSettings>(), reader.ReadString());
				using (TextSerializer writer = new(Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize")))
				{
					writer.Write("Processed");
					writer.Write(1);
					writer.Write(results);
				}
			}
			else
				throw new DeserializeException("ConvertToPdf", label, convertToPdfVersion);
		}

		public static int[] ToPdf(string actionLabel, string documentActionTempDirectory, string documentStringId, string[] fileNames,
				Format[] fileFormats, string[] passwords, ImportPageSetupSettings pageSetup, string tempPdfFileName)
		{
			// Stays parallel to fileNames, because every input adds exactly one entry, either in
			// the try or in the catch.
			List<int> pageCounts = new();
			using (PdfDocumentProcessor newPdfDocument = new())
			{
				newPdfDocument.CreateEmptyDocument(tempPdfFileName);

				for (int index = 0; index < fileNames.Length; index++)
				{
					string fileName = fileNames[index];
					// fileFormats is indexed with the same index, so it needs at least as many
					// entries as fileNames.
					Format fileFormat = fileFormats[index];
					try
					{
						string pdfFileName;
						if (Path.GetExtension(fileName).IsPdf())
							pdfFileName = PreparePdf(documentActionTempDirectory, "PreProcess", fileName, passwords);
						else
						{
							pdfFileName = Path.Combine(documentActionTempDirectory, "Temp_" + Path.GetFileName(tempPdfFileName));
							ToPdf(documentActionTempDirectory, documentStringId, fileName, fileFormat, pageSetup, pdfFileName);
						}

						using (PdfDocumentProcessor documentProcessor = new())
						{
							documentProcessor.LoadDocument(pdfFileName);

							int numPages = documentProcessor.Document.Pages.Count;
							for (int i = 0; i < numPages; i++)
								newPdfDocument.Document.Pages.Add(documentProcessor.Document.Pages[i]);
							pageCounts.Add(numPages);
						}
					}
					catch (Exception ex)
					{
						// A failing file is logged and recorded as -1, and the loop moves on to
						// the remaining files.
						LogException.WriteException("MetaServer", null, actionLabel, "ConvertToPdf", ex, new List<(string, string)> { ("File name", fileName) });
						pageCounts.Add(-1);
					}
				}
				// Saved once, after all inputs, to the same path that CreateEmptyDocument opened.
				newPdfDocument.SaveDocument(tempPdfFileName);
			}
			return pageCounts.ToArray();
		}

		private static void ToPdf(string documentActionTempDirectory, string documentStringId, string fileName, Format fileFormat, ImportPageSetupSettings pageSetup, string tempPdfFileName)
		{
			switch (fileFormat)
			{
				case Format.Excel:
					using (var wb = new Workbook())
					{
						wb.LoadDocument(fileName);
						float margin;
						// Converts the centimetre margin into the workbook's unit. For 2.54 cm:
						// Centimeter 2.54, Millimeter 25.4, Inch 1, Document 300 (300 per inch),
						// any other unit 72 (points).
						if (wb.Unit == DevExpress.Office.DocumentUnit.Centimeter)
							margin = pageSetup.TextMarginCm;
						else if (wb.Unit == DevExpress.Office.DocumentUnit.Millimeter)
							margin = pageSetup.TextMarginCm * 10;
						else if (wb.Unit == DevExpress.Office.DocumentUnit.Inch)
							margin = pageSetup.TextMarginCm / 2.54f;
						else if (wb.Unit == DevExpress.Office.DocumentUnit.Document)
							margin = pageSetup.TextMarginCm / 2.54f * 300;
						else
							margin = pageSetup.TextMarginCm / 2.54f * 72;

						foreach (Worksheet worksheet in wb.Worksheets)
						{
							var v = worksheet.ActiveView;
							Margins margins = v.Margins;
							margins.Top = margins.Left = margins.Bottom = margins.Right = margin;
							v.Orientation = pageSetup.TextLandscape ? PageOrientation.Landscape : PageOrientation.Portrait;
							// Enum.Parse throws when TextPageSize does not name a DXPaperKind; the
							// per-file catch in ToPdf then records -1.
							v.PaperKind = (DXPaperKind)Enum.Parse(typeof(DXPaperKind), pageSetup.TextPageSize);
						}

						using (FileStream output = new(tempPdfFileName, FileMode.Create))
						{
							PdfExportOptions pdfExportOptions = new();
							wb.ExportToPdf(output, pdfExportOptions);
						}
					}
					break;
				case Format.Text:
					using (var rtfServer = new RichEditDocumentServer())
					{
						rtfServer.LoadDocument(fileName);
						// Switching the unit to centimetres lets TextMarginCm be applied to each
						// section without conversion.
						rtfServer.Document.Unit = DevExpress.Office.DocumentUnit.Centimeter;

						foreach (DevExpress.XtraRichEdit.API.Native.Section section in rtfServer.Document.Sections)
						{
							float margin = pageSetup.TextMarginCm;
							section.Margins.Left = section.Margins.Bottom = section.Margins.Right = section.Margins.Top = margin;
							section.Page.Landscape = pageSetup.TextLandscape;
							section.Page.PaperKind = (DXPaperKind)Enum.Parse(typeof(DXPaperKind), pageSetup.TextPageSize);
						}
						rtfServer.ExportToPdf(tempPdfFileName);
					}
					break;
				case Format.Word:
					// Word files are exported with their own page setup; pageSetup is not applied
					// here.
					using (RichEditDocumentServer wordServer = new())
					{
						wordServer.LoadDocument(fileName);
						wordServer.ExportToPdf(tempPdfFileName);
					}
					break;
				case Format.Jpeg:
				case Format.Png:
				case Format.Tif:
					// All three image formats share one path; the fit types, page size and JPEG
					// quality come from pageSetup.
					ConvertImage(documentActionTempDirectory, documentStringId, fileName, fileFormat, pageSetup.ImageFitTypes, pageSetup.ImagePageSize, pageSetup.ImageJpegQuality, tempPdfFileName);
					break;
			}
		}

		/// <summary>
		/// Loads the PDF with the candidate passwords. If a password was needed, the document is
		/// saved to a GUID-named copy and later steps use that copy. If the document must be
		/// normalized, NormalizeSearchable writes a second GUID-named file, and the previous path
		/// is returned when no file was created.
		/// </summary>
		public static string PreparePdf(string documentActionTempDirectory, string documentStringId, string pdfFileName, string[] passwords)
		{
			bool mustNormalized;
			using (PdfInfo pdfInfo = new())
			{
				pdfInfo.LoadDocument(pdfFileName, passwords);
				if (!string.IsNullOrEmpty(pdfInfo.Password))
				{
					string tempPdfFileName = Path.Combine(documentActionTempDirectory, Guid.NewGuid() + ".PDF");
					pdfInfo.SaveDocument(tempPdfFileName);
					pdfFileName = tempPdfFileName;
				}
				mustNormalized = pdfInfo.MustBeNormalized;
			}

			if (mustNormalized)
			{
				string tempPdfFileName = Path.Combine(documentActionTempDirectory, Guid.NewGuid() + ".PDF");
				bool fileCreated = NormalizeSearchable.Apply(documentActionTempDirectory, documentStringId, pdfFileName, tempPdfFileName);
				return fileCreated ? tempPdfFileName : pdfFileName;
			}
			return pdfFileName;
		}

		/// <summary>
		/// Sends the image conversion to DordaDor.exe as a JSON request; the helper writes the PDF
		/// to pdfFileName itself. No results file is read on success.
		/// </summary>
		private static void ConvertImage(string documentActionTempDirectory, string documentStringId, string fileName, Format fileFormat,
				int fitTypes, string pageSize, int jpegQuality, string pdfFileName)
		{
			//-------- Write data to specific file and (re)start DordaDor.exe
			string processQueueFileName = Path.Combine(documentActionTempDirectory, "Document.ZALSANORAnyCPU");
			// These property names and the version form the request that DordaDor.exe reads from
			// Document.ZALSANORAnyCPU.
			var jsonOut = new JObject(
									new JProperty("Processing", "ConvertImageToPdf"),
									new JProperty("Version", 1),
									new JProperty("FileName", fileName),
									new JProperty("FitTypes", fitTypes),
									new JProperty("FileFormat", (int)fileFormat),
									new JProperty("PageSize", pageSize),
									new JProperty("JpegQuality", jpegQuality),
									new JProperty("PdfFileName", pdfFileName));
			File.WriteAllText(processQueueFileName, jsonOut.ToString());

			//-------- Call DordaDor.exe
			string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.ZALSANORAnyCPU");
			Utilities.DeleteFile(resultsFileName);

			string tempFolder = Path.GetTempPath().Trim('\\');
			string msData = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer");
			// Same directory encoding as in Apply: "1" for paths under the temp folder, "0" for
			// paths under the MetaServer data directory.
			string directory = documentActionTempDirectory.StartsWith(tempFolder) ? "1" + documentActionTempDirectory.Substring(tempFolder.Length) : "0" + documentActionTempDirectory.Substring(msData.Length);

			System.Diagnostics.Process process = new();
			process.StartInfo.FileName = "DordaDor.exe";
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
				// Success is judged by the exit code alone; the results file is read only to build
				// the exception.
				if (exitCode != 0)
					throw ExternalExeException.Deserialize("ConvertImageToPdf", process.StartInfo.FileName, documentStringId, exitCode, resultsFileName);
			}
		}
	}
}
