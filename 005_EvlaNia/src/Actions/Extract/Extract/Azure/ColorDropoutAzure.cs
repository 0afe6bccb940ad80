/*
 * Removes chosen colours from the first page of a PDF by turning matching pixels white, then
 * rebuilds the PDF from the adjusted image. ReplaceColorsWithWhite rasterizes page 0 through
 * AzureHelper. ColorAdjustPageTemp turns each tolerance into a squared RGB distance threshold, and
 * the pixel loop whitens every pixel within any threshold. The result goes as a TIFF in
 * DocumentActionTempDirectory to AzureHelper.CreatePdfFromTiff with PdfFileName, so both
 * properties must be set first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using EvlaNia.AzureLib;
using EvlaNia.PdfLib;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
    public class ColorDropoutAzure
    {
        public string DocumentActionTempDirectory { get; set; }
        public string PdfFileName { get; set; }

        /// <summary>
        /// jpegQuality is passed on to CreateTiffFromSdkBitmap; the page index is fixed at 0.
        /// </summary>
        public void ReplaceColorsWithWhite(Color[] colors, int[] tolerances, int jpegQuality)
        {
            bool rasterizedOnFly;
            SdkBitmap sdkBitmap = AzureHelper.RasterizePage(
                PdfFileName,
                0,
                out rasterizedOnFly
            );

            // A null bitmap from RasterizePage is reported as an electronic PDF.
            if (sdkBitmap == null)
            {
                throw new Exception("ColorDropoutAzure Error: Electronic PDF not supported");
            }

            try
            {
                ColorAdjustPageTemp(sdkBitmap.Bitmap, colors, tolerances);

                // The name is always ColorAdjusted_0.tif, so repeated calls target the same path.
                string outTiffName =
                    Path.Combine(
                        DocumentActionTempDirectory,
                        $"ColorAdjusted_{Convert.ToString(0)}.tif"
                    );

                AzureHelper.CreateTiffFromSdkBitmap(
                    sdkBitmap,
                    jpegQuality,
                    outTiffName,
                    false
                );

                AzureHelper.CreatePdfFromTiff(
                    outTiffName,
                    PdfFileName
                );
            }
            finally
            {
                // The bitmap is disposed even when adjustment or file creation throws.
                sdkBitmap.Bitmap?.Dispose();
            }
        }

        /// <summary>
        /// One drop-out colour whose threshold is stored squared, so comparisons need no square
        /// root.
        /// </summary>
        private class ColorAndTolerance
        {
            public Color TargetColor { get; set; }
            public double TargetColorToleranceSquared { get; set; }
        }

        /// <summary>
        /// colors and tolerances are read in parallel by index, so tolerances needs at least as
        /// many entries as colors. White entries are skipped, and if none remain (empty input or
        /// all white) an exception is thrown.
        /// </summary>
        public void ColorAdjustPageTemp(Bitmap bitmap, Color[] colors, int[] tolerances)
        {
            List<ColorAndTolerance> colorsAndTolerances = new List<ColorAndTolerance>();
            for (int i = 0; i < colors.Length; i++)
            {
                if (Color.White == colors[i])
                {
                    continue;
                }

                int toleranceAdj = ToleranceFunction(tolerances[i]);
                colorsAndTolerances.Add(
                    new ColorAndTolerance
                    {
                        TargetColor = colors[i],
                        TargetColorToleranceSquared = Math.Pow(toleranceAdj, 2)
                    }
                );
            }

            if (colorsAndTolerances.Count == 0)
            {
                throw new Exception("No valid drop-out colors provided");
            }

            LockUnlockBitsExample(bitmap, colorsAndTolerances);
        }

        //reusing our color adjust tolerance function
        private int ToleranceFunction(int targetColorTolerance)
        {
            // A piecewise linear map with integer division that never decreases from one range
            // into the next: 10 gives 34, 20 gives 36, 50 gives 60, 100 gives 128 and 130 gives
            // 150. The result is used as a Euclidean RGB distance radius.
            if (targetColorTolerance <= 20)
            {
                return ((targetColorTolerance * 4) + 640) / 20;
            }
            else if (targetColorTolerance <= 40)
            {
                return ((targetColorTolerance * 12) + 480) / 20;
            }
            else if (targetColorTolerance <= 60)
            {
                return ((targetColorTolerance * 24)) / 20;
            }
            else if (targetColorTolerance <= 80)
            {
                return ((targetColorTolerance * 32) - 480) / 20;
            }
            else if (targetColorTolerance <= 100)
            {
                return ((targetColorTolerance * 24) + 800 - 640) / 20;
            }
            else if (targetColorTolerance <= 120)
            {
                return ((targetColorTolerance * 20) + 1120 - 560) / 20;
            }
            else
            {
                return ((targetColorTolerance * 2) + 944) / 8;
            }
        }

        //doing it with LockUnlockBits is faster and more efficient
        private void LockUnlockBitsExample(Bitmap bmp, List<ColorAndTolerance> colorsAndTolerances)
        {
            // Copies the whole locked buffer (stride times height bytes) into managed memory,
            // edits it, and copies it back before unlocking, so the bitmap changes in place.
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData bmpData = bmp.LockBits(rect, ImageLockMode.ReadWrite, bmp.PixelFormat);
            IntPtr ptr = bmpData.Scan0;
            int bytes = Math.Abs(bmpData.Stride) * bmp.Height;
            byte[] rgbValues = new byte[bytes];

            Marshal.Copy(ptr, rgbValues, 0, bytes);

            // In a BGRA pixel, blue lives at +0, green at +1, red at +2, alpha at +3
            for (int counter = 0; counter < rgbValues.Length; counter += 4)
            {
                // FromArgb takes red first, hence the reversed offsets; alpha is not read.
                Color pixelColor = Color.FromArgb(
                    rgbValues[counter + 2],
                    rgbValues[counter + 1],
                    rgbValues[counter]);

                if (!WithinTolerance(pixelColor, colorsAndTolerances))
                {
                    continue;
                }

                // A matching pixel gets blue, green and red set to 255; alpha keeps its value.
                rgbValues[counter] = 255;
                rgbValues[counter + 1] = 255;
                rgbValues[counter + 2] = 255;
            }

            Marshal.Copy(rgbValues, 0, ptr, bytes);

            bmp.UnlockBits(bmpData);
        }

        /// <summary>
        /// Returns on the first colour whose squared distance is strictly below its threshold.
        /// Target (255,0,0) with tolerance 10 gives radius 34 and threshold 1156; pixel (230,10,0)
        /// scores 625+100+0 = 725, so it is whitened.
        /// </summary>
        private static bool WithinTolerance(Color sourceColor,
            List<ColorAndTolerance> colorsAndTolerances)
        {
            foreach (ColorAndTolerance colorAndTolerance in colorsAndTolerances)
            {
                double bDiff = Math.Pow(colorAndTolerance.TargetColor.B - sourceColor.B, 2);
                double gDiff = Math.Pow(colorAndTolerance.TargetColor.G - sourceColor.G, 2);
                double rDiff = Math.Pow(colorAndTolerance.TargetColor.R - sourceColor.R, 2);

                if (bDiff + gDiff + rDiff < colorAndTolerance.TargetColorToleranceSquared)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
