namespace EvlaNia.Document
{
  public class ImageFileFormat
  {
    // PDF has a structure that is checked to process text including annotations
    public enum PdfFormat { Unknown, Image, ImageWithText, Text, Corrupt };

    // PDF plus other non PDF supported formats, we can grow on this later. Essentially what the Extension gives plus a secondary check on the PDF subformats.
    public enum Format
    {
      Unknown, // file exists but no recognized extension
      Jpg, Tif, Png, // Image formats
      PdfUnknown, /* generic working */ PdfImage, PdfImageWithText, PdfText, /* Supported PDF formats */  PdfAcroForm, PdfXfa, // Unsupported PDF formats, for future improvements
      Excel, Word,
      PdfCorrupt, // testable, used to procrastinate erroneous PDF
      PdfPasswordProtected, Text // not testable
    };
    /// <summary>
    /// The labels array is indexed by enum value, so any new Format member must be added at the
    /// same position.
    /// </summary>
    public static string Label(Format format)
    {
      // must match Format
      string[] labels = { "Unknown", "JPG", "TIF", "PNG", "PDF Unknown", "PDF Image", "PDF Image with text", "PDF Text", "PDF AcroForm", "PDF XFA", "Excel", "Word", "PDF Corrupt", "PDF Password Protected", "TXT" };
      return labels[ (int) format ];
    }
    /// <summary>
    /// The labels array is indexed by enum value, so it must keep PdfFormat's order.
    /// </summary>
    public static string Label(PdfFormat format)
    {
      // must match PdfFormat
      string[] labels = { "PDF Unknown", "PDF Image", "PDF Image with text", "PDF Text", "PDF Corrupt" };
      return labels[ (int) format ];
    }


  }
}
