/*
 * Holds the connection, archiving and routing options of the export-to-SAP workflow action,
 * persists them as a versioned sequence of values, and opens the setup dialog that edits them.
 * Serialize always writes the newest layout (version 2), while Deserialize accepts versions 0 to
 * 2, so values missing from older layouts keep their defaults. TypeId, Label and Category identify
 * the action, Settings gives a one-line summary, and NextActionLabels with NextActionOffsets
 * describe the branches that follow the action.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia;
using EvlaNia.MetaServer;
using System;
using System.Management;
using System.Windows.Forms;

namespace EvlaNia.Actions.ExportToSap
{
    /// <summary>
    /// The values of ExportToSapSettings.FileSource: the file-source bits of the processed PDF and
    /// the processed TIFF (the server sends the processed file for PDF, the TIFF form otherwise).
    /// </summary>
    public static class ExportFileSource
    {
        /// <summary>
        /// Each value is a single power of two (2^13 and 2^17), so the two occupy distinct bits.
        /// </summary>
        public const int PDF = 8192, TIF = 131072;
    }

    public class ExportToSapSettings : IDescActionSettings
    {
        #region ISerializable Members

        /// <summary>
        /// Reads the version number first, then reads the values for that version in exactly the
        /// order Serialize writes them; one misplaced read would shift every later value.
        /// </summary>
        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int ver = reader.ReadInt32();

            switch (ver)
            {
                // Version 0 has no stored Description, so it is set empty and reading starts at
                // ClientNumber; HighlightColorIndex stays 0.
                case 0:
                     return new ExportToSapSettings{ Description = String.Empty, ClientNumber = reader.ReadString(), UserName = reader.ReadString(), Password = reader.ReadPassword(), Language = reader.ReadString(), SapServer = reader.ReadString(), SystemNumber = reader.ReadInt32(), GatewayHost = reader.ReadString(), GatewayService = reader.ReadString(), Log = reader.ReadBoolean(), FileSource = reader.ReadInt32(), DocumentClass = reader.ReadString(), RepositoryId = reader.ReadString(), ArchivingScenario = (ArchivingScenario)reader.ReadInt32(), LateBarcodeId = reader.ReadGuid(), CheckInternalBarcode = reader.ReadBoolean(), EarlyBarcodeId = reader.ReadGuid(), CheckExternalBarcode = reader.ReadBoolean(), DocumentType = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
                // Version 1 stores Description first but still has no HighlightColorIndex, which
                // therefore stays 0.
                case 1:
                    return new ExportToSapSettings { Description = reader.ReadString(), ClientNumber = reader.ReadString(), UserName = reader.ReadString(), Password = reader.ReadPassword(), Language = reader.ReadString(), SapServer = reader.ReadString(), SystemNumber = reader.ReadInt32(), GatewayHost = reader.ReadString(), GatewayService = reader.ReadString(), Log = reader.ReadBoolean(), FileSource = reader.ReadInt32(), DocumentClass = reader.ReadString(), RepositoryId = reader.ReadString(), ArchivingScenario = (ArchivingScenario)reader.ReadInt32(), LateBarcodeId = reader.ReadGuid(), CheckInternalBarcode = reader.ReadBoolean(), EarlyBarcodeId = reader.ReadGuid(), CheckExternalBarcode = reader.ReadBoolean(), DocumentType = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
                // Version 2 matches the layout that Serialize currently writes, with
                // HighlightColorIndex right after Description.
                case 2:
                    return new ExportToSapSettings { Description = reader.ReadString(), HighlightColorIndex = reader.ReadInt32(), ClientNumber = reader.ReadString(), UserName = reader.ReadString(), Password = reader.ReadPassword(), Language = reader.ReadString(), SapServer = reader.ReadString(), SystemNumber = reader.ReadInt32(), GatewayHost = reader.ReadString(), GatewayService = reader.ReadString(), Log = reader.ReadBoolean(), FileSource = reader.ReadInt32(), DocumentClass = reader.ReadString(), RepositoryId = reader.ReadString(), ArchivingScenario = (ArchivingScenario)reader.ReadInt32(), LateBarcodeId = reader.ReadGuid(), CheckInternalBarcode = reader.ReadBoolean(), EarlyBarcodeId = reader.ReadGuid(), CheckExternalBarcode = reader.ReadBoolean(), DocumentType = reader.ReadArrayStrings(), NextActionOffsets = reader.ReadArrayArrayInt32s() };
                // Any other version, for example 3, throws instead of guessing a layout.
                default:
                    throw new DeserializeException(GetType(), ver);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Changing or adding a written value needs a new version number here and a matching
            // case in Deserialize, so that data written earlier still reads.
            writer.Write(2);//write version number
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(ClientNumber);
            writer.Write(UserName);
            // The password goes through the WritePassword/ReadPassword pair rather than the plain
            // string writer, and both sides must keep using that pair.
            writer.WritePassword(Password);
            writer.Write(Language);
            writer.Write(SapServer);
            writer.Write(SystemNumber);
            writer.Write(GatewayHost);
            writer.Write(GatewayService);
            writer.Write(Log);
            writer.Write(FileSource);
            writer.Write(DocumentClass);
            writer.Write(RepositoryId);
            // The enum is stored as its integer and cast back on reading, so renumbering
            // ArchivingScenario values would change the meaning of stored data.
            writer.Write((int)ArchivingScenario);
            writer.Write(LateBarcodeId);
            writer.Write(CheckInternalBarcode);
            writer.Write(EarlyBarcodeId);
            writer.Write(CheckExternalBarcode);
            writer.Write(DocumentType);
            writer.Write(NextActionOffsets);
        }

        #endregion

        public string Description { get; set; }

        /// <summary>
        /// These defaults hold for a newly constructed instance; Deserialize overwrites each of
        /// them except HighlightColorIndex in versions 0 and 1.
        /// </summary>
        public int SystemNumber = 0;
        public string ClientNumber = string.Empty;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public string Language = string.Empty;
        public string SapServer = string.Empty;
        public string GatewayHost = string.Empty;
        public string GatewayService = string.Empty;
        public bool Log = false;
        /// <summary>
        /// 0 = from doc conversion for format convertion or if not existing then orginal attachment
        /// 1 = original attachment
        /// </summary>
        public int FileSource = 0;
        public string DocumentClass = string.Empty;
        public string RepositoryId = string.Empty;
        /// <summary>
        /// SapConnector.UploadFile uses this value to choose which barcode check runs and which
        /// upload call is made.
        /// </summary>
        public ArchivingScenario ArchivingScenario = ArchivingScenario.DocumentArchiving;

        public Guid LateBarcodeId = Guid.Empty;
        public Guid EarlyBarcodeId = Guid.Empty;

        /// <summary>
        /// CheckInternalBarcode is consulted only for DocumentArchiving, and CheckExternalBarcode
        /// only for DocumentArchivingWithAccessibility.
        /// </summary>
        public bool CheckInternalBarcode = false;
        public bool CheckExternalBarcode = false;

        public string[] DocumentType = new string[0];

        public ExportToSapSettings()
        {
            // Starts Description as an empty string rather than null.
            Description = string.Empty;
        }

        public Guid TypeId
        {
            // Returns the same fixed identifier on every call, parsed again from the literal each
            // time.
            get { return new Guid("{82DA1E35-2051-4D4E-99EF-883C6464D528}"); }
        }

        public string Label
        {
            get { return "Export to SAP R/3"; }
        }


        public string Category
        {
            get { return "Action"; }
        }

        public string Settings(Field[] fields)
        {
            // Joins the description and server with a comma, or shows the server alone when the
            // description is null or whitespace; for example "Invoices" and "sap01" give
            // "Invoices, sap01".
            return (String.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") + SapServer;            
        }

        public int EditingActionIndex { get; set; }

        public string[] NextActionLabels
        {

            get
            {
                // With exactly two offset entries the labels are "Error" and an empty string; any
                // other length gives the three labels "Error", "Exported" and "Barcode mismatch".
                if (2 != NextActionOffsets.Length)
                    return new string[] { "Error", "Exported", "Barcode mismatch" };
                else
                    return new string[] { "Error", "" };
            }
        }
        public int DefaultNextActionIndex
        {
            get
            {
                // Index 1 is the second branch label.
                return 1;
            }
        }
        /// <summary>
        /// Has no initial value, so it is null until Deserialize or a caller assigns it;
        /// NextActionLabels reads its Length.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }

        public int HighlightColorIndex { get; set; }


        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // Gives the dialog this instance and fields.AllFields, disposes it once it closes, and
            // returns true only when it ends with DialogResult.OK.
            using (ExportToSapSetupDialog form = new ExportToSapSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields))
            {
                return DialogResult.OK == form.ShowDialog(parent);
            }
        }
    }
}
