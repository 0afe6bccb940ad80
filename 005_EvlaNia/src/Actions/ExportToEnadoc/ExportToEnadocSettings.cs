/*
 * Holds the configuration of a workflow action that exports files to an Enadoc server. It covers
 * connection details, file source choice, the destination library, field mapping and the labels of
 * two next-action branches. Serialize always writes format version 5 and then the fields in a
 * fixed order. Deserialize accepts versions 1 to 5, and each branch reads only the fields that
 * format carried, so later fields keep their initializer defaults. Setup shows a modal dialog
 * bound to this instance and reports whether it closed with OK, while Settings supplies the
 * description text.
 */
using System;
using System.Collections.Generic;
using RaltaVik.Exceptions;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using MiroNor;

namespace EvlaNia.Actions.ExportToEnadoc
{
    public class ExportToEnadocSettings : IInstanceIdActionSettings, IDescActionSettings
    {
        /// <summary>
        /// Each new instance gets a fresh random InstanceId, and Description starts as an empty
        /// string rather than null.
        /// </summary>
        public ExportToEnadocSettings()
        {
            InstanceId = Guid.NewGuid();
            Description = string.Empty;
        }

        public Guid InstanceId { get; set; }
        public string Description { get; set; }
        public int HighlightColorIndex { get; set; }

        // Connection
        public string ServerUrl = "https://enadocapp.com";
        /// <summary>
        /// EipUrl is read only from version 5 streams, so settings loaded from older versions keep
        /// this default.
        /// </summary>
        public string EipUrl = "https://auth.enadoc.com";
        /// <summary>
        /// OnPremise, ClientId, ClientSecret and RedirectUrl are read from version 4 onward, so
        /// version 1 to 3 data keeps these defaults.
        /// </summary>
        public bool OnPremise = false;
        public string ClientId = string.Empty;
        public string ClientSecret = string.Empty;
        public string RedirectUrl = "login_success.html";
        public int TimeoutSeconds = 100;
        public int RetryDelaySeconds = 30;
        public string UserName = string.Empty;
        public bool Log = false;

        // Files
        public int FileSource = 0;
        public FileSourceLabelsSettings FileSourceLabels = new FileSourceLabelsSettings();

        // Destination
        public int TagProfileId = -1;
        public int LibraryId = -1;
        /// <summary>
        /// DocumentName is read only from version 3 onward, so settings loaded from versions 1 and
        /// 2 keep this one-entry default array.
        /// </summary>
        public string[] DocumentName = new string[] { "MetaServer" };
        /// <summary>
        /// Maps integer keys to string arrays and starts empty, so a fresh instance has no mappings
        /// until they are assigned or deserialized.
        /// </summary>
        public IDictionary<int, string[]> FieldMapping = new Dictionary<int, string[]>();
        public string[] DateFormat = new string[0];
        /// <summary>
        /// Guid.Empty is the default until a value is assigned or read from a stream.
        /// </summary>
        public Guid DocumentLink = Guid.Empty;

        public Guid TypeId
        {
            get
            {
                // Returns the same constant GUID for every instance, unlike InstanceId, which
                // differs per instance.
                return new Guid("{4F185D60-B6F0-456F-91B3-957C803BCA1E}");
            }
        }

