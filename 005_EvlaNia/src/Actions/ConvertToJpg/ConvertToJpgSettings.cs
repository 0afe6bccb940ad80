/*
 * Holds the settings of a workflow action that renders each page of a PDF as a JPEG file, and
 * saves them through a versioned text serializer. The instance Apply writes a request file into
 * the document's temp directory, starts MS_Organize.exe and polls a progress file once a second.
 * When the process ends, it reads the list of output files from a results file. The static Apply
 * reads such a request back, does the rendering, writes the progress file while working and writes
 * the results file, so the file names and field order on both sides must match.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Environment;
using EvlaNia.PdfLib;
using MiroNor;

namespace EvlaNia.Actions.ConvertToJpg
{
	public class ConvertToJpgSettings : IDescActionSettings
	{
		public string Description { get; set; }
		public int HighlightColorIndex { get; set; }

		/// <summary>
		/// Default quality, saved and loaded along with the other settings.
		/// </summary>
		public int JpegQuality = 70;

		#region IActionSettings Members

		public Guid TypeId { get { return new Guid("{51C7AABF-6A9B-4CD1-AF61-CA5E8109235A}"); } }
		public string Label { get { return "Convert to JPG"; } }
		public string Category { get { return "Action"; } }
		public int EditingActionIndex { get; set; }
		/// <summary>
		/// Index 0 is the error branch and index 1 is unlabeled; DefaultNextActionIndex picks index
		/// 1.
		/// </summary>
		public string[] NextActionLabels { get { return new string[] { "Error", "" }; } }
		public int DefaultNextActionIndex { get { return 1; } }
		public int[][] NextActionOffsets { get; set; }

		#endregion

		public ConvertToJpgSettings()
		{
			Description = string.Empty;
		}

		#region ISerializable Members

		/// <summary>
		/// Returns a new instance rather than filling this one, and only format version 0 is
		/// accepted; fields are read in the order Serialize writes them.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				case 0:
					return new ConvertToJpgSettings
					{
						Description = reader.ReadString(),
						HighlightColorIndex = reader.ReadInt32(),
						JpegQuality = reader.ReadInt32(),
						NextActionOffsets = reader.ReadArrayArrayInt32s(),
					};
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		/// <summary>
		/// Version 0 comes first, then the fields in the order Deserialize expects.
		/// </summary>
		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			writer.Write(JpegQuality);
			writer.Write(NextActionOffsets);
		}

		#endregion

		/// <summary>
		/// Only appSettings, parent and actionNumber are used; returns true only when the dialog
		/// closes with OK.
		/// </summary>
		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
		{
			using (var dialog = new ConvertToJpgSetupDialog(appSettings, this, actionNumber))
			{
				return (DialogResult.OK == dialog.ShowDialog(parent));
			}
		}

		/// <summary>
		/// A null, empty or whitespace-only Description gives an empty string.
		/// </summary>
		public string Settings(Field[] fields)
		{
			if (!string.IsNullOrWhiteSpace(Description))
				return (Description);

			return ("");
		}

		public string[] Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, ReportProgress reportProgress)
		{
			using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
			{
				writer.Write("ConvertToJpg");
				writer.Write(1);
				Serialize(writer);
				writer.Write(pdfFileName);
				writer.Write(JpegQuality);
			}

			// Old results and progress files are deleted so that values left from an earlier run
			// are not read.
			string resultsPath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
			Utilities.DeleteFile(resultsPath);

			string progressPath = Path.Combine(documentActionTempDirectory, "ConvertToJpg.ZALSANORProgress");
			Utilities.DeleteFile(progressPath);

			string tempPath = System.IO.Path.GetTempPath().Trim('\\');
			string localServerDataPath = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
			// The directory is passed relative to its root, prefixed with "1" for the temp path or
			// "0" for the server data path; with a temp path of C:\Temp and directory C:\Temp\abc
			// the argument is "1\abc".
			string arguments = (documentActionTempDirectory.StartsWith(tempPath) ? "1" + documentActionTempDirectory.Substring(tempPath.Length) : "0" + documentActionTempDirectory.Substring(localServerDataPath.Length));

			using (var process = new Process())
			{
				process.StartInfo.FileName = "MS_Organize.exe";
				process.StartInfo.Arguments = arguments;
				process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				process.StartInfo.UseShellExecute = false;

				process.Start();

				do
				{
					Thread.Sleep(1000);

					try
					{
						string[] progress = File.ReadAllLines(progressPath);
						if (reportProgress != null)
							reportProgress("Page " + (1 + Convert.ToInt32(progress[0])).ToString() + " of " + progress[1]);
					}
					catch
					{
					}

				} while (!process.HasExited);

				int exitCode = process.ExitCode;

				Utilities.DeleteFile(progressPath);

				// A nonzero exit code is turned into an exception built from the results file.
				if (0 != exitCode)
					throw ExternalExeException.Deserialize("ConvertToJpg", process.StartInfo.FileName, documentStringId, exitCode, resultsPath);
			}

			using (var reader = new TextDeserializer(resultsPath))
			{
				string resultsLabel = reader.ReadString();
				int resultsVersion = reader.ReadInt32();
				// Only label "Processed" with version 1 is accepted, and it must be followed by
				// the array of output file names.
				if (("Processed" != resultsLabel) || (1 != resultsVersion))
					throw new DeserializeException(GetType(), resultsLabel, resultsVersion);
				return (reader.ReadArrayStrings());
			}
		}

		/// <summary>
		/// The caller has already read the label; version 1 then reads the settings, the PDF path
		/// and the quality in the order the instance Apply wrote them.
		/// </summary>
		public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				case 1:
					string[] outputFiles = reader.Read<ConvertToJpgSettings>().Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadInt32());
					using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
					{
						writer.Write("Processed");
						writer.Write(1);
						writer.Write(outputFiles);
					}
					break;
				default:
					throw new DeserializeException("ConvertToJpg", label, version);
			}
		}

		public string[] Apply(string documentActionTempDirectory, string pdfFileName, int jpegQuality)
		{
			// Files go beside the PDF, not into a subfolder: for D:\x\a.pdf the first page becomes
			// D:\x\Jpg_0.jpg.
			string outputFolder = Path.Combine(System.IO.Path.GetDirectoryName(pdfFileName), "Jpg");

			var outputFiles = new List<string>();
			using (var pdf = new Pdf(pdfFileName))
			{
				for (int i = 0; i < pdf.PageCount(false); i++)
				{
					try
					{
						File.WriteAllLines(Path.Combine(documentActionTempDirectory, "ConvertToJpg.ZALSANORProgress"), new string[] { i.ToString(), pdf.PageCount(false).ToString() });
					}
					catch
					{
					}

					Size size;
					bool convert;
					// A DPI of zero or less from the PDF falls back to 300.
					var dpi = pdf.ImageDpi(i, out size, out convert);
					if (0 >= dpi)
						dpi = 300;

					using (var bitmap = pdf.Image(i, dpi, true, 0, false))
					{
						var outputFile = outputFolder + string.Format("_{0}.jpg", i);
						bitmap.Bitmap.SaveAsJpg(outputFile, jpegQuality);
						outputFiles.Add(outputFile);
					}
					System.GC.Collect();
				}
			}
			return (outputFiles.ToArray());
		}
	}
}
