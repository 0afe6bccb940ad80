/*
 * Defines the settings and runner for a workflow action that splits a document into several
 * documents by page, and can also drop and rotate pages. The instance Apply that returns
 * SeparateDocuments writes the settings and inputs to "Document.CBMSOrganize", runs
 * MS_Organize.exe, polls a progress file, and reads back "Results.CBMSOrganize". The static Apply
 * reads such an input file, runs the in-process Apply through PFV, and writes the results file in
 * the format the first Apply expects. The in-process path runs the extract rules once per page to
 * get per-page field values. From those values it works out rotations, deletions and separator
 * pages, then cuts the page range into SeparateDocument ranges. Writer and reader of each file
 * must keep the same field order, header string and version number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Extract;
using EvlaNia.Activation;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Actions.Separate
{
    /// <summary>
    /// Holds two independent separation rules (suffix 1 and 2), one page-deletion rule, one
    /// rotation field and a set of extract rules, and persists them with a versioned text format.
    /// </summary>
    public class SeparateDocumentSettings : IDescActionSettings
    {
        /// <summary>
        /// Used with DeleteMode.IfField: NotEmpty deletes a page whose delete field has text, and
        /// Empty deletes a page whose delete field has none.
        /// </summary>
        public enum ApplyDeleteCondition
        {
            NotEmpty,
            Empty
        }

        /// <summary>
        /// Used with SeparateMode.IfField: NotEmpty makes every page with a non-empty field a
        /// separator, and Changes does so only when the text differs, ignoring case, from the
        /// previous separator's text.
        /// </summary>
        public enum ApplySeparateCondition
        {
            NotEmpty,
            Changes
        }

        /// <summary>
        /// Separator deletes the separator pages found by both separation rules, and IfField
        /// deletes pages by the delete field and DeleteCondition.
        /// </summary>
        public enum DeleteMode
        {
            None,
            Separator,
            IfField
        }

        /// <summary>
        /// Must return one field-value dictionary per page, indexed by page; the splitting Apply
        /// reads entries 0 to pageCount-1, so fewer entries would throw.
        /// </summary>
        public delegate List<IDictionary<Guid, FieldValue>> PagesFieldValues(
            ServerInfo serverInfo,
            LicenseInfo licenseInfo,
            int editingActionIndex,
            int actionIndex,
            WfDocument document,
            DocumentDirectories documentDirectories,
            int pageCount,
            IExtractRule[] rules,
            string pdfFileName,
            DbManager db,
            ReportProgress reportProgress);

        /// <summary>
        /// EveryNPage marks pages 0, N, 2N and so on as separators, where N is the page count.
        /// IfField marks pages by the condition field.
        /// </summary>
        public enum SeparateMode
        {
            None,
            EveryNPage,
            IfField
        }

        /// <summary>
        /// This is a write-only sink, so the version-0 reader can consume a stored integer and
        /// discard it.
        /// </summary>
        int m_DeprecatedDelete
        {
            set { }
        }

        /// <summary>
        /// A constant identifier for this settings type, returned as a new Guid on each call.
        /// </summary>
        public Guid TypeId
        {
            get { return new Guid( "{7AB652A3-B5FA-4878-9E35-418688B3728C}" ); }
        }

        /// <summary>
        /// For SeparateMode.EveryNPage this must be positive, or the separator loop never advances.
        /// </summary>
        public SeparateMode SeparatePageMode1;
        public int SeparatePageCount1 = 1;

        public ApplySeparateCondition SeparateCondition1;
        public Guid SeparateConditionFieldId1 = Guid.Empty;

        /// <summary>
        /// When true, a separator page ends the current document and stays in it. When false, it
        /// starts the next document. With IfField it also moves the separator page's field values
        /// to the first page of the group it closes.
        /// </summary>
        public bool ApplyAfterSeparator1;

        public SeparateMode SeparatePageMode2;
        public int SeparatePageCount2 = 1;

        public ApplySeparateCondition SeparateCondition2;
        public Guid SeparateConditionFieldId2 = Guid.Empty;

        public bool ApplyAfterSeparator2;

        /// <summary>
        /// Defaults to None, the first enum value, when an older version did not store it.
        /// </summary>
        public DeleteMode DeletePageMode;

        public ApplyDeleteCondition DeleteCondition;
        public Guid DeleteConditionFieldId = Guid.Empty;

        /// <summary>
        /// Guid.Empty turns rotation off. Otherwise the orientation of this field's value on each
        /// page decides that page's rotation.
        /// </summary>
        public Guid RotatePageFieldId = Guid.Empty;

        /// <summary>
        /// Starts as an empty array so Settings and Apply can take Rules.Length without a null
        /// check.
        /// </summary>
        public IExtractRule[] Rules = new IExtractRule[0];

        public string Description { get; set; }
        public int HighlightColorIndex { get; set; }

        public string Label
        {
            get { return "Separate Document / Process Page"; }
        }

        public string Category
        {
            get { return "Action"; }
        }

        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Names the three possible outcomes. DefaultNextActionIndex 1 selects "Non-empty
        /// Document".
        /// </summary>
        public string[] NextActionLabels
        {
            get { return new[] {"Error", "Non-empty Document", "Empty Document"}; }
        }

        public int DefaultNextActionIndex
        {
            get { return 1; }
        }

        /// <summary>
        /// Starts as an empty jagged array so Serialize always has a non-null value to write.
        /// </summary>
        public int[][] NextActionOffsets { get; set; } = new int[0][];

        public SeparateDocumentSettings()
        {
            Description = String.Empty;
        }

        /// <summary>
        /// Reads a leading version number and then exactly the fields that version wrote, in write
        /// order. Fields that an older version lacks keep their initializer defaults: page counts
        /// of 1, Guid.Empty, the first enum value and an empty description. Version 1 is not
        /// accepted and falls to the exception.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                // Version 0 stored the first rule's mode as a boolean: true maps to EveryNPage and
                // false to IfField. It had no page count, second rule, delete or rotate settings,
                // and it stored one integer that is now discarded.
                case 0:
                    return new SeparateDocumentSettings
                    {
                        SeparatePageMode1 = reader.ReadBoolean() ? SeparateMode.EveryNPage : SeparateMode.IfField,
                        SeparateCondition1 = (ApplySeparateCondition) reader.ReadInt32(),
                        SeparateConditionFieldId1 = reader.ReadGuid(),
                        ApplyAfterSeparator1 = reader.ReadBoolean(),
                        m_DeprecatedDelete = reader.ReadInt32(),
                        Rules = ExtractSettings.DeserializeExtractRules( reader ),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                // Version 2 adds the page count and the delete and rotate settings for rule 1.
                // Version 3 adds rule 2, version 4 puts Description first, and version 5 adds
                // HighlightColorIndex after it.
                case 2:
                    return new SeparateDocumentSettings
                    {
                        SeparatePageMode1 = (SeparateMode) reader.ReadInt32(),
                        SeparatePageCount1 = reader.ReadInt32(),
                        SeparateCondition1 = (ApplySeparateCondition) reader.ReadInt32(),
                        SeparateConditionFieldId1 = reader.ReadGuid(),
                        ApplyAfterSeparator1 = reader.ReadBoolean(),
                        DeletePageMode = (DeleteMode) reader.ReadInt32(),
                        DeleteCondition = (ApplyDeleteCondition) reader.ReadInt32(),
                        DeleteConditionFieldId = reader.ReadGuid(),
                        RotatePageFieldId = reader.ReadGuid(),
                        Rules = ExtractSettings.DeserializeExtractRules( reader ),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                case 3:
                    return new SeparateDocumentSettings
                    {
                        SeparatePageMode1 = (SeparateMode) reader.ReadInt32(),
                        SeparatePageCount1 = reader.ReadInt32(),
                        SeparateCondition1 = (ApplySeparateCondition) reader.ReadInt32(),
                        SeparateConditionFieldId1 = reader.ReadGuid(),
                        ApplyAfterSeparator1 = reader.ReadBoolean(),
                        SeparatePageMode2 = (SeparateMode) reader.ReadInt32(),
                        SeparatePageCount2 = reader.ReadInt32(),
                        SeparateCondition2 = (ApplySeparateCondition) reader.ReadInt32(),
                        SeparateConditionFieldId2 = reader.ReadGuid(),
                        ApplyAfterSeparator2 = reader.ReadBoolean(),
                        DeletePageMode = (DeleteMode) reader.ReadInt32(),
                        DeleteCondition = (ApplyDeleteCondition) reader.ReadInt32(),
                        DeleteConditionFieldId = reader.ReadGuid(),
                        RotatePageFieldId = reader.ReadGuid(),
                        Rules = ExtractSettings.DeserializeExtractRules( reader ),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                case 4:
                    return new SeparateDocumentSettings
                    {
                        Description = reader.ReadString(),
                        SeparatePageMode1 = (SeparateMode) reader.ReadInt32(),
                        SeparatePageCount1 = reader.ReadInt32(),
                        SeparateCondition1 = (ApplySeparateCondition) reader.ReadInt32(),
                        SeparateConditionFieldId1 = reader.ReadGuid(),
                        ApplyAfterSeparator1 = reader.ReadBoolean(),
                        SeparatePageMode2 = (SeparateMode) reader.ReadInt32(),
                        SeparatePageCount2 = reader.ReadInt32(),
                        SeparateCondition2 = (ApplySeparateCondition) reader.ReadInt32(),
                        SeparateConditionFieldId2 = reader.ReadGuid(),
                        ApplyAfterSeparator2 = reader.ReadBoolean(),
                        DeletePageMode = (DeleteMode) reader.ReadInt32(),
                        DeleteCondition = (ApplyDeleteCondition) reader.ReadInt32(),
                        DeleteConditionFieldId = reader.ReadGuid(),
                        RotatePageFieldId = reader.ReadGuid(),
                        Rules = ExtractSettings.DeserializeExtractRules( reader ),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                // This layout must stay in step with Serialize field by field, because the reader
                // has no field names to resynchronize on.
                case 5:
                    return new SeparateDocumentSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        SeparatePageMode1 = (SeparateMode) reader.ReadInt32(),
                        SeparatePageCount1 = reader.ReadInt32(),
                        SeparateCondition1 = (ApplySeparateCondition) reader.ReadInt32(),
                        SeparateConditionFieldId1 = reader.ReadGuid(),
                        ApplyAfterSeparator1 = reader.ReadBoolean(),
                        SeparatePageMode2 = (SeparateMode) reader.ReadInt32(),
                        SeparatePageCount2 = reader.ReadInt32(),
                        SeparateCondition2 = (ApplySeparateCondition) reader.ReadInt32(),
                        SeparateConditionFieldId2 = reader.ReadGuid(),
                        ApplyAfterSeparator2 = reader.ReadBoolean(),
                        DeletePageMode = (DeleteMode) reader.ReadInt32(),
                        DeleteCondition = (ApplyDeleteCondition) reader.ReadInt32(),
                        DeleteConditionFieldId = reader.ReadGuid(),
                        RotatePageFieldId = reader.ReadGuid(),
                        Rules = ExtractSettings.DeserializeExtractRules( reader ),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                // Any unknown version, including 1 or a newer one, fails here instead of being
                // read with a wrong layout.
                default:
                    throw new DeserializeException( GetType(), version );
            }
        }

        /// <summary>
        /// Always writes version 5. A change to this layout needs a new version number and a
        /// matching case in Deserialize.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write( 5 );

            writer.Write( Description );
            writer.Write( HighlightColorIndex );

            writer.Write( (int) SeparatePageMode1 );
            writer.Write( SeparatePageCount1 );
            writer.Write( (int) SeparateCondition1 );
            writer.Write( SeparateConditionFieldId1 );
            writer.Write( ApplyAfterSeparator1 );

            writer.Write( (int) SeparatePageMode2 );
            writer.Write( SeparatePageCount2 );
            writer.Write( (int) SeparateCondition2 );
            writer.Write( SeparateConditionFieldId2 );
            writer.Write( ApplyAfterSeparator2 );

            writer.Write( (int) DeletePageMode );
            writer.Write( (int) DeleteCondition );
            writer.Write( DeleteConditionFieldId );

            writer.Write( RotatePageFieldId );

            ExtractSettings.SerializeRules( writer, Rules );

            writer.Write( NextActionOffsets );
        }

        /// <summary>
        /// Opens the setup dialog modally over the parent with this instance and reports true only
        /// when it closes with OK.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using( var dialog = new SeparateDocumentSetupDialog( appSettings, this, actionNumber, serverInfo, groupNames, workflowId, workflowName, passwords, fitTypes, pageSize, jpegQuality, fields ) )
            {
                return DialogResult.OK == dialog.ShowDialog( parent );
            }
        }

        /// <summary>
        /// Builds a one-line summary. With Description "Invoices" and three rules, two of them
        /// enabled, it returns "Invoices, 3 rules (2 enabled)". The count in brackets appears only
        /// when some rules are disabled.
        /// </summary>
        public string Settings(Field[] fields)
        {
            var result = string.IsNullOrWhiteSpace( Description )
                ? ""
                : Description + ", ";
            result += string.Format( 1 == Rules.Length ? "{0} rule" : "{0} rules", Rules.Length );

            // Counts enabled rules separately, because disabled rules still appear in the total.
            var enabled = Rules.Count( rule => rule.Enabled );
            if( Rules.Length != enabled )
                result += string.Format( " ({0} enabled)", enabled );

            return result;
        }

        /// <summary>
        /// Runs the split in a separate MS_Organize.exe process. It writes the inputs, waits for
        /// the process while it shows progress, and then loads the split results. It also replaces
        /// document.PageProcessing with the processed values.
        /// </summary>
        public SeparateDocuments Apply(string documentActionTempDirectory, string documentProcessedDirectory, ServerInfo serverInfo, LicenseInfo licenseInfo, int editingActionIndex, int actionIndex, WfDocument document, string documentStringId, int pageCount, ReportProgress reportProgress)
        {
            // Write Input File

            using( var writer = new TextSerializer( Path.Combine( documentActionTempDirectory, "Document.CBMSOrganize" ) ) )
            {
                // The label and version 1 written here are what the static Apply expects: the
                // label is read before that method is called, and the version is checked there.
                writer.Write( "SeparateDocument" );
                writer.Write( 1 );
                Serialize( writer );
                writer.Write( documentProcessedDirectory );
                writer.Write( serverInfo );
                writer.Write( licenseInfo );
                writer.Write( editingActionIndex );
                writer.Write( actionIndex );
                writer.Write( document ); // Must be before document.WorkflowDefinition
                writer.Write( document.WorkflowDefinition );
                writer.Write( pageCount );
            }

            // Any results file from an earlier run is removed before the run, so a stale file
            // cannot be read if the process writes none.
            var outputFile = Path.Combine( documentActionTempDirectory, "Results.CBMSOrganize" );
            Utilities.DeleteFile( outputFile );


            // Execute

            var progressFile = Path.Combine( documentActionTempDirectory, "SeparateDocument.ZALSANORProgress" );
            // A leftover progress file is removed so the polling loop does not show numbers from
            // an earlier run.
            Utilities.DeleteFile( progressFile );

            // The argument tells the child process which root the action directory sits under. "1"
            // means the system temp path, "0" means the MetaServer data directory, followed by the
            // rest of the path. For example, a temp path "C:\Temp\" is trimmed to "C:\Temp", and
            // the directory "C:\Temp\Job" becomes "1\Job". The "0" branch assumes the directory
            // starts with the data directory.
            var tempDirectory = Path.GetTempPath().Trim( '\\' );
            var dataDirectory = MsEnvironment.GetSpecialName( MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "" );
            var arguments = documentActionTempDirectory.StartsWith( tempDirectory )
                ? "1" + documentActionTempDirectory.Substring( tempDirectory.Length )
                : "0" + documentActionTempDirectory.Substring( dataDirectory.Length );

            using( var process
                = new Process
                {
                    StartInfo =
                    {
                        FileName = "MS_Organize.exe",
                        Arguments = arguments,
                        WindowStyle = ProcessWindowStyle.Normal,
                        UseShellExecute = false
                    }
                } )
            {
                // The loop polls once a second until the process exits, so the last progress
                // update can lag by up to a second.
                process.Start();

                do
                {
                    Thread.Sleep( 1000 );

                    try
                    {
                        // PFV writes the progress file as a 0-based page index and a page count.
                        // For example, "3" and "10" are shown as "Page 4 of 10". Any read or parse
                        // error is ignored, because the file may not exist yet or may be half
                        // written.
                        var lines = File.ReadAllLines( progressFile );
                        reportProgress( "Page " + (1+Convert.ToInt32( lines[0] )) + " of " + lines[1] );
                    }
                    catch
                    {
                    }
                } while( !process.HasExited );

                // The exit code is read only after HasExited is true, as Process requires.
                var exitCode = process.ExitCode;

                Utilities.DeleteFile( progressFile );

                // On a non-zero exit the error is rebuilt from the results file, which the child
                // process is expected to have filled with exception details.
                if( exitCode != 0 )
                    throw ExternalExeException.Deserialize( "", process.StartInfo.FileName, documentStringId, exitCode, outputFile );
            }


            // Write Result

            SeparateDocument[] result;
            using( var reader = new TextDeserializer( outputFile ) )
            {
                var processed = reader.ReadString();
                var version = reader.ReadInt32();

                // The header must match the "Processed" string and version 2 written by the static
                // Apply. Anything else is treated as an unreadable result.
                if( "Processed" != processed || 2 != version )
                    throw new DeserializeException( GetType(), processed, version );

                result = reader.ReadArray<SeparateDocument>();

                // This replaces the caller's document page processing with the child's copy, which
                // may have been changed by the extract rules.
                document.PageProcessing = reader.ReadArray<VrsPageProcessing>();
            }

            return new SeparateDocuments( result );
        }

        /// <summary>
        /// Reads the input file that the instance Apply wrote, with the reader already past the
        /// label. It runs the in-process split and writes "Results.CBMSOrganize" with the header,
        /// version and field order that the instance Apply checks.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            var dataDirectory = MsEnvironment.GetSpecialName( MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "" );
            var db = new MetaServerDbManager( Path.Combine( dataDirectory, "DB" ), false );
            var resources = new AzureResourceManager( Path.Combine( dataDirectory, "Resources" ) );

            // Only input version 1 is understood, and other versions throw with the label for
            // context.
            var version = reader.ReadInt32();
            if( 1 == version )
            {
                // These reads mirror the writes in the instance Apply one for one, so the order
                // must change in both places together.
                var separateDocumentSettings = reader.Read<SeparateDocumentSettings>();
                var documentProcessedDirectory = reader.ReadString();
                var serverInfo = reader.Read<ServerInfo>();
                var licenseInfo = reader.Read<LicenseInfo>();
                var editingActionIndex = reader.ReadInt32();
                var actionIndex = reader.ReadInt32();
                var document = reader.Read<WfDocument>(); // Must be before document.WorkflowDefinition
                var diskDocument = reader.Read<WorkflowDefinition>();
                var pageCount = reader.ReadInt32();

                // The reader is closed before the long-running split starts, so the input file is
                // not held open during it.
                reader.Close();

                // This resolves to the overload that takes a WorkflowDefinition. It runs PFV with
                // no progress callback, so progress reaches the parent process only through the
                // progress file.
                var separateDocuments
                    = separateDocumentSettings.Apply(
                        documentActionTempDirectory,
                        documentProcessedDirectory,
                        serverInfo,
                        licenseInfo,
                        editingActionIndex,
                        actionIndex,
                        document,
                        diskDocument,
                        pageCount );

                // Written after Apply returns, so the field values and PageProcessing that the
                // rules changed are included.
                using( var writer = new TextSerializer( Path.Combine( documentActionTempDirectory, "Results.CBMSOrganize" ) ) )
                {
                    writer.Write( "Processed" );
                    writer.Write( 2 );
                    writer.Write( separateDocuments );
                    writer.Write( document.PageProcessing );
                }
            }
            else
            {
                throw new DeserializeException( "SeparateDocument", label, version );
            }
        }

        // Operations should not change anything other than SeparateDocument and WfDocument

        public SeparateDocument[] Apply(string documentActionTempDirectory, string documentProcessedDirectory, ServerInfo serverInfo, LicenseInfo licenseInfo, int editingActionIndex, int actionIndex, WfDocument document, WorkflowDefinition workflowDefinition, int pageCount, ReportProgress reportProgress = null)
        {
            // Attaches the workflow definition that was read separately to the document before the
            // rules run. It then delegates to the splitting Apply, with PFV as the per-page
            // producer and "MetaServer" as the database module.
            document.WorkflowDefinition = workflowDefinition;

            return Apply(
                serverInfo,
                licenseInfo,
                editingActionIndex,
                actionIndex,
                document,
                new DocumentDirectories( documentProcessedDirectory, documentActionTempDirectory, "" ),
                pageCount,
                new PagesFieldValues( PFV ),
                "MetaServer",
                reportProgress );
        }

        /// <summary>
        /// Runs every enabled extract rule once per page. Each page starts from a fresh deep copy
        /// of the document's original field values, so values from one page do not leak into the
        /// next. It returns one deep-copied dictionary per page, in page order.
        /// </summary>
        static List<IDictionary<Guid, FieldValue>> PFV(ServerInfo serverInfo, LicenseInfo licenseInfo, int editingActionIndex, int actionIndex, WfDocument document, DocumentDirectories documentDirectories, int pageCount, IExtractRule[] rules, string pdfFileName, DbManager db, ReportProgress reportProgress)
        {
            var result = new List<IDictionary<Guid, FieldValue>>();

            // The original dictionary is kept so that it can be restored in finally, whether the
            // loop succeeds or throws.
            var documentFieldValues = document.FieldValues;

            var pageIndex = 0;
            var ruleIndex = 0;
            var ruleLabel = String.Empty;

            try
            {
                for( pageIndex = 0; pageIndex < pageCount; pageIndex++ )
                {
                    // The rule number counts every rule, disabled ones too, so error messages give
                    // the rule's position in the full list.
                    ruleIndex = 0;
                    document.FieldValues = documentFieldValues.DeepCopy();

                    foreach( var rule in rules )
                    {
                        if( rule.Enabled )
                        {
                            // Write the progress file (for the benefit of out-of-process organizers).

                            try
                            {
                                // The progress file is rewritten before each enabled rule, so a
                                // page with no enabled rules never updates it.
                                File.WriteAllLines(
                                    Path.Combine( documentDirectories.DocumentActionTempDirectory, "SeparateDocument.ZALSANORProgress" ),
                                    new[] {pageIndex.ToString(), pageCount.ToString()} );
                            }
                            catch
                            {
                                // Ignore errors.
                            }

                            // Call the reporter Callback if there is one (mainly for Workflow Test dialog).
                            if( reportProgress != null )
                                reportProgress( "Page " + (1+pageIndex) + " of " + pageCount );

                            // The label is saved before the call, so an error message can name the
                            // rule that was running.
                            ruleLabel = rule.Label;

                            var separatePageInfo
                                = new SeparatePageInfo
                                {
                                    PageIndex = pageIndex,
                                    PdfFileName = pdfFileName
                                };

                            // Each rule gets the current page index and the PDF path, and changes
                            // document.FieldValues in place. That working copy is the one captured
                            // below.
                            rule.Apply( null, db, serverInfo, licenseInfo, false, false, separatePageInfo, documentDirectories, document );
                        }

                        ruleIndex++;
                    }

                    // This copies the values again, because the next page replaces
                    // document.FieldValues and later code must not share this page's dictionary.
                    result.Add( document.FieldValues.DeepCopy() );
                }
            }
            catch( Exception ex )
            {
                // The results for completed pages are discarded, and the error is rethrown with
                // 1-based page and rule numbers. For example, the second rule failing on the first
                // page gives "Page 1, Rule 2, label: message".
                result.Clear();

                var message = String.Format( "Page {0}, Rule {1}, {2}: {3}", pageIndex + 1, ruleIndex + 1, ruleLabel, ex.Message );

                var externalExeException = ex as ExternalExeException;
                // A DontStopQueueException reported by an external executable keeps its type, so
                // callers can tell it apart. Every other error becomes a plain Exception.
                if( externalExeException != null && externalExeException.ExceptionType.EndsWith( "DontStopQueueException" ) )
                    throw new DontStopQueueException( message, ex );

                throw new Exception( message, ex );
            }
            finally
            {
                // Runs on success and on failure, so the document always ends with its original
                // field values and not with the last page's working copy.
                document.FieldValues = documentFieldValues;
            }

            return result;
        }

        // Operations should not change anything other than SeparateDocument and WfDocument

        public SeparateDocument[] Apply(ServerInfo serverInfo, LicenseInfo licenseInfo, int editingActionIndex, int actionIndex, WfDocument document, DocumentDirectories documentDirectories, int pageCount, PagesFieldValues allPagesFieldValues, string dbManagerModuleId, ReportProgress reportProgress = null)
        {
            // Get Document Page Text and Positions

            var diskFile = document.DiskDocument.DiskFiles[0];
            // Only the first disk file's processed output is used as the PDF for all pages.
            var pdfFileName = Path.Combine( documentDirectories.DocumentProcessedDirectory, diskFile.ProcessedFileName );

            List<IDictionary<Guid, FieldValue>> pagesFieldValues;
            using( var db = new DbManager( dbManagerModuleId ) )
            {
                // The database exists only for the duration of the per-page extraction, and is
                // disposed before the page values are interpreted.
                pagesFieldValues = allPagesFieldValues( serverInfo, licenseInfo, editingActionIndex, actionIndex, document, documentDirectories, pageCount, Rules, pdfFileName, db, reportProgress );
            }

            // The Azure and AzureForm activity logs that the rules may have opened are closed once
            // extraction ends.
            ActivityLog.Close( documentDirectories.DocumentActionTempDirectory, ActivityLog.Tag.Azure, true );
            ActivityLog.Close( documentDirectories.DocumentActionTempDirectory, ActivityLog.Tag.AzureForm, true );

            // Get Page Rotations

            var pageIndexes = new List<int>();
            var pageRotations = new List<int>();

            // Builds parallel lists of page index and rotation in degrees. LeftToRight needs none,
            // RightToLeft gets 180, BottomToTop gets 90 and TopToBottom gets 270. Pages not listed
            // are given rotation 0 later.
            if( !Guid.Empty.Equals( RotatePageFieldId ) )
            {
                for( var pageIndex = 0; pageIndex < pageCount; pageIndex++ )
                {
                    switch( pagesFieldValues[pageIndex].GetValue( RotatePageFieldId ).Value.SourceInfo( null ).Orientation )
                    {
                        case Controls.Orientation.LeftToRight:
                            break;

                        case Controls.Orientation.RightToLeft:
                            pageIndexes.Add( pageIndex);
                            pageRotations.Add( 180 );
                            break;

                        case Controls.Orientation.BottomToTop:
                            pageIndexes.Add( pageIndex );
                            pageRotations.Add( 90 );
                            break;

                        case Controls.Orientation.TopToBottom:
                            pageIndexes.Add( pageIndex );
                            pageRotations.Add( 270 );
                            break;
                    }
                }
            }

            // Get Page Deletions

            var deletedPages = new List<int>();

            // IfField deletions are decided here. Separator deletions can only be added once the
            // separator pages are known, below.
            switch( DeletePageMode )
            {
                case DeleteMode.IfField:
                {
                    for( var pageIndex = 0; pageIndex < pageCount; pageIndex++ )
                    {
                        var deletePage = false;
                        // The field text is built with spaces as separators, and a page is tested
                        // only on whether that text is empty.
                        var deleteValue = pagesFieldValues[pageIndex].GetValue( DeleteConditionFieldId ).Value.Text( " ", "", " ", true );

                        switch( DeleteCondition )
                        {
                            case ApplyDeleteCondition.NotEmpty:
                                deletePage = !String.IsNullOrEmpty( deleteValue );
                                break;

                            case ApplyDeleteCondition.Empty:
                                deletePage = String.IsNullOrEmpty( deleteValue );
                                break;
                        }

                        if( deletePage )
                            deletedPages.Add( pageIndex );
                    }
                }
                    break;

                case DeleteMode.None:
                    // Nothing to do.
                    break;

                case DeleteMode.Separator:
                    // Page Deletions within loop below.
                    break;
            }

            // Split Document

            var separatorIndexes1 = Separators( pageCount, pagesFieldValues, SeparatePageMode1, SeparatePageCount1,
                SeparateCondition1, SeparateConditionFieldId1, ApplyAfterSeparator1 );

            // The first call may overwrite entries in pagesFieldValues when ApplyAfterSeparator1
            // is set. The second rule therefore sees the list as the first call left it, so the
            // order of the calls matters.
            var separatorIndexes2 = Separators( pageCount, pagesFieldValues, SeparatePageMode2, SeparatePageCount2,
                SeparateCondition2, SeparateConditionFieldId2, ApplyAfterSeparator2 );

            // In Separator mode the separator pages are dropped from the output. They still mark
            // where documents start or end.
            if( DeletePageMode == DeleteMode.Separator )
            {
                deletedPages.AddRange( separatorIndexes1 );
                deletedPages.AddRange( separatorIndexes2 );
            }

            var endIndexes = new List<int>();
            // A page that one rule ends after and the other ends before adds its ends out of order,
            // so they are sorted below. Both rules may add the same end, which then yields an empty
            // range that is dropped below.
            for( var pageIndex = 0; pageIndex < pageCount; pageIndex++ )
            {
                // A separator applied after ends the range past itself. For example, separators at
                // pages 0, 2 and 4 give ends 1, 3 and 5 when applied after, and ends 0, 2 and 4
                // when applied before.
                if( separatorIndexes1.Contains( pageIndex ) )
                {
                    endIndexes.Add( ApplyAfterSeparator1
                        ? pageIndex + 1
                        : pageIndex );
                }

                if( separatorIndexes2.Contains( pageIndex ) )
                {
                    endIndexes.Add( ApplyAfterSeparator2
                        ? pageIndex + 1
                        : pageIndex );
                }
            }

            endIndexes.Sort();

            var result = new List<SeparateDocument>();

            // The last range always ends at pageCount. If a separator already ends there, no
            // second end is added.
            if( !endIndexes.Contains( pageCount ) )
                endIndexes.Add( pageCount );

            {
                // Ranges run from the previous end up to each end, excluding the end. For example,
                // with pageCount 6 and ends 0, 2, 4 and 6, the ranges are [0,0), [0,2), [2,4) and
                // [4,6). The first range is empty and is dropped.
                var startIndex = 0;
                foreach( var endIndex in endIndexes )
                {
                    var innerSeparatePages = new List<int>();
                    var innerSeparateRotations = new List<int>();

                    // Deleted pages are skipped, and each kept page takes its rotation from the
                    // parallel lists, or 0 if it is not listed.
                    for( var pageIndex = startIndex; pageIndex < endIndex; pageIndex++ )
                    {
                        if( !deletedPages.Contains( pageIndex ) )
                        {
                            innerSeparatePages.Add( pageIndex );

                            var pagesIndex = pageIndexes.IndexOf( pageIndex );

                            innerSeparateRotations.Add( -1 == pagesIndex
                                ? 0
                                : pageRotations[pagesIndex] );
                        }
                    }

                    // A range is dropped when it is empty or when all its pages were deleted.
                    if( 0 < innerSeparatePages.Count )
                    {
                        // Each document takes the field values of its range's first page, even if
                        // that page was deleted. In apply-after mode, Separators places the
                        // separator page's values at that index.
                        var separateDocument
                            = new SeparateDocument
                            {
                                FileFormat = document.FileFormat,
                                PdfFormat = document.PdfFormat,
                                PageIndexes = innerSeparatePages.ToArray(),
                                Rotations = innerSeparateRotations.ToArray(),
                                FieldValues = pagesFieldValues[startIndex]
                            };

                        result.Add( separateDocument );
                    }

                    // The next range starts where this one ended.
                    startIndex = endIndex;
                }

                return result.ToArray();
            }
        }


        /// <summary>
        /// Returns the separator page indexes for one rule, in ascending order. In IfField mode
        /// with applyAfterSeparator set, it also writes into the caller's pagesFieldValues list.
        /// </summary>
        static List<int> Separators(int pageCount, List<IDictionary<Guid, FieldValue>> pagesFieldValues, SeparateMode separatePageMode, int separatePageCount, ApplySeparateCondition separateCondition, Guid separateConditionFieldId, bool applyAfterSeparator)
        {
            // This is a shallow copy of the list taken on entry, so conditions are read from page
            // values as they were when the call began.
            var modifiedPagesFieldValues = new List<IDictionary<Guid, FieldValue>>( pagesFieldValues );

            var separatorIndexes = new List<int>();

            switch( separatePageMode )
            {
                case SeparateMode.EveryNPage:
                    // For example, with 7 pages and a count of 3, the separators are pages 0, 3
                    // and 6.
                    for( var pageIndex = 0; pageIndex < pageCount; pageIndex += separatePageCount )
                    {
                        separatorIndexes.Add( pageIndex );
                    }
                    break;

                case SeparateMode.IfField:
                {
                    var previousValue = string.Empty;

                    for( var pageIndex = 0; pageIndex < pageCount; pageIndex++ )
                    {
                        // Pages whose field text is empty are never separators. They also leave
                        // previousValue unchanged, so a value is compared with the last
                        // separator's value across any gaps.
                        var value = modifiedPagesFieldValues[pageIndex].GetValue( separateConditionFieldId ).Value.Text( " ", "", " ", true );
                        if( !String.IsNullOrEmpty( value ) )
                        {
                            bool conditionIsSatisfied = false;
                            switch( separateCondition )
                            {
                                case ApplySeparateCondition.NotEmpty:
                                    conditionIsSatisfied = true;
                                    break;

                                case ApplySeparateCondition.Changes:
                                    // previousValue starts empty, so the first non-empty value
                                    // always counts as a change. For example, the values "A", "a",
                                    // "" and "B" give separators at pages 0 and 3.
                                    conditionIsSatisfied = 0 != String.Compare( previousValue, value, StringComparison.CurrentCultureIgnoreCase );
                                    break;
                            }

                            if( conditionIsSatisfied )
                            {
                                if( applyAfterSeparator )
                                {
                                    // The target is the first page of the group that this
                                    // separator closes: page 0 for the first separator, otherwise
                                    // the page after the previous separator. For example, with an
                                    // earlier separator at page 2 and this one at page 5, the
                                    // values of page 5 are copied to page 3.
                                    int targetIndex = 0 == separatorIndexes.Count
                                        ? 0
                                        : separatorIndexes[separatorIndexes.Count - 1] + 1;

                                    if( targetIndex != pageIndex )
                                        pagesFieldValues[targetIndex] = pagesFieldValues[pageIndex];
                                }

                                // The satisfying value becomes the comparison base for the Changes
                                // condition.
                                separatorIndexes.Add( pageIndex );
                                previousValue = value;
                            }
                        }
                    }
                }
                    break;

                case SeparateMode.None:
                    // Nothing to do.
                    break;
            }

            return separatorIndexes;
        }

        /// <summary>
        /// Collects every word group with a size from all lines of all field values, each group
        /// once, in the order first seen.
        /// </summary>
        static IEnumerable<WordGroup> AllWordGroups(IDictionary<Guid, FieldValue> documentFieldValues)
        {
            var wordGroups = new List<WordGroup>();
            // The Where filter is evaluated lazily as the loop runs, so its Contains check sees
            // the groups already added in the loop body, and a group met twice is added only once.
            foreach( var wordGroup in documentFieldValues.Values.SelectMany(
                       documentFieldValue => documentFieldValue.Value.Lines,
                       (documentFieldValue, line) => new {documentFieldValue, line} ).SelectMany(
                       a => a.line.WordGroups,
                       (a, wordGroup) => new {a, wordGroup} ).Where(
                       a => a.wordGroup.HasSize && !wordGroups.Contains( a.wordGroup ) ).Select( a => a.wordGroup ) )
            {
                wordGroups.Add( wordGroup );
            }

            return wordGroups;
        }
    }
}
