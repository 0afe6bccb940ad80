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
        Xfa,

        // The names the server's actions give these values. Each action turns them into
        // ImageFileFormat.PdfFormat as the extract rules do (Image, ImageWithText, and Text for
        // the other three); which name stands for which value follows from those mappings.
        First = Image, Second = ImageWithText, Third = Text, Fourth = AcroForm, Fifth = Xfa,
        Exact = Image, Approximate = ImageWithText, Searchable = Text, SearchableExact = AcroForm, SearchableApproximate = Xfa,
        pdf = Image, nonStandard = ImageWithText, pdfA = Text, pdfX = AcroForm, pdfE = Xfa,
        Editable = ImageWithText, PdfA = Text, PdfAImage = AcroForm, PdfAEditable = Xfa,
        Normal = Image, ImageOnly = ImageWithText, XfaImage = Text, XfaImageX = AcroForm
    }
}
