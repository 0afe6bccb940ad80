using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.Actions;
using EvlaNia.Actions.Distribute;
using EvlaNia.Actions.Validate.Conditions;
using EvlaNia.Actions.Validate.Fields;
using Xunit;

namespace Tests.ValidateOrganize
{
    /// <summary>
    /// A plain setup screen filled in and confirmed the way a person does it in the designer.
    /// </summary>
    public class SetupDialogTests
    {
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                    yield return child;
            }
        }

        [Fact]
        public void DistributeSetupWritesTheFieldAndOneConditionALine()
        {
            var fields = new[] { new Field { Id = Guid.NewGuid(), FieldLabel = "Country" }, new Field { Id = Guid.NewGuid(), FieldLabel = "Total" } };
            var settings = new DistributeSettings();
            using (var dialog = new DistributeSetupDialog(null, settings, "3", null, fields))
            {
                Assert.Equal("3 Distribute - Setup", dialog.Text);
                dialog.Show();
                var controls = All(dialog).ToList();
                controls.OfType<ComboBoxEdit>().Single().SelectedItem = fields[0];
                controls.OfType<MemoEdit>().Single().Lines = new[] { "NL", "", "BE" };
                controls.OfType<SimpleButton>().Single(button => "OK" == button.Text).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal(fields[0].Id, settings.FieldId);
            Assert.Equal(new[] { "NL", "BE" }, settings.Conditions);
        }

        /// <summary>Shows a setup screen and confirms it unchanged, as a person pressing OK.</summary>
        private static void Confirm(Form dialog)
        {
            using (dialog)
            {
                dialog.Show();
                var ok = (IButtonControl)dialog.GetType().GetField("btnOK", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(dialog)
                    ?? All(dialog).OfType<SimpleButton>().First(button => "OK" == button.Text);
                ok.PerformClick();
                Assert.True(DialogResult.OK == dialog.DialogResult, dialog.Text);
            }
        }

        /// <summary>The number field's screen opened on a rule with no zone yet: with the whole page chosen, OK keeps its other values.</summary>
        [Fact]
        public void NumberScreenKeepsARuleWithoutAZone()
        {
            var fields = new[] { new Field { Id = Guid.NewGuid(), FieldLabel = "Total" } };
            var amount = new EvlaNia.Actions.Validate.Fields.Number.ValidateNumber { Name = "Total", FieldLabel = "Total", m_FieldId = fields[0].Id, ImageSelection = null, MaxDecimals = 2, DecimalSeparator = ",", MaximumValue = 100 };
            var dialog = new EvlaNia.Actions.Validate.Fields.Number.ValidateNumberSetupDialog(new global::RaltaVik.AppSettings("Test"), amount, "1", new EvlaNia.MetaServer.ServerInfo(), new TestFolderSettings(), new string[0], 0, "", 80, fields, fields);
            ((DevExpress.XtraBars.BarButtonItem)dialog.GetType().GetField("btnSelectionTypePage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            Tests.Extract.ExtractSetupScreenTests.AnswerMessages(() => Confirm(dialog));
            Assert.Equal(new object[] { 2, ",", 100m }, new object[] { amount.MaxDecimals, amount.DecimalSeparator, (decimal)amount.MaximumValue });
        }

        /// <summary>
        /// This area's setup screens opened on settings already made: confirmed as they stand, they
        /// keep every value. The database screens (CSV database column, database field, database settings) connect to the PostgreSQL table through ODBC as they
        /// open. (The separate screen asks the server for its information through EvlaNia.exe.config's endpoints.)
        /// </summary>
        [Fact]
        public void SetupScreensKeepWhatIsSet()
        {
            var fields = new[] { new Field { Id = Guid.NewGuid(), FieldLabel = "Date" }, new Field { Id = Guid.NewGuid(), FieldLabel = "Total" } };
            global::RaltaVik.AppSettings appSettings = null;
            var designer = new global::RaltaVik.AppSettings("Test");
            var server = new EvlaNia.MetaServer.ServerInfo();

            var validation = new ValidationSettings { Description = "check", AllowReject = true, DelaySeconds = 30 };
            Confirm(new EvlaNia.Actions.Organize.OrganizeSetupDialog(designer, validation, "Organize", "2", server, fields));
            Confirm(new EvlaNia.Actions.Validate.ValidateSetupDialog(designer, validation, "Validate", "2", server, Guid.Empty, "", new string[0], 0, "", 80, fields));
            Assert.Equal(new object[] { "check", true, 30 }, new object[] { validation.Description, validation.AllowReject, validation.DelaySeconds });

            var text = new EvlaNia.Actions.Validate.Fields.Text.ValidateText(fields[1].Id) { Name = "Total", FieldLabel = "Total", Required = true };
            Confirm(new EvlaNia.Actions.Validate.Fields.Text.ValidateTextSetupDialog(designer, text, "1", server, new TestFolderSettings(), new string[0], 0, "", 80, fields, fields));
            Assert.True(text.Required);
            var amount = new EvlaNia.Actions.Validate.Fields.Number.ValidateNumber { Name = "Total", FieldLabel = "Total", m_FieldId = fields[1].Id, MaxDecimals = 2, DecimalSeparator = ",", MaximumValue = 100 };
            Confirm(new EvlaNia.Actions.Validate.Fields.Number.ValidateNumberSetupDialog(designer, amount, "1", server, new TestFolderSettings(), new string[0], 0, "", 80, fields, fields));
            Assert.Equal(new object[] { 2, ",", 100m }, new object[] { amount.MaxDecimals, amount.DecimalSeparator, (decimal)amount.MaximumValue });
            var day = new EvlaNia.Actions.Validate.Fields.Date.ValidateDate { Name = "Date", FieldLabel = "Date", m_FieldId = fields[0].Id, Required = true, Format = new[] { "", "FmDa,DD", ".", "FmDa,MM", ".", "FmDa,YYYY" } };
            Confirm(new EvlaNia.Actions.Validate.Fields.Date.ValidateDateSetupDialog(designer, day, "1", server, new TestFolderSettings(), new string[0], 0, "", 80, fields, fields));
            Assert.True(day.Required);
            Assert.Equal(6, day.Format.Length);
            var note = new EvlaNia.Actions.Validate.Fields.Note.ValidateNote(fields[1].Id) { Name = "Total", FieldLabel = "Total", Required = true };
            Confirm(new EvlaNia.Actions.Validate.Fields.Note.ValidateNoteSetupDialog(designer, note, "1", server, new TestFolderSettings(), new string[0], 0, "", 80, fields, fields));
            Assert.True(note.Required);
            var link = new EvlaNia.Actions.Validate.Fields.Hyperlink.ValidateHyperlink { FieldIds = new[] { fields[1].Id } };
            Confirm(new EvlaNia.Actions.Validate.Fields.Hyperlink.ValidateHyperlinkSetupDialog(designer, link, "1", server, new TestFolderSettings(), new string[0], 0, "", 80, fields, fields));
            Assert.Equal(fields[1].Id, link.FieldIds[0]);
            var csv = new EvlaNia.Actions.Validate.Fields.Csv.ValidateCsv(fields[1].Id) { Name = "Lines", FieldLabel = "Lines" };
            Confirm(new EvlaNia.Actions.Validate.Fields.Csv.ValidateCsvSetupDialog(designer, csv, "1", server, new TestFolderSettings(), new string[0], 0, "", 80, fields, fields));
            Assert.Equal(fields[1].Id, csv.FieldIds[0]);

            var apply = new EvlaNia.Actions.ApplySeparation.ApplySeparationSettings { Description = "cut" };
            Confirm(new EvlaNia.Actions.ApplySeparation.ApplySeparationSetupDialog(appSettings, apply, "4"));
            Assert.Equal("cut", apply.Description);

            var classify = new EvlaNia.Actions.SeparateAndClassify.SeparateAndClassifySettings { Description = "classes", FieldId = fields[1].Id, Deskew = true, AutoRotate = true, LowLevel = 40, VeryLowLevel = 10 };
            Confirm(new EvlaNia.Actions.SeparateAndClassify.SeparateAndClassifySetupDialog(appSettings, classify, "2", null, new string[0], Guid.Empty, "", new string[0], 0, "", 80, fields));
            Assert.Equal(new object[] { "classes", fields[1].Id, true, true, 40, 10 }, new object[] { classify.Description, classify.FieldId, classify.Deskew, classify.AutoRotate, classify.LowLevel, classify.VeryLowLevel });

            var number = new EvlaNia.Actions.Validate.Fields.Number.CalculateNumberSettings { FieldId1 = fields[1].Id, Operation = 2, Field2 = "1.5", RoundDown = true, CalculateTooltip = "times" };
            Confirm(new EvlaNia.Actions.Validate.Fields.Number.CalculateNumberSetupDialog(appSettings, number, fields, ".", 2));
            Assert.Equal(new object[] { fields[1].Id, 2, "1.5", true, "times" }, new object[] { number.FieldId1, number.Operation, number.Field2, number.RoundDown, number.CalculateTooltip });

            var total = new EvlaNia.Actions.Validate.Fields.Number.CalculateTotalSettings { FieldId = fields[1].Id, ColumnIndex = 2, CalculateTooltip = "sum" };
            Confirm(new EvlaNia.Actions.Validate.Fields.Number.CalculateTotalSetupDialog(appSettings, total, fields, ".", 2));
            Assert.Equal(new object[] { fields[1].Id, 2, "sum" }, new object[] { total.FieldId, total.ColumnIndex, total.CalculateTooltip });

            var date = new EvlaNia.Actions.Validate.Fields.Date.CalculateDateSettings { FieldId1 = fields[0].Id, Operation = 1, Field2 = fields[1].Id.ToString("B"), InputFormat = new[] { "", "FmDa,DD" }, Tooltip = "due" };
            Confirm(new EvlaNia.Actions.Validate.Fields.Date.CalculateDateSetupDialog(appSettings, date, fields));
            Assert.Equal(new object[] { fields[0].Id, 1, fields[1].Id.ToString("B"), "due" }, new object[] { date.FieldId1, date.Operation, date.Field2, date.Tooltip });

            var condition = new LogicCondition { Enabled = true, Description = "big", FieldId = fields[1].Id, Condition = LogicCondition.ApplyCondition.GreaterThan, Values = new[] { "1000" }, FieldIds = new[] { fields[0].Id }, AlwaysCheck = new[] { (int)LogicCondition.AlwaysCheckMode.Set } };
            Confirm(new LogicConditionSetupDialog(appSettings, condition, "1", fields));
            Assert.Equal(new object[] { "big", fields[1].Id, LogicCondition.ApplyCondition.GreaterThan, "1000", fields[0].Id, (int)LogicCondition.AlwaysCheckMode.Set },
                new object[] { condition.Description, condition.FieldId, condition.Condition, condition.Values.Single(), condition.FieldIds.Single(), condition.AlwaysCheck.Single() });

            var blacklist = new BlacklistSettings { Enabled = true, FieldId = fields[1].Id, Values = new[] { "X" } };
            Confirm(new BlacklistSetupDialog(blacklist, fields));
            Assert.Equal(new object[] { true, fields[1].Id, "X" }, new object[] { blacklist.Enabled, blacklist.FieldId, blacklist.Values.Single() });

            var distribute = new DistributeSettings { Description = "by total", FieldId = fields[1].Id, Conditions = new[] { "1", "2" } };
            Confirm(new DistributeSetupDialog(appSettings, distribute, "5", null, fields));
            Assert.Equal(new object[] { "by total", fields[1].Id, "1", "2" }, new object[] { distribute.Description, distribute.FieldId, distribute.Conditions[0], distribute.Conditions[1] });

            using (var vendors = new Tests.Database.PostgresOdbc("vat varchar(20), name varchar(50)"))
            {
                var columnDb = vendors.Settings("vat");
                columnDb.Connected = true;
                columnDb.MinFuzzy = 80;
                var column = new EvlaNia.Actions.Validate.Fields.Csv.Column.CsvColumnDatabase { Db = columnDb, CheckMultipleHits = false, UpdateDb = true };
                Confirm(new EvlaNia.Actions.Validate.Fields.Csv.Column.CsvColumnDatabaseSetupDialog(designer, column, server, "1", fields, fields));
                Assert.Equal(new object[] { vendors.Table, "vat", 80, false, true }, new object[] { column.Db.Table.Name, column.Db.LookupField, column.Db.MinFuzzy, column.CheckMultipleHits, column.UpdateDb });
                var database = vendors.Settings("name");
                database.Connected = true;
                database.HideDecimals = true;
                Confirm(new global::RaltaVik.Database.DatabaseSetupDialog(designer, database, server, DateTime.Now, fields, true, true));
                Assert.Equal(new object[] { vendors.Table, "name", true, "exporttest" }, new object[] { database.Table.Name, database.LookupField, database.HideDecimals, database.UserName });
                var fieldDb = vendors.Settings("vat");
                fieldDb.Connected = true;
                var lookup = new EvlaNia.Actions.Validate.Fields.Database.ValidateDatabase { Name = "Total", FieldLabel = "Total", m_FieldId = fields[1].Id, Db = fieldDb, UpdateDb = true };
                Confirm(new EvlaNia.Actions.Validate.Fields.Database.ValidateDatabaseSetupDialog(designer, lookup, "1", server, new TestFolderSettings(), new string[0], 0, "", 80, fields, fields));
                Assert.Equal(new object[] { fields[1].Id, vendors.Table, "vat", true }, new object[] { lookup.m_FieldId, lookup.Db.Table.Name, lookup.Db.LookupField, lookup.UpdateDb });
            }
        }
    }
}
