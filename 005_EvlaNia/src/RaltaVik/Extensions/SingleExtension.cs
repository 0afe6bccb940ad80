/*
 * Inclusive range check, conversion of centimetres to the local unit rounded to a given number of
 * decimals, and centimetres to points.
 */
using System;
using System.Globalization;

namespace RaltaVik.Extensions
{
    public static class SingleExtension
    {
        #region Decimal
        public static bool IsWithin(this float value, float minimum, float maximum)
        {
            return minimum <= value && value <= maximum;
        }

        public static decimal ToLocal(this float value)
        {
            return ToLocal(value, 2);
        }

        public static decimal ToLocal(this float value, int decimals)
        {
            var scale = 1f;
            var ri = RegionInfo.CurrentRegion;
            if (!ri.IsMetric) scale = 2.54f;
            // Takes the first one-plus-decimals characters, so decimals 2 gives 100; decimals must
            // be 0 to 10.
            var powerOf10 = Convert.ToSingle("10000000000".Substring(0, 1 + decimals));
            // 5.08 cm outside a metric region with 2 decimals: 200.5 truncates to 200, giving 2.
            return Convert.ToDecimal((int)(powerOf10 * value / scale + 0.5) / powerOf10);
        }
        #endregion Decimal
        
        public static float CmToPt(this float sizeCm)
        {
            return sizeCm / 2.54f * 72;
        }
    }
}
