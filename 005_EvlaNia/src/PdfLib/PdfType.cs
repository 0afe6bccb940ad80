namespace EvlaNia.PdfLib
{
    /// <summary>
    /// What a PDF holds, judged from its form type and its first page (Pdf.Type); passed as a
    /// number between the programs in the GetPdfType request.
    /// </summary>
    public enum PdfType
    {
        Error,
        Text,
        Image,
        ImageWithText,
        AcroForm,
        Xfa
    }
}
