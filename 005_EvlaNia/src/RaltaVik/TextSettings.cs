/*
 * Records where a word must sit within a line and saves that choice as an integer under version 0.
 * The caller uses WordGroupIndexes and UsesWordSeparators to learn which groups and separator
 * positions to prepare, then calls ValidWord to test each found occurrence against the chosen
 * location.
 */
using System.Linq;

namespace RaltaVik
{
    public class TextSettings : MiroNor.ISerializable
    {
        /// <summary>
        /// Locations are stored by their integer values, so the existing numbers must not change.
        /// </summary>
        public enum TextLocation : int
        {
            Anywhere = 0,
            LineStart = 1,
            LineEnd = 2,
            WordGroupStart = 3,
            WordGroupEnd = 4,
            WordStart = 5,
            WordEnd = 6,
        };

        public TextLocation Location = TextLocation.Anywhere;

        public System.Guid TypeId
        {
            get
            {
                return new System.Guid("{3B74CCA8-73C3-4CC7-BC3C-ACA1AA274BCE}");
            }
        }

        public string Label
        {
            get
            {
                return "Text Settings";
            }
        }

        public string Category
        {
            get
            {
                return "Settings";
            }
        }

        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            int nVersion = reader.ReadInt32();

            switch (nVersion)
            {
                case 0:

                    // The stored integer is cast without a range check, so an unknown number lands
                    // in the default branches: null from WordGroupIndexes and true from ValidWord.
                    return new TextSettings
                    {
                        Location = (TextLocation)reader.ReadInt32(),
                    };

                default:

                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), nVersion);
            }
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write((int)0);

            writer.Write((int)Location);
        }

        /// <summary>
        /// For LineStart and LineEnd this returns the one group to check, e.g. a count of 3 with
        /// LineEnd gives [2], and a count of 0 gives an empty array. Every other location returns
        /// null, so callers must tell null apart from empty.
        /// </summary>
        public int[] WordGroupIndexes(int wordGroupCount)
        {
            switch (Location)
            {
                case TextLocation.LineStart:
                    return (0 < wordGroupCount ? new int[] { 0 } : new int[] { });

                case TextLocation.LineEnd:
                    return (0 < wordGroupCount ? new int[] { wordGroupCount - 1 } : new int[] { });

                default:
                    return null;
            }
        }

        public bool UsesWordSeparators
        {
            get
            {
                return
                    TextLocation.WordStart == Location ||
                    TextLocation.WordEnd == Location;
            }
        }

        /// <summary>
        /// A word containing a tab matches at any nonnegative index, whatever the Location. The End
        /// cases require the word to finish the value: for "abc def" and "def", 7 - 3 = 4 must
        /// equal wordIndex. Only WordStart and WordEnd read wordSeparators, which may otherwise be
        /// null.
        /// </summary>
        public bool ValidWord(string value, string word, int wordIndex, int[] wordSeparators)
        {
            if (word.Contains("\t"))
            {
                return 0 <= wordIndex; // Any occurrance
            }
            switch (Location)
            {
                case TextLocation.LineStart:
                    return wordIndex == 0;

                case TextLocation.LineEnd:
                    return (value.Length - word.Length) == wordIndex;

                case TextLocation.WordGroupStart:
                    return wordIndex == 0;

                case TextLocation.WordGroupEnd:
                    return (value.Length - word.Length) == wordIndex;

                case TextLocation.WordStart:
                    return wordSeparators.Contains(wordIndex);

                case TextLocation.WordEnd:
                    return wordSeparators.Contains(wordIndex + word.Length);

                default:
                    return true;
            }
        }
    }
}
