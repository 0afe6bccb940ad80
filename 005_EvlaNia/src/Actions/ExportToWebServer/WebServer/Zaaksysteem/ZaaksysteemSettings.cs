/*
 * Holds the settings for exporting documents to a case-system web service, stores them in a
 * versioned text format, and edits them through a setup dialog. During export, each selected file
 * is uploaded to a case. The case number is read from a document field; if it is empty, a case is
 * created first from the evaluated case and case-user mappings. Each mapping value is an
 * expression array that is evaluated per file against the document into a plain string. After each
 * upload, the case number and the upload reply are written back to document fields when their
 * Guids are set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Zaaksysteem
{
    public class ZaaksysteemSettings : IWebServer, ISerializable, IObjectTypeId
    {
        public string Url = "https://casesystem.example";
        public string ApiKey = "";
        public string ApiInterface = "";
        public Guid Zaaknummer = Guid.Empty;
        public string[] FileName = new string[] { };
        public Int32 TimeoutSeconds = 100;
        public Int32 RetryDelaySeconds = 30;
        /// <summary>
        /// Each key maps to an expression array that is evaluated into a single string at export
        /// time; MappingCaseUser and MappingDocument work the same way.
        /// </summary>
        public IDictionary<string, string[]> MappingCase = new Dictionary<string, string[]>();
        public IDictionary<string, string[]> MappingCaseUser = new Dictionary<string, string[]>();
        public IDictionary<string, string[]> MappingDocument = new Dictionary<string, string[]>();
        public Guid ReplyNumber = Guid.Empty;
        public Guid EmailAddress = Guid.Empty;
        public bool Log = false;

        /// <summary>
        /// Returns the same fixed Guid as TypeId, so both identifiers always agree.
        /// </summary>
        public Guid ObjectTypeId
        {
            get { return TypeId; }
        }

        public Guid TypeId
        {
            get { return new Guid("{5AE6A080-2571-456D-90C2-02381A7E97B5}"); }
        }

        public String Label
        {
            get { return "Zaaksysteem"; }
        }

        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get { return "Export to Web Server"; }
        }

        #region Serialize

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Only version 2 is readable, and its fields must be read in exactly the order
            // Serialize writes them. Log comes before the mappings, not in declaration order.
            Int32 version = reader.ReadInt32();
            switch (version)
            {
                case 0x00000002:
                    return new ZaaksysteemSettings
                    {
                        Url = reader.ReadString(),
                        ApiKey = reader.ReadString(),
                        ApiInterface = reader.ReadString(),
                        Zaaknummer = reader.ReadGuid(),
                        FileName = reader.ReadArrayStrings(),
                        TimeoutSeconds = reader.ReadInt32(),
                        RetryDelaySeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        MappingCase = reader.ReadDictionaryStringArrayStrings(),
                        MappingCaseUser = reader.ReadDictionaryStringArrayStrings(),
                        MappingDocument = reader.ReadDictionaryStringArrayStrings(),
                        ReplyNumber = reader.ReadGuid(),
                        EmailAddress = reader.ReadGuid()
                    };

                default:
                    // Any other version number throws rather than returning partially read
                    // settings.
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0x00000002); // version
            writer.Write(Url);
            writer.Write(ApiKey);
            writer.Write(ApiInterface);
            writer.Write(Zaaknummer);
            writer.Write(FileName);
            writer.Write(TimeoutSeconds);
            writer.Write(RetryDelaySeconds);
            writer.Write(Log);
            // The cast picks the writer overload for key/value collections, which matches
            // ReadDictionaryStringArrayStrings on the read side.
            writer.Write((ICollection<KeyValuePair<string, string[]>>)MappingCase);
            writer.Write((ICollection<KeyValuePair<string, string[]>>)MappingCaseUser);
            writer.Write((ICollection<KeyValuePair<string, string[]>>)MappingDocument);
            writer.Write(ReplyNumber);
            writer.Write(EmailAddress);
        }

        #endregion Serialize

        public bool Setup(
            AppSettings appSettings, Control parent, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
        {
            using (ZaaksysteemSetupDialog dialog
                = new ZaaksysteemSetupDialog(appSettings, this, serverInfo, setupStart, fields))
            {
                // Returns true only when the dialog closes with OK. The using block disposes the
                // dialog on every path.
                return DialogResult.OK == dialog.ShowDialog();
            }
        }

        public void Export(
            ServerInfo serverInfo, string tempDirectory, string setsDirectory,
            WfDocument document, List<SelectedFile> selectedFiles)
        {
            const string file = "MetaServer";
            DebugInfo.Log log = new DebugInfo.Log(DebugInfo.Log.DirectoryName(Log, file), "Zaaksysteem");
            // The configured field's current text decides whether a new case is needed.
            string zaaknummer = document.FieldValues.GetValue(Zaaknummer).Value.Text(false);
            EvaluateDocument evaluateDocument = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            foreach (SelectedFile selectedFile in selectedFiles)
            {
                // Once a case has been created, zaaknummer stays set for the following files. For
                // example, three selected files with an empty case field lead to one CreateCase
                // call and three uploads to that case.
                if (string.IsNullOrEmpty(zaaknummer))
                {
                    IDictionary<string, string> qCase
                        = Evaluate(
                            evaluateDocument, MappingCase, serverInfo, document, selectedFile);
                    IDictionary<string, string> qCaseUser
                        = Evaluate(
                            evaluateDocument, MappingCaseUser, serverInfo, document, selectedFile);
                    zaaknummer = ZaaksysteemConnector.CreateCase(
                        file, log, Url, ApiKey, ApiInterface, qCase, qCaseUser);
                }

                string file2 = selectedFile.SelectedFileName;
                // The A4 page size and page index -1 are passed to every evaluation, both here and
                // in Evaluate.
                string fileName = evaluateDocument.Evaluate(FileName, serverInfo, document, selectedFile,
                    new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21f, 29.7f) }).Text(false);
                IDictionary<string, string> qDocument
                    = Evaluate(
                        evaluateDocument, MappingDocument, serverInfo, document, selectedFile);
                // TimeoutSeconds is passed to the upload only; CreateCase does not receive it.
                string replyNumber = ZaaksysteemConnector.UploadDocument(
                    file, log, Url, ApiKey, ApiInterface, zaaknummer, TimeoutSeconds,
                    file2, fileName, Mime.Type(selectedFile.MimeTypeExtension), qDocument);

                Guid guid = Guid.Empty;
                // A Guid.Empty setting means no target field, so nothing is written. The value is
                // also skipped when the case number is empty.
                if (!guid.Equals(ReplyNumber) && !string.IsNullOrEmpty(zaaknummer))
                    document.SetFieldValue(ReplyNumber, zaaknummer);

                guid = Guid.Empty;
                // Same rule for the reply returned by UploadDocument: nothing is written for an
                // empty Guid or an empty reply.
                if (!guid.Equals(EmailAddress) && !string.IsNullOrEmpty(replyNumber))
                    document.SetFieldValue(EmailAddress, replyNumber);
            }
        }

        /// <summary>
        /// Turns a mapping of expression arrays into plain strings for one file. Each value is
        /// evaluated independently, and an empty mapping yields an empty dictionary.
        /// </summary>
        private static IDictionary<string, string> Evaluate(
            EvaluateDocument evaluate, IDictionary<string, string[]> dictionary, ServerInfo serverInfo,
            WfDocument document, SelectedFile selectedFile)
        {
            IDictionary<string, string> q = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string[]> kvp in dictionary)
            {
                string value = evaluate.Evaluate(kvp.Value, serverInfo, document, selectedFile,
                    new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21f, 29.7f) }).Text(false);
                // Keys come from a dictionary, so Add cannot meet a duplicate key here.
                q.Add(kvp.Key, value);
            }

            return q;
        }

    }
}
