/*
 * Flattens the fields of one analyzed document from the service's JSON result into
 * CustomDictionary, which maps a flattened field name to the JSON text of that field's value.
 * Plain fields keep their own name, and fields inside an object become "object - field". Fields
 * inside an array of objects also carry a row suffix such as "Items - Price.0", while arrays of
 * plain values become "Items.0", "Items.1". The static helpers recognize and strip the
 * two-character designators that the schema side prepends to keys, and map them to BlockBase
 * sub-kinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class DynamicFields
    {
        /// <summary>
        /// Filled only by ParseCustomFieldsFromJson, and Dictionary.Add is used throughout. A
        /// flattened name produced twice therefore throws, for example when the same document is
        /// parsed twice into one instance.
        /// </summary>
        public Dictionary<string, string> CustomDictionary { get; private set; } = new Dictionary<string, string>();
        public Dictionary<int, RotationDictionaryItem> RotationDictionary { get; internal set; }

        /// <summary>
        /// Every designator used as a key prefix is this many characters long; the one-character
        /// constants only serve as the group tests in the Has...Designator methods.
        /// </summary>
        public const int DesignatorStringLength = 2;

        public const string DesignatorAddress = "@";
        public const string DesignatorAddressCity = "@1";
        public const string DesignatorAddressPostalCode = "@2";
        public const string DesignatorAddressHouseNumber = "@3";
        public const string DesignatorAddressCityDistrict = "@4";
        public const string DesignatorAddressCountryRegion = "@5";
        public const string DesignatorAddressHouse = "@6";
        public const string DesignatorAddressLevel = "@7";
        public const string DesignatorAddressPoBox = "@8";
        public const string DesignatorAddressRoad = "@9";
        public const string DesignatorAddressState = "@A";
        public const string DesignatorAddressStateDistrict = "@B";
        public const string DesignatorAddressStreetAddress = "@C";
        public const string DesignatorAddressSuburb = "@D";
        public const string DesignatorAddressUnit = "@E";

        public const string DesignatorCurrency = "$";
        public const string DesignatorCurrencyAmount = "$1";
        public const string DesignatorCurrencyCode = "$2";
        public const string DesignatorCurrencySymbol = "$3";

        public const string DesignatorContentType = "#";
        public const string DesignatorContentTypeContent = "#1";


        /// <summary>
        /// Also used by the schema class, so both sides build names in the same "parent - child"
        /// form.
        /// </summary>
        public static readonly string SeparatorFieldLevel = " - ";
        public static readonly string SeparatorArrayElement = ".";

        private readonly string[] _propertyNamesValueArray = new string[] { "valueArray" };
        private readonly string[] _propertyNamesValueObject = new string[] { "valueObject" };
        private const string JsonPropertyValueArray = "valueArray";
        private const string JsonPropertyValueObject = "valueObject";

        /// <summary>
        /// docIndex selects the entry under analyzeResult.documents, and each child of its fields
        /// object is a JSON property. An object field adds its members first and then its own name.
        /// An array field tries the object-row form first and falls back to the plain-value form if
        /// no element produced a row. An unrecognized type throws.
        /// </summary>
        public void ParseCustomFieldsFromJson(string json, int docIndex)
        {
            JObject jResult = JObject.Parse(json);

            foreach (JToken field in jResult["analyzeResult"]["documents"][docIndex]["fields"])
            {
                // field is the property, so First is its value object and the stored text is that
                // whole value.
                string itemKey = field.First.ToString();
                string objectName = DynamicFieldType.GetPropertyName(field, out FieldType type);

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
                        CustomDictionary.Add(objectName, itemKey);
                        break;
                    case FieldType.Object:
                        IJEnumerable<JToken> jtokenObject = GetJTokenEnumerable(_propertyNamesValueObject, field, out var name);
                        AddFields(jtokenObject, name);
                        CustomDictionary.Add(name, itemKey);
                        break;
                    case FieldType.Array:
                        IJEnumerable<JToken> jtokenArray = GetJTokenEnumerable(_propertyNamesValueArray, field, out var arrayName);
                        if (! AddValueArrayObjects(jtokenArray,arrayName))
                        {
                            AddValueArrayArray(jtokenArray, arrayName);
                        }
                        break;
                    default:
                        throw new Exception($"CustomFields unable to recognize custom field type: {type}");
                }
            }
        }

        /// <summary>
        /// Each element's valueObject members are added under a row number that advances only when
        /// the element yields members. With elements 0 and 2 filled and element 1 empty, the rows
        /// are 0 and 1. Returns false when no element yields a row, and in that case nothing has
        /// been added.
        /// </summary>
        private bool AddValueArrayObjects(IJEnumerable<JToken> valueArray, string arrayName)
        {
            int dictionaryRowIndex = 0;
            int valueArrayCount = valueArray.Children().Count();

            for (int valueArrayIndex = 0; valueArrayIndex < valueArrayCount; valueArrayIndex++)
            {
                IJEnumerable<JToken> subItem = valueArray[valueArrayIndex][JsonPropertyValueObject];
                if (AddFields(subItem, arrayName, dictionaryRowIndex))
                {
                    dictionaryRowIndex++;
                }
            }

            if (dictionaryRowIndex == 0)
            {
                return false;
            }

            // add extra blank "new object" to dictionary only

            List<string> arrayOfObjects = new List<string>();
            // Collects the field stems of this array by cutting each key such as "Items - Price.0"
            // at its first dot, which gives "Items - Price".
            foreach (string key in CustomDictionary.Keys)
            {
                if (key.StartsWith($"{arrayName}{SeparatorFieldLevel}"))
                {
                    int endIndex = key.IndexOf(SeparatorArrayElement, StringComparison.InvariantCulture);
                    arrayOfObjects.Add(key.Substring(0, endIndex));
                }
            }

            var uniqueListOfarrayOfObjects = arrayOfObjects.Distinct().ToList();
            foreach (string arrayName2 in uniqueListOfarrayOfObjects)
            {
                // Each stem gets a "{}" placeholder at the last element position, count - 1,
                // unless a row already exists there. With three elements but only two filled rows,
                // "Items - Price.2" is added as "{}".
                string key = $"{arrayName2}{SeparatorArrayElement}{valueArrayCount - 1}";
                if (!CustomDictionary.ContainsKey(key))
                {
                    CustomDictionary.Add(key, "{}");
                }
            }
            return true;
        }

        /// <summary>
        /// Handles arrays whose elements have no valueObject members. Each element's full JSON text
        /// is stored under the array name plus its zero-based position.
        /// </summary>
        private void AddValueArrayArray(IJEnumerable<JToken> valueArray, string arrayName)
        {
            IJEnumerable<JToken> children = valueArray.Children();

            int index = 0;
            foreach (JToken child in children)
            {
                CustomDictionary.Add($"{arrayName}{SeparatorArrayElement}{index++}", $"{child}");
            }
        }

        /// <summary>
        /// Returns true when the object had at least one member. rowIndex, when given, is appended
        /// to each member name.
        /// </summary>
        private bool AddFields(IJEnumerable<JToken> subItem, string arrayName, int? dictionaryRowIndex = null)
        {
            long numberOfLoads = 0;
            foreach (JToken fields in subItem.Children())
            {
                AddFieldToDict(arrayName, fields, dictionaryRowIndex);
                numberOfLoads++;
            }

            return numberOfLoads > 0;
        }

        /// <summary>
        /// propertyNames is a path of one or two keys looked up inside the field's value, for
        /// example items then properties, and a longer path throws. The result can be empty when a
        /// key is not present, which DocTypeToDictionary checks.
        /// </summary>
        internal static IJEnumerable<JToken> GetJTokenEnumerable(string[] propertyNames, JToken fieldToken, out string objectName)
        {
            objectName = DynamicFieldType.GetPropertyName(fieldToken, out FieldType type);

            JEnumerable<JToken> tokenFieldChildren = fieldToken.Children();
            IJEnumerable<JToken> valueToken = tokenFieldChildren[propertyNames[0]];

            if (propertyNames.Length > 2)
            {
                throw new Exception($"{nameof(ParseCustomFieldsFromJson)} too many property names");
            }
            if (2 == propertyNames.Length)
            {
                valueToken = valueToken[propertyNames[1]];
            }
            return valueToken;
        }

        private void AddFieldToDict(string objectName, JToken subItem, int? rowIndex = null)
        {
            string propertyName = DynamicFieldType.GetPropertyName(subItem, out FieldType type);

            if (rowIndex != null)
            {
                propertyName += $"{SeparatorArrayElement}{rowIndex}";
            }
            // Stores the member's value text, not the whole property.
            CustomDictionary.Add($"{objectName}{SeparatorFieldLevel}{propertyName}", $"{subItem.First}");
        }

        /// <summary>
        /// Tests only the first character, so any key starting with @, $ or # counts.
        /// </summary>
        internal static bool HasDesignator(string key)
        {
            return HasAddressDesignator(key) || HasCurrencyDesignator(key) || HasContentTypeDesignator(key);
        }
        internal static bool HasAddressDesignator(string key)
        {
            return key.StartsWith(DesignatorAddress);
        }

        internal static bool HasCurrencyDesignator(string key)
        {
            return key.StartsWith(DesignatorCurrency);
        }

        internal static bool HasContentTypeDesignator(string key)
        {
            return key.StartsWith(DesignatorContentType);
        }

        /// <summary>
        /// Strips the two designator characters, so "$1Total" becomes "Total"; a key without a
        /// designator is returned as is.
        /// </summary>
        internal static string RemoveDesignator(string key)
        {
            if (HasDesignator(key))
            {
                return key.Substring(DesignatorStringLength);
            }
            return key;
        }

        /// <summary>
        /// Expects a full two-character currency designator; "$" followed by any other character
        /// throws.
        /// </summary>
        internal static BlockBase.Currency KeyDesignatorToBlockBaseCurrencyType(string key)
        {
            if (key.StartsWith(DesignatorCurrencyAmount)) { return BlockBase.Currency.Amount; }
            if (key.StartsWith(DesignatorCurrencyCode)) { return BlockBase.Currency.Code; }
            if (key.StartsWith(DesignatorCurrencySymbol)) { return BlockBase.Currency.Symbol; }
            throw new Exception($"{nameof(KeyDesignatorToBlockBaseCurrencyType)} unable to recognize key '{key}'");
        }

        /// <summary>
        /// Unlike the currency and content-type mappings, a key starting with "@" but matching none
        /// of the listed designators falls back to Content instead of throwing.
        /// </summary>
        internal static BlockBase.Address KeyDesignatorToBlockBaseAddressType(string key)
        {
            if (key.StartsWith(DesignatorAddressCity)) { return BlockBase.Address.City; }
            if (key.StartsWith(DesignatorAddressCityDistrict)) { return BlockBase.Address.CityDistrict; }
            if (key.StartsWith(DesignatorAddressCountryRegion)) { return BlockBase.Address.CountryRegion; }
            if (key.StartsWith(DesignatorAddressHouse)) { return BlockBase.Address.House; }
            if (key.StartsWith(DesignatorAddressHouseNumber)) { return BlockBase.Address.HouseNumber; }
            if (key.StartsWith(DesignatorAddressLevel)) { return BlockBase.Address.Level; }
            if (key.StartsWith(DesignatorAddressPoBox)) { return BlockBase.Address.PoBox; }
            if (key.StartsWith(DesignatorAddressPostalCode)) { return BlockBase.Address.PostalCode; }
            if (key.StartsWith(DesignatorAddressRoad)) { return BlockBase.Address.Road; }
            if (key.StartsWith(DesignatorAddressState)) { return BlockBase.Address.State; }
            if (key.StartsWith(DesignatorAddressStateDistrict)) { return BlockBase.Address.StateDistrict; }
            if (key.StartsWith(DesignatorAddressStreetAddress)) { return BlockBase.Address.StreetAddress; }
            if (key.StartsWith(DesignatorAddressSuburb)) { return BlockBase.Address.Suburb; }
            if (key.StartsWith(DesignatorAddressUnit)) { return BlockBase.Address.Unit; }

            return BlockBase.Address.Content;
        }

        /// <summary>
        /// Only "#1" is recognized; anything else throws.
        /// </summary>
        internal static BlockBase.ContentType KeyDesignatorToBlockBaseContentTypeType(string key)
        {
            if (key.StartsWith(DesignatorContentTypeContent)) { return BlockBase.ContentType.Content; }
            throw new Exception($"{nameof(KeyDesignatorToBlockBaseContentTypeType)} unable to recognize key '{key}'");
        }
    }
}
