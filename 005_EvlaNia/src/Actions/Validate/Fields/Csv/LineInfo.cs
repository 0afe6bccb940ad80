/*
 * Groups a line's validity, focus and equal-sign flag arrays with its text source information.
 */
using EvlaNia.Text;

namespace EvlaNia.Actions.Validate.Fields.Csv
{
    public class LineInfo
    {
        public Validity[] Valid { get; set; }
        public bool[] HasBeenFocused { get; set; }
        public bool[] HasEqualSign;
        public TextSourceInfo SourceInfo;
    }
}
