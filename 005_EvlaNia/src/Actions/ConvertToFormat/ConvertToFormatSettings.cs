/*
 * Holds the setup of a workflow action that converts documents to a chosen format: the id of the
 * selected converter, a map of per-converter settings stored as byte arrays keyed by converter
 * type id, and the offsets for the next-action branches. Persistence is versioned: Serialize
 * writes a version 0 marker followed by FormatId, the dictionary and the offsets, and Deserialize
 * reads them back in that same order into a new instance. The nested multipage TIF converter
 * settings supply the default FormatId and persist their JPEG quality with the same version-0
 * scheme.
 */
using System;
using System.Collections.Generic;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;
using EvlaNia.Actions.ConvertToFormat.Converter.Tif;

namespace EvlaNia.Actions.ConvertToFormat
{
    public class ConvertToFormatSettings : IActionSettings, MiroNor.ISerializable
    {
        #region IActionSettings Members

        /// <summary>
        /// Each get builds a new Guid from the same literal, so every instance reports an equal id.
        /// </summary>
        public Guid TypeId
        {
            get
            {
                return new Guid("{CBC7A12B-7E2F-4DBD-8168-3DEF517149F4}");
            }
        }

        public string Label
        {
            get { return "Convert to Format"; }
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
        /// Two branches: index 0 is labelled "Error", index 1 has an empty label.
        /// </summary>
        public string[] NextActionLabels
        {
            get
            {
                return new string[] { "Error", "" };
            }
        }

        /// <summary>
        /// Selects index 1 of NextActionLabels, the branch with the empty label, not the "Error"
        /// one.
        /// </summary>
        public int DefaultNextActionIndex
        {
            get
            {
                return 1;
            }
        }

        public int[][] NextActionOffsets {get;set;}

        /// <summary>
        /// Ignores the fields and always returns an empty string.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return "";
        }

        /// <summary>
        /// Defaults to the multipage TIF converter; a temporary ConverterMultipageTifSettings is
        /// built only to read its TypeId.
        /// </summary>
        public Guid FormatId = new ConverterMultipageTifSettings().TypeId;
        /// <summary>
        /// Keys are converter type ids such as FormatId; each value holds that converter's settings
        /// as bytes.
        /// </summary>
        public IDictionary<Guid, byte[]> ConvertersSettings = new Dictionary<Guid, byte[]>();

        public ConvertToFormatSettings()
        {
            // A fresh instance starts with an outer array of zero rows rather than null.
            this.NextActionOffsets = new int[0][];
        }

        /// <summary>
        /// Only version 0 is understood; any other value throws DeserializeException carrying this
        /// type and the version read. A new object is returned and the receiver is left unchanged.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (version == 0)
            {
                // Object initializers run in the order written, so the three reads match the write
                // order in Serialize: FormatId, dictionary, offsets.
                return new ConvertToFormatSettings()
                {
                    FormatId = reader.ReadGuid(),
                    ConvertersSettings = reader.ReadDictionaryGuidArrayBytes(),
                    NextActionOffsets = reader.ReadArrayArrayInt32s()
                };
            }
            else
            {
                throw new RaltaVik.Exceptions.DeserializeException(this.GetType(), version);
            }
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(this.FormatId);
            // The cast selects the writer overload for key/value collections.
            writer.Write((ICollection<KeyValuePair<Guid, byte[]>>)this.ConvertersSettings);
            writer.Write(this.NextActionOffsets);
        }

        /// <summary>
        /// Returns false without showing any UI.
        /// </summary>
        public bool Setup(RaltaVik.AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            return false;
        }

        #endregion
    }
}

namespace EvlaNia.Actions.ConvertToFormat.Converter
{
    namespace Tif
    {
        public class ConverterMultipageTifSettings : MiroNor.ISerializable
        {
            #region ISerializable Members

            public Guid TypeId
            {
                get
                {
                    return new Guid("{4907A64D-1AEF-40A0-92B2-7DCCEC819893}");
                }
            }

            public string Label
            {
                get
                {
                    return "Multipage TIF";
                }
            }

            public override string ToString()
            {
                return this.Label;
            }

            public string Category
            {
                get
                {
                    return "PDF Converter";
                }
            }

            /// <summary>
            /// Used when no stored value has been read; Deserialize replaces it with the persisted
            /// number.
            /// </summary>
            public int JpegQuality = 70;

            public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
            {
                int version = reader.ReadInt32();
                if (version == 0)
                {
                    return new ConverterMultipageTifSettings() { JpegQuality = reader.ReadInt32() };
                }

                throw new DeserializeException(GetType(), version);
            }

            public void Serialize(MiroNor.TextSerializer writer)
            {
                writer.Write(0);
                writer.Write(JpegQuality);
            }
            #endregion
        }
    }
}
