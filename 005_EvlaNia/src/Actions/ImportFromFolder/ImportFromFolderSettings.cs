/*
 * Holds the configuration of a folder-import action, exposes it through IImportActionSettings, and
 * converts it to and from a versioned text stream. Deserialize reads a leading version number and
 * builds a fresh instance using the field order that version was written with. Retired fields pass
 * through private write-only setters into their current homes, such as ImportSequence and
 * ImportPageSetupSettings. Serialize always writes the newest layout, tagged with the version
 * constant, so a stream read from any older layout is upgraded the next time it is saved. Setup
 * hands this instance to a modal dialog, and Settings turns a few fields into a one-line summary.
 */
using System;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ImportFromFolder
  {
  public class ImportFromFolderSettings : IImportActionSettings
    {
    /// <summary>
    /// Fixed identity of this action type. Each call builds a new Guid, but from the same text, so
    /// every instance reports an equal TypeId.
    /// </summary>
    public Guid TypeId { get { return new Guid("{9B9D0C7F-7FB8-4EAB-B453-EA63D9A08234}"); } }
    public String Label { get { return "Import from Folder"; } }
    public String Category { get { return "Action"; } }

    /// <summary>
    /// Serialize does not write EditingActionIndex, so every loaded instance starts at 0.
    /// HighlightColorIndex is persisted, but only layouts from 54330 on carry it.
    /// </summary>
    public int EditingActionIndex { get; set; }
    public int HighlightColorIndex { get; set; }
    /// <summary>
    /// Enabled is not part of any stream layout, so every deserialized instance comes back as true.
    /// </summary>
    public bool Enabled { get; set; } = true;

    /// <summary>
    /// Two outcomes: index 0 labelled Error, and index 1 with an empty label, which
    /// DefaultNextActionIndex selects.
    /// </summary>
    public String[] NextActionLabels { get { return new String[] { "Error", "" }; } }
    public int DefaultNextActionIndex { get { return 1; } }
    /// <summary>
    /// Jagged array that every layout reads as its final item and that Serialize writes last. A
    /// freshly constructed instance holds null until a stream or a caller sets it.
    /// </summary>
    public int[][] NextActionOffsets { get; set; }
    public bool RepairPdf { get { return false; } }

    public String Description { get; set; } = string.Empty;
    /// <summary>
    /// Read in every layout, including the minimal 54321 one, and shown in the Settings summary.
    /// </summary>
    public String WatchedDirectory = String.Empty;
    /// <summary>
    /// Filled only from version 1000 streams and never written back. Reading them keeps the reader
    /// positioned on the fields that follow.
    /// </summary>
    String m_DeprecatedUserName = String.Empty;
    String m_DeprecatedPassword = String.Empty;
    /// <summary>
    /// Streams older than 54333 leave this default object in place.
    /// </summary>
    public ScheduledProcessingSettings ScheduledProcessing = new ScheduledProcessingSettings();
    public bool InstantImport;
    public bool Prioritize;
    /// <summary>
    /// Limit and Maximum come only from layouts 54339 and later. Older streams keep Limit false and
    /// Maximum at 25.
    /// </summary>
    public bool Limit;
    public int Maximum = 25;
    /// <summary>
    /// The default of 2 survives only on new instances and 54321 loads; every other layout reads
    /// FileTypes.
    /// </summary>
    public int FileTypes = 2;
    /// <summary>
    /// Layouts from 54331 on read this as an int. Older layouts store a bool that reaches it
    /// through ImportAlphabetical: true gives 1 and false gives 0.
    /// </summary>
    public int ImportSequence = 0;
    /// <summary>
    /// Write-only bridge used by Deserialize for layouts 54337 to 54339, which stored JPEG quality
    /// as a loose int. It writes into ImportPageSetupSettings.ImageJpegQuality. From 54340 on, the
    /// whole page-setup object is read instead.
    /// </summary>
    private int JpegQuality { set { ImportPageSetupSettings.ImageJpegQuality = value; } }
    /// <summary>
    /// Write-only bridge for layouts before 54331, which stored a bool; it turns that bool into the
    /// ImportSequence value 1 or 0.
    /// </summary>
    private bool ImportAlphabetical { set { ImportSequence = value ? 1 : 0; } }
    /// <summary>
    /// Created with every instance so the forwarding setters for JpegQuality, FitTypes and PageSize
    /// always have a target. The 54340 layout replaces it wholesale with the object read from the
    /// stream.
    /// </summary>
    public ImportPageSetupSettings ImportPageSetupSettings { get; set; } = new ImportPageSetupSettings();
    /// <summary>
    /// Raw stored delay. Layouts before 54323 never set it, so they keep 2.
    /// </summary>
    int m_ImportDelaySeconds = 2;
    /// <summary>
    /// The getter raises anything at or below 2 up to 2. A stored 0 reads as 2, and 30 reads as 30.
    /// Serialize writes the getter's value, so one save and load turns a stored 0 into 2.
    /// </summary>
    public int ImportDelaySeconds { get { return m_ImportDelaySeconds <= 2 ? 2 : m_ImportDelaySeconds; } set { m_ImportDelaySeconds = value; } }
    /// <summary>
    /// Present only in layouts 54335 and later; older streams leave it 0.
    /// </summary>
    public int ImportDate;
    public bool OnlyImportFromSubfolders;
    /// <summary>
    /// Settings treats 0 as one document per file and any other value as one document per folder.
    /// </summary>
    public int DocCreation = 0;
    /// <summary>
    /// Raw stored delay; the default of 10 survives only where no layout has read a value, which is
    /// new instances and 54321 loads.
    /// </summary>
    int m_DocSubDirectoryDelaySeconds = 10;
    /// <summary>
    /// Same clamp as ImportDelaySeconds: 1 reads as 2, and 10 stays 10. The clamped value is what
    /// Serialize writes.
    /// </summary>
    public int DocSubDirectoryDelaySeconds { get { return m_DocSubDirectoryDelaySeconds <= 2 ? 2 : m_DocSubDirectoryDelaySeconds; } set { m_DocSubDirectoryDelaySeconds = value; } }
    /// <summary>
    /// Read only from layouts 54332 onward.
    /// </summary>
    public int DocSubDirectoryDate = 0;
    public String DocSubDirectoryFileName = "DocComplete.txt";
    /// <summary>
    /// Starts as an empty array rather than null. Layouts from 54324 on replace it through
    /// ReadArrayPasswords, and Serialize writes it back with WritePasswords.
    /// </summary>
    public String[] Passwords { get; set; } = Array.Empty<string>();
    /// <summary>
    /// Both flags default to true and are read only from layouts 54329 onward, so older streams
    /// load with both enabled.
    /// </summary>
    public bool ProcessInvalidFiles { get; set; } = true;
    public bool ProcessPasswordProtectedFiles { get; set; } = true;
    public bool ForceProcessFiles { get { return false; } }
    /// <summary>
    /// Write-only bridge for layouts 54325 to 54327, which stored a bool. It goes through FitTypes,
    /// so true stores 13 and false stores 0 in ImportPageSetupSettings.ImageFitTypes.
    /// </summary>
    bool m_SetPageSize { set { FitTypes = value ? 13 : 0; } }//legacy

    /// <summary>
    /// Defaults to true for new instances. Every layout before 54334 sets it to false explicitly,
    /// so settings loaded from those streams do not take the default.
    /// </summary>
    public bool ConvertToImagePdf { get; set; } = true;
    /// <summary>
    /// Replaced from the stream only in layouts 54334 and later; older loads keep this new object.
    /// </summary>
    public ConvertToImagePdf.ConvertToImagePdfSettings ConvertToImagePdfSettings { get; set; } = new ConvertToImagePdf.ConvertToImagePdfSettings();
    public int MetadataFileType;
    public bool LogProcessed;
    /// <summary>
    /// This default path survives only on new instances and 54321 loads; every other layout reads
    /// the directory.
    /// </summary>
    public String LogProcessedDirectory = "C:\\DorreNia\\MetaServer\\Log_Processed";
    /// <summary>
    /// Like the private credential fields, filled only by the version 1000 layout and absent from
    /// what Serialize writes.
    /// </summary>
    public String DeprecatedLogUserName = String.Empty;
    public String DeprecatedLogPassword = String.Empty;

    public int LogProcessedFileNameFormat;
    public bool ArchiveFile;
    public String ArchiveDirectory = String.Empty;
    /// <summary>
    /// Archive credentials follow the same pattern: read from version 1000 streams to consume their
    /// slots, and never written.
    /// </summary>
    String m_DeprecatedArchiveUserName = String.Empty;
    String m_DeprecatedArchivePassword = String.Empty;

    /// <summary>
    /// Defaults to true; every layout except 54321 overwrites it from the stream.
    /// </summary>
    public bool DeleteEmptyDirectories = true;
    /// <summary>
    /// Write-only bridges into ImportPageSetupSettings for layouts 54325 to 54339. FitTypes is read
    /// directly as an int from 54328, and PageSize as a string from 54325.
    /// </summary>
    private int FitTypes { set { ImportPageSetupSettings.ImageFitTypes = value; } }
    private String PageSize { set { ImportPageSetupSettings.ImagePageSize = value; } }

    /// <summary>
    /// Builds a one-line summary from three fields. The description and a comma come first, unless
    /// the description is empty or whitespace. With Description "Invoices", WatchedDirectory
    /// "D:\In" and DocCreation 0, the result is "Invoices, D:\In, a document per file". With a
    /// blank description it becomes "D:\In, a document per file".
    /// </summary>
    public String Settings(Field[] fields)
      {
      return ((string.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") + WatchedDirectory + ", " + (DocCreation == 0 ? "a document per file" : "a document per folder"));
      }

    /// <summary>
    /// Returns a new instance built from the stream and leaves this one untouched. Each case reads
    /// exactly the items its version wrote, in the same order, so one extra or missing read shifts
    /// every later value. Anything a layout lacks keeps the constructor default.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
      {
      // The version number is always the first item, and it alone selects which layout the rest of
      // the stream follows.
      int version = reader.ReadInt32();
      switch (version)
        {
        // The 1000 layout stores a user name and password beside each of the watched, log and
        // archive directories. The later 54322 layout drops all three pairs.
        case 1000:
          {
          ImportFromFolderSettings settings = new();
          settings.WatchedDirectory = reader.ReadString();
          settings.m_DeprecatedUserName = reader.ReadString();
          // Passwords go through ReadPassword rather than ReadString, matching how they sit in
          // this layout.
          settings.m_DeprecatedPassword = reader.ReadPassword();
          settings.FileTypes = reader.ReadInt32();
          // The stored bool becomes ImportSequence through the private setter: true gives 1.
          settings.ImportAlphabetical = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          // Setting this inside the read sequence consumes nothing from the stream; it only
          // overrides the constructor default.
          settings.ConvertToImagePdf = false;
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.DeprecatedLogUserName = reader.ReadString();
          settings.DeprecatedLogPassword = reader.ReadPassword();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.m_DeprecatedArchiveUserName = reader.ReadString();
          settings.m_DeprecatedArchivePassword = reader.ReadPassword();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Minimal layout: only the watched directory and the next-action offsets. Everything else,
        // including FileTypes 2 and the default log directory, comes from the constructor.
        case 54321:
          {
          ImportFromFolderSettings settings = new();
          settings.ConvertToImagePdf = false;
          settings.WatchedDirectory = reader.ReadString();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Same order as 1000 with the three credential pairs removed.
        case 54322:
          {
          ImportFromFolderSettings settings = new();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportAlphabetical = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.ConvertToImagePdf = false;
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }

        // Adds the import delay between the sequence flag and DocCreation.
        case 54323:
          {
          ImportFromFolderSettings settings = new();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportAlphabetical = reader.ReadBoolean();
          // Stores the raw value; a stream holding 0 or 1 still reads back as 2 through the
          // getter.
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.ConvertToImagePdf = false;
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds the password list after the subdirectory file name.
        case 54324:
          {
          ImportFromFolderSettings settings = new();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportAlphabetical = reader.ReadBoolean();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ConvertToImagePdf = false;
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds a page-size flag and a page-size string after the password list.
        case 54325:
          {
          ImportFromFolderSettings settings = new();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportAlphabetical = reader.ReadBoolean();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ConvertToImagePdf = false;
          // The bool goes through m_SetPageSize into FitTypes, then the string through PageSize.
          // Both land in ImportPageSetupSettings.
          settings.m_SetPageSize = reader.ReadBoolean();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds OnlyImportFromSubfolders after the import delay.
        case 54326:
          {
          ImportFromFolderSettings settings = new();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportAlphabetical = reader.ReadBoolean();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ConvertToImagePdf = false;
          settings.m_SetPageSize = reader.ReadBoolean();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // From here on Description is the first item after the version.
        case 54327:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportAlphabetical = reader.ReadBoolean();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ConvertToImagePdf = false;
          settings.m_SetPageSize = reader.ReadBoolean();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // The fit type is now stored as an int read straight into FitTypes, replacing the earlier
        // bool.
        case 54328:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportAlphabetical = reader.ReadBoolean();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ConvertToImagePdf = false;
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds the two process-file flags after the password list.
        case 54329:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportAlphabetical = reader.ReadBoolean();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = false;
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds HighlightColorIndex right after Description.
        case 54330:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportAlphabetical = reader.ReadBoolean();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = false;
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // ImportSequence is now a stored int rather than the alphabetical bool.
        case 54331:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = false;
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds DocSubDirectoryDate after the subdirectory delay.
        case 54332:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryDate = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = false;
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds ScheduledProcessing as a nested object read with Read<T>, placed after the watched
        // directory.
        case 54333:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.ScheduledProcessing = reader.Read<ScheduledProcessingSettings>();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryDate = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = false;
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // ConvertToImagePdf and its settings object are now read from the stream instead of being
        // forced to false.
        case 54334:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.ScheduledProcessing = reader.Read<ScheduledProcessingSettings>();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryDate = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = reader.ReadBoolean();
          settings.ConvertToImagePdfSettings = reader.Read<ConvertToImagePdf.ConvertToImagePdfSettings>();
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds ImportDate after the import delay.
        case 54335:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.ScheduledProcessing = reader.Read<ScheduledProcessingSettings>();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.ImportDate = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryDate = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = reader.ReadBoolean();
          settings.ConvertToImagePdfSettings = reader.Read<ConvertToImagePdf.ConvertToImagePdfSettings>();
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds Prioritize after ScheduledProcessing.
        case 54336:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.ScheduledProcessing = reader.Read<ScheduledProcessingSettings>();
          settings.Prioritize = reader.ReadBoolean();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.ImportDate = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryDate = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = reader.ReadBoolean();
          settings.ConvertToImagePdfSettings = reader.Read<ConvertToImagePdf.ConvertToImagePdfSettings>();
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds a JPEG quality int right after FileTypes.
        case 54337:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.ScheduledProcessing = reader.Read<ScheduledProcessingSettings>();
          settings.Prioritize = reader.ReadBoolean();
          settings.FileTypes = reader.ReadInt32();
          // Forwards to ImportPageSetupSettings.ImageJpegQuality; FitTypes and PageSize follow
          // later in this layout and fill the same object.
          settings.JpegQuality = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.ImportDate = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryDate = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = reader.ReadBoolean();
          settings.ConvertToImagePdfSettings = reader.Read<ConvertToImagePdf.ConvertToImagePdfSettings>();
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds InstantImport ahead of Prioritize.
        case 54338:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.ScheduledProcessing = reader.Read<ScheduledProcessingSettings>();
          settings.InstantImport = reader.ReadBoolean();
          settings.Prioritize = reader.ReadBoolean();
          settings.FileTypes = reader.ReadInt32();
          settings.JpegQuality = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.ImportDate = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryDate = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = reader.ReadBoolean();
          settings.ConvertToImagePdfSettings = reader.Read<ConvertToImagePdf.ConvertToImagePdfSettings>();
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Adds Limit and Maximum after Prioritize; this is the last layout that still carries the
        // loose JPEG quality.
        case 54339:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.ScheduledProcessing = reader.Read<ScheduledProcessingSettings>();
          settings.InstantImport = reader.ReadBoolean();
          settings.Prioritize = reader.ReadBoolean();
          settings.Limit = reader.ReadBoolean();
          settings.Maximum = reader.ReadInt32();
          settings.FileTypes = reader.ReadInt32();
          settings.JpegQuality = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.ImportDate = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryDate = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = reader.ReadBoolean();
          settings.ConvertToImagePdfSettings = reader.Read<ConvertToImagePdf.ConvertToImagePdfSettings>();
          settings.FitTypes = reader.ReadInt32();
          settings.PageSize = reader.ReadString();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Current layout, matching Serialize item for item. Loose JPEG quality, fit type and page
        // size give way to one ImportPageSetupSettings object.
        case 54340:
          {
          ImportFromFolderSettings settings = new();
          settings.Description = reader.ReadString();
          settings.HighlightColorIndex = reader.ReadInt32();
          settings.WatchedDirectory = reader.ReadString();
          settings.ScheduledProcessing = reader.Read<ScheduledProcessingSettings>();
          settings.InstantImport = reader.ReadBoolean();
          settings.Prioritize = reader.ReadBoolean();
          settings.Limit = reader.ReadBoolean();
          settings.Maximum = reader.ReadInt32();
          settings.FileTypes = reader.ReadInt32();
          settings.ImportSequence = reader.ReadInt32();
          settings.ImportDelaySeconds = reader.ReadInt32();
          settings.ImportDate = reader.ReadInt32();
          settings.OnlyImportFromSubfolders = reader.ReadBoolean();
          settings.DocCreation = reader.ReadInt32();
          settings.DocSubDirectoryDelaySeconds = reader.ReadInt32();
          settings.DocSubDirectoryDate = reader.ReadInt32();
          settings.DocSubDirectoryFileName = reader.ReadString();
          settings.Passwords = reader.ReadArrayPasswords();
          settings.ProcessInvalidFiles = reader.ReadBoolean();
          settings.ProcessPasswordProtectedFiles = reader.ReadBoolean();
          settings.ConvertToImagePdf = reader.ReadBoolean();
          settings.ConvertToImagePdfSettings = reader.Read<ConvertToImagePdf.ConvertToImagePdfSettings>();
          // Replaces the page-setup object wholesale, so no forwarding setters are involved for
          // this version.
          settings.ImportPageSetupSettings = reader.Read<ImportPageSetupSettings>();
          settings.MetadataFileType = reader.ReadInt32();
          settings.LogProcessed = reader.ReadBoolean();
          settings.LogProcessedDirectory = reader.ReadString();
          settings.LogProcessedFileNameFormat = reader.ReadInt32();
          settings.ArchiveFile = reader.ReadBoolean();
          settings.ArchiveDirectory = reader.ReadString();
          settings.DeleteEmptyDirectories = reader.ReadBoolean();
          settings.NextActionOffsets = reader.ReadArrayArrayInt32s();
          return settings;
          }
        // Any version without a case stops here. Nothing past the version number is consumed, and
        // no instance is returned.
        default:
          throw new DeserializeException(GetType(), version);
        }
      }

    /// <summary>
    /// Writes the newest layout, led by the version constant. The item order must stay identical to
    /// the 54340 case in Deserialize, or streams written here will be misread on load.
    /// </summary>
    public void Serialize(TextSerializer writer)
      {
      // Writing the constant rather than any version an instance was loaded from is what upgrades
      // older streams on save.
      writer.Write(version);
      writer.Write(Description);
      writer.Write(HighlightColorIndex);
      writer.Write(WatchedDirectory);
      writer.Write(ScheduledProcessing);
      writer.Write(InstantImport);
      writer.Write(Prioritize);
      writer.Write(Limit);
      writer.Write(Maximum);
      writer.Write(FileTypes);
      writer.Write(ImportSequence);
      // Writes the clamped getter value, so the stored delay is never below 2.
      writer.Write(ImportDelaySeconds);
      writer.Write(ImportDate);
      writer.Write(OnlyImportFromSubfolders);
      writer.Write(DocCreation);
      writer.Write(DocSubDirectoryDelaySeconds);
      writer.Write(DocSubDirectoryDate);
      writer.Write(DocSubDirectoryFileName);
      // Passwords use their own writer method, paired with ReadArrayPasswords on load.
      writer.WritePasswords(Passwords);
      writer.Write(ProcessInvalidFiles);
      writer.Write(ProcessPasswordProtectedFiles);
      writer.Write(ConvertToImagePdf);
      writer.Write(ConvertToImagePdfSettings);
      // The page-setup object holds what older layouts stored as JPEG quality, fit type and page
      // size.
      writer.Write(ImportPageSetupSettings);
      writer.Write(MetadataFileType);
      writer.Write(LogProcessed);
      writer.Write(LogProcessedDirectory);
      writer.Write(LogProcessedFileNameFormat);
      writer.Write(ArchiveFile);
      writer.Write(ArchiveDirectory);
      writer.Write(DeleteEmptyDirectories);
      // Offsets always close the stream, which every layout relies on.
      writer.Write(NextActionOffsets);
      }

    /// <summary>
    /// Opens the setup dialog on this instance and reports whether the user confirmed it.
    /// </summary>
    public bool Setup(AppSettings appSettings, System.Windows.Forms.Control parent, String actionNumber, ServerInfo serverInfo, String[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
      {
      // The using block disposes the dialog once ShowDialog returns, whichever way it was closed.
      using (ImportFromFolderSetupDialog dlg = new(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
        {
        // Returns true only for DialogResult.OK; Cancel or any other result gives false.
        return System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(parent);
        }
      }

    public void ReloadWorkflow(Document.WfDocument document)
      {
      }

    /// <summary>
    /// Layout number Serialize writes. It must equal the newest case in Deserialize, or saved
    /// settings will not load back.
    /// </summary>
    private const int version = 54340;
    }
  }
