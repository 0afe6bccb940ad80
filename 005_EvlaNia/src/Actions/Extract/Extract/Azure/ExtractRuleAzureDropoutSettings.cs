/*
 * Holds colour-dropout settings (an enabled flag, three colours, three tolerances and a JPEG
 * quality) and turns colours close to the chosen ones white in a PDF. The settings round-trip
 * through a versioned text format. The three-argument Apply writes a command file to the document
 * folder: a tag, version 1, these settings and the file name. It then deletes any old results
 * file, runs an external executable on an encoded folder path and waits for it to exit. The static
 * Apply reads a version, the settings and a file name in that same order, then calls the
 * in-process Apply.
 */
using System;
using System.Drawing;
using System.IO;

using RaltaVik;
using RaltaVik.Exceptions;

using MiroNor;
using EvlaNia.Environment;

namespace EvlaNia.Actions.Extract.Extract.Azure {
	public class ExtractRuleAzureDropoutSettings : ISerializable, IComparable<ExtractRuleAzureDropoutSettings> {

		#region Class declarations

		public bool Enabled;
		/// <summary>
		/// CompareTo reads indices 0 to 2 of both arrays, so each array must keep at least three
		/// entries.
		/// </summary>
		public Color[] Colors = new Color[] { Color.White, Color.White, Color.White };
		public int[] Tolerances = new int[] { 50, 50, 50 };
		public int JpegQuality = 100;

		#endregion Class declarations

		public Guid TypeId => new Guid("{2699E255-654A-44E1-8894-111C50580FC1}");

		public string Label => "File Azure Dropout";

		public string Category => "Settings";

		public ISerializable Deserialize(TextDeserializer reader) {
			int version = reader.ReadInt32();
			switch (version) {
				// Version 0 data has no JPEG quality, so the result keeps the default of 100.
				case 0:
					return new ExtractRuleAzureDropoutSettings {
						Enabled = reader.ReadBoolean(),
						Colors = reader.ReadArrayColors(),
						Tolerances = reader.ReadArrayInt32s(),
					};
				case 1:
					return new ExtractRuleAzureDropoutSettings {
						Enabled = reader.ReadBoolean(),
						Colors = reader.ReadArrayColors(),
						Tolerances = reader.ReadArrayInt32s(),
						JpegQuality = reader.ReadInt32(),
					};
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer) {
			// The version written here must match a case in Deserialize; 1 is the layout that
			// includes JpegQuality.
			writer.Write(1);
			writer.Write(Enabled);
			writer.Write(Colors);
			writer.Write(Tolerances);
			writer.Write(JpegQuality);
		}

		public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader) {
			int version = reader.ReadInt32();
			switch (version) {
				case 1:
					reader.Read<ExtractRuleAzureDropoutSettings>().Apply(documentActionTempDirectory, reader.ReadString());
					break;
				default:
					throw new DeserializeException("ExtractRuleAzureDropout", label, version);
			}
		}

		/// <summary>
		/// This provides ability for plugins to call a workflow rule for a file at a given folder
		/// </summary>
		/// <param name="documentTempDirectory">Folder where file is located</param>
		/// <param name="documentStringId">Document string id, used for logging</param>
		/// <param name="pdfFileName">Filename of file in folder</param>
		public void Apply(string documentTempDirectory, string documentStringId, string pdfFileName) {
			string documentPath;
			string resultsPath;
			string workingDir;
			string documentTempDirectoryRelative;
			using (TextSerializer writer = new TextSerializer(Path.Combine(documentTempDirectory, "Document.CBMSOrganize"))) {
				writer.Write("DropoutAzure");
				writer.Write(1);
				Serialize(writer);
				writer.Write(pdfFileName);
			}
			resultsPath = Path.Combine(documentTempDirectory, "Results.CBMSOrganize");
			// Deleting first means a results file left by an earlier run cannot be read as this
			// run's output.
			Utilities.DeleteFile(resultsPath);
			// Trailing backslashes are trimmed so the prefix ends before the separator. For
			// example, a temp path "C:\Temp\" becomes "C:\Temp", and the folder "C:\Temp\doc1" is
			// encoded as "1\doc1".
			workingDir = Path.GetTempPath().Trim('\\');
			documentTempDirectoryRelative = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
			// The leading digit tells the executable which base to resolve against: "1" for the
			// temp path, "0" for the module data directory. The "0" branch assumes the folder
			// begins with that data path.
			documentPath = documentTempDirectory.StartsWith(workingDir)
				? "1" + documentTempDirectory.Substring(workingDir.Length)
				: "0" + documentTempDirectory.Substring(documentTempDirectoryRelative.Length);
			using (System.Diagnostics.Process process = new System.Diagnostics.Process {
				StartInfo = { FileName = @"MS_Organize.exe", Arguments = documentPath, WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal, UseShellExecute = false }
			}) {
					process.Start();
					process.WaitForExit();
					// On a non-zero exit code, the exception is built from the results file the
					// executable is given.
					if (process.ExitCode != 0) {
						throw ExternalExeException.Deserialize("", process.StartInfo.FileName, documentStringId, process.ExitCode, resultsPath);
					}
				}
		}

		public void Apply(string documentTempDirectory, string pdfFileName) {
			ColorDropoutAzure colorDropout = new ColorDropoutAzure {
				DocumentActionTempDirectory = documentTempDirectory,
				PdfFileName = pdfFileName,
			};
			colorDropout.ReplaceColorsWithWhite(Colors, Tolerances, JpegQuality);
		}

		public int CompareTo(object obj) {
			if (obj == null)
				return 1;
			ExtractRuleAzureDropoutSettings rule = obj as ExtractRuleAzureDropoutSettings;
			if (rule == null)
				throw new ArgumentException("Object must be of type " + GetType());

			// Any non-null settings object, including this one, compares as greater.
			return 1;
		}

		#region IComparable<ExtractRuleAzureDropoutSettings> Members

		public int CompareTo(ExtractRuleAzureDropoutSettings other) {
			if (ReferenceEquals(this, other)) return 0;
			if (other == null) return 1;
			// JpegQuality is not compared. The result is only 0 for equal or 1 for different, so
			// it says nothing about ordering.
			if (Enabled != other.Enabled ||
				Colors[0] != other.Colors[0] ||
				Colors[1] != other.Colors[1] ||
				Colors[2] != other.Colors[2] ||
				Tolerances[0] != other.Tolerances[0] ||
				Tolerances[1] != other.Tolerances[1] ||
				Tolerances[2] != other.Tolerances[2])
			{
				return 1;
			}
			return 0;
		}

		#endregion

	}
}
