/*
 * Validates a single value against an accept mask and a minimum length, and extracts matching
 * pieces of text from a document field. Apply walks each line and word group. For each, it
 * repeatedly asks two paths for their next candidate: the mask path (NextWordMask, AcceptedMask,
 * ContainsMask) and the word-list path (NextWordWords, AcceptedWords, ContainsWords). It keeps
 * whichever candidate ends first and drops it if RejectedMask or RejectedWords finds a match
 * inside it. Apply sets the comparison fields that every helper reads, so those helpers depend on
 * it running first. Settings round-trip through Serialize and Deserialize, which must read and
 * write fields in the same order for each version.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using static RaltaVik.Utilities;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Masks;
using EvlaNia.MetaServer;
using EvlaNia.Properties;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.TextType.Format
{
    /// <summary>
    /// The public fields are the persisted settings edited by the setup dialogs; the defaults here
    /// are what records from older serialized versions keep.
    /// </summary>
    public class TextTypeMask : ITextTypeApply
    {
        /// <summary>
        /// Returned by IsValid instead of the generic mask error whenever it is not blank or
        /// whitespace.
        /// </summary>
        public string ValidationTooltip = string.Empty;
        /// <summary>
        /// When true, matches must begin and end on word separator positions; when false, a match
        /// anywhere inside the text expands to the whole words that cover it.
        /// </summary>
        public bool WholeWord = true;
        public bool CaseSensitive = false;

        public string[] AcceptMask = new string[] { };
        public CustomCharacterMask AcceptCustomCharacterMask = new CustomCharacterMask();
        /// <summary>
        /// Minimum matched length for AcceptMask; Apply throws if a mask is set and this is 0 or
        /// less, and IsValid reports values shorter than it.
        /// </summary>
        public int AcceptLength = 0;

        public string[] RejectMask = new string[] { };
        public CustomCharacterMask RejectCustomCharacterMask = new CustomCharacterMask();
        public int RejectLength = 0;

        /// <summary>
        /// Literal words, compared in the current culture ignoring diacritics, and ignoring case
        /// unless CaseSensitive is set.
        /// </summary>
        public string[] AcceptWords = new string[] { };
        public string[] RejectWords = new string[] { };

        public bool AcceptFromDatabase = false;
        public DatabaseSettings AcceptDatabase = new DatabaseSettings();

        public Guid ObjectTypeId { get { return TypeId; } }
        /// <summary>
        /// Fixed identifier for this text type; ObjectTypeId returns the same value.
        /// </summary>
        public Guid TypeId { get { return new Guid("{F02730E2-6F90-4395-8BBC-CF9A8072E112}"); } }
        public string Label { get { return "Mask / Words"; } }
        public override string ToString() { return Label; }
        public string Category { get { return "Text Type"; } }
        public bool HasSetup { get { return true; } }
        public bool HasRefresh { get { return false; } }
        public Bitmap[] ValidateButtons { get { return null; } }

        /// <summary>
        /// Reads the version number first, then the fields that version wrote, in order. Fields a
        /// version lacks keep their defaults, so a version 0 record gets WholeWord true and empty
        /// reject settings. An unknown version throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 records hold the mask before the tooltip, so the mask is read into a
                // local first.
                case 0:
                    string[] acceptMask0 = reader.ReadArrayStrings();
                    return new TextTypeMask
                    {
                        ValidationTooltip = reader.ReadString(),
                        AcceptMask = acceptMask0,
                        AcceptLength = reader.ReadInt32(),
                    };
                case 1:
                    return new TextTypeMask
                    {
                        ValidationTooltip = reader.ReadString(),
                        AcceptMask = reader.ReadArrayStrings(),
                        AcceptLength = reader.ReadInt32(),
                        RejectMask = reader.ReadArrayStrings(),
                        RejectLength = reader.ReadInt32(),
                        AcceptWords = reader.ReadArrayStrings(),
                        RejectWords = reader.ReadArrayStrings(),
                    };
                case 2:
                    return new TextTypeMask
                    {
                        ValidationTooltip = reader.ReadString(),
                        AcceptMask = reader.ReadArrayStrings(),
                        AcceptCustomCharacterMask = reader.Read<CustomCharacterMask>(),
                        AcceptLength = reader.ReadInt32(),
                        RejectMask = reader.ReadArrayStrings(),
                        RejectCustomCharacterMask = reader.Read<CustomCharacterMask>(),
                        RejectLength = reader.ReadInt32(),
                        AcceptWords = reader.ReadArrayStrings(),
                        RejectWords = reader.ReadArrayStrings(),
                    };
                // Must mirror Serialize field for field; changing either side alone shifts every
                // later read.
                case 3:
                    return new TextTypeMask
                    {
                        ValidationTooltip = reader.ReadString(),
                        AcceptMask = reader.ReadArrayStrings(),
                        AcceptCustomCharacterMask = reader.Read<CustomCharacterMask>(),
                        AcceptLength = reader.ReadInt32(),
                        RejectMask = reader.ReadArrayStrings(),
                        RejectCustomCharacterMask = reader.Read<CustomCharacterMask>(),
                        RejectLength = reader.ReadInt32(),
                        AcceptWords = reader.ReadArrayStrings(),
                        RejectWords = reader.ReadArrayStrings(),
                        WholeWord = reader.ReadBoolean(),
                        CaseSensitive = reader.ReadBoolean(),
                        AcceptFromDatabase = reader.ReadBoolean(),
                        AcceptDatabase = reader.Read<DatabaseSettings>(),
                    };
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Always writes version 3. Adding a field means raising this number, appending the write,
        /// and adding a matching case in Deserialize.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write((int)3);
            writer.Write(ValidationTooltip);
            writer.Write(AcceptMask);
            // The cast selects the writer overload for serializable objects, matching
            // reader.Read<CustomCharacterMask>() on the way back.
            writer.Write((ISerializable)AcceptCustomCharacterMask);
            writer.Write(AcceptLength);
            writer.Write(RejectMask);
            writer.Write((ISerializable)RejectCustomCharacterMask);
            writer.Write(RejectLength);
            writer.Write(AcceptWords);
            writer.Write(RejectWords);
            writer.Write(WholeWord);
            writer.Write(CaseSensitive);
            writer.Write(AcceptFromDatabase);
            writer.Write((ISerializable)AcceptDatabase);
        }

        /// <summary>
        /// Opens the validation setup dialog when validate is true and the general one otherwise,
        /// both editing this instance. Returns true only if the user confirmed with OK; the using
        /// block disposes the dialog.
        /// </summary>
        public bool Setup(AppSettings appSettings, ServerInfo serverInfo, EvlaNia.Actions.Field[] fields, bool validate)
        {
            using (XtraForm dialog = (validate ? new TextTypeMaskValidateSetupDialog(appSettings, this, serverInfo, fields) :
                                      new TextTypeMaskSetupDialog(appSettings, this, serverInfo, fields) as XtraForm))
                return DialogResult.OK == dialog.ShowDialog();
        }

        /// <summary>
        /// Returns an empty string for an accepted value and an error message otherwise.
        /// </summary>
        public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
        {
            if (AcceptMask.Length > 0)
            {
                EvaluateMaskText evaluateMask = new EvaluateMaskText(AcceptMask);
                // Taking the larger of AcceptLength and the value length forces the mask to cover
                // the whole value. With AcceptLength 2 and value "abc", the mask must match 3
                // characters, so a match of only "ab" fails.
                int minimumLength = Math.Max(AcceptLength, value.Length);
                // Always compares case-insensitively here, whatever CaseSensitive holds;
                // ApplyComparison is not used.
                if (evaluateMask.Validate(value, fieldValues, minimumLength,
                                          AcceptCustomCharacterMask, StringComparison.CurrentCultureIgnoreCase) < minimumLength)
                {
                    if (!string.IsNullOrWhiteSpace(ValidationTooltip))
                        return ValidationTooltip;
                    
                    return Resources.Error_MaskCheckFailed;
                }
            }
            // Checked even without a mask, so a bare length rule still rejects short input; an
            // empty value passes when AcceptLength is 0.
            if (AcceptLength > value.Length)
                return string.Format(Resources.Error_ValueTooShort, AcceptLength);

            return string.Empty;
        }

        public int ValidLength(string value)
        {
            return 3;
        }

        public void ValidateButtonClick(int buttonIndex)
        {
        }

        #region ITextTypeApply Members

        /// <summary>
        /// Set at the start of each Apply call from CaseSensitive and read by Index, ContainsMask
        /// and ContainsWords; before the first Apply they hold their default values.
        /// </summary>
        private StringComparison ApplyComparison;
        private CompareOptions ApplyComp;

        /// <summary>
        /// Builds a block of word groups taken from the field fieldId. With match type All, every
        /// kept piece is returned, grouped by source line. First returns a one-piece block at the
        /// first kept piece. Last returns only the final kept piece.
        /// </summary>
        public Block Apply(DbManager db, ServerInfo serverInfo, string documentDirectory,
                           string documentForExportDirectory, string documentActionTempDirectory,
                           WfDocument document, Guid fieldId, EvlaNia.Actions.Extract.ExtractRules.Match matchType)
        {
            Block source = document.FieldValues.GetValue(fieldId).Value;
            ApplyComparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            ApplyComp = CaseSensitive ? CompareOptions.None : CompareOptions.IgnoreCase;
            // A mask with no positive minimum length is treated as a configuration error before
            // any text is scanned.
            if (AcceptMask.Length > 0 && 0 >= AcceptLength)
            {
                throw new Exception("The Accept minimum length must be at least 1.");
            }
            if (RejectMask.Length > 0 && 0 >= RejectLength)
            {
                throw new Exception("The Reject minimum length must be at least 1.");
            }

            Block blockExtract = new Block();
            foreach (Line line in source.Lines)
            {
                Line lineExtract = new Line();
                for (int i = 0; i < line.WordGroupCount; i++)
                {
                    WordGroup wg = line.WordGroups[i];

                    string lineText = wg.Text("").Trim();

                    int[] wordSeparatorIndexes = Utilities.WordSeparators(lineText);

                    // Index 0 holds the mask candidate and index 1 the word-list candidate, with
                    // the end position of each match in wordIndex. A candidate stays cached across
                    // iterations until it is used or overlapped, so each path is rerun only when
                    // its slot is cleared.
                    string[]  word = new string[] { null, null };
                    int[] wordIndex = new int[] { -1, -1 };
                    for (int wordStart = 0; wordStart < lineText.Length; )
                    {
                        if (word[0] == null)
                        {
                            word[0] = NextWordMask(lineText, wordStart, document.FieldValues, wordSeparatorIndexes);
                            wordIndex[0] = Index(lineText, wordStart, word[0]);
                        }
                        if (word[1] == null)
                        {
                            word[1] = NextWordWords(lineText, wordStart, wordSeparatorIndexes);
                            wordIndex[1] = Index(lineText, wordStart, word[1]);
                        }
                        // Picks the candidate that ends first; on equal ends, the shorter one (the
                        // one starting later) is taken. For example, if the mask ends at 10 and
                        // the word at 8, the word wins. If both end at 10 with lengths 3 and 5,
                        // the mask's 3 characters win. With neither found, the word group is done.
                        int wordMetod = 1; // words
                        if (-1 == wordIndex[0])
                            if (-1 == wordIndex[1])
                                break;
                            else
                                wordMetod = 1; // words
                        else if (-1 == wordIndex[1])
                            wordMetod = 0; // mask
                        else if (wordIndex[0] < wordIndex[1] ||
                                 wordIndex[0] == wordIndex[1] && word[0].Length < word[1].Length)
                            wordMetod = 0; // mask
                        
                        string accepted = word[wordMetod];
                        // When both candidates end at the same place, the other one covers the
                        // same text, so it is cleared too and recomputed next round.
                        if (wordIndex[wordMetod] == wordIndex[1 - wordMetod])
                            word[1 - wordMetod] = null;
                        word[wordMetod] = null;

                        // An accepted piece is kept only if neither the reject mask nor the reject
                        // words match inside it; an empty result from both means not rejected.
                        if (string.IsNullOrEmpty(RejectedMask(accepted, document.FieldValues)) &&
                            string.IsNullOrEmpty(RejectedWords(accepted)))
                        {
                            // The copy keeps the source word group's other data; only its text is
                            // replaced.
                            WordGroup wordgroupAccepted = wg.DeepCopy();
                            wordgroupAccepted.SetText(accepted);
                            switch (matchType)
                            {
                                case EvlaNia.Actions.Extract.ExtractRules.Match.All:
                                    lineExtract.AddWordGroup(wordgroupAccepted);
                                    break;
                                case EvlaNia.Actions.Extract.ExtractRules.Match.First:
                                    lineExtract.AddWordGroup(wordgroupAccepted);
                                    blockExtract.AddLine(lineExtract);
                                    return blockExtract;
                                case EvlaNia.Actions.Extract.ExtractRules.Match.Last:
                                    // Replacing the block discards any earlier piece, so only the
                                    // latest survives; lineExtract stays empty in this mode, so
                                    // the line-level add below never runs.
                                    blockExtract = new Block();
                                    blockExtract.AddLine(new Line(wordgroupAccepted));
                                    break;
                                default:
                                    throw new Exception("Unexpected match type");
                            }
                        }
                        // Scanning resumes after the accepted piece whether it was kept or
                        // rejected, so a rejected piece is not retried.
                        wordStart = wordIndex[wordMetod];
                        // Under whole-word matching, the next search starts at the first separator
                        // at or past that point, skipping the rest of a partly matched word.
                        if (WholeWord)
                        {
                            foreach (int wordSeparator in wordSeparatorIndexes)
                            {
                                if (wordSeparator >= wordStart)
                                {
                                    wordStart = wordSeparator;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (0 < lineExtract.WordGroupCount)
                {
                    blockExtract.AddLine(lineExtract);
                }
            }
            return blockExtract;
        }

        /// <summary>
        /// Returns the position just after the occurrence of word found at or after index, compared
        /// with ApplyComparison. For value "ab cd", index 0 and word "cd", that is 3 + 2 = 5. An
        /// empty or null word gives -1, which Apply reads as no candidate.
        /// </summary>
        private int Index(string value, int index, string word)
        {
            return string.IsNullOrEmpty(word) ? -1 : value.IndexOf(word, index, ApplyComparison) + word.Length;
        }

        /// <summary>
        /// Asks AcceptedMask for a match starting at index. A whitespace-only result moves the
        /// start one character on and tries again; an empty result ends the search with an empty
        /// string.
        /// </summary>
        private string NextWordMask(string value, int index, IDictionary<Guid, FieldValue> fieldValues, int[] wordSeparators)
        {
            while (index < value.Length)
            {
                string accepted = AcceptedMask(value, index, fieldValues, wordSeparators);
                if (string.IsNullOrEmpty(accepted))
                    break;

                if (!string.IsNullOrEmpty(accepted.Trim()))
                    return accepted;

                index++;
            }
            return string.Empty;
        }

        /// <summary>
        /// With no accept mask and no accept words, each word from index up to the next separator
        /// beyond it is accepted. With accept words only, the mask path yields nothing, so the
        /// word-list path alone decides. If no separator lies beyond index, control continues to
        /// the mask evaluation below.
        /// </summary>
        private string AcceptedMask(string value, int index, IDictionary<Guid, FieldValue> fieldValues, int[] wordSeparators)
        {
            if (AcceptMask.Length == 0)
            {
                if (AcceptWords.Length > 0)
                    return string.Empty;

                foreach (int wordSeparator in wordSeparators)
                {
                    if (wordSeparator > index)
                        return value.Substring(index, wordSeparator - index);
                }
            }
            EvaluateMaskText evaluateMask = new EvaluateMaskText(AcceptMask);
            // When the mask contains this tag, the minimum length comes from the mask evaluated
            // against the field values instead of from AcceptLength.
            bool hasComplexTag = EvaluateText.ContainsTag(AcceptMask, "IxVA");
            int minimumLength = AcceptLength;
            if (hasComplexTag)
                minimumLength = evaluateMask.Length(fieldValues);
            // Text shorter than the minimum cannot hold a match, so the search is skipped.
            if (value.Length < minimumLength)
                return string.Empty;

            return ContainsMask(value, index, fieldValues, evaluateMask, minimumLength,
                                AcceptCustomCharacterMask, wordSeparators);
        }

        /// <summary>
        /// Returns the part of value that the reject mask matches. Returns an empty string when
        /// there is no reject mask or value is shorter than RejectLength; Apply treats a non-empty
        /// result as a rejection.
        /// </summary>
        private string RejectedMask(string value, IDictionary<Guid, FieldValue> fieldValues)
        {
            if (value.Length < RejectLength || RejectMask.Length == 0)
                return string.Empty;

            EvaluateMaskText evaluateMask = new EvaluateMaskText(RejectMask);
            bool hasComplexTag = EvaluateText.ContainsTag(RejectMask, "IxVA");
            int minimumLength = RejectLength;
            if (hasComplexTag)
                minimumLength = evaluateMask.Length(fieldValues);

            return ContainsMask(value, 0, fieldValues, evaluateMask, minimumLength,
                                RejectCustomCharacterMask, Utilities.WordSeparators(value));
        }
            
        /// <summary>
        /// Returns the first text at or after index that the mask matches, or an empty string.
        /// Without whole-word matching, it tries every non-space start position. On a match of at
        /// least minimumLength trimmed characters, it returns the span from the last separator at
        /// or before the start to the first separator at or after the end, that is, the whole words
        /// around the match.
        /// </summary>
        private string ContainsMask(string line, int index, IDictionary<Guid, FieldValue> fieldValues,
                                    EvaluateMaskText evaluateMask, int minimumLength, CustomCharacterMask customCharacterMask,
                                    int [] wordSeparators)
        {
            if (!WholeWord)
            {
                // Start positions beyond line.Length - minimumLength are skipped, since too few
                // characters remain there.
                for (int i = index; i <= line.Length - minimumLength; i++)
                {
                    if (line[i] != ' ')
                    {
                        int length = evaluateMask.Validate(line.Substring(i), fieldValues, minimumLength,
                                                           customCharacterMask, ApplyComparison);
                        if (line.Substring(i, length).Trim().Length >= minimumLength)
                        {
                            int wordStart = 0;
                            foreach (int wordSeparator in wordSeparators)
                            {
                                if (wordSeparator <= i)
                                    wordStart = wordSeparator;
                                if (wordSeparator >= i + length)
                                    return line.Substring(wordStart, wordSeparator - wordStart);
                            }
                        }
                    }
                }
            }
            else
            {
                // With whole-word matching, candidates start only at non-space separator positions
                // and must end exactly on a separator position.
                foreach (int wordSeparator in wordSeparators)
                {
                    if (wordSeparator >= index && wordSeparator < line.Length && line[wordSeparator] != ' ')
                    {
                        int length = evaluateMask.ValidateWholeWord(line.Substring(wordSeparator), fieldValues, minimumLength,
                                                                    customCharacterMask, ApplyComparison);
                        if (line.Substring(wordSeparator, length).Trim().Length >= minimumLength &&
                            wordSeparators.Contains(wordSeparator + length))
                        {
                            // A space separator strictly inside the match is allowed only where
                            // the mask itself marks a separator at that offset; any other inner
                            // space means the match spans two words, so it is refused.
                            bool wholeWord = true;
                            for (int i = 0; i < wordSeparators.Length; i++)
                            {
                                int wordSep = wordSeparators[i];
                                if (wordSeparator < wordSep && wordSep < wordSeparator + length - 1 &&
                                    line[wordSep] == ' ' && !evaluateMask.IsSeparator(wordSep - wordSeparator))
                                {
                                    wholeWord = false;
                                    break;
                                }
                            }
                            if (wholeWord)
                                return line.Substring(wordSeparator, length);
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Same retry loop as NextWordMask, run over the accept word list.
        /// </summary>
        private string NextWordWords(string value, int index, int[] wordSeparators)
        {
            while (index < value.Length)
            {
                string accepted = AcceptedWords(value, index, wordSeparators);
                if (string.IsNullOrEmpty(accepted))
                    break;

                if (!string.IsNullOrEmpty(accepted.Trim()))
                    return accepted;

                index++;
            }
            return string.Empty;
        }

        private string AcceptedWords(string value, int index, int[] wordSeparators)
        {
            if (AcceptWords.Length == 0)
                return string.Empty;

            return ContainsWords(value, index, AcceptWords, wordSeparators);
        }

        /// <summary>
        /// Returns the reject word found in value, or an empty string when there are no reject
        /// words; the search runs from the start using value's own separators.
        /// </summary>
        private string RejectedWords(string value)
        {
            if (RejectWords.Length == 0)
                return string.Empty;

            return ContainsWords(value, 0, RejectWords, Utilities.WordSeparators(value));
        }

        /// <summary>
        /// Looks for the first listed word at or after index, comparing in the current culture with
        /// IgnoreNonSpace (so accents are ignored) plus ApplyComp for case. Without whole-word
        /// matching, a hit anywhere returns the whole words around it, as in ContainsMask. With
        /// whole-word matching, the hit must start at a non-space separator and end on one, and
        /// only the matched characters are returned, in the line's own casing.
        /// </summary>
        private string ContainsWords(string line, int index, string[] words, int[] wordSeparators)
        {
            if (!WholeWord)
            {
                for (int i = index; i < line.Length; i++)
                {
                    if (line[i] != ' ')
                    {
                        string start = line.Substring(i);
                        foreach (string word in words)
                        {
                            // At each start position, words are tried in list order, so an earlier
                            // list entry wins over a later one that also matches there.
                            if (start.Length >= word.Length &&
                                string.Compare(start.Substring(0, word.Length), word,
                                               CultureInfo.CurrentCulture, CompareOptions.IgnoreNonSpace | ApplyComp) == 0)
                            {
                                int wordStart = 0;
                                int length = word.Length;
                                foreach (int wordSeparator in wordSeparators)
                                {
                                    if (wordSeparator <= i)
                                        wordStart = wordSeparator;
                                    if (wordSeparator >= i + length)
                                        return line.Substring(wordStart, wordSeparator - wordStart);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (int wordSeparator in wordSeparators)
                {
                    if (wordSeparator >= index && wordSeparator < line.Length && line[wordSeparator] != ' ')
                    {
                        string start = line.Substring(wordSeparator);
                        foreach (string word in words)
                        {
                            if (start.Length >= word.Length &&
                                string.Compare(start.Substring(0, word.Length), word,
                                               CultureInfo.CurrentCulture, CompareOptions.IgnoreNonSpace | ApplyComp) == 0 &&
                                    wordSeparators.Contains(wordSeparator + word.Length))
                                return start.Substring(0, word.Length);
                        }
                    }
                }
            }
            return string.Empty;
        }
    
        #endregion
    }
}
