/*
 * Holds the settings of an export target that uploads each selected document file over HTTP, and
 * runs that export. Serialize and Deserialize store the fields in a fixed order, and Setup edits
 * them through a dialog. Export reads them for each file: it evaluates the file name and
 * field-mapping expressions and can route the upload to a per-set instance key kept in a text
 * file. It then calls InProcesConnector.UploadDocument. The reply can be written into a document
 * field, and the first reply of a set supplies the instance key for later uploads.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.InProces
{
    public class InProcesSettings : IWebServer, ISerializable, IObjectTypeId
    {
        public string Url = string.Empty;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public string FileKey = "file";
        /// <summary>
        /// Evaluated for each file in Export to give the upload name. An empty result makes
        /// UploadDocument post the file under its source name.
        /// </summary>
        public string[] FileName = new[] { string.Empty, "ExDa,YYYY", "-", "ExDa,MM", "-", "ExDa,DD", "_", "ExTi,HH", "-", "ExTi,mm", "-", "ExTi,ss" };
        public int TimeoutSeconds = 100; // 1 minute and 40 seconds
        /// <summary>
        /// UploadDocument makes up to six attempts and sleeps after each failed one. With the
        /// default of 30 seconds, a lasting failure therefore waits 180 seconds before it is
        /// raised.
        /// </summary>
        public int RetryDelaySeconds = 30;
        public bool Log;
        /// <summary>
        /// When true and the document belongs to a set, Export adds the stored instance key to Url,
        /// or stores the key that a first upload returns.
        /// </summary>
        public bool Link; // For reading instance ids from Set

        /// <summary>
        /// Maps each index key sent with the upload to an expression evaluated for each file. Keys
        /// are unique because they come from a dictionary, so indexData.Add cannot meet a
        /// duplicate.
        /// </summary>
        public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>();
        public string[] DateFormat = new[] { string.Empty, "FmDa,YYYY", string.Empty, "MkCh", string.Empty, "FmDa,MM", string.Empty, "MkCh", string.Empty, "FmDa,DD" };
        /// <summary>
        /// Guid.Empty means the reply is not stored in any document field.
        /// </summary>
        public Guid ReplyFieldId = Guid.Empty;

        // IObjectTypeId interface methods.

        public Guid ObjectTypeId
        {
            get
            {
                return TypeId;
            }
        }

        // IWebServer interface methods.

        public Guid TypeId
        {
            get
            {
                return new Guid("{2DD01C8C-A334-45F5-AD51-ACD45452959B}");
            }
        }

        public string Label
        {
            get
            {
                return "InProces";
            }
        }

        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get
            {
                return "Export to Web Server";
            }
        }

        // ISerializable interface methods.

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Version 1 data has no Link value, so Link keeps its default of false. Version 2
            // reads it between Log and FieldMapping. Any other version throws
            // DeserializeException. A new instance is returned; this one is not filled.
            int version = reader.ReadInt32();

            switch (version)
            {
                case 1:
                    return new InProcesSettings
                    {
                        Url = reader.ReadString(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        FileKey = reader.ReadString(),
                        FileName = reader.ReadArrayStrings(),
                        TimeoutSeconds = reader.ReadInt32(),
                        RetryDelaySeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                        DateFormat = reader.ReadArrayStrings(),
                        ReplyFieldId = reader.ReadGuid(),
                    };
                case 2:
                    return new InProcesSettings
                    {
                        Url = reader.ReadString(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        FileKey = reader.ReadString(),
                        FileName = reader.ReadArrayStrings(),
                        TimeoutSeconds = reader.ReadInt32(),
                        RetryDelaySeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        Link = reader.ReadBoolean(),
                        FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                        DateFormat = reader.ReadArrayStrings(),
                        ReplyFieldId = reader.ReadGuid(),
                    };
                default:
                    throw new DeserializeException(GetType(), version);

            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Always writes version 2. It must keep the exact field order of case 2 in
            // Deserialize, because the reader takes values by position.
            writer.Write(2);
            writer.Write(Url);
            writer.Write(UserName);
            writer.WritePassword(Password);
            writer.Write(FileKey);
            writer.Write(FileName);
            writer.Write(TimeoutSeconds);
            writer.Write(RetryDelaySeconds);
            writer.Write(Log);
            writer.Write(Link);
            writer.Write((ICollection<KeyValuePair<string, string[]>>)FieldMapping);
            writer.Write(DateFormat);
            writer.Write(ReplyFieldId);
        }

        public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
        {
            // The dialog gets this instance. Setup returns true only when the dialog closes with
            // OK, and the dialog is disposed either way.
            using (InProcesSetupDialog dialog = new InProcesSetupDialog(appSettings, this, serverInfo, setupStart, fields))
            {
                return DialogResult.OK == dialog.ShowDialog();
            }
        }

        public void Export(ServerInfo serverInfo, string tempDirectory, string setsDirectory, Document.WfDocument document, List<ExportToFolder.Formatter.SelectedFile> selectedFiles)
        {
            string moduleLabel = "MetaServer";

            // Here Log is the bool setting field, passed with the module label to DirectoryName;
            // the new object is the type from DebugInfo.
            Log log = new Log(DebugInfo.Log.DirectoryName(Log, moduleLabel), "InProces");

            string userName = document.FieldValues.GetValue(UserName);
            string password = document.FieldValues.GetValue(Password);

            EvaluateDocument evaluateDocument = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);

            foreach (ExportToFolder.Formatter.SelectedFile selectedFile in selectedFiles)
            {
                string fileName = selectedFile.SelectedFileName;

                // Each expression is evaluated with the document, the current file and a page info
                // of index -1 sized 21 x 29.7 cm.
                string newFileName = evaluateDocument.Evaluate(FileName, serverInfo, document, selectedFile, new SeparatePageInfo() { PageIndex = -1, PageSizeCm = new SizeF(21.0f, 29.7f) }).Text(false);

                IDictionary<string, string> indexData = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string[]> item in FieldMapping)
                {
                    string value = evaluateDocument.Evaluate(item.Value, serverInfo, document, selectedFile, new SeparatePageInfo() { PageIndex = -1, PageSizeCm = new SizeF(21.0f, 29.7f) }).Text(false);

                    indexData.Add(item.Key, value);
                }

                string url = Url;
                string instanceFileName = string.Empty;
                string instanceKey = string.Empty;
                // A SetInfo.Id of DateTime.MinValue counts as no set. The doubled backslash in the
                // verbatim format escapes a literal separator, so the path nests as
                // setsDirectory\yyyy\MM.dd\HH.mm.ss.fff\Set\InProces.txt.
                if (Link && DateTime.MinValue != document.SetInfo.Id)
                {
                    instanceFileName = Path.Combine(Path.Combine(Path.Combine(setsDirectory, document.SetInfo.Id.ToString(@"yyyy\\MM.dd\\HH.mm.ss.fff", CultureInfo.InvariantCulture)), "Set"), "InProces.txt");
                    if (File.Exists(instanceFileName))
                    {
                        instanceKey = File.ReadAllText(instanceFileName);

                        // The whole file text is the key. It is added as an extra path segment, so
                        // a Url ending in "/upload" with the key "4" becomes "/upload/4".
                        url += "/" + instanceKey;
                    }
                }

                string[] reply = InProcesConnector.UploadDocument(
                    moduleLabel,
                    log,
                    url,
                    TimeoutSeconds,
                    RetryDelaySeconds,
                    userName,
                    password,
                    tempDirectory,
                    FileKey,
                    fileName,
                    newFileName,
                    Mime.Type(selectedFile.MimeTypeExtension),
                    document.FileDate,
                    document.ImportDate,
                    indexData,
                    DateFormat);

                if ((Guid.Empty != ReplyFieldId) && !Guid.Empty.Equals(ReplyFieldId)) // Last check for older versions.
                {
                    document.SetFieldValue(ReplyFieldId, reply);
                }

                // A key file path with no key means this upload started a new instance. The reply
                // lines are joined again with CRLF and parsed as JSON, and the "sleutel" value is
                // saved to the file. The file is read again for each selected file, so later files
                // of the same set go to that instance, even within this call. A reply that is not
                // a JSON object makes JObject.Parse throw after the upload has already succeeded.
                if (!string.IsNullOrEmpty(instanceFileName) && string.IsNullOrEmpty(instanceKey))
                {
                    // Example instance reply - { "name": "File_0_303ecbb6-218b-4ce3-aff6-e3281cd04c52", "sleutel": "4" }.

                    JObject json = JObject.Parse(string.Join("\r\n", reply));

                    instanceKey = Convert.ToString(json["sleutel"]);

                    File.WriteAllText(instanceFileName, instanceKey);
                }
            }
        }
    }
}
