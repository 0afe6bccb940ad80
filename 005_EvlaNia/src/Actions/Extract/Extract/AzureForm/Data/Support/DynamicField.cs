/*
 * Converts one JSON field from the rotor's custom dictionary into a Block. The BlockBase subclass
 * is chosen from the field's type property, and the sub-field from designators in its key. Keys
 * are hierarchical: the text before the first field-level separator names a parent object. That
 * parent is used to lend bounding regions to child fields that lack them, and in
 * ToBlockFromFixedTable to locate table rows. ToBlockFromDynamicArray and ToBlockFromFixedTable
 * gather many entries and concatenate their lines into one block, with each entry going through
 * the same single-field ToBlock path.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RaltaVik.Extensions;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    class DynamicField
    {
        /// <summary>
        /// Settable because ToBlockFromFixedTable swaps in each row's cell JSON before reusing
        /// ToBlock.
        /// </summary>
        private string Json { get; set; }
        /// <summary>
        /// The field's dictionary key, possibly carrying designators and separators; fixed for the
        /// life of the object.
        /// </summary>
        private string Key { get; }

        public DynamicField(string json, string mapValue)
        {
            Json = json;
            Key  = mapValue;
        }

        internal Block ToBlock(AzureFormRotor azureFormRotor)
        {
            // The JSON is parsed twice: once only to read its type, then again into the class that
            // knows that type's value property.
            FieldType fieldType = JsonConvert.DeserializeObject<DynamicFieldType>(Json).type;
            switch (fieldType)
            {
                case FieldType.String:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValueString>(Json));
                case FieldType.CountryRegion:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValueCountryRegion>(Json));
                case FieldType.Currency:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValueCurrency>(Json));
                case FieldType.Address:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValueAddress>(Json));
                case FieldType.PhoneNumber:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValuePhoneNumber>(Json));
                case FieldType.Date:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValueDate>(Json));
                case FieldType.Time:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValueTime>(Json));
                case FieldType.SelectionMark:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValueSelectionMark>(Json));
                case FieldType.Signature:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValueSignature>(Json));
                case FieldType.Number:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBaseWithValueNumber>(Json));
                // Object fields use the base class, whose item text is the raw content.
                case FieldType.Object:
                    return ToBlock(azureFormRotor, JsonConvert.DeserializeObject<BlockBase>(Json));
                default:
                    throw new Exception(string.Format("CustomField unable to recognize custom field type: {0}", fieldType));
            }
        }

        /// <summary>
        /// Regions are borrowed only when they are missing and the content is non-empty, since
        /// empty text never builds source info.
        /// </summary>
        private Block ToBlock(AzureFormRotor azureFormRotor, BlockBase blockBase)
        {
            if(blockBase.boundingRegions == null && !string.IsNullOrEmpty(blockBase.content))
            {
                // A key without a field-level separator has no parent to borrow from, so a
                // top-level field lacking regions is an error.
                if(Key.IndexOf(DynamicFields.SeparatorFieldLevel, StringComparison.Ordinal) < 0)  
                    throw new Exception("DynamicField no boundingRegions found for main key " + Key);

                // handle the case where a nested sub-field has been extracted without boundingRegions info
                // we can get the appropriate boundingRegions by retrieving the field's parent
                if(GetMainKeyJson(azureFormRotor.GetCustomDictionary(), out string json))
                {
                    // If the parent key is absent, the block keeps null regions and continues; a
                    // parent of any type other than Object throws inside GetSpecifiedKeyJson.
                    BlockBase mainKeyJsonBlockBase = JsonConvert.DeserializeObject<BlockBase>(json);
                    if(mainKeyJsonBlockBase.boundingRegions == null)
                        throw new Exception("DynamicField no boundingRegions found for parent key of " + Key);

                    blockBase.boundingRegions = mainKeyJsonBlockBase.boundingRegions.DeepCopy();
                }
            }

            // Designators are checked in this order, so a key matching several uses currency
            // first, then address, then content type; with none, the item text is used.
            if (DynamicFields.HasCurrencyDesignator(Key)) 
                return blockBase.ToBlock(azureFormRotor, DynamicFields.KeyDesignatorToBlockBaseCurrencyType(Key));

            if (DynamicFields.HasAddressDesignator(Key)) 
                return blockBase.ToBlock(azureFormRotor, DynamicFields.KeyDesignatorToBlockBaseAddressType(Key));

            if (DynamicFields.HasContentTypeDesignator(Key))
                return blockBase.ToBlock(azureFormRotor, DynamicFields.KeyDesignatorToBlockBaseContentTypeType(Key));

            return blockBase.ToBlock(azureFormRotor);
        }

        /// <summary>
        /// Text before the first field-level separator, or empty when there is none; for
        /// A&lt;sep&gt;B&lt;sep&gt;C this gives A.
        /// </summary>
        private string GetMainKey()
        {
            int separatorPosition = Key.IndexOf(DynamicFields.SeparatorFieldLevel, StringComparison.Ordinal);
            return 0 <= separatorPosition ? Key.Substring(0, separatorPosition) : string.Empty;
        }

        /// <summary>
        /// Text after the first separator, so A&lt;sep&gt;B&lt;sep&gt;C gives B&lt;sep&gt;C; empty
        /// when no separator exists.
        /// </summary>
        private string GetSubKey()
        {
            int separatorPosition = Key.IndexOf(DynamicFields.SeparatorFieldLevel, StringComparison.Ordinal);
            return 0 <= separatorPosition ? Key.Substring(separatorPosition + DynamicFields.SeparatorFieldLevel.Length) : string.Empty;
        }

        private bool GetMainKeyJson(Dictionary<string, string> customDictionary, out string json)
        {
            return GetSpecifiedKeyJson(GetMainKey(), customDictionary, out json);
        }

        /// <summary>
        /// Returns true only for a present key whose type is Object; a present key of any other
        /// type throws, and an absent key returns false with json null.
        /// </summary>
        private bool GetSpecifiedKeyJson(string specifiedKey, Dictionary<string, string> customDictionary, out string json)
        {
            const FieldType expectedFieldType = FieldType.Object;
            if (customDictionary.TryGetValue(specifiedKey, out json))
            {
                FieldType fieldType = JsonConvert.DeserializeObject<DynamicFieldType>(json).type;
                if (expectedFieldType == fieldType) 
                    return true;

                throw new Exception(string.Format("DynamicField: Internal error: expected FieldType {0}, found {1}", expectedFieldType, fieldType));
            }
            return false;
        }

        internal Block ToBlockFromDynamicArray(AzureFormRotor azureFormRotor)
        {
            // Convert a dynamicArray of dynamicField(s) into a single concatenated output block

            var block = new Block();

            // Element keys are looked up on the designator-free key, while each element's own
            // DynamicField is given the full designated key plus the index.
            string removeDesignator = DynamicFields.RemoveDesignator(Key); 
            
            bool foundAtLeastOneMatchingLine = false;
            Dictionary<string, string> customDictionary = azureFormRotor.GetCustomDictionary();
            int maxIndex = GetMaxIndex(customDictionary, removeDesignator);
            for (int keyIndex = 0; keyIndex <= maxIndex; keyIndex++)  // get all contiguous keys
            {
                string searchKey = string.Format("{0}.{1}", removeDesignator, keyIndex);
                // A gap in the indices adds one blank line so later elements keep their positions:
                // with elements 0 and 2 present, the block holds element 0's lines, a blank line,
                // then element 2's lines.
                if (!customDictionary.TryGetValue(searchKey, out string json))
                {
                    var blank = new Block(new EvlaNia.Text.Line(new WordGroup(string.Empty, null, 0f)));
                    block.AddLines(blank.Lines);
                }
                else
                {
                    Block lineBlock = new DynamicField(json, string.Format("{0}.{1}", Key, keyIndex)).ToBlock(azureFormRotor);
                    block.AddLines(lineBlock.Lines);
                    foundAtLeastOneMatchingLine = true;
                }
            }

            // If no index matched, the blank filler lines are dropped and a fresh empty Block is
            // returned instead.
            if (!foundAtLeastOneMatchingLine)
                return new Block();

            return block;
        }

        /// <summary>
        /// Any key that starts with the prefix followed by the array separator counts. With
        /// no match the result is 0, so index 0 is still tried.
        /// </summary>
        private static int GetMaxIndex(Dictionary<string, string> dictionary, string keySought)
        {
            int maxIndex = 0;
            Dictionary<string, string>.KeyCollection keys = dictionary.Keys;
            foreach (string key in keys)
            {
                if(key.StartsWith(keySought + DynamicFields.SeparatorArrayElement, StringComparison.Ordinal))
                {
                    int indexPosition = key.LastIndexOf(DynamicFields.SeparatorArrayElement, StringComparison.Ordinal);
                    if (0 > indexPosition) 
                        throw new Exception("ToBlockFromDynamicArray internal error: 0 > indexPosition");

                    if (!int.TryParse(key.Substring(indexPosition + 1), out int index)) // found index value following last SeparatorArrayElement
                        throw new Exception("ToBlockFromDynamicArray internal error: unable to parse int from '" + key + "'");

                    if(index > maxIndex)
                        maxIndex = index;
                }
            }
            return maxIndex;
        }

        internal Block ToBlockFromFixedTable(AzureFormRotor azureFormRotor)
        {
            // Rows are numbered from 1 and must be contiguous; the first missing row number ends
            // the table, so with rows 1 and 2 present and row 3 absent the result holds row 1's
            // lines, then row 2's.
            int rowIndex = 1;
            Block block = new Block();
            string mainKey = GetMainKey();

            // Get one contiguous table in its entirety as a single output block,
            // built from the concatenation of all contiguous rows.
            // We read the Json content using JSON Linq because we're not deserializing 'primitive objects' per se

            string MakeRowKey(string rowPrefix) { return string.Format("{0}{1}{2}{3}", mainKey, DynamicFields.SeparatorFieldLevel, rowPrefix, rowIndex); }
            string subKey = GetSubKey();

            // For each row number, the ROW-prefixed key is tried first and the bare numbered key
            // only if that is missing; whichever is found must be an Object, or
            // GetSpecifiedKeyJson throws.
            while (GetSpecifiedKeyJson(MakeRowKey("ROW"), azureFormRotor.GetCustomDictionary(), out string json) ||
                   GetSpecifiedKeyJson(MakeRowKey(string.Empty), azureFormRotor.GetCustomDictionary(), out json))
            {
                // A row lacking valueObject, or lacking the column named by the sub key, also ends
                // the table, keeping only the rows gathered so far.
                JToken token = JObject.Parse(json)["valueObject"];
                if (token == null)  // break out of loop
                    break;

                token = token[subKey];
                if (token == null) // break out of loop
                    break;

                // Json is overwritten with the cell's JSON so the single-field ToBlock converts
                // that cell under this field's Key; after the loop, Json holds the last cell read.
                Json = $"{token}";
                Block rowBlock = ToBlock(azureFormRotor);
                block.AddLines(rowBlock.Lines);
                rowIndex++;
            }

            return block;
        }
    }
}
