/*
 * Extracts word groups from a source field by first finding anchor word groups that pass accept
 * and reject masks or word lists, then keeping the word groups positioned near those anchors on
 * the same page. The public Apply loads the accept words, runs the private Apply, and writes the
 * result to the target field, which it replaces, appends to or de-duplicates against. The private
 * Apply sets the per-run comparison settings before anything else, because Lines and the mask and
 * word matchers read them. It then measures each candidate's distance to the anchors according to
 * the Position bits, ranks candidates by distance for nearest or furthest selection, and can split
 * the result into segments. Deserialize reads five stored layouts, while Serialize writes only the
 * newest.
 */
namespace EvlaNia.Actions.Extract.Find.WordGroupWithMask
{
  using RaltaVik;
  using static RaltaVik.CustomCharacterMask;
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
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Globalization;
  using System.Linq;
  using System.Windows.Forms;

  public class ExtractRuleFindWordGroupWithMask : IExtractRule, ISerializable
  {
    /// <summary>
    /// How the found word groups are narrowed after matching: All keeps every one, while Nearest
    /// and Furthest keep the CustomSelection count with the smallest or largest anchor distance;
    /// any other value reaches the default of the selection switch and throws.
    /// </summary>
    public enum WordSelection
    {
      All,
      Nearest,
      Furthest,
      CustomSelection,
    }

    /// <summary>
    /// Returns the same GUID on every call; it identifies this rule type rather than any instance.
    /// </summary>
    public Guid TypeId
    {
      get { return new Guid("{546F88B9-9BA4-4087-8264-8CC4B51D1E6D}"); }
    }

    public string Label
    {
      get { return "Find Word Group with Mask / Words"; }
    }

    public override string ToString()
    {
      return Label;
    }

    public string Category
    {
      get { return "Find Rule"; }
    }

    public bool Enabled
    {
      get; set;
    }

    public string Description
    {
      get; set;
    }

    /// <summary>
    /// Target field written by Apply; it may equal SourceFieldId, which changes how setField
    /// decides whether the existing value is replaced.
    /// </summary>
    public Guid FieldId;
    public Guid SourceFieldId;

    /// <summary>
    /// Accept and reject masks go through EvaluateMaskText; an empty accept mask accepts every word
    /// group only when there are also no accept words, and an empty reject mask rejects nothing.
    /// </summary>
    public string[] AcceptMask = { };
    public CustomCharacterMask AcceptCustomCharacterMask = new CustomCharacterMask();
    public string[] RejectMask = { };
    public CustomCharacterMask RejectCustomCharacterMask = new CustomCharacterMask();
    public string[] AcceptWords = { };
    public string[] RejectWords = { };
    public bool WholeWord;
    public bool CaseSensitive;
    /// <summary>
    /// Minimum matched length for the accept mask; RejectLength plays the same role for the reject
    /// mask, and both are overridden when the mask carries the length tag checked in ContainsMask.
    /// </summary>
    public int AcceptLength;
    public int RejectLength;
    /// <summary>
    /// When set, Apply appends the lookup-field values read from the configured database table to
    /// AcceptWords for that run only.
    /// </summary>
    public bool AcceptFromDatabase;
    public DatabaseSettings AcceptDatabase = new DatabaseSettings();
    public WordSelection Selection;
    /// <summary>
    /// Count parsed with Convert.ToInt32 by Nearest and Furthest; text that is not a number throws
    /// there.
    /// </summary>
    public string CustomSelection = "1";

    /// <summary>
    /// Bit flags read in the private Apply: 1 leftAfter, 2 leftBelow, 4 rightAfter, 8 rightBelow,
    /// 16 sameLine, 32 underFirst, 64 underFirstRightAfter, 128 underFirstLeftBelow, 256
    /// underFirstRightBelow. The default of 16 sets only sameLine.
    /// </summary>
    public int Position = 16;

    /// <summary>
    /// When set, the selected lines are passed to Block.Segments with SegmentList, Separators and
    /// the tab and line-feed flags.
    /// </summary>
    public bool ExtractSegment;
    public string SegmentList = "2";
    public string[] Separators = { ":" };
    public bool TabIsSeparator = true;
    public bool LineFeedIsSeparator;

    /// <summary>
    /// Minimum and maximum anchor distance in centimetres, index 0 and 1, converted to points as cm
    /// / 2.54 * 72; the default of 2 cm gives a maximum of about 56.7 pt.
    /// </summary>
    public float[] DistanceCm = { 0, 2 };

