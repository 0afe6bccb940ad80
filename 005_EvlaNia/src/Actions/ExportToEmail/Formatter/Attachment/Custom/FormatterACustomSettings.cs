/*
 * Settings for a customizable attachment index formatter, holding header, per-file content and
 * footer text templates plus a file extension and encoding. Serialize and Deserialize persist them
 * in a versioned text form, Setup hands them to a dialog, and Export evaluates the templates into
 * a single index file.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.Text;
using Encoding = EvlaNia.Actions.ExportToFolder.Formatter.CustomDocument.Encoding;
using EvlaNia.Evaluate;

namespace EvlaNia.Actions.ExportToEmail.Formatter.Attachment.Custom
{
    public class FormatterACustomSettings : ISelectedFileFormatter, ISerializable
    {
        /// <summary>
        /// Export also chooses its line separator from this extension, lowercased.
        /// </summary>
        public string FileExtension = ".TXT";
        public Encoding Encoding = Encoding.UTF8;
        public string[] Header = Array.Empty<string>();
        public string[] Content = Array.Empty<string>();
        public string[] Footer = Array.Empty<string>();

        /// <summary>
        /// Passed only to the per-file content evaluation, never to the header or footer.
        /// </summary>
        public bool RawContent;

        public Guid TypeId => new("{8ACA985B-97C2-406E-98D0-F2DEAB878C86}");
        public string Label => "Custom";
        public override string ToString() => Label;
        public string Category => "Attachment Index Formatter";
        public string DefaultExtension => FileExtension;
        public bool IsCustomizable => true;

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The version tag comes first and decides which fields follow.
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 stored no header or footer, so both keep their empty-array
                // initializers.
                case 0:
                    return new FormatterACustomSettings
                    {
                        FileExtension = reader.ReadString(),
                        Encoding = (Encoding)reader.ReadInt32(),
                        Content = reader.ReadArrayStrings()
                    };
                // Reads in the order Serialize writes: extension, encoding as an int, header,
                // content, footer.
                case 1:
                    return new FormatterACustomSettings
                    {
                        FileExtension = reader.ReadString(),
                        Encoding = (Encoding)reader.ReadInt32(),
                        Header = reader.ReadArrayStrings(),
                        Content = reader.ReadArrayStrings(),
                        Footer = reader.ReadArrayStrings()
                    };
                default:
                    // Any other version, including a newer one, fails with DeserializeException.
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Always writes the newest layout, so saved settings are read back through case 1.
            writer.Write(1);
            writer.Write(FileExtension);
            writer.Write((int)Encoding);
            writer.Write(Header);
            writer.Write(Content);
            writer.Write(Footer);
        }

        public bool Setup(AppSettings appSettings, Control parent, bool allowUpdate, ServerInfo serverInfo, DateTime setupStart, Field[] fields, int maxPreviewLineCount)
        {
            // The dialog receives this instance, and the method returns true only when it closes
            // with OK.
            using var dlg = new ACustomSetupDialog(appSettings, this, allowUpdate, serverInfo, setupStart, fields, maxPreviewLineCount);
            return dlg.ShowDialog() == DialogResult.OK;
        }

        public bool HasFooter => Footer.Length != 0;

        public void Export(ServerInfo serverInfo, WfDocument document, string indexFileName,  System.IO.FileMode fileMode, ExportedFiles exportedFiles)
        {
            // The index file is opened once for the whole batch, using the configured encoding and
            // the caller's FileMode.
            using var idxDoc = new CustomDocument(indexFileName, Encoding, fileMode, "");
            // The header is evaluated once, against the batch's document and its DocumentCount.
            idxDoc.Append(new EvaluateDIndexHeader(Header, EvaluateText.SyntaxType.Text)
                .Evaluate(FileExtension, serverInfo, document, exportedFiles.DocumentCount)
                .Text(Block.LineSeparator(FileExtension.ToLower()), "", " ", false));

            // Documents are visited in SortedIndexes order, and each selected file gets its own
            // content block; for example, two documents with three and one selected files give
            // four blocks.
            foreach (var i in exportedFiles.SortedIndexes)
            {
                var doc = exportedFiles.Documents[i];
                foreach (var file in exportedFiles.SelectedFiles[i])
                {
                    idxDoc.Append(new EvaluateAIndexContent(Content, EvaluateText.SyntaxType.Text)
                        .Evaluate(FileExtension, RawContent, serverInfo, doc, file)
                        .Text(Block.LineSeparator(FileExtension.ToLower()), "", " ", false));
                }
            }

            // The footer uses the same evaluation as the header and is appended even when Footer
            // is empty.
            idxDoc.Append(new EvaluateDIndexHeader(Footer, EvaluateText.SyntaxType.Text)
                .Evaluate(FileExtension, serverInfo, document, exportedFiles.DocumentCount)
                .Text(Block.LineSeparator(FileExtension.ToLower()), "", " ", false));
            // Set only after every block was appended; if an exception is thrown earlier, it stays
            // unset when idxDoc is disposed.
            idxDoc.Succeeded = true;
        }
    }
}
