/*
 * Holds the settings for one upload target, saves and loads them as versioned text, shows a setup
 * dialog and runs the export. Serialize writes the fields in a fixed order, and Deserialize reads
 * them back in that same order into a new instance. Export looks up the credentials through the
 * document's field values. For each selected file it then evaluates every field-mapping template
 * and passes the results, the connection settings and DateFormat to Gouw7Connector.UploadDocument.
 */
namespace EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using RaltaVik;
    using RaltaVik.Exceptions;
    using EvlaNia.Actions.ExportToFolder.Formatter;
    using EvlaNia.Document;
    using EvlaNia.Evaluate;
    using EvlaNia.Evaluate.Values;
    using EvlaNia.MetaServer;

    using RaltaVik.Extensions;
    using MiroNor;
    using System.Drawing;
    using EvlaNia.DebugInfo;

    public class Gouw7Settings : IWebServer, ISerializable, IObjectTypeId
    {
        public bool Log = false;


        public Guid ObjectTypeId { get { return TypeId; } }
        /// <summary>
        /// A new Guid is parsed from a constant on every call, so all instances report the same
        /// type id, and ObjectTypeId returns that same value.
        /// </summary>
        public Guid TypeId { get { return new Guid("{E21D63A7-9787-46CF-B4DD-4B764BCA16BD}"); } }

        public string Label { get { return "Gouw7"; } }
        public override string ToString() { return Label; }
        public string Category { get { return "Export to Web Server"; } }

        public string Url = string.Empty;
        public string UploadUrl = string.Empty;

        public string UserName = "zaak_restclient";
        public string Password = string.Empty;
        public string ClientId = "gouw7r2rest-client";

        public string ConnectUserName = string.Empty;
        public string ConnectPassword = string.Empty;
        public string ConnectClientId = string.Empty;

        public int TimeoutSeconds = 100;
        public int RetryDelaySeconds = 30;

        /// <summary>
        /// Maps each target field name to a template token array that Export evaluates once per
        /// file. The constructor replaces this empty dictionary with defaults, and Deserialize
        /// replaces it with the stored one.
        /// </summary>
        public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>();
        /// <summary>
        /// Passed to the connector as a raw token array, without being evaluated first.
        /// </summary>
        public string[] DateFormat = new[] { "", "FmDa,YYYY", "", "MkCh", "", "FmDa,MM", "", "MkCh", "", "FmDa,DD" };

        public Gouw7Settings()
        {
            FieldMapping = new Dictionary<string, string[]>()
            {
                { "bestandsnaam", new [] {"", "ExDa,YYYY", "-", "ExDa,MM", "-", "ExDa,DD", "_", "ExTi,HH", "-", "ExTi,mm", "-", "ExTi,ss" }},
                { "catalogus", new [] {"BEL" }},
                { "documenttype", new [] {"D0024" }},
                { "naam", new [] {"", "SoFN" }},
                { "externeIdentificatie", new [] {"", "SoFN","", "DcUI", "", "ExFE" }},
                { "ontvangstdatum", new [] {"", "ExDa,YYYY", "-", "ExDa,MM", "-", "ExDa,DD" } }
            };
        }

        /// <summary>
        /// Reads a version number first and understands only version 0. The fields must be read in
        /// exactly the order Serialize writes them, or every later value shifts. The result is a
        /// new instance, and this one is left unchanged.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (version == 0)
            {
                return new Gouw7Settings()
                {
                    Url = reader.ReadString(),
                    UploadUrl = reader.ReadString(),
                    UserName = reader.ReadString(),
                    Password = reader.ReadPassword(),
                    ClientId = reader.ReadString(),
                    ConnectUserName = reader.ReadString(),
                    ConnectPassword = reader.ReadPassword(),
                    ConnectClientId = reader.ReadString(),
                    TimeoutSeconds = reader.ReadInt32(),
                    RetryDelaySeconds = reader.ReadInt32(),
                    Log = reader.ReadBoolean(),
                    FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                    DateFormat = reader.ReadArrayStrings()
                };
            }
            // Any other version number ends in a DeserializeException.
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // Changing this number needs a matching branch in Deserialize.
            writer.Write(0); // Version

            writer.Write(this.Url);
            writer.Write(this.UploadUrl);
            writer.Write(this.UserName);
            writer.WritePassword(this.Password);
            writer.Write(this.ClientId);
            writer.Write(this.ConnectUserName);
            writer.WritePassword(this.ConnectPassword);
            writer.Write(this.ConnectClientId);
            writer.Write(this.TimeoutSeconds);
            writer.Write(this.RetryDelaySeconds);
            writer.Write(this.Log);
            // The cast selects the writer's collection overload for the dictionary.
            writer.Write((ICollection<KeyValuePair<string, string[]>>)this.FieldMapping);
            writer.Write(this.DateFormat);
        }

        public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
        {
            // The dialog is shown modally and disposed by the using block. The method returns true
            // only when the dialog closes with OK.
            using (var frm = new Gouw7SetupDialog(appSettings, this, serverInfo, setupStart, fields)) { return DialogResult.OK == ((Form)frm).ShowDialog(); }
        }

        public void Export(ServerInfo serverInfo, string tempDirectory, string setsDirectory, WfDocument document, List<SelectedFile> selectedFiles)
        {
            var serverId = "MetaServer";
            // The field named Log hides the Log type here, so the type is written fully qualified.
            // The bool field and the server id are passed to DirectoryName.
            var odLog = new Log(EvlaNia.DebugInfo.Log.DirectoryName(Log, serverId), "Gouw7");
            var user = new ServiceUser();
            // UserName, Password and ClientId are resolved through the document's field values
            // once, and the results are reused for every file.
            var username = document.FieldValues.GetValue(UserName);
            var password = document.FieldValues.GetValue(Password);
            var clientId = document.FieldValues.GetValue(ClientId);

            var textEvaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            // One upload is made per selected file. There is no catch here, so an exception from
            // evaluation or upload stops the loop and the remaining files are not sent.
            foreach (var selectedFile in selectedFiles)
            {
                var fileName = selectedFile.SelectedFileName;

                var mapping = new Dictionary<string, string>();
                foreach (var key in FieldMapping)
                {
                    // Each template is evaluated against the current file with page index -1 and a
                    // 21 x 29.7 cm page size, then turned into plain text.
                    var mapVale = textEvaluator.Evaluate(key.Value, serverInfo, document, selectedFile, new SeparatePageInfo() { PageIndex = -1, PageSizeCm = new SizeF(21.0f, 29.7f) }).Text(false);
                    // Add cannot meet a duplicate key here, because the keys come from a
                    // dictionary.
                    mapping.Add(key.Key, mapVale);
                }
                // The MIME type is derived from the file's extension. FileDate and ImportDate are
                // both passed to the connector.
                Gouw7Connector.UploadDocument(serverId, odLog, Url, UploadUrl, TimeoutSeconds, RetryDelaySeconds, user, username, password, clientId, tempDirectory, fileName, RaltaVik.Mime.Type(selectedFile.MimeTypeExtension), document.FileDate, document.ImportDate, mapping, DateFormat);
            }
        }
    }
}
