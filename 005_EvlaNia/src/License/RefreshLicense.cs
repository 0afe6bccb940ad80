/*
 * Refreshes license codes by handing the work to a separate process through files in a temp
 * folder. Refresh writes a request file, runs the external executable on that folder and reads the
 * refreshed codes back from a results file. Apply is the other side: it reads the request fields
 * in the same order, calls the activation agent and writes results in the layout Refresh expects.
 */
using System;
using System.Diagnostics;
using System.IO;
using ActivationShared;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Dialogs;
using Newtonsoft.Json;

namespace EvlaNia.License
{
	public class RefreshLicense
	{
		public static string Refresh(string tempDirectory, string jsonLicenseCodes, LicenseProxySettings proxySettings, bool ifForced = true)
		{
			// The order label, version 1, ifForced, JSON codes, proxy settings must match what
			// Apply reads, and Apply receives the label already read.
			using (TextSerializer writer = new TextSerializer(Path.Combine(tempDirectory, "Document.CBMSOrganize")))
			{
				writer.Write("RefreshLicenseIfForced");
				writer.Write(1);
				writer.Write(ifForced);
				writer.Write(jsonLicenseCodes);
				writer.Write(proxySettings);
			}
			string resultsFileName = Path.Combine(tempDirectory, "Results.CBMSOrganize");
			// Removing the old results keeps a previous run's file from being read as this run's
			// output.
			Utilities.DeleteFile(resultsFileName);
			// MS_Organize must be in Windows' temp folder in order for the Terminal Services service to not cryptically refuse to open it
			string tempPath = Path.GetTempPath().Trim('\\');
			if (!tempDirectory.StartsWith(tempPath))
			{
				throw new Exception("Temp folder is not in Windows' temp path: " + tempDirectory);
			}
			// Passes the folder relative to the temp path with a 1 in front: C:\Temp\ trims to
			// C:\Temp, so folder C:\Temp\job gives 1\job.
			string arguments = "1" + tempDirectory.Substring(tempPath.Length);
			using (Process process = new Process())
			{
				process.StartInfo.FileName = "MS_Organize.exe";
				process.StartInfo.Arguments = arguments;
				process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				process.StartInfo.UseShellExecute = false;
				process.Start();
				process.WaitForExit();
				// A non-zero exit code becomes an exception built from the results file.
				if (process.ExitCode != 0)
				{
					throw ExternalExeException.Deserialize("RefreshLicenseIfForced", process.StartInfo.FileName, "", process.ExitCode, resultsFileName);
				}
			}
			using (TextDeserializer reader = new TextDeserializer(resultsFileName))
			{
				string label = reader.ReadString();
				int structVersion = reader.ReadInt32();
				// The results must begin with "Processed" and version 1, as Apply writes them. The
				// string after them is the JSON codes, or empty when none came back.
				if ("Processed" != label || 1 != structVersion)
				{
					throw new DeserializeException("RefreshLicenseIfForced", label, structVersion);
				}
				return reader.ReadString();
			}
		}

		public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
		{
			int structVersion = reader.ReadInt32();
			if (structVersion == 1)
			{
				bool ifForced = reader.ReadBoolean();
				LicenseCodes licenseCodes = JsonConvert.DeserializeObject<LicenseCodes>(reader.ReadString());
				LicenseProxySettings proxySettings = reader.Read<LicenseProxySettings>();

				string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");

				// ifForced selects the forced refresh call, and otherwise a plain refresh
				// operation is requested; either way the refreshed codes replace the ones read.
				if (ifForced)
				{
					ActivationAgent.LicenseRefreshAutoIfForced(
						new ActivationRecord() { LicenseCodes = licenseCodes },
						out LicenseCodes refreshedLicenseCodes,
						proxySettings.Type, proxySettings.Host, proxySettings.Port, proxySettings.UserName, proxySettings.Password);
					licenseCodes = refreshedLicenseCodes;
				}
				else
				{
					ActivationAgent.LicenseRefreshAuto(
						new ActivationRecord() { OperationType = ActivationAgent.OperationType.Refresh, LicenseCodes = licenseCodes },
						out LicenseCodes refreshedLicenseCodes,
						proxySettings.Type, proxySettings.Host, proxySettings.Port, proxySettings.UserName, proxySettings.Password);
					licenseCodes = refreshedLicenseCodes;
				}

				using (TextSerializer writer = new TextSerializer(resultsFileName))
				{
					writer.Write("Processed");
					writer.Write(1);
					// With no codes an empty string is written, and returning inside the using
					// block still disposes the writer.
					if (licenseCodes == null)
					{
						writer.Write("");
						return;
					}
					string serialized = JsonConvert.SerializeObject(licenseCodes, Formatting.Indented, new JsonSerializerSettings()
					{ NullValueHandling = NullValueHandling.Ignore });
					writer.Write(serialized);
				}
			}
			else
			{
				throw new DeserializeException("RefreshLicenseIfForced", label, structVersion);
			}
		}
	}
}
