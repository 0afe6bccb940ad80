/*
 * Resolves field names to text blocks for one analyze result, building the lookup lazily on the
 * first query. Key-value pairs add their value blocks under the key text. Table columns, merged
 * across tables using the master form fields' alternate names, add whole-column blocks under a
 * line-item key. Keys that occur more than once are replaced by numbered keys so every entry holds
 * exactly one block, which the lookup relies on.
 */
using EvlaNia.Actions.Extract.Extract.AzureForm.Data;
using EvlaNia.Text;
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.OtherForm
{
    public class RuntimeBlockMap : OtherFormBase
    {
        private Dictionary<string, List<EvlaNia.Text.Block>> RuntimeKvpMap;
        private MasterFormField[] MasterFormFields;
        internal CreditCardFields CreditCardFields { get; set; }

        public RuntimeBlockMap(AnalyzeResult analyzeResult, MasterFormField[] masterFormFields)
        {
            AnalyzeResult = analyzeResult;
            MasterFormFields = masterFormFields;
        }

        /// <summary>
        /// Tries the main name and then each alternate in order, and the first map key whose
        /// newline-stripped text equals a name wins. A match counts as found only if its block has
        /// lines; an empty match returns false without trying the remaining names. No match gives a
        /// new empty block.
        /// </summary>
        public bool TryGetBlock(string mapValue, string[] alternateNames, out Block block)
        {
            if (RuntimeKvpMap is null)
            {
                InitializeMap();
            }

            var names = new List<string> { mapValue };
            if (alternateNames is null == false)
            {
                names.AddRange(alternateNames);
            }

            foreach (var name in names)
            {
                foreach (var kvpItem in RuntimeKvpMap)
                {
                    if (MatchBlock(name, kvpItem, out block))
                    {
                        return block.Lines.Count > 0;
                    }
                }
            }

            block = new Block();
            return false;
        }

        private static bool MatchBlock(string soughtValue, KeyValuePair<string, List<Block>> kvpItem, out Block block1)
        {
            if (OtherFormBase.StandardizeContent(kvpItem.Key) == soughtValue)
            {
                // keys in these dictionaries are made unique by
                // adding index if more than one value for a key
                if (kvpItem.Value.Count > 1) throw new Microsoft.VisualBasic.CompilerServices.InternalErrorException(
                    "RunTimeMap.GetBlock kvpItem.Value.Count > 1");
                block1 = kvpItem.Value[0];
                return true;
            }

            block1 = null;
            return false;
        }

        /// <summary>
        /// Example: key Total with two blocks becomes Total (1) and Total (2), numbered in list
        /// order even though the loop runs backwards.
        /// </summary>
        private void InitializeMap()
        {
            RuntimeKvpMap = new Dictionary<string, List<Block>>();
            AddBlocksFromKeyValuePairs();
            AddBlocksFromTables();

            var nameMap = new Dictionary<string, List<Block>>();
            var removals = new List<string>();
            foreach (var kvpItem in RuntimeKvpMap)
            {
                if (kvpItem.Value.Count > 1)
                {
                    for (var i = kvpItem.Value.Count - 1; i >= 0; i--)
                    {
                        var key = AppendIndex(kvpItem.Key, i + 1);
                        nameMap.Add(key, new List<Block> { kvpItem.Value[i] });
                        kvpItem.Value.RemoveAt(i);
                    }
                    removals.Add(kvpItem.Key);
                }
            }

            // Keys are removed after the loop because the dictionary cannot change while it is
            // being enumerated; emptying a value list during enumeration is allowed.
            foreach (var remove in removals)
            {
                RuntimeKvpMap.Remove(remove);
            }

            foreach (var keyValue in nameMap)
            {
                RuntimeKvpMap.Add(keyValue.Key, keyValue.Value);
            }
        }

        private void AddBlocksFromKeyValuePairs()
        {
            var keyValuePairs = AnalyzeResult.keyValuePairs;
            if (keyValuePairs is null) return;

            // Blocks are grouped under the raw key text; standardizing happens only at lookup.
            foreach (var keyValuePair in keyValuePairs)
            {
                if (!RuntimeKvpMap.ContainsKey(keyValuePair.key.content))
                {
                    RuntimeKvpMap[keyValuePair.key.content] = new List<Block>();
                }

                RuntimeKvpMap[keyValuePair.key.content].Add(keyValuePair.ToBlock());
            }
        }

        private void AddBlocksFromTables()
        {
            if (AnalyzeResult.tables is null) return;

            // Master form fields are passed so columns with alternate names merge before keys are
            // formed.
            var headerBlocksList = new HeaderBlockList(AnalyzeResult, MasterFormFields).Populate();
            foreach (var headerBlock in headerBlocksList)
            {
                foreach (var innerBlock in headerBlock.InnerBlocksList)
                {
                    if (innerBlock.RowItems.Count > 0)
                    {
                        var lineKey = global::EvlaNia.Actions.Extract.Extract.AzureForm.AzureForm.KeyLineItem(innerBlock.HeaderCell.content);
                        if (!RuntimeKvpMap.ContainsKey(lineKey))
                        {
                            RuntimeKvpMap[lineKey] = new List<Block>();
                        }

                        RuntimeKvpMap[lineKey].Add(innerBlock.ToBlock());
                    }
                }
            }
        }
    }
}
