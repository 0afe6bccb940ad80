using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Pdf;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ApplySeparation;
using EvlaNia.Actions.CheckValidity;
using EvlaNia.Actions.Classify;
using EvlaNia.Actions.DelayedApply;
using EvlaNia.Actions.Distribute;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.Organize;
using EvlaNia.Actions.Preorganize;
using EvlaNia.Actions.Preprocess;
using EvlaNia.Actions.Select;
using EvlaNia.Actions.Separate;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Actions.Validate.Fields.Number;
using EvlaNia.Actions.Validate.Fields.Text;
using EvlaNia.Document;
using EvlaNia.Text;
using MetaServer.Actions.Actions;
using MetaServer.Managers;
using MiroNor;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.ValidateOrganize
{
    /// <summary>
    /// The jobs as the server's queues run them: a workflow saved as the designer uploads it, a
    /// scanned PDF imported into its first action, then one turn of the action's queue (the steps
    /// ProcessAction.Start takes once its licence check has passed; no licence can be had here),
    /// and the branch the document goes on to.
    /// </summary>
    [Collection("MetaServer")]
    public class ServerQueueTests : IDisposable
    {
        private readonly Tests.Server.ServerQueue m_Server = new Tests.Server.ServerQueue();
        private string m_Root => m_Server.Root;
        private DocumentManager m_Documents => m_Server.Documents;

        public void Dispose() => m_Server.Dispose();

        /// <summary>
        /// Saves a workflow (an import from a folder, then the given actions), starts the managers
        /// and imports a PDF of the given page count into it.
        /// </summary>
        private WfDocument Start(Field[] fields, int pages, params IActionSettings[] actions)
        {
            string watched = Directory.CreateDirectory(Path.Combine(m_Root, "In")).FullName;
            var import = new ImportFromFolderSettings { WatchedDirectory = watched, NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            string path = m_Server.WriteWorkflow(new WorkflowDefinition(Guid.NewGuid(), "Test", true, DateTime.Now, "", fields, "", false, false, new IActionSettings[] { import }.Concat(actions).ToArray()));
            m_Server.StartManagers();
            // Behind the gate the licence has been read: its module table (here empty, licensing
            // nothing) is what the actions hand on to the helper programs.
            typeof(LicenseManager).GetField("m_ModulesLicenseInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(LicenseManager.Instance,
                new Dictionary<EvlaNia.Activation.LicenseInfo.MsModule, EvlaNia.Activation.ModuleLicenseInfo>());

            string batch = Path.Combine(watched, "scan.pdf");
            using (var pdf = new PdfDocumentProcessor())
            {
                pdf.CreateEmptyDocument(batch);
                for (int page = 0; page < pages; page++)
                    pdf.AddNewPage(new PdfRectangle(0, 0, 595, 842));
                pdf.SaveDocument(batch);
            }
            return Tests.Server.ServerQueue.Import(m_Documents, TextDeserializer.FromFile<WorkflowDefinition>(path), watched, "scan.pdf");
        }

        private int Run(ProcessAction queue, out int delaySeconds) => m_Server.RunQueueOnce(queue, out delaySeconds);

        private int Run(ProcessAction queue) => m_Server.RunQueueOnce(queue);

        private static readonly EvlaNia.MetaServer.ServerInfo Server = new EvlaNia.MetaServer.ServerInfo();

        private static ActionState[] States(WfDocument document) => document.WorkflowStatus.ActionsStates.Select(state => state.State).ToArray();

        /// <summary>An action that only marks where a branch leads.</summary>
        private static SelectSettings Mark() => new SelectSettings { NextActionOffsets = new[] { new int[0], new int[0] } };

        [Fact]
        public void SelectTakesTheDocumentOn()
        {
            WfDocument document = Start(new Field[0], 1, new SelectSettings { SelectAllAttachments = true, NextActionOffsets = new[] { new int[0], new[] { 1 } } }, Mark());

            Assert.Equal(1, Run(new SelectAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { ActionState.Done, ActionState.Done, ActionState.Ready }, States(document));
        }

        [Fact]
        public void DistributeSendsTheDocumentByItsFieldValue()
        {
            var country = new Field { Id = Guid.NewGuid(), FieldLabel = "Country" };
            var distribute = new DistributeSettings { FieldId = country.Id, Conditions = new[] { "NL", "BE" }, NextActionOffsets = new[] { new int[0], new[] { 1 }, new[] { 2 }, new[] { 3 } } };
            WfDocument document = Start(new[] { country }, 1, distribute, Mark(), Mark(), Mark());
            document.FieldValues[country.Id] = new FieldValue(new Block("be"));

            Assert.Equal(2, Run(new DistributeAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { ActionState.Skipped, ActionState.Ready, ActionState.Skipped }, States(document).Skip(2).ToArray());
        }

        [Fact]
        public void DistributeByMailSendsAFolderDocumentToElse()
        {
            var distribute = new DistributeSettings { IfEmail = true, Conditions = new string[0], NextActionOffsets = new[] { new int[0], new[] { 1 }, new[] { 2 }, new[] { 3 } } };
            WfDocument document = Start(new Field[0], 1, distribute, Mark(), Mark(), Mark());

            Assert.Equal(3, Run(new DistributeAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(ActionState.Ready, States(document)[4]);
        }

        [Fact]
        public void DelayedApplyHoldsTheDocumentThenAppliesItsValidation()
        {
            var delayed = new DelayedApplySettings { NextActionOffsets = new[] { new int[0], new[] { 0 }, new int[0], new[] { 1 }, new[] { 2 }, new int[0], new int[0] } };
            delayed.ValidationSettings.DelaySeconds = 3600;
            WfDocument document = Start(new Field[0], 1, delayed, Mark(), Mark());
            document.Validated.ValidatedAs = Validated.ValidatedType.Valid;

            Assert.Equal(1, Run(new DelayedApplyAction(Server, new QueueProgress(1), 50, new RefBoolean()), out int delaySeconds));
            Assert.Equal(1, delaySeconds);
            Assert.Equal(ActionState.Ready, States(document)[1]);

            // The delay over (it counts from when the action became ready), a validated document goes on as Valid.
            document.WorkflowStatus.ActionsStates[1].ReadyForDelayedApply = DateTime.Now.AddHours(-2);
            Assert.Equal(3, Run(new DelayedApplyAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { ActionState.Done, ActionState.Ready, ActionState.Skipped }, States(document).Skip(1).ToArray());
        }

        [Fact]
        public void ClassifyKnowsAFileOfTheChosenTypes()
        {
            var classify = new ClassifySettings { EmailType = (int)EmailType.Generic, ImageFileTypes = 2, NextActionOffsets = new[] { new[] { 1 }, new[] { 2 }, new int[0] } };
            WfDocument document = Start(new Field[0], 1, classify, Mark(), Mark());

            Assert.Equal(1, Run(new ClassifyAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(3, document.Classified.DocumentType);
            Assert.Equal(new[] { ActionState.Skipped, ActionState.Ready }, States(document).Skip(2).ToArray());
        }

        [Fact]
        public void ClassifySendsAFileOfAnotherTypeToError()
        {
            // TIF and JPG only: the imported PDF is not one of them.
            var classify = new ClassifySettings { EmailType = (int)EmailType.Generic, ImageFileTypes = 1 | 4, NextActionOffsets = new[] { new[] { 1 }, new[] { 2 }, new int[0] } };
            WfDocument document = Start(new Field[0], 1, classify, Mark(), Mark());

            Assert.Equal(0, Run(new ClassifyAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { ActionState.Ready, ActionState.Skipped }, States(document).Skip(2).ToArray());
        }

        [Fact]
        public void ClassifySelectsTwoAttachmentsOfTheSameName()
        {
            var classify = new ClassifySettings { EmailType = (int)EmailType.Generic, ImageFileTypes = 2, NextActionOffsets = new[] { new[] { 1 }, new[] { 2 }, new int[0] } };
            WfDocument document = Start(new Field[0], 1, classify, Mark(), Mark());
            document.Email.Attachments = new[] { new EmailAttachment("scan.pdf", "application/pdf"), new EmailAttachment("scan.pdf", "application/pdf") };

            Assert.Equal(1, Run(new ClassifyAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { 0, 1 }, document.Validated.SelectedAttachments);
        }

        private static PreprocessSettings Preprocess() => new PreprocessSettings { NextActionOffsets = new[] { new int[0], new[] { 1 }, new int[0], new int[0] } };

        /// <summary>The documents waiting at the given action: their page counts in set order.</summary>
        private int[] Waiting(Guid actionId)
        {
            var pages = new SortedList<int, int>();
            WfDocument document;
            while (null != (document = m_Documents.OpenFirstDocument(new MetaServer.Services.Workflows { All = true }, actionId, "[Test]", new string[0], out int actionIndex)))
                pages.Add(document.SetInfo.DocumentIndex, EvlaNia.PdfLib.Pdf.FilePageCount(Path.Combine(m_Documents.DocumentProcessedDirectory(document.Id), document.DiskDocument.DiskFiles[0].ProcessedFileName)));
            return pages.Values.ToArray();
        }

        [Fact]
        public void SeparateEveryTwoPagesThenApplyTheSeparation()
        {
            var separate = new SeparateDocumentSettings { SeparatePageMode1 = SeparateDocumentSettings.SeparateMode.EveryNPage, SeparatePageCount1 = 2, NextActionOffsets = new[] { new int[0], new[] { 1 }, new int[0] } };
            var apply = new ApplySeparationSettings { NextActionOffsets = new[] { new int[0], new int[0], new[] { 1 } } };
            WfDocument document = Start(new Field[0], 5, Preprocess(), separate, apply, Mark());

            int preprocessed = Run(new PreprocessAction(Server, new QueueProgress(1), 50, new RefBoolean()));
            Assert.True("" == document.Validated.ErrorMessage, document.Validated.ErrorMessage);
            Assert.Equal(1, preprocessed);
            Assert.Equal(5, document.DiskDocument.DiskFiles[0].ProcessedPageCount);
            int separated = Run(new SeparateDocumentAction(Server, new QueueProgress(1), 50, new RefBoolean()));
            Assert.True("" == document.Validated.ErrorMessage, document.Validated.ErrorMessage);
            Assert.Equal(1, separated);
            Assert.Equal(new[] { new[] { 0, 1 }, new[] { 2, 3 }, new[] { 4 } }, m_Documents.SeparateDocuments(document.Id).Documents.Select(d => d.PageIndexes).ToArray());
            Assert.Equal(3, document.SetInfo.DocumentCount);

            Assert.Equal(1, Run(new ApplySeparationAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal("", document.Validated.ErrorMessage);
            Assert.Equal(new[] { 2, 2, 1 }, Waiting(new SelectSettings().TypeId));
        }

        [Fact]
        public void SeparateByAnEmptyFieldGivesNoDocumentAndTakesTheEmptyBranch()
        {
            // Every page is to be deleted when its (empty) field is empty: nothing is left.
            var field = new Field { Id = Guid.NewGuid(), FieldLabel = "Barcode" };
            var separate = new SeparateDocumentSettings
            {
                DeletePageMode = SeparateDocumentSettings.DeleteMode.IfField,
                DeleteCondition = SeparateDocumentSettings.ApplyDeleteCondition.Empty,
                DeleteConditionFieldId = field.Id,
                NextActionOffsets = new[] { new int[0], new[] { 1 }, new[] { 2 } }
            };
            WfDocument document = Start(new[] { field }, 2, Preprocess(), separate, Mark(), Mark());

            Run(new PreprocessAction(Server, new QueueProgress(1), 50, new RefBoolean()));
            Assert.Equal(2, Run(new SeparateDocumentAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { ActionState.Skipped, ActionState.Ready }, States(document).Skip(3).ToArray());
        }

        [Fact]
        public void SeparateAndClassifyRefusesWithoutItsClassificationModule()
        {
            var classify = new EvlaNia.Actions.SeparateAndClassify.SeparateAndClassifySettings { NextActionOffsets = new[] { new int[0], new[] { 1 }, new int[0] } };
            WfDocument document = Start(new Field[0], 1, Preprocess(), classify, Mark());
            Run(new PreprocessAction(Server, new QueueProgress(1), 50, new RefBoolean()));

            Assert.Equal(0, Run(new SeparateAndClassifyAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal("Action #(2), Separate & Classify: Module 'AzureClassification' is not licensed.", document.Validated.ErrorMessage);
        }

        [Fact]
        public void PreprocessRefusesAFileThatIsNoPdf()
        {
            WfDocument document = Start(new Field[0], 1, Preprocess(), Mark());
            foreach (string imported in Directory.GetFiles(m_Documents.DocumentCreatedFilesDirectory(document.Id)))
                File.WriteAllText(imported, "not a PDF");

            Assert.Equal(0, Run(new PreprocessAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.StartsWith("Action #(1), Preprocess Document: ", document.Validated.ErrorMessage);
        }

        [Fact]
        public void ConvertToPdfAReplacesTheDocumentWithTheConvertedFile()
        {
            var pdfA = new EvlaNia.Actions.ConvertToPdfA.ConvertToPdfASettings { Convert = true, Format = 3, NextActionOffsets = new[] { new int[0], new[] { 1 }, new int[0] } };
            WfDocument document = Start(new Field[0], 1, Preprocess(), pdfA, Mark());
            Run(new PreprocessAction(Server, new QueueProgress(1), 50, new RefBoolean()));

            int converted = Run(new ConvertToPdfAAction(Server, new QueueProgress(1), 50, new RefBoolean()));
            Assert.True("" == document.Validated.ErrorMessage, document.Validated.ErrorMessage);
            Assert.Equal(1, converted);
            Assert.Equal("PDF/A-2b", pdfA.Apply(Path.Combine(m_Documents.DocumentProcessedDirectory(document.Id), document.DiskDocument.DiskFiles[0].ProcessedFileName)));
            Assert.Equal("PDF/A-2b", document.PdfACompliance);
        }

        [Fact]
        public void PreorganizeWithoutFormsMakesTheThumbnails()
        {
            var preorganize = new PreorganizeSettings { NextActionOffsets = new[] { new int[0], new[] { 1 }, new[] { 2 } } };
            WfDocument document = Start(new Field[0], 2, Preprocess(), preorganize, Mark(), Mark());
            Run(new PreprocessAction(Server, new QueueProgress(1), 50, new RefBoolean()));

            int preorganized = Run(new PreorganizeAction(Server, new QueueProgress(1), 50, new RefBoolean()));
            Assert.True("" == document.Validated.ErrorMessage, document.Validated.ErrorMessage);
            Assert.Equal(2, preorganized);
            Assert.Equal(new[] { ActionState.Skipped, ActionState.Ready }, States(document).Skip(3).ToArray());
            string thumbnails = Path.Combine(m_Documents.DocumentProcessedDirectory(document.Id), Path.ChangeExtension(document.DiskDocument.DiskFiles[0].ProcessedFileName, ".Thumbnails.PDF"));
            Assert.Equal(2, EvlaNia.PdfLib.Pdf.FilePageCount(thumbnails));
        }

        [Fact]
        public void PreorganizeSendsASurelyClassifiedDocumentToForms()
        {
            var type = new Field { Id = Guid.NewGuid(), FieldLabel = "Type" };
            var preorganize = new PreorganizeSettings { NextActionOffsets = new[] { new int[0], new[] { 1 }, new[] { 2 } } };
            preorganize.ValidationSettings.Mode = 1;
            preorganize.ValidationSettings.AlwaysCheck = false;
            preorganize.ValidationSettings.ClassifyFieldId = type.Id;
            WfDocument document = Start(new[] { type }, 1, Preprocess(), preorganize, Mark(), Mark());
            Run(new PreprocessAction(Server, new QueueProgress(1), 50, new RefBoolean()));
            var separated = new SeparateDocument { PageIndexes = new[] { 0 }, Rotations = new[] { 0 } };
            separated.FieldValues[type.Id] = new FieldValue(new Block("Invoice"));
            m_Documents.SaveSeparateDocuments(document.Id, new SeparateDocuments(new[] { separated }));

            Assert.Equal(1, Run(new PreorganizeAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { ActionState.Ready, ActionState.Skipped }, States(document).Skip(3).ToArray());
            // The classify field is kept for the organizer's preview.
            Assert.Equal(type.Id, m_Documents.SeparateDocuments(document.Id).ClassifyFieldId);
        }

        /// <summary>
        /// Organize is a person's work in the designer: it opens the document waiting there through
        /// the workflow service and closes it as valid with the documents it has organized (written
        /// as OrganizerControl.SetDocumentActionSettings writes them); Apply Separation then cuts them.
        /// </summary>
        [Fact]
        public void OrganizedDocumentsAreAppliedAsTheOrganizerLeftThem()
        {
            var organize = new OrganizeSettings { NextActionOffsets = new[] { new int[0], new int[0], new int[0], new[] { 1 }, new int[0], new int[0], new int[0] } };
            var apply = new ApplySeparationSettings { NextActionOffsets = new[] { new int[0], new int[0], new[] { 1 } } };
            WfDocument document = Start(new Field[0], 3, Preprocess(), organize, apply, Mark());
            Run(new PreprocessAction(Server, new QueueProgress(1), 50, new RefBoolean()));

            var service = new MetaServer.Services.WorkflowService();
            var remote = service.OpenNextDocument(new MetaServer.Services.Workflows { All = true }, new MetaServer.Services.RemoteDocumentId { ActionId = organize.TypeId, Id = new DateTime() }, "alice", new string[0], false, false);
            Assert.Equal(document.Id, remote.DocumentId.Id);
            var stream = new MemoryStream();
            using (var writer = new TextSerializer(stream))
            {
                writer.Write(3);
                writer.Write(new SeparateDocuments(new[] { new SeparateDocument { PageIndexes = new[] { 2, 0 }, Rotations = new[] { 0, 0 } }, new SeparateDocument { PageIndexes = new[] { 1 }, Rotations = new[] { 0 } } }));
            }
            service.CloseDocument(remote, "alice", false, 3, 1, "pc", "alice", 0, "", false, null, null, stream.ToArray());
            Assert.Equal(Validated.ValidatedType.Valid, document.Validated.ValidatedAs);
            Assert.Equal(ActionState.Ready, States(document)[3]);

            Assert.Equal(1, Run(new ApplySeparationAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { 2, 1 }, Waiting(new SelectSettings().TypeId));
        }

        private static CheckValiditySettings CheckValidity(params IValidateField[] fields)
        {
            var settings = new CheckValiditySettings { NextActionOffsets = new[] { new int[0], new[] { 1 }, new[] { 2 } } };
            settings.ValidationSettings.Fields = fields;
            return settings;
        }

        [Fact]
        public void CheckValiditySendsValidAndInvalidDocumentsTheirWays()
        {
            var number = new Field { Id = Guid.NewGuid(), FieldLabel = "Total" };
            var name = new Field { Id = Guid.NewGuid(), FieldLabel = "Name" };
            CheckValiditySettings settings = CheckValidity(new ValidateText(name.Id) { Name = "Name", FieldLabel = "Name", Required = true },
                new ValidateNumber { Name = "Total", FieldLabel = "Total", m_FieldId = number.Id, DecimalSeparator = ".", MinDecimals = 0, MaxDecimals = 2, MinimumValue = 1, MaximumValue = 1000 });

            WfDocument document = Start(new[] { number, name }, 1, settings, Mark(), Mark());
            document.FieldValues[name.Id] = new FieldValue(new Block("ACME"));
            document.FieldValues[number.Id] = new FieldValue(new Block("12.50"));
            Assert.Equal(1, Run(new CheckValidityAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { ActionState.Ready, ActionState.Skipped }, States(document).Skip(2).ToArray());
            // The next action gets the results: no field to look at first.
            Assert.Equal(-1, TextDeserializer.FromBytes<ValidateUISettings>(document.WorkflowStatus.ActionsStates[2].Settings).FieldIndex);
        }

        [Fact]
        public void CheckValiditySendsAnInvalidDocumentToInvalid()
        {
            var number = new Field { Id = Guid.NewGuid(), FieldLabel = "Total" };
            CheckValiditySettings settings = CheckValidity(new ValidateNumber { Name = "Total", FieldLabel = "Total", m_FieldId = number.Id, DecimalSeparator = ".", MinDecimals = 0, MaxDecimals = 2, MinimumValue = 1, MaximumValue = 1000 });

            WfDocument document = Start(new[] { number }, 1, settings, Mark(), Mark());
            document.FieldValues[number.Id] = new FieldValue(new Block("1000.01"));
            Assert.Equal(2, Run(new CheckValidityAction(Server, new QueueProgress(1), 50, new RefBoolean())));
            Assert.Equal(new[] { ActionState.Skipped, ActionState.Ready }, States(document).Skip(2).ToArray());
        }
    }
}
