/*
 * Inclusive range check: true when minimum ≤ value ≤ maximum, so 5 is within 1..5.
 */
namespace RaltaVik.Extensions
{
    public static class Int32Extension
    {
        public static bool IsWithin(this int value, int minimum, int maximum)
        {
            return minimum <= value && value <= maximum;
        }
    }
}
