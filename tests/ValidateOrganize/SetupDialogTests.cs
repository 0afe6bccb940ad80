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
                var ok = All(dialog).OfType<SimpleButton>().FirstOrDefault(button => "OK" == button.Text || "&OK" == button.Text) ?? (IButtonControl)dialog.AcceptButton;
                ok.PerformClick();
                Assert.True(DialogResult.OK == dialog.DialogResult, dialog.Text);
            }
        }

        /// <summary>
        /// This area's setup screens opened on settings already made: confirmed as they stand, they
        /// keep every value. (The CSV database column and database field screens call
        /// RaltaVik.KeyBoard in their constructor and stay out until PresentationCore runs here.)
        /// </summary>
        [Fact]
        public void SetupScreensKeepWhatIsSet()
        {
            var fields = new[] { new Field { Id = Guid.NewGuid(), FieldLabel = "Date" }, new Field { Id = Guid.NewGuid(), FieldLabel = "Total" } };
            global::RaltaVik.AppSettings appSettings = null;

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
        }
    }
}
