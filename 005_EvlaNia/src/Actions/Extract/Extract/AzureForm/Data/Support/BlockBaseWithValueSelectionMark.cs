/*
 * Selection mark field whose item text is valueSelectionMark alone, empty when null.
 */
namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    class BlockBaseWithValueSelectionMark : BlockBase
    {
        public string valueSelectionMark { get; set; }

        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueSelectionMark);
        }
    }
}
