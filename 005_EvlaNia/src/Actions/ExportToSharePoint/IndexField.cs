/*
 * Describes one index column read from an XML element's attributes. It keeps the column's ID,
 * display name, internal name, type and optional length, and prints as its display name.
 */
using System;
using System.ComponentModel;
using System.Xml;

namespace EvlaNia.SharePoint
{
    public class IndexField
    {
        public readonly string Id;
        internal readonly string Name;
        internal readonly string InternalName;
        internal readonly string FieldType;
        /// <summary>
        /// The column's MaxLength attribute, or -1 when it has none (no limit).
        /// </summary>
        internal readonly int MaxLength;

        /// <summary>
        /// The ID, DisplayName, Name and Type attributes are read without null checks, so a missing
        /// one throws.
        /// </summary>
        internal IndexField(XmlAttributeCollection attributes)
        {
            Id = attributes["ID"].Value;
            Name = attributes["DisplayName"].Value;
            InternalName = attributes["Name"].Value;
            FieldType = attributes["Type"].Value;
            // For example, MaxLength="255" gives 255. A value that is not a number makes
            // Convert.ToInt32 throw.
            MaxLength = attributes["MaxLength"] == null ? -1 : Convert.ToInt32(attributes["MaxLength"].Value);
            var fieldType = (EvlaNia.SP.Copy.FieldType)Enum.Parse(typeof(EvlaNia.SP.Copy.FieldType), attributes["Type"].Value);
        }

        public override string ToString()
        {
            return Name;
        } 
    }
}
