// The formula boxes show a saved formula with each tag turned into its menu option's value name,
// and on save turn the names back into tags (Properties/Resources.resx: "Text|ValueName|Parameters").
using System;
using DevExpress.Utils.Menu;
using EvlaNia.Actions;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using Xunit;

namespace Tests.EvlaNiaCore
{
    public class FormulaMenuTests
    {
        private static EvaluateFileFileNamePreview FileNameMenu(FormulaControl control)
        {
            var evaluator = new EvaluateFileFileNamePreview(control);
            evaluator.Evaluate(new ServerInfo(), WfDocument.PreviewDocument(DateTime.Now.AddMinutes(-10), new Field[0]), null, 2, ".PDF");
            return evaluator;
        }

        [Fact]
        public void FileNameFormulaKeepsItsTagsAndParametersThroughTheFormulaBox()
        {
            // The export file name of the default export to e-mail, put in a sub-directory of the
            // imported file's second level with the workflow name, document number and a space.
            var saved = new[] { "", "SoFS,2", "\\", "WoNa", "_", "DcDN", "", "ChSp", "", "EmDa,YYYYMMDD", "_", "EmTi,HH", "", "EmTi,mm", "_", "EmFN", "_NF-e_", "SNW0,3", "", "FTEx" };
            using (var box = new Formula())
            {
                box.Evaluator = FileNameMenu(box);
                box.Value = saved;
                Assert.StartsWith("{ Import File Sub Directory, 2 }\\{ Workflow Name }_{ Document Number }{ Space }", box.Text);
                Assert.Equal(saved, box.Value);
            }
        }

        [Fact]
        public void ANumberedMenuOptionInsertsItsTagWithItsParameter()
        {
            using (var box = new FormulaMultiLine())
            {
                var menu = FileNameMenu(box);
                box.Evaluator = menu;
                box.menu_RightClick(new DXMenuItem(menu.OptionImportFileSubDirectoryLevel3.Text) { Tag = menu.OptionImportFileSubDirectoryLevel3 }, EventArgs.Empty);
                box.menu_RightClick(new DXMenuItem(menu.OptionExportFileSeqNumberZeros.Text) { Tag = menu.OptionExportFileSeqNumberZeros }, EventArgs.Empty);
                Assert.Equal(new[] { "", "SoFS,3", "", "SNW0,3" }, box.Value);
            }
        }
    }
}
