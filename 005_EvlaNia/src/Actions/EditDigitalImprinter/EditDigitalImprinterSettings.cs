/*
 * Stores the settings for an action that stamps evaluated text and a QR code onto every page of a
 * PDF, or only onto its first page. The action can also draw coloured bands at the top and bottom
 * edges and put a blank A4 page in front of the document. Setup edits the settings in a dialog.
 * The first Apply works out each page's text and QR content and the margins, then writes them with
 * the settings to Document.CBMSOrganize in the action's temp directory. It then runs
 * MS_Organize.exe and polls a progress file until that process exits. The static Apply reads a
 * record laid out the same way and hands it to the second instance Apply, which turns each page
 * into an image, imprints it and copies the result over the original PDF.
 */
using RaltaVik.Extensions;

namespace EvlaNia.Actions.EditDigitalImprinter
{
	public class EditDigitalImprinterSettings : IDescActionSettings
	{
		public string Description { get; set; }
		public int HighlightColorIndex { get; set; }
		/// <summary>
		/// Selects how many pages are imprinted. 0 imprints every page. Any positive value stops
		/// the first Apply's loop after page 0. The value 2 also puts a blank page in front and
		/// turns both edges off.
		/// </summary>
		public int Pages;
		/// <summary>
		/// When true, the first Apply shifts every field value on each imprinted page down by
		/// TopEdgeCm, converted to points, so the text stays lined up with the page content below
		/// the band.
		/// </summary>
		public bool TopEdge = true;
		public float TopEdgeCm;
		public System.Drawing.Color TopEdgeColor = System.Drawing.Color.White;
		public bool BottomEdge;
		public float BottomEdgeCm;
		public System.Drawing.Color BottomEdgeColor = System.Drawing.Color.White;
		/// <summary>
		/// Read only by version 1 and 2 records and written by Serialize; nothing else in this
		/// class uses it.
		/// </summary>
		public System.Collections.Generic.IDictionary<System.Guid, string> TestValues = new System.Collections.Generic.Dictionary<System.Guid, string>();
		/// <summary>
		/// A sequence of literal strings and tokens. Per page, EvaluateDocumentLines evaluates it
		/// with SyntaxType.Text and joins the results into a single string; QrText works the same
		/// way.
		/// </summary>
		public string[] ImprintText = new string[]
{
"Page ",
"TxPN",
" of ",
"DcPC",
"          ",
"CuDa,YYYY",
"-",
"CuDa,MM",
"-",
"CuDa,DD",
" ",
"CuTi,HH",
":",
"CuTi,mm",
":",
"CuTi,ss"
		};
		public System.Drawing.ContentAlignment TextLocation = System.Drawing.ContentAlignment.TopLeft;
		/// <summary>
		/// Each margin string goes through FieldValues.GetValue and is parsed as an
		/// invariant-culture float in MarginsCm, so the value it resolves to must be numeric.
		/// </summary>
		public string TextTopMargin = "";
		public string TextLeftMargin = "";
		public string TextBottomMargin = "";
		public string TextRightMargin = "";
		public string TextFontFamily = "Tahoma";
		public float TextFontSize = 10;
		public System.Drawing.FontStyle TextFontStyle;
		public System.Drawing.Color TextColor = System.Drawing.Color.Black;
		public bool Outline;
		public System.Drawing.Color OutlineColor = System.Drawing.Color.White;
		public string[] QrText = new string[]
{"",
"CuDa,YYYY", "-", "CuDa,MM", "-", "CuDa,DD",
"",
"TxLS",
"",
"CuTi,HH", ":", "CuTi,mm", ":", "CuTi,ss"
		};
		public System.Drawing.ContentAlignment QrLocation = System.Drawing.ContentAlignment.TopRight;
		public string QrTopMargin = "";
		public string QrLeftMargin = "";
		public string QrBottomMargin = "";
		public string QrRightMargin = "";
		/// <summary>
		/// Stored as a float, but the first Apply writes it out through Convert.ToInt32, which
		/// rounds to the nearest integer and, on a tie, to the even one: 4.0 gives 4 and 4.5 also
		/// gives 4.
		/// </summary>
		public float QrSize = 4.0F;
		public System.Drawing.Color QrColor = System.Drawing.Color.Black;

