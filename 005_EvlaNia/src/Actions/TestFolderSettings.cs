using System;
using MiroNor;

namespace EvlaNia.Actions
{
    /// <summary>
    /// The test folder a workflow's setup dialogs read sample files from: the recently used
    /// directories (the current one first, as the directory button's list keeps them) and the file
    /// last picked there. Kept per workflow in AppSettings.
    /// </summary>
    public class TestFolderSettings : ISerializable
    {
        public Guid TypeId => new Guid("{3E0F2C71-8B5A-4D6E-A1C9-7F4B2D9E6A03}");
        public string Label => "Test Folder";
        public string Category => "Settings";

        public string[] Directories;
        public string File = string.Empty;

        public TestFolderSettings() : this(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments))
        {
        }

        public TestFolderSettings(string defaultFolder)
        {
            Directories = new[] { defaultFolder };
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (0 != version)
                throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            var directories = reader.ReadArrayStrings();
            return new TestFolderSettings
            {
                Directories = 0 < directories.Length ? directories : new TestFolderSettings().Directories,
                File = reader.ReadString()
            };
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Directories);
            writer.Write(File);
        }
    }
}
