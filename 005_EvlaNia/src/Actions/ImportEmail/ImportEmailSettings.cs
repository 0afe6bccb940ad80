/*
 * Holds the setup of an email import step in a workflow: where mail comes from (an IMAP mailbox or
 * a watched folder), which attachment types count, how message bodies are merged and converted,
 * and which follow-on action each outcome leads to. It persists itself through a versioned text
 * stream. Serialize always writes layout 19, while Deserialize reads a leading layout number and
 * accepts every layout from 0 to 19; any field an older layout lacks keeps the default declared
 * here. Write-only private properties route the page size, fit and JPEG values of older layouts
 * into the nested ImportPageSetupSettings. Setup edits the object in a modal dialog, and
 * ReloadWorkflow copies the page setup, import mode and body-merge choice onto a workflow
 * document.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using System;
using System.Windows.Forms;

namespace EvlaNia.Actions.ImportEmail
{
    /// <summary>
    /// Deserialize builds its result with the parameterless constructor, so every field initializer
    /// below is also the value a setting keeps when the stored layout being read does not contain
    /// it.
    /// </summary>
    public class ImportEmailSettings : IImportActionSettings, IDescActionSettings, ISerializable
    {
        /// <summary>
        /// Stored only from layout 7 on, so records in older layouts always load as enabled.
        /// </summary>
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// Stored from layout 6 on. Settings puts it first in the summary, followed by a comma,
        /// unless it is null, empty or only whitespace.
        /// </summary>
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// Stored from layout 13 on; older records load with index 0.
        /// </summary>
        public int HighlightColorIndex { get; set; } = 0;

        /// <summary>
        /// Holds one of the AttachmentMode constants. It is stored from layout 9 on, so older
        /// records load as Imap. Settings treats only the value 1 (Disk) as a folder source; every
        /// other value is summarised as a mailbox.
        /// </summary>
        public int Source = AttachmentMode.Imap;
        /// <summary>
        /// Stored from layout 9 on. Settings shows it when Source is Disk; for other sources it is
        /// kept but not shown.
        /// </summary>
        public string WatchedDirectory = @"C:\META-IN\DEMO-EMAILS";
        /// <summary>
        /// Stored from layout 10 on; older records get 2.
        /// </summary>
        public int ImportDelaySeconds = 2;
        /// <summary>
        /// Computed rather than stored, so it follows Import at once: it is true only when Import
        /// is EmailBodyAndAttachments, and false for Attachments and EmailBody.
        /// </summary>
        public bool ForceProcessFiles
        {
            get
            {
                return ImportMode.EmailBodyAndAttachments == this.Import;
            }
        }
        /// <summary>
        /// ProcessInvalidFiles is stored from layout 11, ProcessPasswordProtectedFiles from layout
        /// 12 and RepairPdf from layout 18. Older records get true, true and false.
        /// </summary>
        public bool ProcessInvalidFiles { get; set; } = true;
        public bool ProcessPasswordProtectedFiles { get; set; } = true;
        public bool RepairPdf { get; set; } = false;
        /// <summary>
        /// New objects default to true, but every layout from 0 to 14 assigns false explicitly
        /// while loading. Records in those layouts therefore do not gain image-PDF conversion just
        /// by being read; only layouts 15 and later carry the stored value.
        /// </summary>
        public bool ConvertToImagePdf { get; set; } = true;
        /// <summary>
        /// Read as a nested object from layout 15 on and written by Serialize right after
        /// ConvertToImagePdf.
        /// </summary>
        public ConvertToImagePdfSettings ConvertToImagePdfSettings { get; set; } = new ConvertToImagePdfSettings();
        /// <summary>
        /// ArchiveFile, ArchiveDirectory and DeleteEmptyDirectories are all stored from layout 11
        /// on, in that order.
        /// </summary>
        public bool ArchiveFile = false;
        public string ArchiveDirectory = string.Empty;
        public bool DeleteEmptyDirectories = true;
        /// <summary>
        /// Read in every layout. Settings takes InboxName and UserName from it for every source
        /// except Disk.
        /// </summary>
        public ImapServer ImapServer = new ImapServer();
        /// <summary>
        /// Stored as its int value from layout 14 on, so older records load as Attachments.
        /// ReloadWorkflow uses it to choose between the two merge settings that follow.
        /// </summary>
        public ImportMode Import { get; set; } = ImportMode.Attachments;
        /// <summary>
        /// ReloadWorkflow applies MergeBodyPerAttach only when Import is Attachments, and MergeBody
        /// for both other import modes. It skips both when the document itself is a body document.
        /// </summary>
        public MergeBodyMode MergeBodyPerAttach { get; set; } = MergeBodyMode.No;
        public MergeBodyMode MergeBody { get; set; } = MergeBodyMode.BeforeAttachments;
        /// <summary>
        /// Read from layout 14 on. ReloadWorkflow hands the document this same instance inside a
        /// one-element array, so changes made through either reference are seen by both.
        /// </summary>
        public ConvertHtmlToPdfSettings ConvertBodySettings = new ConvertHtmlToPdfSettings();
        /// <summary>
        /// A bit mask of AttachFile values, stored from layout 2 on. The default of 2 selects PDF
        /// only; a value of 2 | 16 = 18 would select PDF and Word.
        /// </summary>
        public int FileTypes = AttachFile.Pdf;

        /// <summary>
        /// Write-only, so that layouts 17 and 18 can read their JPEG quality straight into
        /// ImportPageSetupSettings inside the object initializer. This works because the
        /// ImportPageSetupSettings property initializer has already run during construction, before
        /// any object-initializer assignment.
        /// </summary>
        private int JpegQuality
        {
            set
            {
                this.ImportPageSetupSettings.ImageJpegQuality = value;
            }
        }
        /// <summary>
        /// Used only by layouts 5 to 7, which stored a flag where later layouts store a number.
        /// True becomes 13 and false becomes 0, and the result passes through FitTypes into
        /// ImportPageSetupSettings.
        /// </summary>
        private bool m_SetPageSize
        {
            set
            {
                FitTypes = value ? 13 : 0;
            }
        }

        /// <summary>
        /// Layouts 8 to 18 read an int here; layouts 5 to 7 reach it through m_SetPageSize.
        /// </summary>
        private int FitTypes
        {
            set
            {
                this.ImportPageSetupSettings.ImageFitTypes = value;
            }
        }

        /// <summary>
        /// Layouts 5 to 18 read the page size here. Layout 19 carries it inside
        /// ImportPageSetupSettings instead.
        /// </summary>
        private string PageSize
        {
            set
            {
                this.ImportPageSetupSettings.ImagePageSize = value;
            }
        }
        /// <summary>
        /// Layout 19 reads this whole object and replaces the default instance. Older layouts
        /// instead fill the default instance through the private setters above. No layout does
        /// both, which matters: values set through the setters would be lost if the instance were
        /// replaced after them.
        /// </summary>
        public ImportPageSetupSettings ImportPageSetupSettings { get; set; } = new ImportPageSetupSettings();
        /// <summary>
        /// Empty by default; stored from layout 4 on. It is read with ReadArrayPasswords and
        /// written with WritePasswords, a pair separate from the plain array calls.
        /// </summary>
        public string[] Passwords { get; set; } = new string[0];
        /// <summary>
        /// Four entries by default, with index 2 holding "Rejected" like index 1. Layout 0 keeps
        /// this default. Layouts 1 to 15 pass the stored array through Destinations, and layouts 16
        /// and later take it exactly as stored.
        /// </summary>
        public ImapDestination[] ImapDestinations = new ImapDestination[]
        {
            new ImapDestination{ Folder = "Processed" },
            new ImapDestination{ Folder = "Rejected" },
            new ImapDestination{ Folder = "Rejected" },
            new ImapDestination{ Folder = "Deleted Items" },
        };
        /// <summary>
        /// ErrorNumber and ErrorMessage are stored from layout 3 on; older records get 0 and
        /// "Missing valid attachment".
        /// </summary>
        public int ErrorNumber = 0;
        public string ErrorMessage = "Missing valid attachment";

        /// <summary>
        /// Builds a one-line summary. An optional description is followed by either the mailbox or
        /// the folder. For example, Description "Invoices", Source 0, InboxName "INBOX" and
        /// UserName "ap" give "Invoices, INBOX, ap". A blank description with Source 1 gives just
        /// the watched directory.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return (String.IsNullOrWhiteSpace(this.Description) ? "" : this.Description + ", ") + (1 != Source ? this.ImapServer.InboxName + ", " + this.ImapServer.UserName : this.WatchedDirectory);
        }
        /// <summary>
        /// Reads the layout number first and then the fields that layout holds, returning a new
        /// object rather than filling this one. Apart from that, this instance serves only to call
        /// Destinations, which touches no instance state.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Layout 0 holds only the server and the next-action offsets. Every other field
                // keeps its default, except that ConvertToImagePdf is forced off.
                case 0:
                    {
                        // Object-initializer assignments run top to bottom, so the order of the
                        // reads here is the order of the fields in the stream. Moving a line that
                        // reads shifts every later field; assignments of constants can sit
                        // anywhere.
                        return new ImportEmailSettings()
                        {
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 1 adds the destination folders between the server and the offsets.
                case 1:
                    {
                        return new ImportEmailSettings()
                        {
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 2 adds the FileTypes mask ahead of the destinations.
                case 2:
                    {
                        return new ImportEmailSettings()
                        {
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 3 adds ErrorNumber and ErrorMessage after the destinations.
                case 3:
                    {
                        return new ImportEmailSettings()
                        {
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 4 adds the passwords right after FileTypes.
                case 4:
                    {
                        return new ImportEmailSettings()
                        {
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 5 adds the page-size flag and the page size after the passwords. The flag
                // passes through m_SetPageSize, so true becomes fit value 13.
                case 5:
                    {
                        return new ImportEmailSettings()
                        {
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            m_SetPageSize = reader.ReadBoolean(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 6 adds Description as the very first field.
                case 6:
                    {
                        return new ImportEmailSettings()
                        {
                            Description = reader.ReadString(),
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            m_SetPageSize = reader.ReadBoolean(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 7 adds Enabled ahead of Description.
                case 7:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            m_SetPageSize = reader.ReadBoolean(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 8 replaces the page-size flag with an int fit value, read through
                // FitTypes.
                case 8:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 9 adds Source and WatchedDirectory right after Description.
                case 9:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 10 adds ImportDelaySeconds after WatchedDirectory.
                case 10:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 11 adds ProcessInvalidFiles and the three archive settings before the
                // server.
                case 11:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            ProcessInvalidFiles = reader.ReadBoolean(),
                            ArchiveFile = reader.ReadBoolean(),
                            ArchiveDirectory = reader.ReadString(),
                            DeleteEmptyDirectories = reader.ReadBoolean(),
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 12 adds ProcessPasswordProtectedFiles after ProcessInvalidFiles.
                case 12:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            ProcessInvalidFiles = reader.ReadBoolean(),
                            ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                            ArchiveFile = reader.ReadBoolean(),
                            ArchiveDirectory = reader.ReadString(),
                            DeleteEmptyDirectories = reader.ReadBoolean(),
                            ImapServer = reader.Read<ImapServer>(),
                            ConvertToImagePdf = false,
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 13 adds HighlightColorIndex after Description. ConvertToImagePdf sits
                // between FileTypes and Passwords here, but it reads nothing, so the stream order
                // is unchanged.
                case 13:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            HighlightColorIndex = reader.ReadInt32(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            ProcessInvalidFiles = reader.ReadBoolean(),
                            ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                            ArchiveFile = reader.ReadBoolean(),
                            ArchiveDirectory = reader.ReadString(),
                            DeleteEmptyDirectories = reader.ReadBoolean(),
                            ImapServer = reader.Read<ImapServer>(),
                            FileTypes = reader.ReadInt32(),
                            ConvertToImagePdf = false,
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 14 adds the import mode, both merge modes and the body-conversion
                // settings between the server and FileTypes.
                case 14:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            HighlightColorIndex = reader.ReadInt32(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            ProcessInvalidFiles = reader.ReadBoolean(),
                            ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                            ConvertToImagePdf = false,
                            ArchiveFile = reader.ReadBoolean(),
                            ArchiveDirectory = reader.ReadString(),
                            DeleteEmptyDirectories = reader.ReadBoolean(),
                            ImapServer = reader.Read<ImapServer>(),
                            Import = (ImportMode)reader.ReadInt32(),
                            MergeBodyPerAttach = (MergeBodyMode)reader.ReadInt32(),
                            MergeBody = (MergeBodyMode)reader.ReadInt32(),
                            ConvertBodySettings = reader.Read<ConvertHtmlToPdfSettings>(),
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 15 is the first to store ConvertToImagePdf and its settings. It is also
                // the last layout whose destinations go through Destinations.
                case 15:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            HighlightColorIndex = reader.ReadInt32(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            ProcessInvalidFiles = reader.ReadBoolean(),
                            ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                            ConvertToImagePdf = reader.ReadBoolean(),
                            ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                            ArchiveFile = reader.ReadBoolean(),
                            ArchiveDirectory = reader.ReadString(),
                            DeleteEmptyDirectories = reader.ReadBoolean(),
                            ImapServer = reader.Read<ImapServer>(),
                            Import = (ImportMode)reader.ReadInt32(),
                            MergeBodyPerAttach = (MergeBodyMode)reader.ReadInt32(),
                            MergeBody = (MergeBodyMode)reader.ReadInt32(),
                            ConvertBodySettings = reader.Read<ConvertHtmlToPdfSettings>(),
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = this.Destinations(reader.ReadArray<ImapDestination>()),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 16 takes the destination array exactly as stored, so a "Spam" third entry
                // is kept.
                case 16:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            HighlightColorIndex = reader.ReadInt32(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            ProcessInvalidFiles = reader.ReadBoolean(),
                            ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                            ConvertToImagePdf = reader.ReadBoolean(),
                            ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                            ArchiveFile = reader.ReadBoolean(),
                            ArchiveDirectory = reader.ReadString(),
                            DeleteEmptyDirectories = reader.ReadBoolean(),
                            ImapServer = reader.Read<ImapServer>(),
                            Import = (ImportMode)reader.ReadInt32(),
                            MergeBodyPerAttach = (MergeBodyMode)reader.ReadInt32(),
                            MergeBody = (MergeBodyMode)reader.ReadInt32(),
                            ConvertBodySettings = reader.Read<ConvertHtmlToPdfSettings>(),
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = reader.ReadArray<ImapDestination>(),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 17 adds the JPEG quality right after FileTypes, routed into
                // ImportPageSetupSettings.
                case 17:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            HighlightColorIndex = reader.ReadInt32(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            ProcessInvalidFiles = reader.ReadBoolean(),
                            ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                            ConvertToImagePdf = reader.ReadBoolean(),
                            ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                            ArchiveFile = reader.ReadBoolean(),
                            ArchiveDirectory = reader.ReadString(),
                            DeleteEmptyDirectories = reader.ReadBoolean(),
                            ImapServer = reader.Read<ImapServer>(),
                            Import = (ImportMode)reader.ReadInt32(),
                            MergeBodyPerAttach = (MergeBodyMode)reader.ReadInt32(),
                            MergeBody = (MergeBodyMode)reader.ReadInt32(),
                            ConvertBodySettings = reader.Read<ConvertHtmlToPdfSettings>(),
                            FileTypes = reader.ReadInt32(),
                            JpegQuality = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = reader.ReadArray<ImapDestination>(),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 18 adds RepairPdf after ImportDelaySeconds.
                case 18:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            HighlightColorIndex = reader.ReadInt32(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            RepairPdf = reader.ReadBoolean(),
                            ProcessInvalidFiles = reader.ReadBoolean(),
                            ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                            ConvertToImagePdf = reader.ReadBoolean(),
                            ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                            ArchiveFile = reader.ReadBoolean(),
                            ArchiveDirectory = reader.ReadString(),
                            DeleteEmptyDirectories = reader.ReadBoolean(),
                            ImapServer = reader.Read<ImapServer>(),
                            Import = (ImportMode)reader.ReadInt32(),
                            MergeBodyPerAttach = (MergeBodyMode)reader.ReadInt32(),
                            MergeBody = (MergeBodyMode)reader.ReadInt32(),
                            ConvertBodySettings = reader.Read<ConvertHtmlToPdfSettings>(),
                            FileTypes = reader.ReadInt32(),
                            JpegQuality = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            FitTypes = reader.ReadInt32(),
                            PageSize = reader.ReadString(),
                            ImapDestinations = reader.ReadArray<ImapDestination>(),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                // Layout 19 is the current one and mirrors Serialize field for field. One
                // ImportPageSetupSettings object replaces the separate fit, page-size and JPEG
                // values.
                case 19:
                    {
                        return new ImportEmailSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            HighlightColorIndex = reader.ReadInt32(),
                            Source = reader.ReadInt32(),
                            WatchedDirectory = reader.ReadString(),
                            ImportDelaySeconds = reader.ReadInt32(),
                            RepairPdf = reader.ReadBoolean(),
                            ProcessInvalidFiles = reader.ReadBoolean(),
                            ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                            ConvertToImagePdf = reader.ReadBoolean(),
                            ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                            ArchiveFile = reader.ReadBoolean(),
                            ArchiveDirectory = reader.ReadString(),
                            DeleteEmptyDirectories = reader.ReadBoolean(),
                            ImapServer = reader.Read<ImapServer>(),
                            Import = (ImportMode)reader.ReadInt32(),
                            MergeBodyPerAttach = (MergeBodyMode)reader.ReadInt32(),
                            MergeBody = (MergeBodyMode)reader.ReadInt32(),
                            ConvertBodySettings = reader.Read<ConvertHtmlToPdfSettings>(),
                            FileTypes = reader.ReadInt32(),
                            Passwords = reader.ReadArrayPasswords(),
                            ImportPageSetupSettings = reader.Read<ImportPageSetupSettings>(),
                            ImapDestinations = reader.ReadArray<ImapDestination>(),
                            ErrorNumber = reader.ReadInt32(),
                            ErrorMessage = reader.ReadString(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
            }

            // Any layout number outside 0 to 19 ends here, after the number itself has already
            // been read from the stream.
            throw new DeserializeException(base.GetType(), version);
        }
        /// <summary>
        /// Used only for layouts 1 to 15. It changes a third entry named "Spam" to "Rejected" in
        /// place, inside the array just read, and returns that same array.
        /// </summary>
        private ImapDestination[] Destinations(ImapDestination[] destinations)
        {
            // Expects at least three entries; a shorter array makes this index throw
            // IndexOutOfRangeException.
            if ("Spam" == destinations[2].Folder)
            {
                destinations[2].Folder = "Rejected";
            }

            return destinations;
        }
        /// <summary>
        /// Writes layout 19 in exactly the order case 19 of Deserialize reads it. Adding or
        /// reordering a field needs a new layout number, a matching new case, and the old cases
        /// kept so existing records still load.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write((int)19);
            writer.Write(this.Enabled);
            writer.Write(this.Description);
            writer.Write(this.HighlightColorIndex);
            writer.Write(this.Source);
            writer.Write(this.WatchedDirectory);
            writer.Write(this.ImportDelaySeconds);
            writer.Write(this.RepairPdf);
            writer.Write(this.ProcessInvalidFiles);
            writer.Write(this.ProcessPasswordProtectedFiles);
            writer.Write(this.ConvertToImagePdf);
            // The casts to ISerializable pick the Write overload that takes ISerializable, so each
            // nested settings object is written through that overload. The same applies to the
            // destination array on the later line.
            writer.Write((ISerializable)this.ConvertToImagePdfSettings);
            writer.Write(this.ArchiveFile);
            writer.Write(this.ArchiveDirectory);
            writer.Write(this.DeleteEmptyDirectories);
            writer.Write((ISerializable)this.ImapServer);
            // The enums are written as their int values, so reordering ImportMode or MergeBodyMode
            // members would change the meaning of stored records.
            writer.Write((int)this.Import);
            writer.Write((int)this.MergeBodyPerAttach);
            writer.Write((int)this.MergeBody);
            writer.Write((ISerializable)this.ConvertBodySettings);
            writer.Write(this.FileTypes);
            writer.WritePasswords(this.Passwords);
            writer.Write((ISerializable)this.ImportPageSetupSettings);
            writer.Write((ISerializable[])this.ImapDestinations);
            writer.Write(this.ErrorNumber);
            writer.Write(this.ErrorMessage);
            // Written last, matching the final read in every layout.
            writer.Write(this.NextActionOffsets);
        }
        /// <summary>
        /// Parses the same constant on every call, so every instance reports an equal value.
        /// </summary>
        public Guid TypeId
        {
            get
            {
                return new Guid("{67B483A2-4EA9-45F2-BB70-3B0034DB025F}");
            }
        }
        public string Label
        {
            get
            {
                return "Import Email";
            }
        }
        public string Category
        {
            get
            {
                return "Action";
            }
        }
        public int EditingActionIndex { get; set; }
        /// <summary>
        /// Returns a new four-element array on each call, so callers cannot change the labels other
        /// callers see.
        /// </summary>
        public string[] NextActionLabels
        {
            get
            {
                return new string[]
                {
                    "Error",
                    "with valid attachments",
                    "without valid attachments",
                    "without attachments"
                };
            }
        }
        /// <summary>
        /// Index 1 selects "with valid attachments".
        /// </summary>
        public int DefaultNextActionIndex
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Has no initializer, so it stays null until Deserialize or a caller assigns it. Every
        /// layout reads it as the last field.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }
        /// <summary>
        /// Opens the setup dialog modally over parent, handing it this object together with the app
        /// settings, action number, server info and all fields.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (ImportEmailSetupDialog importEmailSetupDialog = new ImportEmailSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
            {
                // Returns true only when the dialog closes with OK; the using block disposes the
                // dialog on every path out.
                return DialogResult.OK == importEmailSetupDialog.ShowDialog(parent);
            }
        }
        /// <summary>
        /// Stored by value: Attachments is 0, EmailBody 1 and EmailBodyAndAttachments 2.
        /// </summary>
        public enum ImportMode : int { Attachments, EmailBody, EmailBodyAndAttachments };
        /// <summary>
        /// Stored by value: No is 0, BeforeAttachments 1 and AfterAttachments 2.
        /// </summary>
        public enum MergeBodyMode { No, BeforeAttachments, AfterAttachments };

        /// <summary>
        /// Where the mails come from (Source): a mailbox signed in with user name and password, a
        /// folder of saved mails, Gmail or Office 365; the server's setup shows one panel a source.
        /// </summary>
        public static class AttachmentMode
        {
            public const int Imap = 0;
            public const int Disk = 1;
            public const int ImapGmail = 2;
            public const int ImapOffice = 3;
        }

        /// <summary>
        /// How the mailbox is signed in to (ImapServer.Authentication), as the server's import
        /// connects: 1 with a Gmail token, 2 with an Office 365 token, else user name and password.
        /// </summary>
        public static class Authentication
        {
            public const int Login = 0;
            public const int OAuth2 = 1;
            public const int Office = 2;
        }

        /// <summary>
        /// The attachment types imported (FileTypes), as bits of the server's attachment test: 1 TIF,
        /// 2 PDF, 4 JPG and 8 PNG (images), 16 Word (rich text), 32 Excel; attached mails and PDFs to
        /// recognize have bits of their own that the test does not read.
        /// </summary>
        public static class AttachFile
        {
            public const int Tiff = 1;
            public const int Pdf = 2;
            /// <summary>
            /// Img combines both image bits into 12, so including it in FileTypes turns on JPG and
            /// PNG together.
            /// </summary>
            public const int Img = 4 | 8;
            public const int Rich = 16;
            public const int Xls = 32;
            public const int Msg = 128;
            public const int RecPdf = 256;
        }

        /// <summary>
        /// Copies this action's page setup, import mode, merge choice and body-conversion settings
        /// onto the workflow document. It assigns references, so the document sees later changes to
        /// the same ConvertBodySettings object.
        /// </summary>
        public void ReloadWorkflow(WfDocument document)
        {
            document.MergeFitTypes = this.ImportPageSetupSettings.ImageFitTypes;
            document.MergePageSize = this.ImportPageSetupSettings.ImagePageSize;
            document.ImportMode = this.Import;
            // A body document always gets BeforeAttachments. Otherwise Attachments mode uses
            // MergeBodyPerAttach and the other modes use MergeBody. For example, Import
            // EmailBodyAndAttachments with MergeBody AfterAttachments gives AfterAttachments;
            // Import Attachments with MergeBodyPerAttach No gives No.
            document.MergeBody = DiskDocument.DocumentType.Body == document.DiskDocument.DocType ? ImportEmailSettings.MergeBodyMode.BeforeAttachments : this.Import == 0 ? this.MergeBodyPerAttach : this.MergeBody;
            // Wraps the single body-conversion settings object in a one-element array for the
            // document.
            document.ConvertEmailBody = new[] { this.ConvertBodySettings };
        }
    }
}
