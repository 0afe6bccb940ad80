/*
 * Holds the settings of an export-to-email workflow action: sender, recipient, subject and body
 * templates, HTML thumbnail look, a bit set of file sources, and attachment and index-file
 * options. Settings builds a one-line display summary from the enabled state, Description, the
 * FileSource flags and To. Serialize always writes format version 9. Deserialize reads a version
 * number and then the fields in the order that version stored them, and returns a new instance
 * instead of filling the one it is called on. Fields an older version did not store keep their
 * initializer defaults, so those defaults decide how old data loads.
 */
using RaltaVik.Exceptions;
using EvlaNia.Actions.ExportToFolder.Formatter.File.Custom;
using EvlaNia.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvlaNia.Actions.ExportToEmail
{
    public partial class ExportToEmailSettings : IDescActionSettings
    {
        #region Members

        /// <summary>
        /// Free text put in front of the summary from Settings; stored only from version 4 on, so
        /// older data loads it as the empty string the constructor sets.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Stored from version 6 on; older data leaves it at 0.
        /// </summary>
        public int HighlightColorIndex { get; set; }

        /// <summary>
        /// When false, Settings reports the action as not exporting, whatever FileSource holds.
        /// </summary>
        public bool Enabled = true;
        /// <summary>
        /// Replaced as a whole by the object the reader returns when data is loaded.
        /// </summary>
        public Document.SmtpServer SmtpServer = new Document.SmtpServer();
        public string From = string.Empty;
        public string FromName = string.Empty;
        /// <summary>
        /// Stored from version 7 on; false for older data.
        /// </summary>
        public bool ReadReceipt = false;
        /// <summary>
        /// Passed through Field.TagToLabel in Settings to give the recipient text of the summary.
        /// </summary>
        public string To = string.Empty;
        /// <summary>
        /// Read from every version so the stream stays aligned, but Serialize always writes true at
        /// its position, so the loaded value is not written back.
        /// </summary>
        public bool m_DeprecatedAllowNoTo = true;
        /// <summary>
        /// Stored from version 8 on; older data leaves it as Guid.Empty.
        /// </summary>
        public Guid CcFieldId = Guid.Empty;
        /// <summary>
        /// The array fields start as empty arrays rather than null, so an object built by the
        /// parameterless constructor has every array set.
        /// </summary>
        public string[] Cc = new string[0];
        public string[] Subject = new string[0];
        public string[] TextHeader = new string[0];
        public string[] TextContent = new string[0];
        public string[] TextFooter = new string[0];
        public string[] HtmlHeader = new string[0];
        public string[] HtmlContent = new string[0];
        /// <summary>
        /// Read from version 5 on; false for older data.
        /// </summary>
        public bool HtmlContentRaw = false;
        public string[] HtmlFooter = new string[0];
        public string[] HtmlFileNames = new string[0];
        /// <summary>
        /// Read from every version so the stream stays aligned; Serialize writes 0 at its position
        /// instead of this value.
        /// </summary>
        private int m_DeprecatedHtmlThumbnailPageIndex;
        /// <summary>
        /// Has no initializer, so it stays an empty Size until a constructor or deserialization
        /// sets it.
        /// </summary>
        public System.Drawing.Size HtmlThumbnailSize;
        /// <summary>
        /// Stored in every version; the default is a border width of 1 in opaque black.
        /// </summary>
        public int HtmlThumbnailBorder = 1;
        public System.Drawing.Color HtmlThumbnailBorderColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
        /// <summary>
        /// Bit set that Settings tests against a fixed table of 24 flags; each set bit found in
        /// that table adds one label to the summary.
        /// </summary>
        public int FileSource;
        /// <summary>
        /// Version 0 built this from a plain string array; later versions read it as a serialized
        /// object.
        /// </summary>
        public FileSourceLabelsSettings FileSourceLabels = new FileSourceLabelsSettings();
        /// <summary>
        /// Stored from version 3 on; older data keeps this initializer value of true.
        /// </summary>
        public bool FileAttach = true;
        public string[] FileFileName = new string[0];
        public bool FileAttachIndex = false;
        /// <summary>
        /// Defaults to the type id of a freshly created FormatterFCustomSettings; versions before 2
        /// do not store it.
        /// </summary>
        public Guid FileIndexFormat = (new FormatterFCustomSettings()).TypeId;
        public string[] FileIndexFileName = new string[0];
        /// <summary>
        /// Guid-keyed byte arrays, read and written as a whole; versions before 2 leave this as an
        /// empty dictionary.
        /// </summary>
        public IDictionary<Guid, byte[]> FormattersSettings = new Dictionary<Guid, byte[]>();
        /// <summary>
        /// This field and the ones down to FileFormattersSettings are stored only by version 9, so
        /// all older data loads them with these initializer values.
        /// </summary>
        public bool FileCreateIndex = false;
        /// <summary>
        /// Plain integer option; this class does not check its range.
        /// </summary>
        public int FileDiskExists = 1;
        public int FileFtpExists = 0;
        public Guid FileFileIndexFormat = (new FormatterFCustomSettings()).TypeId;
        public string FileIndexDiskDirectory = "C:\\META-OUT";
        public string FileIndexFtpDirectory = string.Empty;
        /// <summary>
        /// Default kept unless version 9 data supplies its own array.
        /// </summary>
        public string[] FileFileIndexFileName = new string[] { "", "WoNa", "\\", "SoFN", "\\setcomplete", "FTEx", "" };
        public IDictionary<Guid, byte[]> FileFormattersSettings = new Dictionary<Guid, byte[]>();
        #endregion

        /// <summary>
        /// Deserialize uses this constructor for every version, so any field a version does not
        /// read keeps its initializer value; Description is set to empty here explicitly.
        /// </summary>
        public ExportToEmailSettings()
        {
            Description = string.Empty;
        }

        /// <summary>
        /// The arrays and dictionary passed in are stored by reference, not copied; fields that are
        /// not parameters keep their initializer values.
        /// </summary>
        public ExportToEmailSettings(bool enabled, Document.SmtpServer smtpServer, string from, string fromName, string to,
            string[] subject, System.Drawing.Size htmlThumbnailSize, int fileSource, bool fileAttach, string[] fileFileName,
            bool fileAttachIndex, Guid fileIndexFormat, string[] fileIndexFileName, IDictionary<Guid, byte[]> formattersSettings,
            int[][] nextActionOffsets)
        {
            Description = string.Empty;
            Enabled = enabled;
            SmtpServer = smtpServer;
            From = from;
            FromName = fromName;
            To = to;
            Subject = subject;
            HtmlThumbnailSize = htmlThumbnailSize;
            FileSource = fileSource;
            FileAttach = fileAttach;
            FileFileName = fileFileName;
            FileAttachIndex = fileAttachIndex;
            FileIndexFormat = fileIndexFormat;
            FileIndexFileName = fileIndexFileName;
            FormattersSettings = formattersSettings;
            NextActionOffsets = nextActionOffsets;
        }

        #region IActionSettings Members

        /// <summary>
        /// Fixed identifier for this action type; a new Guid is parsed on each get, but its value
        /// is always the same.
        /// </summary>
        public Guid TypeId
        {
            get { return new Guid("{1C268C53-B3C0-43FC-AD3B-1A38E2BF2DAA}"); }
        }

        public string Label
        {
            get { return "Export to Email"; }
        }

        public string Category
        {
            get { return "Action"; }
        }

        /// <summary>
        /// Plain auto-property with no logic here, and it is not part of the serialized data.
        /// </summary>
        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Two outgoing branches: index 0 is labelled Error and index 1 has an empty label.
        /// </summary>
        public string[] NextActionLabels
        {
            get { return new string[] { "Error", "" }; }
        }

        /// <summary>
        /// Picks the second, empty-labelled branch of NextActionLabels.
        /// </summary>
        public int DefaultNextActionIndex
        {
            get { return 1; }
        }

        /// <summary>
        /// Jagged array, empty by default and read last in every stored version; its shape is not
        /// checked here.
        /// </summary>
        public int[][] NextActionOffsets { get; set; } = new int[0][];

        /// <summary>
        /// Builds the display summary. Example: Description "Send" and FileSource 0x3 set bits 0x2
        /// and 0x1; the loop meets 0x2 first and adds Labels[1], then 0x1 and adds Labels[0],
        /// giving "Send, " + Labels[1] + ", " + Labels[0] + " to " followed by the label for To.
        /// </summary>
        public string Settings(Field[] fields)
        {
            // When disabled, FileSource is not looked at, and Description is followed by a comma
            // even when it is empty, unlike the enabled path below.
            if (!Enabled)
                return Description + ", Don't export";
            // values and indexes are parallel arrays: the flag at values[i] selects
            // FileSourceLabels.Labels[indexes[i]]. The order of this table, not bit order, sets
            // the order of labels in the summary, and FileSource bits not in the table are
            // ignored.
            int[] values = new int[] { 0x00002, 0x00001, 0x00004, 0x00010, 0x00200, 0x00400, 0x00800, 0x00100000, 0x00200000, 
                0x00008, 0x00020, 0x00040, 0x00080, 0x00100, 0x10000, 0x01000, 0x04000, 0x08000, 0x00400000, 0x01000000,
                0x02000, 0x20000, 0x40000, 0x80000 };
            // When its flag is set, each index here must exist in FileSourceLabels.Labels; the
            // largest index used is 23.
            int[] indexes = new int[] { 1, 0, 2, 4, 9, 10, 11, 20, 21, 3, 5, 6, 7, 8, 16, 12, 14, 15, 22, 23, 13, 17, 18, 19 };
            List<string> texts = new List<string>();
            for (int i = 0; i < values.Length; i++)
            {
                if ((values[i] & FileSource) != 0)
                {
                    // Add skips a label text that is already present, so two flags with the same
                    // label text produce it once.
                    Add(texts, FileSourceLabels.Labels[indexes[i]]);
                }
            }
            // Empty when none of the listed flags is set, which selects the "Don't export" text
            // below.
            string file = string.Join(", ", texts);

            // A null, empty or whitespace Description drops the prefix entirely; To is turned into
            // display text by Field.TagToLabel with the supplied fields.
            return (string.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") + (string.IsNullOrWhiteSpace(file) ? "Don't export" : file + " to " +
                Field.TagToLabel(fields, To));
        }

        /// <summary>
        /// Keeps the order in which labels are first seen and drops duplicates; the linear Contains
        /// runs over at most 24 entries.
        /// </summary>
        private static void Add(List<string> texts, string text)
        {
            if (!texts.Contains(text))
            {
                texts.Add(text);
            }
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Reads the version number, then one field per reader call in the order that version wrote
        /// them. Object initializer assignments run in textual order, so moving any line inside a
        /// case changes which stream value ends up in which field.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            ExportToEmailSettings settings;
            // Read before any field, because it chooses the layout.
            int version = reader.ReadInt32();
            FileAttach = true;
            // Each case spells out the full layout of one version; each comment below names only
            // what that version adds or changes.
            switch (version)
            {
                // Base layout; FileSourceLabels was stored as a plain string array and is wrapped
                // in a new FileSourceLabelsSettings.
                case 0:
                    settings = new ExportToEmailSettings()
                    {
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = new FileSourceLabelsSettings(reader.ReadArrayStrings()),
                        FileFileName = reader.ReadArrayStrings(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Same as version 0, except that FileSourceLabels is read as a serialized object.
                case 1:
                    settings = new ExportToEmailSettings()
                    {
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        FileFileName = reader.ReadArrayStrings(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Adds FileAttachIndex, FileIndexFormat, FileIndexFileName and FormattersSettings
                // after FileFileName.
                case 2:
                    settings = new ExportToEmailSettings()
                    {
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        FileFileName = reader.ReadArrayStrings(),
                        FileAttachIndex = reader.ReadBoolean(),
                        FileIndexFormat = reader.ReadGuid(),
                        FileIndexFileName = reader.ReadArrayStrings(),
                        FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Adds FileAttach between FileSourceLabels and FileFileName; earlier versions keep
                // the default of true.
                case 3:
                    settings = new ExportToEmailSettings()
                    {
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        FileAttach = reader.ReadBoolean(),
                        FileFileName = reader.ReadArrayStrings(),
                        FileAttachIndex = reader.ReadBoolean(),
                        FileIndexFormat = reader.ReadGuid(),
                        FileIndexFileName = reader.ReadArrayStrings(),
                        FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Adds Description at the very start of the stream.
                case 4:
                    settings = new ExportToEmailSettings()
                    {
                        Description = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        FileAttach = reader.ReadBoolean(),
                        FileFileName = reader.ReadArrayStrings(),
                        FileAttachIndex = reader.ReadBoolean(),
                        FileIndexFormat = reader.ReadGuid(),
                        FileIndexFileName = reader.ReadArrayStrings(),
                        FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Adds HtmlContentRaw directly after HtmlContent.
                case 5:
                    settings = new ExportToEmailSettings()
                    {
                        Description = reader.ReadString(),
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlContentRaw = reader.ReadBoolean(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        FileAttach = reader.ReadBoolean(),
                        FileFileName = reader.ReadArrayStrings(),
                        FileAttachIndex = reader.ReadBoolean(),
                        FileIndexFormat = reader.ReadGuid(),
                        FileIndexFileName = reader.ReadArrayStrings(),
                        FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Adds HighlightColorIndex directly after Description.
                case 6:
                    settings = new ExportToEmailSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlContentRaw = reader.ReadBoolean(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        FileAttach = reader.ReadBoolean(),
                        FileFileName = reader.ReadArrayStrings(),
                        FileAttachIndex = reader.ReadBoolean(),
                        FileIndexFormat = reader.ReadGuid(),
                        FileIndexFileName = reader.ReadArrayStrings(),
                        FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Adds ReadReceipt between FromName and To.
                case 7:
                    settings = new ExportToEmailSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        ReadReceipt = reader.ReadBoolean(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlContentRaw = reader.ReadBoolean(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        FileAttach = reader.ReadBoolean(),
                        FileFileName = reader.ReadArrayStrings(),
                        FileAttachIndex = reader.ReadBoolean(),
                        FileIndexFormat = reader.ReadGuid(),
                        FileIndexFileName = reader.ReadArrayStrings(),
                        FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Adds CcFieldId between the deprecated AllowNoTo flag and Cc.
                case 8:
                    settings = new ExportToEmailSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        ReadReceipt = reader.ReadBoolean(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        CcFieldId = reader.ReadGuid(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlContentRaw = reader.ReadBoolean(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        FileAttach = reader.ReadBoolean(),
                        FileFileName = reader.ReadArrayStrings(),
                        FileAttachIndex = reader.ReadBoolean(),
                        FileIndexFormat = reader.ReadGuid(),
                        FileIndexFileName = reader.ReadArrayStrings(),
                        FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Current layout, matching Serialize field for field; adds the block from
                // FileCreateIndex to FileFormattersSettings before NextActionOffsets.
                case 9:
                    settings = new ExportToEmailSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Enabled = reader.ReadBoolean(),
                        SmtpServer = reader.Read<EvlaNia.Document.SmtpServer>(),
                        From = reader.ReadString(),
                        FromName = reader.ReadString(),
                        ReadReceipt = reader.ReadBoolean(),
                        To = reader.ReadString(),
                        m_DeprecatedAllowNoTo = reader.ReadBoolean(),
                        CcFieldId = reader.ReadGuid(),
                        Cc = reader.ReadArrayStrings(),
                        Subject = reader.ReadArrayStrings(),
                        TextHeader = reader.ReadArrayStrings(),
                        TextContent = reader.ReadArrayStrings(),
                        TextFooter = reader.ReadArrayStrings(),
                        HtmlHeader = reader.ReadArrayStrings(),
                        HtmlContent = reader.ReadArrayStrings(),
                        HtmlContentRaw = reader.ReadBoolean(),
                        HtmlFooter = reader.ReadArrayStrings(),
                        HtmlFileNames = reader.ReadArrayStrings(),
                        m_DeprecatedHtmlThumbnailPageIndex = reader.ReadInt32(),
                        HtmlThumbnailSize = reader.ReadSize(),
                        HtmlThumbnailBorder = reader.ReadInt32(),
                        HtmlThumbnailBorderColor = reader.ReadColor(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        FileAttach = reader.ReadBoolean(),
                        FileFileName = reader.ReadArrayStrings(),
                        FileAttachIndex = reader.ReadBoolean(),
                        FileIndexFormat = reader.ReadGuid(),
                        FileIndexFileName = reader.ReadArrayStrings(),
                        FormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                        FileCreateIndex = reader.ReadBoolean(),
                        FileDiskExists = reader.ReadInt32(),
                        FileFtpExists = reader.ReadInt32(),
                        FileFileIndexFormat = reader.ReadGuid(),
                        FileIndexDiskDirectory = reader.ReadString(),
                        FileIndexFtpDirectory = reader.ReadString(),
                        FileFileIndexFileName = reader.ReadArrayStrings(),
                        FileFormattersSettings = reader.ReadDictionaryGuidArrayBytes(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                    break;

                // Any version outside 0 to 9, including one from a newer format, stops loading
                // with a DeserializeException that carries this type and the version.
                default:
                    throw new DeserializeException(GetType(), version);
            }
            // The caller gets the new instance; the fields of the object Deserialize was called on
            // are not set from the stream.
            return settings;
        }

        /// <summary>
        /// Always writes the version 9 layout. Its order must match case 9 of Deserialize exactly;
        /// adding or moving a field needs a new version number and a matching case, or stored data
        /// will be read into the wrong fields.
        /// </summary>
        public void Serialize(MiroNor.TextSerializer writer)
        {
            // Version tag, which Deserialize reads first.
            writer.Write(9);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(Enabled);
            writer.Write(SmtpServer);
            writer.Write(From);
            writer.Write(FromName);
            writer.Write(ReadReceipt);
            writer.Write(To);
            writer.Write(true /*AllowNoTo*/);
            writer.Write(CcFieldId);
            writer.Write(Cc);
            writer.Write(Subject);
            writer.Write(TextHeader);
            writer.Write(TextContent);
            writer.Write(TextFooter);
            writer.Write(HtmlHeader);
            writer.Write(HtmlContent);
            writer.Write(HtmlContentRaw);
            writer.Write(HtmlFooter);
            writer.Write(HtmlFileNames);
            // Integer written where the deprecated thumbnail page index sits;
            // m_DeprecatedHtmlThumbnailPageIndex itself is not written.
            writer.Write(0);
            writer.Write(HtmlThumbnailSize);
            writer.Write(HtmlThumbnailBorder);
            writer.Write(HtmlThumbnailBorderColor);
            writer.Write(FileSource);
            // Written as an object, matching the reader.Read<FileSourceLabelsSettings>() call used
            // from version 1 on.
            writer.Write(FileSourceLabels);
            writer.Write(FileAttach);
            writer.Write(FileFileName);
            writer.Write(FileAttachIndex);
            writer.Write(FileIndexFormat);
            writer.Write(FileIndexFileName);
            writer.Write(FormattersSettings);
            // Start of the file-index block that only version 9 reads.
            writer.Write(FileCreateIndex);
            writer.Write(FileDiskExists);
            writer.Write(FileFtpExists);
            writer.Write(FileFileIndexFormat);
            writer.Write(FileIndexDiskDirectory);
            writer.Write(FileIndexFtpDirectory);
            writer.Write(FileFileIndexFileName);
            writer.Write(FileFormattersSettings);
            // Written last, matching the final read in every version.
            writer.Write(NextActionOffsets);
        }

        #endregion
    }
}
