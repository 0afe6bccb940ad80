/*
 * Manages the on-disk lifetime of workflow documents and document sets, and fronts an in-memory
 * DocumentQueues object that holds the loaded documents. Each document lives in a folder derived
 * from its DateTime id, with Current, Created, Processed, Temp and ForExport subfolders. Saves
 * write a .tmp file and then move it over the real one, and DeserializeDocument promotes a lone
 * leftover .tmp. Construction registers the single instance, copies limits from ServerSettings,
 * and runs DeserializeDocs, which cleans up finished sets, restores interrupted documents and
 * sets, and loads surviving documents into the queues up to a limit. Later calls create, start,
 * open, close, lock, reload, retry and delete documents, mostly by delegating to the queues and
 * then persisting the result.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.ValidateSkipped;
using EvlaNia.Actions.Organize;
using EvlaNia.Actions.OrganizeSkipped;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Actions.ImportFromWebService;
using EvlaNia.Actions.OnHoldAction;
using EvlaNia.Actions.Error;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using MetaServer.Environment;
using EvlaNia.PdfLib;
using EvlaNia.Actions.Preprocess;
using MetaServer.Services;

namespace MetaServer.Managers
{
  //- Class -------------------------------------------------------------------
  internal class DocumentManager : EvlaNia.MetaServer.IManager
  {
    //- Constants -------------------------------------------------------------
    private const String CreatedSubDirectory = "Created";
    /// <summary>
    /// Current holds the working document, workflow and separate-documents files. Created holds the
    /// backup that BackupDocument copies from Current and that RestoreDocument copies back.
    /// </summary>
    private const String CurrentSubDirectory = "Current";
    /// <summary>
    /// Processed is refilled with the PDFs from Created\Files on restore, and it is passed to
    /// SetDiskDocument as the processed folder.
    /// </summary>
    private const String ProcessedSubDirectory = "Processed";
    /// <summary>
    /// A set keeps its header and its first document's copy under the set folder; directory-name
    /// checks against this name ignore case.
    /// </summary>
    private const String SetSubDirectory = "Set";
    /// <summary>
    /// Per-action scratch folders are created beneath this one by DocumentActionTempDirectory.
    /// </summary>
    private const String TempSubDirectory = "Temp";
    /// <summary>
    /// This folder is created on demand each time DocumentForExportDirectory is called.
    /// </summary>
    private const String ForExportSubDirectory = "ForExport";
    //- Fields ----------------------------------------------------------------
    private static DocumentManager m_Instance;
    /// <summary>
    /// Suffix added to imported files while a document owns them. Dots in the computer name become
    /// underscores, so the suffix holds only its leading dot and Path.ChangeExtension(path, null)
    /// strips exactly this suffix when a reservation is undone. For example, computer pc.local
    /// gives .pc_local_Reserved, and a.pdf.pc_local_Reserved goes back to a.pdf.
    /// </summary>
    private readonly String ImportReservedExtension;
    /// <summary>
    /// Root for email set folders, laid out by DocumentEmailSetDirectory and created in the
    /// constructor.
    /// </summary>
    private readonly String m_EmailsDirectory;
    /// <summary>
    /// Root of set folders; at startup it is scanned for set header files.
    /// </summary>
    internal readonly String SetsDirectory;
    /// <summary>
    /// Root of per-document folders; every startup pass enumerates workflow files beneath it.
    /// </summary>
    private readonly String m_DocumentsDirectory;
    /// <summary>
    /// Guards the singleton check and the log setup in the constructor.
    /// </summary>
    private readonly object m_InstanceLock = new object();
    /// <summary>
    /// Serializes set header reads and writes and the first copy of a document into its set folder.
    /// </summary>
    private readonly object m_SetLock = new object();
    /// <summary>
    /// Latched to true by the first failed CreateDocument; from then on every CreateDocument call
    /// throws DocumentCreateFailedException. Only the constructor sets it back to false.
    /// </summary>
    private volatile bool m_Failed;
    /// <summary>
    /// While false, IsFull reports not full whatever the counts are; Start and Stop toggle it.
    /// </summary>
    private bool m_Started;
    /// <summary>
    /// In-memory store of loaded documents; most operations here delegate to it and then save to
    /// disk.
    /// </summary>
    private readonly DocumentQueues m_Queues;
    /// <summary>
    /// Type ids of the Validate, Organize, ValidateSkipped and OrganizeSkipped actions, read from
    /// fresh settings objects. At startup an action of one of these types that is Pending is set
    /// back to Waiting.
    /// </summary>
    private readonly Guid[] m_RemoteValidationTypeIds = new Guid[] { new ValidateSettings().TypeId, new OrganizeSettings().TypeId, new ValidateSkippedSettings().TypeId, new OrganizeSkippedSettings().TypeId };
    /// <summary>
    /// ReloadWorkflow uses this to detect a new workflow that has a Preprocess action at index 2.
    /// </summary>
    private readonly Guid m_PreprocessTypeId = new PreprocessSettings().TypeId;
    /// <summary>
    /// Action id of the Error queue, used when listing documents for RetryAction.
    /// </summary>
    private readonly Guid m_ErrorActionId = new ErrorSettings().TypeId;
    /// <summary>
    /// Path of the 'Invalid File.pdf' in the program folder. Its name and page count are handed to
    /// SetDiskDocument for each web-service import.
    /// </summary>
    private readonly string m_InvalidPdfFileName;
    private readonly int m_InvalidPdfPageCount;
    /// <summary>
    /// Trace log written by the private Log method, with the caller's stack trace on each entry.
    /// </summary>
    private readonly Log m_Log;
    //- Constructors ----------------------------------------------------------
    internal DocumentManager(String emailsDirectory, String setsDirectory, String documentsDirectory, int maxLoadCount)
    {
      // Only the singleton check and the log creation run under the lock; the rest of construction
      // runs outside it.
      lock (m_InstanceLock)
      {
        // Only one manager may exist at a time. A second construction throws before any directory
        // or log is touched.
        if (m_Instance != null)
          throw(new Exception("Trying to create a second instance of the document manager."));
        else
          m_Instance = this;
        // The log folder sits under MetaServer's module data folder. DirectoryName is told whether
        // a DocumentManager.txt from a previous run is already there.
        var logDirectory = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer"), "Log");
        Utilities.CreateDirectory(logDirectory);
        var parentDirectoryName = EvlaNia.DebugInfo.Log.DirectoryName(Directory.Exists(logDirectory) && File.Exists(Path.Combine(logDirectory, "DocumentManager.txt")), "MetaServer");
        m_Log = new Log(parentDirectoryName, "DocumentManager");
      }
      //-----
      m_Failed = false;
      // Limits are copied from the server settings; each Set* method below updates both copies in
      // one statement.
      this.MaxDocumentCount = ServerSettings.Instance.MaxDocumentCount;
      this.MaxPriorityDocumentCount = ServerSettings.Instance.MaxPriorityDocumentCount;
      this.LoadBalancing = ServerSettings.Instance.LoadBalancing;
      this.MaxLoadBalancingCount = ServerSettings.Instance.MaxLoadBalancingCount;
      this.DocumentTimeoutMinutes = ServerSettings.Instance.DocumentTimeoutMinutes;
      // The queues must exist before DeserializeDocuments fills them.
      m_Queues = new DocumentQueues();
      m_EmailsDirectory = emailsDirectory;
      this.SetsDirectory = setsDirectory;
      m_DocumentsDirectory = documentsDirectory;
      // All three roots must exist before the startup scan, because Directory.EnumerateFiles
      // throws on a missing directory.
      Utilities.CreateDirectory(m_EmailsDirectory);
      Utilities.CreateDirectory(this.SetsDirectory);
      Utilities.CreateDirectory(m_DocumentsDirectory);
      // Startup recovery runs before ImportReservedExtension and the invalid-PDF fields are
      // assigned, so that code path must not depend on them.
      this.DeserializeDocuments(maxLoadCount);
      ImportReservedExtension = "." + EvlaNia.Environment.MsEnvironment.ComputerName.Replace('.', '_') + "_Reserved";
      // The invalid PDF is looked up under the machine's Program Files folder.
      var programDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\MetaServer");
      m_InvalidPdfFileName = Path.Combine(programDirectory, "Invalid File.pdf");
      m_InvalidPdfPageCount = Pdf.FilePageCount(m_InvalidPdfFileName);
    }

    public string Label => "Document Manager";

    /// <summary>
    /// The getter throws NotYetInstantiatedException until a constructor has registered an
    /// instance. Setting null through the setter lets the constructor's single-instance check pass
    /// again.
    /// </summary>
    internal static DocumentManager Instance
    {
      get
      {
        if (m_Instance == null)
          throw (new NotYetInstantiatedException("document manager"));
        return m_Instance;
      }
      set
      {
        m_Instance = value;
      }
    }

    //- Methods ---------------------------------------------------------------
    public void Start()
    {
      // Only IsFull reads this flag; loading from disk already happened in the constructor.
      m_Started = true;
    }

    public void Stop()
    {
      m_Started = false;
    }

    /// <summary>
    /// The chained assignment stores the count in ServerSettings and in this manager's property
    /// together; the four setters below follow the same pattern.
    /// </summary>
    public void SetMaxDocumentCount(int count)
    {
      this.MaxDocumentCount = ServerSettings.Instance.MaxDocumentCount = count;
    }

    public void SetMaxPriorityDocumentCount(int count)
    {
      this.MaxPriorityDocumentCount = ServerSettings.Instance.MaxPriorityDocumentCount = count;
    }

    public void SetLoadBalancing(bool value)
    {
      this.LoadBalancing = ServerSettings.Instance.LoadBalancing = value;
    }

    public void SetMaxLoadBalancingCount(int count)
    {
      this.MaxLoadBalancingCount = ServerSettings.Instance.MaxLoadBalancingCount = count;
    }

    public void SetDocumentTimeout(int minutes)
    {
      this.DocumentTimeoutMinutes = ServerSettings.Instance.DocumentTimeoutMinutes = minutes;
    }

    /// <summary>
    /// The queues decide whether a document is available for this workflow.
    /// </summary>
    public bool HasDocument(Guid workflowId)
    {
      return m_Queues.DocumentAvailable(workflowId);
    }

    internal int MaxDocumentCount { get; private set; }

    /// <summary>
    /// Index 1 of the queues' counts is the loaded total that DeserializeDocs compares with
    /// maxLoadCount.
    /// </summary>
    internal int Documents => m_Queues.DocumentCounts[1];

    /// <summary>
    /// Count of documents charged to an import folder. IncDirectoryDocument raises it when a
    /// document with a CountDirectory is loaded or newly started.
    /// </summary>
    internal int ImportedDocumentCount(String folder)
    {
      return m_Queues.DirectoryDocuments(folder);
    }

    internal int MaxPriorityDocumentCount { get; private set; }

    internal bool LoadBalancing { get; private set; }

    internal int MaxLoadBalancingCount { get; private set; }

    internal int DocumentTimeoutMinutes { get; private set; }

    /// <summary>
    /// Returns the queues' first two counts followed by the current MaxDocumentCount.
    /// </summary>
    public int[] DocumentCounts()
    {
      return new int[] { m_Queues.DocumentCounts[0], m_Queues.DocumentCounts[1], MaxDocumentCount };
    }

    /// <summary>
    /// Row 0 is the queues' raw counts. Row i+1 holds two numbers for actionIds[i]: the count
    /// available with no user and no groups, and the count available to userName, which is 0 when
    /// no user is given. Two action ids therefore give three rows.
    /// </summary>
    public int[][] DocumentCounts(string userName, string[] groupNames, Workflows workflows, Guid[] actionIds)
    {
      var documentCounts = new int[actionIds.Length + 1][];
      documentCounts[0] = m_Queues.DocumentCounts;
      for (var i = 0; i < actionIds.Length; i++)
        documentCounts[i + 1] = new int[] { m_Queues.DocumentsAvailable(String.Empty, Array.Empty<string>(), workflows, actionIds[i]), !String.IsNullOrEmpty(userName) ? m_Queues.DocumentsAvailable(userName, groupNames, workflows, actionIds[i]) : 0 };
      return documentCounts;
    }

    /// <summary>
    /// This and the next two per-queue, per-action and per-workflow counters come straight from the
    /// queues.
    /// </summary>
    public Dictionary<Guid, int> QueuesDocumentCounts()
    {
      return m_Queues.QueuesDocumentCounts();
    }

    public Dictionary<string, IDictionary<Guid, int>> ActionsDocumentCounts()
    {
      return m_Queues.ActionsDocumentCounts();
    }

    public Dictionary<Guid, int[]> WorkflowsDocumentCounts()
    {
      return m_Queues.WorkflowsDocumentCounts();
    }

    // The folders are joined by this system's separator: the helper programs get them on their command
    // line, where Mono drops backslashes.
    internal String DocumentDirectory(DateTime documentId)
    {
      // The id becomes three folder levels: year, then month.day, then
      // hour.minute.second.millisecond. The escaped backslashes in the format produce literal
      // separators, which Replace then turns into the platform's own, so ids one millisecond apart
      // get separate folders.
      return Path.Combine(m_DocumentsDirectory, documentId.ToString(@"yyyy\\MM.dd\\HH.mm.ss.fff", CultureInfo.InvariantCulture).Replace('\\', Path.DirectorySeparatorChar));
    }

    internal String DocumentEmailSetDirectory(DateTime documentSetId)
    {
      // Email sets use the same three-level id layout under the emails root.
      return Path.Combine(m_EmailsDirectory, documentSetId.ToString(@"yyyy\\MM.dd\\HH.mm.ss.fff", CultureInfo.InvariantCulture).Replace('\\', Path.DirectorySeparatorChar));
    }

    internal String DocumentSetDirectory(DateTime documentSetId)
    {
      // Sets use the same layout under the sets root. SaveSetDocument passes a document id here,
      // so a set shares its id with its first document.
      return Path.Combine(this.SetsDirectory, documentSetId.ToString(@"yyyy\\MM.dd\\HH.mm.ss.fff", CultureInfo.InvariantCulture).Replace('\\', Path.DirectorySeparatorChar));
    }

    internal String DocumentCreatedDirectory(DateTime documentId)
    {
      return Path.Combine(this.DocumentDirectory(documentId), CreatedSubDirectory);
    }

    internal string DocumentCurrentDirectory(DateTime documentId)
    {
      return Path.Combine(this.DocumentDirectory(documentId), CurrentSubDirectory);
    }

    internal string DocumentCreatedFilesDirectory(DateTime documentId)
    {
      return Path.Combine(this.DocumentCreatedDirectory(documentId), "Files");
    }

    internal string DocumentProcessedDirectory(DateTime documentId)
    {
      return Path.Combine(this.DocumentDirectory(documentId), ProcessedSubDirectory);
    }

    internal string DocumentEmailDirectory(DateTime documentId)
    {
      return Path.Combine(this.DocumentCreatedDirectory(documentId), "Email");
    }

    /// <summary>
    /// Passes a default DateTime as the start id to the queues' id generator; CreateDocument passes
    /// its own start id instead.
    /// </summary>
    internal DateTime NewDocumentId()
    {
      return m_Queues.NewDocumentId(new DateTime());
    }

    internal string DocumentForExportDirectory(DateTime documentId)
    {
      // The folder is created on every call, so callers can write into it at once.
      String directory = Path.Combine(this.DocumentDirectory(documentId), ForExportSubDirectory);
      Utilities.CreateDirectory(directory);
      return directory;
    }

    private String DocumentTempDirectory(DateTime documentId)
    {
      return Path.Combine(this.DocumentDirectory(documentId), TempSubDirectory);
    }

    internal String DocumentActionTempDirectory(DateTime documentId, Guid actionId, int actionIndex)
    {
      // Tries actionId_actionIndex_1, then _2 and so on until a name is free, then creates that
      // folder. Repeated runs of the same action at the same index therefore get distinct scratch
      // folders.
      var count = 1;
      while (true)
      {
        var directory = Path.Combine(this.DocumentTempDirectory(documentId), String.Format("{0}_{1}_{2}", actionId, actionIndex, count));
        if (!Directory.Exists(directory))
        {
          Utilities.CreateDirectory(directory);
          return directory;
        }
        else
          count++;
      }
    }

    /// <summary>
    /// The workflow, document and separate-documents files all live in the Current subfolder.
    /// </summary>
    internal String DocumentWorkflowFileName(DateTime documentId)
    {
      return Path.Combine(this.DocumentCurrentDirectory(documentId), "Document.CBMSDocumentWorkflow");
    }

    internal String DocumentFileName(DateTime documentId)
    {
      return Path.Combine(this.DocumentCurrentDirectory(documentId), "Document.CBMSDocument");
    }

    internal String SeparateDocumentsFileName(DateTime documentId)
    {
      return Path.Combine(this.DocumentCurrentDirectory(documentId), "Document.CBMSSeparate");
    }

    internal SeparateDocuments SeparateDocuments(DateTime documentId)
    {
      // Reads from disk on each call; DeserializeDocs writes this file when a loaded document
      // carries separate documents inline.
      return EvlaNia.Document.SeparateDocuments.FromFile(this.SeparateDocumentsFileName(documentId));
    }

    internal void SaveSeparateDocuments(DateTime documentId, SeparateDocuments documents)
    {
      // Writes straight to the target, without the .tmp-and-move step that SaveDocument uses.
      TextSerializer.ToFile<SeparateDocuments>(documents, this.SeparateDocumentsFileName(documentId));
    }

    internal void DeserializeDocuments(int maxLoadCount)
    {
      // Collecting twice before and again after loading makes the difference in GetTotalMemory an
      // estimate of the memory held by the loaded documents.
      System.GC.Collect();
      System.GC.Collect();
      var initialMemory = System.GC.GetTotalMemory(false);
      this.DeserializeDocs(maxLoadCount);
      System.GC.Collect();
      System.GC.Collect();
      var memory = System.GC.GetTotalMemory(false) - initialMemory;
      LogException.WriteLog("MetaServer", "DocumentManager", MetaServer.ServerValues(), Label, new List<(String, String)>() { ("Memory used:", memory.ToString()), ("Documents:", this.Documents.ToString()), ("Max. documents:", maxLoadCount.ToString()) });
      // A summary line is always written above. The average is written only when documents were
      // loaded, which avoids dividing by zero. For example, 50,000,000 bytes for 1,000 documents
      // logs an average of 50,000.
      if (this.Documents > 0)
        LogException.WriteLog("MetaServer", "DocumentManager", MetaServer.ServerValues(), Label, new List<(String, String)>() { ("Memory used:", memory.ToString()), ("Documents:", this.Documents.ToString()), ("Average document size:", (memory / this.Documents).ToString()), ("Max. documents:", maxLoadCount.ToString()) });
      else
        LogException.WriteLog("MetaServer", "DocumentManager", MetaServer.ServerValues(), Label, new List<(String, String)>() { ("Memory used:", memory.ToString()), ("Documents:", this.Documents.ToString()), ("Max. documents:", maxLoadCount.ToString()) });
    }

    private void DeserializeDocs(int maxLoadCount)
    {
      // Action queues are cleared before anything is reloaded into them.
      m_Queues.ClearActionQueues();
      // Set ids are collected here and deleted only after the enumeration ends.
      var incompleteSetIds = new List<DateTime>();
      // Only headers directly inside a folder named Set are considered.
      foreach (var filePath in Directory.EnumerateFiles(this.SetsDirectory, "Set.CBMSSetHeader", SearchOption.AllDirectories).Where(IsValidSetDirectory))
      {
        // The set id is cut from the end of the path. The last 45 characters are the 23-character
        // id folders, a separator, 'Set', a separator and the 17-character 'Set.CBMSSetHeader'.
        // Backslashes then become dots, giving yyyy.MM.dd.HH.mm.ss.fff to parse.
        var setId = filePath.Substring(filePath.Length - 45, 23).Replace('\\', '.').ToDate("yyyy.MM.dd.HH.mm.ss.fff");
        try
        {
          var setDirectory = System.IO.Path.Combine(this.DocumentSetDirectory(setId), SetSubDirectory);
          var setHeader = this.ReadSetHeader(setDirectory);
          int count = 0;
          // Each listed document counts as done when either a .DocProcessed marker exists, in
          // which case its leftover folder is deleted, or its folder is missing, in which case a
          // marker is written.
          foreach (var documentId in setHeader.DocumentIds)
          {
            var processedFile = Path.Combine(setDirectory, documentId.ToString("yyyy-MM-dd HH-mm-ss-fff", CultureInfo.InvariantCulture) + ".DocProcessed");
            if (File.Exists(processedFile))
            {
              LogException.WriteError("MetaServer", MetaServer.ServerValues(), "DeserializeDocuments", String.Format("Delete document {0:yyyy_MM_dd_HH_mm_ss_fff} of set {1:yyyy_MM_dd_HH_mm_ss_fff}", documentId, setId));
              this.DeleteDocumentDirectory(documentId);
              count++;
            }
            //----- If processed this test fails but no exception is called
            else if (!Directory.Exists(this.DocumentDirectory(documentId)))
            {
              File.WriteAllText(processedFile, "");
              count++;
            }
          }
          // When the done count equals the header's DocumentCount, the set folder is queued for
          // deletion. For example, a header with DocumentCount 3 and three documents marked or
          // missing gives count 3, and the set is removed.
          if (count == setHeader.DocumentCount)
            incompleteSetIds.Add(setId);
        }
        catch (Exception exc)
        {
          LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DeserializeDocuments.CleanSet", exc, new List<(String, String)> { ("Set Id", setId.ToString("yyyy-MM-dd HH-mm-ss-fff", CultureInfo.InvariantCulture)) });
          // A set whose header cannot be read is deleted, just like a finished set.
          incompleteSetIds.Add(setId);
        }
      }
      foreach (var setId in incompleteSetIds)
      {
        LogException.WriteError("MetaServer", MetaServer.ServerValues(), "DeserializeDocuments", String.Format("Delete set {0:yyyy_MM_dd_HH_mm_ss_fff}", setId));
        this.DeleteSetDirectory(setId);
      }
      // Sets already copied back into a document folder in this pass, so a set with several
      // members found is restored only once.
      var restoredSetIds = new List<DateTime>();
      foreach (var filePath in Directory.EnumerateFiles(m_DocumentsDirectory, "Document.CBMSDocumentWorkflow", SearchOption.AllDirectories).Where(IsValidCurrentDocumentDirectory))
      {
        WfDocument document = null;
        try
        {
          // The document file sits next to the workflow file and differs only in extension.
          var documentFileName = Path.ChangeExtension(filePath, ".CBMSDocument");
          document = this.DeserializeDocument(documentFileName);
          var actionStates = document.WorkflowStatus.ActionsStates;
          // A document counts as incomplete when any action is Pending or no action is Waiting;
          // one Waiting action with nothing Pending makes it complete.
          var incomplete = actionStates.Any(state => (ActionState.Pending == state.State)) || actionStates.All(state => ActionState.Waiting != state.State);
          if (incomplete)
          {
            var workflowDefinition = TextDeserializer.FromFile<WorkflowDefinition>(filePath);
            // actionStates[i] pairs with workflowDefinition.Actions[i]. Any action of a Validate
            // or Organize type that is Pending is set to Waiting and saved, and incompleteness is
            // then checked again with the new states.
            for (var i = 0; i < actionStates.Length; i++)
              if ((ActionState.Pending == actionStates[i].State) && m_RemoteValidationTypeIds.Contains(workflowDefinition.Actions[i].TypeId))
                actionStates[i].State = ActionState.Waiting;
            // m_Instance is this object, registered at the top of the constructor.
            DocumentManager.m_Instance.SaveDocument(document);
            incomplete = actionStates.Any(state => (ActionState.Pending == state.State)) || actionStates.All(state => ActionState.Waiting != state.State);
          }
          //-----
          if (incomplete)
          {
            // A document outside any set (MinValue set id) is rolled back to its Created backup
            // and its import action is finished again. A set member instead restores its whole set
            // from the set folder, once per set.
            if (DateTime.MinValue == document.SetInfo.Id)
            {
              this.RestoreDocument(document.Id);
              this.FinishImportAction(document.Id);
            }
            else if (!restoredSetIds.Contains(document.SetInfo.Id))
            {
              // RestoreSet returns false for a locked or non-restorable set, and such a set is not
              // recorded as restored.
              if (this.RestoreSet(document.SetInfo.Id))
                restoredSetIds.Add(document.SetInfo.Id);
              else
                continue;
            }
          }
        }
        catch (Exception exc)
        {
          // A failure only logs; the document stays as found and the scan moves on.
          LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DeserializeDocuments.RestoreSet", exc, document, new List<(String, String)> { ("Workflow", filePath) });
        }
      }
      // Second pass: every document whose set id is among the restored sets is collected, and its
      // folder is deleted after the enumeration ends.
      if (0 < restoredSetIds.Count)
      {
        var sameSetDocumentIds = new List<DateTime>();
        foreach (var filePath in Directory.EnumerateFiles(m_DocumentsDirectory, "Document.CBMSDocumentWorkflow", SearchOption.AllDirectories).Where(IsValidCurrentDocumentDirectory))
        {
          WfDocument document = null;
          try
          {
            var documentFileName = Path.ChangeExtension(filePath, ".CBMSDocument");
            document = this.DeserializeDocument(documentFileName);
            if (restoredSetIds.Contains(document.SetInfo.Id))
              sameSetDocumentIds.Add(document.Id);
          }
          catch (Exception exc)
          {
            LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DeserializeDocuments.DeleteDocument", exc, document, new List<(String, String)> { ("Workflow", filePath) });
          }
        }
        foreach (var documentId in sameSetDocumentIds)
        {
          LogException.WriteError("MetaServer", MetaServer.ServerValues(), "DeserializeDocuments", String.Format("Delete document {0:yyyy_MM_dd_HH_mm_ss_fff} of restored set", documentId));
          this.DeleteDocumentDirectory(documentId);
        }
      }
      //-----
      var deletedSetDocumentIds = new List<DateTime>();
      foreach (var filePath in Directory.EnumerateFiles(m_DocumentsDirectory, "Document.CBMSDocumentWorkflow", SearchOption.AllDirectories).Where(IsValidCurrentDocumentDirectory))
      {
        WfDocument document = null;
        try
        {
          var documentFileName = Path.ChangeExtension(filePath, ".CBMSDocument");
          document = this.DeserializeDocument(documentFileName);
          if ((DateTime.MinValue != document.SetInfo.Id) && (!File.Exists(Path.Combine(DocumentManager.m_Instance.DocumentSetDirectory(document.SetInfo.Id), SetSubDirectory, "Set.CBMSSetHeader"))))
            deletedSetDocumentIds.Add(document.Id);
        }
        catch (Exception exc)
        {
          LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DeserializeDocuments.DoesSetExist", exc, document, new List<(String, String)> { ("Workflow", filePath) });
        }
      }
      foreach (var documentId in deletedSetDocumentIds)
      {
        LogException.WriteError("MetaServer", MetaServer.ServerValues(), "DeserializeDocuments", String.Format("Delete document {0:yyyy_MM_dd_HH_mm_ss_fff} of deleted set", documentId));
        this.DeleteDocumentDirectory(documentId);
      }
      //=====
      foreach (var filePath in Directory.EnumerateFiles(m_DocumentsDirectory, "Document.CBMSDocumentWorkflow", SearchOption.AllDirectories).Where(IsValidCurrentDocumentDirectory))
      {
        WfDocument document = null;
        try
        {
          var documentFileName = Path.ChangeExtension(filePath, ".CBMSDocument");
          document = this.DeserializeDocument(documentFileName);
          // Separate documents carried inline are written to their own file and cleared from the
          // loaded document.
          if (document.SeparateDocuments != null)
          {
            this.SaveSeparateDocuments(document.Id, document.SeparateDocuments);
            document.SeparateDocuments = null;
          }
          // When no workflow hash is stored, the workflow file is hashed, and the active workflow
          // definition is looked up by that hash and path.
          if (String.IsNullOrEmpty(document.WorkflowHash))
            document.WorkflowHash = Utilities.FileHash(filePath);
          document.WorkflowDefinition = WorkflowManager.Instance.ActiveWorkflow(document.WorkflowHash, filePath);
          // Import-folder counts are rebuilt from each loaded document's CountDirectory.
          if (!String.IsNullOrEmpty(document.CountDirectory))
            m_Queues.IncDirectoryDocument(document.CountDirectory);
          m_Queues.LoadDocument(document);
          // Once Documents reaches maxLoadCount the loop ends, and later folders stay on disk
          // without being loaded.
          if (this.Documents >= maxLoadCount)
            break;
        }
        catch (Exception exc)
        {
          LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "DeserializeDocuments.LoadDocument", exc, document, new List<(String, String)> { ("Workflow", filePath) });
        }
      }
      //-----
      var reservedDocumentIds = m_Queues.ListDocumentIds(new Workflows() { All = true }, new RemoteDocumentId() { ActionId = (new OnHoldActionSettings()).TypeId, Id = DateTime.MinValue }, false, -1);
      foreach (var documentId in reservedDocumentIds)
      {
        // An on-hold document with no set folder for its id is opened by the server and closed
        // with next-action offset 0, error number 0 and a message saying the set header was
        // corrupt.
        if (!Directory.Exists(this.DocumentSetDirectory(documentId)))
        {
          var remoteId = new RemoteDocumentId() { ActionId = (new OnHoldActionSettings()).TypeId, Id = documentId };
          var actionIndex = m_Queues.GetDocumentActionIndex(remoteId);
          var document = m_Queues.OpenDocument(remoteId, "[Server " + Label + "]", Array.Empty<String>(), ref actionIndex, false, ActionState.Pending);
          this.CloseDocument(document, "[Server " + Label + "]", actionIndex, 0, -1, null, null, 0, "The document set header was corrupt. If this document was separated some of the separated documents may have already been processed. Check and reprocess the document set if needed.", Array.Empty<string>(), false, null, null);
        }
      }
    }

    internal WfDocument DeserializeDocument(String documentFileName)
    {
      // When only the .tmp exists, a save stopped between writing the temp file and moving it into
      // place, so the temp file is promoted before reading.
      if (!File.Exists(documentFileName) && File.Exists(documentFileName + ".tmp"))
        Utilities.MoveFile(documentFileName + ".tmp", documentFileName, false);
      return TextDeserializer.FromFile<WfDocument>(documentFileName);
    }

    /// <summary>
    /// Rebuilds a fresh workflow status from the saved workflow file, marks the import action
    /// Pending, and lets the queues finish that action with offset 1 before saving. RestoreSet and
    /// startup recovery call this after a document has been copied back from a backup.
    /// </summary>
    private void FinishImportAction(DateTime documentId)
    {
      var document = this.DeserializeDocument(this.DocumentFileName(documentId));
      var workflowDefinition = TextDeserializer.FromFile<WorkflowDefinition>(this.DocumentWorkflowFileName(documentId));
      document.WorkflowDefinition = workflowDefinition;
      document.WorkflowStatus = new WorkflowStatus(workflowDefinition);
      document.WorkflowStatus.ActionsStates[document.ImportActionIndex].State = ActionState.Pending;
      m_Queues.FinishAction(document, document.WorkflowStatus.ActionsStates, document.ImportActionIndex, 1);
      this.SaveDocument(document);
    }

    /// <summary>
    /// True only when the workflow file's parent folder is named Current, ignoring case. This skips
    /// the copy kept under Created.
    /// </summary>
    private static bool IsValidCurrentDocumentDirectory(String workflowFileName)
    {
      return (String.Compare(CurrentSubDirectory, Directory.GetParent(workflowFileName).Name, StringComparison.CurrentCultureIgnoreCase) == 0);
    }

    /// <summary>
    /// True only when the header's parent folder is named Set, ignoring case.
    /// </summary>
    private static bool IsValidSetDirectory(String setFileName)
    {
      return (String.Compare(SetSubDirectory, Directory.GetParent(setFileName).Name, StringComparison.CurrentCultureIgnoreCase) == 0);
    }

    /// <summary>
    /// These file-name lookups for a queued document come straight from the queues.
    /// </summary>
    internal String GetDocumentEmlFileName(RemoteDocumentId documentId)
    {
      return m_Queues.GetDocumentEmlFileName(documentId);
    }

    internal String GetDocumentPdfFileName(RemoteDocumentId documentId)
    {
      return m_Queues.GetDocumentPdfFileName(documentId);
    }

    internal String GetDocumentFastPdfFileName(RemoteDocumentId documentId)
    {
      return m_Queues.GetDocumentFastPdfFileName(documentId);
    }

    internal String GetDocumentThumbnailsPdfFileName(RemoteDocumentId documentId)
    {
      return m_Queues.GetDocumentThumbnailsPdfFileName(documentId);
    }

    internal String GetDocumentImportedFileName(RemoteDocumentId documentId)
    {
      return m_Queues.GetDocumentImportedFileName(documentId);
    }

    /// <summary>
    /// Before Start or after Stop nothing is full. A prioritized request compares only with
    /// MaxPriorityDocumentCount. Any other request is full when counts[0] reaches MaxDocumentCount
    /// or, with load balancing on, when counts[2] reaches MaxLoadBalancingCount. For example, with
    /// a maximum of 500, counts[0] of 499 is not full and 500 is.
    /// </summary>
    internal bool IsFull(bool prioritize = false)
    {
      if (!m_Started)
        return false;
      //-----
      if (prioritize)
        return MaxPriorityDocumentCount <= m_Queues.PrioritizedDocumentCount;
      else
        return (MaxDocumentCount <= m_Queues.DocumentCounts[0]) || (LoadBalancing && !(MaxLoadBalancingCount > m_Queues.DocumentCounts[2]));
    }

    /// <summary>
    /// Creates and starts a document from files that were submitted to a workflow's first enabled
    /// "Import from Web Service" action. Each file is reserved by renaming it before the document
    /// is built. If the document cannot be started, it is deleted, the reserved files get their
    /// names back and the exception is raised again.
    /// </summary>
    public DateTime CreateDocument(Guid workflowId, String sourceDirectory, String[] fileNames, IDictionary<String, String> mappedValues, out String workflowName)
    {
      // Fixed JPEG quality for documents created through this entry point.
      const int jpegQuality = 70;
      WfDocument document = null;
      // Set once StartNewDocument succeeds. After that a later failure, such as in archiving,
      // neither deletes the document nor gives the files their names back.
      var started = false;
      // Renamed files, kept so they can be renamed back on failure.
      var reservedFiles = new List<string>();
      try
      {
        var workflowDefinition = WorkflowManager.Instance.Workflow(workflowId, true);
        if (!workflowDefinition.Enabled || !workflowDefinition.Active)
          throw (new Exception("Workflow is either disabled or inactive: " + workflowDefinition.Name));
        var actionIndex = -1;
        ImportFromWebServiceSettings importSettings = null;
        // The first enabled import-from-web-service action is used, and its index becomes the
        // document's starting action index.
        for (var i = 0; i < workflowDefinition.Actions.Length; i++)
        {
          var action = workflowDefinition.Actions[i] as ImportFromWebServiceSettings;
          if ((action != null) && action.Enabled)
          {
            importSettings = action;
            actionIndex = i;
            break;
          }
        }
        if (importSettings == null)
          throw (new Exception("Workflow has no 'Import from Web Service' action enabled: " + workflowDefinition.Name));
        //-----
        var documentInfo = new global::MetaServer.Actions.Actions.DocumentInfo("Unknown", "", fileNames.Select(Path.GetFileName).ToArray(), fileNames.Select(fileName => Mime.Type(Path.GetExtension(fileName))).ToArray());
        //-----
        try
        {
          // Reserving is all or nothing. If any rename fails, the files already renamed are moved
          // back, rollback errors are ignored, and a generic exception replaces the original.
          foreach (var fileName in documentInfo.FileNames)
          {
            var path = Path.Combine(sourceDirectory, fileName);
            var reservedFile = path + this.ImportReservedExtension;
            Utilities.MoveFile(path, reservedFile, false);
            reservedFiles.Add(reservedFile);
          }
        }
        catch
        {
          foreach (var path in reservedFiles)
            try { Utilities.MoveFile(path, Path.ChangeExtension(path, null), false); }
            catch { }
          // Emptied so the outer catch does not try to rename these files back a second time.
          reservedFiles.Clear();
          throw (new Exception("Unable to reserve all files."));
        }
        //-----
        document = this.CreateDocument("[Server " + Label + "]", workflowDefinition, actionIndex, jpegQuality, prioritized: importSettings.Prioritize);
        // FileDate defaults to the document id and is then replaced by the first reserved file's
        // last-write time; with no files it stays the id.
        document.FileDate = document.Id;
        if (0 < reservedFiles.Count)
          document.FileDate = new FileInfo(reservedFiles[0]).LastWriteTime;
        //-----
        foreach (var kvp in mappedValues)
        {
          var field = workflowDefinition.Fields.FirstOrDefault(fld => (fld.FieldLabel == kvp.Key));
          if (field == null)
            throw (new Exception("Field not found: " + kvp.Key));
          document.SetFieldValue(field.Id, kvp.Value);
        }
        //-----
        document.SetDiskDocument(DiskDocument.DocumentSource.Preexisting, this.DocumentCreatedFilesDirectory(document.Id), this.DocumentProcessedDirectory(document.Id), sourceDirectory, documentInfo.SubDirectory, documentInfo.FileNames, true, new Metadata(), m_InvalidPdfFileName, ImportReservedExtension, m_InvalidPdfPageCount);
        this.StartNewDocument(document, actionIndex, 1);
        // The priority count is raised only after the document has started.
        if (importSettings.Prioritize)
          this.IncPrioritized(document.Id);
        started = true;
        //-----
        ArchiveFile(workflowDefinition.Name, sourceDirectory, documentInfo, ImportReservedExtension, importSettings.ArchiveFile, importSettings.ArchiveDirectory, true, logProcessed: importSettings.LogProcessed, logProcessedDirectory: importSettings.LogProcessedDirectory, logProcessedFileNameFormat: importSettings.LogProcessedFileNameFormat);
        //-----
        workflowName = workflowDefinition.Name;
        return document.Id;
      }
      catch (Exception exc)
      {
        // The log label shows whether creation itself or the start failed.
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, (document == null) ? "Rest.CreateDocument" : "Rest.StartDocument", exc, document, null);
        if ((document != null) && !started)
          this.DeleteDocument(document);
        if (!started)
          foreach (var path in reservedFiles)
            try { Utilities.MoveFile(path, Path.ChangeExtension(path, null), false); }
            catch { }
        // The original exception reaches the caller after cleanup.
        throw;
      }
    }

    internal static void ArchiveFile(String workflowName, String watchedDirectory, global::MetaServer.Actions.Actions.DocumentInfo documentInfo, String importReservedExtension, bool archiveFile, String archiveDirectory, bool deleteEmptyDirectories, bool readMetadataFile = false, String dataFileName = "", bool logProcessed = false, String logProcessedDirectory = "", int logProcessedFileNameFormat = 0)
    {
      // With logging on, one processed-file entry is written per file before anything is moved.
      if (logProcessed)
        foreach (var fileName in documentInfo.FileNames)
          global::MetaServer.Actions.Actions.LogImportedFiles.Write(logProcessedDirectory, logProcessedFileNameFormat, workflowName, documentInfo.Name, documentInfo.SubDirectory, fileName);
      //-----
      var fileDirectory = Path.Combine(watchedDirectory, documentInfo.SubDirectory);
      // The file that ExtractData.FileName names for each source file is deleted first.
      foreach (var fileName in documentInfo.FileNames)
        Utilities.DeleteFile(EvlaNia.Actions.Extract.Extract.ExtractData.FileName(Path.Combine(fileDirectory, fileName)));
      //-----
      if (!archiveFile)
      {
        foreach (var fileName in documentInfo.FileNames)
          Utilities.DeleteFile(Path.Combine(fileDirectory, fileName + importReservedExtension));
        if (readMetadataFile)
          Utilities.DeleteFile(dataFileName);
      }
      else
      {
        var directory = Path.Combine(archiveDirectory, documentInfo.SubDirectory);
        Directory.CreateDirectory(directory);
        foreach (var fileName in documentInfo.FileNames)
          ArchiveFile(Path.Combine(fileDirectory, fileName), importReservedExtension, directory);
      }
      //-----
      try
      {
        // Walks up from the files' folder, deleting each empty folder. It stops at the watched
        // root, at the first folder that is not empty, or when GetDirectoryName returns null. For
        // subdirectory a\b, b is removed if empty, then a, and the walk stops at the watched
        // folder.
        var watchedDirectoryText = watchedDirectory;
        var fileDirectoryText = fileDirectory;
        while ((fileDirectoryText != null) && NativeMethods.IsDirectoryEmpty(fileDirectoryText) && (fileDirectoryText != watchedDirectoryText))
        {
          try
          {
            // A folder that cannot be deleted is retried after one second and again after five
            // more. A third IOException ends the whole walk through the outer catch.
            Directory.Delete(fileDirectoryText);
          }
          catch (IOException)
          {
            try
            {
              System.Threading.Thread.Sleep(1000);
              Directory.Delete(fileDirectoryText);
            }
            catch (IOException)
            {
              System.Threading.Thread.Sleep(5000);
              Directory.Delete(fileDirectoryText);
            }
          }
          //-----
          fileDirectoryText = Path.GetDirectoryName(fileDirectoryText);
        }
      }
      catch (IOException) { }
    }

    /// <summary>
    /// Moves a reserved file to the first free name in the archive folder. The first try formats an
    /// empty pattern, so the plain name.ext is tried first, then 'name (2).ext', 'name (3).ext' and
    /// so on.
    /// </summary>
    private static void ArchiveFile(String fileName, String reserved, String archiveDirectory)
    {
      var pureFileName = Path.GetFileNameWithoutExtension(fileName);
      var format = "";
      var fileExtension = Path.GetExtension(fileName);
      var count = 1;
      while (true)
      {
        String name = Path.Combine(archiveDirectory, pureFileName + String.Format(format, count) + fileExtension);
        format = " ({0})";
        if (!File.Exists(name))
        {
          Utilities.MoveFile(fileName + reserved, name, false);
          return;
        }
        else
          count++;
      }
    }

    internal void CreateDocument(WfDocument document, int actionIndex)
    {
      throw (new Exception("TBD"));
    }

    internal WfDocument CreateDocument(String userName, WorkflowDefinition workflowDefinition, int actionIndex, int jpegQuality, WorkflowStatus workflowStatus = null, SetInfo emailSetInfo = null, SetInfo setInfo = null, DateTime startId = new DateTime(), bool prioritized = false, String countDirectory = "")
    {
      WfDocument document = null;
      // After any earlier failure, creation is refused before anything is written.
      if (m_Failed)
        throw new global::MetaServer.Managers.Exceptions.DocumentCreateFailedException();
      try
      {
        if (workflowStatus == null)
          workflowStatus = new WorkflowStatus(workflowDefinition);
        // The starting action is marked Pending in the given status or in a fresh one.
        workflowStatus.ActionsStates[actionIndex].State = ActionState.Pending;
        // Prioritized documents pass a start id 100 years before now to the queues' id generator.
        if (prioritized)
          startId = DateTime.Now.AddYears(-100);
        document = new WfDocument(m_Queues.NewDocumentId(startId), actionIndex, workflowDefinition, workflowStatus, prioritized, emailSetInfo, setInfo);
        document.Lock = new DocumentLock(userName);
        document.JpegQuality = jpegQuality;
        document.CountDirectory = countDirectory;
        // The workflow file is written first because SaveDocument's log call checks that it
        // exists.
        this.SaveDocumentWorkflow(document);
        this.SaveDocument(document);
        return document;
      }
      catch
      {
        // Any failure latches m_Failed and removes the half-written document folder before
        // rethrowing.
        m_Failed = true;
        if (document != null)
        {
          LogException.WriteError("MetaServer", MetaServer.ServerValues(), "CreateDocument", String.Format("Delete document {0:yyyy_MM_dd_HH_mm_ss_fff}", document.Id));
          DocumentManager.m_Instance.DeleteDocumentDirectory(document.Id);
        }
        throw;
      }
    }

    /// <summary>
    /// Charges the document to its import folder and its workflow, then starts it. ReloadWorkflow
    /// calls StartDocument directly and skips these counts.
    /// </summary>
    internal void StartNewDocument(WfDocument document, int actionIndex, int nextActionOffsetIndex = 1)
    {
      if (!String.IsNullOrEmpty(document.CountDirectory))
        m_Queues.IncDirectoryDocument(document.CountDirectory);
      m_Queues.AddWorkflowDocument(document.WorkflowDefinition.WorkflowId, document.Id);
      this.StartDocument(document, actionIndex, nextActionOffsetIndex);
    }

    /// <summary>
    /// Saves the workflow and the document, copies Current into Created if there is no backup yet,
    /// then closes the document at its starting action with the given offset so the queues move it
    /// on.
    /// </summary>
    internal void StartDocument(WfDocument document, int actionIndex, int nextActionOffsetIndex = 1)
    {
      this.SaveDocumentWorkflow(document);
      this.SaveDocument(document);
      this.BackupDocument(document);
      this.CloseDocument(document, null, actionIndex, nextActionOffsetIndex, -1, null, null, -1, "", Array.Empty<String>(), false, null, null);
    }

    internal void IncPrioritized(DateTime documentId)
    {
      m_Queues.IncPrioritized(documentId);
    }

    /// <summary>
    /// Reservation and release are handled by the queues, which return the affected ids.
    /// </summary>
    internal DateTime[] ReserveDocuments(RemoteDocumentId[] documentIds, int reserveMode, string reserveName)
    {
      return m_Queues.ReserveDocuments(documentIds, reserveMode, reserveName);
    }

    internal DateTime[] UnreserveDocuments(RemoteDocumentId[] documentIds)
    {
      return m_Queues.UnreserveDocuments(documentIds);
    }

    internal WfDocument OpenFirstDocument(Workflows workflows, Guid actionId, String userName, String[] groupNames, out int actionIndex)
    {
      // Searches from the default id for the action, with no reservation filter and no field
      // filter.
      var document = m_Queues.OpenNextDocument(workflows, new RemoteDocumentId() { ActionId = actionId, Id = new DateTime() }, userName, groupNames, false, false, String.Empty, Array.Empty<String>(), out actionIndex);
      if (document != null)
        Log("OpenFirstDocument", document.Id, true);
      return document;
    }

    internal WfDocument OpenFilteredDocument(Workflows workflows, RemoteDocumentId documentId, String userName, String[] groupNames, bool reservedOnly, bool reservedFirst, bool next, String filterFieldName, String[] filterValues, out int actionIndex)
    {
      // next chooses the direction; only the forward search takes reservedFirst.
      var document = (next) ? m_Queues.OpenNextDocument(workflows, documentId, userName, groupNames, reservedOnly, reservedFirst, filterFieldName, filterValues, out actionIndex) : m_Queues.OpenPrevDocument(workflows, documentId, userName, groupNames, reservedOnly, filterFieldName, filterValues, out actionIndex);
      if (document != null)
        Log("OpenNextDocument", document.Id, true);
      return document;
    }

    internal WfDocument OpenDocument(RemoteDocumentId documentId, String userName, String[] groupNames, ref int actionIndex, bool checkReserved)
    {
      // The trace entry is written before the queues open the document, with the workflow-file
      // check.
      Log("OpenDocument", documentId.Id, true);
      return m_Queues.OpenDocument(documentId, userName, groupNames, ref actionIndex, checkReserved, ActionState.Pending);
    }

    internal void CloseDocument(RemoteDocumentId documentId, String userName, Byte[] actionStatusSettings, bool duplicate, int actionIndex, int nextActionOffsetIndex, int validatedAs, String validateComputerName, String validateUserName, int errorNumber, String errorMessage, bool selectedBody, int[] selectedAttachmentIndexes, String[] selectedLinks, IDictionary<Guid, FieldValue> fieldValues, SeparateDocuments separateDocuments)
    {
      Log("CloseDocument_Client", documentId.Id, true);
      // A client close passes the client's settings, field values and separate documents to the
      // queues, with an empty exception list.
      m_Queues.CloseDocument(documentId, userName, actionStatusSettings, duplicate, actionIndex, nextActionOffsetIndex, validatedAs, validateComputerName, validateUserName, errorNumber, errorMessage, Array.Empty<string>(), selectedBody, selectedAttachmentIndexes, selectedLinks, fieldValues, separateDocuments);
    }

    internal void CloseDocument(WfDocument document, String userName, int actionIndex, int nextActionOffsetIndex, int validatedAs, String validateComputerName, String validateUserName, int errorNumber, String errorMessage, String[] errorException, bool selectedBody, int[] selectedAttachmentIndexes, String[] selectedLinks)
    {
      Log("CloseDocument", document.Id, true);
      // A server-side close sends no action settings, no duplicate flag, and no field values or
      // separate documents.
      m_Queues.CloseDocument(document, userName, Array.Empty<Byte>(), false, actionIndex, nextActionOffsetIndex, validatedAs, validateComputerName, validateUserName, errorNumber, errorMessage, errorException, selectedBody, selectedAttachmentIndexes, selectedLinks, (IDictionary<Guid, FieldValue>)null, null);
    }

    internal WfDocument LockDocument(RemoteDocumentId documentId, String userName, int actionIndex)
    {
      Log("LockDocument", documentId.Id, true);
      // Locking and unlocking are traced with the workflow-file check before the queues act.
      return m_Queues.LockDocument(documentId, userName, actionIndex);
    }

    internal void UnlockDocument(RemoteDocumentId documentId, String userName)
    {
      Log("UnlockDocument", documentId.Id, true);
      m_Queues.UnlockDocument(documentId, userName);
    }

    internal DateTime[] ListWorkflowDocumentIds(Guid workflowId, DateTime previousDocumentId, bool locked, int count)
    {
      // The listing and header lookups below come straight from the queues.
      return m_Queues.ListWorkflowDocumentIds(workflowId, previousDocumentId, locked, count);
    }

    internal DateTime[] ListDocumentIds(Workflows workflows, RemoteDocumentId previousDocument, bool locked, int count)
    {
      return m_Queues.ListDocumentIds(workflows, previousDocument, locked, count);
    }

    internal DateTime[] ListFilteredDocumentIds(Workflows workflows, RemoteDocumentId previousDocument, bool locked, int count, bool onlyMine, String userName, String[] groupNames, String filterFieldName, String[] filterValues)
    {
      return m_Queues.ListFilteredDocumentIds(workflows, previousDocument, locked, count, onlyMine, userName, groupNames, filterFieldName, filterValues);
    }

    internal RemoteDocument GetDocumentHeader(RemoteDocumentId documentId, out int actionIndex, String verb)
    {
      return m_Queues.GetDocumentHeader(documentId, out actionIndex, verb);
    }

    public PageInfo PageFormat(RemoteDocumentId documentId, int pageIndex)
    {
      // Opens the document's PDF only long enough to read two properties of one page; the using
      // block disposes it.
      var fileName = this.GetDocumentPdfFileName(documentId);
      using (var pdf = new Pdf(1))
      {
        pdf.OpenDocument(fileName);
        return new PageInfo() { ImageCoverOnTop = pdf.ImageCoverOnTop(pageIndex), HasImageOrPath = pdf.HasImageOrPath(pageIndex) };
      }
    }

    internal DateTime[] RestoreSets(DateTime[] setIds)
    {
      var validSetIds = new List<DateTime>();
      // Runs under the queue lock, so restoring a set, dropping its queued documents and
      // restarting the restored document happen together. Only sets actually restored are
      // returned.
      lock (m_Queues.Lock)
        foreach (var setId in setIds)
        {
          if (this.RestoreSet(setId))
          {
            var document = this.DeserializeDocument(this.DocumentFileName(setId));
            var workflowDefinition = TextDeserializer.FromFile<WorkflowDefinition>(this.DocumentWorkflowFileName(setId));
            document.WorkflowDefinition = workflowDefinition;
            // Documents still queued for this set are dropped before the restored document is
            // restarted.
            m_Queues.DeleteDocumentsOfSet(setId);
            this.ReloadWorkflow(document, WorkflowManager.Instance.ActiveWorkflow(workflowDefinition.WorkflowId));
            validSetIds.Add(setId);
          }
        }
      return validSetIds.ToArray();
    }

    public bool IsToBeProcessed(Guid workflowId, DateTime timeStamp)
    {
      return m_Queues.IsToBeProcessed(workflowId, timeStamp);
    }

    internal void RestoreSets(Guid workflowId, DateTime keepTimeStamp)
    {
      // Same steps as the array form, but the sets come from the queues and all of them restart on
      // this workflow's active definition.
      lock (m_Queues.Lock)
        foreach (var setId in m_Queues.SetsToBeRestored(workflowId, keepTimeStamp))
          if (this.RestoreSet(setId))
          {
            var document = this.DeserializeDocument(this.DocumentFileName(setId));
            var workflowDefinition = TextDeserializer.FromFile<WorkflowDefinition>(this.DocumentWorkflowFileName(setId));
            document.WorkflowDefinition = workflowDefinition;
            m_Queues.DeleteDocumentsOfSet(setId);
            this.ReloadWorkflow(document, WorkflowManager.Instance.ActiveWorkflow(workflowId));
          }
    }

    internal int ProcessDocuments(Guid workflowId, DateTime keepTimeStamp, bool delete, int documentCount, out int processedCount)
    {
      lock (m_Queues.Lock)
      {
        // delete picks delete or reload processing. processedCount is then overwritten with the
        // number of documents returned.
        var remaining = m_Queues.ProcessDocuments(workflowId, keepTimeStamp, delete ? ProcessingType.Delete : ProcessingType.ReloadWorkflow, documentCount, out var documents, out processedCount);
        // Only when reloading are the returned documents moved to the active workflow.
        if (!delete)
          this.ReloadWorkflow(documents, WorkflowManager.Instance.ActiveWorkflow(workflowId));
        processedCount = documents.Count;
        return remaining;
      }
    }

    internal DateTime[] ReloadWorkflow(DateTime[] documentIds)
    {
      // Each document is reloaded from its own saved workflow file into that workflow's active
      // definition.
      var list = new List<DateTime>();
      lock (m_Queues.Lock)
        foreach (var documentId in documentIds)
        {
          var document = this.DeserializeDocument(this.DocumentFileName(documentId));
          var workflowDefinition = TextDeserializer.FromFile<WorkflowDefinition>(this.DocumentWorkflowFileName(documentId));
          document.WorkflowDefinition = workflowDefinition;
          this.ReloadWorkflow(document, WorkflowManager.Instance.ActiveWorkflow(workflowDefinition.WorkflowId));
          list.Add(documentId);
        }
      return list.ToArray();
    }

    private void ReloadWorkflow(List<WfDocument> documents, WorkflowDefinition newWorkflowDefinition)
    {
      // Set members are skipped; only documents with no set id are reloaded.
      foreach (var document in documents.Where(document => DateTime.MinValue == document.SetInfo.Id))
        this.ReloadWorkflow(document, newWorkflowDefinition);
    }

    internal void ReloadWorkflow(WfDocument document, WorkflowDefinition newWorkflowDefinition)
    {
      try
      {
        // A document carrying exactly this error message is left untouched.
        if (document.ErrorMessage == "Invalid PDF file.")
          return;
        //-----
        m_Queues.DocumentNotAvailable(document.Id);
        int importIndex = -1;
        IImportActionSettings actionSettings = null;
        var newActions = newWorkflowDefinition.Actions;
        var oldActions = document.WorkflowDefinition.Actions;
        //-----
        if ((newActions.Length > 2) && (newActions[2].TypeId == this.m_PreprocessTypeId) && (oldActions.Length > 2) && (oldActions[2].TypeId != this.m_PreprocessTypeId))
          if (((document.ImportActionIndex * 2) - 1 < newActions.Length) && (document.ImportActionType == newActions[(document.ImportActionIndex * 2) - 1].TypeId))
            importIndex = document.ImportActionIndex * 2 - 1;
        // Otherwise the old index is kept if the type still matches there. Only in this case do
        // the new settings get a ReloadWorkflow callback.
        if (importIndex == -1)
          if ((document.ImportActionIndex < newActions.Length) && document.ImportActionType == newActions[document.ImportActionIndex].TypeId)
          {
            importIndex = document.ImportActionIndex;
            actionSettings = (IImportActionSettings)newActions[document.ImportActionIndex];
          }
        // Last resort: the first action from index 1 on whose type matches.
        if (importIndex == -1)
          for (var i = 1; i < newActions.Length; i++)
            if (document.ImportActionType == newActions[i].TypeId)
            {
              importIndex = i;
              break;
            }
        // With no matching import action, the method returns and the document is not rebuilt.
        if (importIndex == -1)
          return;
        //-----
        var documentDirectory = DocumentCreatedDirectory(document.Id);
        var documentFileName = System.IO.Path.Combine(documentDirectory, "Document.CBMSDocument");
        // Separate documents from the previous run are discarded.
        Utilities.DeleteFile(SeparateDocumentsFileName(document.Id));
        document = this.DeserializeDocument(documentFileName);
        document.ImportActionIndex = importIndex;
        // A deep copy keeps this document's definition separate from the active workflow object.
        document.WorkflowDefinition = newWorkflowDefinition.DeepCopy<WorkflowDefinition>();
        document.WorkflowStatus = new WorkflowStatus(document.WorkflowDefinition);
        document.WorkflowStatus.ActionsStates[document.ImportActionIndex].State = ActionState.Pending;
        if (document.WorkflowDefinition.Actions[importIndex] is ImportEmailSettings importEmailSettings)
        {
          // For email imports, the archived and deleted flags are cleared, and the IMAP server and
          // destinations are copied from the new settings.
          document.Email.Archived = document.Email.Deleted = false;
          document.Email.ImapServer = importEmailSettings.ImapServer.DeepCopy<ImapServer>();
          document.Email.ImapDestinations = importEmailSettings.ImapDestinations.DeepCopy<ImapDestination[]>();
        }
        if (actionSettings != null)
          actionSettings.ReloadWorkflow(document);
        // Errors from the previous run are cleared.
        document.Validated.ErrorNumber = 0;
        document.Validated.ErrorMessage = String.Empty;
        document.Validated.ErrorException = Array.Empty<String>();
        this.SaveDocumentWorkflow(document);
        this.SaveDocument(document);
        // After the save to Current, the CBMS files directly in Created are deleted.
        // BackupDocument then recopies Current into Created, and RestoreDocument rebuilds Current
        // and Processed from that fresh backup.
        foreach (var filePath in Directory.GetFiles(documentDirectory, "*.CBMS*", SearchOption.TopDirectoryOnly))
          Utilities.DeleteFile(filePath);
        this.BackupDocument(document);
        this.RestoreDocument(document.Id);
        // The server takes the lock before the document restarts at its import action.
        document.Lock = new DocumentLock("[Server " + Label + "]");
        this.StartDocument(document, document.ImportActionIndex, 1);
      }
      catch (Exception exc)
      {
        // A failure only logs; the caller gets no exception.
        LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "ReloadWorkflow", exc, document, null);
      }
    }

    internal DateTime[] OkDocuments(RemoteDocumentIdEx[] documents, String userName, String[] groupNames, String computerName)
    {
      // Bulk OK and delete requests are carried out by the queues, which return the affected ids.
      return m_Queues.OkDocuments(documents, userName, groupNames, computerName);
    }

    internal DateTime[] DeleteDocuments(RemoteDocumentIdEx[] documents, String userName, String[] groupNames, String computerName)
    {
      return m_Queues.DeleteDocuments(documents, userName, groupNames, computerName);
    }

    internal void DeleteDocument(WfDocument document)
    {
      // Removal from the queues and from disk is left to the queues.
      m_Queues.DeleteDocument(document);
    }

    internal void DeleteEmailSetDirectory(DateTime documentId)
    {
      // Logged without the workflow-file check, since the folder is about to be deleted; the two
      // methods below do the same.
      Log("DeleteEmailSetDirectory", documentId, false);
      Utilities.DeleteDirectory(m_EmailsDirectory, this.DocumentEmailSetDirectory(documentId));
    }

    internal void DeleteSetDirectory(DateTime documentId)
    {
      Log("DeleteSetDirectory", documentId, false);
      Utilities.DeleteDirectory(this.SetsDirectory, this.DocumentSetDirectory(documentId));
    }

    internal void DeleteDocumentDirectory(DateTime documentId)
    {
      Log("DeleteDocumentDirectory", documentId, false);
      Utilities.DeleteDirectory(m_DocumentsDirectory, this.DocumentDirectory(documentId));
    }

    private void SaveDocumentWorkflow(WfDocument document)
    {
      // The workflow file is written in full to a .tmp sibling and then moved over the target with
      // overwrite on.
      var documentWorkflowFileName = this.DocumentWorkflowFileName(document.Id);
      Utilities.CreateDirectory(Path.GetDirectoryName(documentWorkflowFileName));
      var temporaryDocumentWorkflowFileName = documentWorkflowFileName + ".tmp";
      TextSerializer.ToFile<WorkflowDefinition>(document.WorkflowDefinition, temporaryDocumentWorkflowFileName);
      Utilities.MoveFile(temporaryDocumentWorkflowFileName, documentWorkflowFileName, true);
    }

    internal void Log(string logFolder, WfDocument document)
    {
      // A document-level log entry is written by the queues.
      m_Queues.Log(logFolder, document);
    }

    private void Log(String label, DateTime documentId, bool check)
    {
      // With check set, a missing workflow file is also reported to the error log, and the trace
      // entry gets an Error_ prefix.
      if (check && !File.Exists(this.DocumentWorkflowFileName(documentId)))
      {
        LogException.WriteError("MetaServer", MetaServer.ServerValues(), label, String.Format("Document {0:yyyy_MM_dd_HH_mm_ss_fff} has no workflow file. StackTrace: {1}", documentId, System.Environment.StackTrace));
        m_Log.Write(String.Format("Error_{0}_{1:yyyy_MM_dd_HH_mm_ss_fff}", label, documentId), System.Environment.StackTrace);
        return;
      }
      m_Log.Write(String.Format("{0}_{1:yyyy_MM_dd_HH_mm_ss_fff}", label, documentId), System.Environment.StackTrace);
    }

    internal void SaveDocument(WfDocument document)
    {
      // Field values not held in memory are read from the saved file first, so the save keeps
      // them. A document whose file does not exist yet must therefore have ValuesLoaded set.
      if (!document.ValuesLoaded)
      {
        document.FieldValues = this.DeserializeDocument(this.DocumentFileName(document.Id)).FieldValues;
        document.ValuesLoaded = true;
      }
      var documentFileName = this.DocumentFileName(document.Id);
      Utilities.CreateDirectory(Path.GetDirectoryName(documentFileName));
      var temporaryDocumentFileName = documentFileName + ".tmp";
      // Written to a .tmp sibling and then moved over the target with overwrite on;
      // DeserializeDocument can promote a leftover .tmp.
      TextSerializer.ToFile<WfDocument>(document, temporaryDocumentFileName);
      Utilities.MoveFile(temporaryDocumentFileName, documentFileName, true);
      // Logged with the check, so saving before the workflow file exists logs an error.
      this.Log("SaveDocument", document.Id, true);
    }

    internal void SaveSetHeader(String setHeaderDirectory, SetHeader setHeader)
    {
      // The folder is prepared with CreateEmptyDirectory and the header is written while the set
      // lock is held.
      lock (m_SetLock)
      {
        var setHeaderFilePath = Path.Combine(setHeaderDirectory, "Set.CBMSSetHeader");
        Utilities.CreateEmptyDirectory(setHeaderDirectory);
        TextSerializer.ToFile<SetHeader>(setHeader, setHeaderFilePath);
      }
    }

    internal SetHeader ReadSetHeader(String setHeaderDirectory)
    {
      // Reads take the same lock as writes.
      lock (m_SetLock)
        return TextDeserializer.FromFile<SetHeader>(Path.Combine(setHeaderDirectory, "Set.CBMSSetHeader"));
    }

    private void BackupDocument(WfDocument document)
    {
      var current = this.DocumentCurrentDirectory(document.Id);
      var created = this.DocumentCreatedDirectory(document.Id);
      // Current is copied into Created only when Created has no document file, so the first backup
      // is kept across later starts.
      if (!File.Exists(Path.Combine(created, "Document.CBMSDocument")))
        Utilities.CopyDirectory(current, created, null);
      this.Log("BackupDocument", document.Id, true);
    }

    internal String SaveSetDocument(WfDocument document)
    {
      lock (m_SetLock)
      {
        // The set id is the document's id. The first call saves the document and copies its whole
        // folder to Document under the set folder, and later calls only return the path.
        String setDirectory = this.DocumentSetDirectory(document.Id);
        if (!Directory.Exists(setDirectory))
        {
          this.SaveDocumentWorkflow(document);
          this.SaveDocument(document);
          Utilities.CopyDirectory(this.DocumentDirectory(document.Id), Path.Combine(setDirectory, "Document"), null);
        }
        return setDirectory;
      }
    }

    private bool RestoreSet(DateTime setId)
    {
      // A locked document with the set's id blocks the restore, and false is returned.
      if (m_Queues.IsDocumentLocked(setId))
        return false;
      var setDirectory = DocumentSetDirectory(setId);
      // A missing set folder throws rather than returning false.
      if (!Directory.Exists(setDirectory))
        throw (new Exception("Set does not exist: " + WfDocument.DocumentStringId(setId)));
      var setSubDirectory = Path.Combine(setDirectory, DocumentManager.SetSubDirectory);
      var setHeader = ReadSetHeader(setSubDirectory);
      // For a restorable set, the document folder is replaced by the set's saved copy, its import
      // is finished again and the set folder is removed. If that fails, the copied folder is
      // deleted and the error rethrown.
      if (setHeader.Restorable)
      {
        DeleteDocumentDirectory(setId);
        var targetDirectory = this.DocumentDirectory(setId);
        Utilities.CopyDirectory(Path.Combine(setDirectory, "Document"), targetDirectory, null);
        try
        {
          this.FinishImportAction(setId);
          this.DeleteSetDirectory(setId);
        }
        catch (Exception exc)
        {
          LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "RestoreSet", exc, new List<(String, String)> { ("Set Id", setId.ToString(@"yyyy\\MM.dd\\HH.mm.ss.fff", CultureInfo.InvariantCulture)) });
          this.DeleteDocumentDirectory(setId);
          throw;
        }
        return true;
      }
      // A set whose header is not restorable is left as is.
      return false;
    }

    private void RestoreDocument(DateTime documentId)
    {
      var documentDirectory = DocumentDirectory(documentId);
      // Every subfolder except Created and Current is removed; names are compared in upper case.
      foreach (var directory in Directory.GetDirectories(documentDirectory, "*.*", SearchOption.TopDirectoryOnly))
        if (!new List<String>(new String[] { CreatedSubDirectory.ToUpper(), CurrentSubDirectory.ToUpper() }).Contains(Path.GetFileName(directory)?.ToUpper()))
          Utilities.DeleteDirectory(directory);
      //-----
      var directoryCurrent = this.DocumentCurrentDirectory(documentId);
      // Current is emptied so the copies below cannot collide, since File.Copy here does not
      // overwrite.
      foreach (var file in Directory.GetFiles(directoryCurrent, "*.*"))
        Utilities.DeleteFile(file);
      //-----
      var directoryCreated = this.DocumentCreatedDirectory(documentId);
      // Only the top-level files of Created are copied back; its Files subfolder is not.
      foreach (var sourceFile in Directory.EnumerateFiles(directoryCreated, "*.*", SearchOption.TopDirectoryOnly))
      {
        var file = Path.Combine(directoryCurrent, Path.GetFileName(sourceFile));
        System.IO.File.Copy(sourceFile, file);
      }
      //-----
      var directoryProcessed = this.DocumentProcessedDirectory(documentId);
      // Processed is recreated and refilled with the PDFs from Created\Files when that folder
      // exists.
      Utilities.CreateDirectory(directoryProcessed);
      var createdFilesDirectory = DocumentCreatedFilesDirectory(documentId);
      if (Directory.Exists(createdFilesDirectory))
        foreach (var sourceFile in Directory.EnumerateFiles(createdFilesDirectory, "*.PDF", SearchOption.TopDirectoryOnly))
        {
          var file = Path.Combine(directoryProcessed, Path.GetFileName(sourceFile));
          System.IO.File.Copy(sourceFile, file);
        }
      //-----
      DocumentManager.Instance.DeleteSetDirectory(documentId);
    }

    internal void RetryAction(SelectedWorkflows workflows, String[] errorMessages)
    {
      // Gathers error documents whose message matches, sends each one on, then restarts the action
      // queues named in their exception text.
      var remoteDocumentIds = ListDocuments(workflows, errorMessages);
      var actionQueues = new List<string>();
      foreach (var documentId in remoteDocumentIds)
        RetryAction(actionQueues, documentId);
      RestartQueues(actionQueues.ToArray());
    }

    private List<RemoteDocumentIdEx> ListDocuments(SelectedWorkflows workflows, String[] errorMessages)
    {
      var remoteDocumentIds = new List<RemoteDocumentIdEx>();
      // Asks the queues for 200 ids from the Error action of the selected workflows.
      var reservedDocumentIds = m_Queues.ListDocumentIds(new Workflows() { All = workflows.All, WorkflowIds = workflows.WorkflowIds }, new RemoteDocumentId() { ActionId = m_ErrorActionId, Id = DateTime.MinValue }, false, 200);
      foreach (var documentId in reservedDocumentIds)
        try
        {
          var remoteDocumentId = new RemoteDocumentId() { ActionId = m_ErrorActionId, Id = documentId };
          var remoteDocument = m_Queues.GetDocumentHeader(remoteDocumentId, out var actionIndex, "Get header of");
          // Documents already marked -2, as RetryAction sets, are skipped. A match is any given
          // text found inside the error message. Documents whose header lookup fails are skipped
          // silently.
          if (errorMessages.Any(errorMessage => ((-2 != remoteDocument.ErrorNumber) && remoteDocument.ErrorMessage.Contains(errorMessage))))
            remoteDocumentIds.Add(new RemoteDocumentIdEx() { DocumentId = remoteDocumentId, ActionIndex = actionIndex });
        }
        catch { }
      return remoteDocumentIds;
    }

    private void RetryAction(List<string> actionQueues, RemoteDocumentIdEx documentId)
    {
      var user = "[Server " + Label + "]";
      // The server reopens the document at its recorded action index.
      var document = m_Queues.OpenDocument(documentId.DocumentId, user, Array.Empty<string>(), ref documentId.ActionIndex, false, ActionState.Pending);
      ListActionQueue(actionQueues, document.ErrorException);
      // Closed with next-action offset 3 and error number -2, recording this machine and user as
      // the validator.
      m_Queues.CloseDocument(document, user, Array.Empty<Byte>(), false, documentId.ActionIndex, 3, -1, MsEnvironment.ComputerName, MsEnvironment.UserName, -2, String.Empty, Array.Empty<String>(), false, null, null, (IDictionary<Guid, FieldValue>)null, null);
    }

    /// <summary>
    /// Takes the first line of the form Action, tab, name, where the name starts with a letter, and
    /// adds the name once. Later lines are not examined. For example, 'Action:\tExport PDF' adds
    /// 'Export PDF'; a name already listed adds nothing.
    /// </summary>
    private static void ListActionQueue(List<string> actionQueues, string[] errorException)
    {
      foreach (var line in errorException)
      {
        var rExp = System.Text.RegularExpressions.Regex.Match(line, @"^Action:\t[a-zA-Z][ -~]*[!-~]*$");
        if (rExp.Success)
        {
          var actionQueue = rExp.Value.Split(new char[] { '\t' })[1];
          if (actionQueues.Contains(actionQueue))
            break;
          actionQueues.Add(actionQueue);
          break;
        }
      }
    }

    /// <summary>
    /// Restarts only the queues whose description matches a collected name and whose status is
    /// RestartableError; restart failures are ignored.
    /// </summary>
    private void RestartQueues(String[] actionQueues)
    {
      var queueProgresses = WorkflowManager.Instance.QueueStatuses(importersOnly: false);
      foreach (var queueProgress in queueProgresses)
        if (actionQueues.Contains(queueProgress.Description) && (queueProgress.Status == QueueProgress.QueueStatus.RestartableError))
          try
          {
            WorkflowManager.Instance.RestartQueue(queueProgress.Id);
          }
          catch { }
    }

    internal int UnlockValidate(int timeoutMinutes)
    {
      // The queues unlock validation locks older than the timeout and return a count.
      return m_Queues.UnlockValidate(timeoutMinutes);
    }
  }
}
