/*
 * Copies the lines of a source field that match accept masks or words, and do not match reject
 * masks or words, into a target field. Public Apply first builds the accept-word list, optionally
 * adding database lookup results, and then calls the private Apply. The private Apply gets
 * accepted and rejected line indexes from LineIndexes, removes the rejected ones, narrows the
 * result by match type and maps each hit to the lines picked by Selection. LineIndexes tests every
 * word group through the mask search pair (NextWordMask, ContainsMask) and the word search pair
 * (NextWordWords, ContainsWords). Both pairs read the WholeWord flag and the comparison fields
 * that are set at the start of each run.
 */
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using static RaltaVik.SelectLines;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Masks;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Find.LineWithMask
{
    public class ExtractRuleFindLineWithMask : IExtractRule, ISerializable
    {
        /// <summary>
        /// A new Guid is built from the same literal on every call, so every instance reports the
        /// same type identifier.
        /// </summary>
        public Guid TypeId
        {
            get { return new Guid("{660966B8-6DC4-4EDC-9B2C-9CB6371D9D8F}"); }
        }

        public string Label
        {
            get { return "Find Line with Mask / Words"; }
        }

        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get { return "Find Rule"; }
        }

        /// <summary>
        /// FieldId is the field Apply writes to, and SourceFieldId is the field whose lines are
        /// searched; the two may be the same field.
        /// </summary>
        public Guid FieldId;
        public Guid SourceFieldId;
        /// <summary>
        /// When true, a match must start and end on positions listed in the word separators; when
        /// false, a match may start at any non-space character and the whole enclosing word is
        /// returned.
        /// </summary>
        public bool WholeWord = true;
        /// <summary>
        /// Sets ApplyComparison and ApplyComp for each run, and the comparison used by the
        /// duplicate test in Apply; false ignores case everywhere.
        /// </summary>
        public bool CaseSensitive;
        public string[] AcceptMask = new string[0];
        public CustomCharacterMask AcceptCustomCharacterMask = new CustomCharacterMask();
        /// <summary>
        /// The minimum trimmed length of a mask match; ContainsMask replaces it with a length
        /// computed from the mask when the mask carries its special tag.
        /// </summary>
        public int AcceptLength;
        public string[] RejectMask = new string[0];
        public CustomCharacterMask RejectCustomCharacterMask = new CustomCharacterMask();
        public int RejectLength;
        public string[] AcceptWords = new string[0];
        public string[] RejectWords = new string[0];
        public bool AcceptFromDatabase;
        public DatabaseSettings AcceptDatabase = new DatabaseSettings();
        /// <summary>
        /// Chooses which lines are taken around each matched line; CustomSelection is a number list
        /// of offsets, used only when Selection is CustomList.
        /// </summary>
        public LineSelection Selection;
        public string CustomSelection;
        public ExtractRules.Match MatchType;
        /// <summary>
        /// Overwrite, ClearIfBlank and DeleteDuplicates only take effect in the public Apply, when
        /// it decides whether to start from an empty block or append to the target's current value.
        /// </summary>
        public bool Overwrite = true;
        public bool ClearIfBlank = true;
        public bool DeleteDuplicates;
        /// <summary>
        /// Scratch state that is overwritten on every run; the private helpers read these fields,
        /// so they rely on Apply setting them first.
        /// </summary>
        private StringComparison ApplyComparison;
        private System.Globalization.CompareOptions ApplyComp;
        private string[] ApplyAcceptWords;

        public bool Enabled
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Shows the label of the target field, or the fixed fallback text when FieldId matches
        /// none of the given fields.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return Field.IdToLabel(fields, FieldId, "Field not found");
        }

        public ExtractRuleFindLineWithMask()
        {
            Enabled = true;
            Description = string.Empty;
        }

        /// <summary>
        /// Returns a new instance instead of filling this one. Version 0 reads the values in
        /// exactly the order Serialize writes them, and any other version number throws
        /// DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int classVersion = reader.ReadInt32();
            switch (classVersion)
            {
                case 0:
                    return new ExtractRuleFindLineWithMask
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        SourceFieldId = reader.ReadGuid(),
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
                        Selection = (LineSelection)reader.ReadInt32(),
                        CustomSelection = reader.ReadString(),
                        MatchType = (ExtractRules.Match)reader.ReadInt32(),
                        Overwrite = reader.ReadBoolean(),
                        ClearIfBlank = reader.ReadBoolean(),
                        DeleteDuplicates = reader.ReadBoolean()
                    };

                default:
                    throw new DeserializeException(GetType(), classVersion);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // This version tag is what Deserialize switches on; the writes below must stay in the
            // same order as its version-0 reads, or saved rules will load into the wrong fields.
            writer.Write((int)0);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(FieldId);
            writer.Write(SourceFieldId);
            writer.Write(AcceptMask);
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
            writer.Write((int)Selection);
            writer.Write(CustomSelection);
            writer.Write((int)MatchType);
            writer.Write(Overwrite);
            writer.Write(ClearIfBlank);
            writer.Write(DeleteDuplicates);
        }

        /// <summary>
        /// The dialog edits this instance directly, and the method returns true only when the user
        /// closes it with OK.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            using (var form = new ExtractRuleFindLineWithMaskSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
            {
                return DialogResult.OK == form.ShowDialog(parent);
            }
        }

        public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            // This is set before the private Apply runs, because LineIndexes reads it. With
            // AcceptFromDatabase, the database words are appended after the fixed AcceptWords;
            // otherwise the array itself is reused.
            ApplyAcceptWords = AcceptFromDatabase ? AcceptWords.Concat(db.Connect(serverInfo.Url, AcceptDatabase, document.FieldValues).Words(AcceptDatabase.Table, AcceptDatabase.LookupField, AcceptDatabase.HideDecimals, AcceptDatabase.DigitsAfterDecimal)).ToArray() : AcceptWords;

            // The search runs on SourceFieldId, while the result is written to FieldId below.
            Block block = Apply(document, SourceFieldId, MatchType);

            // Because && binds tighter than ||, a fresh empty block is used in three cases: the
            // same field has hits, a different field with Overwrite set, or no hits with
            // ClearIfBlank set. For example, with a different target, Overwrite off and no hits,
            // the result is always the same: with ClearIfBlank on the target is cleared, and with
            // it off the current value is kept.
            Block toValue = FieldId == SourceFieldId && 0 < block.LineCount ||
                            FieldId != SourceFieldId && Overwrite ||
                            0 == block.LineCount && ClearIfBlank ?
                            new Block() :
                            document.FieldValues.GetValue(FieldId).Value;

            // With DeleteDuplicates, each found line is compared as flattened text with every line
            // already in toValue, including lines added earlier in this loop. Repeats inside the
            // found block are therefore dropped too, and case is ignored unless CaseSensitive is
            // set.
            if (!DeleteDuplicates)
                toValue.AddLines(block.Lines);
            else foreach (Line line in block.Lines)
                    if (toValue.Lines.All(newLine => string.Compare(line.Text(""," ",true), newLine.Text("", " ", true), CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase) != 0))
                        toValue.AddLine(line);

            // A deep copy is stored, so the field does not share Line objects with the source
            // block.
            document.SetFieldValue(FieldId, toValue.DeepCopy());
        }

        #region - private functions -

        /// <summary>
        /// Returns the lines of the given field chosen by the accept and reject rules, the match
        /// type and Selection, in ascending line order; an empty block means no line qualified.
        /// </summary>
        private Block Apply(WfDocument document, Guid fieldId, ExtractRules.Match matchType)
        {
            Block value = document.FieldValues.GetValue(fieldId).Value;
            // These must be set before LineIndexes runs, since ContainsMask and ContainsWords
            // compare with them.
            ApplyComparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            ApplyComp = CaseSensitive ? System.Globalization.CompareOptions.None : System.Globalization.CompareOptions.IgnoreCase;
            List<int>[] lineIndexes = LineIndexes(document, value);

            int[] customSelection = new int[0];
            // An invalid CustomSelection leaves the offsets empty, so a CustomList selection then
            // picks no lines instead of throwing.
            try
            {
                customSelection = NumberList.Evaluate(CustomSelection);
            }
            catch (InvalidListException)
            { }

            // Slot 0 holds accepted line indexes and slot 1 holds rejected ones, the same layout
            // LineIndexes returns.
            List<int>[] allLineIndexes = new List<int>[] { new List<int>(), new List<int>() };
            // Each list keeps only indexes inside the block, without duplicates, sorted ascending
            // so that First and Last below pick the lowest and highest accepted line.
            for (int i = 0; i < lineIndexes.Length; i++)
            {
                if (i == 0 && ApplyAcceptWords.Length == 0 && AcceptMask.Length == 0) // if no Accepted Words or Masks
                {
                    foreach (int lineIndex in lineIndexes[i])
                        if (lineIndex.IsWithin(0, value.LineCount - 1) && !allLineIndexes[i].Contains(lineIndex))
                            allLineIndexes[i].Add(lineIndex);
                }
                else foreach (int lineIndex in lineIndexes[i])
                    if (lineIndex.IsWithin(0, value.LineCount - 1) && !allLineIndexes[i].Contains(lineIndex))
                        allLineIndexes[i].Add(lineIndex);
                allLineIndexes[i].Sort();
            }

            // If no line was accepted, everything below is skipped and an empty block is returned.
            if (0 < allLineIndexes[0].Count)
            {
                // A line that both matches an accept rule and a reject rule is dropped.
                foreach (int lineIndex in allLineIndexes[1]) // reject
                    if (allLineIndexes[0].Contains(lineIndex))
                        allLineIndexes[0].Remove(lineIndex);

                if (0 < allLineIndexes[0].Count)
                {
                    // First keeps the lowest surviving index and Last the highest; All keeps them
                    // all. Any other value throws.
                    switch (matchType)
                    {
                        case ExtractRules.Match.First: allLineIndexes[0] = new List<int> { allLineIndexes[0][0] }; break;
                        case ExtractRules.Match.Last: allLineIndexes[0] = new List<int> { allLineIndexes[0][allLineIndexes[0].Count - 1] }; break;
                        case ExtractRules.Match.All: break;
                        default: throw new Exception("Unexpected match type");
                    }

                    // Each hit is turned into target indexes: for example, hits 2 and 5 with
                    // Second give 3 and 6. With CustomList offsets {0, 2} they give 2, 4, 5 and 7,
                    // and in a seven-line block 7 is dropped as out of range. Duplicates are
                    // removed and the list is sorted.
                    List<int> newIndexes = new List<int>();
                    foreach (int lineIndex in allLineIndexes[0])
                        foreach (int i in Selection == LineSelection.First ? new int[] { lineIndex } :
                                          LineSelection.Second == Selection ? new int[] { lineIndex + 1 } :
                                          LineSelection.FirstAndSecond == Selection ? new int[] { lineIndex, lineIndex + 1 } :
                                          LineSelection.CustomList == Selection ? customSelection.Select(customIndex => lineIndex + customIndex).ToArray() : new int[0])
                            if (i.IsWithin(0, value.LineCount - 1) && !newIndexes.Contains(i))
                                newIndexes.Add(i);
                    newIndexes.Sort();
                    allLineIndexes[0] = newIndexes;
                }
            }

            // Lines are copied in the sorted index order, so the output keeps the source order.
            Block block = new Block();
            foreach (int lineIndex in allLineIndexes[0])
                block.AddLine(value.Lines[lineIndex]);
            return block;
        }

        /// <summary>
        /// Scans every line and returns two lists, accepted indexes then rejected indexes; a line
        /// is listed when any one of its word groups matches, and each index appears at most once.
        /// </summary>
        private List<int>[] LineIndexes(WfDocument document, Block value)
        {
            List<int>[] indexes = new List<int>[] { new List<int>(), new List<int>() };
            for (int lineIndex = 0; lineIndex < value.Lines.Count; lineIndex++)
            {
                Line line = value.Lines[lineIndex];
                for (int wordGroupIndex = 0; wordGroupIndex < line.WordGroupCount; wordGroupIndex++)
                {
                    // Each word group is tested on its own trimmed text, and the separator
                    // positions are computed from that text, so match positions are relative to
                    // the group.
                    string lineText = line.WordGroups[wordGroupIndex].Text("").Trim();
                    int[] wordSeparators = Utilities.WordSeparators(lineText);

                    // The mask is called with accept set only when no accept words exist. Because
                    // of this, with no accept masks and no accept words, every non-empty group is
                    // accepted; with words present, an empty mask matches nothing and only the
                    // words decide.
                    if (!string.IsNullOrEmpty(NextWordMask(lineText, 0, document.FieldValues, ApplyAcceptWords.Length == 0, AcceptMask, AcceptLength, AcceptCustomCharacterMask, wordSeparators)) ||
                        !string.IsNullOrEmpty(NextWordWords(lineText, 0, ApplyAcceptWords, wordSeparators)))
                        if (!indexes[0].Contains(lineIndex))
                            indexes[0].Add(lineIndex);

                    // Here accept is false, so an empty RejectMask never rejects, and an empty
                    // RejectWords list never rejects either.
                    if (!string.IsNullOrEmpty(NextWordMask(lineText, 0, document.FieldValues, false, RejectMask, RejectLength, RejectCustomCharacterMask, wordSeparators)) ||
                        !string.IsNullOrEmpty(NextWordWords(lineText, 0, RejectWords, wordSeparators)))
                        if (!indexes[1].Contains(lineIndex))
                            indexes[1].Add(lineIndex);
                }
            }
            return indexes;
        }

        /// <summary>
        /// Searches from index for the first mask match that is not just whitespace. It stops as
        /// soon as ContainsMask finds nothing, and an empty input string returns empty without
        /// calling it.
        /// </summary>
        private string NextWordMask(string value, int index, IDictionary<Guid, FieldValue> fieldValues, bool accept, string[] mask, int minimumLength, CustomCharacterMask customCharacterMask, int[] wordSeparators)
        {
            for (; index < value.Length; index++)
            {
                string word = ContainsMask(value, index, fieldValues, accept, mask, minimumLength, customCharacterMask, wordSeparators);
                if (string.IsNullOrEmpty(word))
                    break;
                if (!string.IsNullOrEmpty(word.Trim()))
                    return word;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the matched text found at or after index, or an empty string when nothing
        /// matches.
        /// </summary>
        private string ContainsMask(string value, int index, IDictionary<Guid, FieldValue> fieldValues, bool accept, string[] mask, int minimumLength, CustomCharacterMask customCharacterMask, int[] wordSeparators)
        {
            // With no mask, the non-empty marker means "match" only when accepting with no word
            // list; this is how LineIndexes accepts every line when nothing restricts it.
            if (mask.Length == 0)
            {
                if (!accept)
                    return string.Empty;
                return "FOUND";
            }
            EvaluateMaskText maskEvalText = new EvaluateMaskText(mask);
            // When the mask contains this tag, the minimum length is taken from the mask evaluated
            // against the current field values, replacing the configured length.
            if (EvaluateText.ContainsTag(mask, "IxVA"))
                minimumLength = maskEvalText.Length(fieldValues);
            if (value.Length < minimumLength)
                return string.Empty;

            if (!WholeWord)
            {
                // This mode tries every non-space start position, up to the last one that still
                // leaves room for the minimum length.
                for (int start = index; start <= value.Length - minimumLength; start++)
                    if (' ' != value[start])
                    {
                        int length = maskEvalText.Validate(value.Substring(start), fieldValues, minimumLength, customCharacterMask, ApplyComparison);
                        // Validate returns the matched length from this start; leading or trailing
                        // spaces do not count toward the minimum.
                        if (value.Substring(start, length).Trim().Length >= minimumLength)
                        {
                            // This widens the match to the enclosing word: it runs from the last
                            // separator at or before start to the first separator at or after the
                            // match end. If no separator lies past the match end, nothing is
                            // returned for this start.
                            int prevWordSeparator = 0;
                            foreach (int wordSeparator in wordSeparators)
                            {
                                if (wordSeparator <= start)
                                    prevWordSeparator = wordSeparator;
                                if (wordSeparator >= start + length)
                                    return value.Substring(prevWordSeparator, wordSeparator - prevWordSeparator);
                            }
                        }
                    }
            }
            else
                foreach (int start in wordSeparators)
                    if (index <= start && start < value.Length && ' ' != value[start])
                    {
                        // In whole-word mode, a match may start only at a separator position and
                        // must end exactly on another separator position.
                        int length = maskEvalText.ValidateWholeWord(value.Substring(start), fieldValues, minimumLength, customCharacterMask, ApplyComparison);
                        if (value.Substring(start, length).Trim().Length >= minimumLength &&
                            wordSeparators.Contains(start + length))
                        {
                            // A match covering several words is rejected when a space inside it
                            // falls where the mask does not expect a separator, so one mask word
                            // cannot stretch across unrelated words.
                            bool text = true;
                            for (int ws = 0; ws < wordSeparators.Length; ws++)
                            {
                                int wordSeparator = wordSeparators[ws];
                                if (start < wordSeparator && wordSeparator < start + length - 1 &&
                                    ' ' == value[wordSeparator] && !maskEvalText.IsSeparator(wordSeparator - start))
                                {
                                    text = false;
                                    break;
                                }
                            }
                            if (text)
                                return value.Substring(start, length);
                        }
                    }
            return string.Empty;
        }

        /// <summary>
        /// Works like NextWordMask but for word lists: it returns the first non-whitespace word
        /// match at or after index, or an empty string.
        /// </summary>
        private string NextWordWords(string value, int index, string[] words, int[] wordSeparators)
        {
            for (; index < value.Length; index++)
            {
                string word = AcceptedWords(value, index, words, wordSeparators);
                if (string.IsNullOrEmpty(word))
                    break;
                if (!string.IsNullOrEmpty(word.Trim()))
                    return word;
            }
            return string.Empty;
        }

        /// <summary>
        /// An empty word list never matches, which keeps ContainsWords from running with nothing to
        /// compare.
        /// </summary>
        private string AcceptedWords(string value, int index, string[] words, int[] wordSeparators)
        {
            if (words.Length == 0)
                return string.Empty;
            return ContainsWords(value, index, words, wordSeparators);
        }

        /// <summary>
        /// Words are compared ignoring nonspacing characters such as diacritics, and ignoring case
        /// unless CaseSensitive is set. The search uses the same whole-word and enclosing-word
        /// rules as ContainsMask, except that there is no minimum length.
        /// </summary>
        private string ContainsWords(string value, int index, string[] words, int[] wordSeparators)
        {
            if (!WholeWord)
            {
                // The check on start plus word length stops Substring from running past the end of
                // the text for long words.
                for (int start = index; start < value.Length; start++)
                    if (' ' != value[start])
                    {
                        string remainder = value.Substring(start);
                        foreach (string word in words)
                            if (start + word.Length <= value.Length &&
                                string.Compare(remainder.Substring(0, word.Length), word, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreNonSpace | ApplyComp) == 0)
                            {
                                // This returns the whole enclosing word, as in ContainsMask. For
                                // example, the word "port" found inside "import" returns "import"
                                // when separators sit at both ends of that word.
                                int prevWordSeparator = 0;
                                int length = word.Length;
                                foreach (int wordSeparator in wordSeparators)
                                {
                                    if (wordSeparator <= start)
                                        prevWordSeparator = wordSeparator;
                                    if (wordSeparator >= start + length)
                                        return value.Substring(prevWordSeparator, wordSeparator - prevWordSeparator);
                                }
                            }
                    }
            }
            else
                foreach (int start in wordSeparators)
                    if (index <= start && start < value.Length && ' ' != value[start])
                    {
                        // In whole-word mode only the matched word itself is returned, and only
                        // when its end falls on a separator position.
                        string remainder = value.Substring(start);
                        foreach (string word in words)
                            if (remainder.Length >= word.Length &&
                                string.Compare(remainder.Substring(0, word.Length), word, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreNonSpace | ApplyComp) == 0 &&
                                wordSeparators.Contains(start + word.Length))
                                return remainder.Substring(0, word.Length);
                    }
            return string.Empty;
        }

        #endregion
    }
}