        public string Label
        {
            get
            {
                return "Export to Enadoc";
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

        public string[] NextActionLabels
        {
            get
            {
                // Defines two branches: index 0 is labelled "Error" and index 1 has an empty
                // label.
                return new string[] { "Error", string.Empty };
            }
        }

        public int DefaultNextActionIndex
        {
            get
            {
                // Index 1 makes the default branch the second, unlabelled one rather than "Error".
                return 1;
            }
        }

        /// <summary>
        /// Has no initializer, so it stays null on a new instance until it is assigned or read;
        /// every format version stores it as the last item.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields)
        {
            // The fields argument is not used, so the result depends only on Description. For
            // example, "   " yields an empty string and "Upload scans" is returned as is.
            if (!string.IsNullOrWhiteSpace(Description))
            {
                return Description;
            }

            return string.Empty;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The version number leads every stream and chooses which field layout the following
            // reads expect.
            int version = reader.ReadInt32();

            if (version == 1)
            {
                // Object initializer assignments run in written order, so the reads consume the
                // stream in exactly this sequence. Version 1 has no HighlightColorIndex, EipUrl,
                // OnPremise, client fields or DocumentName, so those keep their defaults;
                // HighlightColorIndex, for example, stays 0.
                return new ExportToEnadocSettings
                       {
                           InstanceId = reader.ReadGuid(),
                           Description = reader.ReadString(),
                           ServerUrl = reader.ReadString(),
                           TimeoutSeconds = reader.ReadInt32(),
                           RetryDelaySeconds = reader.ReadInt32(),
                           UserName = reader.ReadString(),
                           Log = reader.ReadBoolean(),
                           FileSource = reader.ReadInt32(),
                           FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                           TagProfileId = reader.ReadInt32(),
                           LibraryId = reader.ReadInt32(),
                           FieldMapping = reader.ReadDictionaryInt32ArrayStrings(),
                           DateFormat = reader.ReadArrayStrings(),
                           DocumentLink = reader.ReadGuid(),
                           NextActionOffsets = reader.ReadArrayArrayInt32s()
                       };
            }
            else if (version == 2)
            {
                // Version 2 matches version 1 except that HighlightColorIndex is read directly
                // after Description.
                return new ExportToEnadocSettings
                       {
                           InstanceId = reader.ReadGuid(),
                           Description = reader.ReadString(),
                           HighlightColorIndex = reader.ReadInt32(),
                           ServerUrl = reader.ReadString(),
                           TimeoutSeconds = reader.ReadInt32(),
                           RetryDelaySeconds = reader.ReadInt32(),
                           UserName = reader.ReadString(),
                           Log = reader.ReadBoolean(),
                           FileSource = reader.ReadInt32(),
                           FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                           TagProfileId = reader.ReadInt32(),
                           LibraryId = reader.ReadInt32(),
                           FieldMapping = reader.ReadDictionaryInt32ArrayStrings(),
                           DateFormat = reader.ReadArrayStrings(),
                           DocumentLink = reader.ReadGuid(),
                           NextActionOffsets = reader.ReadArrayArrayInt32s()
                       };
            }
            else if (version == 3)
            {
                // Version 3 adds DocumentName, read between LibraryId and FieldMapping.
                return new ExportToEnadocSettings
                       {
                           InstanceId = reader.ReadGuid(),
                           Description = reader.ReadString(),
                           HighlightColorIndex = reader.ReadInt32(),
                           ServerUrl = reader.ReadString(),
                           TimeoutSeconds = reader.ReadInt32(),
                           RetryDelaySeconds = reader.ReadInt32(),
                           UserName = reader.ReadString(),
                           Log = reader.ReadBoolean(),
                           FileSource = reader.ReadInt32(),
                           FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                           TagProfileId = reader.ReadInt32(),
                           LibraryId = reader.ReadInt32(),
                           DocumentName = reader.ReadArrayStrings(),
                           FieldMapping = reader.ReadDictionaryInt32ArrayStrings(),
                           DateFormat = reader.ReadArrayStrings(),
                           DocumentLink = reader.ReadGuid(),
                           NextActionOffsets = reader.ReadArrayArrayInt32s()
                       };
            }
            else if (version == 4)
            {
                // Version 4 adds OnPremise, ClientId, ClientSecret and RedirectUrl, read in that
                // order directly after ServerUrl.
                return new ExportToEnadocSettings
                {
                    InstanceId = reader.ReadGuid(),
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    ServerUrl = reader.ReadString(),
                    OnPremise = reader.ReadBoolean(),
                    ClientId = reader.ReadString(),
                    ClientSecret = reader.ReadString(),
                    RedirectUrl = reader.ReadString(),
                    TimeoutSeconds = reader.ReadInt32(),
                    RetryDelaySeconds = reader.ReadInt32(),
                    UserName = reader.ReadString(),
                    Log = reader.ReadBoolean(),
                    FileSource = reader.ReadInt32(),
                    FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                    TagProfileId = reader.ReadInt32(),
                    LibraryId = reader.ReadInt32(),
                    DocumentName = reader.ReadArrayStrings(),
                    FieldMapping = reader.ReadDictionaryInt32ArrayStrings(),
                    DateFormat = reader.ReadArrayStrings(),
                    DocumentLink = reader.ReadGuid(),
                    NextActionOffsets = reader.ReadArrayArrayInt32s()
                };
            }
            else if (version == 5)
            {
                // Version 5 adds EipUrl between ServerUrl and OnPremise. Its sequence must stay
                // identical to the writes in Serialize, or every field after the first mismatch is
                // read from the wrong position.
                return new ExportToEnadocSettings
                {
                    InstanceId = reader.ReadGuid(),
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    ServerUrl = reader.ReadString(),
                    EipUrl = reader.ReadString(),
                    OnPremise = reader.ReadBoolean(),
                    ClientId = reader.ReadString(),
                    ClientSecret = reader.ReadString(),
                    RedirectUrl = reader.ReadString(),
                    TimeoutSeconds = reader.ReadInt32(),
                    RetryDelaySeconds = reader.ReadInt32(),
                    UserName = reader.ReadString(),
                    Log = reader.ReadBoolean(),
                    FileSource = reader.ReadInt32(),
                    FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                    TagProfileId = reader.ReadInt32(),
                    LibraryId = reader.ReadInt32(),
                    DocumentName = reader.ReadArrayStrings(),
                    FieldMapping = reader.ReadDictionaryInt32ArrayStrings(),
                    DateFormat = reader.ReadArrayStrings(),
                    DocumentLink = reader.ReadGuid(),
                    NextActionOffsets = reader.ReadArrayArrayInt32s()
                };
            }

            // Any other version, such as 0 or 6, is rejected with an exception that records the
            // type and the version number it found.
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // Writing the constant 5 ties this method to the version 5 branch of Deserialize.
            // Changing the order or set of writes below without raising this number and adding a
            // new branch would make stored settings read back misaligned.
            writer.Write(5);
            writer.Write(InstanceId);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(ServerUrl);
            writer.Write(EipUrl);
            writer.Write(OnPremise);
            writer.Write(ClientId);
            writer.Write(ClientSecret);
            writer.Write(RedirectUrl);
            writer.Write(TimeoutSeconds);
            writer.Write(RetryDelaySeconds);
            writer.Write(UserName);
            writer.Write(Log);
            writer.Write(FileSource);
            // FileSourceLabels is written as a nested object and read back with
            // reader.Read<FileSourceLabelsSettings>().
            writer.Write(FileSourceLabels);
            writer.Write(TagProfileId);
            writer.Write(LibraryId);
            // DocumentName sits between LibraryId and FieldMapping here, the same position the
            // version 3 to 5 branches read it from.
            writer.Write(DocumentName);
            writer.Write(FieldMapping);
            writer.Write(DateFormat);
            writer.Write(DocumentLink);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(RaltaVik.AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // The using block disposes the dialog after it closes. Only appSettings, this
            // instance, actionNumber, serverInfo, fields.AllFields and trace are passed on, and
            // the remaining parameters are ignored.
            using (ExportToEnadocSetupDialog dialog = new ExportToEnadocSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
            {
                // Returns true only when the dialog result is OK; any other result, such as
                // Cancel, yields false.
                return System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(parent);
            }
        }
    }
}
