using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace ArchiveLinkBCR
{
    /// <summary>
    /// Repräsentiert das Ergebnis einer PDF-Split-Operation für ein Dokument.
    /// </summary>
    public class SplitResult
    {
        public string FilePath { get; set; }        // vollständiger Pfad zur erzeugten PDF
        public string ObjectKey { get; set; }       // eindeutiger Objekt-Key
        public int PageFrom { get; set; }           // erste Seite im Teildokument
        public int PageTo { get; set; }             // letzte Seite im Teildokument
    }


    public class PdfSplitter
    {
        private readonly BarcodeReader1D _reader;                    

        public PdfSplitter(BarcodeReader1D reader)
        {
            _reader = reader;            
        }

        /// <summary>
        /// Teilt ein PDF-Dokument in mehrere Dateien. Jede Seite mit erkanntem Barcode beginnt
        /// ein neues Teildokument, die erste Seite ohne Barcode erhält einen Standard-Key.
        /// </summary>
        /// <param name="inputFile">Pfad zur Eingabedatei</param>
        /// <param name="outputDir">Zielordner für erstellten Dateien</param>
        /// <returns></returns>
        public List<SplitResult> Split(string inputFile, string outputDir)
        {
            // Datei prüfen
            if (!File.Exists(inputFile))
                throw new FileNotFoundException($"Eingabe-PDF nicht gefunden: {inputFile}");

            // Zielordner prüfen
            Directory.CreateDirectory(outputDir);
            List<SplitResult> result = new List<SplitResult>();

            // PDF öffnen
            int totalPages = GetPageCount(inputFile);

            // Leere Datei?
            if (totalPages == 0)
            {
                // The default key needs a first page, so an empty file is rejected before the
                // loop.
                throw new Exception($"PDF hat keine Seiten: {inputFile}");
            }
         
            List<PageGroup> groups = new List<PageGroup>();
            PageGroup currentGroup = null;

            // Page numbers are 1-based, as both the barcode reader and PdfReader expect.
            for (int page = 1; page <= totalPages; page++)
            {
                Barcode1dResult[] barcodes = _reader.ReadBarcode1D_page(inputFile, page);                

                // Objekt-Key-Barcode erkannt? Dann beginnt neue Gruppe
                if(barcodes != null && barcodes.Length > 0)
                {
                    // Only the first enabled barcode on a page names the group; any others on that
                    // page are ignored.
                    string code = barcodes[0].Text;
                    // Every barcode page starts a new group, even when its key repeats the
                    // previous one, so the same key can appear in several groups.
                    currentGroup = new PageGroup()
                    {
                        ObjectKey = code.TrimEnd('\n'),
                        Pages = new List<int>()
                    };
                    groups.Add(currentGroup);
                    
                }
                // Wenn auf der ersten Seite kein Objekt-Key-Barcode erkannt wurde, wird automatisch
                // der Key ~OPB::barcode,1~ verwendet
                else if(page == 1)
                {
                    currentGroup = new PageGroup()
                    {
                        ObjectKey = "~OPB::barcode,1~",
                        Pages = new List<int>()
                    };
                    groups.Add(currentGroup);
                }

                // A page without a barcode joins the group opened by the most recent barcode page.
                currentGroup.Pages.Add(page);

            }

            // Zeitstempel für eindeutigen Dateinamen
            string now = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            HashSet<string> usedNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Neue PDFs schreiben
            foreach (PageGroup group in groups)
            {
                // Each invalid file name character becomes "_", e.g. "A/B:C" gives "A_B_C".
                string safeKey = string.Join("_", group.ObjectKey.Split(Path.GetInvalidFileNameChars()));
                string outFileName = $"{safeKey}_{now}.pdf";
                int suffix = 1;
                while (usedNames.Contains(outFileName))
                    outFileName = $"{safeKey}_{now}_{++suffix}.pdf";
                usedNames.Add(outFileName);
                string fullOutPath = Path.Combine(outputDir, outFileName);

                ExtractPages(inputFile, fullOutPath, group.Pages);                
               
                result.Add(new SplitResult()
                {
                    FilePath = fullOutPath,
                    ObjectKey = group.ObjectKey,
                    PageFrom = group.Pages[0],
                    PageTo = group.Pages[group.Pages.Count - 1],
                });
                
                Console.WriteLine($"Erstellt: {outFileName} (Seiten {group.Pages[0]}-{group.Pages[group.Pages.Count - 1]})");
            }            

            return result;
        }        


        /// <summary>
        /// Extrahiert Seiten aus einer Datei in eine Zieldatei
        /// </summary>
        /// <param name="inputFile">Quelldatei</param>
        /// <param name="outputFile">Zieldatei</param>
        /// <param name="pages">Liste mit Seitennummern zur extraktion</param>
        private void ExtractPages(string inputFile, string outputFile, List<int> pages)
        {
            // The source is opened again for every group, so each part is written independently.
            using (PdfReader reader = new PdfReader(inputFile))
            {
                using (FileStream fs = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
                {
                    using (Document doc = new Document())
                    {
                        // Disposing the copy closes the document and writes the output before the
                        // file stream is disposed.
                        using (PdfCopy copy = new PdfCopy(doc, fs))
                        {
                            doc.Open();

                            foreach (int page in pages)
                            {
                                copy.AddPage(copy.GetImportedPage(reader, page));
                            }
                        }                        
                    }                        
                }
            }            
        }

        /// <summary>
        /// Liefer Seitenanzahl aus einer Datei
        /// </summary>
        /// <param name="inputFile">Quelldatei</param>
        /// <returns></returns>
        private int GetPageCount(string inputFile)
        {
            using(PdfReader reader = new PdfReader(inputFile))
            {
                return reader.NumberOfPages;
            }            
        }

        /// <summary>
        /// Stellt einen Seitenblock mit Objekt-Key zusammen.
        /// Hilfsklasse zum Zusammenfassen der Seiten
        /// </summary>
        private class PageGroup
        {
            public string ObjectKey { get; set; }
            public List<int> Pages { get; set; }
        }
    }
}
