/*
 * Holds the stored state of one workflow document (identity, import source, email, disk files,
 * validation result, field values, per-page processing flags and action history) and reads and
 * writes it in a numbered text format. Deserialize accepts format numbers 17 through 32 and
 * Serialize always writes 32, so the write order in Serialize and the read order in the newest
 * case must match field for field. ValidationTime walks History backward, pairing open and close
 * items of the validate or organize families to add up time spans. The page flag methods keep
 * PageProcessing the same length as the first disk file's processed page count through
 * PreparePageProcessing. The SetDiskDocument overloads rebuild DiskDocument, and in some cases
 * Email, History and Validated, while holding the same instance lock that Serialize takes.
 */
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Actions.Organize;
using EvlaNia.Actions.OrganizeSkipped;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.ValidateSkipped;
using EvlaNia.Document.History;
using EvlaNia.Environment;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EvlaNia.Document
{
    public class WfDocument : MiroNor.ISerializable
  {
    /// <summary>
    /// Volatile, so a thread that reads this reference sees the most recently assigned lock object
    /// rather than a cached one.
    /// </summary>
    public volatile DocumentLock Lock;
    /// <summary>
    /// Only records with format number 31 or higher contain this value, so documents read from
    /// older records keep the empty default.
    /// </summary>
    public string CountDirectory = "";
    /// <summary>
    /// Defaults to 100; records with a format number below 29 do not contain it and keep that
    /// default after loading.
    /// </summary>
    public int JpegQuality = 100;
    /// <summary>
    /// Read from format number 28 on; older records leave it false, and the seven-argument
    /// constructor sets it from its caller.
    /// </summary>
    public bool Prioritized;
    /// <summary>
    /// Read only from format number 26 on; the seven-argument constructor replaces a null argument
    /// with a new SetInfo, so it is not null after that constructor.
    /// </summary>
    public SetInfo EmailSetInfo = new SetInfo();
    /// <summary>
    /// For format number 17 only the Id of this SetInfo is stored, so every other member keeps its
    /// default after loading such a record.
    /// </summary>
    public SetInfo SetInfo = new SetInfo();
    /// <summary>
    /// DateTime.MinValue marks a date that was never set; records with format numbers 17 to 20 have
    /// no separate value and reuse the document Id here.
    /// </summary>
    public DateTime FileDate = DateTime.MinValue;
    /// <summary>
    /// A value of -1 means no workflow action has completed yet; PreviewDocument also passes -1.
    /// </summary>
    public int LastActionDoneIndex = -1;
    /// <summary>
    /// ValidationTime expects each open item to sit directly before its matching close item and
    /// reads the list from the end toward the start.
    /// </summary>
    public List<IHistoryItem> History = new List<IHistoryItem>();
    /// <summary>
    /// TypeIds of the validate and validate-skipped settings, taken from fresh instances;
    /// ValidationTime treats open and close items of either type as one family so their spans join
    /// into one chain.
    /// </summary>
    private readonly Guid[] m_ValidationTypeIds = {new ValidateSettings().TypeId, new ValidateSkippedSettings().TypeId};
    /// <summary>
    /// Same pairing for the organize and organize-skipped settings; a close item whose type is in
    /// neither array is skipped by ValidationTime.
    /// </summary>
    private readonly Guid[] m_OrganizeTypeIds = {new OrganizeSettings().TypeId, new OrganizeSkippedSettings().TypeId};
    /// <summary>
    /// Left empty for records below format number 23, which do not contain it.
    /// </summary>
    public string WorkflowHash = string.Empty;
    /// <summary>
    /// For format numbers up to 24 the stored text passes through UserReserveKey on load; from 25
    /// on it is read back exactly as written.
    /// </summary>
    public string ReserveKey = string.Empty;
    /// <summary>
    /// Read as the final value of every case from format number 19 on, so records 17 and 18 leave
    /// it empty.
    /// </summary>
    public string OcrDominantLanguage = string.Empty;
    /// <summary>
    /// Only format number 32 contains this counter.
    /// </summary>
    public int RepeatCounter;
    /// <summary>
    /// Stored as an int and cast back on load; present from format number 20 on.
    /// </summary>
    public ImageFileFormat.Format FileFormat;
    /// <summary>
    /// Stored as an int and present from format number 30 on; older records keep the enum's default
    /// value.
    /// </summary>
    public ImageFileFormat.PdfFormat PdfFormat;
    public Email Email = new Email();
    /// <summary>
    /// Present from format number 27 on.
    /// </summary>
    public string PdfACompliance = string.Empty;
    /// <summary>
    /// This and the next five members (merge page size, import mode, body merge mode, attachment
    /// indexes and body conversion settings) are read only from format number 26 on.
    /// </summary>
    public int MergeFitTypes;
    public string MergePageSize = string.Empty;
    public ImportEmailSettings.ImportMode ImportMode;
    public ImportEmailSettings.MergeBodyMode MergeBody;
    /// <summary>
    /// Written and read as a plain int array; empty unless set or loaded.
    /// </summary>
    public int[] MergeAttachments = [];
    public ConvertHtmlToPdfSettings[] ConvertEmailBody = [];
    /// <summary>
    /// The page methods and ImportedFileName index DiskFiles[0], so they need at least one disk
    /// file to be present.
    /// </summary>
    public DiskDocument DiskDocument = new DiskDocument();
    /// <summary>
    /// Read only for format numbers 17 to 23 and not written by Serialize, so it is not part of the
    /// current stored layout.
    /// </summary>
    public SeparateDocuments SeparateDocuments = null!;
    public Classified Classified = new Classified();
    /// <summary>
    /// ErrorNumber, ErrorMessage and ErrorException read through this object, so replacing it
    /// changes what they return.
    /// </summary>
    public Validated Validated = new Validated();
    /// <summary>
    /// DateTime.MinValue marks an unset export date; InitializeExportDate replaces only that value.
    /// </summary>
    public DateTime ExportDate = DateTime.MinValue;
    public SelectedFile LastExportFile = new SelectedFile();
    public bool ValuesLoaded = true;
    /// <summary>
    /// Keyed by field id; SetFieldValue adds only ids that appear in WorkflowDefinition.Fields,
    /// while deserialization and SetDiskDocument assign whole dictionaries without that check.
    /// </summary>
    public IDictionary<Guid, FieldValue> FieldValues = new Dictionary<Guid, FieldValue>();
    /// <summary>
    /// One entry per processed page, indexed by page number; an empty array means no page
    /// processing has been recorded.
    /// </summary>
    public VrsPageProcessing[] PageProcessing = { };

    /// <summary>
    /// Leaves Id at DateTime's default value; Deserialize is called on such an instance and returns
    /// a new document instead of filling this one.
    /// </summary>
    public WfDocument()
    {
    }

    /// <summary>
    /// Uses only dashes and a space as separators, so the text has no slash or colon characters,
    /// unlike StringId; the invariant culture keeps digits and order the same on every machine.
    /// </summary>
    public static string DocumentStringId(DateTime documentId)
    {
      return documentId.ToString("yyyy-MM-dd HH-mm-ss-fff", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Parses exactly the pattern DocumentStringId writes and throws FormatException for any other
    /// text.
    /// </summary>
    public static DateTime DocumentId(string documentStringId)
    {
      return DateTime.ParseExact(documentStringId, "yyyy-MM-dd HH-mm-ss-fff", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// The round trip through text drops everything below a millisecond, so a time ending in
    /// .7891234 seconds becomes .789, and the result's Kind is Unspecified because ParseExact is
    /// called without styles.
    /// </summary>
    public static DateTime NormalizeId(DateTime documentId)
    {
      return DocumentId(DocumentStringId(documentId));
    }


    /// <summary>
    /// Normalizes the id so it equals what a later DocumentStringId and DocumentId round trip would
    /// produce.
    /// </summary>
    public WfDocument(DateTime id)
    {
      Id = NormalizeId(id);
    }

    /// <summary>
    /// importActionIndex must be a valid index into workflowDefinition.Actions, since the import
    /// action's TypeId is read from there; the id is stored as given, without NormalizeId.
    /// </summary>
    public WfDocument(DateTime id, int importActionIndex, WorkflowDefinition workflowDefinition, WorkflowStatus workflowStatus, bool prioritized, SetInfo emailSetInfo, SetInfo setInfo)
    {
      Id = id;
      Prioritized = prioritized;
      EmailSetInfo = emailSetInfo ?? new SetInfo();
      SetInfo = setInfo ?? new SetInfo();
      ImportActionIndex = importActionIndex;
      ImportActionType = workflowDefinition.Actions[importActionIndex].TypeId;
      WorkflowDefinition = workflowDefinition;
      WorkflowHash = workflowDefinition.WorkflowHash;
      WorkflowStatus = workflowStatus;
    }

    /// <summary>
    /// Get-only, so only the constructors can assign it.
    /// </summary>
    public DateTime Id { get; }

    /// <summary>
    /// Returns the same value as Id; the import date and the document identity are one value.
    /// </summary>
    public DateTime ImportDate => Id;

    public int ImportActionIndex { get; set; }

    /// <summary>
    /// Starts as the all-zero Guid until a constructor or Deserialize assigns it.
    /// </summary>
    public Guid ImportActionType = new Guid();
    /// <summary>
    /// Assigned by the seven-argument constructor and by PreviewDocument; Deserialize does not set
    /// it, so it must be assigned after loading before SetFieldValue is called.
    /// </summary>
    public WorkflowDefinition WorkflowDefinition = null!;

    public WorkflowStatus WorkflowStatus = null!;

    public int DuplicateNumber;

    /// <summary>
    /// These three read through to the current Validated object on every access rather than keeping
    /// their own copy.
    /// </summary>
    public int ErrorNumber => Validated.ErrorNumber;
    public string ErrorMessage => Validated.ErrorMessage;
    public string[] ErrorException => Validated.ErrorException;

    /// <summary>
    /// Builds a new Guid from the same fixed string on every read, so each call returns an equal
    /// value.
    /// </summary>
    public Guid TypeId => new Guid("{DBCDBA88-2C71-4C6A-8124-A353802FBF0F}");

    public string Label => "Document";

    public string Category => "Settings";

    /// <summary>
    /// Display form with slashes, colons and a dot, in the invariant culture so it does not change
    /// with regional settings.
    /// </summary>
    public string StringId => Id.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);

    public string ShortStringId => DocumentShortStringId(Id);

    /// <summary>
    /// Time of day only, for example 14:03:07.042, so two documents created at the same time on
    /// different days give the same text.
    /// </summary>
    public static string DocumentShortStringId(DateTime id)
    {
      return id.ToString("HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Get the time spent validating or organizing the document.
    /// </summary>
    /// <param name="lastOnly">Only the time spent in the last validation or organize action.</param>
    /// <returns>The time spent.</returns>
    public TimeSpan ValidationTime(bool lastOnly)
    {
      // totalTime adds every matched open to close span found anywhere in History; lastTime adds
      // only the spans of the first chain met when reading from the end, which is the one returned
      // when lastOnly is set.
      var totalTime = TimeSpan.Zero;
      var lastTime = TimeSpan.Zero;
      var lastEditingIndex = -1;
      // Starting at Count and pre-decrementing makes the first item examined the last one in the
      // list; an empty History skips the loop and returns zero.
      var index = History.Count;
      while (--index >= 0)
      {
        // Chains are anchored on close items only; an open item seen here is a leftover without a
        // later close and is passed over.
        if (!(History[index] is HistoryClose))
          continue;

        // Picks the family array that contains this close item's type, so the inner loop accepts
        // only items of the same family; a close of any other action gives null.
        var typeIds = m_ValidationTypeIds.Contains(History[index].ActionTypeId)
          ? m_ValidationTypeIds
          : m_OrganizeTypeIds.Contains(History[index].ActionTypeId) ? m_OrganizeTypeIds : null;
        if (typeIds == null)
          continue;

        // Set once, from the most recent validate or organize close; later chains with a different
        // editing index add to totalTime only.
        if (-1 == lastEditingIndex)
          lastEditingIndex = History[index].ActionEditingIndex;

        // Moves backward expecting open, close, open and so on, each item having the same family
        // and the same ActionEditingIndex as the item after it.
        var expectOpen = true;
        while (true)
        {
          index--;
          // The chain ends at the list start, at a wrong item kind, at a type outside the family
          // or at a change of editing index; for example, a validate close with an organize open
          // before it stops at once with no time added.
          if (index < 0
              || (expectOpen && !(History[index] is HistoryOpen))
              || (!expectOpen && !(History[index] is HistoryClose))
              || !typeIds.Contains(History[index].ActionTypeId)
              || History[index].ActionEditingIndex != History[index + 1].ActionEditingIndex)
          {
            // Steps back onto the item that ended the chain, so the outer loop's pre-decrement
            // examines it again as a possible close of another chain.
            index++;
            // With lastOnly the method stops after the first chain; if no validate or organize
            // close exists at all, the loop ends and totalTime, which is still zero, is returned.
            if (lastOnly)
              return lastTime;
            break;
          }

          if (expectOpen)
          {
            // Close time minus open time; for items open 10:00, close 10:05, open 10:10, close
            // 10:12 with one editing index, the spans are 2 and 5 minutes, so both totals reach 7
            // minutes.
            var span = History[index + 1].At - History[index].At;
            totalTime += span;
            // Every item in a chain shares its editing index with the close that started it, so
            // within the first chain this always matches and each span also goes to lastTime.
            if (lastEditingIndex == History[index].ActionEditingIndex)
              lastTime += span;
          }
          // After an open is matched, the item before it must be the close of the previous
          // session, and after that close another open is expected.
          expectOpen = !expectOpen;
        }
      }
      // Reached only when lastOnly is false or no chain was found.
      return totalTime;
    }

    /// <summary>
    /// Used by Deserialize and PreviewDocument; every constructor argument is written to its field
    /// unchanged.
    /// </summary>
    private WfDocument(DateTime id, DateTime fileDate, int importActionIndex, Guid importActionType, int lastActionDoneIndex,
    string workflowHash, WorkflowStatus workflowStatus, string reserveKey, int duplicateNumber, Email email,
    DiskDocument diskDocument, Validated validated, DateTime exportDate,
    SelectedFile lastExportFile, IDictionary<Guid, Text.Block> fieldValues)
    {
      Id = id;
      FileDate = fileDate;
      ImportActionIndex = importActionIndex;
      ImportActionType = importActionType;
      LastActionDoneIndex = lastActionDoneIndex;
      WorkflowHash = workflowHash;
      WorkflowStatus = workflowStatus;
      ReserveKey = reserveKey;
      DuplicateNumber = duplicateNumber;
      Email = email;
      DiskDocument = diskDocument;
      Validated = validated;
      ExportDate = exportDate;
      LastExportFile = lastExportFile;

      // Deserialize passes null here and fills FieldValues in its initializer; PreviewDocument
      // passes blocks that are each wrapped in a new FieldValue.
      if (fieldValues != null)
      {
        foreach (var item in fieldValues)
        {
          FieldValues.Add(item.Key, new FieldValue {Value = item.Value});
        }
      }
    }

    /// <summary>
    /// Each case reads values in the exact order the matching format number wrote them; C#
    /// evaluates the constructor arguments left to right and then the object initializer
    /// assignments top to bottom, so moving a line in any case reads the wrong data into the wrong
    /// field.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      // The format number written first by Serialize chooses which layout to read.
      var version = reader.ReadInt32();
      switch (version)
      {
        // Format number 17: one stored date serves as both Id and FileDate, WorkflowHash is empty,
        // and the reserve key passes through UserReserveKey.
        case 17:
          // Read into a local so the single stored date can be passed twice, as both Id and
          // FileDate.
          var id = reader.ReadDateTime();
          return new WfDocument
          (
            id, id,
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            string.Empty,
            reader.Read<WorkflowStatus>(),
            UserReserveKey(reader.ReadString()),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            // FieldValues, separate documents, classification, set id and history follow the disk,
            // validation and export data in this layout.
            FieldValues = DeserializeFieldValues(reader),
            SeparateDocuments = new SeparateDocuments(reader.ReadArray<SeparateDocument>()),
            Classified = reader.Read<Classified>(),
            SetInfo = new SetInfo {Id = reader.ReadDateTime()},
            History = DeserializeHistoryItems(reader)
          };
        // Format number 18 stores a full SetInfo instead of only its Id.
        case 18:
          var id18 = reader.ReadDateTime();
          return new WfDocument
          (
            id18, id18,
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            string.Empty,
            reader.Read<WorkflowStatus>(),
            UserReserveKey(reader.ReadString()),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            FieldValues = DeserializeFieldValues(reader),
            SeparateDocuments = new SeparateDocuments(reader.ReadArray<SeparateDocument>()),
            Classified = reader.Read<Classified>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader)
          };
        // Format number 19 adds OcrDominantLanguage as the last value.
        case 19:
          var id19 = reader.ReadDateTime();
          return new WfDocument
          (
            id19, id19,
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            string.Empty,
            reader.Read<WorkflowStatus>(),
            UserReserveKey(reader.ReadString()),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            FieldValues = DeserializeFieldValues(reader),
            SeparateDocuments = new SeparateDocuments(reader.ReadArray<SeparateDocument>()),
            Classified = reader.Read<Classified>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 20 adds FileFormat, read before the field values.
        case 20:
          var id20 = reader.ReadDateTime();
          return new WfDocument
          (
            id20, id20,
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            string.Empty,
            reader.Read<WorkflowStatus>(),
            UserReserveKey(reader.ReadString()),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            FieldValues = DeserializeFieldValues(reader),
            SeparateDocuments = new SeparateDocuments(reader.ReadArray<SeparateDocument>()),
            Classified = reader.Read<Classified>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 21 stores FileDate separately from Id, so both are read directly in order.
        case 21:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            string.Empty,
            reader.Read<WorkflowStatus>(),
            UserReserveKey(reader.ReadString()),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            FieldValues = DeserializeFieldValues(reader),
            SeparateDocuments = new SeparateDocuments(reader.ReadArray<SeparateDocument>()),
            Classified = reader.Read<Classified>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 22 adds the per-page processing array after the separate documents.
        case 22:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            string.Empty,
            reader.Read<WorkflowStatus>(),
            UserReserveKey(reader.ReadString()),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            FieldValues = DeserializeFieldValues(reader),
            SeparateDocuments = new SeparateDocuments(reader.ReadArray<SeparateDocument>()),
            PageProcessing = reader.ReadArray<VrsPageProcessing>(),
            Classified = reader.Read<Classified>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 23 stores WorkflowHash, read in place of the empty string used by earlier
        // cases.
        case 23:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            reader.ReadString(),
            reader.Read<WorkflowStatus>(),
            UserReserveKey(reader.ReadString()),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            FieldValues = DeserializeFieldValues(reader),
            SeparateDocuments = new SeparateDocuments(reader.ReadArray<SeparateDocument>()),
            PageProcessing = reader.ReadArray<VrsPageProcessing>(),
            Classified = reader.Read<Classified>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 24 no longer contains the separate documents block, so PageProcessing
        // directly follows the field values.
        case 24:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            reader.ReadString(),
            reader.Read<WorkflowStatus>(),
            UserReserveKey(reader.ReadString()),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            FieldValues = DeserializeFieldValues(reader),
            PageProcessing = reader.ReadArray<VrsPageProcessing>(),
            Classified = reader.Read<Classified>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // From format number 25 the reserve key is read unchanged, without UserReserveKey.
        case 25:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            reader.ReadString(),
            reader.Read<WorkflowStatus>(),
            reader.ReadString(),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            FieldValues = DeserializeFieldValues(reader),
            PageProcessing = reader.ReadArray<VrsPageProcessing>(),
            Classified = reader.Read<Classified>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 26 adds the merge, import mode, attachment and body conversion values plus
        // EmailSetInfo, read before SetInfo.
        case 26:
          {
            return new WfDocument
            (
              reader.ReadDateTime(),
              reader.ReadDateTime(),
              reader.ReadInt32(),
              reader.ReadGuid(),
              reader.ReadInt32(),
              reader.ReadString(),
              reader.Read<WorkflowStatus>(),
              reader.ReadString(),
              reader.ReadInt32(),
              reader.Read<Email>(),
              reader.Read<DiskDocument>(),
              reader.Read<Validated>(),
              reader.ReadDateTime(),
              reader.Read<SelectedFile>(), null)
            {
              FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
              FieldValues = DeserializeFieldValues(reader),
              PageProcessing = reader.ReadArray<VrsPageProcessing>(),
              MergeFitTypes = reader.ReadInt32(),
              MergePageSize = reader.ReadString(),
              ImportMode = (ImportEmailSettings.ImportMode)reader.ReadInt32(),
              MergeBody = (ImportEmailSettings.MergeBodyMode)reader.ReadInt32(),
              MergeAttachments = reader.ReadArrayInt32s(),
              ConvertEmailBody = reader.ReadArray<ConvertHtmlToPdfSettings>(),
              Classified = reader.Read<Classified>(),
              EmailSetInfo = reader.Read<SetInfo>(),
              SetInfo = reader.Read<SetInfo>(),
              History = DeserializeHistoryItems(reader),
              OcrDominantLanguage = reader.ReadString()
            };
          }
        // Format number 27 adds PdfACompliance right after FileFormat.
        case 27:
          {
            return new WfDocument
            (
              reader.ReadDateTime(),
              reader.ReadDateTime(),
              reader.ReadInt32(),
              reader.ReadGuid(),
              reader.ReadInt32(),
              reader.ReadString(),
              reader.Read<WorkflowStatus>(),
              reader.ReadString(),
              reader.ReadInt32(),
              reader.Read<Email>(),
              reader.Read<DiskDocument>(),
              reader.Read<Validated>(),
              reader.ReadDateTime(),
              reader.Read<SelectedFile>(), null)
            {
              FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
              PdfACompliance = reader.ReadString(),
              FieldValues = DeserializeFieldValues(reader),
              PageProcessing = reader.ReadArray<VrsPageProcessing>(),
              MergeFitTypes = reader.ReadInt32(),
              MergePageSize = reader.ReadString(),
              ImportMode = (ImportEmailSettings.ImportMode)reader.ReadInt32(),
              MergeBody = (ImportEmailSettings.MergeBodyMode)reader.ReadInt32(),
              MergeAttachments = reader.ReadArrayInt32s(),
              ConvertEmailBody = reader.ReadArray<ConvertHtmlToPdfSettings>(),
              Classified = reader.Read<Classified>(),
              EmailSetInfo = reader.Read<SetInfo>(),
              SetInfo = reader.Read<SetInfo>(),
              History = DeserializeHistoryItems(reader),
              OcrDominantLanguage = reader.ReadString()
            };
          }
        // Format number 28 adds Prioritized as the first initializer value.
        case 28:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            reader.ReadString(),
            reader.Read<WorkflowStatus>(),
            reader.ReadString(),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            Prioritized = reader.ReadBoolean(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PdfACompliance = reader.ReadString(),
            FieldValues = DeserializeFieldValues(reader),
            PageProcessing = reader.ReadArray<VrsPageProcessing>(),
            MergeFitTypes = reader.ReadInt32(),
            MergePageSize = reader.ReadString(),
            ImportMode = (ImportEmailSettings.ImportMode)reader.ReadInt32(),
            MergeBody = (ImportEmailSettings.MergeBodyMode)reader.ReadInt32(),
            MergeAttachments = reader.ReadArrayInt32s(),
            ConvertEmailBody = reader.ReadArray<ConvertHtmlToPdfSettings>(),
            Classified = reader.Read<Classified>(),
            EmailSetInfo = reader.Read<SetInfo>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 29 adds JpegQuality after Prioritized.
        case 29:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            reader.ReadString(),
            reader.Read<WorkflowStatus>(),
            reader.ReadString(),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            Prioritized = reader.ReadBoolean(),
            JpegQuality = reader.ReadInt32(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PdfACompliance = reader.ReadString(),
            FieldValues = DeserializeFieldValues(reader),
            PageProcessing = reader.ReadArray<VrsPageProcessing>(),
            MergeFitTypes = reader.ReadInt32(),
            MergePageSize = reader.ReadString(),
            ImportMode = (ImportEmailSettings.ImportMode)reader.ReadInt32(),
            MergeBody = (ImportEmailSettings.MergeBodyMode)reader.ReadInt32(),
            MergeAttachments = reader.ReadArrayInt32s(),
            ConvertEmailBody = reader.ReadArray<ConvertHtmlToPdfSettings>(),
            Classified = reader.Read<Classified>(),
            EmailSetInfo = reader.Read<SetInfo>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 30 adds PdfFormat after FileFormat.
        case 30:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            reader.ReadString(),
            reader.Read<WorkflowStatus>(),
            reader.ReadString(),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            Prioritized = reader.ReadBoolean(),
            JpegQuality = reader.ReadInt32(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PdfFormat = (ImageFileFormat.PdfFormat)reader.ReadInt32(),
            PdfACompliance = reader.ReadString(),
            FieldValues = DeserializeFieldValues(reader),
            PageProcessing = reader.ReadArray<VrsPageProcessing>(),
            MergeFitTypes = reader.ReadInt32(),
            MergePageSize = reader.ReadString(),
            ImportMode = (ImportEmailSettings.ImportMode)reader.ReadInt32(),
            MergeBody = (ImportEmailSettings.MergeBodyMode)reader.ReadInt32(),
            MergeAttachments = reader.ReadArrayInt32s(),
            ConvertEmailBody = reader.ReadArray<ConvertHtmlToPdfSettings>(),
            Classified = reader.Read<Classified>(),
            EmailSetInfo = reader.Read<SetInfo>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 31 adds CountDirectory after Prioritized.
        case 31:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            reader.ReadString(),
            reader.Read<WorkflowStatus>(),
            reader.ReadString(),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            Prioritized = reader.ReadBoolean(),
            CountDirectory = reader.ReadString(),
            JpegQuality = reader.ReadInt32(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PdfFormat = (ImageFileFormat.PdfFormat)reader.ReadInt32(),
            PdfACompliance = reader.ReadString(),
            FieldValues = DeserializeFieldValues(reader),
            PageProcessing = reader.ReadArray<VrsPageProcessing>(),
            MergeFitTypes = reader.ReadInt32(),
            MergePageSize = reader.ReadString(),
            ImportMode = (ImportEmailSettings.ImportMode)reader.ReadInt32(),
            MergeBody = (ImportEmailSettings.MergeBodyMode)reader.ReadInt32(),
            MergeAttachments = reader.ReadArrayInt32s(),
            ConvertEmailBody = reader.ReadArray<ConvertHtmlToPdfSettings>(),
            Classified = reader.Read<Classified>(),
            EmailSetInfo = reader.Read<SetInfo>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Format number 32 is the layout Serialize writes; this case must list the same values in
        // the same order as the writes there.
        case 32:
          return new WfDocument
          (
            reader.ReadDateTime(),
            reader.ReadDateTime(),
            reader.ReadInt32(),
            reader.ReadGuid(),
            reader.ReadInt32(),
            reader.ReadString(),
            reader.Read<WorkflowStatus>(),
            reader.ReadString(),
            reader.ReadInt32(),
            reader.Read<Email>(),
            reader.Read<DiskDocument>(),
            reader.Read<Validated>(),
            reader.ReadDateTime(),
            reader.Read<SelectedFile>(), null)
          {
            Prioritized = reader.ReadBoolean(),
            CountDirectory = reader.ReadString(),
            JpegQuality = reader.ReadInt32(),
            RepeatCounter = reader.ReadInt32(),
            FileFormat = (ImageFileFormat.Format)reader.ReadInt32(),
            PdfFormat = (ImageFileFormat.PdfFormat)reader.ReadInt32(),
            PdfACompliance = reader.ReadString(),
            FieldValues = DeserializeFieldValues(reader),
            PageProcessing = reader.ReadArray<VrsPageProcessing>(),
            MergeFitTypes = reader.ReadInt32(),
            MergePageSize = reader.ReadString(),
            ImportMode = (ImportEmailSettings.ImportMode)reader.ReadInt32(),
            MergeBody = (ImportEmailSettings.MergeBodyMode)reader.ReadInt32(),
            MergeAttachments = reader.ReadArrayInt32s(),
            ConvertEmailBody = reader.ReadArray<ConvertHtmlToPdfSettings>(),
            Classified = reader.Read<Classified>(),
            EmailSetInfo = reader.Read<SetInfo>(),
            SetInfo = reader.Read<SetInfo>(),
            History = DeserializeHistoryItems(reader),
            OcrDominantLanguage = reader.ReadString()
          };
        // Any format number outside 17 to 32 stops loading with an exception naming this type and
        // the number read.
        default:
          throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }
    }

    #region Deserialize

    /// <summary>
    /// Reads a count and then that many id and value pairs, mirroring SerializeFieldValues.
    /// </summary>
    public static IDictionary<Guid, FieldValue> DeserializeFieldValues(MiroNor.TextDeserializer reader)
    {
      IDictionary<Guid, FieldValue> values = new Dictionary<Guid, FieldValue>();
      // A count of zero or less skips the loop and returns an empty dictionary.
      var count = reader.ReadInt32();
      while (--count >= 0)
      {
        var id = reader.ReadGuid();
        // Dictionary.Add throws ArgumentException if the same field id appears twice in the stored
        // data.
        values.Add(id, reader.Read<FieldValue>());
      }
      return values;
    }

    /// <summary>
    /// Mirrors SerializeHistory: a marker string, a count, then for each item its type id followed
    /// by its data.
    /// </summary>
    public static List<IHistoryItem> DeserializeHistoryItems(MiroNor.TextDeserializer reader)
    {
      // Reads and discards the marker string that SerializeHistory writes before the count.
      reader.ReadString();
      List<IHistoryItem> values = new List<IHistoryItem>();
      var count = reader.ReadInt32();
      while (--count >= 0)
      {
        // The type id is read before the item so DeserializeHistoryItem can choose which type
        // reads the item's data.
        values.Add(DeserializeHistoryItem(reader, reader.ReadGuid()));
      }
      return values;
    }

    /// <summary>
    /// Compares the stored type id with the TypeId of one fresh instance of each known history type
    /// and lets the matching instance read the data.
    /// </summary>
    public static IHistoryItem DeserializeHistoryItem(MiroNor.TextDeserializer reader, Guid historyItemId)
    {
      // HistoryClose and HistoryOpen are the only types recognized here; any other stored item
      // type ends in the exception below.
      var historyItems = new IHistoryItem[]
       {
        new HistoryClose(),
        new HistoryOpen()
       };

      foreach (var historyItem in historyItems)
      {
        if (historyItemId.Equals(historyItem.TypeId))
        {
          // The instance only serves to pick the type; its Deserialize result is what gets
          // returned.
          return (IHistoryItem)historyItem.Deserialize(reader);
        }
      }

      // An unknown type id aborts reading the whole history, and with it the whole document.
      throw new Exception(string.Format("Unable to deserialize history item with Id: {0}",
        historyItemId));
    }
    #endregion Deserialize

    #region Serialize

    /// <summary>
    /// Writes every value in the order case 32 of Deserialize reads them; adding, removing or
    /// reordering a write needs a new format number and a matching case there.
    /// </summary>
    public void Serialize(MiroNor.TextSerializer writer)
    {
      // Takes the same instance lock as the SetDiskDocument overloads, so a serialization cannot
      // run in the middle of one of those updates.
      lock (this) {
        const int VERSION = 32;

        // The number goes first so Deserialize can pick the layout before reading anything else.
        writer.Write(VERSION);
        writer.Write(Id);                   // 2012-03-31
        writer.Write(FileDate);             // 2016-12-20
        writer.Write(ImportActionIndex);    // 2012-03-31
        writer.Write(ImportActionType);     // 2012-03-31
        writer.Write(LastActionDoneIndex);  // 2012-03-31
        writer.Write(WorkflowHash);         // 2022-02-14 use while processing without definition
        writer.Write(WorkflowStatus);       // 2012-04-02
        writer.Write(ReserveKey);           // 2012-04-02
        writer.Write(DuplicateNumber);      // 2012-03-31
        writer.Write(Email);                // 2016-10-23
        writer.Write(DiskDocument);         // 2016-10-12
        writer.Write(Validated);            // 2012-09-26
        writer.Write(ExportDate);           // 2012-10-19
        writer.Write(LastExportFile);       // 2016-04-13
        writer.Write(Prioritized);          // 2017-03-28
        writer.Write(CountDirectory);       // 2017-03-30
        writer.Write(JpegQuality);          // 2017-06-21
        writer.Write(RepeatCounter);        // 2017-06-21
        writer.Write((int)FileFormat);      // 2017-06-21
        writer.Write((int)PdfFormat);       // 2017-06-14
        writer.Write(PdfACompliance);       // 2018-02-07
        // Written through SerializeFieldValues as a count and pairs, not as a single object.
        SerializeFieldValues(writer, FieldValues);  // 2012-12-13
        writer.Write(PageProcessing);       // 2021-11-02
        writer.Write(MergeFitTypes);        // 2021-07-26
        writer.Write(MergePageSize);        // 2021-07-26
        writer.Write((int)ImportMode);      // 2021-07-26
        writer.Write((int)MergeBody);       // 2021-07-26
        writer.Write(MergeAttachments);     // 2021-09-25 array
        writer.Write(ConvertEmailBody);     // 2021-07-26 array
        writer.Write(Classified);           // 2017-06-11
        writer.Write(EmailSetInfo);         // 2017-12-06
        writer.Write(SetInfo);              // 2013-07-23
        // Written through SerializeHistory so each item carries its type id for
        // DeserializeHistoryItem.
        SerializeHistory(writer, History);  // 2022-05-03
        writer.Write(OcrDominantLanguage);  // 2025-05-12
      }
    }

    /// <summary>
    /// Writes the entry count and then each key followed by its value, in the dictionary's
    /// enumeration order.
    /// </summary>
    public static void SerializeFieldValues(MiroNor.TextSerializer writer, IDictionary<Guid, FieldValue> values)
    {
      writer.Write(values.Count);
      foreach (var value in values)
      {
        writer.Write(value.Key);
        writer.Write(value.Value);
      }
    }

    /// <summary>
    /// Serialize all history items
    /// </summary>
    /// <param name="writer">The text serializer</param>
    /// <param name="values">The historyItems</param>
    public static void SerializeHistory(MiroNor.TextSerializer writer, List<IHistoryItem> values)
    {
      // This marker string is read back and discarded by DeserializeHistoryItems.
      writer.Write("History");
      writer.Write(values.Count);
      foreach (var value in values)
      {
        // The type id must precede the item so the reader can choose HistoryClose or HistoryOpen
        // before reading its data.
        writer.Write(value.TypeId);
        writer.Write(value);
      }
    }
    #endregion Serialize

    /// <summary>
    /// Create a document filled with sample values for previewing.
    /// </summary>
    public static WfDocument PreviewDocument(DateTime documentId, Field[] fields)
    {
      // The file date is one minute and the email header date thirty minutes before the document
      // id, so preview values keep a plausible order.
      var id = documentId;
      var fileDate = documentId.AddMinutes(-1);
      var importActionIndex = 0;
      var importActionType = new ImportEmailSettings().TypeId;
      var lastActionDoneIndex = -1;
      var workflowHash = "";
      var workflowStatus = new WorkflowStatus();
      // The reserve key is the current user name, taken without UserReserveKey.
      var reserveKey = MsEnvironment.UserName;
      var duplicateNumber = 0;
      // Every email member here is fixed sample text, apart from dates derived from documentId, so
      // a preview shows each email value filled.
      var email = new Email
      {
        UniqueId = "Unique Id",
        ImapServer = new ImapServer("Inbox Name", "someone@company.com", 0, 143, "Some One", ""),
        ImapDestinations = [],
        Header = new EmailHeader(
            documentId - TimeSpan.FromMinutes(30),
            [new EmailAddress("John Doe", "John.Doe@doe.com")],
            [new EmailAddress("Jack Doe", "Jack.Doe@doe.com"),
            new EmailAddress("Bill Doe", "Bill.Doe@doe.com")],
            [new EmailAddress("Bob Doe", "Bob.Doe@doe.com"),
            new EmailAddress("Chris Doe", "Chris.Doe@doe.com")],
            "Subject",
            new SnapToMail(documentId - TimeSpan.FromSeconds(630),
              "CEST",
              51.205869,
              4.532265,
              "Subject",
              "Note"),
            ["Invoice.pdf", "Recap.pdf"]),
        Body = "Dear Sirs,\r\nPlease find attached...",
      };
      // One sample disk file, which satisfies the page methods and ImportedFileName that index
      // DiskFiles[0].
      var diskDocument = new DiskDocument
      {
        DiskFiles =
        [
          new DiskFile("0.PDF", "0.PDF", "20 scanning recipes", 24, 24, 14)
        ]
      };
      // A sample validation with the current computer and user names, so the error number and
      // message properties return sample values.
      var validated = new Validated(MsEnvironment.ComputerName, MsEnvironment.UserName, 1, "Reject reason");
      // A set export date means a later InitializeExportDate call keeps this value.
      var exportDate = DateTime.Now;
      var lastExportFile = new SelectedFile("Processed_PDF", 
        @"C:\DorreNia\Watched Folder", 
        @"Faxes\Admin", 
        "20 scanning recipes", 
        ".PDF", 
        "", 24, 
        10, 
        @"C:\META-OUT\FLOATING", 
        "20 scanning recipes by John Doe", 
        ".PDF", 
        -1, 
        -1, 
        default);
      // Built from the given fields and passed to the private constructor, which wraps each block
      // in a FieldValue.
      var fieldValues = Text.Block.FieldLabelsDictionary(fields);

      // The workflow definition is built from the same fields array, so SetFieldValue accepts the
      // ids of those fields on the preview document.
      var result = new WfDocument(
      id,
      fileDate,
      importActionIndex,
      importActionType,
      lastActionDoneIndex,
      workflowHash,
      workflowStatus,
      reserveKey,
      duplicateNumber,
      email,
      diskDocument,
      validated,
      exportDate,
      lastExportFile,
      fieldValues)
      {
        FileFormat = ImageFileFormat.Format.PdfText,
        PdfFormat = ImageFileFormat.PdfFormat.Text,
        WorkflowDefinition = new WorkflowDefinition(Guid.Empty,
            "Workflow Name", // ItemName
            false, // LastMachine
            DateTime.MinValue,
            "Workflow for preview", // Description
            fields, // fields
            "", // hookref
            false, // useHookRef
            string.Empty, // DocumentTypes string
            false, // ClassifyAddDueDate
            false, // SplitFanFold
            60, // HoursToKeep
            [])
      };

      return result;
    }

    /// <summary>
    /// Reset processing information about pages.
    /// </summary>
    public void ResetPageProcessing()
    {
      // After this HasPageProcessing is false, so IsPageRotated and IsPageDeskewed return false
      // until a setter rebuilds the array.
      PageProcessing = [];
    }

    /// <summary>
    /// Check for processing information about pages.
    /// </summary>
    public bool HasPageProcessing => PageProcessing.Length != 0;

    /// <summary>
    /// Delete specific page processing informaton.
    /// </summary>
    /// <param name="pageIndex">The specific page.</param>
    public void DeletePageProcessing(int pageIndex)
    {
      // Removing an entry shifts later pages down one place, so entries for pages 0 to 3 with page
      // 1 deleted become pages 0 to 2; if ProcessedPageCount still holds the old count, the next
      // PreparePageProcessing call sees the length mismatch and replaces every entry with a fresh
      // one.
      if (pageIndex.IsWithin(0, DiskDocument.DiskFiles[0].ProcessedPageCount))
        PageProcessing = [.. PageProcessing.Where((value, index) => index != pageIndex)];
    }

    /// <summary>
    /// Prepare the page processing to match the processed page count of the DiskDocument.
    /// </summary>
    private void PreparePageProcessing()
    {
      // Needs at least one disk file, since only the first one's processed page count is used.
      var processedPageCount = DiskDocument.DiskFiles[0].ProcessedPageCount;
      if (PageProcessing.Length != processedPageCount)
      {
        // On any length mismatch the array is replaced, not resized, so all recorded flags are
        // lost; three entries against five processed pages give five fresh entries.
        PageProcessing = new VrsPageProcessing[processedPageCount];

        for (var page = 0; page < processedPageCount; page++)
        {
          PageProcessing[page] = new VrsPageProcessing();
        }
      }
    }

    /// <summary>
    /// Get the page is rotated.
    /// </summary>
    /// <param name="pageIndex">The page index.</param>
    /// <returns>The boolean true or false if the page is rotated.</returns>
    public bool IsPageRotated(int pageIndex)
    {
      // Returning early on an empty array avoids creating entries when only reading a document
      // that has no page processing.
      if (!HasPageProcessing)
      {
        return false;
      }

      // Can replace the array before the lookup, so a read may clear flags if the page count
      // changed since they were set.
      PreparePageProcessing();

      // An index that fails the range check gives false instead of throwing.
      return pageIndex.IsWithin(0, PageProcessing.Length) && PageProcessing[pageIndex].Rotated;
    }

    /// <summary>
    /// Get the page is deskewed.
    /// </summary>
    /// <param name="pageIndex">The page index.</param>
    /// <returns>The boolean true or false if the page is deskewed.</returns>
    public bool IsPageDeskewed(int pageIndex)
    {
      if (!HasPageProcessing)
      {
        return false;
      }

      PreparePageProcessing();

      return pageIndex.IsWithin(0, PageProcessing.Length) && PageProcessing[pageIndex].Deskewed;
    }

    /// <summary>
    /// Set the page is rotated.
    /// </summary>
    /// <param name="pageIndex">The page index.</param>
    public void PageIsRotated(int pageIndex)
    {
      // Creates the entries on the first call when the array is empty, so the flag has an entry to
      // land on.
      PreparePageProcessing();

      // An index that fails the range check is ignored without an error.
      if (pageIndex.IsWithin(0, PageProcessing.Length))
      {
        PageProcessing[pageIndex].Rotated = true;
      }
    }

    /// <summary>
    /// Set the page is deskewed.
    /// </summary>
    /// <param name="pageIndex">The page index.</param>
    public void PageIsDeskewed(int pageIndex)
    {
      PreparePageProcessing();

      if (pageIndex.IsWithin(0, PageProcessing.Length))
      {
        PageProcessing[pageIndex].Deskewed = true;
      }
    }

    /// <summary>
    /// Set a value by fieldId
    /// </summary>
    /// <param name="fieldId">field Id</param>
    /// <param name="value">Value</param>
    public void SetFieldValue(Guid fieldId, Text.Block value)
    {
      // The string, string array and int overloads all end in the FieldValue overload, so each one
      // gets the same field check.
      SetFieldValue(fieldId, new FieldValue { Value = value });
    }

    /// <summary>
    /// Set a value by fieldId
    /// </summary>
    /// <param name="fieldId">FieldId</param>
    /// <param name="value">Value</param>
    public void SetFieldValue(Guid fieldId, string value)
    {
      SetFieldValue(fieldId, new FieldValue { Value = new Text.Block(value) });
    }

    /// <summary>
    /// Set a value by fieldId
    /// </summary>
    /// <param name="fieldId">FieldId</param>
    /// <param name="value">Value</param>
    public void SetFieldValue(Guid fieldId, string[] value)
    {
      SetFieldValue(fieldId, new FieldValue { Value = new Text.Block(value) });
    }

    /// <summary>
    /// Set a value by fieldId
    /// </summary>
    /// <param name="fieldId">FieldId</param>
    /// <param name="value">Value</param>
    public void SetFieldValue(Guid fieldId, int value)
    {
      // The number is turned into text and then wrapped in a Text.Block through the string
      // overload.
      SetFieldValue(fieldId, Convert.ToString(value));
    }

    /// <summary>
    /// Set a value by fieldId
    /// </summary>
    /// <param name="fieldId">FieldId</param>
    /// <param name="value">Value</param>
    public void SetFieldValue(Guid fieldId, FieldValue value)
    {
      // Throws FieldNotFoundException for an id that is not among the workflow definition's
      // fields; WorkflowDefinition must already be assigned.
      if (!WorkflowDefinition.Fields.Any(field => field.Id.Equals(fieldId)))
        throw new RaltaVik.Exceptions.FieldNotFoundException(fieldId);

      // The value is stored with the SetValue extension on the dictionary.
      FieldValues.SetValue(fieldId, value);
    }

    /// <summary>
    /// Initialize export date if not set.
    /// </summary>
    public void InitializeExportDate()
    {
      // MinValue is the unset marker, so only the first call stores the current local time and
      // later calls keep it.
      if (ExportDate.Equals(DateTime.MinValue))
      {
        ExportDate = DateTime.Now;
      }
    }

    /// <summary>
    /// Set the document based on a scanning.
    /// </summary>
    /// <param name="documentCreatedFilesDirectory">The local document created files directory.</param>
    /// <param name="documentProcessedFilesDirectory">The local document processed files directory.</param>
    /// <param name="watchedDirectory">The watched directory.</param>
    /// <param name="subDirectory">The document sub directory in the watched directory.</param>
    /// <param name="msgFileName">The reference to the message file name.</param>
    /// <param name="email">The email.</param>
    /// <param name="documentType">The type of the document.</param>
    /// <param name="attachmentIndex">The index of the attachment, or -1 for all attachments.</param>
    /// <param name="fileName">The full file name.</param>
    /// <param name="displayName">The display name of the file excluding the extension.</param>
    /// <param name="processedPdfFileName">The full path to the processed PDF file name.</param>
    /// <param name="pageCount">The page count of the document.</param>
    public void SetDiskDocument(
      string documentCreatedFilesDirectory,
      string documentProcessedFilesDirectory,
      string watchedDirectory,
      string subDirectory,
      string msgFileName,
      Email? email,
      DiskDocument.DocumentType documentType,
      int attachmentIndex = -1,
      string fileName = "",
      string displayName = "",
      string processedPdfFileName = "",
      int pageCount = -1)
    {
      // Holds the instance lock so Serialize cannot write a partly updated document.
      lock (this)
      {
        // The email is assigned for every attachmentIndex, including -1, while the disk document
        // is rebuilt only for other values.
        Email = email;

        // With -1 the existing DiskDocument and Validated are left as they are.
        if (-1 != attachmentIndex)
        {
          DiskDocument = new DiskDocument(
            documentCreatedFilesDirectory,
            documentProcessedFilesDirectory,
            watchedDirectory,
            subDirectory,
            msgFileName,
            fileName,
            displayName,
            processedPdfFileName,
            pageCount,
            documentType);

          // The correct PDF thumbnail, otherwise it selects the last attachment.
          if (0 <= attachmentIndex)
          {
            // For attachmentIndex 2 the selection becomes the single entry 2; a negative value
            // other than -1 still rebuilds the disk document but changes no selection.
            Validated.SelectedAttachments = new[] { attachmentIndex };
          }
        }
      }
    }

    /// <summary>
    /// Set the document based on a folder import.
    /// </summary>
    /// <param name="watchedDirectory">The watched directory.</param>
    /// <param name="subDirectory">The document sub directory in the watched directory.</param>
    /// <param name="fileName">The file name to import.</param>
    /// <param name="pdfFileName">The referenced PDF file name.</param>
    public void SetDiskDocument(
      string watchedDirectory,
      string subDirectory,
      string fileName,
      string pdfFileName)
    {
      lock (this)
      {
        // The folder import always wraps exactly one file name in an array.
        DiskDocument = new DiskDocument(
          watchedDirectory,
          subDirectory,
          new[] { fileName },
          pdfFileName);

        // The export target is derived from the new first disk file and its watched and sub
        // directories, so it must be set after DiskDocument.
        LastExportFile = new SelectedFile(
          DiskDocument.DiskFiles[0],
          DiskDocument.WatchedDirectory,
          DiskDocument.SubDirectory);
      }
    }

    /// <summary>
    /// Set the document based on one or more local files.
    /// </summary>
    /// <param name="source">The source image.</param>
    /// <param name="documentCreatedFilesDirectory">The local document created files directory.</param>
    /// <param name="documentProcessedFilesDirectory">The local document processed files directory.</param>
    /// <param name="watchedDirectory">The watched directory.</param>
    /// <param name="subDirectory">The document sub directory in the watched directory.</param>
    /// <param name="fileNames">The document local files.</param>
    /// <param name="reserved">The boolean for reserved.</param>
    /// <param name="metadata">The metadata.</param>
    /// <param name="processedPdfFileName">The PDF file name.</param>
    /// <param name="reservedExtension">The reserved extension.</param>
    /// <param name="pageCount">The page count of the document.</param>
    public void SetDiskDocument(
      DiskDocument.DocumentSource source,
      string documentCreatedFilesDirectory,
      string documentProcessedFilesDirectory,
      string watchedDirectory,
      string subDirectory,
      string[] fileNames,
      bool reserved,
      Metadata? metadata,
      string processedPdfFileName,
      string reservedExtension,
      int pageCount)
    {
      lock (this)
      {
        // A null metadata argument becomes a new Metadata, so the disk document always gets an
        // object.
        if (metadata == null)
        {
          metadata = new Metadata();
        }

        DiskDocument = new DiskDocument(
          source,
          documentCreatedFilesDirectory,
          documentProcessedFilesDirectory,
          watchedDirectory,
          subDirectory,
          fileNames,
          reserved,
          metadata,
          processedPdfFileName,
          reservedExtension,
          pageCount);
      }
    }

    /// <summary>
    /// Set the document based on existing document.
    /// </summary>
    /// <param name="originalDocumentEmailDirectory">The directory of the original document e-mail headers.</param>
    /// <param name="originalDocumentCreatedFilesDirectory">The directory of the original document created files.</param>
    /// <param name="originalDocumentProcessedFilesDirectory">The directory of the original document processed files.</param>
    /// <param name="originalDocument">The original document.</param>
    /// <param name="documentEmailDirectory">The directory of the document e-mail headers.</param>
    /// <param name="documentCreatedFilesDirectory">The directory of the document created files.</param>
    /// <param name="documentProcessedFilesDirectory">The directory of the document processed files.</param>
    public void SetDiskDocument(
      string originalDocumentEmailDirectory,
      string originalDocumentCreatedFilesDirectory,
      string originalDocumentProcessedFilesDirectory,
      WfDocument originalDocument,
      string documentEmailDirectory,
      string documentCreatedFilesDirectory,
      string documentProcessedFilesDirectory)
    {
      lock (this)
      {
        // Derives the new disk document from the original document and both pairs of created and
        // processed directories.
        DiskDocument = new DiskDocument(
          originalDocumentCreatedFilesDirectory,
          originalDocumentProcessedFilesDirectory,
          originalDocument,
          documentCreatedFilesDirectory,
          documentProcessedFilesDirectory);

        LastExportFile = new SelectedFile(
          DiskDocument.DiskFiles[0],
          DiskDocument.WatchedDirectory,
          DiskDocument.SubDirectory);

        // History, Classified and Validated come from DeepCopy calls on the original's values,
        // while ReserveKey and OcrDominantLanguage are assigned directly.
        History = originalDocument.History.DeepCopy();
        ReserveKey = originalDocument.ReserveKey;
        OcrDominantLanguage = originalDocument.OcrDominantLanguage;
        Classified = originalDocument.Classified.DeepCopy();
        Validated = originalDocument.Validated.DeepCopy();
        // The email is rebuilt by the Email constructor from the original's email together with
        // both email directories.
        Email = new Email(
          originalDocumentEmailDirectory,
          originalDocument.Email,
          documentEmailDirectory);
      }
    }

    /// <summary>
    /// Set the document based on existing document.
    /// </summary>
    /// <param name="originalDocumentEmailDirectory">The email directory of the original document.</param>
    /// <param name="originalDocumentCreatedFilesDirectory">The created file directory of the original document.</param>
    /// <param name="originalDocument">The original document.</param>
    /// <param name="documentType">The type of the document.</param>
    /// <param name="fieldValues">The field values.</param>
    /// <param name="documentEmailDirectory">The document email directory.</param>
    /// <param name="documentCreatedFilesDirectory">The document created file directory.</param>
    /// <param name="documentProcessedFilesDirectory">The document processed file directory.</param>
    /// <param name="separateDirectory">The separate directory.</param>
    /// <param name="attachmentIndex">The attachment index or -1 for all attachments.</param>
    /// <param name="fileName">The relative file name.</param>
    /// <param name="displayName">The display name.</param>
    public void SetDiskDocument(
      string originalDocumentEmailDirectory,
      string originalDocumentCreatedFilesDirectory,
      WfDocument originalDocument,
      DiskDocument.DocumentType documentType,
      IDictionary<Guid, FieldValue> fieldValues,
      string documentEmailDirectory,
      string documentCreatedFilesDirectory,
      string documentProcessedFilesDirectory,
      string separateDirectory,
      int attachmentIndex,
      string fileName,
      string displayName)
    {
      lock (this)
      {
        // Builds the separated disk document from the original, the separate directory, the
        // attachment index and the given file and display names.
        DiskDocument = new DiskDocument(
          originalDocument,
          originalDocumentCreatedFilesDirectory,
          documentCreatedFilesDirectory,
          documentProcessedFilesDirectory,
          separateDirectory,
          documentType,
          attachmentIndex,
          fileName,
          displayName);

        LastExportFile = new SelectedFile(
          DiskDocument.DiskFiles[0],
          DiskDocument.WatchedDirectory,
          DiskDocument.SubDirectory);

        // The same carry-over from the original document as in the previous overload.
        History = originalDocument.History.DeepCopy();
        ReserveKey = originalDocument.ReserveKey;
        OcrDominantLanguage = originalDocument.OcrDominantLanguage;
        Classified = originalDocument.Classified.DeepCopy();
        Validated = originalDocument.Validated.DeepCopy();
        Email = new Email(
          originalDocumentEmailDirectory,
          originalDocument.Email,
          documentEmailDirectory);
        // Stores the caller's dictionary reference itself rather than copying its entries.
        FieldValues = fieldValues;

        // The correct PDF thumbnail, otherwise it selects the last attachment.
        if (0 <= attachmentIndex)
        {
          // Runs after Validated is replaced by the DeepCopy result, so the selection is set on
          // that new object.
          Validated.SelectedAttachments = new[] { attachmentIndex };
        }
      }
    }

    /// <summary>
    /// Get the imported file name. If the last action was Set, returns it separate directory.
    /// </summary>
    /// <param name="documentCreatedFilesDirectory">The document created files directory.</param>
    /// <param name="setCreatedFilesDirectory">The set created files directory.</param>
    /// <param name="set">The document was separated by set.</param>
    /// <returns>The imported full file name.</returns>
    public string ImportedFileName(string documentCreatedFilesDirectory, string setCreatedFilesDirectory, bool set)
    {
      // Uses the first disk file's imported name for both candidate paths.
      var diskFile = DiskDocument.DiskFiles[0];
      var fileName = Path.Combine(documentCreatedFilesDirectory, diskFile.ImportedFileName);
      // Outside a set, the document directory path is returned whether or not the file exists;
      // inside a set it wins only when the file is there.
      if (!set || File.Exists(fileName))
      {
        return fileName;
      }

      // For a set document with no file in its own directory, for example after a separation step,
      // the same name is looked up under the set directory; this path is not checked for
      // existence.
      return Path.Combine(setCreatedFilesDirectory, diskFile.ImportedFileName);
    }

    private static string UserReserveKey(string reservedBy)
    {
      // Null or empty gives an empty key; any other text is lowercased and prefixed with U, so
      // Admin becomes Uadmin.
      return !string.IsNullOrEmpty(reservedBy) ? "U" + reservedBy.ToLower() : "";
    }
  }
}
