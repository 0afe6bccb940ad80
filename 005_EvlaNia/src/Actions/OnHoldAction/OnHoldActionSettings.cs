/*
 * Holds the settings of the action labelled "Processed Set", which runs once all separated
 * documents of a set are done. Only Enabled and the next-action offsets are stored, in format 0.
 * The embedded email export settings are not written or read, so every instance, including a
 * deserialized one, starts with the defaults below. Setup shares this action's offsets with the
 * email settings and then opens the email export dialog in its processed-set mode.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.MetaServer;
using EvlaNia.Actions.ExportToEmail;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.OnHoldAction
{
    public class OnHoldActionSettings : IActionSettings
    {
        public bool Enabled;

        /// <summary>
        /// Default email export template for a completed set. It is disabled by default, attaches
        /// the processed PDF of the set, and sends through SMTP on port 587. The subject, body,
        /// attachment name and index-file name are string arrays that are kept exactly as they
        /// stand.
        /// </summary>
        public ExportToEmailSettings ExportToEmail = new ExportToEmailSettings()
        {
            Enabled = false,
            FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedPdfOfSet,
            SmtpServer = new EvlaNia.Document.SmtpServer(0, "smtp.mailhost.example", 0, 587, "demo@mailhost.example", "<smtp-password>", 30, 0, true),
            From = "demo@mailhost.example",
            FromName = "MetaServer",
            To = "change.this.asap@mailhost.example",
            Subject = new string[] { "MetaServer ", "CoNa", " - ", "WoNa", ": The set is completely processed" },
            FileAttach = true,
            FileFileName = new string[] { "Document-", "SNW0,3", "", "FTEx" },
            TextContent = new string[] { "Dear manager,\r\n\r\nThe set ", "SoPN", " is completely processed.\r\n\r\nFind all documents of the set attached.\r\n\r\nRegards,\r\nMetaServer", "CoNa" },
            HtmlContent = new string[] { "Dear manager,<p>\r\n\r\nThe set ", "SoPN", " is completely processed.<p>\r\n\r\nFind all documents of the set attached.<p>\r\n\r\nRegards,<br>\r\nMetaServer", "CoNa", "</p>" },
            HtmlThumbnailSize = new System.Drawing.Size(600, 600),
            FileIndexDiskDirectory = "C:\\META-OUT",
            FileFileIndexFileName = new string[] { "", "WoNa", "\\setcomplete", "FTEx", "" }
        };

        /// <summary>
        /// Starting with an empty jagged array means Setup and Serialize never see null offsets on
        /// a new instance. Deserialize replaces the array in its object initializer.
        /// </summary>
        public OnHoldActionSettings() { this.NextActionOffsets = new int[0][]; }

        #region IActionSettings Members

        public Guid TypeId { get { return new System.Guid("{9A9534B7-A6D0-4CA5-8286-85B253BFB5E6}"); } }
        public string Label { get { return "Processed Set"; } }
        public string Category { get { return "Action"; } }
        public int EditingActionIndex { get; set; }
        /// <summary>
        /// The exit at index 0 is "Error"; the unlabelled exit at index 1 is the default.
        /// </summary>
        public string[] NextActionLabels { get { return new string[] { "Error", "" }; } }
        public int DefaultNextActionIndex { get { return 1; } }
        public int[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields)
        {
            // The summary is a fixed sentence, whatever fields are passed in.
            return "Applied after all separated documents have been processed";
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Only format 0 is known. Its reads, Enabled and then the offsets, must match the
            // write order in Serialize.
            int dataFormatIndex = reader.ReadInt32();
            switch (dataFormatIndex)
            {
                case 0:
                    return new OnHoldActionSettings()
                    {
                        Enabled = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                default:
                    // Any unknown format number raises a DeserializeException.
                    throw new DeserializeException(this.GetType(), dataFormatIndex);
            } 
        }
        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(this.Enabled);
            writer.Write(this.NextActionOffsets);
        }
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // The email settings get a reference to this action's offsets array, not a copy. This
            // happens before the dialog opens, so the dialog works with the action's current
            // routing.
            this.ExportToEmail.NextActionOffsets = NextActionOffsets;
            // The dialog edits the embedded email settings. The method returns true only when the
            // dialog closes with OK.
            using (ExportToEmailSetupDialog dialog = new ExportToEmailSetupDialog(appSettings, processedSet: true, this.ExportToEmail, actionNumber, serverInfo, workflowId, fields.AllFields, trace))
                return DialogResult.OK == dialog.ShowDialog(parent);
        }

        #endregion
    }
}
