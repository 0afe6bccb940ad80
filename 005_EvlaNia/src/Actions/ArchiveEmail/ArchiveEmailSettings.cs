/*
 * Describes the Archive Email workflow action to the host: its fixed type id, label and category,
 * and two outcome slots with the second as default. The only stored state is the next-action
 * offsets. Serialize writes format version 2 followed by those offsets. Deserialize builds a new
 * instance from version 0, 1 or 2 data, reading past the extra leading fields of the first two
 * layouts. Setup collects nothing; it only shows a message pointing to the Import Email setup.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;
using System;
using System.Windows.Forms;

namespace EvlaNia.Actions.ArchiveEmail
{
    /// <summary> Defines ArchiveEmailSetings. </summary>
    public class ArchiveEmailSettings : IActionSettings
    {
        /// <summary>
        /// Parsed from a constant string on each call, so every instance reports the same Guid.
        /// </summary>
        public Guid TypeId => new Guid("{687B0127-1246-496A-B80F-07DA0FC31C95}");

        public string Label => "Archive Email";

        public string Category => "Action";

        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Two outcome slots: index 0 is labelled Error and index 1 has an empty label, which
        /// DefaultNextActionIndex selects.
        /// </summary>
        public string[] NextActionLabels => new string[] { "Error", "" };

        public int DefaultNextActionIndex => 1;

        /// <summary>
        /// The only state that Serialize writes; every accepted version reads it back as a jagged
        /// Int32 array.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields)
        {
            return "...";
        }

#pragma warning disable CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
        public ISerializable Deserialize(TextDeserializer reader)
#pragma warning restore CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
        {
            // The leading version number picks the layout. Serialize always writes 2, so cases 0
            // and 1 are reached only for data this Serialize did not produce.
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    // Version 0 layout has two Int32 values before the offsets; they are read only
                    // to move the reader forward, and no property keeps them.
                    int mappingCount = reader.ReadInt32();
                    int parent = reader.ReadInt32();
#pragma warning disable CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
                    var settings1 = new ArchiveEmailSettings
                    {
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
#pragma warning restore CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
                    return settings1;
                case 1:
                    // Version 1 layout has an Int32 array before the offsets, which is likewise
                    // read only to move the reader forward.
                    int[] folders = reader.ReadArrayInt32s();
#pragma warning disable CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
                    var settings2 = new ArchiveEmailSettings
                    {
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
#pragma warning restore CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
                    return settings2;
                case 2:
#pragma warning disable CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
                    var settings3 = new ArchiveEmailSettings
                    {
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
#pragma warning restore CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
                    return settings3;
                default:
                    // Any other version throws, passing this type and the version that was read.
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // This tag must match case 2 of Deserialize, which expects the offsets right after it,
            // so changing what follows needs a matching case there.
            writer.Write(2);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(AppSettings appSettings, Control parent, String actionNumber, ServerInfo serverInfo, string[] groupNames,
            Guid workflowId, string workflowName, string[] passwords, int fitTypes, String pageSize, int jpegQuality, EvlaNia.Actions.Fields fields, bool trace)
        {
            // The box title joins the action number and label, e.g. "3 Archive Email - Setup".
            // Returning true reports setup as done.
            DevExpress.XtraEditors.XtraMessageBox.Show(parent, "Emails are archived as defined in the Import Email setup.", actionNumber + " " + Label + " - Setup");
            return true;
        }
    }
}
