/*
 * One enabled/disabled name–value row with a description, used by RequestSettings for both query
 * parameters and headers. Key and Value are string arrays rather than single strings;
 * RequestSettings' default Authorization header splits its value into two parts. Rows are written
 * as format 0: the flag, the description, then both arrays in that order.
 */
using System;
using MiroNor;

namespace EvlaNia.Actions.ExportToRestApi
{
    public class QueryParameter : ISerializable
    {
        public bool Enabled = true;
        public string Description = string.Empty;
        public string[] Key = [];
        public string[] Value = [];
        
        public Guid TypeId { get { return new Guid("{EAD3723A-EC57-4DA1-9D50-DDAE4D3A3952}"); } }
        public string Label { get { return "Rest Api Query Parameter"; } }
        public override string ToString() => Label;
        public string Category { get { return "Settings"; } }

        public QueryParameter() { }
        /// <summary>
        /// Stores the arrays as given; enabled defaults to true, while RequestSettings passes false
        /// for its default header rows.
        /// </summary>
        public QueryParameter(string description, string[] key, string[] value, bool enabled = true)
        {
            Enabled = enabled;
            Description = description;
            Key = key;
            Value = value;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Only format 0 is known; the reads below must follow the write order in Serialize.
            int format = reader.ReadInt32();
            switch (format)
            {
                case 0:
                    return new QueryParameter()
                    {   // order must be the same as in Serialize
                        Enabled = reader.ReadBoolean(), Description = reader.ReadString(),
                        Key = reader.ReadArrayStrings(), Value = reader.ReadArrayStrings()
                    };
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), format);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0); // format
            writer.Write(Enabled); writer.Write(Description);
            writer.Write(Key); writer.Write(Value);
        }
    }
}
