/*
 * Turns one deserialized field, made of its content text, bounding regions and confidence, into a
 * Block or WordGroup. Callers choose which piece of the field they want through one of three
 * enums. The private Text overloads map that choice onto a virtual getter. Subclasses override
 * only the getters their value kind supports, so any other choice throws. The public ToBlock
 * overloads all go through RotatedBlock, which hands the bounding regions to the rotor before
 * reading them into source info.
 */
using System;
using System.Collections.Generic;
using RaltaVik.Extensions;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class BlockBase
    {
        public string content { get; set; }
        public List<BoundingRegion> boundingRegions { get; set; }
        public double confidence { get; set; }

        /// <summary>
        /// Default text is the raw content with newlines flattened; a null content becomes an empty
        /// string, never null.
        /// </summary>
        protected virtual string GetItemText()
        {
            return ReplaceNewLineChars(content);
        }

        /// <summary>
        /// Every getter from here down throws unless a subclass overrides it, so asking a plain
        /// BlockBase for Currency.Symbol, or for any Address part other than Content, fails at run
        /// time.
        /// </summary>
        protected virtual string GetCurrencySymbol()
        {
            throw new Exception("GetCurrencySymbol override not found");
        }

        protected virtual string GetCurrencyCode()
        {
            throw new Exception("GetCurrencyCode override not found");
        }

        protected virtual string GetAddressCity()
        {
            throw new Exception("GetAddressCity override not found");
        }

        protected virtual string GetAddressHouseNumber()
        {
            throw new Exception("GetAddressHouseNumber override not found");
        }

        protected virtual string GetAddressPostalCode()
        {
            throw new Exception("GetAddressPostalCode override not found");
        }

        protected virtual string GetAddressUnit()
        {
            throw new Exception("GetAddressUnit override not found");
        }

        protected virtual string GetAddressSuburb()
        {
            throw new Exception("GetAddressSuburb override not found");
        }

        protected virtual string GetAddressStreetAddress()
        {
            throw new Exception("GetAddressStreetAddress override not found");
        }

        protected virtual string GetAddressStateDistrict()
        {
            throw new Exception("GetAddressStateDistrict override not found");
        }

        protected virtual string GetAddressState()
        {
            throw new Exception("GetAddressState override not found");
        }

        protected virtual string GetAddressRoad()
        {
            throw new Exception("GetAddressRoad override not found");
        }

        protected virtual string GetAddressPoBox()
        {
            throw new Exception("GetAddressPoBox override not found");
        }

        protected virtual string GetAddressLevel()
        {
            throw new Exception("GetAddressLevel override not found");
        }

        protected virtual string GetAddressHouse()
        {
            throw new Exception("GetAddressHouse override not found");
        }

        protected virtual string GetAddressCountryRegion()
        {
            throw new Exception("GetAddressCountryRegion override not found");
        }

        protected virtual string GetAddressCityDistrict()
        {
            throw new Exception("GetAddressCityDistrict override not found");
        }

        protected virtual string GetItemContent()
        {
            throw new Exception("GetItemContent override not found");
        }

        /// <summary>
        /// Builds source info from the current bounding regions and confidence; every caller in
        /// this class invokes it only when the text is non-empty.
        /// </summary>
        private TextSourceInfo SourceInfo()
        {
            return AzureForm.SourceInfo(boundingRegions, confidence);
        }

        /// <summary>
        /// Amount maps to the item text; any value other than Amount or Symbol, Code included,
        /// falls through to the currency code getter.
        /// </summary>
        private string Text(Currency currency)
        {
            switch (currency)
            {
                case Currency.Amount:
                    return GetItemText();
                case Currency.Symbol:
                    return GetCurrencySymbol();
                default:
                    return GetCurrencyCode();
            }
        }

        /// <summary>
        /// Content means the whole item text, and each other member maps to one address getter; an
        /// out-of-range integer cast to Address throws.
        /// </summary>
        private string Text(Address address)
        {
            switch (address)
            {
                case Address.Content:
                    return GetItemText();
                case Address.City:
                    return GetAddressCity();
                case Address.CityDistrict:
                    return GetAddressCityDistrict();
                case Address.CountryRegion:
                    return GetAddressCountryRegion();
                case Address.House:
                    return GetAddressHouse();
                case Address.HouseNumber:
                    return GetAddressHouseNumber();
                case Address.Level:
                    return GetAddressLevel();
                case Address.PoBox:
                    return GetAddressPoBox();
                case Address.PostalCode:
                    return GetAddressPostalCode();
                case Address.Road:
                    return GetAddressRoad();
                case Address.State:
                    return GetAddressState();
                case Address.StateDistrict:
                    return GetAddressStateDistrict();
                case Address.StreetAddress:
                    return GetAddressStreetAddress();
                case Address.Suburb:
                    return GetAddressSuburb();
                case Address.Unit:
                    return GetAddressUnit();
                default:
                    throw new Exception(string.Format("BlockBase unable to recognize Address sub-field '{0}'", address));
            }
        }

        /// <summary>
        /// Content selects GetItemContent, which among the shown subclasses only the number field
        /// overrides; any other value cast to ContentType gets the item text.
        /// </summary>
        private string Text(ContentType contentType)
        {
            switch (contentType)
            {
                case ContentType.Content:
                    return GetItemContent();
                default:
                    return GetItemText();
            }
        }

        /// <summary>
        /// Only line feeds are replaced, one space each, so a CR LF pair becomes CR followed by a
        /// space; null yields an empty string.
        /// </summary>
        public static string ReplaceNewLineChars(string input)
        {
            return input?.Replace('\n', ' ') ?? string.Empty;
        }

        /// <summary>
        /// Plain conversion uses the item text, the same as Currency.Amount.
        /// </summary>
        public Block ToBlock(AzureFormRotor azureFormRotor)
        {
            return RotatedBlock(azureFormRotor, Text(Currency.Amount));
        }

        public Block ToBlock(AzureFormRotor azureFormRotor, Currency currency)
        {
            return RotatedBlock(azureFormRotor, Text(currency));
        }

        public Block ToBlock(AzureFormRotor azureFormRotor, Address address)
        {
            return RotatedBlock(azureFormRotor, Text(address));
        }

        public Block ToBlock(AzureFormRotor azureFormRotor, ContentType contentType)
        {
            return RotatedBlock(azureFormRotor, Text(contentType));
        }

        /// <summary>
        /// Empty text skips both the rotor call and source info, so the block carries null source
        /// info.
        /// </summary>
        private Block RotatedBlock(AzureFormRotor azureFormRotor, string text)
        {
            TextSourceInfo sourceInfo = null;
            if (!string.IsNullOrEmpty(text))
            {
                // Rotation runs before SourceInfo so the source info is built from whatever the
                // rotor leaves in boundingRegions.
                azureFormRotor.RotateBoundingRegions(boundingRegions);
                sourceInfo = SourceInfo();
            }
            Block block = new Block(text, sourceInfo);
            // Guarantees callers at least one line: if the Block holds none, one line with a
            // single empty word group and no source info is added.
            if (block.LineCount <= 0)
            {
                block.AddLine(new EvlaNia.Text.Line(new WordGroup(string.Empty, null, 0f)));
            }
            return block;
        }

        /// <summary>
        /// Appends one word group without calling any rotor, so its source info uses the regions as
        /// stored; empty text gets null source info.
        /// </summary>
        public void AddToWordGroup(List<WordGroup> wordGroups, Currency currency = Currency.Amount)
        {
            string text = Text(currency);
            wordGroups.Add(new WordGroup(text, string.IsNullOrEmpty(text) ? null : SourceInfo(), 0f));
        }

        /// <summary>
        /// Unlike RotatedBlock, this path neither rotates nor pads an empty block with a line.
        /// </summary>
        private Block ToBlock(Currency currency = Currency.Amount)
        {
            string item = Text(currency);
            return new Block(item, string.IsNullOrEmpty(item) ? null : SourceInfo());
        }

        /// <summary>
        /// A null blockBase yields the block of an empty BlockBase, whose null content gives empty
        /// text and null source info; the currency argument is then ignored.
        /// </summary>
        public static Block CreateBlock(BlockBase blockBase, Currency currency = Currency.Amount)
        {
            return blockBase?.ToBlock(currency) ?? new BlockBase().ToBlock(Currency.Amount);
        }

        /// <summary>
        /// Sub-field selector for ToBlock; Content takes the whole item text rather than one
        /// address part.
        /// </summary>
        public enum Address
        {
            Content,
            City,
            HouseNumber,
            PostalCode,
            CityDistrict,
            CountryRegion,
            House,
            Level,
            PoBox,
            Road,
            State,
            StateDistrict,
            StreetAddress,
            Suburb,
            Unit
        }

        /// <summary>
        /// Its single member routes to GetItemContent instead of the item text.
        /// </summary>
        public enum ContentType
        {
            Content
        }

        /// <summary>
        /// Amount takes the item text; Symbol and Code need the currency subclass's overrides or
        /// they throw.
        /// </summary>
        public enum Currency
        {
            Amount,
            Symbol,
            Code
        }
    }
}
