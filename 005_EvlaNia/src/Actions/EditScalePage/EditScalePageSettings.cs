/*
 * Holds the settings for an action that shrinks the images in a PDF, and runs that action. The
 * settings are saved in a versioned text format. In the host, the public instance Apply writes a
 * job file into the document's temp directory, starts MS_Organize.exe and polls a progress file
 * until the process exits. The static Apply reads the same job layout that follows the leading
 * name. It then runs the private Apply, which rescales the images into Scaled.pdf and reports
 * progress through ReportProgress.
 */
using System;
using System.Windows.Forms;
using MiroNor;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;

namespace EvlaNia.Actions.EditScalePage
{
	public class EditScalePageSettings : IDescActionSettings
	{
    public string Description { get; set; }
		public int HighlightColorIndex { get; set; }
		public int Dpi = 150;
		public int JpegQuality = 70;

    public EditScalePageSettings() { this.Description = string.Empty; }
		public Guid TypeId { get { return new Guid("{A9897251-01E8-4BF8-AAAB-BAFC11D2EDB8}"); } }
		public string Label { get { return "Scale Page(s)"; } }
		public string Category { get { return "Action"; } }
		public int EditingActionIndex { get; set; }
		/// <summary>
		/// Index 0 is the error branch, and DefaultNextActionIndex points to index 1, which has an
		/// empty label.
		/// </summary>
		public string[] NextActionLabels { get { return new string[] { "Error", "" }; } }
		public int DefaultNextActionIndex { get { return 1; } }
		public int[][] NextActionOffsets { get; set; }

		public string Settings(Field[] fields)
		{
			// For example, Description "Scans" with the defaults gives "Scans, 150 dpi, JPEG
			// compression: 70".
			return (string.IsNullOrWhiteSpace(this.Description) ? string.Empty : this.Description + ", ")
				+ this.Dpi.ToString() + " dpi, JPEG compression: " + this.JpegQuality.ToString();
		}

		/// <summary>
		/// Returns a new instance and leaves this one unchanged. Versions 0 and 1 lack
		/// HighlightColorIndex, which stays 0. Version 0 also lacks Description, which stays empty
		/// from the constructor.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			switch (version)
			{
				case 0: return new EditScalePageSettings
				{
					Dpi = reader.ReadInt32(), JpegQuality = reader.ReadInt32(),
					NextActionOffsets = reader.ReadArrayArrayInt32s(),
				};
				case 1: return new EditScalePageSettings
				{
					Description = reader.ReadString(), Dpi = reader.ReadInt32(),
					JpegQuality = reader.ReadInt32(), NextActionOffsets = reader.ReadArrayArrayInt32s(),
				};
				case 2: return new EditScalePageSettings
				{
          Description = reader.ReadString(), HighlightColorIndex = reader.ReadInt32(),
					Dpi = reader.ReadInt32(), JpegQuality = reader.ReadInt32(),
					NextActionOffsets = reader.ReadArrayArrayInt32s()
				};
				default: throw new DeserializeException(this.GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// The version is 2, and the field order below must match case 2 in Deserialize.
			writer.Write(2);
      writer.Write(Description);
			writer.Write(this.HighlightColorIndex);
			writer.Write(this.Dpi);
			writer.Write(this.JpegQuality);
			writer.Write(this.NextActionOffsets);
		}

		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo,
			string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes,
			string pageSize, int jpegQuality, Fields fields, bool trace)
		{
      using (var dialog = new EditScalePageSetupDialog(appSettings, this, actionNumber))
        return DialogResult.OK == dialog.ShowDialog(parent);
		}

