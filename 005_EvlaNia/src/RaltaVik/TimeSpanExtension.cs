using System;

namespace RaltaVik
{
    public static class TimeSpanExtension
    {
        /// <summary>
        /// The span as days:hours:minutes:seconds (Utilities.FormatUpTime).
        /// </summary>
        public static string FormatUpTime(this TimeSpan timeSpan)
        {
            return Utilities.FormatUpTime(timeSpan);
        }
    }
}
