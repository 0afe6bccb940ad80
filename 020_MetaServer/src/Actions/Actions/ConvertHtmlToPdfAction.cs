/*
 * Converts a document's selected HTML links and its email into PDF files and appends them to the
 * document's export list. Each link's page is first rendered to a PNG to learn its height, and
 * that height sets the PDF page size. If the render fails, a WebBrowser on a separate STA thread
 * follows the link, and the address it finally reaches is tried again. The browser thread passes
 * that address back through the shared m_ResolvedUrl field, which is read only after the thread is
 * joined. Email conversion is handed to the settings object, and only the output file names are
 * recorded here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvoPdf;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
	/// <summary>
	/// MetaServer action to use EvoPdf library to convert a web page to PDF.
	/// </summary>
	internal class ConvertHtmlToPdfAction : ProcessAction
	{
		const string LicenseKey = "YOUR_EVOPDF_LICENSE_KEY";
		/// <summary>
		/// Centimetres per PDF point (2.54 / 72), so dividing a length in cm by this gives points.
		/// </summary>
		const float PtScale     = 0.035277776f;
		/// <summary>
		/// Multiplied by 28 this gives 14 points on every side, the same as the fixed email
		/// margins.
		/// </summary>
		const float Margin      = 0.5f;
		/// <summary>
		/// Set by SaveSelectedLink before the browser thread starts, then overwritten by
		/// BrowseLink_DocumentCompleted with the address the browser reached.
		/// </summary>
		string m_ResolvedUrl;
		/// <summary>
		/// Initializes a new instance of the <see cref="ConvertHtmlToPdfAction"/> class.
		/// </summary>
		public ConvertHtmlToPdfAction(EvlaNia.MetaServer.ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) : base(new ConvertHtmlToPdfSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.MetaServer)
		{
		}
		internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
		{
			ConvertHtmlToPdfSettings settings = (ConvertHtmlToPdfSettings)ActionSettings;
			// Links are converted only when this is enabled and at least one link is selected, and
			// only links whose downloaded MIME type is exactly text/html.
			if ((settings.ConvertUrl) && (Document.Validated.SelectedLinks.Length > 0))
			{
				List<FileForExport> files = Document.Validated.FilesForExport.ToList();
				string            url   = string.Empty;
				try
				{
					for (int urlIndex = 0; (urlIndex < Document.Validated.SelectedLinks.Length); ++urlIndex)
					{
						if (Document.Validated.SelectedLinks[urlIndex].DownloadedMimeType == "text/html")
						{
							url = Document.Validated.SelectedLinks[urlIndex].Url;
							// The name comes from the link's position in SelectedLinks, so the
							// third link becomes Link2.pdf, and SelectedIndex records the same
							// position.
							string fileName = Path.Combine(DocumentForExportDirectory, string.Format("Link{0}.pdf", urlIndex));
							ConvertHtmlToPdfActionSettings actionSettings = new ConvertHtmlToPdfActionSettings(fileName, DocumentActionTempDirectory, url);
							// actionSettings is the parameters object that SaveSelectedLink casts
							// back to read the URL and paths.
							DoInternetCall(SaveSelectedLink, "SaveSelectedLink", GetType().Name, Document, actionSettings, true);
							files.Add(new FileForExport
							          {
								          Source        = FileSourceType.Url,
								          FileName      = fileName,
								          SelectedIndex = urlIndex
							          });
						}
					}
					// The export list is replaced only after every link succeeds. Any failure
					// leaves it unchanged and is rethrown with the failing URL.
					Document.Validated.FilesForExport = files.ToArray();
				}
				catch (Exception e)
				{
					throw new Exception(string.Format("Failed to convert link {0}\r\nError: {1}", url, e.Message), e);
				}
			}
			if (settings.ConvertEmail)
			{
				List<FileForExport> files = Document.Validated.FilesForExport.ToList();
				// The full message is always added as Message0.PDF, and a body-only Message1.PDF
				// follows when the body is selected.
				files.Add(new FileForExport
				          {
					          Source        = FileSourceType.EmailFull,
					          FileName      = SaveEmail(settings, false, 0),
					          SelectedIndex = 0
				          });
				if (Document.Validated.SelectedBody)
				{
					files.Add(new FileForExport
					          {
						          Source        = FileSourceType.EmailBody,
						          FileName      = SaveEmail(settings, true, 1),
						          SelectedIndex = 0
					          });
				}
				Document.Validated.FilesForExport = files.ToArray();
			}
			return (int) SelectedResult.Success;
		}
		void SaveSelectedLink(string traceId, object parameters)
		{
			ConvertHtmlToPdfSettings settings = (ConvertHtmlToPdfSettings)ActionSettings;
			ConvertHtmlToPdfActionSettings inputData = (ConvertHtmlToPdfActionSettings)parameters;
			string url = inputData.Url;
			// Every link reuses this one image path in the temp directory, overwriting the
			// previous render.
			string imageFileName = Path.Combine(inputData.TempDirectory, "Message.png");
			ImgConverter imgConverter = GetImgConverter(settings);
			imgConverter.LicenseKey = LicenseKey;
			try
			{
				imgConverter.SaveImageFromUrlToFile(url, ImageFormat.Png, imageFileName);
			}
			catch (Exception)
			{
				m_ResolvedUrl = inputData.Url;
				// WebBrowser needs a single-threaded apartment and a message loop, so navigation
				// runs on its own STA thread. Join blocks until that loop ends, so m_ResolvedUrl
				// is final when it is compared below.
				Thread thread = new Thread(BrowseLink);
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
				thread.Join();
				// An unchanged URL means the browser never reported another address, so the
				// original render exception is rethrown.
				if (inputData.Url == m_ResolvedUrl)
				{
					//Alwways failed
					throw;
				}
				url = m_ResolvedUrl;
				imgConverter.SaveImageFromUrlToFile(url, ImageFormat.Png, imageFileName);
			}
			// The PNG is opened only to read its pixel height, which sizes the PDF page.
			int imageHeight;
			using (Bitmap bm = new Bitmap(imageFileName))
			{
				imageHeight = bm.Height;
			}
			PdfConverter uriPdfConverter = GetUrlPdfConverter(settings, imageHeight);
			uriPdfConverter.LicenseKey = LicenseKey;
			uriPdfConverter.SavePdfFromUrlToFile(url, inputData.PdfFileName);
		}
		void BrowseLink()
		{
			try
			{
				WebBrowser webBrowser = new WebBrowser();
				webBrowser.DocumentCompleted += BrowseLink_DocumentCompleted;
				webBrowser.Navigate(m_ResolvedUrl);
				// Application.Run pumps messages so DocumentCompleted can fire, and the ExitThread
				// call in the handler or in the catch ends the loop.
				Application.Run();
			}
			catch (Exception e)
			{
				LogException.WriteException("MetaServer", MetaServer.ServerValues(), Label, "Browse", e, Document);
				Application.ExitThread();
			}
		}
		void BrowseLink_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			m_ResolvedUrl = e.Url.AbsoluteUri;
			Application.ExitThread();
		}
		ImgConverter GetImgConverter(ConvertHtmlToPdfSettings settings)
		{
			// Renders at 762 pixels wide with JavaScript enabled, only to measure page height.
			return new ImgConverter(
			                                             762, 0)
			                            {
				                            JavaScriptEnabled = true
			                            };
		}
		static PdfConverter GetUrlPdfConverter(ConvertHtmlToPdfSettings settings, int imageHeight)
		{
			PdfConverter pdfConverter = new PdfConverter(
			                                             800, 0);
			float pageHeight;
			// Images under 1714.2856 px get a page height of (height + 30) * 21 / 800 cm, at least
			// 29.7 cm. A 1000 px image gives 27.04 cm, raised to 29.7 cm, about 841.9 pt, and a
			// 1500 px image gives 40.16 cm, about 1138.5 pt. Width stays 595.27563 pt, which is 21
			// cm. Taller images get the fixed 907.0867 pt height.
			if (1714.2856f > imageHeight)
			{       //< 600 * 2.856(210/800*296/210)
				pageHeight                                = (imageHeight + 30) * 21f / 800f;
				pageHeight                                = (float)((pageHeight < 29.7) ? 29.7 : pageHeight);
				pdfConverter.PdfDocumentOptions.PdfPageSize = new PdfPageSize(595.27563f, pageHeight / PtScale); //29.7 cm (As pdf unit is 1/72 - cm * 72 / 2.54
			}
			else
			{
				pdfConverter.PdfDocumentOptions.PdfPageSize = new PdfPageSize(595.27563f, 907.0867f);
			}
			pdfConverter.PdfDocumentOptions.PdfCompressionLevel  = (PdfCompressionLevel)settings.DeprecatedPdfCompressionLevel;
			pdfConverter.PdfDocumentOptions.TopMargin     = pdfConverter.PdfDocumentOptions.BottomMargin = Margin * 28f;
			pdfConverter.PdfDocumentOptions.RightMargin=pdfConverter.PdfDocumentOptions.LeftMargin = Margin * 28f;
			pdfConverter.PdfDocumentOptions.EmbedFonts = true;
			pdfConverter.PdfDocumentOptions.JpegCompressionEnabled = settings.DeprecatedJpegCompressionEnabled;
			// Quality is inverted into a compression level, so quality 80 gives level 20.
			pdfConverter.PdfDocumentOptions.JpegCompressionLevel = 100 - settings.DeprecatedJpegQuality;
			pdfConverter.PdfDocumentOptions.AutoSizePdfPage = false;
			pdfConverter.PdfDocumentOptions.LiveUrlsEnabled = false;
			pdfConverter.PdfDocumentOptions.AvoidImageBreak=true;
			pdfConverter.JavaScriptEnabled = true;
			return pdfConverter;
		}
		static PdfConverter GetEmailPdfConverter(ConvertHtmlToPdfSettings settings)
		{
			// Email pages use fixed A4 with 14-point margins instead of a height taken from an
			// image.
			PdfConverter pdfConverter = new PdfConverter(
			                                             800, 0);
			pdfConverter.PdfDocumentOptions.PdfPageSize                   = PdfPageSize.A4;
			pdfConverter.PdfDocumentOptions.PdfCompressionLevel           = (PdfCompressionLevel)settings.DeprecatedPdfCompressionLevel;
			pdfConverter.PdfDocumentOptions.TopMargin=pdfConverter.PdfDocumentOptions.BottomMargin = 14;
			pdfConverter.PdfDocumentOptions.RightMargin = pdfConverter.PdfDocumentOptions.LeftMargin = 14;
			pdfConverter.PdfDocumentOptions.EmbedFonts                    = true;
			pdfConverter.PdfDocumentOptions.JpegCompressionEnabled        = settings.DeprecatedJpegCompressionEnabled;
			pdfConverter.PdfDocumentOptions.JpegCompressionLevel          = 100 - settings.DeprecatedJpegQuality;
			pdfConverter.PdfDocumentOptions.AutoSizePdfPage               = false;
			pdfConverter.PdfDocumentOptions.LiveUrlsEnabled               = false;
			pdfConverter.PdfDocumentOptions.AvoidImageBreak               = true;
			return pdfConverter;
		}
		string SaveEmail(ConvertHtmlToPdfSettings settings, bool bodyOnly, int index)
		{
			string          messageFileName = Path.Combine(DocumentEmailDirectory, Document.Email.EmlFileName);
			string          outputFileName  = Path.Combine(DocumentForExportDirectory, string.Format("Message{0}.PDF", index));
			// The conversion itself happens in settings.Apply, reading the .eml file from the
			// email directory. Only the output path is returned, and ApplyAction stores it.
			settings.Apply(DocumentActionTempDirectory, Document.StringId, messageFileName, bodyOnly, outputFileName);
			return outputFileName;
		}
	}
}
