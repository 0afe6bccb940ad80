/*
 * Resolves the folders and files the server works in, and runs three document actions that each
 * start from the first processed file of the current document. GetSpecialName builds nested paths
 * by calling itself for the parent folder, and it creates most of the folders it returns. When
 * DORRENIA_DRIVE is set, the drive and the application-data root move under that folder. Each
 * ApplyAction does its work only when the document has at least one disk file, passes
 * DocumentActionTempDirectory to its settings' Apply, and returns 1. The separation action then
 * turns each separated part into a new workflow document that takes the previous document's id,
 * records them in a set header, and can copy each one into a training folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaltaVik.Extensions;

namespace MetaServer.Managers.Exceptions
{
    /// <summary>
    /// The protected constructor lets the runtime rebuild the exception from serialized data, which
    /// goes with the Serializable attribute; the parameterless constructor carries no message.
    /// </summary>
    [Serializable()]
    public class DocumentCreateFailedException : Exception
    {
        protected DocumentCreateFailedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        public DocumentCreateFailedException()
            : base() { }
    }
}

namespace MetaServer.Environment
{
    static class MsEnvironment
    {
        /// <summary>
        /// The drive the data folders sit on: "C:", or the folder named by the DORRENIA_DRIVE
        /// environment variable, which stands in for it on a machine without that drive.
        /// </summary>
        internal static string Drive => System.Environment.GetEnvironmentVariable("DORRENIA_DRIVE") ?? "C:";

        /// <summary>
        /// Follows the same switch as Drive: with the variable unset it is the system's common
        /// application data folder, otherwise "ProgramData" under the folder the variable names.
        /// </summary>
        private static string CommonApplicationData => null == System.Environment.GetEnvironmentVariable("DORRENIA_DRIVE")
            ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
            : System.IO.Path.Combine(Drive, "ProgramData");

        /// <summary>
        /// Lists the locations GetSpecialName can resolve, and GetSpecialName has a case for each
        /// of the eleven members. Some cases use their param as a module or queue name, and some
        /// ignore it.
        /// </summary>
        internal enum SpecialName
        {
            ModuleDataDirectory,
            ModuleLongDataDataDirectory,
            ModuleDataDataDirectory,
            ModuleTempDirectory,
            MetaServerLicenseDirectory,
            MetaServerLicenseFileName,
            MetaServerSettingsDirectory,
            MSQueuesDirectory,
            MSQueuesTempDirectory,
            MSQueueDirectory,
            MSQueueTempDirectory
        }

        /// <summary>
        /// Nested locations call this method again for their parent, so a queue folder resolves
        /// through MSQueuesDirectory, then ModuleDataDataDirectory. Every case creates its folder
        /// except the first three module-data cases, which only build the path.
        /// </summary>
        internal static string GetSpecialName(SpecialName folder, string param)
        {
            switch (folder)
            {
                case SpecialName.ModuleDataDirectory:
                    {
                        // For example, param "X" gives <common data>\DorreNia\Programs\X when the
                        // variable is unset.
                        return System.IO.Path.Combine(
                            System.IO.Path.Combine(CommonApplicationData,
                                "DorreNia\\Programs"),
                            param);
                    }
                case SpecialName.ModuleLongDataDataDirectory:
                    {
                        // The path begins on the application-data drive. Its first
                        // ServerDrive.Length characters are then replaced by ServerDrive, so
                        // "C:\ProgramData\DorreNia\Programs\X\Data" with ServerDrive "D:" becomes
                        // "D:\ProgramData\DorreNia\Programs\X\Data".
                        string folderPath = System.IO.Path.Combine(GetSpecialName(SpecialName.ModuleDataDirectory, param), "Data");
                        string serverDrive = ServerSettings.Instance.ServerDrive;
                        return serverDrive + folderPath.Substring(serverDrive.Length);
                    }
                case SpecialName.ModuleDataDataDirectory:
                    {
                        // The MetaServer module uses a fixed data root on Drive, and the
                        // comparison ignores case. Any other module resolves through the
                        // server-drive path.
                        if ((param.ToLower() == "metaserver"))
                            return null == System.Environment.GetEnvironmentVariable("DORRENIA_DRIVE") ? "C:\\DorreNia\\MsData" : System.IO.Path.Combine(Drive, "DorreNia", "MsData");
                        else
                            return GetSpecialName(SpecialName.ModuleLongDataDataDirectory, param);
                    }
                case SpecialName.ModuleTempDirectory:
                    {
                        // The folder is created under the current user's temp path before it is
                        // returned, so callers can write into it at once.
                        string folderPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(),
                            param);
                        RaltaVik.Utilities.CreateDirectory(folderPath);
                        return folderPath;
                    }
                case SpecialName.MetaServerLicenseDirectory:
                    {
                        // The param is ignored here: the folder always sits under the MetaServer
                        // module's data directory.
                        string folderPath = System.IO.Path.Combine(GetSpecialName(SpecialName.ModuleDataDirectory, "MetaServer"), "License");
                        RaltaVik.Utilities.CreateDirectory(folderPath);
                        return folderPath;
                    }
                case SpecialName.MetaServerLicenseFileName:
                    {
                        string folderPath = System.IO.Path.Combine(CommonApplicationData,
                            "Microsoft\\Event Data");
                        RaltaVik.Utilities.CreateDirectory(folderPath);
                        return System.IO.Path.Combine(folderPath, param);
                    }
                case SpecialName.MetaServerSettingsDirectory:
                    {
                        // Unlike ModuleDataDirectory, this case also creates the folder.
                        string folderPath = GetSpecialName(SpecialName.ModuleDataDirectory, param);
                        RaltaVik.Utilities.CreateDirectory(folderPath);
                        return folderPath;
                    }
                case SpecialName.MSQueuesDirectory:
                    {
                        // Built on the MetaServer data root from ModuleDataDataDirectory, so it
                        // follows the fixed MsData location rather than the server-drive path.
                        string folderPath = System.IO.Path.Combine(GetSpecialName(SpecialName.ModuleDataDataDirectory, "MetaServer"), "Queues");
                        RaltaVik.Utilities.CreateDirectory(folderPath);
                        return folderPath;
                    }
                case SpecialName.MSQueuesTempDirectory:
                    {
                        string folderPath = System.IO.Path.Combine(GetSpecialName(SpecialName.ModuleDataDataDirectory, "MetaServer"), "QueuesTemp");
                        RaltaVik.Utilities.CreateDirectory(folderPath);
                        return folderPath;
                    }
                case SpecialName.MSQueueDirectory:
                    {
                        // The empty argument is ignored by MSQueuesDirectory. Path.Combine then
                        // appends the queue name, so "Q1" gives <MsData>\Queues\Q1.
                        string folderPath = System.IO.Path.Combine(GetSpecialName(SpecialName.MSQueuesDirectory, ""), param);
                        RaltaVik.Utilities.CreateDirectory(folderPath);
                        return folderPath;
                    }
                case SpecialName.MSQueueTempDirectory:
                    {
                        string folderPath = System.IO.Path.Combine(GetSpecialName(SpecialName.MSQueuesTempDirectory, ""), param);
                        RaltaVik.Utilities.CreateDirectory(folderPath);
                        return folderPath;
                    }
                default:
                    {
                        // All enum members are handled above, so this is reached only by a value
                        // cast from an integer outside the enum.
                        throw new ArgumentException("GetSpecialName " + folder.ToString() + ".");
                    }
            }
        }

        public static String UserName
        {
            get
            {
                return System.Environment.UserName;
            }
        }

        public static String ComputerName
        {
            get
            {
                // Returns the DNS host name, which need not match System.Environment.MachineName.
                return System.Net.Dns.GetHostName();
            }
        }

    }
}

namespace MetaServer.Actions.Actions
{
    /// <summary>
    /// Runs the page-processing step on the document's first processed file and puts the result
    /// back in the file's place.
    /// </summary>
    class ApplyPageProcessingAction :
        ProcessAction
    {
        public ApplyPageProcessingAction(EvlaNia.MetaServer.ServerInfo serverInfo,
            Managers.QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new EvlaNia.Actions.ApplyPageProcessing.ApplyPageProcessingSettings(), serverInfo, queueStatus,
                  delayMilliseconds, pause, EvlaNia.Activation.LicenseInfo.MsModule.Base_1)
        {
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes,
            ref string[] selectedLinks, ref int delaySeconds)
        {
            // A document without disk files is left untouched, and the action still returns 1.
            if (0 != Document.DiskDocument.DiskFiles.Length)
            {
                EvlaNia.Document.DiskFile processedFile = Document.DiskDocument.DiskFiles[0];
                string sourceFileName = System.IO.Path.Combine(DocumentProcessedDirectory, processedFile.ProcessedFileName);
                string targetFileName = System.IO.Path.Combine(DocumentActionTempDirectory, processedFile.ProcessedFileName);
                // Any file left at the target from an earlier run is deleted first, so Apply
                // always writes to an empty target.
                RaltaVik.Utilities.DeleteFile(targetFileName);
                EvlaNia.Actions.ApplyPageProcessing.ApplyPageProcessingSettings.Apply(Document, sourceFileName, targetFileName, DocumentManager.SeparateDocumentsFileName(Document.Id));
                // Copying back with overwrite replaces the processed file in place, so later
                // actions read the result from the same path.
                RaltaVik.Utilities.CopyFile(targetFileName, sourceFileName, true);
            }

            return 1;
        }
    }

    /// <summary>
    /// Splits the document's first processed file into parts as described by the SeparateDocuments
    /// data, and turns each part into a new workflow document.
    /// </summary>
    class ApplySeparationAction :
        ProcessAction
    {
        /// <summary>
        /// The parts are named by their zero-based index: CreateDocument formats part 2 as "2.pdf".
        /// </summary>
        const string FileNameMask = "{0}.pdf";

        public ApplySeparationAction(EvlaNia.MetaServer.ServerInfo serverInfo,
            Managers.QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new EvlaNia.Actions.ApplySeparation.ApplySeparationSettings(), serverInfo, queueStatus,
                  delayMilliseconds, pause, EvlaNia.Activation.LicenseInfo.MsModule.Base_1)
        {
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes,
            ref string[] selectedLinks, ref int delaySeconds)
        {
            EvlaNia.Actions.ApplySeparation.ApplySeparationSettings settings =
                (EvlaNia.Actions.ApplySeparation.ApplySeparationSettings)ActionSettings;

            if (0 != Document.DiskDocument.DiskFiles.Length)
            {
                EvlaNia.Document.DiskFile processedFile = Document.DiskDocument.DiskFiles[0];
                string sourceFileName = System.IO.Path.Combine(DocumentProcessedDirectory, processedFile.ProcessedFileName);

                EvlaNia.Document.SeparateDocuments separateDocs =
                    Managers.DocumentManager.Instance.SeparateDocuments(Document.Id);
                // Writes the separated part files into DocumentActionTempDirectory and reports
                // progress through ReportProgress. CreateDocument later reads them from there by
                // their mask name.
                settings.Apply(DocumentActionTempDirectory, Document.StringId, sourceFileName,
                    FileNameMask, separateDocs, ReportProgress);

                string setHeaderDirectory = string.Empty;
                int documentCount = separateDocs.Documents.Length;
                SetHeader setHeader = new SetHeader(true);
                // Starts the id chain with the source document's id. Each new document is created
                // with the id of the one made just before it.
                DateTime lastDocumentId = Document.Id;
                for (int documentIndex = 0; documentIndex < documentCount; ++documentIndex)
                {
                    // The loop ends early as soon as this check returns true, and the parts still
                    // waiting are not created.
                    if (DocumentManager.IsToBeProcessed(Document.WorkflowDefinition.WorkflowId, Document.WorkflowDefinition.TimeStamp))
                    {
                        break;
                    }

                    EvlaNia.Document.SeparateDocument separateDocument = separateDocs.Documents[documentIndex];

                    // Apply Classify Correction
                    if (!string.IsNullOrEmpty(separateDocument.ClassifyCorrectedValue))
                    {
                        // The value that was detected is kept in ClassifyDetectedValue before the
                        // corrected text overwrites the classify field, and the training file name
                        // later reads it from there.
                        separateDocument.ClassifyDetectedValue = separateDocument.FieldValues.GetValue(separateDocs.ClassifyFieldId);
                        separateDocument.FieldValues.SetValue(separateDocs.ClassifyFieldId, 
                            new EvlaNia.Document.FieldValue(new EvlaNia.Text.Block(separateDocument.ClassifyCorrectedValue)));
                    }

                    List<EvlaNia.Document.VrsPageProcessing> pageProcessing = new List<EvlaNia.Document.VrsPageProcessing>();
                    if (Document.HasPageProcessing)
                    {
                        // Page processing is copied for just the pages of this part, in the part's
                        // page order, and each entry is passed through DeepCopy.
                        pageProcessing.AddRange(separateDocument.PageIndexes.Select(
                            pageIndex => Document.PageProcessing[pageIndex].DeepCopy<EvlaNia.Document.VrsPageProcessing>()));
                    }

                    EvlaNia.Document.DiskDocument.DocumentType documentType = Document.DiskDocument.DocType;
                    string displayName = "";
                    // For email attachment sets, a part named "{ Email Body }" becomes the Email
                    // type and is shown with that type's label. Any other part becomes an
                    // Attachment shown under its own name.
                    if (separateDocs.IsEmailAttachments)
                    {
                        documentType = ("{ Email Body }" == separateDocument.Name
                            ? EvlaNia.Document.DiskDocument.DocumentType.Email : EvlaNia.Document.DiskDocument.DocumentType.Attachment);
                        displayName =( "{ Email Body }" == separateDocument.Name
                            ? EvlaNia.Document.DiskDocument.DocTypeLabel(documentType) : separateDocument.Name);
                        // Each part's field values are replaced by the result of DeepCopy on the
                        // parent document's field values.
                        IDictionary<Guid, EvlaNia.Document.FieldValue> fieldValues = Document.FieldValues.DeepCopy<IDictionary<Guid, EvlaNia.Document.FieldValue>>();
                        separateDocument.FieldValues = fieldValues;
                        // When page processing produced new page indexes, they replace the
                        // original ones, so the reindexing below maps against them.
                        if (0 != separateDocument.PageIndexesAfterPageProcessing.Length)
                        {
                            // Separate Document => Spit Pages 
                            separateDocument.PageIndexes = separateDocument.PageIndexesAfterPageProcessing;
                        }
                    }

                    // Reindex Source Info Page Index
                    foreach (EvlaNia.Text.WordGroup wordGroup in separateDocument.FieldValues.Values.SelectMany(
                        documentFieldValue => documentFieldValue.Value.Lines,
                        (documentFieldValue, line) => new { documentFieldValue, line }).SelectMany(
                        e => e.line.WordGroups, (e, wordGroup) => new { e, wordGroup }).Where(e => e.wordGroup.HasSize).Select(e => e.wordGroup))
                    {
                        // A word group's page index is mapped from the parent document to its
                        // position in this part. For example, with PageIndexes {4,5,6}, page 5
                        // becomes 1, and a page outside the part gets -1 from Array.IndexOf.
                        EvlaNia.Text.TextSourceInfo sourceInfo = wordGroup.SourceInfo;
                        if (-1 != sourceInfo.PageIndex)
                        {
                            sourceInfo.PageIndex = Array.IndexOf(separateDocument.PageIndexes, sourceInfo.PageIndex);
                        }
                    }

                    LogQueueStatus(string.Format("Importing document {0} of {1}", documentIndex + 1, documentCount),
                        Managers.QueueProgress.QueueStatus.Running, "");
                    // The new document gets the previous document's id and a SetInfo that points
                    // to the parent, so every part stays linked to the source set with its index
                    // and count.
                    EvlaNia.Document.WfDocument document = CreateDocument(DocumentActionTempDirectory, documentIndex, documentCount, lastDocumentId,
                        documentType, separateDocument.AttachmentIndex, displayName, separateDocument.FileFormat, separateDocument.PdfFormat, 
                        separateDocument.FieldValues, pageProcessing.ToArray());
                    lastDocumentId = document.Id;
                    setHeader.Add(lastDocumentId);
                    if (EvlaNia.Document.DiskDocument.DocumentType.Email == documentType)
                    {
                        // Only an Email-typed part sets BodyId; for other parts the header's body
                        // id stays unchanged.
                        setHeader.BodyId = lastDocumentId;
                    }
                    LogQueueStatus(string.Format("Importing document {0} of {1}", documentIndex + 1, documentCount),
                        Managers.QueueProgress.QueueStatus.Running, "Document " + document.ShortStringId);

                    // The set folder is saved once, after the first document exists, and the
                    // header is written there after the loop. If no document is created,
                    // setHeaderDirectory stays empty.
                    if (0 == documentIndex)
                    {
                        // The set folder is created next to the saved parent document, and
                        // SaveSetHeader writes into it after the loop.
                        setHeaderDirectory = System.IO.Path.Combine(DocumentManager.SaveSetDocument(Document), "Set");
                    }

                    // Create / Append To Training Folder
                    if (separateDocument.ClassifyTrain)
                    {
                        string modelId = EvlaNia.Actions.Extract.Extract.AzureForm.Classifier.ClassifierModelsList.UnMarkClassifierId(separateDocs.ReadModel);
                        // The class value and the user name become file-name segments, so
                        // characters that a file name cannot hold are written as entities and
                        // cannot break the path.
                        string modelName = FileNameSegment(separateDocument.FieldValues.GetValue(separateDocs.ClassifyFieldId).Value.Text(" ", "", " ", true));
                        string userName = FileNameSegment(Document.Validated.UserName);
                        string fileName;
                        // The file name has a timestamp down to the second. If that file already
                        // exists, the loop waits 500 ms and builds the name again, until a name is
                        // free.
                        while (true)
                        {
                            var classifyFieldValue = separateDocument.ClassifyDetectedValue;
                            string detectedText = FileNameSegment($"_(detected_{classifyFieldValue.Value.Text(" ", "", " ", true)}_confidence_{classifyFieldValue.ConfidenceLevel()}%)");
                            fileName = System.IO.Path.Combine(
                                System.IO.Path.Combine(global::MetaServer.Environment.MsEnvironment.GetSpecialName(global::MetaServer.Environment.MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer"),
                                    $@"Training\Classification\{modelId}\Incremental\{modelName}"), 
                                $"{modelName}_{userName}_{DateTime.Now:yyyy-MM-dd_HH.mm.ss}{detectedText}.PDF");
                            // Invalid path characters are written as "&#xNN;" entities instead of
                            // being removed, so distinct values stay distinct. For example, '|'
                            // (0x7c) becomes "&#x7c;".
                            fileName = System.IO.Path.GetInvalidPathChars().Aggregate(fileName, 
                                (current, ch) => current.Replace(ch.ToString(), $"&#x{(int)ch:x2};"));
                            if (!File.Exists(fileName))
                                break;
                            System.Threading.Thread.Sleep(500);
                        }
                        RaltaVik.Utilities.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));

                        // The training copy is taken from the new document's processed folder, not
                        // from the temp part file.
                        EvlaNia.Document.DiskFile processedSingleFile = document.DiskDocument.DiskFiles[0];
                        RaltaVik.Utilities.CopyFile(System.IO.Path.Combine(DocumentManager.DocumentProcessedDirectory(document.Id), processedSingleFile.ProcessedFileName),
                            fileName);
                    }

                    // The new document is started only after the training copy exists, so that
                    // copy reads its processed file before the document moves on.
                    StartNewDocument(document);
                }

                // Once the loop is done, the header gets the number of separated parts and is
                // saved in the set folder chosen at index 0.
                setHeader.DocumentCount = documentCount;
                DocumentManager.SaveSetHeader(setHeaderDirectory, setHeader);
            }

            return 1;
        }

        EvlaNia.Document.WfDocument CreateDocument(string separateDirectory, int documentIndex, int documentCount, DateTime lastDocumentId,
            EvlaNia.Document.DiskDocument.DocumentType documentType,int attachmentIndex, string displayName,
            EvlaNia.Document.ImageFileFormat.Format fileFormat, EvlaNia.Document.ImageFileFormat.PdfFormat pdfFormat, 
            IDictionary<Guid, EvlaNia.Document.FieldValue> fieldValues,
            EvlaNia.Document.VrsPageProcessing[] pageProcessing)
        {
            // The creating user is labelled with this server's Label. The workflow status is
            // passed through DeepCopy, so the new document's status comes from that copy.
            EvlaNia.Document.WfDocument document = DocumentManager.CreateDocument("[Server " + Label + "]", Document.WorkflowDefinition,
                ActionIndex, Document.JpegQuality, 
                Document.WorkflowStatus.DeepCopy<EvlaNia.Document.WorkflowStatus>(),
                null,
                new EvlaNia.Document.SetInfo()
                    { Id = Document.Id, DocumentIndex = documentIndex, DocumentCount = documentCount },
                lastDocumentId, false, "");
            document.FileDate = Document.FileDate;
            document.PageProcessing = pageProcessing;
            // Source folders come from the parent document and target folders from the new one.
            // The part file is looked up in separateDirectory by its mask name.
            document.SetDiskDocument(DocumentManager.DocumentEmailDirectory(Document.Id), DocumentManager.DocumentCreatedFilesDirectory(Document.Id),
                Document, documentType, fieldValues, DocumentManager.DocumentEmailDirectory(document.Id), DocumentManager.DocumentCreatedFilesDirectory(document.Id), 
                DocumentManager.DocumentProcessedDirectory(document.Id), separateDirectory, 
                attachmentIndex, string.Format(FileNameMask, documentIndex), displayName);
            document.FileFormat = fileFormat;
            document.PdfFormat = pdfFormat;

            return document;
        }
        /// <summary>
        /// Hands the finished document to DocumentManager to start at this action's index.
        /// </summary>
        void StartNewDocument(EvlaNia.Document.WfDocument document)
        {
            DocumentManager.StartNewDocument(document, ActionIndex, 2);
        }

        /// <summary>
        /// Invalid file-name characters become "&amp;#xNN;" entities, for example '/' becomes
        /// "&amp;#x2f;", and null is treated as empty. A result made only of dots and spaces, such
        /// as "..", has its dots escaped to "&amp;#x2e;&amp;#x2e;" so that it does not turn into a
        /// relative folder name.
        /// </summary>
        private static string FileNameSegment(string value)
        {
            string escaped = System.IO.Path.GetInvalidFileNameChars().Aggregate(value ?? string.Empty,
                (current, ch) => current.Replace(ch.ToString(), $"&#x{(int)ch:x2};"));
            return 0 == escaped.Trim('.', ' ').Length ? escaped.Replace(".", "&#x2e;") : escaped;
        }

    }

    /// <summary>
    /// Redacts the document's first processed file over the places where the text of one chosen
    /// field was read.
    /// </summary>
    class EditRedactAction :
        ProcessAction
    {
        public EditRedactAction(EvlaNia.MetaServer.ServerInfo serverInfo,
            Managers.QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new EvlaNia.Actions.EditRedact.EditRedactSettings(), serverInfo, queueStatus,
                  delayMilliseconds, pause, EvlaNia.Activation.LicenseInfo.MsModule.EditRedact)
        {
        }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes,
            ref string[] selectedLinks, ref int delaySeconds)
        {
            EvlaNia.Actions.EditRedact.EditRedactSettings settings =
                (EvlaNia.Actions.EditRedact.EditRedactSettings)ActionSettings;

            if (0 != Document.DiskDocument.DiskFiles.Length)
            {
                EvlaNia.Document.DiskFile processedFile = Document.DiskDocument.DiskFiles[0];
                string fileName = System.IO.Path.Combine(DocumentProcessedDirectory, processedFile.ProcessedFileName);
                // The field to redact is chosen by the settings' FieldId.
                EvlaNia.Document.FieldValue documentFieldValue = Document.FieldValues[settings.FieldId];

                List<System.Drawing.RectangleF> rectangleList = new List<System.Drawing.RectangleF>();
                List<int> pageIndexes = new List<int>();
                foreach (EvlaNia.Text.Line line in documentFieldValue.Value.Lines)
                {
                    foreach (EvlaNia.Text.WordGroup wordGroup in line.WordGroups)
                    {
                        EvlaNia.Text.TextSourceInfo sourceInfo = wordGroup.SourceInfo;
                        // Only word groups with a positive height and a page index of 0 or more
                        // have a place on a page, so empty or unplaced text adds no rectangle.
                        if (0.0f < wordGroup.HeightPt && -1 < sourceInfo.PageIndex)
                        {
                            // The two lists grow together, so entry i of the rectangle array
                            // belongs to entry i of the page-index array.
                            rectangleList.Add(sourceInfo.RectanglePt);
                            pageIndexes.Add(sourceInfo.PageIndex);
                        }
                    }
                }

                // The rectangles are in points, as read from RectanglePt, and go to Apply with the
                // document's JPEG quality and the processed file.
                settings.Apply(DocumentActionTempDirectory, Document.StringId, Document.JpegQuality,
                    rectangleList.ToArray(), pageIndexes.ToArray(), fileName, ReportProgress);
            }

            return 1;
        }
    }
}
