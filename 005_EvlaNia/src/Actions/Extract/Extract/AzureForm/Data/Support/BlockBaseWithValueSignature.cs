/*
 * Signature field whose item text is valueSignature alone; null gives an empty string.
 */
namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    public class BlockBaseWithValueSignature : BlockBase
    {
        public string valueSignature { get; set; }

        protected override string GetItemText()
        {
            return ReplaceNewLineChars(valueSignature);
        }
    }
}
