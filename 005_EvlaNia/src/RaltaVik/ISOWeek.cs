// System.Globalization.ISOWeek came with .NET Core 3.0 and is missing in .NET Framework 4.8: the
// part of it the date formats call (EvaluateText, EvaluateFormatDateAndTime).
namespace System.Globalization
{
  internal static class ISOWeek
  {
    /// <summary>
    /// ISO 8601 week number: weeks start on Monday and week 1 holds the year's first Thursday.
    /// </summary>
    public static int GetWeekOfYear(DateTime date)
    {
      int weekday = date.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)date.DayOfWeek;
      int week = (date.DayOfYear - weekday + 10) / 7;
      if (week < 1)
      {
        return WeeksInYear(date.Year - 1);
      }
      return week > WeeksInYear(date.Year) ? 1 : week;
    }

    private static int WeeksInYear(int year)
    {
      // A year has 53 weeks when it ends on a Thursday, or when the year before ends on a
      // Wednesday (the year then starts on a Thursday, or is a leap year starting on a Wednesday).
      return 4 == LastWeekday(year) || 3 == LastWeekday(year - 1) ? 53 : 52;
    }

    private static int LastWeekday(int year)
    {
      return (year + year / 4 - year / 100 + year / 400) % 7;
    }
  }
}
