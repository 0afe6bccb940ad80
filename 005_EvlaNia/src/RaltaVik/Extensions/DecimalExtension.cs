/*
 * Inclusive range check, and conversion of a length to centimetres that multiplies by 2.54 when
 * the current region is not metric, so 2 becomes 5.08.
 */
using System.Globalization;

namespace RaltaVik.Extensions
{
    public static class DecimalExtension
    {
        public static bool IsWithin(this decimal value, decimal minimum, decimal maximum)
        {
            return minimum <= value && value <= maximum;
        }

        public static float ToCm(this decimal value)
        {
            var scale = 1f;
            var ri = RegionInfo.CurrentRegion;
            if (!ri.IsMetric) scale = 2.54f;
            return (float)value * scale;
        }
    }
}
