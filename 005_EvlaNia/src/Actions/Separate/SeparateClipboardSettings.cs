/*
 * Holds a Fields collection and a SeparateDocumentSettings object under a fixed type id, label and
 * category. Serialize writes version 0 followed by both members. Deserialize accepts only version
 * 0, reads the members in the same order into a new instance, and throws DeserializeException for
 * any other version.
 */
using System;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Separate
{
    public class SeparateClipboardSettings : ISerializable
    {
        public Guid TypeId => new Guid("{FB5EE255-7435-421C-A091-F3141EF80136}");

        public string Label => "Separate Clipboard";

        public Fields Fields = new Fields();
        public SeparateDocumentSettings SeparateSettings = new SeparateDocumentSettings();

        public string Category => "Settings";

        #region Constructors

        public SeparateClipboardSettings()
        {
        }

        #endregion

        #region ISerializable Members

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (version == 0)
            {
                return new SeparateClipboardSettings { Fields = reader.Read<Fields>(), SeparateSettings = reader.Read<SeparateDocumentSettings>() };
            }
            throw new DeserializeException(GetType(),  version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Fields);
            writer.Write(SeparateSettings);
        }

        #endregion
    }
}
