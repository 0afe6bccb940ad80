/*
 * Carries one conversion's output file, page list and processed page count. PdfMrcResultFromJob
 * reads it back from the worker's JSON result.
 */
namespace EvlaNia.Actions.ConvertToPdfMrc
{
    public class ConvertToPdfMrcResult
    {
        public int ProcessedPageCount { get; set; }
        public string PdfMrcOutputPdf { get; set; }
        public string PageList { get; set; }

        public ConvertToPdfMrcResult()
        {
            // A count of -1 means no pages were counted.
            ProcessedPageCount = -1;
        }
        public ConvertToPdfMrcResult(string pageList)
            : this()
        {
            PageList = pageList;
        }        
    }
}
