/*
 * Exports the selected files of a document to a web server whose type is chosen by a stored type
 * id. ApplyAction gets the files from DocumentSelection and sets unique export names through
 * EvaluateFileNames. It then restores the web server settings from text and calls Export with the
 * document and its files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToWebServer;
using EvlaNia.Actions.ExportToWebServer.WebServer;
using EvlaNia.Actions.ExportToWebServer.WebServer.Ape;
using EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7;
using EvlaNia.Actions.ExportToWebServer.WebServer.InProces;
using EvlaNia.Actions.ExportToWebServer.WebServer.Zaaksysteem;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using MetaServer.Managers;
using MiroNor;
using EvlaNia.Activation;

namespace MetaServer.Actions.Actions
{
	internal class ExportToWebServerAction : ProcessAction
	{
		#region Constructor

		public ExportToWebServerAction(EvlaNia.MetaServer.ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
			base(new ExportToWebServerSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.ExportToWebServer)
		{
		}

		#endregion Constructor

		#region ProcessAction

		internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
		{
			m_Settings = (ExportToWebServerSettings)ActionSettings;

			if (m_Settings.FileSource == 0)
				throw new Exception("No File source selected in the setup dialog box.");

			List<SelectedFile> selectedFiles = new EvlaNia.Actions.DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory, DocumentProcessedDirectory).SelectedFiles(m_Settings.FileSource, m_Settings.FileSourceLabels);
			EvaluateFileNames(selectedFiles);

			// WebServer returns a fresh instance of the matching type; the deserializer receives
			// it together with the stored settings text, and the result is cast to IWebServer.
			IWebServer webServer = (IWebServer)TextDeserializer.Deserialize(m_Settings.WebServerSettings, (ISerializable)WebServer(m_Settings.WebServerId));
			webServer.Export(ServerInfo, DocumentActionTempDirectory, DocumentManager.Instance.SetsDirectory, Document, selectedFiles);

			return 1;
		}

		private void EvaluateFileNames(IEnumerable<SelectedFile> selectedFiles)
		{
			// A fixed name template is used here, not a configurable one.
			EvaluateFileFileName evalFileFileName = new EvaluateFileFileName(new[] { "", "SoFN", "", "FTEx" });

			List<string> exportFileNames = new List<string>();

			foreach (SelectedFile selectedFile in selectedFiles)
			{
				string lastDuplikateName = string.Empty;

				// tmpNr is passed to the evaluator and rises only while the evaluated name is
				// already used by an earlier file.
				for (int tmpNr = 1; ; tmpNr++)
				{
					string exportFileName;
					try
					{
						// Backslashes become forward slashes and leading or trailing slashes are
						// trimmed before the name is compared and split.
						exportFileName = evalFileFileName.Evaluate(ServerInfo, Document, selectedFile, tmpNr, selectedFile.MimeTypeExtension).Text(evalFileFileName.Syntax).Replace(@"\", "/").Trim('/');

						if (string.IsNullOrEmpty(exportFileName))
							throw new Exception("No export file name defined.");
					}
					catch (Exception ex)
					{
						throw new Exception("Invalid export file name.", ex);
					}

					// Comparison ignores case under the current culture, so names differing only
					// in case count as duplicates.
					if (!exportFileNames.Contains(exportFileName, StringComparer.CurrentCultureIgnoreCase))
					{
						selectedFile.ExportDirectory = Path.GetDirectoryName(exportFileName);
						selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(exportFileName);
						selectedFile.ExportExtension = Path.GetExtension(exportFileName);

						exportFileNames.Add(exportFileName);
						break;
					}

					// If the next number gives the same name again, the template does not use the
					// number, so the action fails instead of looping.
					if (lastDuplikateName == exportFileName)
						throw new Exception("Trying to export multiple files with the same name: " + exportFileName);
					lastDuplikateName = exportFileName;
				}
			}
		}

		/// <summary> Returns the type specialized webserver</summary>
		/// <exception cref="Exception">If the web server id does not exists</exception>
		private static IWebServer WebServer(Guid webServerId)
		{
			// Each candidate is a new settings object, and the first one whose TypeId equals
			// webServerId is chosen.
			IWebServer server = new IWebServer[]
			{
				new ApeSettings(),
				new Gouw7Settings(),
				new InProcesSettings(),
				new ZaaksysteemSettings()
			}.FirstOrDefault(candidate => webServerId == ((ISerializable)candidate).TypeId);

			if (server == null)
				throw new Exception($"Web Server type not found: {webServerId}");
			return server;
		}

		#endregion ProcessAction

		#region Private data

		private ExportToWebServerSettings m_Settings;

		#endregion Private data
	}
}
