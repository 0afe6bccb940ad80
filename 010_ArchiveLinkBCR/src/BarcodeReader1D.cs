/*
 * Reads the 1D barcodes on one page of a file with ClearImage and keeps only those whose symbology
 * flag is on. All three flags start false, so unless a caller sets them, every page yields an
 * empty array. Each call creates and disposes its own ClearImage reader, so no state carries over
 * between pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArchiveLinkBCR
{
    public class BarcodeReader1D
    {
     

        public bool Code39Enabled = false;
        public bool Code128Enabled = false;
        public bool Interleaved2of5Enabled = false;
        
        public BarcodeReader1D()
        {           
        }

        /// <summary>
        /// Enables at most one symbology, matched case-insensitively; a null or unknown name leaves
        /// all flags false.
        /// </summary>
        public BarcodeReader1D(string barcode)
        {
            //use arguments to enable barcodes
            if ("Code39".Equals(barcode, StringComparison.InvariantCultureIgnoreCase))
                this.Code39Enabled = true;
            if ("Code128".Equals(barcode, StringComparison.InvariantCultureIgnoreCase))
                this.Code128Enabled = true;
            if ("Interleaved2of5".Equals(barcode, StringComparison.InvariantCultureIgnoreCase))
                this.Interleaved2of5Enabled = true;
        }

        public Barcode1dResult[] ReadBarcode1D_page(string fileName, int page)
        {
            using (Inlite.ClearImageNet.BarcodeReader reader = new Inlite.ClearImageNet.BarcodeReader())
            {
                reader.Auto1D = true;

                //Read barcodes on the page
                Inlite.ClearImageNet.Barcode[] barcodeResults = reader.Read(fileName, page);

                // No hits give an empty array, never null, so callers can test Length directly.
                if (barcodeResults == null || barcodeResults.Length == 0)
                {
                    return new Barcode1dResult[0];
                }

                List<Barcode1dResult> result = new List<Barcode1dResult>(barcodeResults.Length);

                foreach (Inlite.ClearImageNet.Barcode barc in barcodeResults)
                {
                    // A barcode whose symbology is disabled, or is not one of these three, stays
                    // invalid and is dropped: e.g. a Code39 hit with only Code128Enabled set is
                    // skipped.
                    bool isValid = false;

                    //check for defined barcode type
                    if (barc.Type == Inlite.ClearImageNet.BarcodeType.Code128 && Code128Enabled)
                    {
                        isValid = true;
                    }
                    else if (barc.Type == Inlite.ClearImageNet.BarcodeType.Code39 && Code39Enabled)
                    {
                        isValid = true;
                    }
                    else if (barc.Type == Inlite.ClearImageNet.BarcodeType.Interleaved2of5 && Interleaved2of5Enabled)
                    {
                        isValid = true;
                    }

                    // Aufnahme in Results
                    if (isValid)
                    {
                        result.Add(new Barcode1dResult()
                        {
                            Text = barc.Text,
                            Type = barc.Type.ToString(),
                            Rect = barc.Rectangle
                        });
                    }

                }

                // Accepted barcodes keep the order in which the library returned them.
                return result.ToArray();
            }
        }
    }
}
