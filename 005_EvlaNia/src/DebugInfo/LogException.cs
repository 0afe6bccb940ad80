/*
 * Writes plain-text diagnostic reports for a module into a Log folder of its data directory, and
 * lists the exception reports already stored there. Each public writer builds a list of lines and
 * hands it to a WriteFile overload. The lines are a header with the caption and infos, then
 * machine, OS, memory, document and action details, then an optional exception chain. Exceptions,
 * warnings, errors and copied files get a fresh timestamped name under year and month subfolders.
 * Every write or copy is retried when it fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Document;
using EvlaNia.Environment;
using VB= Microsoft.VisualBasic.Devices;

namespace EvlaNia.DebugInfo
{
	/// <summary>
	/// Static helpers only; the class keeps no state, so the writers can be called in any order.
	/// </summary>
	public class LogException
	{
		/// <summary>
		/// Returns the dates encoded in the names of non-empty exception reports, stopping once
		/// count dates are collected; empty report files are deleted along the way.
		/// </summary>
		public static DateTime[] ListExceptions(string moduleId, DateTime previousException, int count)
		{
			string directory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, moduleId, "Log");
			Utilities.CreateDirectory(directory);
			// Matches only files stored two folders below the log directory, as FileName builds
			// them: 50 is the leading separator plus "yyyy\MM\" (8) plus the 23-character timestamp
			// and the 18-character extension, 1+8+23+18 = 50.
			int dirsLen = 50 + directory.Length;

			List<DateTime> localList = new List<DateTime>();
			// The wildcard pattern alone is searched through all subfolders, so the length check
			// below narrows it to the year\month layout StoredFileName produces.
			foreach (string filePath in Directory.EnumerateFiles(directory, "????-??-?? ??-??-??-???.ZALSANORException", SearchOption.AllDirectories))
			{
				if (dirsLen != filePath.Length)
					continue;
				
				FileInfo fileInfo = new FileInfo(filePath);
				if (0 == fileInfo.Length)
				{
					Utilities.DeleteFile(filePath);
					continue;
				}
				
				localList.Add(Path.GetFileNameWithoutExtension(filePath).ToDate("yyyy-MM-dd HH-mm-ss-fff"));
				// The check runs after each add, so one matching file is always returned when any
				// exists, even for a count of zero.
				if (count <= localList.Count)
					break;
			}
			
			return localList.ToArray();
		}

		public static string OsName()
		{
			return new VB.ComputerInfo().OSFullName;
		}
		
		/// <summary>
		/// Maps the OS major.minor version to Windows release names, e.g. 6.1 gives "  (7/Server
		/// 2008 R2)"; an unknown version gets an empty format, so the result is "".
		/// </summary>
		public static string ManifestedOs(OperatingSystem os)
		{
			string verifyMessage = "  ({0})";
			string name = String.Empty;
			
			switch (String.Format("{0}.{1}", os.Version.Major, os.Version.Minor))
			{			
				case "10.0":        name = "10/Server 2016/Server 2019"; break;			
				case "6.3": 		name = "8.1/Server 2012 R2"; break;			
				case "6.2": 		name = "8/Server 2012"; break;
				case "6.1": 		name = "7/Server 2008 R2"; break;			
				case "6.0": 		name = "Server 2008/Vista"; break;			
				case "5.2": 		name = "Server 2003 R2/Server 2003/XP 64-Bit Edition"; break;			
				case "5.1": 		name = "XP"; break;			
				case "5.0": 		name = "2000"; break;			
				default: 			verifyMessage = ""; break;
			}
			
			return String.Format(verifyMessage, name);
		}
		
		public static string UpTime()
		{
			try
			{
				// GetTickCount64 counts milliseconds since the machine started; any failure here
				// yields an empty up time rather than breaking the report.
				return Utilities.FormatUpTime(TimeSpan.FromMilliseconds(NativeMethods.GetTickCount64()));
			}
			catch
			{
				return "";
			}
		}
		
		public static string FileName(string moduleId, DateTime date, string fileExtension = ".ZALSANORException")
		{
			// Loops until the name is free; the date moves on by a millisecond on each pass, so a
			// name that already exists is skipped.
			while (true)
			{
				string answer = StoredFileName(moduleId, date, fileExtension);
				if (!File.Exists(answer))
					return answer;
				
				// need to wait for a different filename
				System.Threading.Thread.Sleep(100);
				date = date.AddMilliseconds(1);
			}
		}

		/// <summary>
		/// The name of the report of the given date, as FileName gave it, whether or not it exists.
		/// </summary>
		public static string StoredFileName(string moduleId, DateTime date, string fileExtension = ".ZALSANORException")
		{
			string directory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, moduleId, "Log");

			// The doubled backslashes in the format are escaped backslashes, so the name is
			// Log\<year>\<month>\<year-month-day hour-minute-second-millisecond> plus the
			// extension.
			return Path.Combine(directory, date.ToString("yyyy\\\\MM\\\\yyyy-MM-dd HH-mm-ss-fff", CultureInfo.InvariantCulture) + fileExtension);
		}
		
		/// <summary>
		/// Overwrites the .ZALSANORLog file named by the caller, unlike the other writers which
		/// append to a fresh timestamped name.
		/// </summary>
		public static void WriteLog(string moduleId, string fileName, List<string[]> serverValues, string action, List<ValueTuple<string, string>> infos)
		{
			// The line layout is a star line, then each info as name, tab, value, then the shared
			// machine details.
			var writer = new List<string>();
			writer.Add("*****************************************************");
			foreach (var info in infos)
				writer.Add(info.Item1 + "\t" + info.Item2);

			WriteHeaderInfo(writer, serverValues, action);
			
			string path = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, moduleId, "Log"), fileName+ ".ZALSANORLog");
			WriteFile(path, writer, false);
		}
		
		public static string WriteWarning(string moduleId, List<string[]> serverValues, string action, string what) { return WriteFile(moduleId, serverValues, ".ZALSANORWarning", action, what); }
		public static string WriteError  (string moduleId, List<string[]> serverValues, string action, string what) { return WriteFile(moduleId, serverValues, ".ZALSANORError",   action, what); }

		/// <summary>
		/// The name is new because FileName found it free, so appending effectively creates the
		/// file.
		/// </summary>
		static string WriteFile(string moduleId, string fileExtension, List<string> writer)
		{
			string fileName = FileName(moduleId, DateTime.Now, fileExtension);
			
			WriteFile(fileName, writer, true);
			
			return fileName;
		}
		
		/// <summary>
		/// Five attempts are made in all. The first failure is kept, failures on attempts two to
		/// four are ignored, and the fifth failure rethrows the first one, so callers see the
		/// original cause.
		/// </summary>
		static void WriteFile(string fileName, List<string> writer, bool append = false)
		{
			int pause = 4;
			Exception tracer = null;
			int loops = 0;
			
			while (true)
			{
				try
				{
					// The year and month folders may not exist yet for a fresh name, so they are
					// created on each attempt.
					Utilities.CreateDirectory(Path.GetDirectoryName(fileName));
					using (StreamWriter sw = append ? File.AppendText(fileName) : File.CreateText(fileName))
						sw.Write(String.Join("\r\n", writer));

					break;
				}
				catch (Exception exc)
				{
					// first time, save the exception
					if (0 == loops)
						tracer = exc;

					// last chance send the first exception
					else if (4 == loops)
						throw tracer;
				}
				
				// wait 4, 4, 4, and 4 seconds between attempts
				System.Threading.Thread.Sleep(pause * 1000);
				++loops;
			}
		}

		/// <summary>
		/// The report has no exception section: a header with the caption, then the machine
		/// details.
		/// </summary>
		static string WriteFile(string moduleId, List<string[]> serverValues, string fileExtension, string action, string what)
		{
			var writer = new List<string>();
			WriteHeader(writer, what);
			WriteHeaderInfo(writer, serverValues, action);
			
			return WriteFile(moduleId, fileExtension, writer);
		}
		
		/// <summary>
		/// Copies an existing file into the log folder under a new timestamped name that keeps the
		/// source's extension. The copy is retried like the writes above.
		/// </summary>
		public static void WriteFile(string moduleId, string srcFileName)
		{
			string dstFileName = FileName(moduleId, DateTime.Now, Path.GetExtension(srcFileName));
			
			int pause = 4;
			Exception tracer = null;
			int loops = 0;
			
			while (true)
			{
				try
				{
					Utilities.CopyFile(srcFileName, dstFileName, true);
					break;
				}
				catch (Exception exc)
				{
					// first time, save the exception
					if (0 == loops)
						tracer = exc;

					// last chance send the first exception
					else if (4 == loops)
						throw tracer;
				}
				
				// wait 4, 4, 4, and 4 seconds between attempts
				System.Threading.Thread.Sleep(pause * 1000);
				++loops;
			}
		}
		
		public static string WriteWarning(string moduleId, List<string[]> serverValues, string action, string what, Exception exc, List<ValueTuple<string, string>> infos = null) { return WriteFile(moduleId, ".ZALSANORWarning", ExceptionText(serverValues, action, what, exc, null, infos)); }

		public static string WriteLog(string moduleId, List<string[]> serverValues, string action, string what, WfDocument document = null, List<ValueTuple<string, string>> infos = null)             { return WriteFile(moduleId, ".ZALSANORLog",     ExceptionText(serverValues, action, what, null, document, infos)); }

		public static void WriteWarning(string moduleId, List<string[]> serverValues, string action, string what, WfDocument document, List<ValueTuple<string, string>> infos = null) { WriteFile(moduleId, ".ZALSANORWarning", ExceptionText(serverValues, action, what, null, document, infos)); }

		public static void   WriteException(string moduleId, List<string[]> serverValues, string action, string what, Exception exc, List<ValueTuple<string, string>> infos = null)                  { WriteFile(moduleId, ".ZALSANORException", ExceptionText(serverValues, action, what, exc, null, infos)); }
		public static string WriteException(string moduleId, List<string[]> serverValues, string action, string what, Exception exc, WfDocument document, List<ValueTuple<string, string>> infos = null) { return WriteFile(moduleId, ".ZALSANORException", ExceptionText(serverValues, action, what, exc, document, infos)); }

		/// <summary>
		/// Builds the full report as lines. The sections are the header, the short message chain,
		/// the machine and document details, and the detailed exception blocks. A
		/// ReflectionTypeLoadException is replaced in both sections by its loader exceptions, which
		/// hold the real load failures.
		/// </summary>
		public static List<string> ExceptionText(List<string[]> serverValues, string action, string what, Exception exc, WfDocument document, List<ValueTuple<string, string>> infos = null)
		{
			var writer = new List<string>();
			WriteHeader(writer, what, infos);

			if (exc != null)
			{
				if (exc is ReflectionTypeLoadException typeLoadException)
				{
					foreach (Exception exCurrent in typeLoadException.LoaderExceptions)
						WriteExceptionMessage(writer, exCurrent);
				}
				else
					WriteExceptionMessage(writer, exc);
			}
			
			WriteHeaderInfo(writer, serverValues, action, document);
			
			if (exc != null)
			{
				if (exc is ReflectionTypeLoadException typeLoadException)
				{
					foreach (Exception exCurrent in typeLoadException.LoaderExceptions)
						WriteExceptionInformation(writer, exCurrent);
				}
				else
					WriteExceptionInformation(writer, exc);
			}
			
			return writer;
		}
		
		/// <summary>
		/// Info lines are trimmed of trailing tabs and colons, so ("Step", "") becomes "\t\tStep"
		/// instead of "\t\tStep:\t".
		/// </summary>
		static void WriteHeader       (List<string> writer, string what, List<ValueTuple<string, string>> infos = null) { writer.Add("**************************************************"); if (!String.IsNullOrEmpty(what)) writer.Add(String.Format("{0}:", what)); if (null != infos) writer.AddRange(infos.Select(info => ("\t\t" + info.Item1 + ":\t" + info.Item2).TrimEnd('\t', ':')).ToArray()); }
		static void WriteHeaderInfo   (List<string> writer, List<string[]> serverValues, string action, WfDocument document = null)
		{
			// The version and name come from the assembly that contains this class, not from the
			// calling module.
			AssemblyName assemblyMetaName = Assembly.GetAssembly(typeof(LogException)).GetName();
			
			writer.Add("**************************************************");
			writer.Add(String.Format("MetaServer version:\t{0}", assemblyMetaName.Version));
			
			if (null != serverValues)
			{
				// Each server entry is read as a name and value pair, so every array needs at
				// least two elements.
				foreach (string[] val in serverValues)
					writer.Add(String.Format("{0}:\t{1}", val[0], val[1]));
			}
			
			writer.Add(String.Format("Module:\t{0}", assemblyMetaName.Name));
			writer.Add(String.Format("Computer:\t{0}", MsEnvironment.ComputerName));
			writer.Add(String.Format("Computer up time:\t{0}", UpTime()));
						
			OperatingSystem OSInfo = System.Environment.OSVersion;
			writer.Add(String.Format("Operating system:\t{0}", OsName()));
			writer.Add(String.Format("Platform:\t{0:G}", OSInfo.Platform));
			writer.Add(String.Format("Version label:\t{0}", OSInfo.VersionString));
			writer.Add(String.Format("Version:\t{0}.{1}{2}", OSInfo.Version.Major, OSInfo.Version.Minor, ManifestedOs(OSInfo)));
			writer.Add(String.Format("Service pack:\t{0}", OSInfo.ServicePack) );
			
			writer.Add(String.Format("User:\t{0}", MsEnvironment.UserName));

			string[] memTitle = { "Total mem. in use:\t{0}", "Total mem. available:\t{0}", "Total mem. committed:\t{0}", "Total memory:\t{0}", "Memory in use:\t{0}", "Peak memory used:\t{0}" };
			
			var values = Utilities.MemoryUsage();
			// Values are paired with the six labels by index, so MemoryUsage is expected to return
			// at most six values.
			for (int i = 0; i < values.Length; ++i)
				writer.Add(String.Format(memTitle[i], Utilities.FormatSize((long)values[i])));
			
			writer.Add(String.Format("Directory:\t{0}", System.Environment.CurrentDirectory));
			writer.Add(String.Format("Startup:\t{0}", Application.StartupPath));
			
			DateTime date = DateTime.Now;
			writer.Add(String.Format("Date:\t{0}", date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) ));
			writer.Add(String.Format("Time:\t{0}", date.ToString("HH:mm:ss", CultureInfo.InvariantCulture) ));

			if (null != document)
			{
				if (null != document.WorkflowDefinition)
					writer.Add(String.Format("Workflow:\t{0}", document.WorkflowDefinition.Name));

				writer.Add(String.Format("Document:\t{0}", document.StringId));

				if (null != document.SetInfo && DateTime.MinValue != document.SetInfo.Id)
					writer.Add(String.Format("Set:\t{0}", document.SetInfo.Id.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)));
			}
			
			writer.Add(String.Format("Action:\t{0}", action));

			if (null != document)
			{
				writer.Add("**************************************************");
				// An empty email id marks a document imported from disk. A document can get both
				// the import section and the email section when it also has an eml file name.
				if (String.IsNullOrEmpty(document.Email.UniqueId))
					ImportedDocumentInformation(writer, document);
				
				if (!String.IsNullOrEmpty(document.Email.EmlFileName))
					EmailInformation(writer, document);
			}
		}
		
		static void ImportedDocumentInformation(List<string> writer, WfDocument document)
		{
			DiskDocument diskDocument = document.DiskDocument;
			
			writer.Add(String.Format("Imported from:\t{0}", diskDocument.WatchedDirectory));
			
			if (!String.IsNullOrEmpty(diskDocument.SubDirectory))
				writer.Add(String.Format("Subfolder:\t{0}", diskDocument.SubDirectory));

			if (!String.IsNullOrEmpty(diskDocument.MsgFileName))
				writer.Add(String.Format("Message file name:\t{0}", diskDocument.MsgFileName));

			// The first file's format ignores the counter, so three files print as "File Name:",
			// "File Name 2:" and "File Name 3:".
			string formatter = "File Name:\t{1}";
			int i = 0;
			foreach (DiskFile diskFile in diskDocument.DiskFiles)
			{
				writer.Add(String.Format(formatter, ++i, diskFile.DisplayName + diskFile.Extension));
				formatter = "File Name {0}:\t{1}";
			}
		}
		
		static void EmailInformation(List<string> writer, WfDocument document)
		{
			EmailHeader header = document.Email.Header;
			
			writer.Add("From email:");
			writer.Add(String.Format("Date:\t{0} {1}", header.Date.ToLongDateString(), header.Date.ToShortTimeString()));
			
			// Only the first sender and first recipient are shown.
			if (0 < header.From.Length)
				writer.Add(String.Format("From:\t{0}", header.From[0].DisplayName));
			
			if (0 < header.To.Length)
				writer.Add(String.Format("To:\t{0}", header.To[0].DisplayName));

			writer.Add(String.Format("Subject:\t{0}", header.Subject));

			DiskDocument diskDocument = document.DiskDocument;
			
			// Attachments are numbered from the second one on, as in ImportedDocumentInformation.
			string formatter = "Attachment:\t{1}";
			int i = 0;
			foreach (DiskFile diskFile in diskDocument.DiskFiles)
			{
				writer.Add(String.Format(formatter, ++i, diskFile.DisplayName + diskFile.Extension));
				formatter = "Attachment {0}:\t{1}";
			}
		}
		
		/// <summary>
		/// Writes one line per level of the inner exception chain, as "Error:" for the outer
		/// exception and "Trace:1", "Trace:2" and so on for inner ones. The chain ends when a null
		/// inner exception is reached.
		/// </summary>
		static void WriteExceptionMessage(List<string> writer, Exception exc, int innerLevel = 0)
		{
			if (null != exc)
			{
				string key = (0 == innerLevel ? "Error:" : String.Format("Trace:{0}", innerLevel));
				writer.Add(key + "\t" + exc.Message);

				// write File path not found if exc is a DirectoryNotFoundException
				if (exc is System.IO.DirectoryNotFoundException)
				{
					try
					{
						// The path is taken from after the first quote in the message; a quote at
						// position zero or no quote at all skips the search.
						int ix = exc.Message.IndexOf('\'');
						if (0 < ix)
						{
							string badPath = exc.Message.Substring(ix + 1).TrimEnd('.', '\'');
							
							// get to the root of the problem
							string longestPath = badPath;
							// Walks up the parent folders until one exists or the root is passed.
							// For a missing C:\a\b\c where C:\a exists, the loop stops at C:\a and
							// reports C:\a\b, the topmost folder that is missing.
							while (null != badPath && !Directory.Exists(badPath))
							{
								longestPath = badPath;
								badPath = Path.GetDirectoryName(badPath);
							}
							
							writer.Add("Path not found:\t" + longestPath);
						}
					}
					catch
					{
					}
				}
				
				WriteExceptionMessage(writer, exc.InnerException, ++innerLevel);
			}
		}
		
		/// <summary>
		/// Writes a numbered block for each level of the chain. The null that ends the recursion
		/// writes the closing star line, so every chain, and a null loader exception, ends with
		/// one.
		/// </summary>
		static void WriteExceptionInformation(List<string> writer, Exception exc, int innerLevel = 0)
		{
			if (null == exc)
			{
				writer.Add("*****************************************************");
				return;
			}
				
			writer.Add(String.Format("********** Exception Information, level({0}) **********", innerLevel));
			writer.Add(String.Format("Message:   \t{0}", exc.Message     ));
			writer.Add(String.Format("Type:      \t{0}", exc.GetType()    ));
			writer.Add(String.Format("Source:    \t{0}", exc.Source       ));
			writer.Add(String.Format("TargetSite:\t{0}", exc.TargetSite   ));
			writer.Add(String.Format("StackTrace:\t{0}", exc.StackTrace   ));
				
			WriteExceptionInformation(writer, exc.InnerException, ++innerLevel);
		}
	}
}
