using System;
using System.ComponentModel;
using System.Xml;

namespace EvlaNia.Actions.ExportToSharePoint
{
    /// <summary>
    /// Field descriptor built from the attributes of a field XML element.
    /// </summary>
    public class IndexField
    {
        public readonly string Id;
        internal readonly string Name;
        internal readonly string InternalName;
        internal readonly string FieldType;

        /// <summary>
        /// Throws NullReferenceException if ID, DisplayName, Name or Type is absent, and throws
        /// from Enum.Parse when Type is not a FieldType member, so only known field types are
        /// accepted.
        /// </summary>
        internal IndexField(XmlAttributeCollection attributes)
        {
            Id = attributes["ID"].Value;
            Name = attributes["DisplayName"].Value;
            InternalName = attributes["Name"].Value;
            FieldType = attributes["Type"].Value;
            var fieldType = (EvlaNia.SharePointCopy.FieldType)Enum.Parse(typeof(EvlaNia.SharePointCopy.FieldType), attributes["Type"].Value);
        }

        public override string ToString()
        {
            return Name;
        } 
    }
}
