using System;
using System.Drawing;
using System.IO;
using RaltaVik;
using DevExpress.Pdf;
using EvlaNia.AzureLib;
using EvlaNia.PdfLib;
using EvlaNia.TifLib;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
	/// <summary>
	/// Builds a searchable copy of one page: the page is rasterized to a TIF, wrapped in a
	/// single-page PDF, and the recognized words from Page are drawn over it as a text layer before
	/// the page replaces the original in PdfFileName.
	/// </summary>
	public class MakeSearchableAzure
	{
		/// <summary>
		/// Word bounding boxes are in inches, so multiplying by 72 gives PDF points; the same value
		/// is passed as both DPI arguments to MeasureString and AddToPageBackground so measuring
		/// and drawing share one unit.
		/// </summary>
		private const float DrawingDpi = 72;

		public string DocumentActionTempDirectory { get; set; }
		public int PageIndex { get; set; }
		public string PdfFileName { get; set; }
		public int JpegQuality = 100;
		public bool SearchableBarcodes = false;
		public ComputerVision.ReadResult Page { get; set; }
		public PdfGraphics Graphics { get; set; }
		public System.Drawing.SolidBrush TextBrush { get; set; }

		/// <summary>
		/// Detect-only ShouldConvert: no bitmap is created.
		/// </summary>
		/// <param name="alsoConvertAlreadySearchable">
		/// If true convert even if the page already contains text.
		/// </param>
		/// <param name="pdfFileName">
		/// Source PDF file name.
		/// </param>
		/// <param name="pageIndex">
		/// Page index in the source PDF file.
		/// </param>
		/// <returns>
		/// True if ShouldConvert indicates conversion should be performed.
		/// </returns>
		public static bool ShouldConvertAzure(bool alsoConvertAlreadySearchable, string pdfFileName, int pageIndex)
		{
			SdkBitmap image;
			bool isBw;
			// With detectOnly true, ShouldConvert never creates a bitmap, so the out values here
			// are always null and false and are discarded.
			return ShouldConvert(alsoConvertAlreadySearchable, pdfFileName, pageIndex, true, out image, out isBw);
		}

		private const int TesseractImageDimensionLimit = 10 * 1000;
		/// <summary>
		/// Tesseract cannot handle very large images - Exception
		/// </summary>
		/// <param name="image">The page bitmap.</param>
		/// <returns>True if both dimensions are 10,000 or less.</returns>
		private static bool IsInTesseractDimLimit(SdkBitmap image)
		{
			return image.HeightPx <= TesseractImageDimensionLimit && image.WidthPx <= TesseractImageDimensionLimit;
		}

		/// <summary>
		/// ShouldConvert including the TesseractImageDimensionLimit test, since an Exception
		/// results when this limit is exceeded.
		/// </summary>
		/// <param name="alsoConvertAlreadySearchable">
		/// If true convert even if the page already contains text.
		/// </param>
		/// <param name="pdfFileName">
		/// Source PDF file name.
		/// </param>
		/// <param name="pageIndex">
		/// Page index in the source PDF file.
		/// </param>
		/// <param name="image">
		/// The image to convert.
		/// </param>
		/// <param name="isBw">True if source bitmap is black and white</param>
		/// <returns>
		/// True if ShouldConvert indicates conversion should be performed.
		/// </returns>
		public static bool ShouldConvertTesseract(bool alsoConvertAlreadySearchable, string pdfFileName, int pageIndex, out SdkBitmap image, out bool isBw)
		{
			// Short-circuit order matters: IsInTesseractDimLimit reads image, which is non-null
			// only when ShouldConvert returned true with detectOnly false.
			if (ShouldConvert(alsoConvertAlreadySearchable, pdfFileName, pageIndex, false, out image, out isBw) && IsInTesseractDimLimit(image))
			{
				return true;
			}
			
			// A page can pass ShouldConvert and still exceed the size limit; its bitmap is
			// disposed here because the caller gets false and will not own it.
			image?.Dispose();
			return false;
		}


		/// <summary>
		/// Determines whether the source PDF page should be converted.
		/// </summary>
		/// <param name="alsoConvertAlreadySearchable">
		/// If false NOT ImageBased implies no conversion necessary
		/// If true convert even if the page already contains text.</param>
		/// <param name="pdfFileName">
		/// Source PDF file name.
		/// </param>
		/// <param name="pageIndex">
		/// Page index in the source PDF file.
		/// </param>
		/// <param name="detectOnly">
		/// If true the image parameter is not created. Detect only with not creating the image bitmap to save time.
		/// </param>
		/// <param name="image">
		/// The image bitmap source if should convert.
		/// </param>
		/// <param name="isBw">True if source bitmap is black and white</param>
		/// <returns>
		/// True if converting.
		/// </returns>
		public static bool ShouldConvert(bool alsoConvertAlreadySearchable, string pdfFileName, int pageIndex, bool detectOnly, out SdkBitmap image, out bool isBw)
		{
			// Any failure to render leaves doConvert false and image null, so the caller never
			// receives a bitmap without a true result.
			bool doConvert = false;
			image = null;
			isBw = false;

			// Convert if we are setting for all pages or if page is image based
			using (Pdf pdf = new Pdf(pdfFileName))
			{
				if (pdf.IsImageBased(pageIndex))
				{
					doConvert = true;
					if (!detectOnly)
					{
						// PdfLib.SdkBitmap.Width or Height may throw System.Exception
						try
						{
							image = pdf.ImageNoText(pageIndex, out isBw, 300);
						}
						catch
						{
							image?.Dispose();
							image = null;
							doConvert = false;
						}
					}
				}
				else if (alsoConvertAlreadySearchable && !TreatAsTextOnly(pdf, pageIndex))
				{
					// This will catch pages that were already rasterized but were OCR`d by us.
					doConvert = true;
					if (!detectOnly)
					{
						Size imageSize_;
						// A dpi of zero or less means the page image carries no usable resolution,
						// so 300 is used in its place.
						int dpi = pdf.ImageDpi(pageIndex, out imageSize_, out isBw);
						// PdfLib.SdkBitmap.Width or Height may throw System.Exception
						try
						{
							image = pdf.Image(pageIndex, dpi > 0 ? dpi : 300, true, 0, false);
						}
						catch
						{
							image?.Dispose();
							image = null;
							doConvert = false;
						}
					}
				}
			}

			// These checks hold the contract together: detect-only never returns a bitmap, and a
			// true result with detectOnly false always returns one.
			if (detectOnly && null != image)
			{
				throw new Exception("ShouldConvert internal error: detectOnly && null != image");
			}
			if (!detectOnly && doConvert && null == image)
			{
				throw new Exception("ShouldConvert internal error: !detectOnly && null == image");
			}

			return doConvert;
		}

		/// <summary>
		/// ShouldConvert helper to determine if there is no covering image but the page has content.
		/// </summary>
		/// <param name="pdf">Source document to determine PDF page property.</param>
		/// <param name="pageIndex">For use in above source document.</param>
		/// <returns>True if no image covers the page on top and the page has vector data.</returns>
		private static bool TreatAsTextOnly(Pdf pdf, int pageIndex)
		{
			// Only pages without an image covering them and with vector data count as text-only; a
			// page covered by an image is rasterized again even when it already has text.
			return !pdf.ImageCoverOnTop(pageIndex, out bool hasVectorData) && hasVectorData;
		}

		/// <summary>
		/// Creates a searchable version of the page and writes it to PdfFileName.
		/// </summary>
		/// <returns>The file name of the created PDF, or Empty if the operation failed.</returns>
		public string CreateNewSearchablePage()
		{
			// Render page to TIF
			string pageTifFileName = Path.Combine(DocumentActionTempDirectory, "Searchable_" + Convert.ToString(PageIndex)) + ".tif";
			// A false result means RasterizePage found no content, so no PDF is written and the
			// caller gets an empty string.
			if (!RenderTiff(pageTifFileName))
			{
				return string.Empty;
			}

			// Convert TIF to single page PDF
			string pagePdfFileName = Path.ChangeExtension(pageTifFileName, ".pdf");
			AzureHelper.CreatePdfFromTiff(pageTifFileName, pagePdfFileName);

			// Add the text layer
			using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
			{
				processor.LoadDocument(pagePdfFileName);
				AddGraphics(processor);
				bool isSavePagePdfFileNameRequired = false;
				using (var processorOrg = new PdfDocumentProcessor())
				{
					processorOrg.LoadDocument(PdfFileName);
					// Removing the only page would leave an empty document, so a one-page source
					// is overwritten with the new page PDF instead.
					if (1 == processorOrg.Document.Pages.Count)
					{
						// Single page -> the whole document is replaced by the new page PDF.
						isSavePagePdfFileNameRequired = true;
					}
					else
					{
						// Remove comes before Insert so the new page takes the same zero-origin
						// index.
						processorOrg.Document.Pages.RemoveAt(PageIndex);
						processorOrg.Document.Pages.Insert(PageIndex, processor.Document.Pages[0]);
						processorOrg.SaveDocument(PdfFileName);
					}
				}
				if (isSavePagePdfFileNameRequired)
				{
					// This save runs after processorOrg is disposed, so the source file is no
					// longer open when it is overwritten.
					processor.SaveDocument(PdfFileName);
				}
			}

			return PdfFileName;
		}

		private bool RenderTiff(string pageTifFileName)
		{
			SdkBitmap image = null;
			try
			{
				bool isBw;
				// The bitmap is disposed in the finally block even when TIF creation throws.
				image = AzureHelper.RasterizePage(PdfFileName, PageIndex, out isBw);
				if (null == image)
				{
					return false;
				}
				AzureHelper.CreateTiffFromSdkBitmap(image, JpegQuality, pageTifFileName, isBw);
			}
			finally
			{
				image?.Dispose();
			}
			return true;
		}

		/// <summary>
		/// Draws all graphics for a single page PDF file.
		///
		/// This method performs set-up / initialization and then makes and calls to the appropriate procedures to draw
		/// each line, word and bounding box to the Graphics surface for the specified page.
		/// </summary>
		/// <param name="processor">The processor holding the single page to operate on.</param>
		private void AddGraphics(PdfDocumentProcessor processor)
		{
			var page = processor.Document.Pages[0];
			// The DevExpress.Pdf library provides the DevExpress.Pdf.PdfGraphics for
			// "drawing" within the page, this case adding text to the page after
			// specifying opacity level, - stroke and fill colors.
			Graphics = processor.CreateGraphics();
			// Graphics is disposed even if drawing fails, but the property still refers to the
			// disposed object afterwards.
			try
			{
				// The drawing needs to know some things about the page.
				PrepareGraphics(page);

				// Draw the current page, based on PageIndex.
				DrawTextLayer();

				// The DevExpress.Pdf library provides the DevExpress.Pdf.PdfPage abstraction, and accordingly
				// graphics methods are available on the actual page object, too.
				// However, the system I *believe* we will be working with will render the core image with OmniPage,
				// and the text overlay will be from Azure Read - in other words, no core content from the source document.
				// Thus using AddToPageBackground.
				Graphics.AddToPageBackground(page, DrawingDpi, DrawingDpi);
			}
			finally
			{
				Graphics?.Dispose();
			}
		}

		/// <summary>
		/// Draws each line to the page text layer.
		///
		/// This method performs set-up / initialization and then makes and calls to the appropriate procedures to draw
		/// each line, word and bounding box to the Graphics surface.
		/// </summary>
		private void DrawTextLayer()
		{
			// DevExpress Pdf Library - We believe that there is some special handling and PDF storage for the kerning;
			// hence, we call not to use "kerning" and we don't want that, we want unambiguity.
			Graphics.UseKerning = false;

			// Every word in the layout results object gets drawn as text on the Graphics surface, thus, we can reuse
			// this brush.
			using (TextBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00, 0xFF)))
			{
				// Page.Lines and the word boxes are read in inches from the page's top-left
				// corner; WordOriginInPoints and WordWidthInPoints scale them by DrawingDpi.
				foreach (var line in Page.Lines)
				{
					// Optional drop-out lines based on bar code.
					if ("barcode" == line.Appearance.Style.Name && !this.SearchableBarcodes)
					{
						// next line
						continue;
					}

					foreach (var word in line.Words)
					{
						String text = word.Text;

						// don't yet know the font dimensions at this point, so we get them later from:
						//      myFontSize.Height in inches given our point size in points
						//      Font.Height in pixels given our point size in points
						// NOTE: Watch out! When using DevExpress drawing PDF versus PDF to PDF with text grab conversion
						// AND the same font size they would result in different object.Height results! Same font face.
						var rightAngleRotation = ExtractRuleExtractAzure.TranslateFromAngle(AngleOfWord(word));
						// Font size is fitted to the box width along the reading direction, so a
						// rotated word is measured on its rotated axis.
						int fontSz = MyFontSize(word, text, rightAngleRotation);
						// A failure on one word is logged and skipped so the remaining words still
						// reach the text layer.
						try
						{
							// Box drawn inflated past actual word boundaries measurement to meet the Aspire Text Grab inflation.
							RectangleF inflatedWord;
							using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Brown))
							{
								int inflateRotation;
								ExtractRuleExtractAzure.InflatedRect(word, rightAngleRotation, out inflatedWord, out inflateRotation);

								// The polygon is drawn with the inflated box; that box's height
								// and width also centre the text below.
								Graphics.DrawPolygon(pen, WordRectangleAsPolygon(inflatedWord));
							}

							// Create a new font based on the calculated fontSize.
							using (var font = new Font("Arial", fontSz))
							{
								// now determine the size of the resulting text for proper placement in our text/background layer
								SizeF textSize = Graphics.MeasureString(text, font, DevExpress.Pdf.PdfStringFormat.GenericDefault, DrawingDpi, DrawingDpi);
								//Note:  font.Height doesn't seem usable here for an accurant position - use textSize instead


								// Calculate the fonts PointF for placement - iteratively.
								var off = WordOriginInPoints(word);

								// Centres the text vertically within the inflated box. Example:
								// box height 14 pt and text height 10 pt give a 2 pt downward
								// shift.
								float adjustVert_pt = (inflatedWord.Height - textSize.Height) * 0.5f;

								// Add the text to the graphics object specified for this object: create text layer.
								// https://docs.microsoft.com/en-us/dotnet/api/system.drawing.graphics.drawstring
								if (ExtractRuleExtractAzure.TranslateBoundingBox.None == rightAngleRotation)
								{
									off.Y += adjustVert_pt;
									Graphics.DrawString(text, font, TextBrush, off);
								}
								else
								{
									// Rotated text: move to the origin of the word bounding box, rotate the axis
									// and draw our text along the rotated axis there.
									float angle = ExtractRuleExtractAzure.TranslateBoundingBox.Right270 == rightAngleRotation ? -90f : 
										ExtractRuleExtractAzure.TranslateBoundingBox.Flip180 == rightAngleRotation ? -180f : -270f;
									// The save and restore pair keeps the per-word translate and
									// rotate from carrying over to the next word.
									Graphics.SaveGraphicsState();
									Graphics.TranslateTransform(off.X, off.Y);
									Graphics.RotateTransform(angle);
									// After a 90° or 270° rotation the box's width runs across the
									// text line, so centring uses inflatedWord.Width; a 180° flip
									// keeps the height-based shift.
									PointF offRot = ExtractRuleExtractAzure.TranslateBoundingBox.Flip180 == rightAngleRotation ? 
										new PointF(0, adjustVert_pt) : 
										new PointF(0, (inflatedWord.Width - textSize.Height) * 0.5f);
									Graphics.DrawString(text, font, TextBrush, offRot);
									Graphics.RestoreGraphicsState();
								}
							}
						}
						catch
						{
							Console.WriteLine("Exception occurred text: `" + text + "`");
						}
					}
				}
			}
		}

		/// <summary>
		/// Determines the size of the font by repeatedly measuring the input resulting text size and
		/// testing if it will fit within the size of the provided bounding box.
		///
		/// This procedure is used to get a close-fit of text placement on the image so that the user can find it using
		/// text search tools.
		/// </summary>
		/// <param name="word">Reference to the word to be placed on the page as searchable text.</param>
		/// <param name="text">The text to be placed on the page as searchable text.</param>
		/// <param name="translateBox">The angle enumeration of the rotated word.</param>
		/// <returns>Font size for given text.</returns>
		private int MyFontSize(ComputerVision.Word word, string text, ExtractRuleExtractAzure.TranslateBoundingBox translateBox)
		{
			// If even the 4-pt font is wider than the box, the loop leaves 3, which is below the
			// tested range.
			int myFontSize = 0;

			int wordWidth_Pt = WordWidthInPoints(word, translateBox);

			// The result is the largest size from 4 to 59 whose measured width fits; when every
			// size fits, the loop ends with 59 (sz - 1 at sz = 60).
			for (int sz = 4; sz <= 60; sz++)
			{
				using (var font = new Font("Arial", sz))
				{
					SizeF mySize = Graphics.MeasureString(text, font, DevExpress.Pdf.PdfStringFormat.GenericDefault, DrawingDpi, DrawingDpi);

					if (wordWidth_Pt < mySize.Width)
					{
						myFontSize = sz - 1;
						break;
					}

					myFontSize = sz - 1;
				}
			}

			return myFontSize;
		}

		/// <summary>
		/// Determine the angle along the axis from Left-Top coordinate to Right-Top coordinate.
		/// </summary>
		/// <param name="word">The word to test for angle.</param>
		/// <returns>The angle on the axis of the top boundary.</returns>
		/// <remarks>
		/// The order of the boundary polygon is `0: lefttop, 1: righttop, 2: rightbottom, 3: leftbottom`.
		/// See ComputerVisionClient.cs - `/** Boundary is defined as [x1, y1, x2, y2, x3, y3, x4, y4] starting with left-top left-top of the word.*/`.
		/// </remarks>
		private static double AngleOfWord(ComputerVision.Word word)
		{
			var bb = word.BoundingBox;
			var lt = new { X = bb[0], Y = bb[1] };
			var rt = new { X = bb[2], Y = bb[3] };

			var wRight = rt.X - lt.X;
			var hRight = rt.Y - lt.Y;

			// The angle in degrees of the top edge, from left-top to right-top. Example: a top
			// edge rising 1 unit over 1 unit gives 45°; a flat edge gives 0°.
			return  Math.Atan2(hRight.Value, wRight.Value) * 180.0 / Math.PI;
		}

		/// <summary>
		/// Uses the Azure API point definitions derived from the provided word object to return a PointF that defines
		/// the origin of the word in the definition just mentioned.
		/// </summary>
		/// <param name="word">Reference to the word to be placed on the page as searchable text.</param>
		/// <returns>Origin of the word in points (1 pt = 1/72 inch) represented as a 2-dimensional point.</returns>
		private static PointF WordOriginInPoints(ComputerVision.Word word)
		{
			// Get the origin (x,y) of the word in points (1 pt = 1/72 inch).
			int point_x = Convert.ToInt32(DrawingDpi * word.BoundingBox[0]);
			// Rounding to whole points may move text up to half a point from the exact box origin.
			int point_y = Convert.ToInt32(DrawingDpi * word.BoundingBox[1]);
			return new PointF(point_x, point_y);
		}

		/// <summary>
		/// Given a bounding box - convert the bounding box to a polygon to meet DevExpress PDF library procedure call
		/// requirements.
		/// </summary>
		/// <param name="wordRectanglePt">The input wordRect for use with DevExpress PDF library Graphics.DrawPolygon procedure.</param>
		/// <returns>An array of locations that create the bounds of the polygon.</returns>
		private static PointF[] WordRectangleAsPolygon(RectangleF wordRectanglePt)
		{
			return new[]
			{
				new PointF(wordRectanglePt.Left, wordRectanglePt.Bottom),
				new PointF(wordRectanglePt.Left, wordRectanglePt.Top),
				new PointF(wordRectanglePt.Right, wordRectanglePt.Top),
				new PointF(wordRectanglePt.Right, wordRectanglePt.Bottom)
			};
		}

		/// <summary>
		/// Obtain the width of the word, dependent on the page boundaries, boundary angle and page angle only!
		/// </summary>
		/// <param name="word">The object to measure.</param>
		/// <param name="translate">The angle enumeration of the rotated word.</param>
		/// <returns>Width in points (1 pt = 1/72 inch).</returns>
		private static int WordWidthInPoints(ComputerVision.Word word, ExtractRuleExtractAzure.TranslateBoundingBox translate)
		{
			// Convert the top right - left to be converted into floating point inches.
			double ptPerIn = DrawingDpi;

			if (ExtractRuleExtractAzure.TranslateBoundingBox.None == translate)
			{
				// Each branch measures along the direction the text runs; for Flip180 and the
				// remaining rotation the coordinate difference is reversed so the width stays
				// positive.
				double? azurePtWidth = (word.BoundingBox[2] - word.BoundingBox[0]) * ptPerIn;
				return Convert.ToInt32(azurePtWidth);
			}
			if (ExtractRuleExtractAzure.TranslateBoundingBox.Flip180 == translate)
			{
				double? azurePtWidth = (word.BoundingBox[0] - word.BoundingBox[2]) * ptPerIn;
				return Convert.ToInt32(azurePtWidth);
			}
			if (ExtractRuleExtractAzure.TranslateBoundingBox.Right90 == translate)
			{
				double? azurePtWidth = (word.BoundingBox[3] - word.BoundingBox[1]) * ptPerIn;
				return Convert.ToInt32(azurePtWidth);
			}
			else
			{
				double? azurePtWidth = (word.BoundingBox[1] - word.BoundingBox[3]) * ptPerIn;
				return Convert.ToInt32(azurePtWidth);
			}
		}

		/// <summary>
		/// This method sets our labeling position for all of our drawing operations.
		/// </summary>
		/// <param name="page">The page object containing the word to be placed on the page as searchable text.</param>
		private void PrepareGraphics(DevExpress.Pdf.PdfPage page)
		{
			var rect = page.CropBox;
			var poppler_width = (float)rect.Width;
			var poppler_height = (float)rect.Height;

			// Counter-rotates the drawing surface against the page's /Rotate so text lines up with
			// the image as displayed; any other Rotate value leaves the graphics unchanged.
			switch (page.Rotate)
			{
				case 90:
					Graphics.RotateTransform(-90);
					// After a -90° rotation the content lies in negative x, so shifting by the
					// crop box height brings it back onto the page.
					Graphics.TranslateTransform(-poppler_height, 0);
					break;

				case 180:
					Graphics.RotateTransform(-180);
					Graphics.TranslateTransform(-poppler_width, -poppler_height);
					break;

				case 270:
					Graphics.RotateTransform(-270);
					Graphics.TranslateTransform(0, -poppler_width);
					break;
			}
		}
	}
}
