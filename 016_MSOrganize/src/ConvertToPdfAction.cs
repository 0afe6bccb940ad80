/*
 * Converts a list of input files to PDF through ConvertFiles.ToPdf after the version check, then
 * stores the int array it returns in the result file after the "Processed" marker and 1.
 */
using MiroNor;
using EvlaNia.PdfLib;

namespace MS_Organize
{
 //**************************************************************************************
 // class ConvertToPdfAction
 //**************************************************************************************
 internal class ConvertToPdfAction
 {
  //==========================================================================================
  public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
  {
    int version = reader.ReadInt32();
    if (1 != version)
      throw new RaltaVik.Exceptions.DeserializeException("ConvertToPdf", label, version);

    // Arguments come from the stream in order: an array of strings, then two strings; the temp
    // directory is passed through from the caller.
    int[] topPages = ConvertFiles.ToPdf
      (
      documentActionTempDirectory
      , reader.ReadArrayStrings()
      , reader.ReadString()
      , reader.ReadString()
      );

    using(TextSerializer writer = new TextSerializer(System.IO.Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize")))
    {
      writer.Write("Processed");
      writer.Write(1);
      writer.Write(topPages);
    }
  }
 } //class ConvertToPdfAction
} //namespace
