/*
 * Converts a raster image into a PDF, one page per image frame, as a JSON settings object
 * describes. Apply reads the settings for version 1 and passes them to ToPdf. ToPdf walks each
 * page frame. Before it selects a frame and hands it to the PDF writer, it writes that frame's
 * index to a progress file. A page size is passed only for frames under 100 DPI whose format bit
 * is set in the fit flags; every other frame gets an empty size.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using DordaDor.PdfLib;
using DordaDor.Extensions;
using System.IO;
using System.Drawing.Drawing2D;
using Newtonsoft.Json.Linq;
using DordaDor.Common;

namespace DordaDor
{
    public class ConvertToPdf
    {
        public enum Format
        {
            Unknown,
            Jpg,
            Tif,
            Png,
            PdfUnknown,
            PdfImage,
            PdfImageWithText,
            PdfText,
            PdfAcroForm,
            PdfXfa,
            Excel,
            Word,
            PdfCorrupt,
            PdfPasswordProtected,
            Text,
        }

        public static void Apply(string documentActionTempDirectory, string label, JObject settings)
        {
            int version = settings.GetInt32("Version");
            // Any version other than 1 falls through the switch, so the call returns without
            // writing a PDF.
            switch (version)
            {
                case 1:
                    ToPdf(documentActionTempDirectory, settings.GetString("FileName"), (Format)settings.GetInt32("FileFormat"), settings.GetInt32("FitTypes"), settings.GetString("PageSize"), settings.GetInt32("JpegQuality"), settings.GetString("PdfFileName"));
                    break;
            }
        }

        private static void ToPdf(string documentActionTempDirectory, string fileName, Format fileFormat, int fitTypes, string pageSize, int jpegQuality, string pdfFileName)
        {
            using (var pdfWriter = new DordaDor.PdfLib.PdfWriter(pdfFileName))
            {
                using (Image image = Image.FromFile(fileName))
                {
                    var count = image.GetFrameCount(FrameDimension.Page);
                    for (int i = 0; i < count; i++)
                    {
                        try
                        {
                        	// A failed progress write is ignored so the conversion goes on. The
                        	// file holds the zero-based index of the frame about to be written, 0
                        	// for the first.
                        	File.WriteAllText(Path.Combine(documentActionTempDirectory, "ConvertToPdf.ZALSANORProgress"), i.ToString());
                        }
                        catch
                        {
                        }
                        image.SelectActiveFrame(FrameDimension.Page, i);
                        string currentPageSize = "";
                        // With this threshold, 96 or 72 DPI frames can still be fitted, while a
                        // 100 or 300 DPI frame always gets the empty size.
                        if (image.VerticalResolution < 99.99)
                        {
                            switch (fileFormat)
                            {
                                case Format.Tif:
                                    // The fit flag bits are 1 for TIFF, 4 for JPEG and 8 for PNG,
                                    // so fitTypes 5 fits TIFF and JPEG frames but not PNG.
                                    if ((fitTypes & 1) != 0)
                                        currentPageSize = pageSize;
                                    break;
                                case Format.Jpg:
                                    if ((fitTypes & 4) != 0)
                                         currentPageSize = pageSize;
                                    break;
                                case Format.Png:
                                    if ((fitTypes & 8) != 0)
                                        currentPageSize = pageSize;
                                    break;
                            }
                        }
                        pdfWriter.WriteImage(image, jpegQuality, currentPageSize);
                    }
                }
            }
        }

    }
}
