/*
 * Holds the settings of the action labelled "Preprocess Document": PDF passwords, whether invalid
 * and password-protected files are processed, optional conversion to an image PDF, page setup for
 * imports, and PDF repair. Deserialize accepts formats 0 to 7, each adding fields to the one
 * before. Serialize always writes format 7. Older formats stored the fit types and page size as
 * loose values. Two private, write-only properties send those values into ImportPageSetupSettings,
 * so old data ends up in the current grouped object. Fields that an older format lacks keep their
 * defaults.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.MetaServer;
using EvlaNia.Actions.ConvertToImagePdf;
using RaltaVik.Exceptions;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.PdfLib;
using EvlaNia.Document;

namespace EvlaNia.Actions.Preprocess
{
    public class PreprocessSettings : IActionSettings
    {
        public string[] Passwords = new string[0];
        public bool ProcessInvalidFiles;
        public bool ProcessPasswordProtectedFiles;
        public bool ConvertToImagePdf;
        public ConvertToImagePdfSettings ConvertToImagePdfSettings = new ConvertToImagePdfSettings();
        /// <summary>
        /// A write-only setter used only by the object initializers of formats 2 to 6. It works
        /// because ImportPageSetupSettings is created by its field initializer before the object
        /// initializer runs.
        /// </summary>
        private int FitTypes { set { this.ImportPageSetupSettings.ImageFitTypes = value; } }
        /// <summary>
        /// Used for formats 1 to 6 in the same way as FitTypes. Format 7 reads the whole
        /// ImportPageSetupSettings object instead.
        /// </summary>
        private string PageSize { set { this.ImportPageSetupSettings.ImagePageSize = value; } }
        public ImportPageSetupSettings ImportPageSetupSettings = new ImportPageSetupSettings();
        public bool RepairPdf;

        #region IActionSettings Members

        public Guid TypeId { get { return new System.Guid("{B0F4D2F6-2775-495C-B26A-B0C38D524874}"); } }
        public string Label { get { return "Preprocess Document"; } }
        public string Category { get { return "Action"; } }
        public int EditingActionIndex { get; set; }
        /// <summary>
        /// There are four exits. Index 1 is the default, for imported documents and valid
        /// attachments. The two email cases are routed separately at indexes 2 and 3.
        /// </summary>
        public string[] NextActionLabels { get { return new string[] { "Error", "Imported documents and valid attachments", "Email without valid attachments", "Email without attachments" }; } }
        public int DefaultNextActionIndex { get { return 1; } }
        public int[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields)
        {
            // The summary is the passwords joined with ", ". For example, { "a", "b" } gives "a,
            // b", and an empty array gives an empty string.
            return String.Join(", ", this.Passwords);
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Object initializer assignments run from top to bottom, so in every case the reader
            // calls follow the field order that format was written in.
            int dataFormatIndex = reader.ReadInt32();
            switch (dataFormatIndex)
            {
                // Format 0 holds only passwords and offsets. All the flags stay false, and the
                // page setup keeps its defaults.
                case 0:
                    return new PreprocessSettings()
                    {
                        Passwords = reader.ReadArrayStrings(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case 1:
                    return new PreprocessSettings()
                    {
                        Passwords = reader.ReadArrayStrings(),
                        PageSize = reader.ReadString(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case 2:
                    return new PreprocessSettings()
                    {
                        Passwords = reader.ReadArrayStrings(),
                        FitTypes = reader.ReadInt32(),
                        PageSize = reader.ReadString(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case 3:
                    return new PreprocessSettings()
                    {
                        Passwords = reader.ReadArrayStrings(),
                        ProcessInvalidFiles = reader.ReadBoolean(),
                        FitTypes = reader.ReadInt32(),
                        PageSize = reader.ReadString(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case 4:
                    return new PreprocessSettings()
                    {
                        Passwords = reader.ReadArrayStrings(),
                        ProcessInvalidFiles = reader.ReadBoolean(),
                        ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                        FitTypes = reader.ReadInt32(),
                        PageSize = reader.ReadString(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case 5:
                    return new PreprocessSettings()
                    {
                        Passwords = reader.ReadArrayStrings(),
                        ProcessInvalidFiles = reader.ReadBoolean(),
                        ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                        ConvertToImagePdf = reader.ReadBoolean(),
                        ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                        FitTypes = reader.ReadInt32(),
                        PageSize = reader.ReadString(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Format 6 is format 5 plus the RepairPdf flag, read just before the offsets.
                case 6: //repair all PDFs
                    return new PreprocessSettings
                    {
                        Passwords = reader.ReadArrayStrings(),
                        ProcessInvalidFiles = reader.ReadBoolean(),
                        ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                        ConvertToImagePdf = reader.ReadBoolean(),
                        ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                        FitTypes = reader.ReadInt32(),
                        PageSize = reader.ReadString(),
                        RepairPdf = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                // Format 7 replaces the loose FitTypes and PageSize values with one serialized
                // ImportPageSetupSettings object, read in the same position.
                case 7: //Using ImportPageSetupSettings group, the user can now set the PDF page size.
                    return new PreprocessSettings
                    {
                        Passwords = reader.ReadArrayStrings(),
                        ProcessInvalidFiles = reader.ReadBoolean(),
                        ProcessPasswordProtectedFiles = reader.ReadBoolean(),
                        ConvertToImagePdf = reader.ReadBoolean(),
                        ConvertToImagePdfSettings = reader.Read<ConvertToImagePdfSettings>(),
                        ImportPageSetupSettings = reader.Read<ImportPageSetupSettings>(),
                        RepairPdf = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };


                default:
                    // Any number outside 0 to 7 raises a DeserializeException.
                    throw new DeserializeException(this.GetType(), dataFormatIndex);
            }

        }
        public void Serialize(TextSerializer writer)
        {
            // Each write below must line up with the reads in case 7. A new field needs a new
            // format number here and a matching new case in Deserialize.
            writer.Write(7); //dataFormatNr must be adapted on each change.
            writer.Write(this.Passwords);
            writer.Write(this.ProcessInvalidFiles);
            writer.Write(this.ProcessPasswordProtectedFiles);
            writer.Write(this.ConvertToImagePdf);
            writer.Write(this.ConvertToImagePdfSettings);
            writer.Write(this.ImportPageSetupSettings);
            writer.Write(this.RepairPdf);
            writer.Write(this.NextActionOffsets);
        }
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // No setup dialog is shown; the method always returns false.
            return false;
        }

        #endregion
    }
}
