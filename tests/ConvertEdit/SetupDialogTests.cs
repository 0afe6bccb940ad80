using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvlaNia.Actions.ApplyPageProcessing;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.Actions.ConvertSetPdfProperties;
using EvlaNia.Actions.ConvertToBw;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ConvertToJpg;
using EvlaNia.Actions.ConvertToMultipageTif;
using EvlaNia.Actions.ConvertToPdfA;
using EvlaNia.Actions.ConvertToPdfMrc;
using EvlaNia.Actions.EditAddDocument;
using EvlaNia.Actions.EditDeletePage;
using EvlaNia.Actions.EditDigitalImprinter;
using EvlaNia.Actions.EditRedact;
using EvlaNia.Actions.EditScalePage;
using EvlaNia.Actions.EditSplitBooklet;
using EvlaNia.Actions.EditVrs;
using EvlaNia.MetaServer;
using RaltaVik;
using Xunit;

namespace Tests.ConvertEdit
{
    /// <summary>
    /// Each convert and edit setup screen, opened as the settings' Setup opens it with the values a
    /// workflow holds and confirmed with OK, writes those values back unchanged.
    /// </summary>
    [Collection("ConvertEdit")]
    public class SetupDialogTests
    {
        static readonly AppSettings App = new AppSettings("ConvertEdit");
        static readonly ServerInfo Server = new ServerInfo();
        static readonly EvlaNia.Actions.Field[] Fields = { new EvlaNia.Actions.Field { Id = Guid.NewGuid(), FieldLabel = "Areas" } };

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                    yield return child;
            }
        }

        static void Confirm(Form dialog)
        {
            using (dialog)
            {
                dialog.Show();
                All(dialog).OfType<Button>().First(button => "btnOK" == button.Name || "OK" == button.Text).PerformClick();
                Assert.True(DialogResult.OK == dialog.DialogResult, dialog.GetType().Name);
            }
        }

        [Fact]
        public void PlainScreensKeepWhatIsSet()
        {
            var jpg = new ConvertToJpgSettings { JpegQuality = 55 };
            var tif = new ConvertToMultipageTifSettings { JpegQuality = 45 };
            var imagePdf = new ConvertToImagePdfSettings { JpegQuality = 35 };
            var deletePage = new EditDeletePageSettings { PageList = "2,4-5" };
            var scalePage = new EditScalePageSettings { Dpi = 120, JpegQuality = 60 };
            var pageProcessing = new ApplyPageProcessingSettings();
            var html = new ConvertHtmlToPdfSettings { PageSize = "Letter", MarginCmTop = 2.5f, DownloadImages = false };
            var booklet = new EditSplitBookletSettings { PageList = "3", Dpi = 240, InsertNext = true };
            var redact = new EditRedactSettings { Description = "Hide the account", FieldId = Fields[0].Id };
            var pdfProperties = new ConvertSetPdfPropertiesSettings { Description = "Lock", OpenPassword = "open", PrintingPermission = 0, Algorithm = 1 };
            var pdfA = new ConvertToPdfASettings { Description = "Archive", Format = 5, Linearize = true, Log = true };

            Confirm(new ConvertToJpgSetupDialog(App, jpg, "1"));
            Confirm(new ConvertToMultipageTifSetupDialog(App, tif, "2"));
            Confirm(new ConvertToImagePdfSetupDialog(App, imagePdf, "3"));
            Confirm(new EditDeletePageSetupDialog(App, deletePage, "4"));
            Confirm(new EditScalePageSetupDialog(App, scalePage, "5"));
            Confirm(new ApplyPageProcessingSetupDialog(App, pageProcessing, "6"));
            Confirm(new ConvertHtmlToPdfSetupDialog(App, html, "7", true));
            Confirm(new EditSplitBookletSetupDialog(App, booklet, "8"));
            Confirm(new EditRedactSetupDialog(App, redact, "9", Fields));
            Confirm(new ConvertSetPdfPropertiesSetupDialog(App, pdfProperties, "10", Fields));
            Confirm(new ConvertToPdfASetupDialog(App, pdfA, Server, "11"));

            Assert.Equal(55, jpg.JpegQuality);
            Assert.Equal(45, tif.JpegQuality);
            Assert.Equal(35, imagePdf.JpegQuality);
            Assert.Equal("2,4-5", deletePage.PageList);
            Assert.Equal(new[] { 120, 60 }, new[] { scalePage.Dpi, scalePage.JpegQuality });
            Assert.Equal("Letter", html.PageSize);
            Assert.Equal(2.5f, html.MarginCmTop);
            Assert.False(html.DownloadImages);
            Assert.Equal("3", booklet.PageList);
            Assert.Equal(240, booklet.Dpi);
            Assert.True(booklet.InsertNext);
            Assert.Equal("Hide the account", redact.Description);
            Assert.Equal(Fields[0].Id, redact.FieldId);
            Assert.Equal(new object[] { "Lock", "open", 0, 1 }, new object[] { pdfProperties.Description, pdfProperties.OpenPassword, pdfProperties.PrintingPermission, pdfProperties.Algorithm });
            Assert.Equal(new object[] { "Archive", 5, true, true }, new object[] { pdfA.Description, pdfA.Format, pdfA.Linearize, pdfA.Log });
        }

        /// <summary>
        /// The screens with a test-document viewer beside the settings. (The searchable PDF screen lists the
        /// server's Azure resources as it opens, so it needs a server.)
        /// </summary>
        [Fact]
        public void ViewerScreensKeepWhatIsSet()
        {
            var workflowId = Guid.NewGuid();
            var mrc = new ConvertToPdfMrcSettings { Description = "Small", Compression = 0, CompressionMrc = 0, ConvertTextBased = true };
            var addDocument = new EditAddDocumentSettings { Description = "Attach", Directories = new[] { "/var/tmp/attachments", "", "" }, Days = 30, Append = false };
            var imprinter = new EditDigitalImprinterSettings { Description = "Stamp", Pages = 1, BottomEdge = true };
            var vrs = new EditVrsSettings { Description = "Clean", Crop = true, BlankDeleteLevel = 128 };
            var bw = new ConvertToBwSettings { Description = "Mono", PageList = "1-2", Brightness = 140, ConvertText = true, NotBelowDpi = 150 };

            Confirm(new ConvertToPdfMrcSetupDialog(App, mrc, "2", Server, workflowId, "Workflow", new string[0], 0, "A4", 70, Fields, DateTime.Now, false));
            Confirm(new EditAddDocumentSetupDialog(App, addDocument, "4", Server, Fields));
            Confirm(new EditDigitalImprinterSetupDialog(App, imprinter, "5", Server, workflowId, "Workflow", 70, Fields));
            Confirm(new EditVrsSetupDialog(App, vrs, "6", Server, workflowId, "Workflow", new string[0], 0, "A4", 70, Fields, DateTime.Now, false));
            Confirm(new ConvertToBwSetupDialog(App, bw, "7", Server, workflowId, new string[0], 0, "A4", 70, Fields));

            Assert.Equal(new object[] { "Small", 0, 0, true }, new object[] { mrc.Description, mrc.Compression, mrc.CompressionMrc, mrc.ConvertTextBased });
            Assert.Equal(new object[] { "Attach", "/var/tmp/attachments", 30, false }, new object[] { addDocument.Description, addDocument.Directories[0], addDocument.Days, addDocument.Append });
            Assert.Equal(new object[] { "Stamp", 1, true }, new object[] { imprinter.Description, imprinter.Pages, imprinter.BottomEdge });
            Assert.Equal(new object[] { "Clean", true, 128 }, new object[] { vrs.Description, vrs.Crop, vrs.BlankDeleteLevel });
            Assert.Equal(new object[] { "Mono", "1-2", 140, true, 150 }, new object[] { bw.Description, bw.PageList, bw.Brightness, bw.ConvertText, bw.NotBelowDpi });
        }

        /// <summary>
        /// The viewer screens' test folder: a folder with a document, then an empty one, chosen in turn.
        /// </summary>
        [Fact]
        public void ViewerScreensTakeAnEmptyTestFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "convert-edit-" + Guid.NewGuid().ToString("N"));
            string full = Directory.CreateDirectory(Path.Combine(root, "full")).FullName;
            string empty = Directory.CreateDirectory(Path.Combine(root, "empty")).FullName;
            ConvertTests.Scan(full, "scan.pdf", 1);
            try
            {
                foreach (Form dialog in new Form[]
                {
                    new ConvertToPdfMrcSetupDialog(App, new ConvertToPdfMrcSettings(), "2", Server, Guid.NewGuid(), "Workflow", new string[0], 0, "A4", 70, Fields, DateTime.Now, false),
                    new EditVrsSetupDialog(App, new EditVrsSettings(), "6", Server, Guid.NewGuid(), "Workflow", new string[0], 0, "A4", 70, Fields, DateTime.Now, false),
                    new ConvertToBwSetupDialog(App, new ConvertToBwSettings(), "7", Server, Guid.NewGuid(), new string[0], 0, "A4", 70, Fields),
                    new EvlaNia.Actions.Extract.Extract.Barcode.ExtractRuleExtractBarcodeSetupDialog(App, new EvlaNia.Actions.Extract.Extract.Barcode.ExtractRuleExtractBarcode(), "8", Server, Guid.NewGuid(), "Workflow", new string[0], 0, "A4", 70, Fields, true, 0),
                    new EvlaNia.Actions.Extract.Find.SelectedText.ExtractRuleFindSelectedTextSetupDialog(App, new EvlaNia.Actions.Extract.Find.SelectedText.ExtractRuleFindSelectedText(), "9", Server, Guid.NewGuid(), new string[0], 0, "A4", 70, Fields, true, 0),
                    new EvlaNia.Actions.Extract.Extract.Text.ExtractRuleExtractTextSetupDialog(App, new EvlaNia.Actions.Extract.Extract.Text.ExtractRuleExtractText(), "10", Server, Guid.NewGuid(), new string[0], 0, "A4", 70, Fields, true, 0),
                    new EvlaNia.Actions.Extract.Extract.TextHiAcc.ExtractRuleExtractTextHiAccSetupDialog(App, new EvlaNia.Actions.Extract.Extract.TextHiAcc.ExtractRuleExtractTextHiAcc(), "11", Server, Guid.NewGuid(), new string[0], 0, "A4", 70, Fields, true, 0),
                    new EvlaNia.Actions.Extract.Extract.Mark.ExtractRuleExtractMarkSetupDialog(App, new EvlaNia.Actions.Extract.Extract.Mark.ExtractRuleExtractMark(), "12", Server, Guid.NewGuid(), "Workflow", new string[0], 0, "A4", 70, Fields, new EvlaNia.Actions.Extract.IExtractRule[0], true, 0),
                    new EvlaNia.Actions.Extract.Extract.Azure.ExtractRuleAzureDropoutSetupDialog(App, new EvlaNia.Actions.Extract.Extract.Azure.ExtractRuleAzureDropoutSettings(), Server, Guid.NewGuid(), new string[0], 0, "A4", 70, Fields, true, 0),
                    new EvlaNia.Actions.Validate.Fields.Hyperlink.ValidateHyperlinkSetupDialog(App, new EvlaNia.Actions.Validate.Fields.Hyperlink.ValidateHyperlink { FieldIds = new[] { Fields[0].Id } }, "1", Server, new EvlaNia.Actions.TestFolderSettings(), new string[0], 0, "A4", 70, Fields, Fields),
                })
                    using (dialog)
                    {
                        dialog.Show();
                        var selectDirectory = dialog.GetType().GetMethod("SelectDirectory", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        selectDirectory.Invoke(dialog, new object[] { full });
                        selectDirectory.Invoke(dialog, new object[] { empty });
                    }
            }
            finally { Directory.Delete(root, true); }
        }
    }
}
