/*
 * Makes one page of a PDF searchable by rendering it to a TIFF and running an external
 * tesseract.exe, which writes a PDF with a text layer. Apply reads the source path, the zero-based
 * page index and the settings, runs ConvertToSearchablePage, and stores the resulting PDF path in
 * the result file. Any failure is rethrown with the one-based page number. A non-text page at a
 * qualifying resolution is doubled in size for recognition, and its original bitmap is put back
 * into the output PDF afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Diagnostics;
using System.Linq;

using MiroNor;
using EvlaNia.TifLib;
using EvlaNia.PdfLib;
using EvlaNia.Settings;
using RaltaVik;

namespace MS_Organize
{
 //**************************************************************************************
 // class ConvertToSearchableAction
 //**************************************************************************************
 internal class ConvertToSearchableAction
 {
  //===========================================================================================
  public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
  {
   int version = reader.ReadInt32();
   if (1 != version)
    throw new RaltaVik.Exceptions.DeserializeException("ConvertToSearchablePage", label, version);

   string pdfFileName = reader.ReadString();
   int pageIndex = reader.ReadInt32();
   EvlaNia.Actions.ConvertToSearchablePdf.ConvertToSearchablePdfSettings settings = new EvlaNia.Actions.ConvertToSearchablePdf.ConvertToSearchablePdfSettings().Deserialize(reader);

   try
   {
    // An empty string is stored when the page yields no image.
    string output = ConvertToSearchablePage(documentActionTempDirectory, pdfFileName, pageIndex, settings);
    using(TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize")))
    {
     writer.Write("Processed");
     writer.Write(1);
     writer.Write(output);
    }
   }
   catch(Exception exception)
   {
    // The page number is one-based, e.g. pageIndex 0 reports "Page 1: ", and the stack trace is
    // copied into the text because the new exception has no inner exception.
    throw new Exception
      (
      "Page " + (1 + pageIndex).ToString() + ": " + exception.Message
      + "\r\nStack trace: " + exception.StackTrace
      );
   }
  }
  //==========================================================================================
  private static string ConvertToSearchablePage(
    string documentActionTempDirectory
    , string pdfFileName
    , int pageIndex
    , EvlaNia.Actions.ConvertToSearchablePdf.ConvertToSearchablePdfSettings settings
    )
  {
    // File names come from the page index, e.g. pageIndex 4 gives Searchable4.tif and
    // Searchable4.pdf in the temp directory.
    string nameWithoutExt = "Searchable" + Convert.ToString(pageIndex);

    bool bTextPage;
    SdkBitmap image;
    using (Pdf pdf = new Pdf(pdfFileName))
    {
      // bTextPage decides both the 1-bit conversion and whether upscaling is allowed.
      image = pdf.ImageNoText(pageIndex, out bTextPage);
    }

    if (null != image)
    {

      string fileNameWithoutExt = Path.Combine(documentActionTempDirectory, nameWithoutExt);
      string tiffFile = fileNameWithoutExt + ".tif";
      string outputPdfFile = Path.ChangeExtension(tiffFile, ".pdf");

      Utilities.DeleteFile(tiffFile);
      Utilities.DeleteFile(outputPdfFile);

      Bitmap upscaleBitmap = null;
      Tiff tiff = Tiff.FromImage(image.Bitmap);
      if (bTextPage)
      {
        tiff.Bitmap = tiff.Bitmap.ToPixelFormat(bTextPage ? PixelFormat.Format1bppIndexed : PixelFormat.Format24bppRgb);
      }

      // Only non-text pages at exactly 100, 150 or 200 dpi are upscaled; the unscaled bitmap is
      // kept in upscaleBitmap and the TIFF is rebuilt at twice the size.
      if (!bTextPage && settings.Upscale && new int[] { 100, 150, 200 }.ToList().Contains(tiff.Dpi))
      {
        upscaleBitmap = tiff.Bitmap;
        tiff = Tiff.FromImage(tiff.Bitmap.Resize(2F));
      }

      tiff.Save(tiffFile, 82L);
      tiff.DisposeBitmap();

      if (upscaleBitmap != image.Bitmap) // Dispose the bitmap only if it's not the same with image.Bitmap
      {
          image.Dispose();
      }

      // The engine is looked for under Program Files and must exist before the process is set up.
      string tesseractDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\SearchablePdf");
      if (!Directory.Exists(tesseractDirectory))
      {
        throw new Exception("SearchablePDF is not installed.");
      }

      Process tesseractProcess = new Process();
      tesseractProcess.StartInfo.FileName = Path.Combine(tesseractDirectory, "tesseract.exe");
      // Names are relative because the working directory is the temp directory; languages failing
      // IsSafeLanguage are dropped and the rest joined with '+', e.g. eng and deu give
      // "Searchable4.tif Searchable4 -l eng+deu pdf".
      tesseractProcess.StartInfo.Arguments = string.Format("{0}.tif {0} -l {1} pdf", nameWithoutExt, string.Join("+", settings.Languages.Where(IsSafeLanguage)));
      tesseractProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
      tesseractProcess.StartInfo.WorkingDirectory = documentActionTempDirectory;

      using (Process process = tesseractProcess)
      {
        process.Start();
        // WaitForExit blocks with no time limit until the tool ends.
        process.WaitForExit();
        if (process.ExitCode != 0)
        {
          throw new Exception(string.Format("Create Searchable pdf error {0}", process.ExitCode));
        }
      }

      // An empty output is deleted, so the existence check below reports it the same way as a
      // missing file.
      if (new FileInfo(outputPdfFile).Length == 0)
      {
          Utilities.DeleteFile(outputPdfFile);
      }

      if (!File.Exists(outputPdfFile))
      {
        throw new Exception("Unable to create Searchable pdf.");
      }

      if (upscaleBitmap != null)
      {
          // The final name appends 100 to the base name, e.g. Searchable4100.pdf; the upscaled OCR
          // PDF is then deleted and the kept bitmap disposed.
          string newOutputPdfFile = fileNameWithoutExt + "100.pdf";
          Utilities.DeleteFile(newOutputPdfFile);

          using (Pdf pdf = new Pdf(outputPdfFile))
          {
              pdf.ReplaceBitmap(upscaleBitmap, newOutputPdfFile, 70);
          }

          Utilities.DeleteFile(outputPdfFile);
          outputPdfFile = newOutputPdfFile;
          upscaleBitmap.Dispose();
      }

      return outputPdfFile;
    }

    return string.Empty;
  }
  //==========================================================================================
  private static bool IsSafeLanguage(string language)
  {
    // Rejects null or empty names and any name containing a space, tab, CR, LF or double quote, so
    // each language stays a single token of the command line; e.g. "eng" passes and "eng pdf" is
    // dropped.
    return !string.IsNullOrEmpty(language) && -1 == language.IndexOfAny(new char[] { ' ', '\t', '\r', '\n', '"' });
  }
 } //class ConvertToSearchableAction
} //namespace
