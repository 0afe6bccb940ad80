/*
 * Splits one PDF into several output PDFs, one for each SeparateDocument read from the request.
 * The source is loaded once, and for each entry its listed pages are copied into a newly created
 * file, with optional extra rotation.
 */
using System;
using System.IO;

using MiroNor;
using EvlaNia.Document;
using EvlaNia.PdfLib;
using RaltaVik;

namespace MS_Organize
{
  //**************************************************************************************
  // class ApplySeparationAction
  //**************************************************************************************
  internal class ApplySeparationAction
  {
    //==========================================================================================
    public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      if (1 != version)
        throw new RaltaVik.Exceptions.DeserializeException("ApplySeparation", label, version);

      // Fields are read in order: source PDF path, output directory, file-name mask, then the
      // SeparateDocument array.
      ApplySeparation(
        reader.ReadString()
        , reader.ReadString()
        , reader.ReadString()
        , reader.ReadArray<SeparateDocument>()
        );
    }
    //==========================================================================================
    private static void ApplySeparation(
      string pdfFileName
      , string documentActionTempDirectory
      , string fileNameMask
      , SeparateDocument[] separateDocuments
      )
    {
        using (DevExpress.Pdf.PdfDocumentProcessor processor = new DevExpress.Pdf.PdfDocumentProcessor())
        {
          processor.LoadDocument(pdfFileName);
          for (int i = 0; i < separateDocuments.Length; i++)
          {
            try {
              // The progress file is overwritten with the zero-based index before each document is
              // built, so "2" means documents 0 and 1 are finished; a failed write is ignored so
              // progress reporting cannot stop the split.
              File.WriteAllText(Path.Combine(documentActionTempDirectory, "Separation.ZALSANORProgress"), Convert.ToString(i));
            } catch(Exception) {
            }
            SeparateDocument sd = separateDocuments[i];
            using (DevExpress.Pdf.PdfDocumentProcessor outProcessor = new DevExpress.Pdf.PdfDocumentProcessor())
            {
              // The mask is a format string taking the index, e.g. "Part{0}.pdf" with i = 2 gives
              // Part2.pdf; any existing file of that name is deleted first.
              string fileName = Path.Combine(documentActionTempDirectory, string.Format(fileNameMask, i));
              Utilities.DeleteFile(fileName);
              outProcessor.CreateEmptyDocument(fileName);
              for (int ip = 0; ip < sd.PageIndexes.Length; ip++)
              {
                DevExpress.Pdf.PdfPage page = processor.Document.Pages[sd.PageIndexes[ip]];
                // Rotations lines up with PageIndexes; a missing or non-positive entry leaves the
                // angle unchanged, and a positive one is added modulo 360, e.g. 270 + 180 gives
                // 90.
                if (ip < sd.Rotations.Length && 0 < sd.Rotations[ip])
                {
                  page.Rotate = (page.Rotate + sd.Rotations[ip]) % 360;
                }
                outProcessor.Document.Pages.Add(page);
              }

              outProcessor.SaveDocument(fileName);
            }
          }
        }
    }
  } //class ApplySeparationAction
} //namespace
