/*
 * Turns the docTypes section of a model description into a flat list of every field the schema
 * declares, with types and descriptions. ParseFieldSchemaKeys walks each doc type's fieldSchema,
 * and DocTypeToDictionary expands objects and arrays into "parent - child" names. SafeAdd stores
 * each name once and expands address and currency fields into designator-prefixed sub-entries that
 * DynamicFields can later recognize. SchemaDictionary keeps its entries across calls, so one
 * instance accumulates the fields of every parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class DynamicFieldsSchema
    {
        /// <summary>
        /// The key is the lookup key, possibly with a designator prefix. The value is display name,
        /// type name and description joined by a backtick, for example key "$1Total" with value
        /// "Total - amount`Currency`" followed by the description.
        /// </summary>
        private Dictionary<string, string> SchemaDictionary { get; set; } = new Dictionary<string, string>();

        private readonly string[] _propertyNamesItemsProperties = new string[] { "items", "properties" };
        private readonly string[] _propertyNamesProperties = new string[] { "properties" };
        private const string JsonPropertyItems = "items";
        private const string JsonPropertyProperties = "properties";

        /// <summary>
        /// A field repeated across doc types is stored once, for the first doc type that declares
        /// it. The list holds four entries per stored field in turn: key, display name, type and
        /// description. A String field "Ship" gives "Ship", "Ship", "String", then its description.
        /// </summary>
        public List<string> ParseFieldSchemaKeys(JObject jObject)
        {

            // Each child of docTypes is a property whose name is the doc type, and that name is
            // used to index back into docTypes for its fieldSchema.
            foreach (JToken token in jObject["docTypes"].Children())
            {
                string docTypesPropertyName = DynamicFieldType.GetPropertyName(token, out FieldType type);

                foreach (JToken child in jObject["docTypes"][docTypesPropertyName]["fieldSchema"].Children())
                {
                    DocTypeToDictionary(child);
                }
            }


            List<string> results = new List<string>();

            foreach (KeyValuePair<string, string> kvp in SchemaDictionary)
            {
                results.Add(kvp.Key);
                results.AddRange(ToNameTypeAndDesc(kvp.Value));
            }

            return results;
        }

        /// <summary>
        /// Joins the three parts of a stored value; ToNameTypeAndDesc splits on the same character.
        /// </summary>
        const char separator = '`';

        /// <summary>
        /// Uses the same separator DynamicFields puts between levels, so sub-entry display names
        /// such as "Ship - city" follow the "parent - child" form.
        /// </summary>
        private static readonly string AddressSubtypeSeparator = DynamicFields.SeparatorFieldLevel;
        private static readonly string CurrencySubtypeSeparator = DynamicFields.SeparatorFieldLevel;

        private string[] ToNameTypeAndDesc(string kvpValue)
        {
            return kvpValue.Split(separator);
        }

        /// <summary>
        /// Plain types are stored under their own name and type. An object stores its own name,
        /// typed as String, and then each member as "object - member" with the member's type. An
        /// array stores only its item members, found under items then properties. When nothing is
        /// found at that path, as for an array of plain strings, only the field's own name is
        /// stored, typed as String.
        /// </summary>
        private void DocTypeToDictionary(JToken child)
        {
            string propertyName = DynamicFieldType.GetPropertyName(child, out FieldType type);
            string description = DynamicFieldType.GetPropertyDescription(child);

            
            switch (type)
            {
                case FieldType.String:
                case FieldType.Address:
                case FieldType.PhoneNumber:
                case FieldType.CountryRegion:
                case FieldType.Currency:
                case FieldType.Number:
                case FieldType.Date:
                case FieldType.Time:
                case FieldType.SelectionMark:
                case FieldType.Signature:
                    {
                        SafeAdd(propertyName, description, type);
                        break;
                    }
                case FieldType.Object:
                case FieldType.Array:
                    {
                        IJEnumerable<JToken> jToken = DynamicFields.GetJTokenEnumerable(FieldType.Object == type ? _propertyNamesProperties : _propertyNamesItemsProperties, child, out string name);
                        if (! jToken.Any())
                        {
                            SafeAdd(name, description);
                            break;
                        }
                        if(FieldType.Object == type)
                        {
                            SafeAdd(name, description);
                        }

                        // Each element is a member property, so nested address or currency members
                        // get their own designator sub-entries through SafeAdd.
                        JToken[] elementsToken = (jToken).Children().ToArray();
                        foreach (JToken element in elementsToken)
                        {
                            AddFieldToDict(name, element);
                        }
                        break;
                    }
                default:
                    {
                        throw new Exception($"{nameof(DocTypeToDictionary)} unable to recognize fieldType '{type}'");
                    }
            }
        }

        string PrependAddressCityTag(string displayName) { return DynamicFields.DesignatorAddressCity + displayName; }
        string PrependAddressCityDistrictTag(string displayName) { return DynamicFields.DesignatorAddressCityDistrict + displayName; }
        string PrependAddressCountryRegionTag(string displayName) { return DynamicFields.DesignatorAddressCountryRegion + displayName; }
        string PrependAddressHouseTag(string displayName) { return DynamicFields.DesignatorAddressHouse + displayName; }
        string PrependAddressHouseNumberTag(string displayName) { return DynamicFields.DesignatorAddressHouseNumber + displayName; }
        string PrependAddressLevelTag(string displayName) { return DynamicFields.DesignatorAddressLevel + displayName; }
        string PrependAddressPoBoxTag(string displayName) { return DynamicFields.DesignatorAddressPoBox + displayName; }
        string PrependAddressPostalCodeTag(string displayName) { return DynamicFields.DesignatorAddressPostalCode + displayName; }
        string PrependAddressRoadTag(string displayName) { return DynamicFields.DesignatorAddressRoad + displayName; }
        string PrependAddressStateTag(string displayName) { return DynamicFields.DesignatorAddressState + displayName; }
        string PrependAddressStateDistrictTag(string displayName) { return DynamicFields.DesignatorAddressStateDistrict + displayName; }
        string PrependAddressStreetAddressTag(string displayName) { return DynamicFields.DesignatorAddressStreetAddress + displayName; }
        string PrependAddressSuburbTag(string displayName) { return DynamicFields.DesignatorAddressSuburb + displayName; }
        string PrependAddressUnitTag(string displayName) { return DynamicFields.DesignatorAddressUnit + displayName; }

        string PrependCurrencyAmountTag(string displayName) { return DynamicFields.DesignatorCurrencyAmount + displayName; }
        string PrependCurrencyCodeTag(string displayName) { return DynamicFields.DesignatorCurrencyCode + displayName; }
        string PrependCurrencySymbolTag(string displayName) { return DynamicFields.DesignatorCurrencySymbol + displayName; }

        private void AddFieldToDict(string tableName, JToken element)
        {
            string propertyName = tableName + DynamicFields.SeparatorFieldLevel + DynamicFieldType.GetPropertyName(element, out FieldType type);
            string description = DynamicFieldType.GetPropertyDescription(element);
            SafeAdd(propertyName, description, type);
        }

        /// <summary>
        /// A name is skipped when it is already present plainly, as a currency amount entry, or as
        /// an address city entry. This catches earlier address and currency expansions of the same
        /// name.
        /// </summary>
        private void SafeAdd(string fieldName, string description, FieldType fieldType = FieldType.String)
        {
            string NameTypeAndDesc(string displayName)
            {
                StringBuilder nameTypeAndDesc = new StringBuilder(displayName);
                nameTypeAndDesc.Append(separator);
                // Appends the enum value's name, for example Address.
                nameTypeAndDesc.Append(fieldType);
                nameTypeAndDesc.Append(separator);
                nameTypeAndDesc.Append(description);
                return nameTypeAndDesc.ToString();
            }

            if (!SchemaDictionary.ContainsKey(fieldName) &&
                !SchemaDictionary.ContainsKey(PrependCurrencyAmountTag(fieldName)) &&
                !SchemaDictionary.ContainsKey(PrependAddressCityTag(fieldName)))
            {
                // Address fields store the plain name plus fourteen prefixed sub-entries, one per
                // address part, each with the address field's type and description.
                if (FieldType.Address == fieldType)
                {
                    string fieldNameWithoutPrefix = fieldName;
                    SchemaDictionary.Add(fieldName, NameTypeAndDesc(fieldName));
                    SchemaDictionary.Add(PrependAddressCityTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "city"));
                    SchemaDictionary.Add(PrependAddressCityDistrictTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "cityDistrict"));
                    SchemaDictionary.Add(PrependAddressCountryRegionTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "countryRegion"));
                    SchemaDictionary.Add(PrependAddressHouseTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "house"));
                    SchemaDictionary.Add(PrependAddressHouseNumberTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "houseNumber"));
                    SchemaDictionary.Add(PrependAddressLevelTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "level"));
                    SchemaDictionary.Add(PrependAddressPoBoxTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "poBox"));
                    SchemaDictionary.Add(PrependAddressPostalCodeTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "postalCode"));
                    SchemaDictionary.Add(PrependAddressRoadTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "road"));
                    SchemaDictionary.Add(PrependAddressStateTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "state"));
                    SchemaDictionary.Add(PrependAddressStateDistrictTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "stateDistrict"));
                    SchemaDictionary.Add(PrependAddressStreetAddressTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "streetAddress"));
                    SchemaDictionary.Add(PrependAddressSuburbTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "suburb"));
                    SchemaDictionary.Add(PrependAddressUnitTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + AddressSubtypeSeparator + "unit"));
                }
                else if (FieldType.Currency == fieldType)
                {
                    // Currency fields store only three prefixed sub-entries, for amount, code and
                    // symbol, and no plain entry. The duplicate check above finds them through the
                    // amount key.
                    string fieldNameWithoutPrefix = fieldName;
                    SchemaDictionary.Add(PrependCurrencyAmountTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + CurrencySubtypeSeparator + "amount"));
                    SchemaDictionary.Add(PrependCurrencyCodeTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + CurrencySubtypeSeparator + "currencyCode"));
                    SchemaDictionary.Add(PrependCurrencySymbolTag(fieldNameWithoutPrefix), NameTypeAndDesc(fieldName + CurrencySubtypeSeparator + "currencySymbol"));
                }
                else
                {
                    // Every other type is stored once under its plain name.
                    SchemaDictionary.Add(fieldName, NameTypeAndDesc(fieldName));
                }
            }
        }
    }
}
