/*
 * Stores the configuration of a workflow action that imports documents from a web service. It
 * covers file handling, passwords, image-PDF conversion, page setup, logging, archiving, two
 * webhook configurations and the offsets to following actions. Serialize always writes format
 * version 3, while Deserialize accepts versions 1 to 3. Fields that an older format lacks keep
 * this class's defaults. Setup hands this instance to a modal setup dialog, and Settings supplies
 * the summary text.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.Webhook;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvlaNia.Actions.ImportFromWebService
{
    public class ImportFromWebServiceSettings : IImportActionSettings
    {
        public Guid TypeId => new Guid("{36FC6784-A982-4537-B370-FCC497F24E58}");
        public string Label => "Import from Web Service";
        public string Category => "Action";

        public int EditingActionIndex { get; set; }
        /// <summary>
        /// There are two outgoing branches: index 0 is labelled Error, and index 1 has an empty
        /// label. DefaultNextActionIndex selects index 1.
        /// </summary>
        public string[] NextActionLabels => new[] { "Error", "" };
        public int DefaultNextActionIndex => 1;
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Returns Description when it contains any non-whitespace text, otherwise an empty string.
        /// </summary>
        public string Settings(Field[] fields)
        {
            if(!string.IsNullOrWhiteSpace(Description))
                return Description;

            return "";
        }
        public string Description { get; set; } = string.Empty;
        public int HighlightColorIndex { get; set; }
        /// <summary>
        /// Defaults to true, and objects read from version 1 keep that value because the version 1
        /// layout stores no Enabled flag.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public bool Prioritize;

        public int FileTypes = 2;
        public string[] Passwords { get; set; } = Array.Empty<string>();
        public bool ProcessInvalidFiles { get; set; } = true;
        public bool ProcessPasswordProtectedFiles { get; set; } = true;
        public bool ConvertToImagePdf { get; set; } = true;
        public bool RepairPdf { get; }
        public int JpegQuality { get; }

        public ConvertToImagePdfSettings ConvertToImagePdfSettings { get; set; } = new ConvertToImagePdfSettings();
        public bool ForceProcessFiles => false;

        public ImportPageSetupSettings ImportPageSetupSettings { get; set; } = new ImportPageSetupSettings();
        /// <summary>
        /// The version 1 and 2 readers use these write-only setters to route the separately stored
        /// fit flags and page size into the nested ImportPageSetupSettings. The property
        /// initializer runs in the constructor before the object initializer, so the values land in
        /// the fresh default instance.
        /// </summary>
        private int FitTypes { set => ImportPageSetupSettings.ImageFitTypes = value; }
        private string PageSize { set => ImportPageSetupSettings.ImagePageSize = value; }

        public bool LogProcessed;
        public string LogProcessedDirectory = @"C:\DorreNia\MetaServer\Log_Processed";
        public int LogProcessedFileNameFormat;
        public bool ArchiveFile;
        public string ArchiveDirectory = string.Empty;
        /// <summary>
        /// Each webhook field gets its own settings object and dictionary, so editing the processed
        /// mapping leaves the error mapping unchanged. Both map the same two keys to a two-element
        /// array whose first element is empty.
        /// </summary>
        public WebhookSettings WebhookProcessed = new WebhookSettings
        {
            FieldMapping = new Dictionary<string, string[]> {
                {"Document Id", new string[] {"", "DcUI"}},
                {"Error", new string[] {"", "EmEL"}}
            }
        };
        public WebhookSettings WebhookError = new WebhookSettings
        {
            FieldMapping = new Dictionary<string, string[]> {
                {"Document Id", new string[] {"", "DcUI"}},
                {"Error", new string[] {"", "EmEL"}}
            }
        };

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The version number selects the layout. Each case reads fields in exactly the order
            // that version was written, so moving one read shifts every later value.
            int version = reader.ReadInt32();
            switch(version)
            {
                // Version 1 has no Enabled flag, so Enabled stays true. Page setup is stored as
                // two flat values, fit flags and then page size, instead of a nested object.
                case 1:
                    return new ImportFromWebServiceSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Prioritize = reader.ReadBoolean(),

                        FileTypes = reader.ReadInt32(),
                        Passwords = reader.ReadArrayPasswords(),
                        ProcessInvalidFiles = reader.ReadBoolean(),
                        ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                        ConvertToImagePdf = reader.ReadBoolean(),
                        ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                        FitTypes = reader.ReadInt32(),
                        PageSize = reader.ReadString(),

                        LogProcessed = reader.ReadBoolean(),
                        LogProcessedDirectory = reader.ReadString(),
                        LogProcessedFileNameFormat = reader.ReadInt32(),
                        ArchiveFile = reader.ReadBoolean(),
                        ArchiveDirectory = reader.ReadString(),
                        WebhookProcessed = reader.Read<WebhookSettings>(),
                        WebhookError = reader.Read<WebhookSettings>(),

                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Version 2 adds Enabled at the front and otherwise matches version 1. The nested
                // page setup therefore keeps its constructed defaults for everything except fit
                // flags and page size; JPEG quality, for example, stays 70.
                case 2:
                    return new ImportFromWebServiceSettings
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Prioritize = reader.ReadBoolean(),

                        FileTypes = reader.ReadInt32(),
                        Passwords = reader.ReadArrayPasswords(),
                        ProcessInvalidFiles = reader.ReadBoolean(),
                        ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                        ConvertToImagePdf = reader.ReadBoolean(),
                        ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                        FitTypes = reader.ReadInt32(),
                        PageSize = reader.ReadString(),

                        LogProcessed = reader.ReadBoolean(),
                        LogProcessedDirectory = reader.ReadString(),
                        LogProcessedFileNameFormat = reader.ReadInt32(),
                        ArchiveFile = reader.ReadBoolean(),
                        ArchiveDirectory = reader.ReadString(),
                        WebhookProcessed = reader.Read<WebhookSettings>(),
                        WebhookError = reader.Read<WebhookSettings>(),

                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Version 3 replaces the two flat page-setup values with a complete nested
                // ImportPageSetupSettings, so text page size, orientation, margin and the Excel
                // preference are restored too.
                case 3:
                    return new ImportFromWebServiceSettings
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Prioritize = reader.ReadBoolean(),

                        FileTypes = reader.ReadInt32(),
                        Passwords = reader.ReadArrayPasswords(),
                        ProcessInvalidFiles = reader.ReadBoolean(),
                        ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                        ConvertToImagePdf = reader.ReadBoolean(),
                        ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                        ImportPageSetupSettings = reader.Read<ImportPageSetupSettings>(),

                        LogProcessed = reader.ReadBoolean(),
                        LogProcessedDirectory = reader.ReadString(),
                        LogProcessedFileNameFormat = reader.ReadInt32(),
                        ArchiveFile = reader.ReadBoolean(),
                        ArchiveDirectory = reader.ReadString(),
                        WebhookProcessed = reader.Read<WebhookSettings>(),
                        WebhookError = reader.Read<WebhookSettings>(),

                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Any unlisted version, including 0, throws instead of guessing a layout.
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Always writes the newest layout, so settings loaded from version 1 or 2 are upgraded
            // the next time they are saved. The write order below must match case 3 of
            // Deserialize.
            writer.Write(3);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(Prioritize);

            writer.Write(FileTypes);
            // Passwords use the dedicated WritePasswords helper, which pairs with
            // ReadArrayPasswords on the read side.
            writer.WritePasswords(Passwords);
            writer.Write(ProcessInvalidFiles);
            writer.Write(ProcessPasswordProtectedFiles);
            writer.Write(ConvertToImagePdf);
            writer.Write(ConvertToImagePdfSettings);
            writer.Write(ImportPageSetupSettings);

            writer.Write(LogProcessed);
            writer.Write(LogProcessedDirectory);
            writer.Write(LogProcessedFileNameFormat);
            writer.Write(ArchiveFile);
            writer.Write(ArchiveDirectory);
            writer.Write(WebhookProcessed);
            writer.Write(WebhookError);

            // Branch offsets come last in every version, after both webhook settings.
            writer.Write(NextActionOffsets);
        }

        /// <summary>
        /// Shows the setup dialog modally over parent, passing this instance together with the
        /// server info, workflow id and name, all fields and the trace flag. It returns true only
        /// when the dialog closes with OK. The using block disposes the dialog whether or not it
        /// was accepted.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords,
            int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using(ImportFromWebServiceSetupDialog dialog = new ImportFromWebServiceSetupDialog(appSettings, this, actionNumber, serverInfo, workflowId, workflowName, fields.AllFields, trace))
                return DialogResult.OK == dialog.ShowDialog(parent);
        }

        public void ReloadWorkflow(WfDocument document)
        {
        }
    }
}
