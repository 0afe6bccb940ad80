using System;

namespace DordaDor.Pdfium
{
  /// <summary>
  /// The numeric values must match PDFium's page rotation codes.
  /// </summary>
  public enum PdfRotation
  {
    Rotate0 = 0, // normal
    Rotate90 = 1, // rotated 90 degrees clockwise
    Rotate180 = 2, // rotated 180 degrees
    Rotate270 = 3, // rotated 90 degrees counter-clockwise
  }

  /// <summary>
  /// --- - FPDF_ERR_SUCCESS       - No error.
  /// --- - FPDF_ERR_UNKNOWN       - Unknown error.
  /// --- - FPDF_ERR_FILE          - File not found or could not be opened.
  /// --- - FPDF_ERR_FORMAT        - File not in PDF format or corrupted.
  /// --- - FPDF_ERR_PASSWORD      - Password required or incorrect password.
  /// --- - FPDF_ERR_SECURITY      -Unsupported security scheme.
  /// --- - FPDF_ERR_PAGE          - Page not found or content error.
  /// </summary>
  public enum PdfError
  {
    Success = 0,
    Unknown = 1,
    CannotOpenFile = 2,
    InvalidFormat = 3,
    PasswordProtected = 4,
    UnsupportedSecurityScheme = 5,
    PageNotFound = 6
  }

  /// <summary>
  /// Bit values are passed to PDFium's render flags unchanged, so each must match its native
  /// counterpart.
  /// </summary>
  [Flags]
  public enum PdfRenderFlags
  {
    None = 0x00,
    Annotations = 0x01, // set if annotations are to be rendered
    LcdText = 0x02, // set if using text rendering optimized for LCD display
    NoNativeText = 0x04, // set if you don't want to use GDI+
    Grayscale = 0x08, // set if you want to get image data in grayscale
    // flags 0x10, 0x20 and 0x40 are reserved
    //  for future use.
    LimitImageCacheSize = 0x0200, // set if you want to limit image cache size
    ForceHalftone = 0x0400, // set if you want to always use halftone for image stretching
    ForPrinting = 0x0800, // set if render is targeted to printer
    Transparent = 0x1000, // set to enable transparency (alpha) for the output buffer
    CorrectFromDpi = 0x2000 // To correct annotation and form rendering when doing 300 DPI
  }

  public delegate void PdfiumResolveEventHandler(object sender, PdfiumResolveEventArgs e);
}
