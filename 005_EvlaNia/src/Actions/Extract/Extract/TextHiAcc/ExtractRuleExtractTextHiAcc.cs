/*
 * An extract rule that fills one document field with text from the document's first processed PDF.
 * Apply checks the licence and the apply condition, then may deskew or rotate pages through the
 * VRS engine. It reads the existing text layer and, unless TextLayerOnly is set, runs full
 * extraction, then stores the text according to Overwrite and ClearIfBlank. Extraction runs out of
 * process: the instance Text writes a request to Document.CBMSText, starts MS_Text.exe and reads
 * Results.CBMSText. The static Text overloads read such a request (version 0, then the settings)
 * and write that results file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using MiroNor;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.Activation;
using EvlaNia.Actions.EditVrs;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.PaddleOcr;
using EvlaNia.PdfLib;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Extract.TextHiAcc
{
	public class ExtractRuleExtractTextHiAcc : IExtractRuleExtract
	{
		/// <summary>
		/// Fixed render resolution passed as PageSettings.TextToImageDpi in every request; it is
		/// not serialized.
		/// </summary>
		private const int TextToImageDpi = 300;

		public Guid FieldId;
		public bool Deskew;
		public bool AutoRotate;
		public bool VrsOnly;
		public bool MasterProcessing;
		public bool SavePaddleInformation;
		public PaddleInformation PaddleInformation;
		/// <summary>
		/// Created lazily by the first page that needs VRS and closed and cleared in PerformVrs's
		/// finally block, so it never outlives one PerformVrs call.
		/// </summary>
		private VrsEngineState m_VrsEngineState;

		public ImageSelection ImageSelection { get; set; }

		public Guid TypeId { get { return new Guid("{6E92C608-73B9-42B4-B756-9403142286F3}"); } }
		public string Label { get { return "Extract Text (High-Accuracy OCR)"; } }
		public override string ToString() { return Label; }
		public string Category { get { return "Extract Rule"; } }
		public bool Enabled { get; set; }
		public string Description { get; set; }
		public string Settings(Field[] fields) { return Field.IdToLabel(fields, FieldId, "Field not found"); }
		/// <summary>
		/// Any exception from evaluating PageList, such as a malformed list, falls back to a
		/// one-element array holding defaultPage.
		/// </summary>
		public int[] PageIndexes(int pageCount, int defaultPage)
		{
			try
			{
				return NumberList.Evaluate(PageList, pageCount);
			}
			catch
			{
				return new int[] { defaultPage };
			}
		}

		public ApplyConditionSettings ApplyCondition = new ApplyConditionSettings();
		public string PageList = "1";
		public ExtractPaddleTextSettings ExtractTextSettings = new ExtractPaddleTextSettings();
		public bool Overwrite = true;
		public bool ClearIfBlank = true;
		public bool ConvertToSearchable = true;
		public string BrowseFileName = String.Empty;

		public ExtractRuleExtractTextHiAcc()
		{
			Enabled = true;
			Description = string.Empty;
			ImageSelection = new ImageSelection();
		}

		/// <summary>
		/// MasterProcessing, SavePaddleInformation and BrowseFileName are not part of the stored
		/// form, so they keep their defaults after loading.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();

			if (version == 0)
			{
				return new ExtractRuleExtractTextHiAcc()
				{
					Enabled = reader.ReadBoolean(),
					Description = reader.ReadString(),
					FieldId = reader.ReadGuid(),
					ImageSelection = reader.Read<ImageSelection>(),
					ApplyCondition = reader.Read<ApplyConditionSettings>(),
					PageList = reader.ReadString(),
					Deskew = reader.ReadBoolean(),
					AutoRotate = reader.ReadBoolean(),
					ExtractTextSettings = reader.Read<ExtractPaddleTextSettings>(),
					Overwrite = reader.ReadBoolean(),
					ClearIfBlank = reader.ReadBoolean(),
					ConvertToSearchable = reader.ReadBoolean(),
					VrsOnly = reader.ReadBoolean(),
				};
			}

			throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);

			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(FieldId);
			writer.Write(ImageSelection);
			writer.Write(ApplyCondition);
			writer.Write(PageList);
			writer.Write(Deskew);
			writer.Write(AutoRotate);
			writer.Write(ExtractTextSettings);
			writer.Write(Overwrite);
			writer.Write(ClearIfBlank);
			writer.Write(ConvertToSearchable);
			writer.Write(VrsOnly);
		}

		public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
		{
			return false;
		}

		public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
		{
			if (!setup)
			{
				// The licence is only checked outside setup.
				licenseInfo.RequiresLicense(LicenseInfo.MsModule.Extraction);
			}

			// Reset on every call: a fresh object when SavePaddleInformation is set, otherwise
			// null. Text later replaces it with the value from the results file.
			PaddleInformation = SavePaddleInformation ? new PaddleInformation() : null;

			if (document.DiskDocument.DiskFiles.Length == 0)
			{
				return;
			}

			if (!ApplyCondition.Applies(serverInfo, document, setup, extract, separatePageInfo))
			{
				return;
			}

			// Only the first disk file is processed.
			DiskFile diskFile = document.DiskDocument.DiskFiles[0];
			string pdfFileName = Path.Combine(documentDirectories.DocumentProcessedDirectory, diskFile.ProcessedFileName);
			// The timestamp is captured so a rewrite of the PDF by the VRS step can be detected
			// afterwards.
			DateTime lastWriteTime = new FileInfo(pdfFileName).LastWriteTime;

			Apply(diskFile, pdfFileName, db, setup, extract, separatePageInfo, documentDirectories, document);

			if (new FileInfo(pdfFileName).LastWriteTime != lastWriteTime)
			{
				PdfType pdfType = PdfFile.Type(documentDirectories.DocumentActionTempDirectory, document.StringId, pdfFileName);

				// Image maps to Image, ImageWithText to ImageWithText, and Text, AcroForm and Xfa
				// all map to Text; any other type becomes Unknown.
				document.PdfFormat = PdfType.Image == pdfType ? ImageFileFormat.PdfFormat.Image
					: PdfType.ImageWithText == pdfType ? ImageFileFormat.PdfFormat.ImageWithText
					: PdfType.Text == pdfType || PdfType.AcroForm == pdfType || PdfType.Xfa == pdfType ? ImageFileFormat.PdfFormat.Text
					: ImageFileFormat.PdfFormat.Unknown;
			}
		}

		private void Apply(DiskFile file, string pdfFileName, DbManager db, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
		{
			bool logVrs = document.WorkflowDefinition.LogVrs;
			// In extract mode the configured PageList is used; otherwise the single page from
			// separatePageInfo is made 1-based, so PageIndex 2 gives "3".
			string pageList = extract ? PageList : (separatePageInfo.PageIndex + 1).ToString();
			int pageCount = file.ProcessedPageCount;
			// An empty result skips both VRS and full extraction below.
			List<int> pageIndexesNoText = NumberList.Evaluate(pageList, pageCount).ToList();

			void PerformVrs()
			{
				List<int> vrsPageIndexes = new List<int>();

				try
				{
					foreach (int pageIndex in pageIndexesNoText)
					{
						// Pages the document already marks as deskewed or rotated are not
						// processed again.
						bool deskew = Deskew && !document.IsPageDeskewed(pageIndex);
						bool rotate = AutoRotate && !document.IsPageRotated(pageIndex);

						if (deskew | rotate)
						{
							// In setup, unless MasterProcessing is set, the rule first tries to
							// load a previously saved processed page. Only if that fails does the
							// page go through VRS and get listed for saving.
							bool loaded = setup && !MasterProcessing
								&& ExtractData.LoadPdfPage(BrowseFileName, pdfFileName, pageIndex, new VrsPageProcessing() { Deskewed = deskew, Rotated = rotate }, document.JpegQuality, documentDirectories.DocumentActionTempDirectory);

							if (!loaded)
							{
								vrsPageIndexes.Add(pageIndex);

								if (m_VrsEngineState == null)
								{
									m_VrsEngineState = new VrsEngineState()
									{
										LogVrs = logVrs,
										ModuleId = db.ModuleId,
									};
								}

								// VRS runs one page per call: PrepareForVrs.PageList is the
								// 1-based page number (index 4 gives "5"), and all calls share one
								// engine state.
								new EditVrsSettings()
								{
									Deskew = deskew,
									DeskewContent = deskew,
									Rotate = rotate ? EditVrsSettings.Rotation.Auto : EditVrsSettings.Rotation.None,
									PrepareForVrs = new PrepareForVrsSettings()
									{
										JpegQuality = document.JpegQuality,
										PageList = string.Format("{0}", pageIndex + 1),
									},
								}.ApplyEditVrs(pdfFileName, pageCount, document.StringId, documentDirectories.DocumentActionTempDirectory, m_VrsEngineState, false, out _, out _, out _, false);
							}

							// The flags are recorded whether the page was loaded or processed, so
							// later runs skip it.
							if (deskew)
							{
								document.PageIsDeskewed(pageIndex);
							}

							if (rotate)
							{
								document.PageIsRotated(pageIndex);
							}
						}
					}
				}
				finally
				{
					// The worker is closed even when a page throws.
					if (m_VrsEngineState != null)
					{
						EditVrsSettings.CloseWorker(m_VrsEngineState, false);
						m_VrsEngineState = null;
					}
				}

				// In setup, the pages just processed are saved so that later setup runs can load
				// them instead of repeating VRS.
				if (setup && 0 < vrsPageIndexes.Count)
				{
					ExtractData.SavePdfPages(BrowseFileName, pdfFileName, vrsPageIndexes.ToArray(), document.PageProcessing, document.JpegQuality, documentDirectories.DocumentActionTempDirectory);
				}
			}

			// In VRS-only mode the PDF may be edited, but the field and language are left
			// untouched.
			if (VrsOnly)
			{
				if (Deskew || AutoRotate)
				{
					PerformVrs();
				}

				return;
			}

			// The text layer is read before PerformVrs can rewrite the PDF. It becomes the result
			// when full extraction is skipped.
			OcrText textLayerText = GetTextLayerText(setup, pdfFileName, documentDirectories, document, pageList);

			if ((Deskew || AutoRotate) && 0 < pageIndexesNoText.Count)
			{
				PerformVrs();
			}

			OcrText ocrText = textLayerText;

			// Full extraction replaces the text-layer result whenever TextLayerOnly is off and
			// there are pages.
			if (!ExtractTextSettings.TextLayerOnly && 0 < pageIndexesNoText.Count)
			{
				ocrText = Text(setup, pdfFileName, documentDirectories, document, pageList);
			}

			// With lines, Overwrite true starts an empty block (the field is replaced) and false
			// appends to the current value. With no lines, ClearIfBlank true clears the field and
			// false keeps the current value.
			Block block = (0 < ocrText.Text.LineCount ? Overwrite : ClearIfBlank) ? new Block() : document.FieldValues.GetValue(FieldId).Value;
			block.AddLines(ocrText.Text.Lines);

			// The language is overwritten even when the result's language is empty.
			document.OcrDominantLanguage = ocrText.DominantLanguage;
			document.SetFieldValue(FieldId, block);
		}

		/// <summary>
		/// TextLayerOnly is forced on for one request on the shared settings object, and finally
		/// restores the previous value, even if Text throws.
		/// </summary>
		private OcrText GetTextLayerText(bool setup, string pdfFileName, DocumentDirectories documentDirectories, WfDocument document, string pageList)
		{
			if (VrsOnly)
			{
				return new OcrText() { DominantLanguage = string.Empty, Text = new Block() };
			}

			bool textLayerOnly = ExtractTextSettings.TextLayerOnly;

			try
			{
				ExtractTextSettings.TextLayerOnly = true;
				return Text(setup, pdfFileName, documentDirectories, document, pageList);
			}
			finally
			{
				ExtractTextSettings.TextLayerOnly = textLayerOnly;
			}
		}

		private OcrText Text(bool setup, string pdfFileName, DocumentDirectories documentDirectories, WfDocument document, string pageList)
		{
			string documentActionTempDirectory = documentDirectories.DocumentActionTempDirectory;
			string documentFileName = Path.Combine(documentActionTempDirectory, "Document.CBMSText");
			// Raw extraction only happens when SavePaddleInformation is set and both Ctrl and
			// Shift are held at the moment of the call.
			bool rawExtract = SavePaddleInformation && KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();

			ExtractPdfFileSettings extractPdfFileSettings = new ExtractPdfFileSettings()
			{
				CalledFromSetup = setup,
				PdfFileName = pdfFileName,
				RawExtract = rawExtract,
				PageList = pageList,
				PageProcessing = document.PageProcessing,
				PageSettings = new ExtractPdfPageSettings()
				{
					TextToImageDpi = TextToImageDpi,
					ImageSelection = ImageSelection,
					ExtractTextSettings = ExtractTextSettings,
					JpegQuality = document.JpegQuality,
				},
				SavePaddleInformation = SavePaddleInformation,
				BrowseFileName = BrowseFileName,
			};

			// The request is a label, version 0, then the settings. The writer is disposed before
			// the external process is started.
			using (TextSerializer writer = new TextSerializer(documentFileName))
			{
				writer.Write("ExtractPaddleText");
				writer.Write(0);
				writer.Write(extractPdfFileSettings);
			}

			string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSText");

			// DoRetry runs ReadDocumentTextRetry with these three arguments.
			Utilities.DoRetry<bool>(ReadDocumentTextRetry, new object[] { resultsFileName, documentActionTempDirectory, document.StringId });

			MSTextText msText = TextDeserializer.FromFile<MSTextText>(resultsFileName);

			// Replaces any PaddleInformation set by Apply with the value carried in the results
			// file.
			PaddleInformation = msText.PaddleInformation;

			return new OcrText() { DominantLanguage = msText.DominantLanguage, Text = msText.Text };
		}

		public static void Text(string documentActionTempDirectory, string label, TextDeserializer reader)
		{
			int version = reader.ReadInt32();

			if (version == 0)
			{
				ExtractPdfFileSettings extractPdfFileSettings = reader.Read<ExtractPdfFileSettings>();
				// The reader is closed as soon as the settings are read, before any pages are
				// processed.
				reader.Close();

				Text(documentActionTempDirectory, extractPdfFileSettings);
				return;
			}

			throw new RaltaVik.Exceptions.DeserializeException("ExtractText", label, version);
		}

		/// <summary>
		/// Processes the pages in page-list order into one block. Indexes outside 0 to pageCount-1
		/// are skipped silently. The last page reporting a non-empty language decides
		/// dominantLanguage. In TextLayerOnly mode, pages that returned lines are recorded in
		/// TextLayerPageIndexes. The results file is written even when no page was processed.
		/// </summary>
		public static void Text(string documentActionTempDirectory, ExtractPdfFileSettings extractPdfFileSettings)
		{
			Block block = new Block();
			PaddleInformation paddleInformation = extractPdfFileSettings.SavePaddleInformation ? new PaddleInformation() : null;
			string dominantLanguage = string.Empty;
			List<int> textLayerPageIndexes = new List<int>();

			using (Pdf pdf = new Pdf(extractPdfFileSettings.PdfFileName))
			{
				int pageCount = pdf.PageCount(false);

				foreach (int pageIndex in NumberList.Evaluate(extractPdfFileSettings.PageList, pageCount))
				{
					if (pageIndex.IsWithin(0, pageCount - 1))
					{
						bool textLayerOnly = extractPdfFileSettings.PageSettings.ExtractTextSettings.TextLayerOnly;

						OcrText pageText = pdf.PaddleText(
							pageIndex,
							Path.Combine(documentActionTempDirectory, "ExtractTextTemp.tif"),
							extractPdfFileSettings.PageSettings.TextToImageDpi,
							extractPdfFileSettings.PageSettings.ExtractTextSettings,
							extractPdfFileSettings.PageSettings.ImageSelection,
							paddleInformation,
							extractPdfFileSettings.RawExtract,
							extractPdfFileSettings.PageSettings.JpegQuality);

						if (!string.IsNullOrEmpty(pageText.DominantLanguage))
						{
							dominantLanguage = pageText.DominantLanguage;
						}

						if (textLayerOnly && 0 < pageText.Text.LineCount)
						{
							textLayerPageIndexes.Add(pageIndex);
						}

						block.AddLines(pageText.Text.Lines);
					}
				}
			}

			string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSText");

			TextSerializer.ToFile<MSTextText>(new MSTextText()
			{
				DominantLanguage = dominantLanguage,
				TextLayerPageIndexes = textLayerPageIndexes.ToArray(),
				Text = block,
				DocumentActionTempDirectory = documentActionTempDirectory,
				PaddleInformation = paddleInformation,
			}, resultsFileName);
		}

		/// <summary>
		/// Deletes any stale results file first, so an old result cannot be read after a failed
		/// run. The process argument is a flag plus a relative path. For example, temp path
		/// "C:\Temp\" is trimmed to "C:\Temp", so directory "C:\Temp\A1" gives "1\A1"; a directory
		/// outside the temp path gives "0" plus the part after the module data directory.
		/// </summary>
		private static readonly Func<string, string, string, bool> ReadDocumentTextRetry = (string resultsFileName, string documentActionTempDirectory, string documentStringId) =>
		{
			Utilities.DeleteFile(resultsFileName);

			string tempPath = Path.GetTempPath().Trim(new char[] { '\\' });
			string moduleDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
			string arguments = documentActionTempDirectory.StartsWith(tempPath)
				? string.Concat("1", documentActionTempDirectory.Substring(tempPath.Length))
				: string.Concat("0", documentActionTempDirectory.Substring(moduleDataDirectory.Length));

			Process process = new Process();
			process.StartInfo.FileName = "MS_Text.exe";
			process.StartInfo.Arguments = arguments;
			process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

			using (process)
			{
				process.Start();
				process.WaitForExit();

				// A non-zero exit code is turned into an ExternalExeException carrying the
				// document id, exit code and results file name.
				if (process.ExitCode != 0)
				{
					throw RaltaVik.Exceptions.ExternalExeException.Deserialize("", process.StartInfo.FileName, documentStringId, process.ExitCode, resultsFileName);
				}
			}

			return true;
		};
	}
}
