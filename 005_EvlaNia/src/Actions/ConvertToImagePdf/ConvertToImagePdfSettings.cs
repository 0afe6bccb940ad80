/*
 * Holds the settings for an action that renders each page of a PDF as an image and writes those
 * images into a new PDF, and runs that conversion in a separate process. The instance Apply with a
 * progress callback writes a request file into the document's temp directory and starts
 * MS_Organize.exe with an id for that directory. It then polls a progress file every second and
 * reads the new file name from a results file. The static Apply taking a reader reads a request in
 * that layout, renders the pages and writes the results file. Settings persist with version 0;
 * request and results use version 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;

namespace EvlaNia.Actions.ConvertToImagePdf
{
	public class ConvertToImagePdfSettings : IDescActionSettings
	{
		public string Description { get; set; }
		public int HighlightColorIndex { get; set; }
		/// <summary>
		/// Passed unchanged to WriteImage for every page, and stored after HighlightColorIndex in
		/// the serialized form.
		/// </summary>
		public int JpegQuality = 70;

		#region IActionSettings Members

		public Guid TypeId => new Guid("{4DDB4771-2505-4CBA-8FD2-0940529ECEBE}");
		public string Label => "Convert to Image PDF";
		public string Category => "Action";

		public int EditingActionIndex { get; set; }

		/// <summary>
		/// Index 0 is the error branch; index 1, unlabeled, is the default next action.
		/// </summary>
		public string[] NextActionLabels => new[] { "Error", "" };
		public int DefaultNextActionIndex => 1;

		public int[][] NextActionOffsets { get; set; }

		public string Settings(Field[] fields)
		{
			if (!string.IsNullOrWhiteSpace(Description)) return Description;

			return "";
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Non-null defaults let Serialize run before any setup.
		/// </summary>
		public ConvertToImagePdfSettings()
		{
			Description = string.Empty;
			NextActionOffsets = new int[0][];
		}

		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			// The read order must mirror Serialize exactly; any version other than 0 throws.
			if (version == 0) return new ConvertToImagePdfSettings
			{
				Description = reader.ReadString(),
				HighlightColorIndex = reader.ReadInt32(),
				JpegQuality = reader.ReadInt32(),
				NextActionOffsets = reader.ReadArrayArrayInt32s()
			};
			throw new DeserializeException(GetType(), version);
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			writer.Write(JpegQuality);
			writer.Write(NextActionOffsets);
		}

		#endregion

		#region Settings Functions

		public bool Setup(
			AppSettings appSettings,
			Control parent,
			string actionNumber,
			ServerInfo serverInfo,
			string[] groupNames,
			Guid workflowId,
			string workflowName,
			string[] passwords,
			int fitTypes,
			string pageSize,
			int jpegQuality,
			Fields fields,
			bool trace)
		{
			// The dialog edits this instance directly; true is returned only when it closes with
			// OK.
			using (var dlg = new ConvertToImagePdfSetupDialog(appSettings, this, actionNumber))
				return DialogResult.OK == dlg.ShowDialog(parent);
		}

		#endregion

		#region ActionMethods

		public string Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, ReportProgress reportProgress = null)
		{
			 // create TextSerializer
			using (var writer = new TextSerializer(System.IO.Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
			{
				// The request is a tag, version 1, these settings, then the PDF name and quality.
				// The static Apply reads the version, settings, name and quality in that same
				// order.
				writer.Write("ConvertToImagePdf");
				writer.Write(1);
				Serialize(writer);
				// DocumentInfo
				writer.Write(pdfFileName);
				writer.Write(JpegQuality);
			}

			// call Organize to convert the pdf
			var resultsFileName = System.IO.Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
			// Stale results and progress files are removed so that leftovers from an earlier run
			// are never read.
			Utilities.DeleteFile(resultsFileName);
			var progressFileName = System.IO.Path.Combine(documentActionTempDirectory, "ConvertToImagePdf.ZALSANORProgress");
			Utilities.DeleteFile(progressFileName);

			var temporaryDirectoryRoot = System.IO.Path.GetTempPath().Trim('\\');
			var moduleDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
			// The id is "1" plus the path relative to the temp root, or "0" plus the path relative
			// to the module data directory. For example, with temp root "C:\Temp", the directory
			// "C:\Temp\Job7" gives "1\Job7". Trimming the trailing backslash keeps the leading one
			// in the remainder.
			var documentActionTempDirectoryId = documentActionTempDirectory.StartsWith(temporaryDirectoryRoot)
				? $"1{documentActionTempDirectory.Substring(temporaryDirectoryRoot.Length)}"
				: $"0{documentActionTempDirectory.Substring(moduleDataDirectory.Length)}";

			using (var process = new System.Diagnostics.Process())
			{
				process.StartInfo.FileName = "MS_Organize.exe";
				process.StartInfo.Arguments = documentActionTempDirectoryId;
				process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
				process.StartInfo.UseShellExecute = false;
				process.Start();
				// A missing or half-written progress file throws and is ignored. The first line is
				// a zero-based page index, so "3" and "10" show "Page 4 of 10".
				do
				{
					System.Threading.Thread.Sleep(1000);

					try
					{
						var progress = System.IO.File.ReadAllLines(progressFileName);
						reportProgress?.Invoke($"Page {1 + Convert.ToInt32(progress[0])} of {progress[1]}");
					}
					catch
					{ }
				} while (!process.HasExited);

				var exitCode = process.ExitCode;
				Utilities.DeleteFile(progressFileName);
				// A nonzero exit code becomes an exception built from the results file.
				if (0 != exitCode) throw ExternalExeException.Deserialize("ConvertToImagePdf", process.StartInfo.FileName, documentStringId, exitCode, resultsFileName);
			}

			// parse results
			string newFileName;
			using (var reader = new TextDeserializer(resultsFileName))
			{
				var status = reader.ReadString();
				var version = reader.ReadInt32();
				// Only a "Processed" status with version 1 is accepted.
				if ("Processed" != status || 1 != version)
					throw new DeserializeException(GetType(), status, version);
				newFileName = reader.ReadString();
			}
			return newFileName;
		}

		public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
		{
			// read TextSerializer
			var version = reader.ReadInt32();
			if (1 == version)
			{
				var newFileName = reader.Read<ConvertToImagePdfSettings>().Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadInt32());

				// EvlaNia then writes results
				using (var writer = new TextSerializer(System.IO.Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
				{
					writer.Write("Processed");
					writer.Write(1);
					writer.Write(newFileName);                    
				}
			}
			else throw new DeserializeException("ConvertToImagePdf", label, version);
		}

		public string Apply(string documentActionTempDirectory, string pdfFileName, int jpegQuality)
		{
			// The output is always "Pdf.pdf" beside the input, overwriting any file of that name.
			var newFilename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(pdfFileName), "Pdf.pdf");
			using (var readPdf = new Pdf(pdfFileName))
			{
				var progressFileName = System.IO.Path.Combine(documentActionTempDirectory, "ConvertToImagePdf.ZALSANORProgress");
				Apply(readPdf, newFilename, jpegQuality, progressFileName);
			}
			return newFilename;
		}

		public static void Apply(Pdf pdf, string newFileName, int jpegQuality, string progressFileName = "")
		{
			using (var writer = new PdfWriter(newFileName))
			{
				for (var pageIndex = 0; pageIndex < pdf.PageCount(); pageIndex++)
				{
					if (!string.IsNullOrEmpty(progressFileName))
						try
						{
							// The zero-based index and the page count are written before each
							// page. Write errors are swallowed so progress reporting cannot stop
							// the conversion.
							System.IO.File.WriteAllLines(progressFileName, new[] { pageIndex.ToString(), pdf.PageCount().ToString() });
						}
						catch
						{ }

					Apply(pdf, pageIndex, jpegQuality, writer);
				}
			}
		}

		/// <summary>
		/// Renders a single page into its own new PDF.
		/// </summary>
		public static void Apply(Pdf pdf, int pageIndex, int jpegQuality, string newFileName)
		{
			using (var writer = new PdfWriter(newFileName))
				Apply(pdf, pageIndex, jpegQuality, writer);
		}

		private static void Apply(Pdf pdf, int pageIndex, int jpegQuality, PdfWriter writer)
		{
			// A DPI of zero or less from the source falls back to 300.
			var imageDpi = pdf.ImageDpi(pageIndex, out var size, out _);
			if (0 >= imageDpi) imageDpi = 300;
			using (var bitmap = pdf.Image(pageIndex, imageDpi))
			{
				// We will get a much smaller file if we set the image to black
				// and white in the conversion-to-image step.
				if (bitmap.IsBw && System.Drawing.Imaging.PixelFormat.Format1bppIndexed != bitmap.Bitmap.PixelFormat)
				{
					using (var bitonal = bitmap.Bitmap.ToBitonal())
						writer.WriteImage(bitonal, jpegQuality);
				}
				else writer.WriteImage(bitmap.Bitmap, jpegQuality);
			}
			// Forces a collection after every page, releasing each page bitmap before the next is
			// rendered.
			GC.Collect();
		}

		#endregion
	}
}
