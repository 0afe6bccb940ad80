/*
 * Scales down the images inside a PDF in place. Apply checks the version and reads the PDF path
 * and EditScalePageSettings; EditScalePage writes a scaled copy to 1.pdf in the temp directory and
 * copies it over the original only when ScaleDownImages reports that something was scaled.
 */
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Win32;

using MiroNor;
using EvlaNia.Actions;
using EvlaNia.PdfLib;
using EvlaNia.TifLib;
using EvlaNia.Settings;
using RaltaVik;

namespace MS_Organize
{
 //**************************************************************************************
 // class EditScalePageAction
 //**************************************************************************************
 internal class EditScalePageAction
 {
  //===========================================================================================
  public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
  {
   int version = reader.ReadInt32();
   if (1 != version)
    throw new RaltaVik.Exceptions.DeserializeException("EditScalePage", label, version);

   EditScalePage(
    documentActionTempDirectory
    , reader.ReadString()
    , new EvlaNia.Actions.EditScalePage.EditScalePageSettings().Deserialize(reader)
    );
  }
  //===========================================================================================
  private static void EditScalePage(string documentActionTempDirectory, string pdfFileName, EvlaNia.Actions.EditScalePage.EditScalePageSettings settings)
  {
   // Any 1.pdf already in the temp directory is deleted before the new copy is written.
   string tempPdfFileName = Path.Combine(documentActionTempDirectory, "1.pdf");
   Utilities.DeleteFile(tempPdfFileName);
   bool scaled;
   using (Pdf pdf = new Pdf(pdfFileName))
   {
    scaled = pdf.ScaleDownImages(tempPdfFileName, settings.Dpi, settings.JpegQuality);
   }
   // The copy overwrites pdfFileName after the using block has disposed the Pdf; when scaled is
   // false, the original is left untouched.
   if (scaled)
   {
    Utilities.CopyFile(tempPdfFileName, pdfFileName, true);
   }
  }
 } //class EditScalePageAction
}
