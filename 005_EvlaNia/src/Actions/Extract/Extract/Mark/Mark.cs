/*
 * Keeps a text value and an image selection as a serializable settings item, stored as version 1
 * followed by the value and then the selection.
 */
using System;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Controls;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
    public class Mark : ISerializable
    {
        public Guid TypeId => new Guid("{A7433B6B-6F2C-4BA7-9547-010055C6C8C0}");
        public string Label => "Mark";
        public string Category => "Settings";

        /// <summary>
        /// Reads the fields in the order Serialize writes them; any version other than 1 throws.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        { int version = reader.ReadInt32(); switch (version) { case 1: return new Mark { Value = reader.ReadString(), ImageSelection = reader.Read<EvlaNia.Controls.ImageSelection>() }; default: throw new DeserializeException(GetType(), version); } }
        public void Serialize(TextSerializer writer)
        { writer.Write(1); writer.Write(Value); writer.Write((ISerializable)ImageSelection); }
        public string Value = string.Empty;
        public ImageSelection ImageSelection = new ImageSelection();
    }
}