		/// <summary>
		/// A fixed GUID for this action type; it returns the same value for every instance.
		/// </summary>
		public System.Guid TypeId
		{
			get { return new System.Guid("{1BB96697-449E-4D3C-B315-0A44927E5FC2}"); }
		}

		public string Label
		{
			get { return "Digital Imprinter"; }
		}

		public string Category
		{
			get { return "Action"; }
		}

		public int EditingActionIndex { get; set; }

		/// <summary>
		/// Two outcomes: index 0 is labelled "Error" and index 1 has an empty label, which
		/// DefaultNextActionIndex selects.
		/// </summary>
		public string[] NextActionLabels
		{
			get { return new string[] { "Error", "" }; }
		}

		public int DefaultNextActionIndex
		{
			get { return 1; }
		}

		/// <summary>
		/// The fields argument is ignored; the result is Description, or "" when Description is
		/// null, empty or only whitespace.
		/// </summary>
		public string Settings(Field[] fields)
		{
			if (!string.IsNullOrWhiteSpace(Description))
			{
				return Description;
			}
			return "";
		}

		/// <summary>
		/// Starts as an empty jagged array, so serialization never meets a null here unless a
		/// caller assigns one.
		/// </summary>
		public int[][] NextActionOffsets { get; set; } = new int[0][];

		public EditDigitalImprinterSettings() :
			base()
		{
			Description = "";
		}