    /// <summary>
    /// All keeps every anchor, First keeps only the first anchor in the block, and Last keeps only
    /// the last one, as applied in Lines.
    /// </summary>
    public ExtractRules.Match MatchType;

    /// <summary>
    /// Lets a source line that holds an anchor but has no accepted neighbour still yield an empty
    /// line, but only when rightBelow, sameLine or underFirst is set; it is also passed to
    /// Block.Segments.
    /// </summary>
    public bool SetEmptyValue;
    /// <summary>
    /// Overwrite, ClearIfBlank and DeleteDuplicates are read only by the public Apply when it
    /// decides whether to replace or extend the target value.
    /// </summary>
    public bool Overwrite;
    public bool ClearIfBlank;
    public bool DeleteDuplicates;

    public ExtractRuleFindWordGroupWithMask()
    {
      Enabled = true;
      Description = String.Empty;
    }

    /// <summary>
    /// Summarises the rule by the label of its target field, falling back to a fixed text when
    /// FieldId is not among the given fields.
    /// </summary>
    public string Settings(Field[] fields)
    {
      return Field.IdToLabel(fields, FieldId, "Field not found");
    }

    /// <summary>
    /// Reads fields in exactly the order the matching version wrote them; any field a version lacks
    /// keeps the constructor default, so version 0 gets Selection All, Position 16 and DistanceCm
    /// {0, 2}.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();

      if (0 == version)
      {
        return new ExtractRuleFindWordGroupWithMask()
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

          MatchType = (ExtractRules.Match)reader.ReadInt32(),

          Overwrite = reader.ReadBoolean(),
          ClearIfBlank = reader.ReadBoolean(),
          DeleteDuplicates = reader.ReadBoolean(),
        };
      }

      // Version 1 adds the selection, position and segment settings, but only one distance, which
      // becomes the maximum while the minimum is 0.
      if (1 == version)
      {
        var n = new ExtractRuleFindWordGroupWithMask();

        n.Enabled = reader.ReadBoolean();
        n.Description = reader.ReadString();

        n.FieldId = reader.ReadGuid();
        n.SourceFieldId = reader.ReadGuid();

        n.AcceptMask = reader.ReadArrayStrings();
        n.AcceptCustomCharacterMask = reader.Read<CustomCharacterMask>();
        n.AcceptLength = reader.ReadInt32();
        n.RejectMask = reader.ReadArrayStrings();
        n.RejectCustomCharacterMask = reader.Read<CustomCharacterMask>();
        n.RejectLength = reader.ReadInt32();
        n.AcceptWords = reader.ReadArrayStrings();
        n.RejectWords = reader.ReadArrayStrings();
        n.WholeWord = reader.ReadBoolean();
        n.CaseSensitive = reader.ReadBoolean();
        n.AcceptFromDatabase = reader.ReadBoolean();
        n.AcceptDatabase = reader.Read<DatabaseSettings>();

        n.Selection = (WordSelection)reader.ReadInt32();
        n.CustomSelection = reader.ReadString();
        n.Position = reader.ReadInt32();
        n.ExtractSegment = reader.ReadBoolean();
        n.SegmentList = reader.ReadString();
        n.Separators = reader.ReadArrayStrings();

        n.DistanceCm = new float[] { 0, reader.ReadSingle() };

        n.MatchType = (ExtractRules.Match)reader.ReadInt32();

        n.Overwrite = reader.ReadBoolean();
        n.ClearIfBlank = reader.ReadBoolean();
        n.DeleteDuplicates = reader.ReadBoolean();

        return n;
      }

