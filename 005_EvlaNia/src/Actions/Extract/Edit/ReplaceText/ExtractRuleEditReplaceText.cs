/*
 * Runs one "replace text" step on a single document field and stores the settings that step needs.
 * Apply reads the field's text block, optionally picks a subset of its lines through SelectLines,
 * and passes a copy to the static block-level Replace. That Replace evaluates every
 * search/replacement pair once and then applies the pairs to each chosen line in order. A line
 * goes through one of two paths: a per-word-group string replacement, or a tab-aware replacement
 * over the whole line that also carries page rectangles forward for the new text. Serialize and
 * Deserialize keep a versioned field order, which must stay in step with each other.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Edit.ReplaceText
{
    /// <summary>
    /// Extract rule that edits one field's text by replacing search strings with replacements.
    /// Public fields hold the configuration, which Setup edits through a dialog and
    /// Serialize/Deserialize persist. Apply does the runtime work through the static Replace
    /// overloads, which take every option as a parameter rather than reading instance state.
    /// </summary>
    public class ExtractRuleEditReplaceText : IExtractRule, ISerializable
    {
        /// <summary>
        /// Id of the field that Apply reads and rewrites and that Settings turns into a label; an
        /// id that matches no field gives the label "Field not found" in Settings.
        /// </summary>
        public Guid FieldId;
        /// <summary>
        /// When true, a match counts only if both its start index and its end index (start +
        /// length) appear in the separator positions from Utilities.WordSeparators. For the search
        /// "cat", "cat sat" matches at 0, but "concat" is rejected unless 3 and 6 are both
        /// separator positions.
        /// </summary>
        public bool WholeWord = false;
        /// <summary>
        /// Read only by Apply, which maps it to StringComparison.CurrentCulture when true and to
        /// CurrentCultureIgnoreCase when false.
        /// </summary>
        public bool CaseSensitive = false;
        /// <summary>
        /// When true, Apply asks SelectLines for the line indexes to edit, and lines not in that
        /// set are copied without replacement. They are still subject to RemoveEmptyLines and
        /// ReplaceTabs.
        /// </summary>
        public bool ToSelectedLines = false;
        /// <summary>
        /// Defaults to true; version 0 data does not contain this flag, so rules read from it keep
        /// this default.
        /// </summary>
        public bool RemoveEmptyLines = true;
        /// <summary>
        /// Defaults to false; version 0 and 1 data do not contain this flag. When true, every word
        /// group of a kept line becomes its own output line.
        /// </summary>
        public bool ReplaceTabs = false;
        /// <summary>
        /// Line filter consulted only when ToSelectedLines is true.
        /// </summary>
        public SelectLines SelectLines = new SelectLines();
        /// <summary>
        /// Ordered search/replacement pairs. With the empty default, Replace makes no substitutions
        /// but still applies empty-line removal and tab splitting.
        /// </summary>
        public TextBy[] TextBy = Array.Empty<TextBy>();

        /// <summary>
        /// Persisted as the first value after the version number in every format version.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Returns the same GUID value on every call, built fresh from a literal each time.
        /// </summary>
        public Guid TypeId
        {
            get { return new Guid("{EE3E8D62-D32D-4C02-AD6C-99ABE4B9A562}"); }
        }
        /// <summary>
        /// Fixed display name; ToString returns it as well.
        /// </summary>
        public string Label
        {
            get { return "Replace Text"; }
        }

        /// <summary>
        /// Lets lists or controls that call ToString show the rule by its label.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }

        /// <summary>
        /// Fixed category text, the same for every instance.
        /// </summary>
        public string Category
        {
            get { return "Extract Rule"; }
        }

        /// <summary>
        /// Looks up FieldId among the given fields and returns its label, or "Field not found" when
        /// no field has that id.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return Field.IdToLabel(fields, FieldId, "Field not found");
        }

        /// <summary>
        /// Builds and returns a new rule from the reader and leaves this instance unchanged. The
        /// version number is read first and chooses the layout. Within each case, the object
        /// initializer reads values in the order written, so the member order must match what
        /// Serialize wrote for that version exactly. Members absent from an older layout keep their
        /// field initializer defaults.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Oldest layout: ends after TextBy, so RemoveEmptyLines stays true and ReplaceTabs
                // stays false.
                case 0:
                    return new ExtractRuleEditReplaceText
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        WholeWord = reader.ReadBoolean(),
                        CaseSensitive = reader.ReadBoolean(),
                        ToSelectedLines = reader.ReadBoolean(),
                        SelectLines = reader.Read<SelectLines>(),
                        TextBy = reader.ReadArray<TextBy>(),
                    };
                // Adds RemoveEmptyLines after TextBy; ReplaceTabs keeps its default of false.
                case 1:
                    return new ExtractRuleEditReplaceText
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        WholeWord = reader.ReadBoolean(),
                        CaseSensitive = reader.ReadBoolean(),
                        ToSelectedLines = reader.ReadBoolean(),
                        SelectLines = reader.Read<SelectLines>(),
                        TextBy = reader.ReadArray<TextBy>(),
                        RemoveEmptyLines = reader.ReadBoolean(),
                    };
                // Current layout, the one Serialize writes; adds ReplaceTabs as the last value.
                case 2:
                    return new ExtractRuleEditReplaceText
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        WholeWord = reader.ReadBoolean(),
                        CaseSensitive = reader.ReadBoolean(),
                        ToSelectedLines = reader.ReadBoolean(),
                        SelectLines = reader.Read<SelectLines>(),
                        TextBy = reader.ReadArray<TextBy>(),
                        RemoveEmptyLines = reader.ReadBoolean(),
                        ReplaceTabs = reader.ReadBoolean(),
                    };
                // Any version other than 0, 1 or 2, including versions newer than this code knows,
                // throws instead of guessing a layout.
                default:
                    throw new DeserializeException(this.GetType(), version);
            }
        }

        /// <summary>
        /// Always writes the version 2 layout. If a member is added, it must go at the end, the
        /// version number must be raised, and a matching case must be added to Deserialize, or
        /// older data can no longer be read.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            // Must equal the highest case Deserialize handles, because the values that follow are
            // in that case's order.
            writer.Write(2); //version
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(FieldId);
            writer.Write(WholeWord);
            writer.Write(CaseSensitive);
            writer.Write(ToSelectedLines);
            writer.Write(SelectLines);
            writer.Write(TextBy);
            writer.Write(RemoveEmptyLines);
            writer.Write(ReplaceTabs);
        }

        /// <summary>
        /// Shows the setup dialog modally over parent and returns true only when the dialog closes
        /// with OK. The dialog is given this rule, the rule number, the server info and the field
        /// list.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            // The using block disposes the dialog once ShowDialog returns, whatever the result.
            using (var setupDialog = new ExtractRuleEditReplaceTextSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
            {
                // Cancel, closing the window, or any result other than OK all give false.
                return(DialogResult.OK == setupDialog.ShowDialog(parent));
            }
        }

        /// <summary>
        /// Order of work: read the field value, optionally pick lines, choose the comparison, run
        /// Replace on a DeepCopy of the value, and then write the returned block back with
        /// SetFieldValue. The field is only replaced if every step before SetFieldValue completes.
        /// </summary>
        public void Apply(Log log, RaltaVik.Database.DbManager db, ServerInfo serverInfo, Activation.LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            // Gets the current value of the configured field; the block under .Value is what
            // Replace rewrites.
            var fieldValue = document.FieldValues.GetValue(FieldId);
            // Null means "every line"; the block-level Replace reads a null selection that way.
            // The mask or word filter sees the full array of lines and the document's other field
            // values.
            int[] selectedLineIndexes = (ToSelectedLines ? SelectLines.FilterMaskOrWords(serverInfo.Url, db, fieldValue.Value.Lines.ToArray(), document.FieldValues) : null);
            // Only these two comparisons ever reach Replace from here; the manual scan in the
            // string overload also recognises the invariant and ordinal ignore-case values.
            StringComparison comparison = (CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase);
            // Replace receives DeepCopy() of the value rather than the stored one, because the
            // word-group path calls SetText on the word groups it is given.
            document.SetFieldValue(FieldId, Replace(serverInfo, document, separatePageInfo, fieldValue.Value.DeepCopy(), selectedLineIndexes, WholeWord, comparison, TextBy, RemoveEmptyLines, ReplaceTabs));
        }

        /// <summary>
        /// Builds a new block from value. Each pair's Text and By expressions are evaluated once,
        /// before any line is touched. Each selected line then passes through every evaluated pair
        /// in TextBy order, so later pairs see earlier output: the pairs ("a","b") and ("b","c")
        /// turn "a" into "c". Afterwards the line is dropped if empty (when requested), and is
        /// either added whole or split into one line per word group.
        /// </summary>
        public static Text.Block Replace(ServerInfo serverInfo, WfDocument document, SeparatePageInfo separatePageInfo, Text.Block value, int[] selectedLineIndexes, bool wholeWord, StringComparison comparison, TextBy[] textBys, bool removeEmptyLines, bool replaceTabs)
        {
            // One evaluator serves all pairs; it is used on the TextBy expressions, not on line
            // content.
            var evaluateText = new Evaluate.Values.EvaluateDocumentWithTab(null, EvaluateText.SyntaxType.Text);

            // Each entry holds {evaluated search text, evaluated replacement, source TextBy}, so
            // the settings and the raw expressions stay with the evaluated strings. The element
            // types are recovered by casts in the line loop.
            var cache = new List<object[]>();
            foreach (var textBy in textBys)
            {
                // Pairs whose search text evaluates to null or empty are skipped. An empty search
                // text would match at every position, and the scan loops add text.Length (zero) to
                // the index, so they would not advance.
                string text = evaluateText.Evaluate(textBy.Text, serverInfo, document, document.LastExportFile, separatePageInfo).Text(false);
                if (!string.IsNullOrEmpty(text))
                {
                    // The replacement may evaluate to empty; each valid match is then deleted.
                    string by = evaluateText.Evaluate(textBy.By, serverInfo, document, document.LastExportFile, separatePageInfo).Text(false);
                    cache.Add(new object[] { text, by, textBy });
                }
            }

            var output = new Text.Block();
            // Lines are visited in order so output keeps the source order, minus removed lines and
            // plus any splits.
            for (int lineNumber = 0; lineNumber < value.LineCount; lineNumber++)
            {
                var line = value.Lines[lineNumber];
                // List Contains is a linear search, done once per line; an empty selection array
                // means no line gets replacements.
                if (null == selectedLineIndexes || selectedLineIndexes.Contains(lineNumber))
                {
                    foreach (var c in cache)
                    {
                        string text = (string)c[0];
                        string by = (string)c[1];
                        TextBy textBy = (TextBy)c[2];
                        // The ChTb tag is looked for in the raw Text and By expressions, not in
                        // the evaluated strings. If either contains it, the tab-aware path is
                        // used, which sees the whole line with tabs between word groups and can
                        // rebuild group boundaries.
                        if (EvaluateText.ContainsTag(textBy.Text, "ChTb") || EvaluateText.ContainsTag(textBy.By, "ChTb"))
                        {
                            // Returns a new Line built from the tab-joined text.
                            line = ReplaceWithTab(line, text, textBy.TextSettings, by, wholeWord, comparison);
                        }
                        else
                        {
                            // Replaces inside each selected word group separately, so a match
                            // cannot span two groups.
                            line = Replace(line, text, textBy.TextSettings, by, wholeWord, comparison);
                        }
                    }
                }
                // Emptiness is judged on the line's text as returned by Text("", " ", true). With
                // removeEmptyLines false every line is kept. With it true, a line is dropped only
                // if that text is null or empty; this applies to unselected lines too, and to
                // lines emptied by replacement.
                if (!removeEmptyLines || !string.IsNullOrEmpty(line.Text("", " ", true)))
                {
                    // Without tab replacement, the line object is added as it is.
                    if (!replaceTabs)
                    {
                        output.AddLine(line);
                    }
                    else
                    {
                        // Each word group becomes its own line: a line with three word groups
                        // becomes three output lines, and a line with none adds nothing.
                        foreach (var wordGroup in line.WordGroups)
                        {
                            output.AddLine(new Text.Line(wordGroup));
                        }
                    }
                }
            }
            // The input block is not modified at this level; it is the caller's copy that the
            // word-group path edits.
            return output;
        }

        /// <summary>
        /// String-only variant driven by parallel arrays: textBys[i][0] is the search text,
        /// textBys[i][1] the replacement, and textSettings[i] the settings for that pair.
        /// textSettings must therefore have at least as many entries as textBys. Pairs run in array
        /// order on the running result, so each sees the output of the ones before it.
        /// </summary>
        public static string Replace(string value, bool wholeWord, StringComparison comparison, TextSettings[] textSettings, string[][] textBys)
        {
            for (int i = 0; i < textBys.Length; i++)
            {
                string text = textBys[i][0];
                string by = textBys[i][1];
                // Empty search texts are skipped for the same reason as in the block Replace. If
                // every pair is skipped, value comes back untouched, not trimmed, because only the
                // inner Replace trims.
                if (!string.IsNullOrEmpty(text))
                {
                    value = Replace(value, text, textSettings[i], by, wholeWord, comparison);
                }
            }
            return value;
        }

        /// <summary>
        /// Runs the replacement on the whole line joined with tabs, so a search or replacement can
        /// cross word-group boundaries. It builds the new text in result and, in parallel,
        /// sourceInfos with exactly one entry per character appended. A tab gets a fresh
        /// TextSourceInfo; any other character gets the source info of the word group it comes
        /// from. Finally it splits result at tabs into new word groups, each covering the
        /// rectangles of its characters.
        /// </summary>
        private static Line ReplaceWithTab(Line line, string text, TextSettings textSettings, string by, bool wholeWord, StringComparison comparison)
        {
            // The tab separator must stay in step with the tab counting below, which maps a text
            // position to a word-group index.
            string lineText = line.Text("", "\t", true);

            // Number of tab-separated segments in the search text; "a\tb" gives 2. byLength is
            // counted the same way for the replacement.
            int lineLength = 1 + text.Count(ch => '\t' == ch);
            int byLength = 1 + by.Count(ch => '\t' == ch);

            var result = new StringBuilder();
            var sourceInfos = new List<TextSourceInfo>();

            int from = 0;
            // Separator positions are only computed when whole-word matching or the text settings
            // need them; otherwise ValidWord receives null.
            int[] wordSeparators = (wholeWord || textSettings.UsesWordSeparators ? Utilities.WordSeparators(lineText) : null);
            int index = 0;
            // Uses IndexOf with the given comparison directly; the manual-scan rule of the string
            // overload does not apply on this path.
            while (index < lineText.Length)
            {
                index = lineText.IndexOf(text, index, comparison);
                if (-1 == index)
                {
                    break;
                }
                // Both checks must pass: the settings' ValidWord test, and with wholeWord,
                // separators at both the match start and the match end.
                if (textSettings.ValidWord(lineText, text, index, wordSeparators) &&
                    (!wholeWord || (wordSeparators.Contains(index) && wordSeparators.Contains(index + text.Length))))
                {
                    // Unmatched text between the end of the previous accepted match (from) and
                    // this match.
                    string before = lineText.Substring(from, index - from);
                    result.Append(before);
                    result.Append(by);

                    // source info
                    int wordGroupIndex = lineText.Substring(0, from).Count(ch => '\t' == ch);
                    // Keeps sourceInfos aligned with result for the unmatched span: one entry per
                    // character, blank for tabs.
                    foreach (char ch in before)
                    {
                        if ('\t' == ch)
                        {
                            wordGroupIndex++;
                            sourceInfos.Add(new TextSourceInfo());
                        }
                        else
                        {
                            sourceInfos.Add(line.WordGroups[wordGroupIndex].SourceInfo);
                        }
                    }
                    // Same segment count on both sides: replacement characters take their source
                    // info from the groups the match spans, and tabs in by move to the next group.
                    // With "x\ty" replacing "a\tb", x takes the group of a and y takes the group
                    // of b.
                    if (lineLength == byLength)
                    {
                        // ChTb - don't add extra sourceInfo and don't change rects
                        foreach (char ch in by)
                        {
                            if ('\t' == ch)
                            {
                                wordGroupIndex++;
                                sourceInfos.Add(new TextSourceInfo());
                            }
                            else
                            {
                                sourceInfos.Add(line.WordGroups[wordGroupIndex].SourceInfo);
                            }
                        }
                    }
                    else
                    {
                        // Merged source for the whole match; the PageIndex -1 check below is how
                        // the code recognises it as not yet set.
                        TextSourceInfo wordGroupSourceInfo = new TextSourceInfo();

                        // Restarts at the group that contains the match start. The value left over
                        // from the before loop is replaced because this path counts from index.
                        wordGroupIndex = lineText.Substring(0, index).Count(ch => '\t' == ch);
                        // Walks every matched character; tabs only move to the next group and add
                        // nothing to the merged area.
                        for (int i = 0; i < text.Length; i++)
                        {
                            int j = i + index;
                            if ('\t' == lineText[j])
                            {
                                wordGroupIndex++;
                                continue;
                            }
                            TextSourceInfo wordGroupSourceInfoNext = line.WordGroups[wordGroupIndex].SourceInfo;
                            // The first real source is taken as a DeepCopy, so widening the
                            // rectangle later does not change the word group's own info.
                            if (-1 == wordGroupSourceInfo.PageIndex)
                            {
                                wordGroupSourceInfo = wordGroupSourceInfoNext.DeepCopy();
                            }
                            else if (wordGroupSourceInfo.PageIndex == wordGroupSourceInfoNext.PageIndex)
                            {
                                float left = Math.Min(wordGroupSourceInfo.RectanglePt.Left, wordGroupSourceInfoNext.RectanglePt.Left);
                                float top = Math.Min(wordGroupSourceInfo.RectanglePt.Top, wordGroupSourceInfoNext.RectanglePt.Top);
                                float right = Math.Max(wordGroupSourceInfo.RectanglePt.Right, wordGroupSourceInfoNext.RectanglePt.Right);
                                float bottom = Math.Max(wordGroupSourceInfo.RectanglePt.Bottom, wordGroupSourceInfoNext.RectanglePt.Bottom); 
                                wordGroupSourceInfo.RectanglePt = new System.Drawing.RectangleF(left, top, right - left, bottom - top);
                            }
                        }
                        // Every non-tab character of the replacement refers to the same merged
                        // object, while each tab gets a new blank one, so the list stays one entry
                        // per character.
                        sourceInfos.AddRange(by.Select(ch => ('\t' == ch ? new TextSourceInfo() : wordGroupSourceInfo)));
                    }
                    // Scanning resumes after the match, so matches never overlap: "aaa" with "aa"
                    // matches once, at 0.
                    index += text.Length;
                    from = index;
                }
                else
                {
                    // A rejected match moves forward by one character, so a later, valid
                    // occurrence can still be found.
                    index++;
                }
            }
            // Text after the last accepted match, or the whole line when there was none.
            string after = lineText.Substring(from);
            result.Append(after);

            // Maps the tail to word groups the same way as before, starting from the group where
            // from lies.
            int wordGroupIndex2 = lineText.Substring(0, from).Count(ch => '\t' == ch);
            foreach (char ch in after)
            {
                if ('\t' == ch)
                {
                    wordGroupIndex2++;
                    sourceInfos.Add(new TextSourceInfo());
                }
                else
                {
                    sourceInfos.Add(line.WordGroups[wordGroupIndex2].SourceInfo);
                }
            }

            // ChTb
            var lineOutput = new Line();
            {
                // Splits result at tabs: each run of characters becomes one WordGroup, and a run's
                // source info starts as its first character's info and grows to cover the others
                // on the same page. Runs of zero length, such as between two adjacent tabs,
                // produce no group, so the output can have fewer groups than the tab count
                // suggests.
                bool firstWordGroup = true;
                var wordGroupStringBuilder = new StringBuilder();
                var wordGroupSourceInfo = new TextSourceInfo();
                for (int i = 0; i < result.Length; i++)
                {
                    if ('\t' == result[i])
                    {
                        // Only a non-empty run is closed into a word group; a leading tab or
                        // repeated tabs add nothing.
                        if (0 < wordGroupStringBuilder.Length)
                        {
                            lineOutput.AddWordGroup(new WordGroup(wordGroupStringBuilder.ToString(), wordGroupSourceInfo, 0));
                        }
                        // Reset so the next character after the tab starts a new run with its own
                        // source info.
                        firstWordGroup = true;
                        wordGroupStringBuilder = new StringBuilder();
                        wordGroupSourceInfo = new TextSourceInfo();
                        continue;
                    }
                    if (firstWordGroup)
                    {
                        firstWordGroup = false;
                        wordGroupStringBuilder.Append(result[i]);
                        // The first character's info is used as it is, with no copy.
                        wordGroupSourceInfo = sourceInfos[i];
                    }
                    else
                    {
                        wordGroupStringBuilder.Append(result[i]);
                        // If the run's info is still unset, for example because the first
                        // character came from a blank entry, it becomes a DeepCopy of the current
                        // character's info.
                        if (-1 == wordGroupSourceInfo.PageIndex)
                        {
                            wordGroupSourceInfo = sourceInfos[i].DeepCopy();
                        }
                        else if (wordGroupSourceInfo.PageIndex == sourceInfos[i].PageIndex)
                        {
                            float left = Math.Min(wordGroupSourceInfo.RectanglePt.Left, sourceInfos[i].RectanglePt.Left);
                            float top = Math.Min(wordGroupSourceInfo.RectanglePt.Top, sourceInfos[i].RectanglePt.Top);
                            float right = Math.Max(wordGroupSourceInfo.RectanglePt.Right, sourceInfos[i].RectanglePt.Right);
                            float bottom = Math.Max(wordGroupSourceInfo.RectanglePt.Bottom, sourceInfos[i].RectanglePt.Bottom);
                            wordGroupSourceInfo.RectanglePt = new System.Drawing.RectangleF(left, top, right - left, bottom - top);
                        }
                    }
                }
                // Closes the last run, which no tab ends.
                if (0 < wordGroupStringBuilder.Length)
                {
                    lineOutput.AddWordGroup(new WordGroup(wordGroupStringBuilder.ToString(), wordGroupSourceInfo, 0));
                }
            }
            return lineOutput;
        }

        /// <summary>
        /// Applies one pair to the selected word groups of a line. WordGroupIndexes decides which
        /// groups are edited; null means all groups. Edited groups are changed in place with
        /// SetText and then added to a new Line. Any group whose text is empty afterwards is left
        /// out, including unselected groups that were already empty.
        /// </summary>
        private static Line Replace(Line line, string text, TextSettings textSettings, string by, bool wholeWord, StringComparison comparison)
        {
            // The selection depends on the group count, so it is computed once per line before the
            // loop.
            int[] indexes = textSettings.WordGroupIndexes(line.WordGroupCount);
            var output = new Line();
            for (int wordGroupNumber = 0; wordGroupNumber < line.WordGroupCount; wordGroupNumber++)
            {
                var wordGroup = line.WordGroups[wordGroupNumber];
                if (null == indexes || indexes.Contains(wordGroupNumber))
                {
                    // Each word group is searched on its own, so a match never crosses a group
                    // boundary.
                    string t = Replace(wordGroup.Text(""), text, textSettings, by, wholeWord, comparison);
                    wordGroup.SetText(t);
                }
                // Dropping empty groups is how a fully replaced word disappears from the line
                // instead of leaving an empty group.
                if (!string.IsNullOrEmpty(wordGroup.Text("")))
                {
                    output.AddWordGroup(wordGroup);
                }
            }
            return output;
        }

        /// <summary>
        /// Scans value for text, replaces each accepted match with by, and trims the result.
        /// Matches are found with IndexOf under the given comparison, unless text contains one of
        /// the strings returned by Failed. In that case a manual scan compares substrings directly:
        /// lowercased for the ignore-case comparisons, exact otherwise. A candidate is accepted
        /// only if ValidWord passes and, with wholeWord, both ends are separator positions.
        /// </summary>
        private static string Replace(string value, string text, TextSettings textSettings, string by, bool wholeWord, StringComparison comparison)
        {
            var result = new System.Text.StringBuilder();
            int from = 0;
            // Separators are computed on the input value, and indexes are always positions in
            // value, never in the growing result.
            int[] wordSeparators = (wholeWord || textSettings.UsesWordSeparators ? Utilities.WordSeparators(value) : null);
            int index = 0;
            while (index < value.Length)
            {
                // The check depends only on text, so every pass of the loop reaches the same
                // decision.
                bool success = true;
                foreach (string failed in Failed())
                {
                    // text.Replace(failed, "_") differs from text exactly when failed occurs in
                    // text; that is how a listed string is detected.
                    string t = text.Replace(failed, "_");
                    if (text != t)
                    {
                        success = false;
                        break;
                    }
                }
                if (success)
                {
                    // IndexOf returns -1 when there is no further occurrence, which ends the scan
                    // below.
                    index = value.IndexOf(text, index, comparison);
                }
                else
                {
                    // Manual scan from the current index: tries each start while a full-length
                    // substring still fits, and stops at the first equal one.
                    while (index <= value.Length - text.Length)
                    {
                        // Only the three IgnoreCase values compare case-insensitively; every other
                        // comparison uses plain string equality, which is ordinal and ignores
                        // culture.
                        if (StringComparison.CurrentCultureIgnoreCase == comparison || StringComparison.InvariantCultureIgnoreCase == comparison || StringComparison.OrdinalIgnoreCase == comparison)
                        {
                            // Both sides are lowercased with the current culture before comparing.
                            if (text.ToLower() == value.Substring(index, text.Length).ToLower())
                            {
                                break;
                            }
                        }
                        else if (text == value.Substring(index, text.Length))
                        {
                            break;
                        }
                        index++;
                    }
                    // No fit found, or text longer than the rest of value: signal not found the
                    // same way IndexOf does.
                    if (index > value.Length - text.Length)
                    {
                        index = -1;
                    }
                }
                if (-1 == index)
                {
                    break;
                }
                // ValidWord sees the whole value and the candidate index, so it can look at the
                // characters around the match.
                if (textSettings.ValidWord(value, text, index, wordSeparators) && 
                    (!wholeWord || (wordSeparators.Contains(index) && wordSeparators.Contains(index + text.Length))))
                {
                    // Copies the unmatched span since the last accepted match, then the
                    // replacement.
                    result.Append(value.Substring(from, index - from));
                    result.Append(by);
                    // Skipping the whole match prevents overlapping or repeated replacement of the
                    // same characters.
                    index += text.Length;
                    from = index;
                }
                else
                {
                    // Rejected candidate: move forward by one and search again from there.
                    index++;
                }
            }
            // The result is always trimmed, even with no matches. A selected word group that holds
            // only whitespace therefore becomes empty, and the word-group Replace then drops it.
            result.Append(value.Substring(from));
            return result.ToString().Trim();
        }

        /// <summary>
        /// Returns a newly built array on each call; Replace walks it once per scan step. Search
        /// text that contains any listed string makes Replace use the manual substring scan instead
        /// of IndexOf.
        /// </summary>
        private static string[] Failed()
        {
            return new string[] {"\u00AD"  // Soft Hyphen
                                ,"\u034F"  // Combining Grapheme Joiner
                                ,"Ϳ"
                                ,"Ԥ"
                                ,"ԥ"
                                ,"Ԩ"
                                ,"ԩ"
                                ,"Ԫ"
                                ,"ԫ"
                                ,"Ԭ"
                                ,"ԭ"
                                ,"Ԯ"
                                ,"ԯ"
                                ,"ՠ"
                                ,"ֈ"
                                ,"֍"
                                ,"֎"
                                ,"֏"
                                ,"ׯ"
                                ,"\u0604"
                                ,"\u0605"
                                ,"\u061C"  // Arabic Letter Mark
                                ,"؝"
                                ,"ـ"
                                ,"߽"
                                ,"߾"
                                ,"߿"
                                ,"ࡠ"
                                ,"ࡡ"
                                ,"ࡢ"
                                ,"ࡣ"
                                ,"ࡤ"
                                ,"ࡥ"
                                ,"ࡦ"
                                ,"ࡧ"
                                ,"ࡨ"
                                ,"ࡩ"
                                ,"ࡪ"
                                ,"ࡰ"
                                ,"ࡱ"
                                ,"ࡲ"
                                ,"ࡳ"
                                ,"ࡴ"
                                ,"ࡵ"
                                ,"ࡶ"
                                ,"ࡷ"
                                ,"ࡸ"
                                ,"ࡹ"
                                ,"ࡺ"
                                ,"ࡻ"
                                ,"ࡼ"
                                ,"ࡽ"
                                ,"ࡾ"
                                ,"ࡿ"
                                ,"ࢀ"
                                ,"ࢁ"
                                ,"ࢂ"
                                ,"ࢃ"
                                ,"ࢄ"
                                ,"ࢅ"
                                ,"ࢆ"
                                ,"ࢇ"
                                ,"࢈"
                                ,"ࢉ"
                                ,"ࢊ"
                                ,"ࢋ"
                                ,"ࢌ"
                                ,"ࢍ"
                                ,"ࢎ"
                                ,"࢏"
                                ,"\u0890"
                                ,"\u0891"
                                ,"ࢗ"
                                ,"࢘"
                                ,"࢙"
                                ,"࢚"
                                ,"࢛"
                                ,"࢜"
                                ,"࢝"
                                ,"࢞"
                                ,"࢟"
                                ,"ࢠ"
                                ,"ࢡ"
                                ,"ࢢ"
                                ,"ࢣ"
                                ,"ࢤ"
                                ,"ࢥ"
                                ,"ࢦ"
                                ,"ࢧ"
                                ,"ࢨ"
                                ,"ࢩ"
                                ,"ࢪ"
                                ,"ࢫ"
                                ,"ࢬ"
                                ,"ࢭ"
                                ,"ࢮ"
                                ,"ࢯ"
                                ,"ࢰ"
                                ,"ࢱ"
                                ,"ࢲ"
                                ,"ࢳ"
                                ,"ࢴ"
                                ,"ࢵ"
                                ,"ࢶ"
                                ,"ࢷ"
                                ,"ࢸ"
                                ,"ࢹ"
                                ,"ࢺ"
                                ,"ࢻ"
                                ,"ࢼ"
                                ,"ࢽ"
                                ,"ࢾ"
                                ,"ࢿ"
                                ,"ࣀ"
                                ,"ࣁ"
                                ,"ࣂ"
                                ,"ࣃ"
                                ,"ࣄ"
                                ,"ࣅ"
                                ,"ࣆ"
                                ,"ࣇ"
                                ,"ࣈ"
                                ,"ࣉ"
                                ,"࣊"
                                ,"࣋"
                                ,"࣌"
                                ,"࣍"
                                ,"࣎"
                                ,"࣏"
                                ,"࣐"
                                ,"࣑"
                                ,"࣒"
                                ,"࣓"
                                ,"ࣔ"
                                ,"ࣕ"
                                ,"ࣖ"
                                ,"ࣗ"
                                ,"ࣘ"
                                ,"ࣙ"
                                ,"ࣚ"
                                ,"ࣛ"
                                ,"ࣜ"
                                ,"ࣝ"
                                ,"ࣞ"
                                ,"ࣟ"
                                ,"࣠"
                                ,"࣡"
                                ,"\u08E2"
                                ,"ࣣ"
                                ,"ࣤ"
                                ,"ࣥ"
                                ,"ࣦ"
                                ,"ࣧ"
                                ,"ࣨ"
                                ,"ࣩ"
                                ,"࣪"
                                ,"࣫"
                                ,"࣬"
                                ,"࣭"
                                ,"࣮"
                                ,"࣯"
                                ,"ࣰ"
                                ,"ࣱ"
                                ,"ࣲ"
                                ,"ࣳ"
                                ,"ࣴ"
                                ,"ࣵ"
                                ,"ࣶ"
                                ,"ࣷ"
                                ,"ࣸ"
                                ,"ࣹ"
                                ,"ࣺ"
                                ,"ࣻ"
                                ,"ࣼ"
                                ,"ࣽ"
                                ,"ࣾ"
                                ,"ࣿ"
                                ,"ऀ"
                                ,"ॸ"
                                ,"ঀ"
                                ,"৻"
                                ,"ৼ"
                                ,"৽"
                                ,"৾"
                                ,"੶"
                                ,"૰"
                                ,"ૹ"
                                ,"ૺ"
                                ,"ૻ"
                                ,"ૼ"
                                ,"૽"
                                ,"૾"
                                ,"૿"
                                ,"୕"
                                ,"ఀ"
                                ,"ఄ"
                                ,"ఴ"
                                ,"఼"
                                ,"ౚ"
                                ,"౜"
                                ,"ౝ"
                                ,"౷"
                                ,"ಀ"
                                ,"ಁ"
                                ,"಄"
                                ,"೜"
                                ,"ೝ"
                                ,"ೳ"
                                ,"ഀ"
                                ,"ഁ"
                                ,"ഄ"
                                ,"഻"
                                ,"഼"
                                ,"൏"
                                ,"ൔ"
                                ,"ൕ"
                                ,"ൖ"
                                ,"൘"
                                ,"൙"
                                ,"൚"
                                ,"൛"
                                ,"൜"
                                ,"൝"
                                ,"൞"
                                ,"ൟ"
                                ,"൶"
                                ,"൷"
                                ,"൸"
                                ,"ඁ"
                                ,"෦"
                                ,"෧"
                                ,"෨"
                                ,"෩"
                                ,"෪"
                                ,"෫"
                                ,"෬"
                                ,"෭"
                                ,"෮"
                                ,"෯"
                                ,"ຆ"
                                ,"ຉ"
                                ,"ຌ"
                                ,"ຎ"
                                ,"ຏ"
                                ,"ຐ"
                                ,"ຑ"
                                ,"ຒ"
                                ,"ຓ"
                                ,"ຘ"
                                ,"ຠ"
                                ,"ຨ"
                                ,"ຩ"
                                ,"ຬ"
                                ,"຺"
                                ,"໌"
                                ,"໎"
                                ,"ໞ"
                                ,"ໟ"
                                ,"Ⴧ"
                                ,"Ⴭ"
                                ,"ჽ"
                                ,"ჾ"
                                ,"ჿ"
                                ,"Ᏽ"
                                ,"ᏸ"
                                ,"ᏹ"
                                ,"ᏺ"
                                ,"ᏻ"
                                ,"ᏼ"
                                ,"ᏽ"
                                ,"ᛱ"
                                ,"ᛲ"
                                ,"ᛳ"
                                ,"ᛴ"
                                ,"ᛵ"
                                ,"ᛶ"
                                ,"ᛷ"
                                ,"ᛸ"
                                ,"ᜍ"
                                ,"᜕"
                                ,"ᜟ"
                                ,"᠆"
                                ,"\u180B"
                                ,"\u180C"
                                ,"\u180D"
                                ,"\u180F"
                                ,"ᡸ"
                                ,"ᤝ"
                                ,"ᤞ"
                                ,"᪰"
                                ,"᪱"
                                ,"᪲"
                                ,"᪳"
                                ,"᪴"
                                ,"᪵"
                                ,"᪶"
                                ,"᪷"
                                ,"᪸"
                                ,"᪹"
                                ,"᪺"
                                ,"᪻"
                                ,"᪼"
                                ,"᪽"
                                ,"᪾"
                                ,"ᪿ"
                                ,"ᫀ"
                                ,"᫁"
                                ,"᫂"
                                ,"᫃"
                                ,"᫄"
                                ,"᫅"
                                ,"᫆"
                                ,"᫇"
                                ,"᫈"
                                ,"᫉"
                                ,"᫊"
                                ,"᫋"
                                ,"ᫌ"
                                ,"ᫍ"
                                ,"ᫎ"
                                ,"᫏"
                                ,"᫐"
                                ,"᫑"
                                ,"᫒"
                                ,"᫓"
                                ,"᫔"
                                ,"᫕"
                                ,"᫖"
                                ,"᫗"
                                ,"᫘"
                                ,"᫙"
                                ,"᫚"
                                ,"᫛"
                                ,"᫜"
                                ,"᫝"
                                ,"᫠"
                                ,"᫡"
                                ,"᫢"
                                ,"᫣"
                                ,"᫤"
                                ,"᫥"
                                ,"᫦"
                                ,"᫧"
                                ,"᫨"
                                ,"᫩"
                                ,"᫪"
                                ,"᫫"
                                ,"ᭌ"
                                ,"᭎"
                                ,"᭏"
                                ,"᭽"
                                ,"᭾"
                                ,"᭿"
                                ,"᮫"
                                ,"ᮬ"
                                ,"ᮭ"
                                ,"ᮺ"
                                ,"ᮻ"
                                ,"ᮼ"
                                ,"ᮽ"
                                ,"ᮾ"
                                ,"ᮿ"
                                ,"ᲀ"
                                ,"ᲁ"
                                ,"ᲂ"
                                ,"ᲃ"
                                ,"ᲄ"
                                ,"ᲅ"
                                ,"ᲆ"
                                ,"ᲇ"
                                ,"ᲈ"
                                ,"Ᲊ"
                                ,"ᲊ"
                                ,"Ა"
                                ,"Ბ"
                                ,"Გ"
                                ,"Დ"
                                ,"Ე"
                                ,"Ვ"
                                ,"Ზ"
                                ,"Თ"
                                ,"Ი"
                                ,"Კ"
                                ,"Ლ"
                                ,"Მ"
                                ,"Ნ"
                                ,"Ო"
                                ,"Პ"
                                ,"Ჟ"
                                ,"Რ"
                                ,"Ს"
                                ,"Ტ"
                                ,"Უ"
                                ,"Ფ"
                                ,"Ქ"
                                ,"Ღ"
                                ,"Ყ"
                                ,"Შ"
                                ,"Ჩ"
                                ,"Ც"
                                ,"Ძ"
                                ,"Წ"
                                ,"Ჭ"
                                ,"Ხ"
                                ,"Ჯ"
                                ,"Ჰ"
                                ,"Ჱ"
                                ,"Ჲ"
                                ,"Ჳ"
                                ,"Ჴ"
                                ,"Ჵ"
                                ,"Ჶ"
                                ,"Ჷ"
                                ,"Ჸ"
                                ,"Ჹ"
                                ,"Ჺ"
                                ,"Ჽ"
                                ,"Ჾ"
                                ,"Ჿ"
                                ,"᳀"
                                ,"᳁"
                                ,"᳂"
                                ,"᳃"
                                ,"᳄"
                                ,"᳅"
                                ,"᳆"
                                ,"᳇"
                                ,"ᳳ"
                                ,"᳴"
                                ,"ᳵ"
                                ,"ᳶ"
                                ,"᳷"
                                ,"᳸"
                                ,"᳹"
                                ,"ᳺ"
                                ,"ᷧ"
                                ,"ᷨ"
                                ,"ᷩ"
                                ,"ᷪ"
                                ,"ᷫ"
                                ,"ᷬ"
                                ,"ᷭ"
                                ,"ᷮ"
                                ,"ᷯ"
                                ,"ᷰ"
                                ,"ᷱ"
                                ,"ᷲ"
                                ,"ᷳ"
                                ,"ᷴ"
                                ,"᷵"
                                ,"᷶"
                                ,"᷷"
                                ,"᷸"
                                ,"᷹"
                                ,"᷺"
                                ,"᷻"
                                ,"\u200C"  // Zero Width Non-Joiner
                                ,"\u200D"  // Zero Width Joiner
                                ,"\u200E"  // Left-To-Right Mark
                                ,"\u200F"  // Right-To-Left Mark
                                ,"\u202A"  // Left-to-Right Embedding
                                ,"\u202B"  // Right-to-Left Embedding
                                ,"\u202C"  // Pop Directional Formatting
                                ,"\u202D"  // Left-to-Right Override
                                ,"\u202E"  // Right-to-Left Override
                                ,"\u205F"  // Medium Mathematical Space
                                ,"\u2060"  // Word Joiner
                                ,"\u2061"  // Function Application
                                ,"\u2062"  // Invisible Times
                                ,"\u2063"  // Invisible Separator
                                ,"\u2064"  // Invisible Plus
                                ,"\u2066"  // Left-to-Right Isolate
                                ,"\u2067"  // Right-to-Left Isolate
                                ,"\u2068"  // First Strong Isolate
                                ,"\u2069"  // Pop Directional Isolate
                                ,"\u206A"  // Inhibit Symmetric Swapping
                                ,"\u206B"  // Activate Symmetric Swapping
                                ,"\u206C"  // Inhibit Arabic Form Shaping
                                ,"\u206D"  // Activate Arabic Form Shaping
                                ,"\u206E"  // National Digit Shapes
                                ,"\u206F"  // Nominal Digit Shapes
                                ,"₶"
                                ,"₷"
                                ,"₸"
                                ,"₻"
                                ,"₼"
                                ,"₽"
                                ,"₾"
                                ,"₿"
                                ,"⃀"
                                ,"⃁"
                                ,"↊"
                                ,"↋"
                                ,"⏴"
                                ,"⏵"
                                ,"⏶"
                                ,"⏷"
                                ,"⏸"
                                ,"⏹"
                                ,"⏺"
                                ,"⏻"
                                ,"⏼"
                                ,"⏽"
                                ,"⏾"
                                ,"⏿"
                                ,"␧"
                                ,"␨"
                                ,"␩"
                                ,"⚽"
                                ,"⚾"
                                ,"⚿"
                                ,"✀"
                                ,"➕"
                                ,"➖"
                                ,"➗"
                                ,"➰"
                                ,"➿"
                                ,"⟋"
                                ,"⟍"
                                ,"⭍"
                                ,"⭎"
                                ,"⭏"
                                ,"⭚"
                                ,"⭛"
                                ,"⭜"
                                ,"⭝"
                                ,"⭞"
                                ,"⭟"
                                ,"⭠"
                                ,"⭡"
                                ,"⭢"
                                ,"⭣"
                                ,"⭤"
                                ,"⭥"
                                ,"⭦"
                                ,"⭧"
                                ,"⭨"
                                ,"⭩"
                                ,"⭪"
                                ,"⭫"
                                ,"⭬"
                                ,"⭭"
                                ,"⭮"
                                ,"⭯"
                                ,"⭰"
                                ,"⭱"
                                ,"⭲"
                                ,"⭳"
                                ,"⭶"
                                ,"⭷"
                                ,"⭸"
                                ,"⭹"
                                ,"⭺"
                                ,"⭻"
                                ,"⭼"
                                ,"⭽"
                                ,"⭾"
                                ,"⭿"
                                ,"⮀"
                                ,"⮁"
                                ,"⮂"
                                ,"⮃"
                                ,"⮄"
                                ,"⮅"
                                ,"⮆"
                                ,"⮇"
                                ,"⮈"
                                ,"⮉"
                                ,"⮊"
                                ,"⮋"
                                ,"⮌"
                                ,"⮍"
                                ,"⮎"
                                ,"⮏"
                                ,"⮐"
                                ,"⮑"
                                ,"⮒"
                                ,"⮓"
                                ,"⮔"
                                ,"⮕"
                                ,"⮖"
                                ,"⮗"
                                ,"⮘"
                                ,"⮙"
                                ,"⮚"
                                ,"⮛"
                                ,"⮜"
                                ,"⮝"
                                ,"⮞"
                                ,"⮟"
                                ,"⮠"
                                ,"⮡"
                                ,"⮢"
                                ,"⮣"
                                ,"⮤"
                                ,"⮥"
                                ,"⮦"
                                ,"⮧"
                                ,"⮨"
                                ,"⮩"
                                ,"⮪"
                                ,"⮫"
                                ,"⮬"
                                ,"⮭"
                                ,"⮮"
                                ,"⮯"
                                ,"⮰"
                                ,"⮱"
                                ,"⮲"
                                ,"⮳"
                                ,"⮴"
                                ,"⮵"
                                ,"⮶"
                                ,"⮷"
                                ,"⮸"
                                ,"⮹"
                                ,"⮺"
                                ,"⮻"
                                ,"⮼"
                                ,"⮽"
                                ,"⮾"
                                ,"⮿"
                                ,"⯀"
                                ,"⯁"
                                ,"⯂"
                                ,"⯃"
                                ,"⯄"
                                ,"⯅"
                                ,"⯆"
                                ,"⯇"
                                ,"⯈"
                                ,"⯉"
                                ,"⯊"
                                ,"⯋"
                                ,"⯌"
                                ,"⯍"
                                ,"⯎"
                                ,"⯏"
                                ,"⯐"
                                ,"⯑"
                                ,"⯒"
                                ,"⯓"
                                ,"⯔"
                                ,"⯕"
                                ,"⯖"
                                ,"⯗"
                                ,"⯘"
                                ,"⯙"
                                ,"⯚"
                                ,"⯛"
                                ,"⯜"
                                ,"⯝"
                                ,"⯞"
                                ,"⯟"
                                ,"⯠"
                                ,"⯡"
                                ,"⯢"
                                ,"⯣"
                                ,"⯤"
                                ,"⯥"
                                ,"⯦"
                                ,"⯧"
                                ,"⯨"
                                ,"⯩"
                                ,"⯪"
                                ,"⯫"
                                ,"⯬"
                                ,"⯭"
                                ,"⯮"
                                ,"⯯"
                                ,"⯰"
                                ,"⯱"
                                ,"⯲"
                                ,"⯳"
                                ,"⯴"
                                ,"⯵"
                                ,"⯶"
                                ,"⯷"
                                ,"⯸"
                                ,"⯹"
                                ,"⯺"
                                ,"⯻"
                                ,"⯼"
                                ,"⯽"
                                ,"⯾"
                                ,"⯿"
                                ,"Ⱟ"
                                ,"ⱟ"
                                ,"Ⳳ"
                                ,"ⳳ"
                                ,"ⴧ"
                                ,"ⴭ"
                                ,"ⵦ"
                                ,"ⵧ"
                                ,"⸲"
                                ,"⸳"
                                ,"⸴"
                                ,"⸵"
                                ,"⸶"
                                ,"⸷"
                                ,"⸸"
                                ,"⸹"
                                ,"⸺"
                                ,"⸻"
                                ,"⸼"
                                ,"⸽"
                                ,"⸾"
                                ,"⸿"
                                ,"⹀"
                                ,"⹁"
                                ,"⹂"
                                ,"⹃"
                                ,"⹄"
                                ,"⹅"
                                ,"⹆"
                                ,"⹇"
                                ,"⹈"
                                ,"⹉"
                                ,"⹊"
                                ,"⹋"
                                ,"⹌"
                                ,"⹍"
                                ,"⹎"
                                ,"⹏"
                                ,"⹐"
                                ,"⹑"
                                ,"⹒"
                                ,"⹓"
                                ,"⹔"
                                ,"⹕"
                                ,"⹖"
                                ,"⹗"
                                ,"⹘"
                                ,"⹙"
                                ,"⹚"
                                ,"⹛"
                                ,"⹜"
                                ,"⹝"
                                ,"⿼"
                                ,"⿽"
                                ,"⿾"
                                ,"⿿"
                                ,"ㄮ"
                                ,"ㄯ"
                                ,"㆐"
                                ,"㆑"
                                ,"ㆻ"
                                ,"ㆼ"
                                ,"ㆽ"
                                ,"ㆾ"
                                ,"ㆿ"
                                ,"㇤"
                                ,"㇥"
                                ,"㇯"
                                ,"㋿"
                                ,"䶿"
                                ,"鿿"
                                ,"Ꙡ"
                                ,"ꙡ"
                                ,"ꙴ"
                                ,"ꙵ"
                                ,"ꙶ"
                                ,"ꙷ"
                                ,"ꙸ"
                                ,"ꙹ"
                                ,"ꙺ"
                                ,"ꙻ"
                                ,"Ꚙ"
                                ,"ꚙ"
                                ,"Ꚛ"
                                ,"ꚛ"
                                ,"ꚜ"
                                ,"ꚝ"
                                ,"ꚞ"
                                ,"ꚟ"
                                ,"ꞏ"
                                ,"Ꞓ"
                                ,"ꞓ"
                                ,"ꞔ"
                                ,"ꞕ"
                                ,"Ꞗ"
                                ,"ꞗ"
                                ,"Ꞙ"
                                ,"ꞙ"
                                ,"Ꞛ"
                                ,"ꞛ"
                                ,"Ꞝ"
                                ,"ꞝ"
                                ,"Ꞟ"
                                ,"ꞟ"
                                ,"Ɦ"
                                ,"Ɜ"
                                ,"Ɡ"
                                ,"Ɬ"
                                ,"Ɪ"
                                ,"ꞯ"
                                ,"Ʞ"
                                ,"Ʇ"
                                ,"Ʝ"
                                ,"Ꭓ"
                                ,"Ꞵ"
                                ,"ꞵ"
                                ,"Ꞷ"
                                ,"ꞷ"
                                ,"Ꞹ"
                                ,"ꞹ"
                                ,"Ꞻ"
                                ,"ꞻ"
                                ,"Ꞽ"
                                ,"ꞽ"
                                ,"Ꞿ"
                                ,"ꞿ"
                                ,"Ꟁ"
                                ,"ꟁ"
                                ,"Ꟃ"
                                ,"ꟃ"
                                ,"Ꞔ"
                                ,"Ʂ"
                                ,"Ᶎ"
                                ,"Ꟈ"
                                ,"ꟈ"
                                ,"Ꟊ"
                                ,"ꟊ"
                                ,"Ɤ"
                                ,"Ꟍ"
                                ,"ꟍ"
                                ,"꟎"
                                ,"꟏"
                                ,"Ꟑ"
                                ,"ꟑ"
                                ,"꟒"
                                ,"ꟓ"
                                ,"꟔"
                                ,"ꟕ"
                                ,"Ꟗ"
                                ,"ꟗ"
                                ,"Ꟙ"
                                ,"ꟙ"
                                ,"Ꟛ"
                                ,"ꟛ"
                                ,"Ƛ"
                                ,"꟱"
                                ,"ꟲ"
                                ,"ꟳ"
                                ,"ꟴ"
                                ,"Ꟶ"
                                ,"ꟶ"
                                ,"ꟷ"
                                ,"ꟸ"
                                ,"ꟹ"
                                ,"꠬"
                                ,"꠶"
                                ,"꠷"
                                ,"꠸"
                                ,"꠹"
                                ,"ꣅ"
                                ,"꣠"
                                ,"꣡"
                                ,"꣢"
                                ,"꣣"
                                ,"꣤"
                                ,"꣥"
                                ,"꣦"
                                ,"꣧"
                                ,"꣨"
                                ,"꣩"
                                ,"꣪"
                                ,"꣫"
                                ,"꣬"
                                ,"꣭"
                                ,"꣮"
                                ,"꣯"
                                ,"꣰"
                                ,"꣱"
                                ,"꣸"
                                ,"꣹"
                                ,"꣺"
                                ,"꣼"
                                ,"ꣽ"
                                ,"ꣾ"
                                ,"ꣿ"
                                ,"ꧠ"
                                ,"ꧡ"
                                ,"ꧢ"
                                ,"ꧣ"
                                ,"ꧤ"
                                ,"ꧥ"
                                ,"ꧦ"
                                ,"ꧧ"
                                ,"ꧨ"
                                ,"ꧩ"
                                ,"ꧪ"
                                ,"ꧫ"
                                ,"ꧬ"
                                ,"ꧭ"
                                ,"ꧮ"
                                ,"ꧯ"
                                ,"꧰"
                                ,"꧱"
                                ,"꧲"
                                ,"꧳"
                                ,"꧴"
                                ,"꧵"
                                ,"꧶"
                                ,"꧷"
                                ,"꧸"
                                ,"꧹"
                                ,"ꧺ"
                                ,"ꧻ"
                                ,"ꧼ"
                                ,"ꧽ"
                                ,"ꧾ"
                                ,"ꩼ"
                                ,"ꩽ"
                                ,"ꩾ"
                                ,"ꩿ"
                                ,"ꫠ"
                                ,"ꫡ"
                                ,"ꫢ"
                                ,"ꫣ"
                                ,"ꫤ"
                                ,"ꫥ"
                                ,"ꫦ"
                                ,"ꫧ"
                                ,"ꫨ"
                                ,"ꫩ"
                                ,"ꫪ"
                                ,"ꫫ"
                                ,"ꫬ"
                                ,"ꫭ"
                                ,"ꫮ"
                                ,"ꫯ"
                                ,"꫰"
                                ,"꫱"
                                ,"ꫲ"
                                ,"ꫳ"
                                ,"ꫴ"
                                ,"ꫵ"
                                ,"꫶"
                                ,"ꬰ"
                                ,"ꬱ"
                                ,"ꬲ"
                                ,"ꬳ"
                                ,"ꬴ"
                                ,"ꬵ"
                                ,"ꬶ"
                                ,"ꬷ"
                                ,"ꬸ"
                                ,"ꬹ"
                                ,"ꬺ"
                                ,"ꬻ"
                                ,"ꬼ"
                                ,"ꬽ"
                                ,"ꬾ"
                                ,"ꬿ"
                                ,"ꭀ"
                                ,"ꭁ"
                                ,"ꭂ"
                                ,"ꭃ"
                                ,"ꭄ"
                                ,"ꭅ"
                                ,"ꭆ"
                                ,"ꭇ"
                                ,"ꭈ"
                                ,"ꭉ"
                                ,"ꭊ"
                                ,"ꭋ"
                                ,"ꭌ"
                                ,"ꭍ"
                                ,"ꭎ"
                                ,"ꭏ"
                                ,"ꭐ"
                                ,"ꭑ"
                                ,"ꭒ"
                                ,"ꭓ"
                                ,"ꭔ"
                                ,"ꭕ"
                                ,"ꭖ"
                                ,"ꭗ"
                                ,"ꭘ"
                                ,"ꭙ"
                                ,"ꭚ"
                                ,"꭛"
                                ,"ꭜ"
                                ,"ꭝ"
                                ,"ꭞ"
                                ,"ꭟ"
                                ,"ꭠ"
                                ,"ꭡ"
                                ,"ꭢ"
                                ,"ꭣ"
                                ,"ꭤ"
                                ,"ꭥ"
                                ,"ꭦ"
                                ,"ꭧ"
                                ,"ꭨ"
                                ,"ꭩ"
                                ,"꭪"
                                ,"꭫"
                                ,"ꭰ"
                                ,"ꭱ"
                                ,"ꭲ"
                                ,"ꭳ"
                                ,"ꭴ"
                                ,"ꭵ"
                                ,"ꭶ"
                                ,"ꭷ"
                                ,"ꭸ"
                                ,"ꭹ"
                                ,"ꭺ"
                                ,"ꭻ"
                                ,"ꭼ"
                                ,"ꭽ"
                                ,"ꭾ"
                                ,"ꭿ"
                                ,"ꮀ"
                                ,"ꮁ"
                                ,"ꮂ"
                                ,"ꮃ"
                                ,"ꮄ"
                                ,"ꮅ"
                                ,"ꮆ"
                                ,"ꮇ"
                                ,"ꮈ"
                                ,"ꮉ"
                                ,"ꮊ"
                                ,"ꮋ"
                                ,"ꮌ"
                                ,"ꮍ"
                                ,"ꮎ"
                                ,"ꮏ"
                                ,"ꮐ"
                                ,"ꮑ"
                                ,"ꮒ"
                                ,"ꮓ"
                                ,"ꮔ"
                                ,"ꮕ"
                                ,"ꮖ"
                                ,"ꮗ"
                                ,"ꮘ"
                                ,"ꮙ"
                                ,"ꮚ"
                                ,"ꮛ"
                                ,"ꮜ"
                                ,"ꮝ"
                                ,"ꮞ"
                                ,"ꮟ"
                                ,"ꮠ"
                                ,"ꮡ"
                                ,"ꮢ"
                                ,"ꮣ"
                                ,"ꮤ"
                                ,"ꮥ"
                                ,"ꮦ"
                                ,"ꮧ"
                                ,"ꮨ"
                                ,"ꮩ"
                                ,"ꮪ"
                                ,"ꮫ"
                                ,"ꮬ"
                                ,"ꮭ"
                                ,"ꮮ"
                                ,"ꮯ"
                                ,"ꮰ"
                                ,"ꮱ"
                                ,"ꮲ"
                                ,"ꮳ"
                                ,"ꮴ"
                                ,"ꮵ"
                                ,"ꮶ"
                                ,"ꮷ"
                                ,"ꮸ"
                                ,"ꮹ"
                                ,"ꮺ"
                                ,"ꮻ"
                                ,"ꮼ"
                                ,"ꮽ"
                                ,"ꮾ"
                                ,"ꮿ"
                                ,"\uFFFD"
                                ,"郞"
                                ,"隷"
                                ,"﮲"
                                ,"﮳"
                                ,"﮴"
                                ,"﮵"
                                ,"﮶"
                                ,"﮷"
                                ,"﮸"
                                ,"﮹"
                                ,"﮺"
                                ,"﮻"
                                ,"﮼"
                                ,"﮽"
                                ,"﮾"
                                ,"﮿"
                                ,"﯀"
                                ,"﯁"
                                ,"﯂"
                                ,"﯃"
                                ,"﯄"
                                ,"﯅"
                                ,"﯆"
                                ,"﯇"
                                ,"﯈"
                                ,"﯉"
                                ,"﯊"
                                ,"﯋"
                                ,"﯌"
                                ,"﯍"
                                ,"﯎"
                                ,"﯏"
                                ,"﯐"
                                ,"﯑"
                                ,"﯒"
                                ,"﵀"
                                ,"﵁"
                                ,"﵂"
                                ,"﵃"
                                ,"﵄"
                                ,"﵅"
                                ,"﵆"
                                ,"﵇"
                                ,"﵈"
                                ,"﵉"
                                ,"﵊"
                                ,"﵋"
                                ,"﵌"
                                ,"﵍"
                                ,"﵎"
                                ,"﵏"
                                ,"﶐"
                                ,"﶑"
                                ,"﷈"
                                ,"﷉"
                                ,"﷊"
                                ,"﷋"
                                ,"﷌"
                                ,"﷍"
                                ,"﷎"
                                ,"﷏"
                                ,"﷾"
                                ,"﷿"
                                ,"\uFE00"  // Variation Selector-1
                                ,"\uFE01"  // Variation Selector-2
                                ,"\uFE02"  // Variation Selector-3
                                ,"\uFE03"  // Variation Selector-4
                                ,"\uFE04"  // Variation Selector-5
                                ,"\uFE05"  // Variation Selector-6
                                ,"\uFE06"  // Variation Selector-7
                                ,"\uFE07"  // Variation Selector-8
                                ,"\uFE08"  // Variation Selector-9
                                ,"\uFE09"  // Variation Selector-10
                                ,"\uFE0A"  // Variation Selector-11
                                ,"\uFE0B"  // Variation Selector-12
                                ,"\uFE0C"  // Variation Selector-13
                                ,"\uFE0D"  // Variation Selector-14
                                ,"\uFE0E"  // Variation Selector-15
                                ,"\uFE0F"  // Variation Selector-16
                                ,"︧"
                                ,"︨"
                                ,"︩"
                                ,"︪"
                                ,"︫"
                                ,"︬"
                                ,"︭"
                                ,"︮"
                                ,"︯"
                                ,"\uFEFF"  // ZERO WIDTH NO-BREAK SPACE
                                ,"\uFFF9"  // INTERLINEAR ANNOTATION ANCHOR
                                ,"\uFFFA"  // INTERLINEAR ANNOTATION SEPARATOR
                                ,"\uFFFB"  // INTERLINEAR ANNOTATION TERMINATOR
                                ,"￼"  // OBJECT REPLACEMENT CHARACTER
                                ,"\uFFFD"  // REPLACEMENT CHARACTER
                            };
        }
    }
}
