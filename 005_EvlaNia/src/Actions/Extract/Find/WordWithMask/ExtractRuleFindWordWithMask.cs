/*
 * Implements an extraction rule that reads the text of one document field and finds words in it by
 * accept masks, by an accept word list plus database words, or by a fuzzy database lookup.
 * Candidates are filtered through reject masks and reject words, and the matches are stored,
 * keeping their word-group layout and source info, in a target field. The public Apply builds the
 * merged word list, and the private Apply then picks FuzzySearch or ExactSearch. ExactSearch
 * interleaves candidates from NextWordMask and NextWordWords, which rely on ContainsMask and
 * ContainsWords. Comparison settings and the merged list live in private fields set at the start
 * of each Apply and read by those helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Masks;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Find.WordWithMask
{
  /// <summary>Extract rule: Find Word with Mask / Words </summary>
  public class ExtractRuleFindWordWithMask : IExtractRule, ISerializable
  {
    public Guid TypeId { get { return new Guid("{D73DF159-D28B-4D37-A21F-392E3022BFF6}"); } }
    public string Label { get { return "Find Word with Mask / Words"; } }
    public override string ToString() { return Label; }
    public string Category { get { return "Find Rule"; } }
    public bool Enabled { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Shows the label of the target field (FieldId), with "Field not found" passed as the text for
    /// an id that is not among fields.
    /// </summary>
    public string Settings(Field[] fields) { return Field.IdToLabel(fields, FieldId, "Field not found"); }

    /// <summary>field to set</summary>
    public Guid FieldId;

    /// <summary>field containing text to be searched</summary>
    public Guid SourceFieldId;

    /// <summary>True for case sensitive comparison</summary>
    public bool CaseSensitive;

    /// <summary>Minimum number of characters in found words</summary>
    public int AcceptLength;

    /// <summary>Minimum number of consecutive characters in the rejected words</summary>
    public int RejectLength;

    /// <summary>True to accept only whole words (separated by blanks)</summary>
    public bool WholeWord = true;

    /// <summary>Masks for the words</summary>
    public string[] AcceptMask = new string[0];

    /// <summary>Custom character range</summary>
    public CustomCharacterMask AcceptCustomCharacterMask = new CustomCharacterMask();

    /// <summary>Rejected masks</summary>
    public string[] RejectMask = new string[0];

    /// <summary>Custom character range</summary>
    public CustomCharacterMask RejectCustomCharacterMask = new CustomCharacterMask();

    /// <summary>List of accepted words </summary>
    public string[] AcceptWords = new string[0];

    /// <summary>List of rejected words </summary>
    public string[] RejectWords = new string[0];

    /// <summary>True to accept words found in a database</summary>
    public bool AcceptFromDatabase;

    /// <summary>Database from where to compare</summary>
    public DatabaseSettings AcceptDatabase = new DatabaseSettings();

    /// <summary>True to overwrite result </summary>
    public bool Overwrite = true;

    /// <summary>True to clear result if no words are found</summary>
    public bool ClearIfBlank = true;

    /// <summary>Match type</summary>
    public ExtractRules.Match MatchType;

    /// <summary>True to delete duplicates </summary>
    public bool DeleteDuplicates;

    /// <summary>
    /// Ordinal comparison picked from CaseSensitive by the private Apply; ContainsMask passes it to
    /// the mask validators.
    /// </summary>
    private StringComparison ApplyComparison;

    /// <summary>
    /// Culture compare options picked from CaseSensitive; ContainsWords combines them with
    /// IgnoreNonSpace.
    /// </summary>
    private CompareOptions ApplyComp;

    /// <summary>
    /// AcceptWords merged with database words and sorted descending; rebuilt at the start of every
    /// public Apply and read by AcceptedMask and AcceptedWords.
    /// </summary>
    private string[] ApplyAcceptWords;

    public ExtractRuleFindWordWithMask() { Enabled = true; Description = string.Empty; }

    public ISerializable Deserialize(TextDeserializer reader)
    {
      // Only version 0 is known. The object initializer assigns members in the order written, so
      // the reads must follow exactly the order in which Serialize writes.
      int version = reader.ReadInt32();
      if (0 == version) {
        return new ExtractRuleFindWordWithMask() { Enabled = reader.ReadBoolean(), Description = reader.ReadString(), FieldId = reader.ReadGuid(), SourceFieldId = reader.ReadGuid(),
          AcceptMask = reader.ReadArrayStrings(), AcceptCustomCharacterMask = reader.Read<CustomCharacterMask>(), AcceptLength = reader.ReadInt32(), RejectMask = reader.ReadArrayStrings(),
          RejectCustomCharacterMask = reader.Read<CustomCharacterMask>(), RejectLength = reader.ReadInt32(), AcceptWords = reader.ReadArrayStrings(), RejectWords = reader.ReadArrayStrings(), WholeWord = reader.ReadBoolean(),
          CaseSensitive = reader.ReadBoolean(), AcceptFromDatabase = reader.ReadBoolean(), AcceptDatabase = reader.Read<DatabaseSettings>(), MatchType = (ExtractRules.Match)reader.ReadInt32(), Overwrite = reader.ReadBoolean(),
          ClearIfBlank = reader.ReadBoolean(), DeleteDuplicates = reader.ReadBoolean() };
      }
      // Any other version is refused rather than partly read.
      throw new DeserializeException(GetType(), version);
    }

    public void Serialize(TextSerializer writer)
    {
      // The version is written first so Deserialize can choose the layout; adding, removing or
      // reordering a field below needs a new version and a matching branch in Deserialize.
      writer.Write(0); // class version
      writer.Write(Enabled);
      writer.Write(Description);
      writer.Write(FieldId);
      writer.Write(SourceFieldId);
      writer.Write(AcceptMask);
      writer.Write(AcceptCustomCharacterMask);
      writer.Write(AcceptLength);
      writer.Write(RejectMask);
      writer.Write(RejectCustomCharacterMask);
      writer.Write(RejectLength);
      writer.Write(AcceptWords);
      writer.Write(RejectWords);
      writer.Write(WholeWord);
      writer.Write(CaseSensitive);
      writer.Write(AcceptFromDatabase);
      writer.Write(AcceptDatabase);
      writer.Write((int)MatchType);
      writer.Write(Overwrite);
      writer.Write(ClearIfBlank);
      writer.Write(DeleteDuplicates);
    }

    /// <summary>Show the setup dialog</summary>
    public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
    {
      // The dialog is given this instance; true comes back only when it closes with OK.
      using (ExtractRuleFindWordWithMaskSetupDialog dlg = new ExtractRuleFindWordWithMaskSetupDialog(appSettings, this, ruleNumber, serverInfo, fields)) {
        return (DialogResult.OK == dlg.ShowDialog(parent));
      }
    }

    /// <summary>Perform the transformation rule </summary>
    public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
    {
      // Stays null unless AcceptFromDatabase is set. FuzzySearch runs only with
      // AcceptFromDatabase, and Map only when database words were loaded, so neither reaches a
      // null connection.
      DbConnection dbConnection = null;
      string[] dbWords = new string[0];
      Block value = document.FieldValues.GetValue(SourceFieldId).Value;
      if (AcceptFromDatabase) {
        dbConnection = db.Connect(serverInfo.Url, AcceptDatabase, document.FieldValues);
      }
      // Database words are loaded only for a non-empty source text and exact lookup; fuzzy lookup
      // queries the database inside FuzzySearch instead.
      if ((!string.IsNullOrEmpty(value.Text("", "", "", true))) && AcceptFromDatabase && !AcceptDatabase.ApplyFuzzySearch)
        dbWords = dbConnection.Words(AcceptDatabase.Table, AcceptDatabase.LookupField, AcceptDatabase.HideDecimals, AcceptDatabase.DigitsAfterDecimal);
      // Sorting descending puts a longer entry ahead of any entry that is its prefix, for example
      // "New York" before "New". Because ContainsWords returns the first entry that fits, the
      // longer phrase wins.
      ApplyAcceptWords = AcceptWords.Concat(dbWords).OrderByDescending(word => word).ToArray();
      // The flag is true only when the database contributed words; Map relies on it to decide
      // whether to look up mapped columns.
      Block block = Apply(db, dbConnection, (0 != dbWords.Length), document, value, MatchType);
      // A fresh block replaces the old target in three cases: the rule writes back into its source
      // field and found something, it writes elsewhere with Overwrite, or nothing was found and
      // ClearIfBlank is set. Otherwise matches are appended to the target's current value. For
      // example, FieldId equal to SourceFieldId, no match and ClearIfBlank false leaves the source
      // text as it was.
      Block target = ((FieldId == SourceFieldId) && (0 < block.LineCount)) || ((FieldId != SourceFieldId) && Overwrite) ||
        ((0 == block.LineCount) && ClearIfBlank) ? new Block() : document.FieldValues.GetValue(FieldId).Value;
      if (!DeleteDuplicates)
        target.AddLines(block.Lines);
      else {
        // Shared across all lines and word groups, so a word already kept anywhere earlier in the
        // result is dropped later on.
        List<string> wordsFound = new List<string>();
        foreach (Line line in block.Lines) {
          Line newLine = new Line();
          foreach (WordGroup wordGroup in line.WordGroups) {
            // Tabs become spaces only for splitting. index walks groupText in step with the
            // pieces, so each kept word is copied with the one separator character after it; for
            // "a b a" the pieces "a " and "b " are kept, the last "a" is skipped, and 177 trims "a
            // b " to "a b".
            string[] words = wordGroup.Text("").Replace('\t', ' ').Split(' ');
            int index = 0;
            string text = string.Empty;
            // The added space gives the last word a separator, so Substring(index, length + 1)
            // stays inside the text.
            string groupText = wordGroup.Text("") + " ";
          foreach (string word in words) {
              if (!wordsFound.Contains(word)) {
                wordsFound.Add(word);
                text += groupText.Substring(index, word.Length + 1);
              }
              // Moves past the word and its separator whether or not the word was kept.
              index += word.Length + 1;
            }
            if (!string.IsNullOrEmpty(text)) {
              // Drops the trailing separator; groups that end up empty are not added, and neither
              // are lines without groups.
              wordGroup.SetText(text.Substring(0, text.Length - 1));
              newLine.AddWordGroup(wordGroup);
            }
          }
          if (0 < newLine.WordGroupCount)
            target.AddLine(newLine);
        }
      }
      document.SetFieldValue(FieldId, target.DeepCopy());
    }

    private Block Apply(DbManager db, DbConnection dbConnection, bool dbWords, WfDocument document, Block value, ExtractRules.Match matchType)
    {
      // Must be set before either search runs, because ContainsMask and ContainsWords read these
      // from the instance.
      ApplyComparison = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
      ApplyComp = CaseSensitive ? CompareOptions.None : CompareOptions.IgnoreCase;
      // Fuzzy lookup replaces the mask and word search entirely; accept masks, accept words and
      // MatchType play no part on that path.
      if (AcceptFromDatabase && AcceptDatabase.ApplyFuzzySearch)
        return FuzzySearch(dbConnection, document, value);
      return ExactSearch(db, dbConnection, dbWords, document, value, matchType);
    }

    private Block FuzzySearch(DbConnection dbConnection, WfDocument document, Block value)
    {
      // Requested columns are the confidence marker, the lookup field, then each mapped column,
      // with the lookup-value marker swapped for the lookup field.
      List<string> words = new List<string>() { DbConnection.LookupFuzzyConfidence.Id, AcceptDatabase.LookupField };
      foreach (string mappedField in AcceptDatabase.FieldMapping.Values)
        words.Add(DbConnection.LookupFuzzyLookupValue.Id == mappedField ? AcceptDatabase.LookupField : mappedField);
      Block block = dbConnection.FuzzyValue(AcceptDatabase.Table, AcceptDatabase.LookupField, AcceptDatabase.ExactSearchFirst, 0 != AcceptDatabase.SelectWords, AcceptDatabase.MinWords, AcceptDatabase.MaxWords,
        value, words.ToArray(), new DbSearchSettings() { SearchMethod = DbSearchMethod.Fuzzy, MinFuzzy = AcceptDatabase.MinFuzzy, NormalizeFuzzy = AcceptDatabase.NormalizeFuzzy }, RejectWords);
      if (0 < block.LineCount) {
        TextSourceInfo sourceInfo = block.SourceInfo(null);
        // Below MinFuzzy only the confidence and lookup-value mappings are filled; with MinFuzzy
        // 80 and a confidence of 75, every other mapped field keeps its value. Convert.ToSingle
        // parses using the current culture.
        if (AcceptDatabase.MinFuzzy > Convert.ToSingle(block.Lines[1].Text("", " ", true))) {
          foreach (KeyValuePair<Guid, string> dbFieldMap in AcceptDatabase.FieldMapping) {
            if (dbFieldMap.Value == DbConnection.LookupFuzzyConfidence.Id)
              document.FieldValues.SetValue(dbFieldMap.Key, new FieldValue { Value = new Block(block.Lines[1].Text("", " ", true), sourceInfo) });
            else if (dbFieldMap.Value == DbConnection.LookupFuzzyLookupValue.Id)
              document.FieldValues.SetValue(dbFieldMap.Key, new FieldValue { Value = new Block(block.Lines[2].Text("", " ", true), sourceInfo) });
          }
        } else {
          int line = 2;
          foreach (KeyValuePair<Guid, string> dbFieldMap in AcceptDatabase.FieldMapping) {
            document.FieldValues.SetValue(dbFieldMap.Key, new FieldValue { Value = new Block(block.Lines[++line].Text("", " ", true), sourceInfo) });
            if (dbFieldMap.Value == DbConnection.LookupFuzzyLookupValue.Id)
              document.FieldValues.SetValue(dbFieldMap.Key, new FieldValue { Value = new Block(block.Lines[2].Text("", " ", true), sourceInfo) });
          }
        }
        // The matched text is returned even when the confidence was below MinFuzzy.
        return new Block(block.Lines[0].Text("", " ", true), sourceInfo);
      }
      return new Block();
    }

    private Block ExactSearch(DbManager db, DbConnection dbConnection, bool dbWords, WfDocument document, Block value, ExtractRules.Match matchType)
    {
      // line holds the whole source text as one string, and wordGroups[i] is the blank copy of the
      // group that produced character i, so any match position maps back to its groups.
      StringBuilder line = new StringBuilder();
      List<WordGroup> wordGroups = new List<WordGroup>();
      string prefix = string.Empty;
      List<Line> valueLines = new List<Line>();
      // create an array of WordGroup that mirrors line
      foreach (Line valueLine in value.Lines) {
        Line newLine = new Line();
        foreach (WordGroup valueWordGroup in valueLine.WordGroups) {
          // Copies keep layout and source info but start with empty text; matched characters are
          // written back into them later.
          WordGroup newWordGroup = valueWordGroup.DeepCopy();
          newWordGroup.SetText("");
          newLine.AddWordGroup(newWordGroup);
          string valueWordGroupText = valueWordGroup.Text(prefix);
          line.Append(valueWordGroupText);
          for (int i = 0; i < valueWordGroupText.Length; i++)
            wordGroups.Add(newWordGroup);
          // A group with zero HeightPt makes the next group start with no separating space; prefix
          // carries across line boundaries as well.
          prefix = 0 == valueWordGroup.HeightPt ? string.Empty : " ";
        }
        valueLines.Add(newLine);
      }
      int[] wordSeparators = Utilities.WordSeparators(line.ToString());
      // Slot 0 caches the next mask match and slot 1 the next word-list match, each with its start
      // in indexFound. A slot is refilled only after it is consumed, so each source is searched
      // again only when needed.
      string[] now = new string[2];
      int[] indexFound = new int[] { -1, -1 };
      Block accepted = new Block();
      Line prevLine = null;
      for (int index = 0; index < line.Length;) {
        if (now[0] == null)
          now[0] = NextWordMask(line.ToString(), index, document.FieldValues, wordSeparators, out indexFound[0]);
        if (now[1] == null)
          now[1] = NextWordWords(line.ToString(), index, wordSeparators, out indexFound[1]);
        if (-1 == indexFound[0] && -1 == indexFound[1])
          break;
        int wordNumber = 1;
        // The mask candidate wins when the list found nothing, when it starts earlier, or when
        // both start together and the mask text is shorter. With both at position 10, "AB12" by
        // mask beats "AB123" from the list; equal starts and lengths pick the list.
        if (-1 != indexFound[0] && (-1 == indexFound[1] || indexFound[0] < indexFound[1] || (indexFound[0] == indexFound[1] && now[0].Length < now[1].Length)))
          wordNumber = 0;
        string word = now[wordNumber];
        int wordIndex = indexFound[wordNumber];
        int otherWordNumber = 1 - wordNumber;
        // A candidate starting where the chosen one starts is discarded too, so that position is
        // not reported twice.
        if (indexFound[wordNumber] == indexFound[otherWordNumber])
          now[otherWordNumber] = null;
        now[wordNumber] = null;
        // Reject masks and reject words are checked against the chosen text alone; a rejected
        // candidate still moves index forward below.
        if (string.IsNullOrEmpty(RejectedMask(word, document.FieldValues)) && string.IsNullOrEmpty(RejectedWords(word))) {
          WordGroup previousWordGroup = null;
          StringBuilder wordBuilder = new StringBuilder();
          List<WordGroup> keepWordGroups = new List<WordGroup>();
          // Splits the match back into its word groups: each group's blank copy receives the
          // characters of the match that fall inside it, trimmed, and keepWordGroups lists those
          // groups in order.
          for (int i = 0; i < word.Length; i++) {
            int charIndex = wordIndex + i;
            if (!keepWordGroups.Contains(wordGroups[charIndex]))
              keepWordGroups.Add(wordGroups[charIndex]);
            if (!ReferenceEquals(previousWordGroup, wordGroups[charIndex])) {
              previousWordGroup?.SetText(wordBuilder.ToString().Trim());
              wordBuilder = new StringBuilder();
              previousWordGroup = wordGroups[charIndex];
            }
            wordBuilder.Append(word[i]);
          }
          previousWordGroup?.SetText(wordBuilder.ToString().Trim());
          List<Line> newLines = new List<Line>();
          List<Line> newLinesOrg = new List<Line>();
          // Lines are rebuilt from DeepCopy of the kept groups, so later matches writing into the
          // same shared group leave this result alone. newLinesOrg records the mirror line each
          // new line came from, one entry per new line.
          foreach (Line lineValue in valueLines) {
            Line newLine = new Line();
            foreach (WordGroup wordGroup in lineValue.WordGroups.Where(wordGroup => keepWordGroups.Contains(wordGroup))) {
              newLine.AddWordGroup(wordGroup.DeepCopy());
              if (0 == newLinesOrg.Count || !ReferenceEquals(lineValue, newLinesOrg[newLinesOrg.Count - 1]))
                newLinesOrg.Add(lineValue);
            }
            if (0 < newLine.WordGroupCount)
              newLines.Add(newLine);
          }
          // Removes groups whose text trimmed to nothing, such as one holding only a leading
          // space, and drops emptied lines from both lists so they stay index-aligned. The match
          // always has non-blank text, so at least one line remains and newLines[0] exists.
          for (int i = newLines.Count; --i >= 0;) {
            Line newLine = newLines[i];
            for (int g = newLine.WordGroupCount; --g >= 0;) {
              if (string.IsNullOrEmpty(newLine.WordGroups[g].Text("")))
                newLine.WordGroups.RemoveAt(g);
            }
            if (0 == newLine.WordGroupCount) {
              newLines.RemoveAt(i);
              newLinesOrg.RemoveAt(i);
            }
          }
          switch (matchType) {
            // All collects every match. A match whose first group shares source info with the last
            // accepted group is appended to that group after a space. Otherwise matches from the
            // same source line share one output line, and a new source line starts a new one.
            case ExtractRules.Match.All:
              bool added = false;
              if (0 < accepted.LineCount) {
                Line aLine = accepted.Lines[accepted.LineCount - 1];
                WordGroup aWordGroup = aLine.WordGroups[aLine.WordGroupCount - 1];
                if (aWordGroup.SourceInfo.Equals(newLines[0].WordGroups[0].SourceInfo)) {
                  aWordGroup.AppendText(" " + newLines[0].WordGroups[0].Text(""));
                  foreach (Line newLine in newLines.Skip(1))
                    accepted.Lines[accepted.LineCount - 1].AddLine(newLine);
                  prevLine = newLinesOrg[newLines.Count - 1];
                  added = true;
                }
              }
              if (!added)
                for (int i = 0; i < newLines.Count; i++) {
                  Line newLine = newLines[i];
                  Line valueLine = newLinesOrg[i];
                  if (ReferenceEquals(prevLine, valueLine))
                    accepted.Lines[accepted.LineCount - 1].AddLine(newLine);
                  else {
                    accepted.AddLine(newLine);
                    prevLine = valueLine;
                  }
                }
              break;
            // First stops at the first accepted match and fills mapped database fields from it.
            case ExtractRules.Match.First:
              accepted.AddLines(newLines);
              Map(db, dbConnection, dbWords, document, word, accepted.SourceInfo(null));
              return accepted;
            // Last keeps only the latest accepted match. Map is called for each, so mapped fields
            // are filled from every match in turn.
            case ExtractRules.Match.Last:
              accepted = new Block();
              accepted.AddLines(newLines);
              Map(db, dbConnection, dbWords, document, word, accepted.SourceInfo(null));
              break;
            default:
              throw new Exception("Unexpected match type");
          }
        }
        // The search resumes after the chosen text, accepted or rejected; in whole-word mode it
        // jumps to the next separator position at or after that point.
        index = indexFound[wordNumber] + word.Length;
        if (WholeWord)
          foreach (int i in wordSeparators)
            if (i >= index) {
              index = i;
              break;
            }
      }
      return accepted;
    }

    private void Map(DbManager db, DbConnection dbConnection, bool dbWords, WfDocument document, string word, TextSourceInfo sourceInfo)
    {
      // Runs only when the database contributed accept words and there are field mappings.
      if (dbWords && 0 < AcceptDatabase.FieldMapping.Count) {
        string[][] values = dbConnection.Values(db, AcceptDatabase.Table, AcceptDatabase.LookupField, word, WholeWord, AcceptDatabase.FieldMapping.Values.ToArray(), new DbSearchSettings() { HideDecimals = AcceptDatabase.HideDecimals, DigitsAfterDecimal = AcceptDatabase.DigitsAfterDecimal }, AcceptDatabase.MultipleMatches);
        if (0 != values.Length) {
          int columns = AcceptDatabase.FieldMapping.Count;
          // Column 0 of each row is not copied; columns 1 to count pair with FieldMapping entries
          // in enumeration order, one line per row. Two mappings and rows [x,a,b] and [y,c,d] give
          // the first field lines a,c and the second b,d.
          List<string>[] columnValues = new List<string>[columns + 1];
          for (int c = 0; c <= columns; c++)
            columnValues[c] = new List<string>();
          foreach (string[] rowValues in values) {
            for (int c = 1; c <= columns; c++)
              columnValues[c].Add(rowValues[c]);
          }
          int column = 0;
          foreach (KeyValuePair<Guid, string> dbFieldMap in AcceptDatabase.FieldMapping)
            document.FieldValues.SetValue(dbFieldMap.Key, new FieldValue { Value = new Block(columnValues[++column].ToArray(), sourceInfo) });
        }
      }
    }

    private string NextWordMask(string value, int index, IDictionary<Guid, FieldValue> fieldValues, int[] wordSeparators, out int indexFound)
    {
      // Tries successive start positions: an empty result ends the search, while a whitespace-only
      // result moves one character on and tries again.
      for (; index < value.Length; ++index) {
        string word = AcceptedMask(value, index, fieldValues, wordSeparators, out indexFound);
        if (string.IsNullOrEmpty(word))
          break;
        if (!string.IsNullOrEmpty(word.Trim()))
          return word;
      }
      indexFound = -1;
      return string.Empty;
    }

    private string AcceptedMask(string value, int index, IDictionary<Guid, FieldValue> fieldValues, int[] wordSeparators, out int indexFound)
    {
      // With no accept masks, masks add nothing when an accept word list or the database is in
      // use. Otherwise every span from index to the next separator is a candidate, so all words
      // are accepted subject to the reject rules.
      if (0 == AcceptMask.Length) {
        if (0 != ApplyAcceptWords.Length || AcceptFromDatabase) {
          indexFound = -1;
          return string.Empty;
        }
        foreach (int separator in wordSeparators)
          if (separator > index) {
            indexFound = index;
            return value.Substring(index, separator - index);
          }
      }
      EvaluateMaskText evaluateMask = new EvaluateMaskText(AcceptMask);
      // When the masks contain the IxVA tag, the minimum length comes from the mask evaluated
      // against field values instead of AcceptLength.
      bool lengthFromFieldValue = EvaluateText.ContainsTag(AcceptMask, "IxVA");
      int minLength = AcceptLength;
      if (lengthFromFieldValue)
        minLength = evaluateMask.Length(fieldValues);
      if (value.Length < AcceptLength) {
        indexFound = -1;
        return string.Empty;
      }
      return ContainsMask(value, index, fieldValues, evaluateMask, minLength, AcceptCustomCharacterMask, wordSeparators, out indexFound);
    }

    private string RejectedMask(string value, IDictionary<Guid, FieldValue> fieldValues)
    {
      // An empty result means not rejected; words shorter than RejectLength are never rejected by
      // mask, and neither is any word when there are no reject masks.
      if (value.Length < RejectLength || 0 == RejectMask.Length)
        return string.Empty;
      EvaluateMaskText evaluateMask = new EvaluateMaskText(RejectMask);
      bool lengthFromFieldValue = EvaluateText.ContainsTag(RejectMask, "IxVA");
      int minLength = RejectLength;
      if (lengthFromFieldValue)
        minLength = evaluateMask.Length(fieldValues);
      // The candidate is searched from its own start using its own separator positions.
      return ContainsMask(value, 0, fieldValues, evaluateMask, minLength, RejectCustomCharacterMask, Utilities.WordSeparators(value), out int indexFound);
    }

    private string ContainsMask(string line, int index, IDictionary<Guid, FieldValue> fieldValues, EvaluateMaskText evaluateMask, int minimumLength, CustomCharacterMask customCharacterMask, int[] wordSeparators, out int indexFound)
    {
      // Anywhere mode: the mask may match inside a word, and the whole enclosing word is returned.
      // A mask matching "123" inside "ABC123XY" returns the span from the separator at or before
      // the match start to the first separator at or after its end.
      if (!WholeWord) {
        // Starts that leave fewer than minimumLength characters are not tried.
        for (int start = index; start <= line.Length - minimumLength; start++) {
          if (' ' != line[start]) {
            int length = evaluateMask.Validate(line.Substring(start), fieldValues, minimumLength, customCharacterMask, ApplyComparison);
            // The trimmed match must reach minimumLength; a start with no separator at or after
            // the match end is passed over.
            if (line.Substring(start, length).Trim().Length >= minimumLength) {
              int previousSeparator = 0;
              foreach (int separator in wordSeparators) {
                if (separator <= start)
                  previousSeparator = separator;
                if (separator >= start + length) {
                  indexFound = previousSeparator;
                  return line.Substring(previousSeparator, separator - previousSeparator);
                }
              }
            }
          }
        }
      } else {
        // Whole-word mode: matches may start only at separator positions that are not spaces, and
        // must end exactly at a separator.
        foreach (int separator in wordSeparators) {
          if (separator >= index && separator < line.Length && ' ' != line[separator]) {
            int length = evaluateMask.ValidateWholeWord(line.Substring(separator), fieldValues, minimumLength, customCharacterMask, ApplyComparison);
            if (line.Substring(separator, length).Trim().Length >= minimumLength && wordSeparators.Contains(separator + length)) {
              bool accept = true;
              for (int i = 0; i < wordSeparators.Length; i++) {
                int wordSeparator = wordSeparators[i];
                // A space at an inner separator position rejects the match unless the mask expects
                // a separator at that offset, so a multi-word match is taken only where the mask
                // allows the gap.
                if (separator < wordSeparator && wordSeparator < separator + length - 1 && ' ' == line[wordSeparator] && !evaluateMask.IsSeparator(wordSeparator - separator)) {
                  accept = false;
                  break;
                }
              }
              if (accept) {
                indexFound = separator;
                return line.Substring(separator, length);
              }
            }
          }
        }
      }
      indexFound = -1;
      return string.Empty;
    }

    private string NextWordWords(string value, int index, int[] wordSeparators, out int indexFound)
    {
      // Same stepping as NextWordMask, but over the merged accept word list.
      for (; index < value.Length; ++index) {
        string word = AcceptedWords(value, index, wordSeparators, out indexFound);
        if (string.IsNullOrEmpty(word))
          break;
        if (!string.IsNullOrEmpty(word.Trim()))
          return word;
      }
      indexFound = -1;
      return string.Empty;
    }

    private string AcceptedWords(string value, int index, int[] wordSeparators, out int indexFound)
    {
      // With no accept words the list side never matches, leaving matching to the masks.
      if (0 == ApplyAcceptWords.Length) {
        indexFound = -1;
        return string.Empty;
      }
      return ContainsWords(value, index, ApplyAcceptWords, wordSeparators, out indexFound);
    }

    private string RejectedWords(string value)
    {
      // An empty result means not rejected; otherwise the candidate contains a reject word under
      // the same WholeWord rules, searched with its own separators.
      if (0 == RejectWords.Length)
        return string.Empty;
      return ContainsWords(value, 0, RejectWords, Utilities.WordSeparators(value), out int indexFound);
    }

    private string ContainsWords(string line, int index, string[] words, int[] wordSeparators, out int indexFound)
    {
      // Anywhere mode: a list word may begin at any non-space position, and the enclosing word
      // bounded by separators is returned.
      if (!WholeWord) {
        for (int start = index; start < line.Length; start++) {
          if (' ' != line[start]) {
            string value = line.Substring(start);
            foreach (string word in words) {
              // IgnoreNonSpace makes diacritics irrelevant, and ApplyComp adds case folding when
              // not case sensitive, so "Café" then matches "cafe". The first list entry that fits
              // at a start wins.
              if (value.Length >= word.Length && 0 == string.Compare(value.Substring(0, word.Length), word, CultureInfo.CurrentCulture, CompareOptions.IgnoreNonSpace | ApplyComp)) {
                int previousSeparator = 0;
                int length = word.Length;
                foreach (int separator in wordSeparators) {
                  if (separator <= start)
                    previousSeparator = separator;
                  if (separator >= start + length) {
                    indexFound = previousSeparator;
                    return line.Substring(previousSeparator, separator - previousSeparator);
                  }
                }
              }
            }
          }
        }
      } else {
        // Whole-word mode: the entry must start at a non-space separator position and end exactly
        // at a separator; the exact span of that entry is returned.
        foreach (int separator in wordSeparators) {
          if (separator >= index && separator < line.Length && ' ' != line[separator]) {
            string value = line.Substring(separator);
            foreach (string word in words) {
              if (value.Length >= word.Length && 0 == string.Compare(value.Substring(0, word.Length), word, CultureInfo.CurrentCulture, CompareOptions.IgnoreNonSpace | ApplyComp) && wordSeparators.Contains(separator + word.Length)) {
                indexFound = separator;
                return value.Substring(0, word.Length);
              }
            }
          }
        }
      }
      indexFound = -1;
      return string.Empty;
    }
  }
}
