using MiroNor;
using EvlaNia.Actions.Validate.Fields.Csv;

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// Contains types of IFieldData.
    /// </summary>
    public class FieldData
    {
        /// <summary>
        /// Returns an array of field data types.
        /// </summary>
        public static IFieldData[] FieldTypes()
        {
            // This is the lookup list for reading field data by TypeId. Every IFieldData type that
            // can be saved must appear here.
            return new IFieldData[]
            {
                new FieldDataCsv(),
                new FieldDataEmpty()
            };
        }
    }
}
