#region Using Directives

using System.IO;
using System.Windows.Forms;
using System.Linq;
using RaltaVik;
using MiroNor;

#endregion

namespace EvlaNia.Actions
{
  public class TestFolderSettings : ISerializable
  {
    #region Public Properties

    /// <summary>
    /// This default is also returned whenever no listed directory exists.
    /// </summary>
    private string[] m_Directories = new string[] { "C:\\META-DEMO" };
    public string[] Directories
    {
      get
      {
        // Only directories that exist now are returned, so the result can change between reads.
        string[] directories = m_Directories.Where(Directory.Exists).ToArray();
        return directories.Length == 0 ? new string[] { @"C:\META-DEMO" } : directories;
      }

      set => m_Directories = value;
    }

    public System.Guid TypeId => new System.Guid("{6D12A520-6F16-4011-9A3C-2286F993DE20}");
    public string Label => "Test Folder Setup";
    public string Category => "Settings";
    #endregion

    #region Public Fields

    public string File = string.Empty;
    #endregion

    #region Public Methods

    public TestFolderSettings()
    {
      if(m_Directories.Length >0)
      Utilities.CreateDirectory(m_Directories[0]);
    }

    public TestFolderSettings(string directory)
    {
      // The given directory goes in front and the current first one is kept as a fallback.
      if(string.Compare(directory,Directories[0], System.StringComparison.CurrentCultureIgnoreCase)!=0)
        Directories = new string[] { directory, Directories[0] };
      if (Directories.Length>0)
        Utilities.CreateDirectory(Directories[0]);
    }

    public TestFolderSettings(string[] directories, string file)
    {
      Directories = directories;
      File = file;
    }

    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new TestFolderSettings(reader.ReadArrayStrings(), reader.ReadString());
      }
      throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
    }

    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(0);
      // Writes the filtered list from the getter, so directories that are missing at save time are
      // dropped.
      writer.Write(Directories);
      writer.Write(File);
    }
    #endregion
  }
}
