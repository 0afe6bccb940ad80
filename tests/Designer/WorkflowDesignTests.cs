using System;
using System.IO;
using System.Linq;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.ApplySeparation;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Actions.Error;
using EvlaNia.Actions.ExportToEmail;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.OnHoldAction;
using EvlaNia.Actions.Repeat;
using EvlaNia.Actions.Separate;
using EvlaNia.Actions.Validate;
using EvlaNia.Controls.MainView;
using MiroNor;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.Designer
{
    /// <summary>
    /// The designer's workflow editing (WorkflowsControl's add, move up/down and delete buttons) goes through
    /// WorkflowDefinition's action list functions; the check before saving through WorkflowActions; publishing
    /// writes the workflow as &lt;Name&gt;.CBEvlaNia, the file the server loads.
    /// </summary>
    public class WorkflowDesignTests
    {
        // Action 0 is the workflow's e-mail alert; offsets are relative to the action that holds them.
        private static IActionSettings[] ImportThenExport() => new IActionSettings[]
        {
            new EmailAlertSettings { NextActionOffsets = new[] { new int[0], new int[0] } },
            new ImportFromFolderSettings { NextActionOffsets = new[] { new[] { -1 }, new[] { 1 } } },
            new ExportToFolderSettings { FileDiskDirectory = "A", NextActionOffsets = new[] { new[] { -2 }, new int[0], new int[0] } },
        };

        [Fact]
        public void AddingMovingAndDeletingActionsKeepsTheRoutes()
        {
            IActionSettings[] actions = ImportThenExport();
            var exportB = new ExportToFolderSettings { FileDiskDirectory = "B", NextActionOffsets = new[] { new int[0], new int[0], new int[0] } };

            // Added at the end: the last action now leads to it, and its error route goes back to action 0.
            int index = actions.Length;
            actions = WorkflowDefinition.InsertAction(actions, exportB, ref index, false);
            Assert.Equal(3, index);
            Assert.Equal(new[] { 1 }, actions[2].NextActionOffsets[1]);
            Assert.Equal(new[] { -3 }, actions[3].NextActionOffsets[0]);

            // B moved above A: the import still leads to A, A to B, and both error routes still reach action 0.
            actions = WorkflowDefinition.MoveActionUp(actions, 3);
            Assert.Equal(new[] { "B", "A" }, actions.Skip(2).Cast<ExportToFolderSettings>().Select(a => a.FileDiskDirectory));
            Assert.Equal(new[] { 2 }, actions[1].NextActionOffsets[1]);
            Assert.Equal(new[] { -1 }, actions[3].NextActionOffsets[1]);
            Assert.Equal(new[] { -2 }, actions[2].NextActionOffsets[0]);
            Assert.Equal(new[] { -3 }, actions[3].NextActionOffsets[0]);

            // A deleted: the path jumps around it, so the import now leads to B.
            actions = WorkflowDefinition.DeleteAction(actions, 3);
            Assert.Equal(3, actions.Length);
            Assert.Equal("B", ((ExportToFolderSettings)actions[2]).FileDiskDirectory);
            Assert.Equal(new[] { 1 }, actions[1].NextActionOffsets[1]);
            Assert.Equal(new[] { -2 }, actions[2].NextActionOffsets[0]);
        }

        [Fact]
        public void SavingRefusesARepeatInsideARepeatAndASeparationInsideARepeat()
        {
            IActionSettings Repeat(int repeat, int done) => new RepeatSettings { NextActionOffsets = new[] { new int[0], new[] { repeat }, new[] { done } } };
            var export = new ExportToFolderSettings { NextActionOffsets = new[] { new int[0], new int[0], new int[0] } };
            var import = new ImportFromFolderSettings { NextActionOffsets = new[] { new int[0], new[] { 1 } } };
            var alert = new EmailAlertSettings { NextActionOffsets = new[] { new int[0], new int[0] } };

            // import -> repeat(2) -repeat-> repeat(3) -repeat-> export
            var nested = new IActionSettings[] { alert, import, Repeat(1, 2), Repeat(1, 1), export };
            Assert.True(WorkflowActions.HasRepeatInsideRepeat(nested, out int outer, out int inner));
            Assert.Equal((2, 3), (outer, inner));
            Assert.False(WorkflowActions.HasSeparateInsideRepeat(nested, out _, out _));

            // Only the repeat route counts: a repeat reached from the "done" route is not inside.
            var after = new IActionSettings[] { alert, import, Repeat(2, 1), Repeat(1, 1), export };
            Assert.False(WorkflowActions.HasRepeatInsideRepeat(after, out outer, out inner));
            Assert.Equal((-1, -1), (outer, inner));

            var separation = new ApplySeparationSettings { NextActionOffsets = new[] { new int[0], new[] { 1 }, new int[0] } };
            var separating = new IActionSettings[] { alert, import, Repeat(1, 2), separation, export };
            Assert.True(WorkflowActions.HasSeparateInsideRepeat(separating, out outer, out int separate));
            Assert.Equal((2, 3), (outer, separate));
        }

        [Fact]
        public void PublishingASeparationPutsTheProcessedSetEmailRightAfterTheOnHoldAction()
        {
            // A new workflow's e-mail alert, a separation added as the Workflows view adds it: Apply Separation after it,
            // the on-hold (Processed Set) action last, its e-mail export enabled in its dialog.
            IActionSettings[] actions = { new EmailAlertSettings { NextActionOffsets = new[] { new int[0], new int[0] } } };
            int index = 1;
            actions = WorkflowDefinition.InsertAction(actions, new SeparateDocumentSettings { NextActionOffsets = new[] { new int[0], new int[0], new int[0] } }, ref index, false);
            index = 2;
            actions = WorkflowDefinition.InsertAction(actions, new ApplySeparationSettings { NextActionOffsets = new[] { new[] { -1 }, new int[0], new int[0] } }, ref index, false);
            index = 3;
            var onHold = new OnHoldActionSettings { NextActionOffsets = new[] { new[] { -1 }, new int[0] } };
            actions = WorkflowDefinition.InsertAction(actions, onHold, ref index, false);
            onHold.ExportToEmail.Enabled = true;
            onHold.ExportToEmail.To = "sets@mail.example";

            IActionSettings[] published = WorkflowsControl.AfterEditing(actions);

            Assert.Equal(new[] { typeof(EmailAlertSettings), typeof(SeparateDocumentSettings), typeof(ApplySeparationSettings), typeof(OnHoldActionSettings),
                typeof(ExportToEmailSettings), typeof(ErrorSettings) }, published.Select(a => a.GetType()));
            var export = (ExportToEmailSettings)published[4];
            Assert.Equal((true, "sets@mail.example"), (export.Enabled, export.To));
            // Apply Separation's Processed Set route reaches the on-hold action, which leads to the export; the alert to the error action.
            Assert.Equal(new[] { 1 }, published[2].NextActionOffsets[1]);
            Assert.Equal(new[] { new[] { -3 }, new[] { 1 } }, published[3].NextActionOffsets);
            Assert.Equal(new[] { new[] { -4 }, new int[0] }, export.NextActionOffsets);
            Assert.Equal(new[] { 5 }, published[0].NextActionOffsets[1]);
        }

        [Fact]
        public void PublishingTwoImportsPutsEachImportsPreprocessRightAfterIt()
        {
            // Two folder imports, both leading to the export.
            IActionSettings[] actions = ImportThenExport();
            int index = 2;
            actions = WorkflowDefinition.InsertAction(actions, new ImportFromFolderSettings { NextActionOffsets = new[] { new int[0], new[] { 1 } } }, ref index, true);

            IActionSettings[] published = WorkflowsControl.AfterEditing(actions);

            // Each Preprocess carries its import's editing index; the error action comes last.
            Assert.Equal(new[] { 0, 1, 1, 2, 2, 3, 4 }, published.Select(a => a.EditingActionIndex));
            Assert.IsType<ErrorSettings>(published[6]);
            // Each import leads to its Preprocess, each Preprocess on to the export; the alert to the error action.
            Assert.Equal(new[]
            {
                new[] { new int[0], new[] { 6 } },
                new[] { new[] { -1 }, new[] { 1 } }, new[] { new[] { -2 }, new[] { 3 } },
                new[] { new[] { -3 }, new[] { 1 } }, new[] { new[] { -4 }, new[] { 1 } },
                new[] { new[] { -5 }, new int[0], new int[0] },
            }, published.Take(6).Select(a => a.NextActionOffsets));
        }

        [Fact]
        public void APublishedValidateOpensForEditingWithAllItsRoutes()
        {
            // Validate's route 3 leads nowhere, route 4 to export A, routes 5 and 6 to export B.
            IActionSettings[] actions = ImportThenExport();
            int index = 2;
            actions = WorkflowDefinition.InsertAction(actions, new ValidateSettings { NextActionOffsets = new[] { new int[0], new int[0], new int[0], new int[0], new int[0], new int[0], new int[0] } }, ref index, false);
            index = actions.Length;
            actions = WorkflowDefinition.InsertAction(actions, new ExportToFolderSettings { FileDiskDirectory = "B", NextActionOffsets = new[] { new int[0], new int[0], new int[0] } }, ref index, false);
            int[][] routes = actions[2].NextActionOffsets;
            (routes[3], routes[4], routes[5], routes[6]) = (new int[0], new[] { 1 }, new[] { 2 }, new[] { 2 });
            routes = routes.DeepCopy();

            IActionSettings[] published = WorkflowsControl.AfterEditing(actions);
            var beforeEditing = typeof(WorkflowsControl).GetMethod("BeforeEditing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var edited = (IActionSettings[])beforeEditing.Invoke(null, new object[] { published });

            Assert.Equal(actions.Select(a => a.GetType()), edited.Select(a => a.GetType()));
            Assert.Equal(routes.Skip(3), edited[2].NextActionOffsets.Skip(3));
        }

        [Fact]
        public void APublishedWorkflowLoadsBackWithItsActionsRoutesAndFields()
        {
            string directory = Path.Combine(Path.GetTempPath(), "designer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                IActionSettings[] actions = ImportThenExport();
                int index = actions.Length;
                actions = WorkflowDefinition.InsertAction(actions, new RepeatSettings { NextActionOffsets = new[] { new int[0], new int[0], new int[0] } }, ref index, false);
                var field = new Field { Id = Guid.NewGuid(), FieldLabel = "Invoice number", ShowInOpenDialog = true };
                var workflow = new WorkflowDefinition(Guid.NewGuid(), "Invoices", true, new DateTime(2026, 1, 2, 3, 4, 5), "incoming invoices",
                    new[] { field }, "", true, false, actions);

                string path = Path.Combine(directory, workflow.Name + ".CBEvlaNia");
                workflow.ToFile(path);
                WorkflowDefinition loaded = TextDeserializer.FromFile<WorkflowDefinition>(path);

                Assert.Equal(workflow.WorkflowId, loaded.WorkflowId);
                Assert.Equal(("Invoices", true, "incoming invoices", true), (loaded.Name, loaded.Enabled, loaded.Description, loaded.LogEmail));
                Assert.Equal(workflow.TimeStamp, loaded.TimeStamp);
                Assert.Equal(field.Id, loaded.Fields.Single().Id);
                Assert.Equal("Invoice number", loaded.Fields.Single().FieldLabel);
                Assert.Equal(actions.Select(a => a.GetType()), loaded.Actions.Select(a => a.GetType()));
                Assert.Equal(actions.Select(a => a.NextActionOffsets), loaded.Actions.Select(a => a.NextActionOffsets));
                Assert.Equal("A", ((ExportToFolderSettings)loaded.Actions[2]).FileDiskDirectory);
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }
    }
}
