/*
 * Stores the tooltip text for a duplicate-value button, writes it after version 0, and fetches the
 * text of a chosen field from a map of field values.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.Validate
{
    public class DuplicateFieldSettings : MiroNor.ISerializable
    {
        /// <summary>
        /// Default used by new instances; Deserialize replaces it with the stored text.
        /// </summary>
        public string Tooltip = "Copy value from...";

        #region ISerializable Members

        public Guid TypeId
        {
            get { return new Guid("{CC2B5E3C-CC9D-45F9-908A-0B2C61B03B12}"); }
        }

        public string Label
        {
            get { return "Duplicate Button"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }

        /// <summary>
        /// Returns a new instance. Only version 0 is known, and any other version throws
        /// DeserializeException.
        /// </summary>
        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    {
                        return new DuplicateFieldSettings()
                        {
                            Tooltip = reader.ReadString()
                        };
                    }
            }
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Tooltip);
        }
        #endregion

        /// <summary>
        /// Looks up fieldId in fieldValues through the GetValue extension and returns that entry's
        /// Value rendered by Text(true); Tooltip plays no part.
        /// </summary>
        public string Duplicate(IDictionary<Guid, FieldValue> fieldValues, Guid fieldId)
        {
            return fieldValues.GetValue(fieldId).Value.Text(true);
        }

    }// class
}
