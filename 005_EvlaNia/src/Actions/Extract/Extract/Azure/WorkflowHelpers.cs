using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using RaltaVik;
using DevExpress.Pdf;
using EvlaNia.DebugInfo;
using EvlaNia.PdfLib;
using EvlaNia.TifLib;
using Newtonsoft.Json;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
	/// <summary>
	/// Tracks the single-page copy sent for recognition; extractPageFileName and extractPageIndex
	/// are either both unset or both set, and only ExportPage sets them.
	/// </summary>
	public class AzureReadSupport
	{
		private const int PageIndexNotInitialized = -1;
		private string extractPageFileName = null;
		private int extractPageIndex = PageIndexNotInitialized;

		public string DocumentActionTempDirectory { get; set; }
		public ExtractRuleAzureDropoutSettings DropoutSettings { get; set; }

		/// <summary>
		/// In the source PDF file - the page index of the page to process. Zero-origin.
		/// </summary>
		public int OrgPageIndex { get; set; }

		/// <summary>
		/// In the source PDF file - the pathname of the PDF file to import
		/// </summary>
		public string OrgPdfFileName { get; set; }

		/// <summary>
		/// DocumentBuilderData settings.
		/// </summary>
		public bool ReplaceOriginalPage { get; set; }

		public class PageFileInfo
		{
			/// <summary>
			/// In the extract page directory - the page index of the page to process. Zero-origin.
			/// </summary>
			public int PageIndex { get; set; }

			/// <summary>
			/// In the extract directory - the pathname of the PDF file to process
			/// </summary>
			public string FileName { get; set; }
		}

		/// <summary>
		/// Gets the single-page file to send to Azure, exporting the page from the source document
		/// if that has not been done yet.
		/// </summary>
		/// <returns>
		/// A PageFileInfo implying the ready-for-azure file or throws.
		/// </returns>
		public PageFileInfo GetExtractPageFileInfo()
		{
			// This should only mean that the page is ready to be returned.
			if (null != extractPageFileName && PageIndexNotInitialized == extractPageIndex)
			{
				throw new Exception("AzureReadSupport GetExtractPageFileInfo internal error: extractPageIndex cannot be -1");
			}

			// This should only mean that the page may be bad.
			if (null == extractPageFileName && PageIndexNotInitialized != extractPageIndex)
			{
				throw new Exception("AzureReadSupport GetExtractPageFileInfo internal error: extractPageFileName cannot be null");
			}

			// Exporting happens at most once per instance; later calls return the cached file
			// until ExportPage runs again.
			if (null == extractPageFileName || PageIndexNotInitialized == extractPageIndex)
			{
				ExportPage();
			}

			return new PageFileInfo { FileName = extractPageFileName, PageIndex = extractPageIndex };
		}

		public void ApplyDropoutSettings()
		{
			DateTime currentDateTime = DateTime.Now;
			string dateTimeStr = currentDateTime.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
			// ExportPage runs on every call here, overwriting the temporary file and resetting the
			// cached page, so the dropout settings always start from an unmodified copy of the
			// source page.
			DropoutSettings.Apply(DocumentActionTempDirectory, dateTimeStr, ExportPage());
		}

		/// <summary>
		/// Copy page to a new temp PDF.
		/// </summary>
		/// <returns>Pathname of temp file.</returns>
		private string ExportPage()
		{
			string tempPdfFileName = Path.Combine(DocumentActionTempDirectory, "ready-for-azure.pdf");
			using (PdfDocumentProcessor stdDoc = new PdfDocumentProcessor())
			{
				stdDoc.LoadDocument(OrgPdfFileName);
				// The fixed file name means each export replaces the previous one in the same temp
				// directory.
				Utilities.DeleteFile(tempPdfFileName);
				var sourcePage = stdDoc.Document.Pages[OrgPageIndex];

				using (var readyForAzureDoc = new PdfDocumentProcessor())
				{
					readyForAzureDoc.CreateEmptyDocument(tempPdfFileName);
					// The source page is added while stdDoc is still open, which is why the copy
					// is saved inside the outer using block.
					readyForAzureDoc.Document.Pages.Add(sourcePage);
					readyForAzureDoc.SaveDocument(tempPdfFileName);
				}
			}
			extractPageFileName = tempPdfFileName;
			extractPageIndex = 0;
			return tempPdfFileName;
		}

		public void RotatePage(ExtractRuleExtractAzure.TranslateBoundingBox translateBoundingBox)
		{
			if (ReplaceOriginalPage)
			{
				RotatePageInPlace(OrgPdfFileName, OrgPageIndex, translateBoundingBox);
			}

			// The extracted copy is always rotated, and the source only when ReplaceOriginalPage
			// is set, so both end with the same orientation. This must run after ExportPage, since
			// extractPageFileName is null before it.
			RotatePageInPlace(extractPageFileName, extractPageIndex, translateBoundingBox);
		}

		private static void RotatePageInPlace(string pdfFileName, int pageIndex, ExtractRuleExtractAzure.TranslateBoundingBox translateBoundingBox)
		{
			if (ExtractRuleExtractAzure.TranslateBoundingBox.None == translateBoundingBox)
			{
				throw new Exception("RotatePage TranslateBoundingBox.None");
			}
			using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
			{
				processor.LoadDocument(pdfFileName);
				var page = processor.Document.Pages[pageIndex];

				// Right270 adds 90° and the remaining rotation adds 270°, undoing the detected
				// text rotation. Example: Rotate 270 plus 180 for Flip180 gives 450 % 360 = 90.
				int rotate = ExtractRuleExtractAzure.TranslateBoundingBox.Flip180 == translateBoundingBox ? 180 : 
					ExtractRuleExtractAzure.TranslateBoundingBox.Right270 == translateBoundingBox ? 90 : 270;

				int innerRotate = (page.Rotate + rotate) % 360;

				processor.Document.Pages[pageIndex].Rotate = innerRotate;

				processor.SaveDocument(pdfFileName);
			}
		}
	}

	/// <summary>
	/// Helper methods for Azure.
	/// </summary>
	public class AzureHelper
	{
		private static readonly string[] SizeSuffixes = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

		/// <summary>
		/// Log mechanism used for our NameValueDict log, following our established conventions.
		/// </summary>
		/// <param name="tempLogFileFolder">The folder name of the log.</param>
		/// <param name="logTag">Keyword for log entry so that tester can use it for diagnostic purposes.</param>
		/// <param name="logTextLine">Text to go in the log.</param>
		public static void AzureLog(string tempLogFileFolder, ActivityLog.Tag logTag, string logTextLine)
		{
			if (!string.IsNullOrEmpty(tempLogFileFolder))
			{
				ActivityLog.Append(tempLogFileFolder, logTag, logTextLine, true);
			}
		}

		/// <summary>
		/// Write to the localized file below, and restrain from clearing at the end.
		/// Testing was provided by ability to see results between invocations. As such, we considered
		/// we are writing something we seldom want to destroy.
		/// </summary>
		/// <param name="tempLogFileFolder">The workfolder to use.</param>
		/// <param name="logTag">The tag name as a string.</param>
		/// <param name="keyValueList">The key-value list.</param>
		/// <returns>True if file is new, otherwise false.</returns>
		public static bool AzureWriteKeyValueList(string tempLogFileFolder, ActivityLog.Tag logTag, IList<KeyValuePair<string, string>> keyValueList)
		{
			ActivityLogNameValueDict temp = new ActivityLogNameValueDict(tempLogFileFolder, logTag);
			bool isNew = !temp.FileExists();
			temp.Write(keyValueList, false);
			return isNew;
		}

		/// <summary>
		/// Renders the page to a bitmap, using the dpi of the source image where available and 300 dpi otherwise.
		/// </summary>
		/// <param name="pdfFileName">Source document.</param>
		/// <param name="pageIndex">Zero-origin page index.</param>
		/// <param name="isBw">True if source bitmap is black and white</param>
		/// <returns>null if there is no content, otherwise an SdkBitmap of the scanned image or vector content.</returns>
		public static SdkBitmap RasterizePage(string pdfFileName, int pageIndex, out bool isBw)
		{
			isBw = false;
			SdkBitmap image;
			using (var pdfDoc = new Pdf(pdfFileName))
			{
				// A page covered by an image, or one with no content, is rendered at its image's
				// own dpi; otherwise an image or path drawn without resolution metadata is
				// rendered at 300 dpi.
				if (pdfDoc.ImageCoverOnTop(pageIndex, out bool hasContent) || !hasContent)
				{
					int dpi = pdfDoc.ImageDpi(pageIndex, out Size dimensions, out isBw);
					if (0 >= dpi)
					{
						dpi = 300;
					}
					image = pdfDoc.Image(pageIndex, dpi, true, 0, false);
				}
				// Support image-only with no dx/dy or dpi meta data.
				else if (pdfDoc.HasImageOrPath(pageIndex))
				{
					image = pdfDoc.Image(pageIndex, 300, true, 0, false);
				}
				else
				{
					// A page with neither image nor paths returns null instead of throwing, so
					// callers can skip blank pages.
					return null;
				}
			}
			if (null == image)
			{
				throw new Exception("AzureHelper internal error: unable to render bitmap");
			}
			return image;
		}

		/// <summary>
		/// Creates a multi-page TIF from the specified SdkBitmap and writes the output to pageTifFileName.
		/// </summary>
		/// <param name="image">Bitmap containing images to write to the TIF at pageTifFileName.</param>
		/// <param name="jpegQuality">Jpeg quality level used while saving to the TIF file.</param>
		/// <param name="pageTifFileName">Name and path of the destination TIF file where image is written.</param>
		/// <param name="isBw">If true create with Bitmap Format 1bppIndexed.</param>
		public static void CreateTiffFromSdkBitmap(SdkBitmap image, int jpegQuality, string pageTifFileName, bool isBw = false)
		{
			Utilities.DeleteFile(pageTifFileName);
			var tiffOut = Tiff.FromImage(image.Bitmap);
			// Convert to Black and White when original was converted.
			if (isBw) {
				// Converting back to 1 bpp keeps a black-and-white source bilevel in the TIF.
				tiffOut.Bitmap = tiffOut.Bitmap.ToPixelFormat(System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
			}
			tiffOut.Save(pageTifFileName, jpegQuality);
			tiffOut.DisposeBitmap();
		}

		/// <summary>
		/// Creates PDF from specified TIF pathname and saves to output pathname.
		/// </summary>
		/// <param name="pageTifFileName">The input filename including the .tif extension.</param>
		/// <param name="pagePdfFileName">The output filename to save including the .pdf extension.</param>
		public static void CreatePdfFromTiff(string pageTifFileName, string pagePdfFileName)
		{
			Utilities.DeleteFile(pagePdfFileName);
			using (var imagePdf = new PdfWriter(pagePdfFileName))
			{
				imagePdf.WriteTiff(pageTifFileName);
			}
		}

		public enum LogToken
		{
			ApiVersion = 0,
			ModelVersion = 1
		}

		/// <summary>
		/// Formats a byte count as a human-readable file size.
		/// </summary>
		/// <param name="value">Numeric value of the bytes count.</param>
		/// <param name="decimalPlaces">Count of decimal places in the conversion.</param>
		/// <returns>Returns the formatted file size.</returns>
		public static string SizeSuffix(Int64 value, int decimalPlaces = 1)
		{
			if (value < 0) {
				return "-" + SizeSuffix(-value, decimalPlaces);
			}

			int i = 0;
			decimal dValue = (decimal)value;
			// Dividing by 1024 happens when the rounded value reaches 1000, so the number never
			// shows four digits. Example: 1,000,000 bytes becomes 976.6 KB.
			while (Math.Round(dValue, decimalPlaces) >= 1000) {
				dValue /= 1024;
				i++;
			}
			return string.Format("{0:n" + decimalPlaces + "} {1}", dValue, SizeSuffixes[i]);
		}
	}
}
