using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToBox;
using EvlaNia.Actions.ExportToEmail;
using EvlaNia.Actions.ExportToEmail.Formatter.Attachment.Custom;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToFolder.Formatter.Document.Custom;
using EvlaNia.Actions.ExportToFolder.Formatter.File.Custom;
using EvlaNia.Actions.ExportToRestApi.Dialogs;
using EvlaNia.Actions.ExportToWebServer;
using EvlaNia.Actions.ExportToWebServer.WebServer.InProces;
using EvlaNia.Actions.ExportToWebServer.WebServer.Zaaksysteem;
using MiroNor;
using RaltaVik;
using Xunit;

namespace Tests.Exports
{
    /// <summary>
    /// The export setup screens open with a settings object and give back what is set: confirmed
    /// unchanged, each hands back the settings it was given; a choice changed is kept. Those whose
    /// OK needs a list filled by connecting (Alfresco, Cotranet, DocuWare, SharePoint) open with
    /// settings saved while connected, so they connect to their stand-in started here and fill
    /// the list themselves. The screens that ask the server when they open (Box, REST API, export
    /// to workflow) are in ServerSetupScreenTests. Left out: SharePoint's modern sign-in (MSAL, a
    /// browser sign-in; the basic one is tested).
    /// </summary>
    public class SetupScreenTests : IDisposable
    {
        /// <summary>The Enadoc screen makes the designer's EnadocManager.</summary>
        public void Dispose() => EvlaNia.Actions.ExportToEnadoc.EnadocManager.Instance = null;

