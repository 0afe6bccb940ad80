/*
 * Holds the stored settings of a workflow action labelled "Delete MetaServer Database", including
 * a list of database names and where to go next. Deserialize reads format 0 in the same field
 * order that Serialize writes it. Setup lets the user edit this same instance in a modal dialog.
 */
using System;
using System.IO.Compression;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Environment;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.MetaServer
{
    public class MSDeleteDatabaseSettings : IDescActionSettings
    {
        /// <summary>
        /// Starts as an empty array, so a new instance holds an empty list rather than null.
        /// </summary>
        public string[] Database = new string[0];

        #region IActionSettings Members
        public string Description { get; set; }
        public int HighlightColorIndex { get; set; }
        public Guid TypeId { get { return new Guid("{D263E273-6CC1-426E-8D14-1785A47CA284}"); } }
        public string Label { get { return "Delete MetaServer Database"; } }
        public string Category { get { return "Action"; } }
        public int EditingActionIndex { get; set; }
        /// <summary>
        /// There are two exits: index 0 is "Error" and index 1 has an empty label, which is the
        /// exit DefaultNextActionIndex picks.
        /// </summary>
        public string[] NextActionLabels { get { return new string[] { "Error", "" }; } }
        public int DefaultNextActionIndex { get { return 1; } }
        public int[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields)
        {
            // This action shows no summary text, whatever fields are passed in.
            return string.Empty;
        }
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The leading integer is the format number that Serialize writes first. Only format 0
            // exists, and its reads must stay in the same order as the writes in Serialize.
            int dataFormatIndex = reader.ReadInt32();
            switch (dataFormatIndex)
            {
                case 0:
                    return new MSDeleteDatabaseSettings()
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Database = reader.ReadArrayStrings(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Any other format number, such as data written by a newer format, raises a
                // DeserializeException.
                default:
                    throw new DeserializeException(this.GetType(), dataFormatIndex);
            }
        }
        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(this.Description);
            writer.Write(this.HighlightColorIndex);
            writer.Write(this.Database);
            writer.Write(this.NextActionOffsets);
        }
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // The dialog receives this instance itself and edits it. The method returns true only
            // when the dialog closes with OK. Most of the parameters are not used here.
            using (MSDeleteDatabaseSetupDialog dialog = new MSDeleteDatabaseSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields))
                return DialogResult.OK == dialog.ShowDialog(parent);
        }

        #endregion
    }
}
