/*
 * Holds the configuration of a workflow action labelled "Set PDF Properties": a description, two
 * passwords, four permission values and an algorithm value, plus the routing to the next action.
 * The settings round-trip through a versioned text format in which Serialize and Deserialize must
 * keep the same field order. Setup edits this instance through a modal dialog. Apply rebuilds the
 * given PDF by copying its pages into a new document in a temporary file and then overwrites the
 * input file with that result.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using static RaltaVik.Utilities;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ConvertSetPdfProperties
{
    public class ConvertSetPdfPropertiesSettings : IDescActionSettings
    {
        public string Description { get; set; }
        public int HighlightColorIndex { get; set; }


        /// <summary>
        /// A new Guid is parsed from the same constant on every call, so every instance reports the
        /// same type identifier.
        /// </summary>
        public Guid TypeId { get { return new Guid("{5A90ABC3-CA13-46B3-ACFB-699287D85DA4}"); } }
        public string Label { get { return "Set PDF Properties"; } }
        public string Category { get { return "Action"; } }

        public int EditingActionIndex { get; set; } // zero-based - used when setting up

        /// <summary>
        /// Index 0 is the "Error" outcome and index 1 has an empty label; DefaultNextActionIndex
        /// picks index 1.
        /// </summary>
        public string[] NextActionLabels { get { return new string[] { "Error", "" }; } }
        public int DefaultNextActionIndex { get { return 1; } }
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Gives the Description when it has any non-whitespace text and otherwise an empty string,
        /// so a description of "   " yields ""; the fields argument is not read.
        /// </summary>
        public string Settings(Field[] fields)
        {
            if (!string.IsNullOrWhiteSpace(Description))
                return Description;

            return "";
        }

        public string OpenPassword = string.Empty;
        public string PermissionPassword = string.Empty;
        /// <summary>
        /// The four permission values and Algorithm all start at 2 until the setup dialog or
        /// Deserialize changes them.
        /// </summary>
        public int PrintingPermission = 2;
        public int ModificationPermission = 2;
        public int InteractivityPermission = 2;
        public int DataExtractionPermission = 2;
        public int Algorithm = 2;

        public ConvertSetPdfPropertiesSettings()
        {

            Description = string.Empty;
        }

        /// <summary>
        /// Builds and returns a new instance rather than filling this one. Only version 0 is
        /// accepted, and its values are read in exactly the order Serialize writes them; any other
        /// version throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (version == 0)
            {
                return new ConvertSetPdfPropertiesSettings
                {
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    OpenPassword = reader.ReadPassword(),
                    PermissionPassword = reader.ReadPassword(),
                    PrintingPermission = reader.ReadInt32(),
                    ModificationPermission = reader.ReadInt32(),
                    InteractivityPermission = reader.ReadInt32(),
                    DataExtractionPermission = reader.ReadInt32(),
                    Algorithm = reader.ReadInt32(),

                    NextActionOffsets = reader.ReadArrayArrayInt32s()
                };
            }
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // The leading 0 is the version number that Deserialize checks, so a change in the
            // field order or set needs a new version and a matching branch there.
            writer.Write(0);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.WritePassword(OpenPassword);
            writer.WritePassword(PermissionPassword);
            writer.Write(PrintingPermission);
            writer.Write(ModificationPermission);
            writer.Write(InteractivityPermission);
            writer.Write(DataExtractionPermission);
            writer.Write(Algorithm);

            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, 
                                string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName,
                                string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // The dialog receives this instance, so its edits land on these properties; Setup
            // returns true only when the dialog closes with OK.
            using (var dialog = new ConvertSetPdfPropertiesSetupDialog(appSettings, this, actionNumber, fields.AllFields))
            {
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// documentStringId and reportProgress are dropped; the three-argument overload does all
        /// the work.
        /// </summary>
        public void Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, bool saveInformation, ReportProgress reportProgress = null)
        {
            // this action doesn't need to do anything with the pages, just the PDF document as a whole
            Apply(documentActionTempDirectory, pdfFileName, saveInformation);
        }

        public void Apply(string documentActionTempDirectory, string pdfFileName, bool saveInformation)
        {
            // ignore saveInformation -- not needed by this processesor (only one file used - so no intermediate output)

            var tempOutputPdfFileName = System.IO.Path.Combine(documentActionTempDirectory, "BW.pdf");
            // Clears any earlier temp file so that a fresh empty document is created under the
            // same name.
            Utilities.DeleteFile(tempOutputPdfFileName);

            using (var pdfOut = new DevExpress.Pdf.PdfDocumentProcessor())
            {
                pdfOut.CreateEmptyDocument(tempOutputPdfFileName);

                // Load Our Document Here

                using (var pdfIn = new DevExpress.Pdf.PdfDocumentProcessor())
                {
                    pdfIn.LoadDocument(pdfFileName);

                    // Pages are added in their original order while the input document is still
                    // open.
                    foreach (var page in pdfIn.Document.Pages)
                        pdfOut.Document.Pages.Add(page);
                }

                pdfOut.SaveDocument(tempOutputPdfFileName);

                // replace outgoing document with modified doucments (pdfFileName)
                Utilities.CopyFile(tempOutputPdfFileName, pdfFileName, true);
            }
        }

    }
}
