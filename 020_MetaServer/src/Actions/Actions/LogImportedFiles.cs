/*
 * Appends one tab-separated line for each imported file, giving a timestamp, workflow, document,
 * directory and file name, to a text log. The log file is chosen by a format code that splits logs
 * by day, month or year, or keeps a single file.
 */
using System;
using System.Globalization;
using System.IO;

namespace MetaServer.Actions.Actions
{
	/// <summary>
	/// Logs file names imported from user folders, HTTP and e-mail
	/// </summary>
	class LogImportedFiles
	{
		private static readonly object InstanceLock = new object();

		/// <summary>
		/// The field is volatile so the null check outside the lock sees a fully built instance.
		/// The second check inside the lock stops two threads from each creating one.
		/// </summary>
		private static volatile LogImportedFiles m_Instance;
		internal static LogImportedFiles Instance
		{
			get
			{
				if( null == m_Instance )
				{
					lock( InstanceLock )
					{ // distributed code problem using singleton pattern
						if( null == m_Instance )
						{
							m_Instance = new LogImportedFiles();
						}
					}
				}
				return m_Instance;
			}
		}

		internal static void Write( string logDirectory, int logFileNameFormat
			, string workflowName, string documentName, string directory, string fileName )
		{
			// Locking the shared instance lets only one thread in this process append at a time,
			// so lines are not interleaved.
			lock( Instance )
			{
				DateTime now = DateTime.Now;
				using( StreamWriter logFile = File.AppendText( FileName( logDirectory, now, logFileNameFormat ) ) )
				{
					logFile.WriteLine( string.Join( "\t"
						, now.ToString( "yyyy/MM/dd HH:mm:ss.fffff", CultureInfo.InvariantCulture )
						, workflowName, documentName
						, directory, fileName
					) );
				}
			}
		}

		private static string FileName( string logDirectory, DateTime now, int fileNameFormat )
		{
			string fileName;
			switch( fileNameFormat )
			{
				case 0: // one file each day
					// With the invariant culture, "yyyy/MM" makes the slash literal, so a day's
					// file lands in a year\month folder, for example logDirectory\2024\03\07.txt.
					fileName = Path.Combine( Path.Combine( logDirectory, now.ToString( "yyyy/MM", CultureInfo.InvariantCulture ) ), now.ToString( "dd" ) + ".txt" );
					break;
				case 1: // one file each month
					fileName = Path.Combine( Path.Combine( logDirectory, now.ToString( "yyyy" ) ), now.ToString( "MM" ) + ".txt" );
					break;
				case 2: // one file each year
					fileName = Path.Combine( logDirectory, now.ToString( "yyyy" ) + ".txt" );
					break;
				case 3: // one file forever
					fileName = Path.Combine( logDirectory, "MetaServer.txt" );
					break;
				default:
					// Any format code outside 0 to 3 throws, so no line gets written.
					throw new Exception( "Unexpected log file name: " + fileNameFormat.ToString() );
			}
			// Creating the folder first lets AppendText create the file inside a new year or month
			// folder.
			Directory.CreateDirectory( Path.GetDirectoryName( fileName ) );
			return fileName;
		}
	}
}
