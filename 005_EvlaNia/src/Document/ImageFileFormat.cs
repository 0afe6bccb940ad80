namespace EvlaNia.Document
{
  public class ImageFileFormat
  {
    // PDF has a structure that is checked to process text including annotations
    public enum PdfFormat { Unknown, Image, ImageWithText, Text, Corrupt,
      // The names the server's actions, the file browser and MS_RunVrsApp give these values (see PdfLib.PdfType).
      Exact = Image, pdf = Image, Normal = Image, PdfA1 = Image, Images = Image,
      Approximate = ImageWithText, nonStandard = ImageWithText, Editable = ImageWithText, PdfA2 = ImageWithText,
      Searchable = Text, pdfA = Text, PdfA = Text, PdfA3 = Text, Xfa = Text, ConvertTool = Text, Native = Text,
      None = Unknown, unknown = Unknown, Original = Unknown, NotSupported = Unknown, NotPdf = Unknown, Pdf = Unknown,
      Invalid = Corrupt };

    // PDF plus other non PDF supported formats, we can grow on this later. Essentially what the Extension gives plus a secondary check on the PDF subformats.
    public enum Format
    {
      Unknown, // file exists but no recognized extension
      Jpg, Tif, Png, // Image formats
      PdfUnknown, /* generic working */ PdfImage, PdfImageWithText, PdfText, /* Supported PDF formats */  PdfAcroForm, PdfXfa, // Unsupported PDF formats, for future improvements
      Excel, Word,
      PdfCorrupt, // testable, used to procrastinate erroneous PDF
      PdfPasswordProtected, Text, // not testable
      // The names other callers give these values; PdfType1 to PdfType5 follow PdfLib.PdfType First to Fifth.
      Jpeg = Jpg, Tiff = Tif, TiffLzw = Tif, Txt = Text, Other = Unknown, NoImage = Unknown, Email = Unknown,
      Pdf = PdfUnknown, PdfRZ = PdfUnknown, PdfNative = PdfText, Password = PdfPasswordProtected, Invalid = PdfCorrupt,
      PdfType1 = PdfImage, PdfType2 = PdfImageWithText, PdfType3 = PdfText, PdfType4 = PdfAcroForm, PdfType5 = PdfXfa,
      Xfa = PdfXfa, XFA = PdfXfa, xfa = PdfXfa, TiffX = PdfXfa, XDP = PdfXfa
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