      // Version 2 adds the tab and line-feed separator flags after Separators.
      if (2 == version)
      {
        var n = new ExtractRuleFindWordGroupWithMask();

        n.Enabled = reader.ReadBoolean();
        n.Description = reader.ReadString();

        n.FieldId = reader.ReadGuid();
        n.SourceFieldId = reader.ReadGuid();

        n.AcceptMask = reader.ReadArrayStrings();
        n.AcceptCustomCharacterMask = reader.Read<CustomCharacterMask>();
        n.AcceptLength = reader.ReadInt32();
        n.RejectMask = reader.ReadArrayStrings();
        n.RejectCustomCharacterMask = reader.Read<CustomCharacterMask>();
        n.RejectLength = reader.ReadInt32();
        n.AcceptWords = reader.ReadArrayStrings();
        n.RejectWords = reader.ReadArrayStrings();
        n.WholeWord = reader.ReadBoolean();
        n.CaseSensitive = reader.ReadBoolean();
        n.AcceptFromDatabase = reader.ReadBoolean();
        n.AcceptDatabase = reader.Read<DatabaseSettings>();

        n.Selection = (WordSelection)reader.ReadInt32();
        n.CustomSelection = reader.ReadString();
        n.Position = reader.ReadInt32();
        n.ExtractSegment = reader.ReadBoolean();
        n.SegmentList = reader.ReadString();
        n.Separators = reader.ReadArrayStrings();
        n.TabIsSeparator = reader.ReadBoolean();
        n.LineFeedIsSeparator = reader.ReadBoolean();

        n.DistanceCm = new float[] { 0, reader.ReadSingle() };

        n.MatchType = (ExtractRules.Match)reader.ReadInt32();

        n.Overwrite = reader.ReadBoolean();
        n.ClearIfBlank = reader.ReadBoolean();
        n.DeleteDuplicates = reader.ReadBoolean();

        return n;
      }

