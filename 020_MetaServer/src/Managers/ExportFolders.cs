using MiroNor;
using System;
using System.IO;
using System.Collections.Generic;
using RaltaVik.Exceptions;
using RaltaVik;

namespace MetaServer.Managers
{
	/// <summary>
	/// Maintains a mapping between the paths of exported folders, i.e. of the
	/// downloaded files, and their GUIDs. The Id method returns a GUID and
	/// saves the mapping if the requested path is not found.
	/// </summary>
	public class ExportFolders : ISerializable
	{
		/// <summary>
		/// These ISerializable members are not implemented, so reading them throws.
		/// </summary>
		public Guid TypeId => throw new NotImplementedException();

        public string Label => throw new NotImplementedException();

        public string Category => throw new NotImplementedException();

        /// <summary>
        /// The two lists are kept parallel: index i in both refers to the same folder, so every add
        /// and remove must touch both.
        /// </summary>
        private List<string> m_DirectoryFileNames = new List<string>();
		private List<Guid> m_DirectoryIds = new List<Guid>();

		/// <summary>
		/// Returns a new instance and leaves this one unchanged; ExportFoldersFileName is not
		/// restored, so the result does not save until it is set again.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				case 0:
					// File name is not serialized in order that temp. files, which may have a different name,
					// can be serialized/deserialized
					return new ExportFolders
					{
						m_DirectoryFileNames = new List<string>(reader.ReadArrayStrings()),
						m_DirectoryIds = new List<Guid>(reader.ReadArrayGuids())
					};
				default:
					throw new DeserializeException(this.GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			// Version 0 layout: names array followed by ids array, matching Deserialize case 0.
			writer.Write(0);
			writer.Write(m_DirectoryFileNames.ToArray());
			writer.Write(m_DirectoryIds.ToArray());
		}

		/// <summary>
		/// Returns the id of the folder at the given path.
		/// If the path does not exist yet, it is added together with a newly assigned id and then returned.
		/// </summary>
		/// <param name="destinationFile"></param>
		/// <returns></returns>
		public Guid Id(string destinationFile)
		{
			// First make sure the folder is unique.
			for (int i = 0; i < m_DirectoryFileNames.Count; ++i)
			{
				// Paths are compared case-insensitively with the current culture, so paths
				// differing only in case share one id.
				if (string.Compare(m_DirectoryFileNames[i], destinationFile, StringComparison.CurrentCultureIgnoreCase) == 0)
					return m_DirectoryIds[i];
			}

			// Now the folder is new.
			// Generate a new id until it is unique
			Guid id;
			// Guid collisions are vanishingly unlikely, but the loop makes uniqueness within the
			// list certain.
			do
			{
				id = Guid.NewGuid();
			}
			while (m_DirectoryIds.Contains(id));
			m_DirectoryFileNames.Add(destinationFile);
			m_DirectoryIds.Add(id);

			// Every new mapping is persisted immediately, provided a file name has been set.
			Save();
			return id;
		}

		/// <summary>
		///  Returns the number of directories whose paths are currently stored.
		/// </summary>
		public int DirectoryCount
		{
			get { return m_DirectoryFileNames.Count; }
		}

		/// <summary>
		/// Returns the paths of all exported folders.
		/// </summary>
		public string[] DirectoryFileNames
		{
			get { return m_DirectoryFileNames.ToArray(); }
		}

		/// <summary>
		/// Returns the ids of all exported folders.
		/// </summary>
		public Guid[] DirectoryIds
		{
			get { return m_DirectoryIds.ToArray(); }
		}

        /// <summary>
        /// The full path to the file in which this mapping is saved.
        /// </summary>
        public string ExportFoldersFileName { private get; set; }

	    public void Delete(Guid id)
	    {
            // An unknown id gives index -1, and RemoveAt then throws ArgumentOutOfRangeException.
            int index = m_DirectoryIds.IndexOf(id);
	        m_DirectoryIds.RemoveAt(index);
	        m_DirectoryFileNames.RemoveAt(index);
            Save();
	    }

        private void Save()
        {
            // Without a file name the mapping stays in memory only.
            if (!string.IsNullOrEmpty(ExportFoldersFileName))
            {
                // The directory is created first so writing the file does not fail on a new path.
                Utilities.CreateDirectory(Path.GetDirectoryName(ExportFoldersFileName));
                TextSerializer.ToFile(this, ExportFoldersFileName);
            }
        }
    }
}
