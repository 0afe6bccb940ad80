/*
 * Keeps the list of exporter fields for a REST export plus string values keyed by workflow field
 * id. Five fixed fields carry constant ids so other code can find them. The ExporterFields setter
 * appends any fixed field missing from the assigned array, and Deserialize assigns through that
 * setter, so loaded settings regain them too. Serialize and Deserialize share format 1 and must
 * read and write in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaltaVik;
using MiroNor;

namespace EvlaNia.Actions.ExportToRestApi
{
    public class ExporterFieldsSettings : ISerializable
    {
        // Fixed ids the runtime plugin uses to find its exporter fields.
        public static Field AccessToken = new Field { Id = new Guid("{DC8B4EC6-FFA3-4045-AD56-89A55336DCBA}"), FieldLabel = "Access token" };
        public static Field AccessExpiresIn = new Field { Id = new Guid("{B08AB557-7DEA-4CEA-A9AE-6E852E631110}"), FieldLabel = "Expires in" };
        public static Field AccessExpiresAt = new Field { Id = new Guid("{480C0D6D-2556-42AB-853B-9C607C8FFEC7}"), FieldLabel = "Expires at" };
        public static Field RefreshToken = new Field { Id = new Guid("{5981D7CB-E93A-4A12-8F0F-D035C2F4C1F9}"), FieldLabel = "Refresh token" };
        public static Field BodyInsert = new Field { Id = new Guid("{B3D1F8B2-35C1-49CF-AF55-87A9557D7CF7}"), FieldLabel = "Body insert", Comment = "Used when the request body consists of 2 different formats" };
        public static Field[] OAuth2Fields = [];
        public static Field[] DefaultFields = [AccessToken, AccessExpiresIn, AccessExpiresAt, RefreshToken, BodyInsert];

        /// <summary>
        /// The initializer bypasses the setter, so a new instance refers to the static
        /// DefaultFields array until ExporterFields is assigned.
        /// </summary>
        Field[] m_ExporterFields = DefaultFields;
        public Field[] ExporterFields { // make sure exporter fields does contain the fixed field ids
            get => m_ExporterFields;
            // Example: assigning [AccessToken, X] gives [AccessToken, X, AccessExpiresIn,
            // AccessExpiresAt, RefreshToken, BodyInsert]. The given order is kept and matching is
            // by Id only, so a field with a fixed Id but a new label stays as supplied.
            set { var fields = value.ToList();
                fields.AddRange(DefaultFields.Where(defaultField => value.All(field => field.Id != defaultField.Id)));
                m_ExporterFields = fields.ToArray(); }
        }

        public IDictionary<Guid, string> WorkflowFieldValues = new Dictionary<Guid, string>();
        
        public Guid TypeId { get { return new Guid("{DC9CCA23-4C17-4F7B-81E9-BBF1D0A57446}"); } }
        public string Label { get { return "Exporter Fields"; } }
        public override string ToString() => Label;
        public string Category { get { return "Settings"; } }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The leading format number selects the layout; any value other than 1 throws
            // DeserializeException.
            int format = reader.ReadInt32();
            switch (format)
            {
                case 1:
                    return new ExporterFieldsSettings()
                    {   // order must be the same as in Serialize
                        ExporterFields = reader.ReadArray<Field>(),
                        WorkflowFieldValues = reader.ReadDictionaryGuidString()
                    };
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), format);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(1); // format
            writer.Write(ExporterFields); writer.Write(WorkflowFieldValues);
        }
    }
}