		public void Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, ReportProgress reportProgress)
		{
			// The job layout is the name, job version 1, the settings, then the PDF path. The
			// static Apply reads these back in the same order after the name.
			using (var serializer = new TextSerializer(System.IO.Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
			{
				serializer.Write("EditScalePage");
				serializer.Write((int)1);
				this.Serialize(serializer);
				serializer.Write(pdfFileName);
			}

			var resultDataFileName = System.IO.Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
			// Stale result and progress files are deleted so that old data is not reported again.
			Utilities.DeleteFile(resultDataFileName);
			var reportProgressFileName = System.IO.Path.Combine(documentActionTempDirectory, "ScalePage.ZALSANORProgress");
			Utilities.DeleteFile(reportProgressFileName);

			var temp = System.IO.Path.GetTempPath().Trim('\\');
			var metaServerDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", string.Empty);
			// The directory is passed relative to a known root with a prefix flag. For example, a
			// temp root of C:\Tmp and a directory of C:\Tmp\J7 gives "1\J7". Otherwise the flag is
			// "0" and the path is taken relative to the MetaServer data directory.
			var commandLineArgument = documentActionTempDirectory.StartsWith(temp) ? "1" + documentActionTempDirectory.Substring(temp.Length)
				: "0" + documentActionTempDirectory.Substring(metaServerDataDirectory.Length);
			using (var process = new System.Diagnostics.Process())
			{
				process.StartInfo.FileName = "MS_Organize.exe";
				process.StartInfo.Arguments = commandLineArgument;
				process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
				process.StartInfo.UseShellExecute = false;
				process.Start();
				do 
				{
					// The progress file may be missing or half written, so failed reads are
					// ignored. The file holds a zero-based page index and a total, so "2" and "10"
					// show as "Page 3 of 10".
					System.Threading.Thread.Sleep(1000);
					try
					{
						var lines = System.IO.File.ReadAllLines(reportProgressFileName);
						reportProgress(string.Concat("Page ", (1+Convert.ToInt32(lines[0])).ToString(), " of ", lines[1]));
					}
					catch (Exception) { }
				} while (!process.HasExited);
				var exitCode = process.ExitCode;
				Utilities.DeleteFile(reportProgressFileName);
				// A nonzero exit code is turned into an exception built from the Results file.
				if (exitCode != 0)
				{
					throw ExternalExeException.Deserialize(this.Label, process.StartInfo.FileName,
						documentStringId, exitCode, resultDataFileName);
				}
			}
		}

		public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			if (1 == version)
				reader.Read<EditScalePageSettings>().Apply(documentActionTempDirectory, reader.ReadString());
			else
				throw new DeserializeException("EditScalePage", label, version);
		}

		/// <summary>
		/// Up to five attempts are made, with waits of 4, 8, 16 and 32 seconds between them. If the
		/// fifth attempt fails, the first exception is rethrown. A success breaks out of the loop
		/// before the wait, so changesMade is always set once the loop ends.
		/// </summary>
		private void Apply(string documentActionTempDirectory, string pdfFileName)
		{
			var scaledFileName = System.IO.Path.Combine(documentActionTempDirectory, "Scaled.pdf");
			Utilities.DeleteFile(scaledFileName);
			bool changesMade;
			var sleepDurationInSecoonds = 4;
			Exception firstException = null;
			for (var i = 0; ; i++)
			{
				try
				{
					using (var pdf = new Pdf(pdfFileName))
						changesMade = pdf.ScaleDownImages(scaledFileName, this.Dpi, this.JpegQuality, this.ReportProgress);
					break;
				}
				catch (Exception exception)
				{
					if (0 == i)
						firstException = exception;
					else if (4 == i)
						throw firstException;
				}
				System.Threading.Thread.Sleep(sleepDurationInSecoonds * 1000);
				sleepDurationInSecoonds *= 2; //4-8-16-32
			}
			// The original PDF is overwritten only when the scaler reports that it changed
			// something.
			if (changesMade)
				Utilities.CopyFile(scaledFileName, pdfFileName, true);
		}

		/// <summary>
		/// The message is split into lines. The directory of the first line's path receives the
		/// progress file, and the second and third lines become its contents. Any failure is
		/// swallowed, so progress never stops the scaling.
		/// </summary>
		public void ReportProgress(string message)
		{
			try
			{
				var strings = message.Split('\n');
				System.IO.File.WriteAllLines(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strings[0]), "ScalePage.ZALSANORProgress"), new string[] {
					strings[1], strings[2]
				});
			}
			catch (Exception) { }
		}
	}
}
