/*
 * PageText returns an OcrText with a fixed dominant language and a single fixed text block; none
 * of its arguments, including the file, page and settings, affect the result.
 */
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.OcrLib;

namespace EvlaNia.PaddleOcr
{
    public class Paddle
    {
        public static OcrText PageText(string tifFileName, int pageIndex, int dpi, System.Drawing.Size pageSizePx, ExtractPaddleTextSettings extractTextSettings, PaddleInformation PaddleInformation, bool rawExtract = false)
        {
            return new OcrText
                   {
                       DominantLanguage = "Hindi",
                       Text = new Text.Block("Paddle OCR")
                   };
        }
    }
}
