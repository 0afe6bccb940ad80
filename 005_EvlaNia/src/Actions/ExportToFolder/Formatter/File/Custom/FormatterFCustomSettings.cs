/*
 * Keeps the settings of a custom index-file formatter and writes an index file from them.
 * Serialize and Deserialize store the settings as versioned text, and Setup edits this instance in
 * a dialog. Export writes into one CustomDocument in this order: the Header template at most once,
 * the Content template for each selected file of each exported document in sorted order, and the
 * Footer template last.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.ExportToFolder.Formatter.File.Custom;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToFolder.Formatter.File.Custom
{
	public class FormatterFCustomSettings : ISelectedFileFormatter, ISerializable
	{
        public string FileExtension = ".TXT";
        public CustomDocument.Encoding Encoding = CustomDocument.Encoding.UTF8;
        public string[] Header = Array.Empty<string>();
        public string[] Content = Array.Empty<string>();
        public string[] Footer = Array.Empty<string>();
		public bool HeaderRaw;
		public bool ContentRaw;
		public bool FooterRaw;

		#region ISelectedFileFormatter Members

		public Guid TypeId
		{ get { return new Guid("{8ACA985B-97C2-406E-98D0-F2DEAB878C86}"); } }

		public string Label
		{ get { return "Custom"; } }
		public override string ToString()
		{ return Label; }

		public string Category
		{ get { return "File Index Formatter"; } }

		public string DefaultExtension
		{ get { return FileExtension; } }

		public bool IsCustomizable
		{ get { return true; } }

		public ISerializable Deserialize(TextDeserializer reader)
		{
            // Versions 0 to 3 can be read, each in the order that version wrote its fields. Fields
            // an old version lacks keep their initializer values, so version 0 gives an empty
            // Header and Footer and leaves all Raw flags false.
            int version = reader.ReadInt32();
			switch (version)
			{
				case 0:
					return new FormatterFCustomSettings()
					{
						FileExtension = reader.ReadString(),
						Encoding = (CustomDocument.Encoding)reader.ReadInt32(),
						Content = reader.ReadArrayStrings()
					};
				case 1:
					return new FormatterFCustomSettings()
					{
						FileExtension = reader.ReadString(),
						Encoding = (CustomDocument.Encoding)reader.ReadInt32(),
						Header = reader.ReadArrayStrings(),
						Content = reader.ReadArrayStrings(),
						Footer = reader.ReadArrayStrings()
					};
				// Version 2 stored only ContentRaw, and it comes before Header.
				case 2:
					return new FormatterFCustomSettings()
					{
						FileExtension = reader.ReadString(),
						Encoding = (CustomDocument.Encoding)reader.ReadInt32(),
						ContentRaw = reader.ReadBoolean(),
						Header = reader.ReadArrayStrings(),
						Content = reader.ReadArrayStrings(),
						Footer = reader.ReadArrayStrings()
					};
				case 3:
					return new FormatterFCustomSettings()
					{
						FileExtension = reader.ReadString(),
						Encoding = (CustomDocument.Encoding)reader.ReadInt32(),
						HeaderRaw = reader.ReadBoolean(),
						Header = reader.ReadArrayStrings(),
						ContentRaw = reader.ReadBoolean(),
						Content = reader.ReadArrayStrings(),
						FooterRaw = reader.ReadBoolean(),
						Footer = reader.ReadArrayStrings()
					};
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
            // Must write in the same order that case 3 reads. Any change needs a new version
            // number and a new case in Deserialize.
            const int currentSerializationVersion = 3;
            writer.Write(currentSerializationVersion);
            writer.Write(FileExtension);
			writer.Write((int)Encoding);
			writer.Write(HeaderRaw);
			writer.Write(Header);
			writer.Write(ContentRaw);
			writer.Write(Content);
			writer.Write(FooterRaw);
			writer.Write(Footer);
        }

		public bool Setup(AppSettings appSettings, Control parent, bool allowUpdate, ServerInfo serverInfo, DateTime setupStart, Field[] fields, int maxPreviewLineCount)
		{
			// Returns true only when the dialog, which edits this instance, is closed with OK.
			using (FCustomSetupDialog setupDialog = new FCustomSetupDialog(appSettings, this, allowUpdate, serverInfo, setupStart, fields, maxPreviewLineCount))
				return DialogResult.OK == setupDialog.ShowDialog();
		}

		public bool HasFooter => Footer.Length != 0;

		public void Export(ServerInfo serverInfo, WfDocument document, string indexFileName, FileMode fileMode, ExportedFiles exportedFiles)
		{
			bool firstWrite = System.IO.File.Exists(indexFileName);
			using (CustomDocument customDocument = new CustomDocument(indexFileName, Encoding, fileMode, indexFileName + ".Base64"))
			{
				// False only when appending to a file that already existed, so appended runs don't
				// repeat the header. Create, or Append to a missing file, gives true.
				bool writeHeader = FileMode.Append != fileMode || !firstWrite;
				EvaluateFIndexContent contentEval = new EvaluateFIndexContent(Content, EvaluateText.SyntaxType.Text);
				foreach (int pagesIndex in exportedFiles.SortedIndexes)
				{
					WfDocument indexDocument = exportedFiles.Documents[pagesIndex];
					foreach (SelectedFile selectedFile in exportedFiles.SelectedFiles[pagesIndex])
					{
						// The header is written just before the first content entry, using that
						// entry's document, one-based position and file, and the flag is then
						// cleared so it happens once. A pagesIndex of 0 is passed as 1.
						if (writeHeader)
						{
							writeHeader = false;
                            EvaluateFIndexContent headerEval = new EvaluateFIndexContent(Header, EvaluateText.SyntaxType.Text);
							headerEval.EvaluateToFile(customDocument, FileExtension, HeaderRaw, serverInfo, indexDocument, pagesIndex + 1, exportedFiles.DocumentCount, selectedFile);
						}
						contentEval.EvaluateToFile(customDocument, FileExtension, ContentRaw, serverInfo, indexDocument, pagesIndex + 1, exportedFiles.DocumentCount, selectedFile);
					}
				}
				// Still true only if there were no selected files. The header then uses the whole
				// document, position 1 and no selected file, so a new file still gets one.
				if (writeHeader)
                {
                    EvaluateFIndexContent headerEval = new EvaluateFIndexContent(Header, EvaluateText.SyntaxType.Text);
					headerEval.EvaluateToFile(customDocument, FileExtension, HeaderRaw, serverInfo, document, 1, exportedFiles.DocumentCount, null);
				}
                // The footer is evaluated on every export, after all content.
                EvaluateFIndexHeader footerEval = new EvaluateFIndexHeader(Footer, EvaluateText.SyntaxType.Text);
				footerEval.EvaluateToFile(customDocument, FileExtension, FooterRaw, serverInfo, document, exportedFiles.DocumentCount);

				// Set last, so it is true only if every evaluation returned without throwing
				// before the using block disposes the document.
				customDocument.Succeeded = true;
			}
		}

		#endregion
	}
}
