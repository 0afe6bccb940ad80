/*
 * Reads the stored settings of an older format and returns them as a new object. The leading
 * version number decides which fields follow in the stream. Test folder entries are read as pairs
 * of a key and a settings record, and the two open options keep their initializer values unless
 * version 2 supplies them. An instance is needed only as the receiver of Deserialize, which leaves
 * that receiver unchanged.
 */
#pragma warning disable 1591

#region namespace
namespace EvlaNia.Actions
#endregion
{
    #region using
    using System.Windows.Forms;
    using System;
    using RaltaVik;
    using RaltaVik.Exceptions;
    using MiroNor;
    using System.Collections.Generic;
    #endregion

    public class DeprecatedAppSetupSettings
    {
        public Guid TypeId => new Guid("{B162E556-3BE0-4FB2-91D3-06D328A615A2}");
        public string Label => "Application Setup";
        public string Category => "Settings";

        /// <summary>
        /// Keyed by Guid; Deserialize replaces this map with a newly read one instead of filling
        /// the existing instance's map.
        /// </summary>
        public IDictionary<Guid, TestFolderSettings> m_TestFolder = new Dictionary<Guid, TestFolderSettings>();

        public int OpenDocumentCount = 1000;
        public bool OpenHideReserved = true;

        public DeprecatedAppSetupSettings()
        {
        }

        private DeprecatedAppSetupSettings(string[] directories, string file)
        {
        }

        /// <summary>
        /// Version 0 consumes a string array and then a string. Version 1 reads only the folder
        /// map, so OpenDocumentCount stays 1000 and OpenHideReserved stays true. Version 2 reads
        /// the map, then the count, then the flag, and must be written in that order. Any other
        /// version throws DeserializeException naming this type and the version.
        /// </summary>
        public DeprecatedAppSetupSettings Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch(version)
            {
            case 0:
                return new DeprecatedAppSetupSettings(reader.ReadArrayStrings(), reader.ReadString());
            case 1:
                return new DeprecatedAppSetupSettings { m_TestFolder = DeserializeTestFolderSettings(reader) };
            case 2:
                return new DeprecatedAppSetupSettings { m_TestFolder = DeserializeTestFolderSettings(reader), OpenDocumentCount = reader.ReadInt32(), OpenHideReserved = reader.ReadBoolean() };
            default:
                throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Reads a count and then that many Guid and settings pairs. With a count of 3 the
        /// pre-decrement loop runs for 2, 1 and 0, which is three times; a count of 0 or a negative
        /// one yields an empty map. A repeated Guid makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public static IDictionary<Guid, TestFolderSettings> DeserializeTestFolderSettings(TextDeserializer reader)
        {
            IDictionary<Guid, TestFolderSettings> testFolder = new Dictionary<Guid, TestFolderSettings>();
            int count = reader.ReadInt32();
            while(0 <= --count)
            {
                testFolder.Add(reader.ReadGuid(), reader.Read<TestFolderSettings>());
            }
            return testFolder;
        }
    }
}
