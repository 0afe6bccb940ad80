/*
 * Inclusive range check, and points to centimetres at 72 points per inch, so 72 pt gives 2.54 cm.
 */
namespace RaltaVik.Extensions
{
    public static class DoubleExtension
    {
        public static bool IsWithin(this double value, double minimum, double maximum)
        {
            return minimum <= value && value <= maximum;
        }
        
        public static double PtToCm(this double value)
        {
            return value / 72.0 * 2.54f;
        }
    }
}
