/*
 * Implements a serializable extract rule that picks line indices from a document.
 * FilterMaskOrWords first sets the string comparison and the accept word list, which may be
 * extended with words read through the database settings; the private helpers read both from
 * fields. A line is then a hit when an accept mask or accept word matches and no reject mask or
 * reject word does. MatchType can narrow the hits to one line, and Lines maps the hits to the
 * returned lines: the hit itself, the next line, both, or offsets from a custom number list.
 * Serialize and Deserialize handle every setting in one fixed order under version 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MiroNor;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Masks;
using EvlaNia.Text;

namespace RaltaVik
{
    public class SelectLines : ISerializable
    {
        /// <summary>
        /// WholeWord makes both the mask checks and the word checks require matches that start and
        /// end on word separator positions.
        /// </summary>
        public bool WholeWord = true;
        public bool CaseSensitive = false;
        public ExtractRules.Match MatchType;

        /// <summary>
        /// A new Guid is built from the same constant on each call, so the identifier is the same
        /// for every instance.
        /// </summary>
        public Guid TypeId { get { return new Guid("{442F6A39-CEE0-4A50-B3B6-B19A6B9706AA}"); } }
        public string Label { get { return $"Select Lines"; } }
        public override string ToString() { return Label; }
        public string Category { get { return "Extract Rule"; } }

        public enum LineSelection { First, Second, FirstAndSecond, CustomList }
        public LineSelection Lines = LineSelection.First;

        /// <summary>
        /// Returns a new instance rather than filling this one. The reads must follow the exact
        /// order Serialize writes, and any version other than 0 throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int typeVersionId = reader.ReadInt32();
            if (0 == typeVersionId)
            {
                return new SelectLines
                {
                    WholeWord = reader.ReadBoolean(),
                    CaseSensitive = reader.ReadBoolean(),
                    MatchType = (ExtractRules.Match)reader.ReadInt32(),
                    Lines = (LineSelection)reader.ReadInt32(),
                    CustomSelection = reader.ReadString(),
                    AcceptMask = reader.ReadArrayStrings(),
                    AcceptCustomCharacterMask = reader.Read<CustomCharacterMask>(),
                    AcceptLength = reader.ReadInt32(),
                    RejectMask = reader.ReadArrayStrings(),
                    RejectCustomCharacterMask = reader.Read<CustomCharacterMask>(),
                    RejectLength = reader.ReadInt32(),
                    AcceptWords = reader.ReadArrayStrings(),
                    RejectWords = reader.ReadArrayStrings(),
                    AcceptFromDatabase = reader.ReadBoolean(),
                    AcceptDatabase = reader.Read<DatabaseSettings>(),
                };
            }
            throw new DeserializeException(GetType(), typeVersionId);
        }

        public void Serialize(TextSerializer writer)
        {
            // This version marker is the first value Deserialize reads, and the field order below
            // must stay identical to its reads.
            writer.Write(0);
            writer.Write(WholeWord);
            writer.Write(CaseSensitive);
            writer.Write((int)MatchType);
            writer.Write((int)Lines);
            writer.Write(CustomSelection);
            writer.Write(AcceptMask);
            writer.Write(AcceptCustomCharacterMask);
            writer.Write(AcceptLength);
            writer.Write(RejectMask);
            writer.Write(RejectCustomCharacterMask);
            writer.Write(RejectLength);
            writer.Write(AcceptWords);
            writer.Write(RejectWords);
            writer.Write(AcceptFromDatabase);
            writer.Write(AcceptDatabase);
        }

        public string CustomSelection = string.Empty;

        public string[] AcceptMask = new string[] { };
        public CustomCharacterMask AcceptCustomCharacterMask = new CustomCharacterMask();
        public int AcceptLength = 0;

        public string[] RejectMask = new string[] { };
        public CustomCharacterMask RejectCustomCharacterMask = new CustomCharacterMask();
        public int RejectLength = 0;

        public string[] AcceptWords = new string[] { };
        public string[] RejectWords = new string[] { };

        public bool AcceptFromDatabase = false;
        public DatabaseSettings AcceptDatabase = new DatabaseSettings();
        /// <summary>
        /// Both fields are set at the start of each FilterMaskOrWords call and read by the helpers,
        /// so the helpers depend on that call having run first.
        /// </summary>
        private StringComparison ApplyComparison;
        private string[] ApplyAcceptWords = null;

        public int[] FilterMaskOrWords(string serverUrl, DbManager db, Line[] lines, IDictionary<Guid, FieldValue> fieldValues)
        {
            // The chosen comparison is used both by the word search and by the mask validation.
            ApplyComparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            // Database words are added after the configured accept words, and the database is
            // queried once per call, not once per line.
            ApplyAcceptWords = AcceptFromDatabase
                ? AcceptWords.Concat(db.Connect(serverUrl, AcceptDatabase, fieldValues).Words(AcceptDatabase.Table, AcceptDatabase.LookupField, AcceptDatabase.HideDecimals, AcceptDatabase.DigitsAfterDecimal)).ToArray()
                : AcceptWords;

            List<int> results = new List<int>();

            for (int lineNo = 0; lineNo < lines.Length; lineNo++)
            {
                string lineText = lines[lineNo].Text("", " ", true);
                int[] lineWordSeparators = Utilities.WordSeparators(lineText);
                // Mask checks always get the separator positions. Word checks get null when
                // WholeWord is off, which turns them into plain substring searches.
                int[] wordSeparators = WholeWord ? lineWordSeparators : null;
                // With no accept masks and no accept words, AcceptedMask returns true, so every
                // line that is not rejected is a hit.
                if ((AcceptedMask(lineText, fieldValues, lineWordSeparators) || AcceptedWords(lineText, wordSeparators))
                    && !RejectedMask(lineText, fieldValues, lineWordSeparators) && !RejectedWords(lineText, wordSeparators))
                {
                    // The default MatchType collects every hit. Any other value keeps only the
                    // latest hit, and First stops at the earliest one.
                    if (default(EvlaNia.Actions.Extract.ExtractRules.Match) != this.MatchType)
                    {
                        results = new List<int>() { lineNo };
                        if (EvlaNia.Actions.Extract.ExtractRules.Match.First == this.MatchType)
                        {
                            break;
                        }
                    }
                    else
                    {
                        results.Add(lineNo);
                    }
                }
            }

            List<int> selectedLines = new List<int>();
            switch (this.Lines)
            {
                case LineSelection.First:
                    selectedLines = results;
                    break;
                // Second returns the line after each hit and drops a hit on the last line.
                case LineSelection.Second:
                    foreach (int index in results)
                    {
                        int checkIndex = index + 1;
                        if (checkIndex.IsWithin(0, lines.Length - 1)) { selectedLines.Add(checkIndex); }
                    }
                    break;
                case LineSelection.FirstAndSecond:
                    // Each hit and the line after it are added once each, so hits 2 and 3 give 2,
                    // 3, 4.
                    foreach (int index in results)
                    {
                        if (!selectedLines.Contains(index)) { selectedLines.Add(index); }
                        int checkIndex = index + 1;
                        if (!selectedLines.Contains(checkIndex) && checkIndex.IsWithin(0, lines.Length - 1)) { selectedLines.Add(checkIndex); }
                    }
                    break;
                case LineSelection.CustomList:
                    try
                    {
                        int[] evaluation = NumberList.Evaluate(this.CustomSelection);
                        foreach (int index in results)
                        {
                            foreach (int next in evaluation)
                            {
                                int checkIndex = index + next;
                                if (!selectedLines.Contains(checkIndex) && checkIndex.IsWithin(0, lines.Length - 1))
                                {
                                    selectedLines.Add(checkIndex);
                                }
                            }
                        }
                    }
                    catch (InvalidListException) { }
                    // An invalid custom list throws before any offset is added, which leaves the
                    // selection empty. The result is then sorted in ascending order.
                    selectedLines.Sort();
                    break;
            }
            return selectedLines.ToArray();
        }

        private bool AcceptedMask(string value, IDictionary<Guid, FieldValue> fieldValues, int[] wordSeparators)
        {
            // With no accept masks, the mask test passes only when there are also no accept words,
            // which leaves the decision to AcceptedWords.
            if (0 == this.AcceptMask.Length) { return 0 == this.ApplyAcceptWords.Length; }

            EvaluateMaskText mask = new EvaluateMaskText(this.AcceptMask);
            bool hasIxVATags = EvaluateText.ContainsTag(this.AcceptMask, "IxVA");
            int minLength = this.AcceptLength;
            // When the masks contain the IxVA tag, the minimum length comes from the evaluated
            // mask and AcceptLength is not used.
            if (hasIxVATags) { minLength = mask.Length(fieldValues); }
            if (value.Length < minLength) { return false; }

            return Contains(value, fieldValues, mask, minLength, this.AcceptCustomCharacterMask, wordSeparators);
        }

        private bool RejectedMask(string value, IDictionary<Guid, FieldValue> fieldValues, int[] wordSeparators)
        {
            // Lines shorter than RejectLength, and rules with no reject masks, are never rejected
            // by mask. This test uses RejectLength even when IxVA tags replace the minimum below.
            if ((value.Length < this.RejectLength) || (0 == this.RejectMask.Length)) { return false; }

            EvaluateMaskText mask = new EvaluateMaskText(this.RejectMask);
            bool hasIxVATags = EvaluateText.ContainsTag(this.RejectMask, "IxVA");
            int minLength = this.RejectLength;
            if (hasIxVATags) { minLength = mask.Length(fieldValues); }

            return Contains(value, fieldValues, mask, minLength, this.RejectCustomCharacterMask, wordSeparators);
        }

        private bool Contains(string line, IDictionary<Guid, FieldValue> fieldValues, EvaluateMaskText evaluateMask, int minimumLength, CustomCharacterMask customCharacterMask, int[] wordSeparators)
        {
            if (!this.WholeWord)
            {
                // Without whole words, every non-space start position is tried, as long as at
                // least minimumLength characters remain.
                for (int charIndex = 0; charIndex <= line.Length - minimumLength; charIndex++)
                {
                    if (' ' != line[charIndex])
                    {
                        // Validate returns the length matched from this start. The match counts
                        // when it reaches minimumLength and some separator lies at or after its
                        // end.
                        int length = evaluateMask.Validate(line.Substring(charIndex), fieldValues, minimumLength, customCharacterMask, ApplyComparison);
                        if (line.Substring(charIndex, length).Length >= minimumLength)
                        {
                            if (wordSeparators.Any((int wordIndex) => { return wordIndex >= charIndex + length; })) { return true; }
                        }
                    }
                }
            }
            else
            {
                // With whole words, a match may start only at a separator position inside the line
                // and must end exactly on a separator position.
                foreach (int index in wordSeparators)
                {
                    if (index < line.Length && ' ' != line[index])
                    {
                        int length = evaluateMask.ValidateWholeWord(line.Substring(index), fieldValues, minimumLength, customCharacterMask, ApplyComparison);
                        if (line.Substring(index, length).Length >= minimumLength)
                        {
                            if (wordSeparators.Contains(index + length))
                            {
                                bool wholeWord = true;
                                // The loop examines every separator of the line. A space inside
                                // the match breaks it as a whole word unless the mask allows a
                                // separator at that offset.
                                for (int checkIndex = 0; checkIndex < wordSeparators.Length; checkIndex++)
                                {
                                    int wordIndex = wordSeparators[checkIndex];
                                    if (index < wordIndex && wordIndex < index + length - 1)
                                    {
                                        if (' ' == line[wordIndex] && !evaluateMask.IsSeparator(wordIndex - index))
                                        {
                                            wholeWord = false;
                                            break;
                                        }
                                    }
                                }
                                if (wholeWord) { return true; }
                            }
                        }
                    }
                }
            }
            return false;
        }

        private bool AcceptedWords(string value, int[] wordSeparators)
        {
            // With no accept words, the word test passes only when there are also no accept masks,
            // the mirror of AcceptedMask.
            if (0 == this.ApplyAcceptWords.Length) { return 0 == this.AcceptMask.Length; }

            return this.ApplyAcceptWords.Any(delegate (string acceptValue) { return Contains(value, acceptValue, wordSeparators); });
        }

        private bool RejectedWords(string value, int[] wordSeparators)
        {
            // Reject words use only the configured list, because database words extend just the
            // accept side.
            return this.RejectWords.Any(delegate (string rejectValue) { return Contains(value, rejectValue, wordSeparators); });
        }

        private bool Contains(string line, string word, int[] wordSeparators)
        {
            for (int index = 0; index < line.Length; index++)
            {
                // Each search starts one past the previous hit, because the loop increments index
                // after IndexOf sets it. A hit counts as a whole word only if both its start and
                // its end are separator positions.
                index = line.IndexOf(word, index, ApplyComparison);
                if (-1 == index) { break; }
                if (null == wordSeparators) { return true; }
                if (wordSeparators.Contains(index) && wordSeparators.Contains(index + word.Length)) { return true; }
            }
            return false;
        }
    }//class SelectLines
}//namespace RaltaVik
