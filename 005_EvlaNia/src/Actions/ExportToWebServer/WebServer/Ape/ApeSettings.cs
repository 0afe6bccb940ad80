/*
 * Holds the settings of the APE export target, saves them in version 0 of a text format, edits
 * them through ApeSetupDialog and runs the export. Export first resolves the credentials from the
 * document's field values. For each selected file it then evaluates the file-name expression and
 * every FieldValues expression against that file. It passes the results to
 * ApeConnector.UploadDocument, whose logging and retry then apply.
 */
using MiroNor;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using RaltaVik.Extensions;
using RaltaVik.Exceptions;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Ape
{
    public class ApeSettings : IWebServer, ISerializable, IObjectTypeId
    {
        public string Url = string.Empty;
        public string UserName = string.Empty;
        /// <summary>
        /// UserName and Password are not sent as they stand; Export passes them to
        /// document.FieldValues.GetValue and uploads with the results.
        /// </summary>
        public string Password = string.Empty;
        public string ConnectUserName = string.Empty;
        public string ConnectPassword = string.Empty;
        public bool Log;
        /// <summary>
        /// Expression that EvaluateDocument evaluates per file to produce the uploaded file name.
        /// </summary>
        public string[] FileName = new string[] { "", "SoFN", "", "ExFE" };
        /// <summary>
        /// One expression per upload slot; the first eleven results fill, in order, the values
        /// UploadDocument sends, and missing slots become empty strings.
        /// </summary>
        public string[][] FieldValues = new string[0][];

        #region IObjectTypeId Members

        public Guid ObjectTypeId
        {
            get { return TypeId; }
        }

        #endregion

        #region IItem Members

        public Guid TypeId
        {
            get { return new Guid("{36F541FC-4DAD-455C-88C9-DF6C0F0F66FD}"); }
        }

        public string Label { get { return "APE"; } }

        public override string ToString()
        {
            return Label;
        }

        public string Category { get { return "Export to APE"; } }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Fields must be read in the exact order Serialize writes them; any version other than
            // 0 throws DeserializeException. Returns a new instance and leaves this one unchanged.
            int version = reader.ReadInt32();

            if (version == 0)
            {
                return new ApeSettings()
                {
                    Url = reader.ReadString(),
                    UserName = reader.ReadString(),
                    Password = reader.ReadPassword(),
                    ConnectUserName = reader.ReadString(),
                    ConnectPassword = reader.ReadPassword(),
                    Log = reader.ReadBoolean(),
                    FileName = reader.ReadArrayStrings(),
                    FieldValues = reader.ReadArrayArrayStrings()
                };
            }
            else
            {
                throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Version marker that Deserialize checks before reading the fields.
            writer.Write(0);
            writer.Write(Url);
            writer.Write(UserName);
            writer.WritePassword(Password);
            writer.Write(ConnectUserName);
            writer.WritePassword(ConnectPassword);
            writer.Write(Log);
            writer.Write(FileName);
            writer.Write(FieldValues);
        }

        #endregion

        public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
        {
            using (var setupDialog = new ApeSetupDialog(appSettings, this, serverInfo, setupStart, fields))
            {
                // True only when the dialog closes with OK; the using block disposes it either
                // way.
                return DialogResult.OK == setupDialog.ShowDialog();
            }
        }

        public void Export(ServerInfo serverInfo, string tempDirectory, string setsDirectory, WfDocument document, List<SelectedFile> selectedFiles)
        {
            string logPath = "MetaServer";
            // The log directory comes from DebugInfo.Log.DirectoryName, given the Log flag and the
            // "MetaServer" name.
            var log = new DebugInfo.Log(DebugInfo.Log.DirectoryName(Log, logPath), "APE");


            string userName = document.FieldValues.GetValue(UserName);
            string password = document.FieldValues.GetValue(Password);

            var evaluateDocument = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            foreach (var selectedFile in selectedFiles)
            {
                // Each evaluation gets PageIndex -1 and an A4 page size in centimetres (21 ×
                // 29.7).
                var newFileName = evaluateDocument.Evaluate(FileName, serverInfo, document, selectedFile, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new System.Drawing.SizeF(21, 29.7f) }).Text(false);

                List<string> values = new List<string>();
                foreach (var expression in FieldValues)
                {
                    var value = evaluateDocument.Evaluate(expression, serverInfo, document, selectedFile, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new System.Drawing.SizeF(21, 29.7f) }).Text(false);
                    values.Add(value);
                }

                // Files are uploaded one at a time; an exception from one upload ends the loop, so
                // later files are not sent.
                ApeConnector.UploadDocument(log, Url, userName, password, selectedFile.SelectedFileName, newFileName, values);
            }
        }
    }
}
