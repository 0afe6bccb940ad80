// The Extract setup screens opened with settings and confirmed with OK, as in the designer: what was set stays.
// Left out: the Lookup in a Database and Stored Procedure screens, which read Ctrl+Shift through RaltaVik.KeyBoard
// (WPF's PresentationCore, missing under Mono) in their constructor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Extract.Edit.CalcTotal;
using EvlaNia.Actions.Extract.Edit.Reserve;
using EvlaNia.Actions.Extract.Find.WithRegularExpression;
using EvlaNia.Actions.Extract.Format.AzureAISummarize;
using EvlaNia.Actions.Extract.Format.ChangeCase;
using EvlaNia.MetaServer;
using MiroNor;
using RaltaVik;
using Xunit;

namespace Tests.Extract
{
    public class ExtractSetupScreenTests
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

        private static void ConfirmWithOk(Form dialog)
        {
            dialog.Show();
            All(dialog).OfType<IButtonControl>().Single(button => "OK" == ((Control)button).Text).PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            dialog.Close();
        }

        [Fact]
        public void SetupScreensKeepWhatIsSet()
        {
            Field source = new Field { Id = Guid.NewGuid(), FieldLabel = "Text" }, target = new Field { Id = Guid.NewGuid(), FieldLabel = "Order" };
            var fields = new[] { source, target };
            var appSettings = new AppSettings("Tests");
            var serverInfo = new ServerInfo();
            var regex = new ExtractRuleFindWithRegEx { Description = "order number", SourceFieldId = source.Id, FieldId = target.Id, Expression = @"PO-\d+" };
            var changeCase = new ExtractRuleFormatChangeCase { FieldId = target.Id, OutputCase = ExtractRuleFormatChangeCase.Case.Upper };
            var total = new ExtractRuleEditCalcTotal { SourceFieldId = source.Id, FieldId = target.Id, DecimalSeparator = ",", Decimals = 3 };
            var summarize = new ExtractRuleFormatSummarizeSetup { SourceFieldId = source.Id, FieldId = target.Id, SummaryType = "Extractive", Sentences = 2, SummaryLength = 2, Language = "German" };
            var reserve = new ExtractRuleEditReserve { ReserveMode = 0, ReservedName = new[] { "jane" } };

            // The rule screens.
            var screens = new (global::MiroNor.ISerializable Rule, Func<Form> Open)[]
            {
                (regex, () => new ExtractRuleFindWithRegExSetupDialog(appSettings, regex, "1", serverInfo, fields)),
                (changeCase, () => new ExtractRuleFormatChangeCaseSetupDialog(appSettings, changeCase, "2", serverInfo, fields)),
                (total, () => new ExtractRuleEditCalcTotalSetupDialog(appSettings, total, "3", serverInfo, fields)),
                (summarize, () => new ExtractRuleFormatAzureAISummarizeSetupDialog(appSettings, summarize, "4", serverInfo, fields)),
                (reserve, () => new ExtractRuleEditReserveSetupDialog(appSettings, reserve, "5", serverInfo, new[] { "Sales" }, fields)),
            };
            foreach (var screen in screens)
            {
                byte[] before = TextSerializer.ToBytes(screen.Rule);
                using (Form dialog = screen.Open())
                    ConfirmWithOk(dialog);
                Assert.Equal(before, TextSerializer.ToBytes(screen.Rule));
            }

            // The action's screen with its rule list.
            var settings = new ExtractSettings { Description = "Orders", Rules = new IExtractRule[] { regex, changeCase }, NextActionOffsets = new[] { new int[0], new int[0] } };
            byte[] rules = TextSerializer.ToBytes(regex).Concat(TextSerializer.ToBytes(changeCase)).ToArray();
            using (var dialog = new ExtractSetupDialog(appSettings, settings, "2", serverInfo, new string[0], Guid.NewGuid(), "Orders", new string[0], 0, "A4", 80, new Fields(fields)))
            {
                Assert.StartsWith("2 Extract - Setup", dialog.Text);
                ConfirmWithOk(dialog);
            }
            Assert.Equal("Orders", settings.Description);
            Assert.Equal(rules, settings.Rules.SelectMany(rule => TextSerializer.ToBytes(rule)).ToArray());
        }
    }
}
