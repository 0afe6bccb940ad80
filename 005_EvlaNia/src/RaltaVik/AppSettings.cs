/*
 * Loads and saves per-user window and test-folder settings for one module, keeping a backup copy
 * next to the settings file. The constructor builds a shared path and a per-user path, seeds the
 * per-user file from the shared one when the per-user file is missing, then reads it. If that read
 * fails, it falls back to the backup, and failing that to empty settings. The file holds a version
 * number, then window settings and then test-folder settings, each written as a count followed by
 * key/value pairs. Reads must follow that same order. Callers get live dictionary entries through
 * WindowSettings and TestFolder and persist them by calling Serialize.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EvlaNia.Environment;
using EvlaNia.Actions;
using MiroNor;
using System.Linq;

namespace RaltaVik
{
  public class AppSettings
  {
    /// <summary>
    /// Set only in the constructor: it first holds the shared path and finally the per-user path,
    /// which Serialize writes to.
    /// </summary>
    public string FileName
    {
      get;
    }
    public string ModuleLabel;
    /// <summary>
    /// Keyed by window name; replaced wholesale by each successful Deserialize.
    /// </summary>
    private IDictionary<string, WindowSettings> m_WindowSettings = new Dictionary<string, WindowSettings>();
    private IDictionary<Guid, TestFolderSettings> m_TestFolder = new Dictionary<Guid, TestFolderSettings>();

    public AppSettings(string moduleLabel)
    {
      ModuleLabel = moduleLabel;
			
			// The shared location; the per-user copy goes in a Users subfolder beneath it.
			var basePath = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDirectory, ModuleLabel, "");
			
			FileName = Path.Combine(basePath, "MetaServer" + ModuleLabel + ".CBMSVSettings");

      // write the settings to the user directory on shared use the file is not found

			string validSafeChars(string current, char ch)
			{
				return current.Replace(ch.ToString(), $"&#x{(int)ch:x2};");
			}
			// Each invalid path character in the user name is replaced by a hex entity, e.g. a
			// character with code 0x01 becomes "&#x01;".
			string filePath = Path.Combine(basePath, $@"Users\{string.Join("", Path.GetInvalidPathChars().Aggregate(Environment.UserName, validSafeChars))}");
			
			Utilities.CreateDirectory(filePath);
			var tempFile = Path.Combine(filePath, $@"MetaServer" + ModuleLabel + ".CBMSVSettings");

      // No per-user file yet: this user's first run for this module.
      if (!File.Exists(tempFile))
      {
        try
        {
          // Seeds the in-memory settings from the shared file; if this fails, the field defaults
          // or partial results stay.
          Deserialize(FileName);
        }
        catch
        {
          // read failed
        }

        FileName = tempFile;
        // Writes whatever was loaded (or empty settings) to the per-user path, so the read below
        // finds a file.
        Serialize();
      }

      FileName = tempFile;

      // read the data
      try
      {	
        Deserialize(FileName);
      }
      catch
      {

        // fallback read the old file
        try
        {
          // The backup written by Serialize, e.g. "MetaServerX.CBMSVSettings" becomes
          // "MetaServerX.CBMSVBuSettings".
          Deserialize(Path.ChangeExtension(FileName, ".CBMSVBuSettings"));
        }
        catch
        {
          // read failed
          m_WindowSettings = new Dictionary<string, WindowSettings>();
          m_TestFolder = new Dictionary<Guid, EvlaNia.Actions.TestFolderSettings>();
        }

        // save it to the new format.
        Serialize();
      }
    }

    private void Deserialize(string fileName)
    {
      using (TextDeserializer reader = new TextDeserializer(fileName))
      {
        Deserialize(reader);
      }
    }

    private void Deserialize(TextDeserializer reader)
    {
      // The leading version decides the layout; Serialize always writes 5.
      Int32 moduleVersion = reader.ReadInt32();
      switch (moduleVersion)
      {
        case 5:
          {
            m_WindowSettings = DeserializeWindowSettings(reader);
            m_TestFolder = DeserializeTestFolderSettings(reader);
            break;
          }
        // Older layouts are converted into a "Main" window entry and an "OpenDocumentDialog"
        // entry.
        case 0:
        case 1:
        case 2:
        case 3:
        case 4:
          {
            DeprecatedAppSettings settings = new DeprecatedAppSettings().Deserialize(reader, moduleVersion);

            WindowSettings mainWindowSettings = new WindowSettings
            {
              WindowState = settings.WindowState,
              WindowLocation = settings.WindowLocation,
              WindowSize = settings.WindowSize,
            };

            mainWindowSettings.Write("Mode", settings.Mode);
            mainWindowSettings.Write("SplitterFieldsPosition", settings.SplitterFieldsPosition);
            mainWindowSettings.Write("SplitterEmailPosition", settings.SplitterEmailPosition);
            mainWindowSettings.Write("SplitterHeaderPosition", settings.SplitterHeaderPosition);
            mainWindowSettings.Write("SplitterDocumentsPosition", settings.SplitterDocumentsPosition);
            mainWindowSettings.Write("SplitterOrganizePreview", settings.SplitterOrganizePreview);
            mainWindowSettings.Write("OrganizePreview", settings.OrganizePreview);
            mainWindowSettings.Write("OrganizeView", settings.OrganizeView);
            mainWindowSettings.Write("ServerUrl", settings.ServerUrl);
            mainWindowSettings.Write("Skin", settings.Skin);
            mainWindowSettings.Write("SelectedWorkflows", settings.SelectedWorkflowsSettings);

            IDictionary<string, WindowSettings> windowSettings = new Dictionary<string, WindowSettings>();
            windowSettings.Add("Main", mainWindowSettings);


            WindowSettings openDocumentDialogSettings = new WindowSettings();
            openDocumentDialogSettings.Write("DocumentCount", settings.SetupSettings.OpenDocumentCount);
            openDocumentDialogSettings.Write("HideReserved", settings.SetupSettings.OpenHideReserved);
            windowSettings.Add("OpenDocumentDialog", openDocumentDialogSettings);
            
            m_WindowSettings = windowSettings;
            m_TestFolder = settings.SetupSettings.m_TestFolder;

            break;
          }
        // Unknown versions throw nothing and leave both dictionaries as they were.
        default:
          break;
      }
    }

    public static IDictionary<string, WindowSettings> DeserializeWindowSettings(TextDeserializer reader)
    {
      IDictionary<string, WindowSettings> result = new Dictionary<string, WindowSettings>();
      Int32 count = reader.ReadInt32();
      // Runs exactly count times, e.g. 3 gives passes at 2, 1, 0; zero or a negative count reads
      // nothing.
      while (--count >= 0)
      {
        // Key is read before value, matching SerializeWindowSettings; a repeated key makes
        // Dictionary.Add throw.
        result.Add(reader.ReadString(), reader.Read<WindowSettings>());
      }

      return result;
    }

    public static IDictionary<Guid, TestFolderSettings> DeserializeTestFolderSettings(TextDeserializer reader)
    {
      IDictionary<Guid, TestFolderSettings> result = new Dictionary<Guid, TestFolderSettings>();
      Int32 count = reader.ReadInt32();
      while (--count >= 0)
      {
        result.Add(reader.ReadGuid(), reader.Read<TestFolderSettings>());
      }

      return result;
    }

    public void Serialize()
    {
      using (TextSerializer writer = new TextSerializer(FileName))
      {
        Serialize(writer);
      }

      // Refreshes the backup that the constructor falls back to when the main file cannot be read.
      Utilities.CopyFile(FileName, Path.ChangeExtension(FileName, ".CBMSVBuSettings"), true);
    }

    public void Serialize(TextSerializer writer)
    {
      // Must stay in step with the version 5 case in Deserialize.
      writer.Write((Int32)5);

      SerializeWindowSettings(writer, m_WindowSettings);
      SerializeTestFolderSettings(writer, m_TestFolder);
    }

    public static void SerializeWindowSettings(TextSerializer writer, IDictionary<string, WindowSettings> value)
    {
      writer.Write(value.Count);
      foreach (KeyValuePair<string, WindowSettings> item in value)
      {
        writer.Write(item.Key);
        writer.Write((ISerializable)item.Value);
      }
    }

    public static void SerializeTestFolderSettings(TextSerializer writer, IDictionary<Guid, TestFolderSettings> value)
    {
      writer.Write(value.Count);
      foreach (KeyValuePair<Guid, TestFolderSettings> item in value)
      {
        writer.Write(item.Key);
        writer.Write((ISerializable)item.Value);
      }
    }

    /// <summary>
    ///   <para>
    ///     Returns a dictionary containing user settings user wish to store for their windows.
    ///   </para>
    /// </summary>
    /// <param name="windowId">
    ///   <para>
    ///     Name of window.
    ///   </para>
    /// </param>
    public WindowSettings WindowSettings(string windowId)
    {
      // A missing window gets an empty entry that is stored, so the next Serialize persists it;
      // callers modify the returned instance in place.
      if(!m_WindowSettings.ContainsKey(windowId))
      {
        m_WindowSettings.Add(windowId, new WindowSettings());
      }

      return m_WindowSettings[windowId];
    }

    /// <summary>
    ///   <para>
    ///     Returns encapsulation of test folder settings used in button bar.
    ///   </para>
    /// </summary>
    /// <param name="workflowId">
    ///   <para>
    ///     ID of workflow.
    ///   </para>
    /// </param>
    public TestFolderSettings TestFolder(Guid workflowId)
    {
      if (!m_TestFolder.ContainsKey(workflowId))
      {
        m_TestFolder.Add(workflowId, new TestFolderSettings());
      }

      return m_TestFolder[workflowId];
    }

    /// <summary>
    ///   <para>
    ///     Returns encapsulation of test folder settings used in button bar.
    ///   </para>
    /// </summary>
    /// <param name="workflowId">
    ///   <para>
    ///     ID of workflow.
    ///   </para>
    /// </param>
    /// <param name="defaultFolder">
    ///   <para>
    ///     Folder to default to if output directory is not valid or specified.
    ///   </para>
    /// </param>
    public TestFolderSettings TestFolder(Guid workflowId, string defaultFolder)
    {
      // defaultFolder is used only when the entry is created; an existing entry is returned
      // unchanged.
      if (!m_TestFolder.ContainsKey(workflowId))
      {
        m_TestFolder.Add(workflowId, new TestFolderSettings(defaultFolder));
      }

      return m_TestFolder[workflowId];
    }
  }
}
