using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.Actions;
using EvlaNia.Actions.Distribute;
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
    }
}
