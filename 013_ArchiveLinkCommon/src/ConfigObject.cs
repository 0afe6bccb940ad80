/*
 * Gives named configuration objects a string form built by reflection over their public instance
 * properties. ToNameValueCollection turns each readable non-null property into a string.
 * FromNameValueCollection reads them back through type converters, and Parse feeds a
 * "key=value;key=value" string into it. The storage extensions use the Name and SectionName of
 * each object to place it in the shared config file.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ArchiveLinkCommon
{
    public abstract class ConfigObject
    {
        public abstract string Name { get; set; }

        [Browsable(false)]
        public abstract string SectionName { get; }

        public NameValueCollection ToNameValueCollection()
        {
            var nvc = new NameValueCollection();
            // SectionName is public, so it is written out too; it has no setter, so reading back
            // skips it.
            var props = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var prop in props)
            {
                if (!prop.CanRead) continue;
                // Properties that are null are left out, so a later read leaves them unchanged.
                var val = prop.GetValue(this);
                if (val != null)
                    nvc.Add(prop.Name, val.ToString());
            }

            return nvc;
        }

        public void FromNameValueCollection(NameValueCollection collection)
        {
            var props = this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var prop in props)
            {
                if (!prop.CanWrite) continue;

                string value = collection[prop.Name];
                if (value == null) continue;

                try
                {
                    // A type whose converter cannot read strings is skipped silently; only a
                    // failed conversion raises the wrapped exception, which names the property and
                    // value.
                    var converter = System.ComponentModel.TypeDescriptor.GetConverter(prop.PropertyType);
                    if (converter.CanConvertFrom(typeof(string)))
                    {
                        object converted = converter.ConvertFromInvariantString(value);
                        prop.SetValue(this, converted);
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException(
                        $"Fehler beim Setzen von Property '{prop.Name}' mit Wert '{value}': {ex.Message}", ex);
                }
            }
        }

        public void Parse(string ConnectionParams)
        {
            NameValueCollection parameters = new NameValueCollection();

            // Split the parameters by semicolon
            var pairs = ConnectionParams.Split(';');
            foreach (var pair in pairs)
            {
                var keyValue = pair.Split('=');
                // Pieces with no '=' or more than one, such as "k=a=b", are dropped, as are empty
                // pieces from a trailing ';'. Keys are not trimmed. A repeated key like "x=1;x=2"
                // is appended, so the collection returns "1,2" for x.
                if (keyValue.Length == 2)
                {
                    parameters.Add(keyValue[0], keyValue[1]);
                }
            }
            // handle parameters
            FromNameValueCollection(parameters);

        }
    }

}