		/// <summary>
		/// Returns a new instance and leaves this one unchanged. Object initializer members are
		/// assigned in textual order, so each case reads the fields in exactly the order that
		/// version was written. Fields a version lacks keep their initializer defaults.
		/// </summary>
		public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				// Version 0 has no TestValues and no QR fields; those keep their defaults.
				case 0:
					return new EditDigitalImprinterSettings()
					{
						Description = reader.ReadString(),
						HighlightColorIndex = reader.ReadInt32(),
						Pages = reader.ReadInt32(),
						TopEdge = reader.ReadBoolean(),
						TopEdgeCm = reader.ReadSingle(),
						TopEdgeColor = reader.ReadColor(),
						BottomEdge = reader.ReadBoolean(),
						BottomEdgeCm = reader.ReadSingle(),
						BottomEdgeColor = reader.ReadColor(),
						ImprintText = reader.ReadArrayStrings(),
						TextLocation = (System.Drawing.ContentAlignment)reader.ReadInt32(),
						TextTopMargin = reader.ReadString(),
						TextLeftMargin = reader.ReadString(),
						TextBottomMargin = reader.ReadString(),
						TextRightMargin = reader.ReadString(),
						TextFontFamily = reader.ReadString(),
						TextFontSize = reader.ReadSingle(),
						TextFontStyle = (System.Drawing.FontStyle)reader.ReadInt32(),
						TextColor = reader.ReadColor(),
						Outline = reader.ReadBoolean(),
						OutlineColor = reader.ReadColor(),
						NextActionOffsets = reader.ReadArrayArrayInt32s()
					};
				case 1:
					return new EditDigitalImprinterSettings()
					{
						Description = reader.ReadString(),
						HighlightColorIndex = reader.ReadInt32(),
						Pages = reader.ReadInt32(),
						TopEdge = reader.ReadBoolean(),
						TopEdgeCm = reader.ReadSingle(),
						TopEdgeColor = reader.ReadColor(),
						BottomEdge = reader.ReadBoolean(),
						BottomEdgeCm = reader.ReadSingle(),
						BottomEdgeColor = reader.ReadColor(),
						TestValues = reader.ReadDictionaryGuidString(),
						ImprintText = reader.ReadArrayStrings(),
						TextLocation = (System.Drawing.ContentAlignment)reader.ReadInt32(),
						TextTopMargin = reader.ReadString(),
						TextLeftMargin = reader.ReadString(),
						TextBottomMargin = reader.ReadString(),
						TextRightMargin = reader.ReadString(),
						TextFontFamily = reader.ReadString(),
						TextFontSize = reader.ReadSingle(),
						TextFontStyle = (System.Drawing.FontStyle)reader.ReadInt32(),
						TextColor = reader.ReadColor(),
						Outline = reader.ReadBoolean(),
						OutlineColor = reader.ReadColor(),
						NextActionOffsets = reader.ReadArrayArrayInt32s()
					};
				// Version 2 is the layout Serialize writes now: version 1 plus the QR fields, just
				// before NextActionOffsets.
				case 2:
					return new EditDigitalImprinterSettings()
					{
						Description = reader.ReadString(),
						HighlightColorIndex = reader.ReadInt32(),
						Pages = reader.ReadInt32(),
						TopEdge = reader.ReadBoolean(),
						TopEdgeCm = reader.ReadSingle(),
						TopEdgeColor = reader.ReadColor(),
						BottomEdge = reader.ReadBoolean(),
						BottomEdgeCm = reader.ReadSingle(),
						BottomEdgeColor = reader.ReadColor(),
						TestValues = reader.ReadDictionaryGuidString(),
						ImprintText = reader.ReadArrayStrings(),
						TextLocation = (System.Drawing.ContentAlignment)reader.ReadInt32(),
						TextTopMargin = reader.ReadString(),
						TextLeftMargin = reader.ReadString(),
						TextBottomMargin = reader.ReadString(),
						TextRightMargin = reader.ReadString(),
						TextFontFamily = reader.ReadString(),
						TextFontSize = reader.ReadSingle(),
						TextFontStyle = (System.Drawing.FontStyle)reader.ReadInt32(),
						TextColor = reader.ReadColor(),
						Outline = reader.ReadBoolean(),
						OutlineColor = reader.ReadColor(),
						QrText = reader.ReadArrayStrings(),
						QrLocation = (System.Drawing.ContentAlignment)reader.ReadInt32(),
						QrTopMargin = reader.ReadString(),
						QrLeftMargin = reader.ReadString(),
						QrBottomMargin = reader.ReadString(),
						QrRightMargin = reader.ReadString(),
						QrSize = reader.ReadSingle(),
						QrColor = reader.ReadColor(),
						NextActionOffsets = reader.ReadArrayArrayInt32s()
					};
				// Any unknown version number, including a newer one, is rejected rather than
				// partly read.
				default:
					throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
			}
		}

		public void Serialize(MiroNor.TextSerializer writer)
		{
			// Always writes version 2. A change to the field order or set here needs a new version
			// number and a matching case in Deserialize.
			writer.Write(2);

			writer.Write(Description);
			writer.Write(HighlightColorIndex);
			writer.Write(Pages);
			writer.Write(TopEdge);
			writer.Write(TopEdgeCm);
			writer.Write(TopEdgeColor);
			writer.Write(BottomEdge);
			writer.Write(BottomEdgeCm);
			writer.Write(BottomEdgeColor);
			writer.Write(TestValues);
			writer.Write(ImprintText);
			writer.Write((int)TextLocation);
			writer.Write(TextTopMargin);
			writer.Write(TextLeftMargin);
			writer.Write(TextBottomMargin);
			writer.Write(TextRightMargin);
			writer.Write(TextFontFamily);
			writer.Write(TextFontSize);
			writer.Write((int)TextFontStyle);
			writer.Write(TextColor);
			writer.Write(Outline);
			writer.Write(OutlineColor);
			writer.Write(QrText);
			writer.Write((int)QrLocation);
			writer.Write(QrTopMargin);
			writer.Write(QrLeftMargin);
			writer.Write(QrBottomMargin);
			writer.Write(QrRightMargin);
			writer.Write(QrSize);
			writer.Write(QrColor);
			writer.Write(NextActionOffsets);
		}

		/// <summary>
		/// Shows the setup dialog modally, built with this instance and a subset of the arguments.
		/// It returns true only when the dialog closes with OK.
		/// </summary>
		public bool Setup(RaltaVik.AppSettings appSettings,
			System.Windows.Forms.Control parent, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo,
			string[] groupNames, System.Guid workflowId, string workflowName, string[] passwords,
			int fitTypes, string pageSize,
			int jpegQuality, Fields fields,
			bool trace)
		{
			using (EditDigitalImprinterSetupDialog setupDialog = new EditDigitalImprinterSetupDialog(appSettings, this, actionNumber, serverInfo,
				workflowId, workflowName, jpegQuality, fields.AllFields))
			{
				return System.Windows.Forms.DialogResult.OK == setupDialog.ShowDialog(parent);
			}
		}

		public void Apply(string documentActionTempDirectory, EvlaNia.MetaServer.ServerInfo serverInfo, Document.WfDocument document,
			string pdfFileName,
			ReportProgress reportProgress = null)
		{
			string updatedPdfFileName = pdfFileName;

			// Pages set to 2 prepends a blank page. Clearing both edges here also goes into the
			// serialized settings, so the imprinting step draws no bands.
			if (2 == Pages)
			{
				TopEdge = BottomEdge = false;
				updatedPdfFileName = InsertPageHeader(pdfFileName);

				foreach (Document.FieldValue documentFieldValue in document.FieldValues.Values)
				{
					foreach (EvlaNia.Text.Line line in documentFieldValue.Value.Lines)
					{
						foreach (EvlaNia.Text.WordGroup wordGroup in line.WordGroups)
						{
							if (!wordGroup.HasSize) continue;
							EvlaNia.Text.TextSourceInfo sourceInfo = wordGroup.SourceInfo;
							// Word groups tied to a page move one page on to make room for the
							// inserted page. Groups with no size, or whose PageIndex is -1, are
							// left alone.
							if (-1 != sourceInfo.PageIndex)
							{
								sourceInfo.PageIndex++;
							}
						}
					}
				}
			}

			System.Drawing.PointF topEdgeOffsetPt = new System.Drawing.PointF();
			// If TopEdge is off or TopEdgeCm is 0 or less, the offset stays (0,0) and the Offset
			// calls below move nothing.
			if (TopEdge && 0 < TopEdgeCm)
			{
				topEdgeOffsetPt = new System.Drawing.PointF(0, TopEdgeCm.CmToPt());
			}

			Evaluate.Values.EvaluateDocumentLines imprintText = new Evaluate.Values.EvaluateDocumentLines(ImprintText, Evaluate.EvaluateText.SyntaxType.Text);
			Evaluate.Values.EvaluateDocumentLines qrText = new Evaluate.Values.EvaluateDocumentLines(QrText, Evaluate.EvaluateText.SyntaxType.Text);

			System.Collections.Generic.List<string> pageImprints = new System.Collections.Generic.List<string>();
			System.Collections.Generic.List<string> pageQrCodes = new System.Collections.Generic.List<string>();
			// Counted on the file that will actually be imprinted, so with Pages = 2 this includes
			// the inserted page.
			int pdfPageCount = PageCount(updatedPdfFileName);
			for (int pageIndex = 0; pageIndex < pdfPageCount; pageIndex++)
			{
				pageImprints.Add(imprintText.Evaluate(serverInfo, document, null, null,
					new EvlaNia.Evaluate.SeparatePageInfo() { PageIndex = pageIndex, PdfFileName = pdfFileName }, "", true).Text("\r\n", "", " ", true));
				pageQrCodes.Add(qrText.Evaluate(serverInfo, document, null, null,
					new EvlaNia.Evaluate.SeparatePageInfo() { PageIndex = pageIndex, PdfFileName = pdfFileName }, "", true).Text("\r\n", "", " ", true));
				// The offset is applied one page at a time, and only to pages the loop reaches.
				if (TopEdge)
				{
					foreach (System.Collections.Generic.KeyValuePair<System.Guid, Document.FieldValue> kvp in document.FieldValues)
					{
						kvp.Value.Value.Offset(pageIndex, topEdgeOffsetPt);
					}
				}
				// With any positive Pages, only page 0 gets an imprint and a QR code, so both
				// lists hold one entry.
				if (0 < Pages) break;
			}

			// Both arrays are in top, left, bottom, right order, which ImprintedPages relies on
			// when it indexes 0 to 3.
			float[] textMargins = MarginsCm(document, TextTopMargin, TextLeftMargin, TextBottomMargin, TextRightMargin);
			float[] qrMargins = MarginsCm(document, QrTopMargin, QrLeftMargin, QrBottomMargin, QrRightMargin);

			using (MiroNor.TextSerializer serializer = new MiroNor.TextSerializer(
				System.IO.Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
			{
				// After the label, the layout must match what the static Apply reads for version
				// 1: version, settings, file names, page count, JPEG quality, imprints, text
				// margins, QR codes, QR margins, QR size and QR colour.
				serializer.Write("EditDigitalImprinter");
				serializer.Write((int)1);
				Serialize(serializer);
				serializer.Write(pdfFileName);
				serializer.Write(updatedPdfFileName);
				serializer.Write(pdfPageCount);
				serializer.Write(document.JpegQuality);
				serializer.Write(pageImprints.ToArray());
				serializer.Write(textMargins);
				serializer.Write(pageQrCodes.ToArray());
				serializer.Write(qrMargins);
				serializer.Write(System.Convert.ToInt32(QrSize));
				serializer.Write(QrColor);
			}

			string resultsFileName = System.IO.Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
			// Old results and progress files are deleted first, so a file left from an earlier run
			// is not read as this run's output.
			RaltaVik.Utilities.DeleteFile(resultsFileName);

			string progressFileName = System.IO.Path.Combine(documentActionTempDirectory, "EditDigitalImprinter.ZALSANORProgress");
			RaltaVik.Utilities.DeleteFile(progressFileName);

			string tempDirectory = System.IO.Path.GetTempPath().Trim('\\');
			string toolModuleDirectory = EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
			// The argument is "1" plus the directory relative to the system temp path, or "0" plus
			// the path relative to the module data directory. Example: temp "C:\Temp\" trims to
			// "C:\Temp", and "C:\Temp\job7" gives "1\job7". The "0" branch needs the directory to
			// be at least as long as the module directory, or Substring throws.
			string largeDocumentString = documentActionTempDirectory.StartsWith(tempDirectory) ? ("1" + documentActionTempDirectory.Substring(tempDirectory.Length)) : ("0" + documentActionTempDirectory.Substring(toolModuleDirectory.Length));
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "MS_Organize.exe";
			process.StartInfo.Arguments = largeDocumentString;
			process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
			process.StartInfo.UseShellExecute = false;
			using (process)
			{
				process.Start();
				// Sleeps before each check, so even a process that exits at once costs at least
				// one second.
				do
				{
					System.Threading.Thread.Sleep(1000);
					if (null != reportProgress)
					{
						try
						{
							string[] lines = System.IO.File.ReadAllLines(progressFileName);
							// The progress file holds a zero-based page index, so "2" with 5
							// imprints reports "Page 3 of 5". The catch swallows read or parse
							// failures, which also covers a missing file or an empty first line.
							reportProgress($"Page {(1 + System.Convert.ToInt32(lines[0]))} of {pageImprints.Count}");
						}
						catch { }
					}
				}
				while (!process.HasExited);
				int exitCode = process.ExitCode;
				RaltaVik.Utilities.DeleteFile(progressFileName);

				// A non-zero exit becomes an exception built from the results file the tool may
				// have written.
				if (0 != exitCode)
				{
					throw RaltaVik.Exceptions.ExternalExeException.Deserialize("EditDigitalImprinter",
						process.StartInfo.FileName, document.StringId, exitCode, resultsFileName);
				}
			}
		}

		/// <summary>
		/// Writes WithHeader.pdf next to the input: one new blank A4 page followed by every page of
		/// the input, in order.
		/// </summary>
		private static string InsertPageHeader(string pdfFileName)
		{
			string withHeaderPdfFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(pdfFileName), "WithHeader.pdf");
			using (DevExpress.Pdf.PdfDocumentProcessor dxPdfWriter = new DevExpress.Pdf.PdfDocumentProcessor())
			{
				dxPdfWriter.CreateEmptyDocument(withHeaderPdfFileName);
				dxPdfWriter.AddNewPage(DevExpress.Pdf.PdfPaperSize.A4);
				using (DevExpress.Pdf.PdfDocumentProcessor dxPdfReader = new DevExpress.Pdf.PdfDocumentProcessor())
				{
					dxPdfReader.LoadDocument(pdfFileName);
					foreach (DevExpress.Pdf.PdfPage page in dxPdfReader.Document.Pages)
					{
						dxPdfWriter.Document.Pages.Add(page);
					}
				}
				dxPdfWriter.SaveDocument(withHeaderPdfFileName);
			}
			return withHeaderPdfFileName;
		}

		/// <summary>
		/// Loads the whole PDF just to return its page count.
		/// </summary>
		private static int PageCount(string pdfFileName)
		{
			using (DevExpress.Pdf.PdfDocumentProcessor pdfProcessor = new DevExpress.Pdf.PdfDocumentProcessor())
			{
				pdfProcessor.LoadDocument(pdfFileName);
				return pdfProcessor.Document.Pages.Count;
			}
		}

		/// <summary>
		/// Returns four floats in centimetres, in the order the four margin strings are passed.
		/// </summary>
		private static float[] MarginsCm(Document.WfDocument document, string topMargin, string leftMargin, string bottomMargin, string rightMargin)
		{
			System.Collections.Generic.List<float> marginsCm = new System.Collections.Generic.List<float>();
			string[] executableMargins = new string[] { topMargin, leftMargin, bottomMargin, rightMargin };
			foreach (string executableMargin in executableMargins)
			{
				string fVal = document.FieldValues.GetValue(executableMargin);

				// Only values whose margin string starts with "{" are converted with ToCm, and
				// only when the current region is not metric; all other values are taken as
				// centimetres already.
				if (executableMargin.StartsWith("{") &&
					!System.Globalization.RegionInfo.CurrentRegion.IsMetric)
				{
					fVal = fVal.ToCm();
				}

				// A value that is not an invariant-culture number makes Convert.ToSingle throw,
				// which stops the whole action.
				marginsCm.Add(System.Convert.ToSingle(fVal, System.Globalization.CultureInfo.InvariantCulture));
			}
			return marginsCm.ToArray();
		}

		/// <summary>
		/// Only version 1 is accepted; any other number throws with the given label.
		/// </summary>
		public static void Apply(string documentActionTempDirectory, string label, MiroNor.TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				case 1:
					// C# evaluates the receiver first and then the arguments left to right, so the
					// settings are read before the file names and the other values, as written.
					reader.Read<EditDigitalImprinterSettings>().Apply(documentActionTempDirectory,
						reader.ReadString(),
						reader.ReadString(),
						reader.ReadInt32(),
						reader.ReadInt32(),
						reader.ReadArrayStrings(),
						reader.ReadArraySingles(),
						reader.ReadArrayStrings(),
						reader.ReadArraySingles(),
						reader.ReadInt32(),
						reader.ReadColor());
					break;
				default:
					throw new RaltaVik.Exceptions.DeserializeException("EditDigitalImprinter", label, version);
			}
		}

		/// <summary>
		/// Imprints the pages listed in pageImprints and then copies the result to
		/// originalPdfFileName.
		/// </summary>
		public void Apply(string documentActionTempDirectory, string originalPdfFileName, string pdfFileName, int pageCount, int jpegQuality,
			string[] pageImprints, float[] textMarginsCm, string[] pageQrCodes, float[] qrMarginsCm, int qrSize,
			System.Drawing.Color qrColor)
		{
			string progressFileName = System.IO.Path.Combine(documentActionTempDirectory, "EditDigitalImprinter.ZALSANORProgress");
			string imprintedPdfFileName = ImprintedPages(pdfFileName, jpegQuality,
				pageImprints, textMarginsCm, pageQrCodes, qrMarginsCm, qrSize, qrColor, progressFileName,
				this);

			// Fewer imprints than pages means only page 0 was imprinted. Example: with pageCount 5
			// and one imprint, the imprinted page replaces page 0 and pages 1 to 4 stay as they
			// are.
			if (pageCount != pageImprints.Length)
			{
				imprintedPdfFileName = ReplaceFirstPage(pdfFileName, imprintedPdfFileName);
			}

			RaltaVik.Utilities.CopyFile(imprintedPdfFileName, originalPdfFileName, true);
		}

		/// <summary>
		/// Writes ImprintedPages.pdf next to pdfFileName, holding only as many pages as
		/// pageImprints has entries. pageQrCodes must be at least that long, and both margin arrays
		/// need four entries.
		/// </summary>
		public static string ImprintedPages(string pdfFileName, int jpegQuality,
			string[] pageImprints, float[] textMarginsCm, string[] pageQrCodes, float[] qrMarginsCm, int qrSize,
			System.Drawing.Color qrColor, string progressFileName, EditDigitalImprinterSettings settings)
		{
			System.Collections.Generic.List<System.Drawing.ContentAlignment> locationChoices = new System.Collections.Generic.List<System.Drawing.ContentAlignment>(new System.Drawing.ContentAlignment[] {
				System.Drawing.ContentAlignment.TopLeft, System.Drawing.ContentAlignment.TopCenter, System.Drawing.ContentAlignment.TopRight,
				System.Drawing.ContentAlignment.MiddleLeft, System.Drawing.ContentAlignment.MiddleCenter, System.Drawing.ContentAlignment.MiddleRight,
				System.Drawing.ContentAlignment.BottomLeft, System.Drawing.ContentAlignment.BottomCenter, System.Drawing.ContentAlignment.BottomRight
			});

			// ContentAlignment uses flag values such as 1, 2, 4 and 16, so the value is mapped
			// through its position in the nine-item list instead of a cast. TopRight becomes 2. A
			// value missing from the list becomes -1.
			RaltaVik.BitmapExt.ImprintLocation textLocation = (RaltaVik.BitmapExt.ImprintLocation)locationChoices.IndexOf(settings.TextLocation);
			RaltaVik.BitmapExt.ImprintLocation qrLocation = (RaltaVik.BitmapExt.ImprintLocation)locationChoices.IndexOf(settings.QrLocation);

			string imprintedPagesFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(pdfFileName), "ImprintedPages.pdf");
			using (PdfLib.Pdf pdf = new PdfLib.Pdf(pdfFileName))
			{
				using (PdfLib.PdfWriter writer = new PdfLib.PdfWriter(imprintedPagesFileName, null, null, null))
				{
					for (int pageIndex = 0; pageIndex < pageImprints.Length; pageIndex++)
					{
						// Before each page, update the page progress.
						if (!string.IsNullOrEmpty(progressFileName))
						{
							try
							{
								// Overwrites the progress file with the zero-based index of the
								// page about to be imprinted, which the polling loop in the first
								// Apply turns into a message. Write errors are ignored.
								System.IO.File.WriteAllLines(progressFileName, new string[] { pageIndex.ToString() });
							}
							catch { }
						}
						Imprint(pdf, pageIndex, jpegQuality, pageImprints[pageIndex],
							textLocation, textMarginsCm[0], textMarginsCm[1], textMarginsCm[2], textMarginsCm[3],
							pageQrCodes[pageIndex],
							qrLocation, qrMarginsCm[0], qrMarginsCm[1], qrMarginsCm[2], qrMarginsCm[3], qrSize, qrColor,
							settings, writer);
					}
				}
			}
			return imprintedPagesFileName;
		}

		/// <summary>
		/// Renders one page to a bitmap and draws the edges, the text and the QR code onto it with
		/// the settings' font and colours. It then writes the result as an image page.
		/// </summary>
		private static void Imprint(PdfLib.Pdf pdf, int pageIndex, int jpegQuality, string pageImprint,
			RaltaVik.BitmapExt.ImprintLocation textLocation, float textTopMarginCm, float textLeftMarginCm, float textBottomMarginCm, float textRightMarginCm,
			string pageQrCode,
			RaltaVik.BitmapExt.ImprintLocation qrLocation, float qrTopMarginCm, float qrLeftMarginCm, float qrBottomMarginCm, float qrRightMarginCm, int qrSize,
			System.Drawing.Color qrColor, EditDigitalImprinterSettings settings, PdfLib.PdfWriter writer)
		{
			// Renders at the DPI of the page's embedded image when there is one, and at 300 when
			// the reported DPI is 0 or less.
			int dpi = pdf.ImageDpi(pageIndex, out System.Drawing.Size imageSize, out bool hasEmbeddedImage);
			if (0 >= dpi)
			{
				dpi = 300;
			}

			using (PdfLib.SdkBitmap pdfPageBitmap = pdf.Image(pageIndex, dpi, true, 0, false))
			{
				// Only black-and-white pages whose bitmap is not already 1 bpp are converted back
				// to bitonal after imprinting.
				bool isBw = pdfPageBitmap.IsBw && !(System.Drawing.Imaging.PixelFormat.Format1bppIndexed == pdfPageBitmap.Bitmap.PixelFormat);
				using (System.Drawing.Bitmap imprintedPageBitmap = RaltaVik.BitmapExt.Imprint(pdfPageBitmap.Bitmap,
					settings.TopEdge, settings.TopEdgeCm, settings.TopEdgeColor,
					settings.BottomEdge, settings.BottomEdgeCm, settings.BottomEdgeColor,
					pageImprint, textLocation, textTopMarginCm, textLeftMarginCm, textBottomMarginCm, textRightMarginCm,
					new System.Drawing.Font(settings.TextFontFamily, settings.TextFontSize, settings.TextFontStyle), settings.TextColor,
					settings.Outline, settings.OutlineColor,
					pageQrCode, qrLocation, qrTopMarginCm, qrLeftMarginCm, qrBottomMarginCm, qrRightMarginCm, qrSize,
					qrColor))
				{
					// The threshold of 128 turns the colour imprint into black-and-white, so the
					// page keeps its bitonal form.
					if (isBw)
					{
						using (System.Drawing.Bitmap blackAndWhite = RaltaVik.BitmapExt.ToBitonal(imprintedPageBitmap, 128,
							RaltaVik.BitmapExt.ColorDropOut.None))
						{
							writer.WriteImage(blackAndWhite, jpegQuality, "");
						}
					}
					else
					{
						writer.WriteImage(imprintedPageBitmap, jpegQuality, "");
					}
				}
			}

			// A full collection after each page frees the large page bitmaps before the next page
			// is rendered.
			System.GC.Collect();
		}

		/// <summary>
		/// Writes Imprinted.pdf: page 0 from the imprints file, followed by pages 1 to the end from
		/// pdfFileName.
		/// </summary>
		private static string ReplaceFirstPage(string pdfFileName, string imprintsFileName)
		{
			string imprintedPdfFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(pdfFileName), "Imprinted.pdf");
			using (DevExpress.Pdf.PdfDocumentProcessor dxPdfWriter = new DevExpress.Pdf.PdfDocumentProcessor())
			{
				dxPdfWriter.CreateEmptyDocument(imprintedPdfFileName);
				using (DevExpress.Pdf.PdfDocumentProcessor dxPdfReader = new DevExpress.Pdf.PdfDocumentProcessor())
				{
					dxPdfReader.LoadDocument(imprintsFileName);
					dxPdfWriter.Document.Pages.Add((DevExpress.Pdf.PdfPage)dxPdfReader.Document.Pages[0]);
				}

				using (DevExpress.Pdf.PdfDocumentProcessor dxPdfReader = new DevExpress.Pdf.PdfDocumentProcessor())
				{
					dxPdfReader.LoadDocument(pdfFileName);
					int pageCount = dxPdfReader.Document.Pages.Count;
					// Starts at 1 because page 0 has already been taken from the imprints file; a
					// one-page PDF adds nothing here.
					for (int i = 1; i < pageCount; i++)
					{
						dxPdfWriter.Document.Pages.Add((DevExpress.Pdf.PdfPage)dxPdfReader.Document.Pages[i]);
					}
				}
				dxPdfWriter.SaveDocument(imprintedPdfFileName);
			}
			return imprintedPdfFileName;
		}
	}
}
