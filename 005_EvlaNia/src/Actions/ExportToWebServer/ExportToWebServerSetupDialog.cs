using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiroNor;
using RaltaVik;
using EvlaNia.Actions.ExportToWebServer.WebServer;
using EvlaNia.Actions.ExportToWebServer.WebServer.Ape;
using EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7;
using EvlaNia.Actions.ExportToWebServer.WebServer.InProces;
using EvlaNia.Actions.ExportToWebServer.WebServer.Zaaksysteem;
using EvlaNia.Actions.Validate;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToWebServer
{
    /// <summary>
    /// Setup of the web server export: description, the files to send, the web server type and that
    /// type's own settings (kept per type id, so switching type keeps the others).
    /// </summary>
    public class ExportToWebServerSetupDialog : PlainSetupDialog
    {
        // The file source flags, in the order of the list's items (as in the folder export).
        private static readonly int[] FileTypes = { 0x00000010, 0x00000200, 0x00000400, 0x00000800, 0x00100000, 0x00200000, 0x02000000, 0x00000020, 0x00000040, 0x00000080, 0x00000100, 0x00010000, 0x00001000, 0x00004000, 0x00008000, 0x00400000, 0x01000000, 0x04000000, 0x00002000, 0x00020000, 0x00040000 };
        private static readonly string[] FileTypeNames = { "PDF attachment", "TIF attachment", "JPG attachment", "PNG attachment", "Excel attachment", "Word attachment", "Text attachment", "Original Body PDF", "Email PDF", "Email EML", "Email MSG", "Imported PDF", "Imported TIF", "Imported JPG", "Imported PNG", "Imported Excel", "Imported Word", "Imported Text", "Processed PDF", "Processed TIF", "Processed JPG" };
        private static readonly IWebServer[] WebServers = { new ApeSettings(), new Gouw7Settings(), new InProcesSettings(), new ZaaksysteemSettings() };

        private readonly ExportToWebServerSettings m_Settings;
        private readonly System.Collections.Generic.Dictionary<Guid, byte[]> m_WebServerSettings;
        private readonly TextEdit txtDescription;
        private readonly CheckedListBox lstFileSource = new CheckedListBox { CheckOnClick = true, Height = 160 };
        private readonly ComboBoxEdit lstWebServer;

        public ExportToWebServerSetupDialog(AppSettings appSettings, ExportToWebServerSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields, bool trace)
            : base(actionNumber + " " + settings.Label + " - Setup")
        {
            m_Settings = settings;
            m_WebServerSettings = settings.WebServerSettings.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            txtDescription = Row("Description", new TextEdit { Text = settings.Description });
            Row("File source", lstFileSource).Items.AddRange(FileTypeNames);
            for (int i = 0; i < FileTypes.Length; i++)
                lstFileSource.SetItemChecked(i, 0 != (settings.FileSource & FileTypes[i]));
            lstWebServer = Choice("Web server", WebServers, Array.FindIndex(WebServers, w => ((ISerializable)w).TypeId == settings.WebServerId));
            var btnWebServerSetup = Row("", new SimpleButton { Text = "Setup..." });
            btnWebServerSetup.Click += (sender, e) =>
            {
                // The chosen type's settings are edited on a copy and kept only when its dialog says OK.
                if (!(lstWebServer.SelectedItem is IWebServer selected)) return;
                var webServer = (IWebServer)TextDeserializer.Deserialize(m_WebServerSettings, (ISerializable)selected);
                if (webServer.Setup(appSettings, this, serverInfo, DateTime.Now, fields))
                    TextSerializer.Serialize(m_WebServerSettings, webServer);
            };
        }

        protected override void Save()
        {
            int fileSource = Enumerable.Range(0, FileTypes.Length).Where(lstFileSource.GetItemChecked).Sum(i => FileTypes[i]);
            if (fileSource == 0) throw new Exception("Please select a File source.");
            if (!(lstWebServer.SelectedItem is IWebServer webServer)) throw new Exception("Please select a Web server.");
            m_Settings.Description = txtDescription.Text.Trim();
            m_Settings.FileSource = fileSource;
            m_Settings.WebServerId = ((ISerializable)webServer).TypeId;
            m_Settings.WebServerSettings = m_WebServerSettings;
        }
    }
}