      // Version 3 stores the full distance array instead of one value.
      if (3 == version)
      {
        return new ExtractRuleFindWordGroupWithMask()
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

          Selection = (WordSelection)reader.ReadInt32(),
          CustomSelection = reader.ReadString(),
          Position = reader.ReadInt32(),
          ExtractSegment = reader.ReadBoolean(),
          SegmentList = reader.ReadString(),
          Separators = reader.ReadArrayStrings(),
          TabIsSeparator = reader.ReadBoolean(),
          LineFeedIsSeparator = reader.ReadBoolean(),
          DistanceCm = reader.ReadArraySingles(),

          MatchType = (ExtractRules.Match)reader.ReadInt32(),

          Overwrite = reader.ReadBoolean(),
          ClearIfBlank = reader.ReadBoolean(),
          DeleteDuplicates = reader.ReadBoolean(),
        };
      }

      // Version 4 adds SetEmptyValue before Overwrite and is the layout Serialize produces.
      if (4 == version)
      {
        return new ExtractRuleFindWordGroupWithMask()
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

          Selection = (WordSelection)reader.ReadInt32(),
          CustomSelection = reader.ReadString(),
          Position = reader.ReadInt32(),
          ExtractSegment = reader.ReadBoolean(),
          SegmentList = reader.ReadString(),
          Separators = reader.ReadArrayStrings(),
          TabIsSeparator = reader.ReadBoolean(),
          LineFeedIsSeparator = reader.ReadBoolean(),
          DistanceCm = reader.ReadArraySingles(),

          MatchType = (ExtractRules.Match)reader.ReadInt32(),

          SetEmptyValue = reader.ReadBoolean(),
          Overwrite = reader.ReadBoolean(),
          ClearIfBlank = reader.ReadBoolean(),
          DeleteDuplicates = reader.ReadBoolean(),
        };
      }

      // Any other version number cannot be read and is reported instead of guessed.
      throw new DeserializeException(GetType(), version);
    }

    /// <summary>
    /// Writes version 4; the write order must stay identical to the version 4 branch of
    /// Deserialize, or stored rules read back into the wrong fields.
    /// </summary>
    public void Serialize(TextSerializer writer)
    {
      writer.Write(4);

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

      writer.Write((int)Selection);
      writer.Write(CustomSelection);
      writer.Write(Position);
      writer.Write(ExtractSegment);
      writer.Write(SegmentList);
      writer.Write(Separators);
      writer.Write(TabIsSeparator);
      writer.Write(LineFeedIsSeparator);
      writer.Write(DistanceCm);

      writer.Write((int)MatchType);

      writer.Write(SetEmptyValue);
      writer.Write(Overwrite);
      writer.Write(ClearIfBlank);
      writer.Write(DeleteDuplicates);
    }

    /// <summary>
    /// Opens the setup dialog modally on this rule and reports whether the user confirmed with OK.
    /// </summary>
    public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
    {
      using (var dialog = new ExtractRuleFindWordGroupWithMaskSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
      {
        return DialogResult.OK == dialog.ShowDialog(parent);
      }
    }

    /// <summary>
    /// Computes the found word groups from SourceFieldId, then stores them in FieldId, either
    /// replacing its value or adding to it, and optionally skips word groups already present.
    /// </summary>
    public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
    {
      // ApplyAcceptWords must be set before the private Apply, because Lines reads it to decide
      // whether an empty accept mask counts as a match.
      ApplyAcceptWords = AcceptFromDatabase ? AcceptWords.Concat(db.Connect(serverInfo.Url, AcceptDatabase, document.FieldValues).Words(AcceptDatabase.Table, AcceptDatabase.LookupField, AcceptDatabase.HideDecimals, AcceptDatabase.DigitsAfterDecimal)).ToArray() : AcceptWords;

      Block sourceBlock = Apply(document, SourceFieldId, MatchType);
      // && binds tighter than ||, so the value is replaced when source and target are the same
      // field and something was found, when they differ and Overwrite is set, or when nothing was
      // found and ClearIfBlank is set; otherwise new lines are added after the target's current
      // value.
      bool setField = FieldId == SourceFieldId && 0 < sourceBlock.LineCount || (FieldId != SourceFieldId && Overwrite) || (sourceBlock.LineCount == 0 && ClearIfBlank);
      Block newBlock = setField ? new Block() : document.FieldValues.GetValue(FieldId).Value;

      if (!DeleteDuplicates)
      {
        newBlock.AddLines(sourceBlock.Lines);
      }
      else
      {
        // Each source line is rebuilt with only the word groups found neither in the block being
        // built nor earlier on the same line, and lines left empty are dropped.
        foreach (Line sourceLine in sourceBlock.Lines)
        {
          Line newLine = new Line();
          foreach (WordGroup wordGroup in sourceLine.WordGroups.Where(wordGroup => !newBlock.ContainsWord(wordGroup) && (!newLine.ContainsWord(wordGroup))))
          {
            newLine.AddWordGroup(wordGroup);
          }
          if (0 < newLine.WordGroupCount)
          {
            newBlock.AddLine(newLine);
          }
        }
      }

      // A deep copy is stored, so the stored value does not share objects with newBlock or the
      // source block.
      document.SetFieldValue(FieldId, newBlock.DeepCopy());
    }

    /// <summary>
    /// Never returns 0, so the SortedList accepts equal distances as separate entries; for the same
    /// reason a lookup by key never matches, and the list is read only by position.
    /// </summary>
    public class AllowDuplicateKeysComparer<TKey> : IComparer<TKey> where TKey : IComparable
    {
      public int Compare(TKey x, TKey y)
      {
        int result = x.CompareTo(y);
        if (result != 0)
          return result;
        else
          return 1;
      }
    }

    /// <summary>
    /// Per-run state shared between the two Apply methods and the matchers; each Apply call
    /// overwrites these values.
    /// </summary>
    string[] ApplyAcceptWords;

    StringComparison ApplyComparison;
    CompareOptions ApplyComp;

    /// <summary>
    /// Finds the anchors with Lines, then keeps every sized word group of the source field whose
    /// position relative to some anchor fits the Position bits within the distance range, and
    /// applies the word selection and optional segmentation.
    /// </summary>
    private Block Apply(WfDocument document, Guid fieldId, ExtractRules.Match matchType)
    {
      Block sourceBlock = document.FieldValues.GetValue(fieldId).Value;
      
      // ApplyComparison is used by the mask evaluator, and ApplyComp is combined with
      // IgnoreNonSpace in ContainsWords; both must be set before Lines runs.
      ApplyComparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
      ApplyComp = CaseSensitive ? CompareOptions.None : CompareOptions.IgnoreCase;

      // Anchors are the word groups that pass the accept and reject tests; the loop below takes
      // its candidates from all lines of the same source block.
      List<Line> maskLines = Lines(document, sourceBlock, matchType);
      List<Line> newLines = new List<Line>();

      float distanceMinimal = DistanceCm[0] / 2.54f * 72;
      float distanceMaximal = DistanceCm[1] / 2.54f * 72;

      bool leftAfter = (1 & Position) != 0;
      bool leftBelow = (2 & Position) != 0;
      bool rightAfter = (4 & Position) != 0;
      bool rightBelow = (8 & Position) != 0;
      bool sameLine = (16 & Position) != 0;
      bool underFirst = (32 & Position) != 0;
      bool underFirstRightAfter = (64 & Position) != 0;
      bool underFirstLeftBelow = (128 & Position) != 0;
      bool underFirstRightBelow = (256 & Position) != 0;

      bool emptyValue = SetEmptyValue && (rightBelow || sameLine || underFirst);

      // Keyed by each candidate's nearest anchor distance, so index 0 is the closest candidate and
      // the last index the furthest one.
      SortedList<double, WordGroup> sortedList = new SortedList<double, WordGroup>(new AllowDuplicateKeysComparer<double>());

      // Here maskLine and maskWordGroup are the candidates, while selectedLine and wordGroup are
      // the anchors.
      foreach (Line maskLine in sourceBlock.Lines)
      {
        Line newLine = new Line();
        bool first = false;
        foreach (WordGroup maskWordGroup in maskLine.WordGroups)
        {
          if (maskWordGroup.HasSize)
          {
            // Anchors themselves are skipped as candidates unless sameLine is set, which lets an
            // anchor match itself because its centre lies inside its own rectangle.
            if (sameLine || !maskLines.Any(selectedLine => selectedLine.WordGroups.Any(selectedWordGroup => ReferenceEquals(selectedWordGroup, maskWordGroup))))
            {

              double minDistance = double.MaxValue;

              foreach (Line selectedLine in maskLines)
              {
                // first marks a source line that itself holds an anchor; it is checked only while
                // a sized candidate of that line is being measured.
                if (emptyValue && !first)
                {
                  if (selectedLine.WordGroups.Any(selectedWG => maskLine.WordGroups.Any(wg => ReferenceEquals(selectedWG, wg))))
                  {
                    first = true;
                  }
                }

                foreach (WordGroup wordGroup in selectedLine.WordGroups)
                {
                  // Only anchors with a size and on the same page as the candidate are measured.
                  if (wordGroup.HasSize && wordGroup.SourceInfo.PageIndex == maskWordGroup.SourceInfo.PageIndex)
                  {
                    const float MASK_FACTOR = 0.5f;

                    // Compared against the candidate's centre C: TopMask means C is above the
                    // anchor's top, and LeftMask means C is left of the anchor's left edge.
                    bool wordGroupTopMask = wordGroup.SourceInfo.RectanglePt.Top > maskWordGroup.SourceInfo.RectanglePt.Top + maskWordGroup.SourceInfo.RectanglePt.Height * MASK_FACTOR;
                    bool wordGroupLeftMask = wordGroup.SourceInfo.RectanglePt.Left > maskWordGroup.SourceInfo.RectanglePt.Left + maskWordGroup.SourceInfo.RectanglePt.Width * MASK_FACTOR;

                    // BottomMask means C is below the anchor's bottom, and RightMask means C is
                    // right of the anchor's right edge.
                    bool wordGroupBottomMask = maskWordGroup.SourceInfo.RectanglePt.Top + maskWordGroup.SourceInfo.RectanglePt.Height * MASK_FACTOR > wordGroup.SourceInfo.RectanglePt.Bottom;
                    bool wordGroupRightMask = maskWordGroup.SourceInfo.RectanglePt.Left + maskWordGroup.SourceInfo.RectanglePt.Width * MASK_FACTOR > wordGroup.SourceInfo.RectanglePt.Right;

                    // True when the candidate's centre lies within the anchor rectangle on both
                    // axes.
                    bool wordGroupFirstMask = !wordGroupLeftMask && !wordGroupRightMask && !wordGroupTopMask && !wordGroupBottomMask;

                    // Inflating the anchor by the minimum and maximum distances gives an inner
                    // zone, where candidates are too close, and an outer zone, outside of which
                    // they are too far.
                    RectangleF expandedDistanceMinimalRect = RectangleF.Inflate(wordGroup.SourceInfo.RectanglePt, distanceMinimal, distanceMinimal);
                    RectangleF expandedDistanceMaximalRect = RectangleF.Inflate(wordGroup.SourceInfo.RectanglePt, distanceMaximal, distanceMaximal);

                    PointF expandedDistanceMinimalPoint = new PointF();

                    // The candidate's centre is the measuring point when it is above and
                    // horizontally within the anchor for leftBelow, overlaps the anchor for
                    // sameLine, or is below and horizontally within the anchor for
                    // underFirstLeftBelow.
                    if (leftBelow && wordGroupTopMask && !wordGroupLeftMask && !wordGroupRightMask || (sameLine && wordGroupFirstMask || underFirstLeftBelow && wordGroupBottomMask && !wordGroupLeftMask && !wordGroupRightMask))
                    {
                      expandedDistanceMinimalPoint = new PointF(maskWordGroup.SourceInfo.RectanglePt.Left + maskWordGroup.SourceInfo.RectanglePt.Width / 2, maskWordGroup.SourceInfo.RectanglePt.Top + maskWordGroup.SourceInfo.RectanglePt.Height / 2);
                    }
                    else if (leftAfter && wordGroupLeftMask && wordGroupTopMask || rightBelow && wordGroupLeftMask && !wordGroupTopMask && !wordGroupBottomMask || underFirstRightAfter && wordGroupLeftMask && wordGroupBottomMask)
                    {
                      // The candidate's right-edge midpoint is used when the candidate lies left
                      // of the anchor, either above it (leftAfter), level with it (rightBelow) or
                      // below it (underFirstRightAfter).
                      expandedDistanceMinimalPoint = new PointF(maskWordGroup.SourceInfo.RectanglePt.Right, maskWordGroup.SourceInfo.RectanglePt.Top + maskWordGroup.SourceInfo.RectanglePt.Height / 2);
                    }
                    else if (rightAfter && wordGroupRightMask && wordGroupTopMask || underFirst && wordGroupRightMask && !wordGroupTopMask && !wordGroupBottomMask || underFirstRightBelow && wordGroupRightMask && wordGroupBottomMask)
                    {
                      // The candidate's left-edge midpoint is used when the candidate lies right
                      // of the anchor, either above it (rightAfter), level with it (underFirst) or
                      // below it (underFirstRightBelow).
                      expandedDistanceMinimalPoint = new PointF(maskWordGroup.SourceInfo.RectanglePt.Left, maskWordGroup.SourceInfo.RectanglePt.Top + maskWordGroup.SourceInfo.RectanglePt.Height / 2);
                    }

                    // A point still at (0,0) means no case matched, so a measuring point exactly
                    // at the page origin is also treated as unmatched.
                    if (0 != expandedDistanceMinimalPoint.X || 0 != expandedDistanceMinimalPoint.Y)
                    {
                      if (expandedDistanceMaximalRect.Contains(expandedDistanceMinimalPoint))
                      {
                        // Example with the default range of 0 to 2 cm: an anchor at (100,100)
                        // sized 50×10 has an outer zone from x 43.3 to 206.7, so a left-edge
                        // midpoint at (170,105) passes; the inner zone is the anchor itself, so a
                        // point inside the anchor passes only when wordGroupFirstMask is set.
                        if (wordGroupFirstMask || !expandedDistanceMinimalRect.Contains(expandedDistanceMinimalPoint))
                        {
                          double distance = wordGroup.SourceInfo.RectanglePt.Distance(expandedDistanceMinimalPoint);
                          if (minDistance > distance)
                          {
                            minDistance = distance;
                          }
                        }
                      }
                    }
                  }
                }
              }

              // A candidate is kept once, with its smallest distance over all anchors, and keeps
              // its original line grouping.
              if (minDistance < double.MaxValue)
              {
                sortedList.Add(minDistance, maskWordGroup);
                newLine.AddWordGroup(maskWordGroup);
              }
            }
          }
        }
        if (0 < newLine.WordGroupCount)
        {
          newLines.Add(newLine);
        }
        else if (first)
        {
          // When SetEmptyValue applies, a line that held an anchor but found no neighbour adds an
          // empty line, so the result keeps a blank entry for it.
          if (0<maskLine.WordGroups.Count)
          {
            newLines.Add(new Line(""));
          }
        }
      }

      switch (Selection)
      {
        case WordSelection.Nearest:
          {
            // Takes the n smallest distances; example: distances 3, 5 and 9 with n = 2 keep the
            // groups at 3 and 5.
            int n = Convert.ToInt32(CustomSelection);
            List<WordGroup> list = new List<WordGroup>();
            for (int i = 0; i < sortedList.Values.Count && i < n; i++)
            {
              list.Add(sortedList.Values[i]);
            }
            newLines = SelectedWordGroups(newLines, list);
          }
          // Falls through to All so that the narrowed lines are still built into a block and
          // segmented.
          goto case WordSelection.All;

        case WordSelection.Furthest:
          {
            int n = Convert.ToInt32(CustomSelection);
            List<WordGroup> list = new List<WordGroup>();
            // Walks backwards from the largest distance; with distances 3, 5 and 9 and n = 2 it
            // keeps the groups at 9 and 5.
            for (int i = sortedList.Values.Count; --i >= 0 && list.Count < n; )
            {
              list.Add(sortedList.Values[i]);
            }
            newLines = SelectedWordGroups(newLines, list);
          }
          goto case WordSelection.All;

        // Segmentation runs after any narrowing, so only the selected word groups are split.
        case WordSelection.All:
          {
            Block block = new Block(newLines);
            if (ExtractSegment)
            {
              block.Segments(SegmentList, Separators, TabIsSeparator, LineFeedIsSeparator, SetEmptyValue);
            }

            return block;
          }

        default:
          throw new Exception(String.Format("Invalid Select option: {0}", Selection));
      }

    }

    /// <summary>
    /// Keeps each line's order but only the word groups contained in the selection list, and drops
    /// lines left empty, empty placeholder lines included.
    /// </summary>
    private static List<Line> SelectedWordGroups(List<Line> lines, List<WordGroup> selectedWordGroups)
    {
      List<Line> newLines = new List<Line>();
      foreach (Line maskLine in lines)
      {
        Line newLine = new Line();
        foreach (WordGroup maskWordGroup in maskLine.WordGroups)
        {
          if (selectedWordGroups.Contains(maskWordGroup))
          {
            newLine.AddWordGroup(maskWordGroup);
          }
        }
        if (0 < newLine.WordGroupCount)
        {
          newLines.Add(newLine);
        }
      }

      return newLines;
    }

    /// <summary>
    /// Returns the anchors: each word group that matches the accept mask or an accept word and
    /// matches neither the reject mask nor a reject word, gathered as MatchType requires.
    /// </summary>
    private List<Line> Lines(WfDocument document, Block value, ExtractRules.Match matchType)
    {
      List<Line> retList = new List<Line>();
      foreach (Line line in value.Lines)
      {

        Line lineRet = new Line();

        foreach (WordGroup wordGroup in line.WordGroups)
        {
          String text = wordGroup.Text("").Trim();

          // Separator positions used by the whole-word checks; the same array is shared by the
          // accept and reject tests for this text.
          int[] wordSeparators = Utilities.WordSeparators(text);

          // The accept flag is true only when there are no accept words, so an empty accept mask
          // accepts everything without a word list but defers to the words when one exists.
          if (!String.IsNullOrEmpty(NextWordMask(text, 0, document.FieldValues, ApplyAcceptWords.Length == 0, AcceptMask, AcceptLength, AcceptCustomCharacterMask, wordSeparators)) ||
              !String.IsNullOrEmpty(NextWordWords(text, 0, ApplyAcceptWords, wordSeparators)))
          {
            // Reject checks pass false, so an empty reject mask or an empty reject list never
            // rejects.
            if
              (String.IsNullOrEmpty(NextWordMask(text, 0, document.FieldValues, false, RejectMask, RejectLength, RejectCustomCharacterMask, wordSeparators)) &&
                String.IsNullOrEmpty(NextWordWords(text, 0, RejectWords, wordSeparators)))
            {
              switch (matchType)
              {
                case ExtractRules.Match.All:
                  lineRet.AddWordGroup(wordGroup);
                  break;

                // First ends the whole search at the first accepted word group in the block.
                case ExtractRules.Match.First:
                  return new List<Line>() { new Line(wordGroup) };

                // Last keeps only the newest accepted group on the line; the retList replacement
                // below then leaves only the last accepted group in the block.
                case ExtractRules.Match.Last:
                  lineRet = new Line(wordGroup);
                  break;

                default:
                  throw new Exception("Unexpected match type");
              }
            }
          }
        }

        if (0 < lineRet.WordGroupCount)
        {
          switch (matchType)
          {
            case ExtractRules.Match.All:
              retList.Add(lineRet);
              break;

            case ExtractRules.Match.Last:
              retList = new List<Line>() { lineRet };
              break;

            default:
              throw new Exception("Unexpected match type");
          }
        }
      }

      return retList;
    }

    /// <summary>
    /// Tries ContainsMask from index onward; a match made only of whitespace advances the start by
    /// one, and a match that is empty stops the search.
    /// </summary>
    private string NextWordMask(string value, int index, IDictionary<Guid, FieldValue> fieldValues, bool accept, string[] mask, int minimumLength, CustomCharacterMask customCharacterMask, int[] wordSeparators)
    {
      while (index < value.Length)
      {
        String nextWord = ContainsMask(value, index, fieldValues, accept, mask, minimumLength, customCharacterMask, wordSeparators);

        if (String.IsNullOrEmpty(nextWord))
          break;

        if (!String.IsNullOrEmpty(nextWord.Trim()))
          return nextWord;

        index++;
      }

      return String.Empty;
    }

    /// <summary>
    /// Returns non-empty text when the mask matches somewhere in value: the whole value in
    /// substring mode, the matched part in whole-word mode, or a fixed marker when the mask is
    /// empty and accept is set.
    /// </summary>
    private string ContainsMask(string value, int index, IDictionary<Guid, FieldValue> fieldValues, bool accept, string[] mask, int minimumLength, CustomCharacterMask customCharacterMask, int[] wordSeparators)
    {
      if (mask.Length == 0)
      {
        if (!accept)
          return String.Empty;

        return "FOUND";
      }

      EvaluateMaskText evaluateTextMask = new EvaluateMaskText(mask);

      // When the mask holds this tag, the minimum length is taken from the evaluator, which may
      // depend on the current field values.
      if (EvaluateText.ContainsTag(mask, "IxVA"))
      {
        minimumLength = evaluateTextMask.Length(fieldValues);
      }

      if (value.Length < minimumLength) return String.Empty;

      // Substring mode tries every non-space start from index; the test is on length only, so a
      // minimumLength of 0 is met at the first non-space position.
      if (!WholeWord)
      {
        for (int i = index; i <= value.Length - minimumLength; i++)
        {
          if (' ' == value[i]) continue;

          int length = evaluateTextMask.Validate(value.Substring(i), fieldValues, minimumLength, customCharacterMask, ApplyComparison);

          if (value.Substring(i, length).Trim().Length >= minimumLength) return value;
        }
      }
      else
      {
        // Whole-word mode starts only at separator positions and needs the match to end at a
        // separator position as well.
        foreach (int j in wordSeparators)
        {
          if (j < index) continue;
          if (j >= value.Length) break;
          if (' ' == value[j]) continue;

          int length = evaluateTextMask.ValidateWholeWord(value.Substring(j), fieldValues, minimumLength, customCharacterMask, ApplyComparison);

          if (value.Substring(j, length).Trim().Length >= minimumLength && wordSeparators.Contains(j + length))
          {
            bool ok = true;
            // A space at a separator position strictly inside the match rejects it unless the mask
            // marks that offset as a separator, so one match cannot span several words the mask
            // does not allow.
            for (int k = 0; k < wordSeparators.Length; k++)
            {
              int i = wordSeparators[k];
              if (j < i && i < j + length - 1 && ' ' == value[i] && !evaluateTextMask.IsSeparator(i - j))
              {
                ok = false;
                break;
              }
            }
            if (ok)
            {
              return value.Substring(j, length);
            }
          }
        }
      }

      return String.Empty;
    }

    /// <summary>
    /// Same retry loop as NextWordMask, applied to the word lists.
    /// </summary>
    private string NextWordWords(string value, int index, string[] words, int[] wordSeparators)
    {
      while (index < value.Length)
      {
        String nextWord = AcceptedWords(value, index, words, wordSeparators);

        if (String.IsNullOrEmpty(nextWord))
          break;

        if (!String.IsNullOrEmpty(nextWord.Trim()))
          return nextWord;

        index++;
      }

      return String.Empty;
    }

    /// <summary>
    /// An empty word list never matches, so it neither accepts nor rejects.
    /// </summary>
    private string AcceptedWords(string value, int index, string[] words, int[] wordSeparators)
    {
      if (words.Length == 0)
      {
        return String.Empty;
      }

      return ContainsWords(value, index, words, wordSeparators);
    }

    /// <summary>
    /// Compares each word with the text at each start using the current culture, ignoring
    /// diacritics and, unless CaseSensitive, case; for example "é" equals "e".
    /// </summary>
    private string ContainsWords(string value, int index, string[] words, int[] wordSeparators)
    {
      if (!WholeWord)
      {
        for (int i = index; i < value.Length; i++)
        {
          if (' ' == value[i]) continue;

          string valueI = value.Substring(i);

          foreach (String word in words)
          {
            // Substring mode returns the whole value as soon as any word matches at any non-space
            // position.
            if (valueI.Length >= word.Length && String.Compare(valueI.Substring(0, word.Length), word, CultureInfo.CurrentCulture, CompareOptions.IgnoreNonSpace | ApplyComp) == 0)
            {
              return value;
            }
          }
        }
      }
      else
      {
        foreach (int i in wordSeparators)
        {
          if (i < index) continue;
          if (i >= value.Length) break;
          if (' ' == value[i]) continue;
          string valueI = value.Substring(i);

          foreach (String word in words)
          {
            // Whole-word mode needs the word to start and end at separator positions and returns
            // the matched word itself.
            if (valueI.Length >= word.Length && String.Compare(valueI.Substring(0, word.Length), word, CultureInfo.CurrentCulture, CompareOptions.IgnoreNonSpace | ApplyComp) == 0 && wordSeparators.Contains(i + word.Length))
            {
              return word;
            }
          }
        }
      }

      return String.Empty;
    }
  }
}
