// Stands in for DevExpress.Drawing.Printing.DXPaperKind and DevExpress.XtraPrinting.PdfExportOptions (DevExpress), which
// the document stand-in's page setup needs. The code parses paper kinds by name; the values are those of
// System.Drawing.Printing.PaperKind. The UI stand-in (stubs/DevExpress) defines both the same way: where both are built
// together, this file goes and this project references stubs/DevExpress/DevExpress.csproj instead.
namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind { Letter = 1, Ledger = 4, Legal = 5, A3 = 8, A4 = 9 }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>PDF export settings; the code uses the defaults.</summary>
    public class PdfExportOptions { }
}
