/*
 * Describes one DocuWare index field by id, name and type, with any table-column fields nested
 * beneath it. ToString returns only the name.
 */
using DocuWare.Platform.ServerClient;
using Dw = DocuWare.Platform.ServerClient;

namespace EvlaNia.Actions.ExportToDocuWare
{
    /// <summary>
    /// Represents a field (or a table field) in DocuWare
    /// </summary>
    public class IndexField
    {
        public readonly string Id;
        public readonly string Name;
        public readonly DWFieldType FieldType;
        public readonly IndexField[] TableFields;
        public IndexField(string id, string name, DWFieldType fieldType, IndexField[] tableFields = null)
        {
            Name = name;
            Id = id;
            FieldType = fieldType;
            // A null tableFields becomes an empty array, so TableFields is never null and can be
            // iterated without checks.
            TableFields = tableFields ?? new IndexField[0];
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
