/*
 * A find rule that builds a field value from the word groups of a source field's text that fall
 * inside a selected region of their page. The public Apply checks the apply condition and resolves
 * the first disk file's processed PDF. The private Apply walks each line of the source block and
 * keeps word groups that pass the text type, confidence, page, region and optional font size
 * filters. The public Apply then either clears or appends to the destination field and stores a
 * deep copy. Serialize writes format version 1, and Deserialize reads versions 0 and 1 in the same
 * field order. Setup edits this instance through a modal dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Pdf;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Find.SelectedText
{
  public class ExtractRuleFindSelectedText : IExtractRule, MiroNor.ISerializable
  {
    /// <summary>
    /// Region of the page that each word group's rectangle must intersect; it is converted to
    /// points per page in Intersect.
    /// </summary>
    public EvlaNia.Controls.ImageSelection ImageSelection { get; set; }
    public Extract.ApplyConditionSettings ApplyCondition = new Extract.ApplyConditionSettings();
    /// <summary>
    /// Page list text; in extract mode it is passed to FieldValues.GetValue and the result is
    /// evaluated as the page list.
    /// </summary>
    public string PageList = "1";
    public enum TextType { PrintedAndWritten, Printed, Written }
    public TextType ReadTextType;

    /// <summary>
    /// Minimum confidence a word group needs; a word group whose confidence equals this value is
    /// kept.
    /// </summary>
    public int ConfidenceLevel;
    /// <summary>
    /// When true, font size filtering applies using FontSizeMinimum, FontSizeMaximum and
    /// FontMatching.
    /// </summary>
    public bool FontSize;
    public int FontSizeMinimum = 8;
    public int FontSizeMaximum = 14;
    public enum Matching { Line, WordGroup }
    public Matching FontMatching;

    /// <summary>
    /// Only consulted when the destination differs from the source field; see the clearDestination
    /// rule in Apply.
    /// </summary>
    public bool Overwrite = true;
    public bool ClearIfBlank = true;
    public bool SaveOcrInformation;
    public string BrowseFileName = string.Empty;

    public ExtractRuleFindSelectedText()
    {
      Enabled = true;
      Description = string.Empty;
      ImageSelection = new EvlaNia.Controls.ImageSelection();
    }

    /// <summary>
    /// Fixed identity of this rule type; it is kept constant so stored rules can be matched back to
    /// this class.
    /// </summary>
    public Guid TypeId { get { return new Guid("{7B7FD0CC-ED82-4036-9F58-EAA10F9A883E}"); } }
    public string Label { get { return "Find Selected Text"; } }

    public override string ToString() { return Label; }

    public string Category { get { return "Find Rule"; } }
    public bool Enabled { get; set; }
    public string Description { get; set; }
    public Guid FieldId = Guid.Empty;

    public string Settings(Field[] fields)
    {
      return Field.IdToLabel(fields, FieldId, "Field not found");
    }

    public Guid SourceFieldId = Guid.Empty;

    /// <summary>
    /// Evaluates PageList against the page count; any exception from evaluation falls back to a
    /// single-element array holding defaultPage.
    /// </summary>
    public int[] PageIndexes(int pageCount, int defaultPage)
    {
      try
      {
        return NumberList.Evaluate(PageList, pageCount);
      }
      catch
      {
        return new int[] { defaultPage };
      }
    }

    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      // The leading version number selects the read layout and must match the order used by
      // Serialize.
      int version = reader.ReadInt32();
      switch (version)
      {
        // Version 0 has no PageList, so deserialized rules keep the default "1".
        case 0:
          return new ExtractRuleFindSelectedText
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            SourceFieldId = reader.ReadGuid(),
            ImageSelection = reader.Read<EvlaNia.Controls.ImageSelection>(),
            ApplyCondition = reader.Read<Extract.ApplyConditionSettings>(),
            ReadTextType = (TextType)reader.ReadInt32(),
            ConfidenceLevel = reader.ReadInt32(),
            FontSize = reader.ReadBoolean(),
            FontSizeMinimum = reader.ReadInt32(),
            FontSizeMaximum = reader.ReadInt32(),
            FontMatching = (Matching)reader.ReadInt32(),
            Overwrite = reader.ReadBoolean(),
            ClearIfBlank = reader.ReadBoolean()
          };
        case 1:
          return new ExtractRuleFindSelectedText
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            SourceFieldId = reader.ReadGuid(),
            ImageSelection = reader.Read<EvlaNia.Controls.ImageSelection>(),
            PageList = reader.ReadString(),
            ApplyCondition = reader.Read<Extract.ApplyConditionSettings>(),
            ReadTextType = (TextType)reader.ReadInt32(),
            ConfidenceLevel = reader.ReadInt32(),
            FontSize = reader.ReadBoolean(),
            FontSizeMinimum = reader.ReadInt32(),
            FontSizeMaximum = reader.ReadInt32(),
            FontMatching = (Matching)reader.ReadInt32(),
            Overwrite = reader.ReadBoolean(),
            ClearIfBlank = reader.ReadBoolean()
          };
        // Unknown versions throw rather than guess a layout.
        default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }
    }

    public void Serialize(MiroNor.TextSerializer writer)
    {
      // Write order must stay in step with case 1 of Deserialize; a layout change needs a new
      // version number and a matching case.
      writer.Write(1);
      writer.Write(Enabled);
      writer.Write(Description);
      writer.Write(FieldId);
      writer.Write(SourceFieldId);
      writer.Write(ImageSelection);
      writer.Write(PageList);
      writer.Write(ApplyCondition);
      writer.Write((int)ReadTextType);
      writer.Write(ConfidenceLevel);
      writer.Write(FontSize);
      writer.Write(FontSizeMinimum);
      writer.Write(FontSizeMaximum);
      writer.Write((int)FontMatching);
      writer.Write(Overwrite);
      writer.Write(ClearIfBlank);
    }

    public bool Setup(RaltaVik.AppSettings appSettings,
                      Control parent,
                      string ruleNumber,
                      ServerInfo serverInfo,
                      string[] groupNames,
                      Guid workflowId,
                      string workflowName,
                      string[] passwords,
                      int fitTypes,
                      string pageSize,
                      int jpegQuality,
                      Field[] fields,
                      IExtractRule[] rules,
                      bool extract,
                      int pageIndex)
    {
      using (var dlg = new ExtractRuleFindSelectedTextSetupDialog(appSettings,
                                                                  this,
                                                                  ruleNumber,
                                                                  serverInfo,
                                                                  workflowId,
                                                                  passwords,
                                                                  fitTypes,
                                                                  pageSize,
                                                                  jpegQuality,
                                                                  fields,
                                                                  extract,
                                                                  pageIndex))
      {
        // Returns true only when the dialog closes with OK; any other result reports that setup
        // was cancelled.
        return DialogResult.OK == dlg.ShowDialog(parent);
      }
    }

    public void Apply(EvlaNia.DebugInfo.Log log,
                      RaltaVik.Database.DbManager db,
                      EvlaNia.MetaServer.ServerInfo serverInfo,
                      EvlaNia.Activation.LicenseInfo licenseInfo,
                      bool setup,
                      bool extract,
                      EvlaNia.Evaluate.SeparatePageInfo separatePageInfo,
                      DocumentDirectories documentDirectories,
                      WfDocument document)
    {
      if (!ApplyCondition.Applies(serverInfo, document, setup, extract, separatePageInfo)) return;
      // Only the first disk file of the document is searched.
      var diskFile = document.DiskDocument.DiskFiles[0];
      string pdfFileName = System.IO.Path.Combine(documentDirectories.DocumentProcessedDirectory, diskFile.ProcessedFileName);
      var selectedBlock = Apply(pdfFileName, extract, separatePageInfo, document, SourceFieldId);
      // Replace the destination when the source field is the destination and something was found,
      // or when it is a separate field with Overwrite on, or when nothing was found and
      // ClearIfBlank is on. For example, with separate fields, Overwrite off, ClearIfBlank on and
      // two lines found, the lines are appended to the existing value.
      bool clearDestination = (FieldId == SourceFieldId && 0 < selectedBlock.LineCount) || (FieldId != SourceFieldId && Overwrite) || (0 == selectedBlock.LineCount && ClearIfBlank);
      // When appending, the field's current block receives the new lines, and a deep copy of it is
      // stored.
      var block = clearDestination ? new Text.Block() : document.FieldValues.GetValue(FieldId).Value;
      block.AddLines(selectedBlock.Lines);
      document.SetFieldValue(FieldId, block.DeepCopy<Text.Block>());
    }

    private Text.Block Apply(string pdfFileName,
                             bool extract,
                             SeparatePageInfo separatePageInfo,
                             WfDocument document,
                             Guid fieldId)
    {
      // Reads the source field's block; every line of it is filtered against the PDF opened below.
      var block = document.FieldValues.GetValue(fieldId).Value;
      var outBlock = new Text.Block();
      using (var pdf = new PdfDocumentProcessor())
      {
        pdf.LoadDocument(pdfFileName);
        int pageCount = pdf.Document.Pages.Count;
        string pageListValue = "";
        try
        {
          // A failed lookup is swallowed and leaves the page list empty.
          if (!string.IsNullOrEmpty(PageList)) pageListValue = document.FieldValues.GetValue(PageList);
        }
        catch { }
        // Outside extract mode only the current separated page is searched, passed as the
        // one-based number PageIndex + 1.
        var pageIndexes = NumberList.Evaluate(extract ? pageListValue : (separatePageInfo.PageIndex + 1).ToString(), pageCount).ToList();
        foreach (var line in block.Lines)
        {
          var tempLine = new Text.Line();
          var fontSizeLine = new Text.Line();
          foreach (var wordGroup in line.WordGroups)
          {
            // With PrintedAndWritten every group passes. Written keeps only groups read as
            // written, and Printed keeps only groups not read as written.
            if (TextType.PrintedAndWritten != ReadTextType &&
                !(
                 (Text.TextSourceInfo.TextType.Written != wordGroup.SourceInfo.ReadTextType &&
                  TextType.Written != ReadTextType) ||
                 (Text.TextSourceInfo.TextType.Written == wordGroup.SourceInfo.ReadTextType &&
                  TextType.Written == ReadTextType))) continue;
            if (ConfidenceLevel > wordGroup.SourceInfo.Confidence) continue;
            if (!pageIndexes.Contains(wordGroup.SourceInfo.PageIndex)) continue;
            if (!Intersect(ImageSelection, wordGroup, pdf)) continue;
            tempLine.AddWordGroup(wordGroup);
            // fontSizeLine collects only the groups already accepted into tempLine whose font size
            // lies in range.
            if (FontSize && wordGroup.SourceInfo.FontSize.IsWithin(FontSizeMinimum, FontSizeMaximum))
              fontSizeLine.AddWordGroup(wordGroup);
          }
          if (FontSize)
          {
            // WordGroup matching keeps just the in-range groups. Line matching keeps the whole
            // filtered line only if at least one group is in range and otherwise drops it. For
            // example, a line with groups of size 10 and 20 under the range 8–14 keeps only the
            // size-10 group under WordGroup matching and keeps both groups under Line matching.
            if (Matching.WordGroup == FontMatching)
              tempLine = fontSizeLine;
            else if (fontSizeLine.WordGroupCount == 0)
              tempLine = new Text.Line();
          }
          // Lines left with no word groups are not added, so the result holds no empty lines.
          if (0 < tempLine.WordGroupCount)
            outBlock.AddLine(tempLine);
        }
      }
      return outBlock;
    }

    private static bool Intersect(EvlaNia.Controls.ImageSelection imageSelection, Text.WordGroup wordGroup, PdfDocumentProcessor pdf)
    {
      int pageIndex = wordGroup.SourceInfo.PageIndex;
      // Word groups whose page index lies outside the page range of the PDF are rejected before
      // the page is accessed.
      if (!pageIndex.IsWithin(0, pdf.Document.Pages.Count))
        return false;
      var sizePt = pdf.Document.Pages[pageIndex].SizePt();
      // The selection rectangle is recomputed from each word group's page size in points, because
      // pages can differ in size.
      var selectionRectanglePt = PdfLib.Pdf.SelectionRectanglePt(imageSelection, sizePt);
      return selectionRectanglePt.IntersectsWith(wordGroup.SourceInfo.RectanglePt);
    }
  }
}
