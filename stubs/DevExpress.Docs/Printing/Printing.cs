// Stands in for DevExpress.Drawing.Printing.DXPaperKind and DevExpress.XtraPrinting.PdfExportOptions (DevExpress
// Office File API). The code parses paper kinds by name; the values are those of System.Drawing.Printing.PaperKind,
// which OOXML's paperSize codes share.
namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind { Letter = 1, Ledger = 4, Legal = 5, A3 = 8, A4 = 9 }

    internal static class PaperSizes
    {
        /// <summary>Portrait width and height in inches.</summary>
        public static (double Width, double Height) Inches(DXPaperKind kind)
        {
            switch (kind)
            {
                case DXPaperKind.Legal: return (8.5, 14);
                case DXPaperKind.Ledger: return (17, 11);
                case DXPaperKind.A3: return (297 / 25.4, 420 / 25.4);
                case DXPaperKind.A4: return (210 / 25.4, 297 / 25.4);
                default: return (8.5, 11);
            }
        }
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>PDF export settings; the code uses the defaults.</summary>
    public class PdfExportOptions { }
}
