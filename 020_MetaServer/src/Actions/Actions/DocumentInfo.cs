/*
 * Holds the name, subdirectory, file names and MIME types of a spawned document, without checking
 * any of them.
 */
namespace MetaServer.Actions.Actions
{
	/// <summary>
	/// Document information for spawned documents
	/// </summary>
	class DocumentInfo
	{
		internal readonly string Name;
		internal readonly string SubDirectory;
		internal readonly string[] FileNames;
		internal readonly string[] MimeTypes;

		/// <summary>
		/// Wraps the single file name and MIME type in one-element arrays, so both arrays always
		/// have the same length.
		/// </summary>
		internal DocumentInfo(string name, string subDirectory, string fileName, string mimeType)
			: this(name, subDirectory, new[] { fileName }, new[] { mimeType })
		{
		}

		internal DocumentInfo(string name, string subDirectory, string[] fileNames, string[] mimeTypes)
		{
			Name = name;
			SubDirectory = subDirectory;
			FileNames = fileNames;
			MimeTypes = mimeTypes;
		}
	}
}
