/*
 * Reads barcodes from a bitmap with the Softek reader library and turns each decoded value into
 * text lines carrying position in points, orientation, type and confidence. Barcodes copies every
 * SoftekSettings field onto a fresh reader. When OtherSettings has entries, UpdateXmlSettings then
 * overlays them through an exported XML settings file, so it must run after the property
 * assignments. Results are wrapped in BarcodeInfo, sorted top-to-bottom then left-to-right, and
 * split into lines and tab-separated word groups inside a Block. SoftekSettings holds the options
 * with their defaults and persists them with a version number: Serialize writes version 4, and
 * Deserialize reads versions 0 through 4.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RaltaVik.Exceptions;
using MiroNor;
using SoftekBarcodeNet;
using EvlaNia.Controls;
using EvlaNia.Text;
using Line = EvlaNia.Text.Line;

namespace RaltaVik
{
	/// <summary>
	/// Gestion des codes barres, DataMatrix ou QRCodes sur le BCR Softek
	/// </summary>   
	public class Softek
	{
		/// <summary>
		/// Returns a Block with one Line per text line of each decoded barcode, in reading order.
		/// pageIndex is only copied into each word's source info. barcodeInformation, when given,
		/// collects one type entry per line. A count of zero yields an empty Block, while negative
		/// counts from the reader raise exceptions instead.
		/// </summary>
		public static Block Barcodes(Bitmap image, SoftekSettings settings, string tempDirectory, int pageIndex = 0, BarcodeInformation barcodeInformation = null)
		{
			// The reader is created for each call and disposed by the using block, so no settings
			// carry over between calls.
			using (BarcodeReader reader = new BarcodeReader(@"."))
			{
				reader.LicenseKey = @"YOUR_SOFTEK_LICENSE_KEY";

				// Each format flag and tuning option is copied from settings onto the reader.
				// These assignments must come before UpdateXmlSettings, which exports the reader's
				// current state and overlays OtherSettings on top of it.
				reader.ReadCode128 = settings.ReadCode128;
				reader.ReadCode39 = settings.ReadCode39;
				reader.ReadCode25 = settings.ReadCode25;
				reader.ReadEAN13 = settings.ReadEAN13;
				reader.ReadEAN8 = settings.ReadEAN8;
				reader.ReadUPCA = settings.ReadUPCA;
				reader.ReadUPCE = settings.ReadUPCE;
				reader.ReadPDF417 = settings.ReadPDF417;
				reader.ReadCodabar = settings.ReadCodabar;
				reader.ReadDataMatrix = settings.ReadDataMatrix;
				reader.ReadDatabar = settings.ReadDatabar;
				reader.ReadMicroPDF417 = settings.ReadMicroPDF417;
				reader.ReadQRCode = settings.ReadQRCode;
				// This value and the two Pdf options below are fixed here rather than taken from
				// the typed settings fields, so an OtherSettings entry is the only way to change
				// them.
				reader.DatabarOptions = 255;

				reader.MultipleRead = settings.MultipleRead;
				reader.NoiseReduction = settings.NoiseReduction;
				reader.QuietZoneSize = settings.QuietZoneSize;
				reader.LineJump = settings.LineJump;
				reader.ScanDirection = settings.ScanDirection;
				reader.DeskewMode = settings.DeskewMode;
				reader.ColorProcessingLevel = settings.ColorProcessingLevel;
				reader.ColorThreshold = settings.ColorThreshold;
				reader.MinLength = settings.MinLength;
				reader.MaxLength = settings.MaxLength;
				reader.MinOccurrence = settings.MinOccurrence;
				reader.PrefOccurrence = settings.PrefOccurrence;
				reader.PdfImageExtractOptions = 15;
				reader.PdfImageRasterOptions = 0;

				reader.ReadCode25ni = settings.ReadCode25ni;
				reader.ExtendedCode39 = settings.ExtendedCode39;
				reader.ReadCode93 = settings.ReadCode93;
				reader.ReadShortCode128 = settings.ReadShortCode128;
				reader.ReadPatchCodes = settings.ReadPatchCodes;
				reader.ShowCodabarStartStop = settings.ShowCodabarStartStop;
				reader.Code25Checksum = settings.Code25Checksum;
				reader.Code39Checksum = settings.Code39Checksum;
				reader.Code39NeedStartStop = settings.Code39NeedStartStop;
				reader.ShortCode128MinLength = settings.ShortCode128MinLength;
				reader.ConvertUPCEToEAN13 = settings.ConvertUPCEToEAN13;
				reader.Despeckle = settings.Despeckle;
				reader.MinSpaceBarWidth = settings.MinSpaceBarWidth;
				reader.MedianFilter = settings.MedianFilter;
				reader.UseOverSampling = settings.UseOverSampling;
				reader.GammaCorrection = settings.GammaCorrection;
				// Settings store seconds while the reader is given milliseconds, so the default of
				// 5 becomes 5000.
				reader.TimeOut = settings.TimeoutSeconds * 1000;
				reader.MaxBarcodesPerPage = settings.MaxBarcodesPerPage;
				reader.UseFastScan = settings.UseFastScan;
				reader.BarcodesAtTopOfPage = settings.BarcodesAtTopOfPage;
				reader.SkewedLinear = settings.SkewedLinear;
				reader.SkewedDatamatrix = settings.SkewedDatamatrix;
				reader.SkewTolerance = settings.SkewTolerance;
				reader.SkewLineJump = settings.SkewLineJump;
				reader.ReadNumeric = settings.ReadNumeric;
				reader.Pattern = settings.Pattern;
				reader.Encoding = settings.Encoding;
				reader.ShowCheckDigit = settings.ShowCheckDigit;
				reader.AllowDuplicateValues = settings.AllowDuplicateValues;
				reader.ReportUnreadBarcodes = settings.ReportUnreadBarcodes;
				reader.ErrorCorrection = settings.ErrorCorrection;
				reader.FastScanLineJump = settings.FastScanLineJump;
				reader.MinSeparation = settings.MinSeparation;
				reader.PageNo = 0; // say we always want only the current page
				reader.Photometric = settings.Photometric;

                // The XML export and reload round trip, which writes a file in tempDirectory, is
                // done only when extra entries exist.
                if (0 < settings.OtherSettings.Count)
				{
					UpdateXmlSettings(reader, tempDirectory, settings.OtherSettings);
				}

				// The return value is the number of barcodes found, or a negative error code that
				// is handled just below.
				int count = reader.ScanBarCodeFromBitmap(image);
				// Codes of -6 and below are reported as a licence failure. Codes from -1 to -5
				// become a generic error carrying the code plus the reader's last library and
				// Windows errors.
				if (count <= -6)
				{
					throw new Exception("Softek barcode reader license key is invalid or has expired.");
				}
				else if (count < 0)
				{
					throw new Exception($"Barcode reader cannot process image, error {count}-{reader.GetLastError()}-{reader.GetLastWinError()}.");
				}


				// The result accessors are called with 1-based indices, hence i + 1, so index 0 is
				// never read.
				BarcodeInfo[] barcodeResults = new BarcodeInfo[count];
				for (int i = 0; i < count; i++)
				{
					barcodeResults[i] = new BarcodeInfo(
						reader.GetBarStringRect(i + 1),
						reader.GetBarString(i + 1),
						reader.GetBarStringType(i + 1),
						reader.GetBarStringDirection(i + 1),
						reader.GetBarStringQualityScore(i + 1));
				}

				// The quality-score display switch lives in OtherSettings under a key matched
				// regardless of case. When the key is absent, FirstOrDefault returns a default
				// pair, which the Equals test catches, and only the exact value "1" turns the
				// display on. Because the same dictionary also feeds UpdateXmlSettings, this key
				// is written into the reader's XML settings as well.
				KeyValuePair<string, string> kvp = settings.OtherSettings.FirstOrDefault(pair => String.Compare(pair.Key, "GetBarStringQualityScore", StringComparison.CurrentCultureIgnoreCase) == 0);
				bool displayConfidence = !kvp.Equals(default(KeyValuePair<string, string>)) && "1" == kvp.Value;

				// Sorting by top edge and then left edge puts barcodes in reading order. For
				// example, one at Y=100 X=500 comes before one at Y=100 X=600, which comes before
				// one at Y=200 X=0.
				barcodeResults = barcodeResults.OrderBy(bc => bc.RectanglePx.Location.Y).ThenBy(bc => bc.RectanglePx.Location.X).ToArray();

				Block block = new Block();

				// Pixels are converted to points using only the horizontal resolution, rounded to
				// a whole number (299.7 gives 300). Vertical values use the same factor.
				int resolution = Convert.ToInt32(image.HorizontalResolution);
				// Barcodes whose value is null or empty are skipped and add neither a line nor a
				// type entry.
				foreach (BarcodeInfo barcode in barcodeResults.Where(barcode => !String.IsNullOrEmpty(barcode.Value)))
				{
					Rectangle barcodeRectanglePx = barcode.RectanglePx;

					int barcodeDirection = barcode.Direction;
					Orientation orientation = Orientation.LeftToRight;
					// The order of these tests sets precedence when several direction bits are set
					// together. If 0x81 or 0x10 is set, the orientation stays LeftToRight (normal).
					// Otherwise 0x2 gives RightToLeft (upside down). Failing that, any of 0x4, 0x20
					// or 0x40 gives TopToBottom (turned right), then 0x8 gives BottomToTop (turned
					// left), and LeftToRight is the fallback. Reordering the branches changes
					// the result for combined flags.
					if ((barcodeDirection & 0x81) == 0 && (barcodeDirection & 0x10) == 0)
					{
						if ((barcodeDirection & 0x2) == 0)
						{
							if ((barcodeDirection & 0x4) == 0 && (barcodeDirection & 0x20) == 0 && (barcodeDirection & 0x40) == 0)
							{
								if ((barcodeDirection & 0x8) == 0)
								{
									orientation = Orientation.LeftToRight;
								}
								else
								{
									orientation = Orientation.BottomToTop;
								}
							}
							else
							{
								orientation = Orientation.TopToBottom;
							}
						}
						else
						{
							orientation = Orientation.RightToLeft;
						}
					}

					// Points = pixels / dpi * 72. At 300 dpi, a rectangle with Left 600, Top 300
					// and Width 150 px maps to 144, 72 and 36 pt.
					RectangleF rectanglePt = new RectangleF(
						(float)barcodeRectanglePx.Left / (float)resolution * 72,
						(float)barcodeRectanglePx.Top / (float)resolution * 72,
						(float)barcodeRectanglePx.Width / (float)resolution * 72,
						(float)barcodeRectanglePx.Height / (float)resolution * 72);

					// CRLF and lone CR are normalised to LF before splitting, so "A\r\nB\rC"
					// yields three lines. A value ending in a newline yields a trailing empty
					// line.
					string[] lines = barcode.Value.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
					for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
					{
						Line line = new Line();

						// Tabs split a line into word groups. Every group from one barcode shares
						// the same rectangle, orientation, type and confidence, because the
						// rectangle covers the whole barcode rather than the single word.
						foreach (string word in lines[lineIndex].Split('\t'))
						{
							// Confidence is stored as the raw quality score times 20, so a score
							// of 4 becomes 80.
							line.AddWordGroup(new WordGroup(
								word,
								new TextSourceInfo
								{
									PageIndex = pageIndex,
									RectanglePt = rectanglePt,
									Orientation = orientation,
									ReadTextType = TextSourceInfo.TextType.Barcode,
									TextTypeInfo = barcode.Type,
									Confidence = (int)(barcode.Confidence * 20),
								},
								0));
						}

						// When the display is enabled, the raw score is appended only to the first
						// line, as a separate word group with null source info, for example ", 4".
						if (lineIndex == 0 && displayConfidence)
						{
							line.AddWordGroup(new WordGroup(", " + (barcode.Confidence).ToString(), null, 0));
						}
						block.AddLine(line);

						if (barcodeInformation != null)
						{
							barcodeInformation.Types.Add(barcode.Type + (lines.Length > 0 ? $" (line {lineIndex + 1})" : ""));
						}
					}
				}

				return block;
			}
		}

		/// <summary>
		/// Applies arbitrary reader properties by name. It exports the reader's current settings to
		/// an XML file in tempDirectory, then replaces or adds one element under
		/// /xml/SoftekBarcode/Properties per entry. Finally it saves the file and loads it back
		/// into the reader. Entries with an empty key or value are skipped.
		/// </summary>
		static void UpdateXmlSettings(BarcodeReader reader, string tempDirectory, IDictionary<string, string> settings)
		{
			// This repeats the caller's count check, so an empty dictionary leaves the reader and
			// the temp directory untouched.
			if (0 < settings.Count)
			{
				string settingsFilename = Path.Combine(tempDirectory, "BarcodesSettings.ZALSANORSoftek"); ;
				// The same fixed file name is reused on every call, so the previous file is
				// deleted before the export writes a fresh one.
				Utilities.DeleteFile(settingsFilename);

				reader.ExportXMLSettings(settingsFilename);
				System.Xml.XmlDocument document = new System.Xml.XmlDocument();
				document.Load(settingsFilename);
				System.Xml.XmlNode properties = document.SelectSingleNode("/xml/SoftekBarcode/Properties");
				foreach (KeyValuePair<string, string> setting in settings)
				{
					if (!String.IsNullOrEmpty(setting.Key) && !String.IsNullOrEmpty(setting.Value))
					{
						// The key is used as an XPath relative to Properties to drop any existing
						// elements of that name. This keeps the appended element as the only one,
						// so repeated calls do not stack duplicates. A key that is not a valid XML
						// element name makes CreateElement throw XmlException.
						foreach (System.Xml.XmlNode nodeToRemove in properties.SelectNodes(setting.Key))
						{
							properties.RemoveChild(nodeToRemove);
						}

						System.Xml.XmlNode newNode = properties.AppendChild(document.CreateElement(setting.Key));
						newNode.InnerText = setting.Value;
					}
				}
				document.Save(settingsFilename);

				// Loading the edited file applies it to the reader, so these entries override the
				// values assigned earlier from the typed settings fields.
				reader.LoadXMLSettings(settingsFilename);
			}
		}
	}

	/// <summary>
	/// Holds one decoded barcode as read from the reader: its rectangle in image pixels, text
	/// value, type name, direction bit flags (decoded into an orientation in Barcodes) and raw
	/// quality score.
	/// </summary>
	public class BarcodeInfo
	{
		public readonly Rectangle RectanglePx;
		public readonly string Value;
		public readonly string Type;
		public readonly int Direction;
		public readonly int Confidence;

		public BarcodeInfo(Rectangle rectanglePx, string value, string type, int direction, int confidence)
		{
			this.RectanglePx = rectanglePx;
			this.Value = value;
			this.Type = type;
			this.Direction = direction;
			this.Confidence = confidence;
		}
	}

	/// <summary>
	/// Options for Barcodes together with their defaults. The initializers apply to new instances
	/// and to any field that a given serialized version does not carry.
	/// </summary>
	public class SoftekSettings : MiroNor.ISerializable
	{
		public bool AllowDuplicateValues = true;
		public bool BarcodesAtTopOfPage;
		public bool Code25Checksum;
		public bool Code39Checksum;
		public bool Code39NeedStartStop = true;
		public int ColorProcessingLevel = 3;
		public int ColorThreshold;
		public bool ConvertUPCEToEAN13;
		public bool Despeckle;
		public int Encoding = 3;
		public bool ErrorCorrection;
		public bool ExtendedCode39;
		public int FastScanLineJump = 25;
		public int GammaCorrection = 100;
		public int LineJump = 1;
		public bool MedianFilter;
		public int MaxBarcodesPerPage = 1;
		public int MaxLength = 999;
		public int MinLength = 1;
		public int MinOccurrence = 2;
		public int MinSeparation = 180;
		public int MinSpaceBarWidth;
		public bool MultipleRead = true;
		public int NoiseReduction;
		/// <summary>
		/// Extra reader properties by name, applied through UpdateXmlSettings. The key
		/// GetBarStringQualityScore with value "1" also makes Barcodes append the score to its
		/// output.
		/// </summary>
		public IDictionary<string, string> OtherSettings = new Dictionary<string, string>();
		public string Pattern = string.Empty;
		public bool Photometric;
		public int PrefOccurrence = 3;
		public int QuietZoneSize;
		public bool ReadCodabar;
		public bool ReadCode128 = true;
		public bool ReadCode25;
		public bool ReadCode25ni;
		public bool ReadCode39 = true;
		public bool ReadCode93;
		public bool ReadDatabar;
		public bool ReadDataMatrix;
		public bool ReadEAN13;
		public bool ReadEAN8;
		public bool ReadMicroPDF417;
		public bool ReadNumeric;
		public bool ReadPDF417;
		public bool ReadPatchCodes;
		public bool ReadQRCode = true;
		public bool ReadShortCode128;
		public bool ReadUPCA;
		public bool ReadUPCE;
		public int ReportUnreadBarcodes;
		public int ScanDirection = 15;
		public int ShortCode128MinLength = 2;
		public bool ShowCheckDigit;
		public int ShowCodabarStartStop = 1;
		public bool SkewedDatamatrix;
		public bool SkewedLinear;
		public int SkewLineJump = 1;
		public int DeskewMode = 3;
		public int SkewTolerance;
		public int TimeoutSeconds = 5;
		public bool UseFastScan = true;
		public bool UseOverSampling;

		/// <summary>
		/// Returns the same GUID on every call, so it acts as a fixed identity for this settings
		/// type.
		/// </summary>
		public Guid TypeId
		{
			get { return new Guid("{0370549F-F6E4-4F62-9A4F-85518E5E8C48}"); }
		}

		public string Label
		{
			get { return "Softek Settings"; }
		}

		public string Category
		{
			get { return "Settings"; }
		}

		/// <summary>
		/// Reads a version number, then reads fields in exactly the order Serialize writes them.
		/// Object initializer assignments run in textual order, so each property's place in the
		/// list is its place in the stream.
		/// </summary>
		public MiroNor.ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();
			switch (version)
			{
				// Version 0 has no ReadPatchCodes, DeskewMode or OtherSettings. ReadPatchCodes
				// stays false, OtherSettings keeps its empty default, and DeskewMode is set to 0
				// rather than the default 3.
				case 0:
					return new SoftekSettings
					{
						AllowDuplicateValues = reader.ReadBoolean(),
						BarcodesAtTopOfPage = reader.ReadBoolean(),
						Code25Checksum = reader.ReadBoolean(),
						Code39Checksum = reader.ReadBoolean(),
						Code39NeedStartStop = reader.ReadBoolean(), ColorProcessingLevel = reader.ReadInt32(),
						ColorThreshold = reader.ReadInt32(),
						ConvertUPCEToEAN13 = reader.ReadBoolean(),
						Despeckle = reader.ReadBoolean(),
						Encoding = reader.ReadInt32(),
						ErrorCorrection = reader.ReadBoolean(),
						ExtendedCode39 = reader.ReadBoolean(),
						FastScanLineJump = reader.ReadInt32(),
						GammaCorrection = reader.ReadInt32(),
						LineJump = reader.ReadInt32(),
						MaxBarcodesPerPage = reader.ReadInt32(),
						MaxLength = reader.ReadInt32(),
						MedianFilter = reader.ReadBoolean(),
						MinLength = reader.ReadInt32(),
						MinOccurrence = reader.ReadInt32(),
						MinSeparation = reader.ReadInt32(),
						MinSpaceBarWidth = reader.ReadInt32(),
						MultipleRead = reader.ReadBoolean(),
						NoiseReduction = reader.ReadInt32(),
						Pattern = reader.ReadString(),
						Photometric = reader.ReadBoolean(),
						PrefOccurrence = reader.ReadInt32(),
						QuietZoneSize = reader.ReadInt32(),
						ReadCodabar = reader.ReadBoolean(),
						ReadCode128 = reader.ReadBoolean(),
						ReadCode25 = reader.ReadBoolean(),
						ReadCode25ni = reader.ReadBoolean(),
						ReadCode39 = reader.ReadBoolean(),
						ReadCode93 = reader.ReadBoolean(),
						ReadDatabar = reader.ReadBoolean(),
						ReadDataMatrix = reader.ReadBoolean(),
						ReadEAN13 = reader.ReadBoolean(),
						ReadEAN8 = reader.ReadBoolean(),
						ReadMicroPDF417 = reader.ReadBoolean(),
						ReadNumeric = reader.ReadBoolean(),
						ReadPDF417 = reader.ReadBoolean(),
						ReadQRCode = reader.ReadBoolean(),
						ReadShortCode128 = reader.ReadBoolean(),
						ReadUPCA = reader.ReadBoolean(),
						ReadUPCE = reader.ReadBoolean(),
						ReportUnreadBarcodes = reader.ReadInt32(),
						ScanDirection = reader.ReadInt32(),
						ShortCode128MinLength = reader.ReadInt32(),
						ShowCheckDigit = reader.ReadBoolean(),
						ShowCodabarStartStop = reader.ReadInt32(),
						SkewedDatamatrix = reader.ReadBoolean(),
						SkewedLinear = reader.ReadBoolean(),
						SkewLineJump = reader.ReadInt32(),
						DeskewMode = 0,
						SkewTolerance = reader.ReadInt32(),
						TimeoutSeconds = reader.ReadInt32(),
						UseFastScan = reader.ReadBoolean(),
						UseOverSampling = reader.ReadBoolean(),
					};
				// Version 1 adds ReadPatchCodes after ReadPDF417, and DeskewMode is still forced
				// to 0.
				case 1:
					return new SoftekSettings
					{
						AllowDuplicateValues = reader.ReadBoolean(),
						BarcodesAtTopOfPage = reader.ReadBoolean(),
						Code25Checksum = reader.ReadBoolean(),
						Code39Checksum = reader.ReadBoolean(),
						Code39NeedStartStop = reader.ReadBoolean(), ColorProcessingLevel = reader.ReadInt32(),
						ColorThreshold = reader.ReadInt32(),
						ConvertUPCEToEAN13 = reader.ReadBoolean(),
						Despeckle = reader.ReadBoolean(),
						Encoding = reader.ReadInt32(),
						ErrorCorrection = reader.ReadBoolean(),
						ExtendedCode39 = reader.ReadBoolean(),
						FastScanLineJump = reader.ReadInt32(),
						GammaCorrection = reader.ReadInt32(),
						LineJump = reader.ReadInt32(),
						MaxBarcodesPerPage = reader.ReadInt32(),
						MaxLength = reader.ReadInt32(),
						MedianFilter = reader.ReadBoolean(),
						MinLength = reader.ReadInt32(),
						MinOccurrence = reader.ReadInt32(),
						MinSeparation = reader.ReadInt32(),
						MinSpaceBarWidth = reader.ReadInt32(),
						MultipleRead = reader.ReadBoolean(),
						NoiseReduction = reader.ReadInt32(),
						Pattern = reader.ReadString(),
						Photometric = reader.ReadBoolean(),
						PrefOccurrence = reader.ReadInt32(),
						QuietZoneSize = reader.ReadInt32(),
						ReadCodabar = reader.ReadBoolean(),
						ReadCode128 = reader.ReadBoolean(),
						ReadCode25 = reader.ReadBoolean(),
						ReadCode25ni = reader.ReadBoolean(),
						ReadCode39 = reader.ReadBoolean(),
						ReadCode93 = reader.ReadBoolean(),
						ReadDatabar = reader.ReadBoolean(),
						ReadDataMatrix = reader.ReadBoolean(),
						ReadEAN13 = reader.ReadBoolean(),
						ReadEAN8 = reader.ReadBoolean(),
						ReadMicroPDF417 = reader.ReadBoolean(),
						ReadNumeric = reader.ReadBoolean(),
						ReadPDF417 = reader.ReadBoolean(),
						ReadPatchCodes = reader.ReadBoolean(),
						ReadQRCode = reader.ReadBoolean(),
						ReadShortCode128 = reader.ReadBoolean(),
						ReadUPCA = reader.ReadBoolean(),
						ReadUPCE = reader.ReadBoolean(),
						ReportUnreadBarcodes = reader.ReadInt32(),
						ScanDirection = reader.ReadInt32(),
						ShortCode128MinLength = reader.ReadInt32(),
						ShowCheckDigit = reader.ReadBoolean(),
						ShowCodabarStartStop = reader.ReadInt32(),
						SkewedDatamatrix = reader.ReadBoolean(),
						SkewedLinear = reader.ReadBoolean(),
						SkewLineJump = reader.ReadInt32(),
						DeskewMode = 0,
						SkewTolerance = reader.ReadInt32(),
						TimeoutSeconds = reader.ReadInt32(),
						UseFastScan = reader.ReadBoolean(),
						UseOverSampling = reader.ReadBoolean(),
					};
				// Version 2 adds OtherSettings at the end, stored as an array of string arrays and
				// converted by Dico.
				case 2:
					return new SoftekSettings
					{
						AllowDuplicateValues = reader.ReadBoolean(),
						BarcodesAtTopOfPage = reader.ReadBoolean(),
						Code25Checksum = reader.ReadBoolean(),
						Code39Checksum = reader.ReadBoolean(),
						Code39NeedStartStop = reader.ReadBoolean(), ColorProcessingLevel = reader.ReadInt32(),
						ColorThreshold = reader.ReadInt32(),
						ConvertUPCEToEAN13 = reader.ReadBoolean(),
						Despeckle = reader.ReadBoolean(),
						Encoding = reader.ReadInt32(),
						ErrorCorrection = reader.ReadBoolean(),
						ExtendedCode39 = reader.ReadBoolean(),
						FastScanLineJump = reader.ReadInt32(),
						GammaCorrection = reader.ReadInt32(),
						LineJump = reader.ReadInt32(),
						MaxBarcodesPerPage = reader.ReadInt32(),
						MaxLength = reader.ReadInt32(),
						MedianFilter = reader.ReadBoolean(),
						MinLength = reader.ReadInt32(),
						MinOccurrence = reader.ReadInt32(),
						MinSeparation = reader.ReadInt32(),
						MinSpaceBarWidth = reader.ReadInt32(),
						MultipleRead = reader.ReadBoolean(),
						NoiseReduction = reader.ReadInt32(),
						Pattern = reader.ReadString(),
						Photometric = reader.ReadBoolean(),
						PrefOccurrence = reader.ReadInt32(),
						QuietZoneSize = reader.ReadInt32(),
						ReadCodabar = reader.ReadBoolean(),
						ReadCode128 = reader.ReadBoolean(),
						ReadCode25 = reader.ReadBoolean(),
						ReadCode25ni = reader.ReadBoolean(),
						ReadCode39 = reader.ReadBoolean(),
						ReadCode93 = reader.ReadBoolean(),
						ReadDatabar = reader.ReadBoolean(),
						ReadDataMatrix = reader.ReadBoolean(),
						ReadEAN13 = reader.ReadBoolean(),
						ReadEAN8 = reader.ReadBoolean(),
						ReadMicroPDF417 = reader.ReadBoolean(),
						ReadNumeric = reader.ReadBoolean(),
						ReadPDF417 = reader.ReadBoolean(),
						ReadPatchCodes = reader.ReadBoolean(),
						ReadQRCode = reader.ReadBoolean(),
						ReadShortCode128 = reader.ReadBoolean(),
						ReadUPCA = reader.ReadBoolean(),
						ReadUPCE = reader.ReadBoolean(),
						ReportUnreadBarcodes = reader.ReadInt32(),
						ScanDirection = reader.ReadInt32(),
						ShortCode128MinLength = reader.ReadInt32(),
						ShowCheckDigit = reader.ReadBoolean(),
						ShowCodabarStartStop = reader.ReadInt32(),
						SkewedDatamatrix = reader.ReadBoolean(),
						SkewedLinear = reader.ReadBoolean(),
						SkewLineJump = reader.ReadInt32(),
						DeskewMode = 0,
						SkewTolerance = reader.ReadInt32(),
						TimeoutSeconds = reader.ReadInt32(),
						UseFastScan = reader.ReadBoolean(),
						UseOverSampling = reader.ReadBoolean(),
						OtherSettings = Dico(reader.ReadArrayArrayStrings()),
					};
				// Version 3 reads DeskewMode from the stream, between SkewLineJump and
				// SkewTolerance, instead of forcing it to 0.
				case 3:
					return new SoftekSettings
					{
						AllowDuplicateValues = reader.ReadBoolean(),
						BarcodesAtTopOfPage = reader.ReadBoolean(),
						Code25Checksum = reader.ReadBoolean(),
						Code39Checksum = reader.ReadBoolean(),
						Code39NeedStartStop = reader.ReadBoolean(), ColorProcessingLevel = reader.ReadInt32(),
						ColorThreshold = reader.ReadInt32(),
						ConvertUPCEToEAN13 = reader.ReadBoolean(),
						Despeckle = reader.ReadBoolean(),
						Encoding = reader.ReadInt32(),
						ErrorCorrection = reader.ReadBoolean(),
						ExtendedCode39 = reader.ReadBoolean(),
						FastScanLineJump = reader.ReadInt32(),
						GammaCorrection = reader.ReadInt32(),
						LineJump = reader.ReadInt32(),
						MaxBarcodesPerPage = reader.ReadInt32(),
						MaxLength = reader.ReadInt32(),
						MedianFilter = reader.ReadBoolean(),
						MinLength = reader.ReadInt32(),
						MinOccurrence = reader.ReadInt32(),
						MinSeparation = reader.ReadInt32(),
						MinSpaceBarWidth = reader.ReadInt32(),
						MultipleRead = reader.ReadBoolean(),
						NoiseReduction = reader.ReadInt32(),
						Pattern = reader.ReadString(),
						Photometric = reader.ReadBoolean(),
						PrefOccurrence = reader.ReadInt32(),
						QuietZoneSize = reader.ReadInt32(),
						ReadCodabar = reader.ReadBoolean(),
						ReadCode128 = reader.ReadBoolean(),
						ReadCode25 = reader.ReadBoolean(),
						ReadCode25ni = reader.ReadBoolean(),
						ReadCode39 = reader.ReadBoolean(),
						ReadCode93 = reader.ReadBoolean(),
						ReadDatabar = reader.ReadBoolean(),
						ReadDataMatrix = reader.ReadBoolean(),
						ReadEAN13 = reader.ReadBoolean(),
						ReadEAN8 = reader.ReadBoolean(),
						ReadMicroPDF417 = reader.ReadBoolean(),
						ReadNumeric = reader.ReadBoolean(),
						ReadPDF417 = reader.ReadBoolean(),
						ReadPatchCodes = reader.ReadBoolean(),
						ReadQRCode = reader.ReadBoolean(),
						ReadShortCode128 = reader.ReadBoolean(),
						ReadUPCA = reader.ReadBoolean(),
						ReadUPCE = reader.ReadBoolean(),
						ReportUnreadBarcodes = reader.ReadInt32(),
						ScanDirection = reader.ReadInt32(),
						ShortCode128MinLength = reader.ReadInt32(),
						ShowCheckDigit = reader.ReadBoolean(),
						ShowCodabarStartStop = reader.ReadInt32(),
						SkewedDatamatrix = reader.ReadBoolean(),
						SkewedLinear = reader.ReadBoolean(),
						SkewLineJump = reader.ReadInt32(),
						DeskewMode = reader.ReadInt32(),
						SkewTolerance = reader.ReadInt32(),
						TimeoutSeconds = reader.ReadInt32(),
						UseFastScan = reader.ReadBoolean(),
						UseOverSampling = reader.ReadBoolean(),
						OtherSettings = Dico(reader.ReadArrayArrayStrings()),
					};
				// Version 4 is the layout Serialize writes, and it stores OtherSettings through
				// the dictionary reader.
				case 4:
					return new SoftekSettings
					{
						AllowDuplicateValues = reader.ReadBoolean(),
						BarcodesAtTopOfPage = reader.ReadBoolean(),
						Code25Checksum = reader.ReadBoolean(),
						Code39Checksum = reader.ReadBoolean(),
						Code39NeedStartStop = reader.ReadBoolean(), ColorProcessingLevel = reader.ReadInt32(),
						ColorThreshold = reader.ReadInt32(),
						ConvertUPCEToEAN13 = reader.ReadBoolean(),
						Despeckle = reader.ReadBoolean(),
						Encoding = reader.ReadInt32(),
						ErrorCorrection = reader.ReadBoolean(),
						ExtendedCode39 = reader.ReadBoolean(),
						FastScanLineJump = reader.ReadInt32(),
						GammaCorrection = reader.ReadInt32(),
						LineJump = reader.ReadInt32(),
						MaxBarcodesPerPage = reader.ReadInt32(),
						MaxLength = reader.ReadInt32(),
						MedianFilter = reader.ReadBoolean(),
						MinLength = reader.ReadInt32(),
						MinOccurrence = reader.ReadInt32(),
						MinSeparation = reader.ReadInt32(),
						MinSpaceBarWidth = reader.ReadInt32(),
						MultipleRead = reader.ReadBoolean(),
						NoiseReduction = reader.ReadInt32(),
						Pattern = reader.ReadString(),
						Photometric = reader.ReadBoolean(),
						PrefOccurrence = reader.ReadInt32(),
						QuietZoneSize = reader.ReadInt32(),
						ReadCodabar = reader.ReadBoolean(),
						ReadCode128 = reader.ReadBoolean(),
						ReadCode25 = reader.ReadBoolean(),
						ReadCode25ni = reader.ReadBoolean(),
						ReadCode39 = reader.ReadBoolean(),
						ReadCode93 = reader.ReadBoolean(),
						ReadDatabar = reader.ReadBoolean(),
						ReadDataMatrix = reader.ReadBoolean(),
						ReadEAN13 = reader.ReadBoolean(),
						ReadEAN8 = reader.ReadBoolean(),
						ReadMicroPDF417 = reader.ReadBoolean(),
						ReadNumeric = reader.ReadBoolean(),
						ReadPDF417 = reader.ReadBoolean(),
						ReadPatchCodes = reader.ReadBoolean(),
						ReadQRCode = reader.ReadBoolean(),
						ReadShortCode128 = reader.ReadBoolean(),
						ReadUPCA = reader.ReadBoolean(),
						ReadUPCE = reader.ReadBoolean(),
						ReportUnreadBarcodes = reader.ReadInt32(),
						ScanDirection = reader.ReadInt32(),
						ShortCode128MinLength = reader.ReadInt32(),
						ShowCheckDigit = reader.ReadBoolean(),
						ShowCodabarStartStop = reader.ReadInt32(),
						SkewedDatamatrix = reader.ReadBoolean(),
						SkewedLinear = reader.ReadBoolean(),
						SkewLineJump = reader.ReadInt32(),
						DeskewMode = reader.ReadInt32(),
						SkewTolerance = reader.ReadInt32(),
						TimeoutSeconds = reader.ReadInt32(),
						UseFastScan = reader.ReadBoolean(),
						UseOverSampling = reader.ReadBoolean(),
						OtherSettings = reader.ReadDictionaryStringString(),
					};
			}

			// This is reached only when no case matched, because every case returns.
			throw new DeserializeException(GetType(), version);
		}

		/// <summary>
		/// Builds a dictionary from the first two elements of each inner array. A repeated key
		/// makes Add throw ArgumentException, and an inner array with fewer than two elements
		/// throws IndexOutOfRangeException.
		/// </summary>
		private Dictionary<string, string> Dico(string[][] value)
		{
			var result = new Dictionary<string, string>();
			// A null outer array makes the foreach throw NullReferenceException.
			foreach (string[] item in value)
				result.Add(item[0], item[1]);

			return result;
		}

		/// <summary>
		/// Always writes version 4, followed by the fields in the order case 4 reads them. Changing
		/// the order or adding a field needs a new version number and a matching case in
		/// Deserialize; otherwise data written before the change is read into the wrong fields.
		/// </summary>
		public void Serialize(TextSerializer writer)
		{
			writer.Write(4);

			writer.Write(this.AllowDuplicateValues);
			writer.Write(this.BarcodesAtTopOfPage);
			writer.Write(this.Code25Checksum);
			writer.Write(this.Code39Checksum);
			writer.Write(this.Code39NeedStartStop);
			writer.Write(this.ColorProcessingLevel);
			writer.Write(this.ColorThreshold);
			writer.Write(this.ConvertUPCEToEAN13);
			writer.Write(this.Despeckle);
			writer.Write(this.Encoding);
			writer.Write(this.ErrorCorrection);
			writer.Write(this.ExtendedCode39);
			writer.Write(this.FastScanLineJump);
			writer.Write(this.GammaCorrection);
			writer.Write(this.LineJump);
			writer.Write(this.MaxBarcodesPerPage);
			writer.Write(this.MaxLength);
			writer.Write(this.MedianFilter);
			writer.Write(this.MinLength);
			writer.Write(this.MinOccurrence);
			writer.Write(this.MinSeparation);
			writer.Write(this.MinSpaceBarWidth);
			writer.Write(this.MultipleRead);
			writer.Write(this.NoiseReduction);
			writer.Write(this.Pattern);
			writer.Write(this.Photometric);
			writer.Write(this.PrefOccurrence);
			writer.Write(this.QuietZoneSize);
			writer.Write(this.ReadCodabar);
			writer.Write(this.ReadCode128);
			writer.Write(this.ReadCode25);
			writer.Write(this.ReadCode25ni);
			writer.Write(this.ReadCode39);
			writer.Write(this.ReadCode93);
			writer.Write(this.ReadDatabar);
			writer.Write(this.ReadDataMatrix);
			writer.Write(this.ReadEAN13);
			writer.Write(this.ReadEAN8);
			writer.Write(this.ReadMicroPDF417);
			writer.Write(this.ReadNumeric);
			writer.Write(this.ReadPDF417);
			writer.Write(this.ReadPatchCodes);
			writer.Write(this.ReadQRCode);
			writer.Write(this.ReadShortCode128);
			writer.Write(this.ReadUPCA);
			writer.Write(this.ReadUPCE);
			writer.Write(this.ReportUnreadBarcodes);
			writer.Write(this.ScanDirection);
			writer.Write(this.ShortCode128MinLength);
			writer.Write(this.ShowCheckDigit);
			writer.Write(this.ShowCodabarStartStop);
			writer.Write(this.SkewedDatamatrix);
			writer.Write(this.SkewedLinear);
			writer.Write(this.SkewLineJump);
			writer.Write(this.DeskewMode);
			writer.Write(this.SkewTolerance);
			writer.Write(this.TimeoutSeconds);
			writer.Write(this.UseFastScan);
			writer.Write(this.UseOverSampling);
			// The cast selects the collection overload of Write, and case 4 reads the value back
			// with ReadDictionaryStringString.
			writer.Write((ICollection<KeyValuePair<string, string>>)this.OtherSettings);
		}
	}
}