        internal static readonly AppSettings App = new AppSettings("EvlaNia");
        internal static readonly Field Invoice = new Field { Id = Guid.NewGuid(), FieldLabel = "Invoice" };
        internal static readonly Field[] Fields = { Invoice };

        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                    yield return child;
            }
        }

        /// <summary>Opens the screen, lets change do what a person does, and presses OK.</summary>
        private static void Confirm(Form dialog, Action<List<Control>> change = null)
        {
            using (dialog)
            {
                dialog.Show();
                var controls = All(dialog).ToList();
                change?.Invoke(controls);
                controls.OfType<IButtonControl>().Single(button => "OK" == ((Control)button).Text).PerformClick();
                Assert.True(DialogResult.OK == dialog.DialogResult, dialog.GetType().Name);
            }
        }

        internal static void KeepsWhatIsSet<T>(T settings, Func<T, Form> open) where T : ISerializable
        {
            byte[] before = TextSerializer.ToBytes(settings);
            Confirm(open(settings));
            Assert.Equal(System.Text.Encoding.UTF8.GetString(before), System.Text.Encoding.UTF8.GetString(TextSerializer.ToBytes(settings)));
        }

        internal static readonly string[] Formula = { "Invoice ", "IxVa," + Invoice.Id };

        /// <summary>
        /// Opens a screen that fills the named list from its server once it is shown (its timer
        /// connects, as its settings say it was connected), waits for the list, then confirms: the
        /// settings come back as they were given.
        /// </summary>
        internal static void KeepsWhatIsSetOnceListed<T>(T settings, Func<T, Form> open, string list) where T : ISerializable
        {
            KeepsWhatIsSet(settings, s =>
            {
                Form dialog = open(s);
                dialog.Show();
                var listed = All(dialog).OfType<ComboBoxEdit>().Single(combo => list == combo.Name);
                for (var wait = System.Diagnostics.Stopwatch.StartNew(); 0 == listed.Properties.Items.Count && wait.Elapsed < TimeSpan.FromSeconds(30); System.Threading.Thread.Sleep(10))
                    Application.DoEvents();
                return dialog;
            });
        }

        [Fact]
        public void ScreensGiveBackTheSettingsTheyWereGiven()
        {
            var server = new EvlaNia.MetaServer.ServerInfo();
            var inProces = new InProcesSettings { Url = "http://127.0.0.1:8097/upload", UserName = "scanner", Password = "secret", FileKey = "document", TimeoutSeconds = 20, Log = true,
                FieldMapping = new Dictionary<string, string[]> { ["kenmerk"] = Formula }, ReplyFieldId = Invoice.Id };
            KeepsWhatIsSet(inProces, s => new InProcesSetupDialog(App, s, server, DateTime.Now, Fields));
            KeepsWhatIsSet(new ZaaksysteemSettings { Url = "http://127.0.0.1:8098", ApiKey = "key", ApiInterface = "7", Zaaknummer = Invoice.Id, FileName = Formula,
                MappingDocument = new Dictionary<string, string[]> { ["omschrijving"] = Formula }, EmailAddress = Invoice.Id },
                s => new ZaaksysteemSetupDialog(App, s, server, DateTime.Now, Fields));
            KeepsWhatIsSet(new ExportToWebServerSettings { Description = "Invoices", FileSource = (int)(EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf | EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedPdf), WebServerId = inProces.TypeId, NextActionOffsets = new[] { new int[0], new int[0] },
                WebServerSettings = new Dictionary<Guid, byte[]> { [inProces.TypeId] = TextSerializer.ToBytes(inProces) } },
                s => new ExportToWebServerSetupDialog(App, s, "2", server, Fields, false));
            KeepsWhatIsSet(new ProxySettings { ProxyType = 2, ProxyHost = "127.0.0.1", ProxyPort = 1080, ProxyUserName = "proxy", ProxyPassword = "secret" },
                s => new ProxySetupDialog(App, s, new[] { "None", "Socks4", "Socks5", "HTTP connect" }));
            KeepsWhatIsSet(new FormatterDCustomSettings { FileExtension = ".CSV", Encoding = CustomDocument.Encoding.ANSI, Header = new[] { "Invoice;Pages" } },
                s => new DCustomSetupDialog(App, s, true, server, DateTime.Now, Fields));
            KeepsWhatIsSet(new FormatterFCustomSettings { FileExtension = ".CSV", Encoding = CustomDocument.Encoding.UTF16, Header = new[] { "Invoice;Pages" }, FooterRaw = true },
                s => new FCustomSetupDialog(App, s, true, server, DateTime.Now, Fields, 10));
            KeepsWhatIsSet(new FormatterACustomSettings { FileExtension = ".XML", Header = new[] { "<invoices>" }, Footer = new[] { "</invoices>" }, RawContent = true },
                s => new ACustomSetupDialog(App, s, true, server, DateTime.Now, Fields, 10));
            KeepsWhatIsSet(new OAuth2Settings { Provider = "Local", AuthorizationUrl = "http://127.0.0.1:8099/authorize", TokenUrl = "http://127.0.0.1:8099/token", ClientId = "client",
                ClientSecret = "secret", RedirectUrl = "http://127.0.0.1/done", Scope = "documents", Parameters = new Dictionary<string, string> { ["audience"] = "archive" } },
                s => new OAuth2Dialog(App, server, Guid.NewGuid(), s));
            KeepsWhatIsSet(new SubfolderSettings { SubfolderId = Invoice.Id, SubfolderName = Formula }, s => new SubfolderDialog(App, s, server, Fields, "Imported_PDF", ".PDF"));

            KeepsWhatIsSet(new EvlaNia.Actions.ExportToSap.ExportToSapSettings { Description = "Invoices", ClientNumber = "800", UserName = "scanner", Password = "secret", Language = "DE",
                SapServer = "127.0.0.1", SystemNumber = 2, GatewayHost = "127.0.0.1", GatewayService = "sapgw02", Log = true, FileSource = EvlaNia.Actions.ExportToSap.ExportFileSource.PDF,
                DocumentClass = "PDF", RepositoryId = "Z1", ArchivingScenario = ArchivingScenario.Late, LateBarcodeId = Invoice.Id, CheckInternalBarcode = true, NextActionOffsets = new[] { new int[0], new int[0] } },
                s => new EvlaNia.Actions.ExportToSap.ExportToSapSetupDialog(App, s, "3", server, Fields));
            KeepsWhatIsSet(new EvlaNia.Actions.ExportToEnadoc.ExportToEnadocSettings { Description = "Invoices", ServerUrl = "http://127.0.0.1:8096", OnPremise = true, TimeoutSeconds = 20,
                RetryDelaySeconds = 5, Log = true, FileSource = (int)(EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentPdf | EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentTif), DocumentName = Formula, DocumentLink = Invoice.Id, NextActionOffsets = new[] { new int[0], new int[0] } },
                s => new EvlaNia.Actions.ExportToEnadoc.ExportToEnadocSetupDialog(App, s, "4", server, Fields, false));

            KeepsWhatIsSet(new ExportToFolderSettings { Description = "Invoices", TimeoutSeconds = 20, FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedPdf, FileDiskDirectory = "/srv/export", FileFileName = new[] { "Invoice ", "SeNu,3" },
                DoNotCreatePath = true, FileIndexFormat = new FormatterFCustomSettings().TypeId, NextActionOffsets = new[] { new int[0], new int[0], new int[0] } },
                s => new ExportToFolderSetupDialog(App, s, "5", server, Fields, false));

            KeepsWhatIsSet(new EvlaNia.Actions.ExportToWebServer.WebServer.Ape.ApeSettings { Url = "http://127.0.0.1:8095", UserName = "scanner", Password = "secret", Log = true },
                s => new EvlaNia.Actions.ExportToWebServer.WebServer.Ape.ApeSetupDialog(App, s, server, DateTime.Now, Fields));
            KeepsWhatIsSet(new EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7.Gouw7Settings { Url = "http://127.0.0.1:8094", UploadUrl = "http://127.0.0.1:8094/upload", Password = "secret",
                TimeoutSeconds = 20, RetryDelaySeconds = 5, Log = true }, s => new EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7.Gouw7SetupDialog(App, s, server, DateTime.Now, Fields));

            KeepsWhatIsSet(new ExportToEmailSettings { Description = "Invoices", SmtpServer = new EvlaNia.Document.SmtpServer { Url = "127.0.0.1", Port = 2525, UserName = "scanner", Password = "secret" },
                From = "scanner@example.test", FromName = "Scanner", To = "archive@example.test", Subject = Formula,
                FileFileIndexFileName = new[] { "", "WoNa", "\\", "SoFN", "\\setcomplete", "FTEx" }, NextActionOffsets = new[] { new int[0], new int[0] } },
                s => new ExportToEmailSetupDialog(App, false, s, "6", server, Guid.NewGuid(), Fields, false));

            var webhook = new EvlaNia.Actions.Webhook.WebhookSettings { Url = "http://127.0.0.1:8097/hook", UserName = "hook", Password = "secret", Log = true };
            Confirm(new EvlaNia.Actions.Webhook.WebhookSetupDialog(App, "1", webhook, server, Guid.NewGuid(), "Invoices", Fields));
            Assert.Equal(("http://127.0.0.1:8097/hook", "hook", "secret", true), (webhook.Url, webhook.UserName, webhook.Password, webhook.Log));

            // The email export's small screens hand their values back through properties.
            var cc = new CcListSetupDialog(App) { Cc = new[] { "archive@example.test\r\nArchive" } };
            var thumbnail = new HtmlThumbnailSetupDialog(App) { ThumbnailSize = new Size(120, 160), ThumbnailBorder = 2, ThumbnailBorderColor = Color.Navy };
            var images = new HtmlImageSetupDialog(App, server) { FileNames = new[] { "/srv/logo.png" } };
            var apeConnect = new EvlaNia.Actions.ExportToWebServer.WebServer.Ape.ApeConnectDialog(App, "scanner", "secret");
            Confirm(cc);
            Confirm(thumbnail);
            Confirm(images);
            Assert.Equal(new[] { "archive@example.test\r\nArchive" }, cc.Cc);
            Assert.Equal((new Size(120, 160), 2, Color.Navy.ToArgb()), (thumbnail.ThumbnailSize, thumbnail.ThumbnailBorder, thumbnail.ThumbnailBorderColor.ToArgb()));
            Assert.Equal(new[] { "/srv/logo.png" }, images.FileNames);
            using (apeConnect)
            {
                apeConnect.Show();
                All(apeConnect).OfType<SimpleButton>().Single(button => "Connect" == button.Text).PerformClick();
                Assert.Equal((DialogResult.OK, "scanner", "secret"), (apeConnect.DialogResult, apeConnect.UserName, apeConnect.Password));
            }
        }

        [Fact]
        public void WebServerScreenKeepsTheChosenServerAndFiles()
        {
            var settings = new ExportToWebServerSettings { FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf };
            Confirm(new ExportToWebServerSetupDialog(App, settings, "2", new EvlaNia.MetaServer.ServerInfo(), Fields, false), controls =>
            {
                controls.OfType<CheckedListBox>().Single().SetItemChecked(18, true);   // Processed PDF
                controls.OfType<ComboBoxEdit>().Single().SelectedIndex = 3;             // Zaaksysteem
            });
            Assert.Equal((int)(EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf | EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedPdf), settings.FileSource);
            Assert.Equal(new ZaaksysteemSettings().TypeId, settings.WebServerId);
        }

        [Fact]
        public void AlfrescoScreenConnectsAndKeepsWhatIsSet()
        {
            var cmis = new CmisServer.CmisServer(EmailExportTests.FreePort(), "admin", "secret");
            cmis.Start();
            try
            {
                KeepsWhatIsSetOnceListed(new EvlaNia.Actions.ExportToAlfresco.ExportToAlfrescoSettings { Description = "Invoices", ServerUrl = cmis.Url, UserName = "admin", Password = "secret",
                    Connected = true, TimeoutSeconds = 30, FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentPdf, Repository = "/Invoices", DocumentName = Formula, ContentTypeId = "D:ex:invoice", AspectIds = new[] { "P:cm:titled" },
                    FieldMapping = new Dictionary<string, string[]> { ["cm:title"] = Formula, ["ex:number"] = Formula }, NextActionOffsets = new[] { new int[0], new int[0] } },
                    s => new EvlaNia.Actions.ExportToAlfresco.ExportToAlfrescoSetupDialog(App, s, "7", new EvlaNia.MetaServer.ServerInfo(), Fields), "lstContentType");
            }
            finally
            {
                cmis.Stop();
            }
        }

        [Fact]
        public void CotranetScreenConnectsAndKeepsWhatIsSet()
        {
            var cotranet = new CotranetServer.CotranetServer(EmailExportTests.FreePort(), "scan", "secret");
            cotranet.Start();
            try
            {
                KeepsWhatIsSetOnceListed(new EvlaNia.Actions.ExportToCotranet.ExportToCotranetSettings { Description = "Factures", Url = cotranet.Url, UserName = "scan", Password = "secret",
                    Connected = true, TimeoutSeconds = 30, FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentPdf, FolderPath = "/Racine", DocumentFolder = Formula, FolderTypeId = "FP1", DocumentTypeId = "DP1", FileName = Formula,
                    FieldMapping = new Dictionary<string, string[]> { ["11"] = Formula, ["13"] = new[] { "12.5" } }, NextActionOffsets = new[] { new int[0], new int[0] } },
                    s => new EvlaNia.Actions.ExportToCotranet.ExportToCotranetSetupDialog(App, s, "8", new EvlaNia.MetaServer.ServerInfo(), Fields, false), "lstDocumentType");
            }
            finally
            {
                cotranet.Stop();
            }
        }

        [Fact]
        public void DocuWareScreenConnectsAndKeepsWhatIsSet()
        {
            var docuWare = new DocuWareServer.DocuWareServer(EmailExportTests.FreePort(), "scanner", "secret", "Acme");
            docuWare.Start();
            try
            {
                KeepsWhatIsSetOnceListed(new EvlaNia.Actions.ExportToDocuWare.ExportToDocuWareSettings { Description = "Invoices", ServerUrl = docuWare.Url, UserName = "scanner", Password = "secret",
                    Organization = "Acme", Connected = true, FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentPdf, CabinetId = "c1", DocumentName = Formula,
                    FieldMapping = new Dictionary<string, string[]> { ["INVOICE_NO"] = Formula }, DocumentLink = Invoice.Id, NextActionOffsets = new[] { new int[0], new int[0] } },
                    s => new EvlaNia.Actions.ExportToDocuWare.ExportToDocuWareSetupDialog(App, s, "9", new EvlaNia.MetaServer.ServerInfo(), Fields, false), "lstCabinet");
            }
            finally
            {
                docuWare.Stop();
            }
        }

        [Fact]
        public void SharePointScreenConnectsAndKeepsWhatIsSet()
        {
            var sharePoint = new SharePointServer.SharePointServer(EmailExportTests.FreePort(), "scan", "secret");
            sharePoint.Start();
            try
            {
                KeepsWhatIsSetOnceListed(new EvlaNia.Actions.ExportToSharePoint.ExportToSharePointSettings { Description = "Invoices", ServerUrl = new[] { sharePoint.Url }, Authentication = 1,
                    UserName = "scan", Password = "secret", Connected = true, TimeoutSeconds = 30, FileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentPdf, LibraryId = "{6A9C5E1D-2F0B-4C1E-9B77-3D5A8C0E4F21}", DocumentName = Formula,
                    ContentTypeId = "0x0101009A1B2C3D4E5F60718293A4B5C6D7E8F9", FieldMapping = new Dictionary<string, string[]> { ["{2E0A3D1B-7C44-4B1E-8F6A-0D9C3B5A7E11}"] = Formula },
                    NextActionOffsets = new[] { new int[0], new int[0] } },
                    s => new EvlaNia.Actions.ExportToSharePoint.ExportToSharePointSetupDialog(App, s, "10", new EvlaNia.MetaServer.ServerInfo(), Fields, false), "lstLibrary");
            }
            finally
            {
                sharePoint.Stop();
            }
        }
    }
}
