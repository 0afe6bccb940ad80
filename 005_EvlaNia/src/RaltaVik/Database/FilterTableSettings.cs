/*
 * Keeps the filter settings for a table lookup: a switch plus arrays of field names, integer types
 * and value lists. Serialize writes version 0 and then these four values in order, and Deserialize
 * reads them in the same order into a new instance, throwing for any other version.
 * DbConnectionSettings.Find reads the Filter switch from the table settings and passes it on to
 * the connector.
 */
using System;
using RaltaVik.Exceptions;
using MiroNor;

namespace RaltaVik.Database
{
    public class FilterTableSettings : ISerializable
    {
        public Guid TypeId => new Guid("{2D82078F-7206-40D4-BB58-DDF3B3C179F7}");

        public string Label => "Filter Table";

        public string Category => "Settings";

        /// <summary>
        /// Arrays start empty rather than null, so a fresh instance can be serialized and iterated.
        /// </summary>
        public bool Filter = false;
        public string[] Fields = new string[0];
        public int[] Types = new int[0];
        public string[][] Values = new string[0][];

        /// <summary>
        /// Builds and returns a new instance instead of filling this one, so the caller must use
        /// the returned object.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader) {
            int version = reader.ReadInt32();
            switch (version) {
                case 0:
                    FilterTableSettings filterTableSettings = new FilterTableSettings();
                    filterTableSettings.Filter = reader.ReadBoolean();
                    filterTableSettings.Fields = reader.ReadArrayStrings();
                    filterTableSettings.Types = reader.ReadArrayInt32s();
                    filterTableSettings.Values = reader.ReadArrayArrayStrings();

                    return filterTableSettings;
            }
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer) {
            writer.Write(0);
            writer.Write(Filter);
            writer.Write(Fields);
            writer.Write(Types);
            writer.Write(Values);
        }
    }
}
