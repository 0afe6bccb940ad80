/*
 * Serializable table record: row and column counts, a list of cells, and the bounding regions and
 * spans covering it.
 */
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [System.Serializable]
    public class Table
    {
        public int rowCount { get; set; }
        public int columnCount { get; set; }
        public List<Cell> cells { get; set; }
        public List<BoundingRegion> boundingRegions { get; set; }
        public List<Span> spans { get; set; }
    }
}
