/*
 * Parses and evaluates item lists such as "1-3, 5, -1": comma-separated numbers or ranges, where a
 * number is an optional minus followed by digits that do not start with 0. Each Get helper
 * consumes one token from the front of the string and returns the rest, throwing
 * InvalidListException when the expected token is missing, so the callers chain them as a small
 * parser. Validate only checks the syntax, while Evaluate turns 1-based positions into 0-based
 * indices and counts negative numbers back from the end of a given count.
 */
using System;
using System.Collections.Generic;
using RaltaVik.Extensions;

namespace RaltaVik
{
    public class NumberList
    {
        static bool IsMinus(char ch) { return '-' == ch; }
        static bool IsComma(char ch) { return ',' == ch; }
        static bool IsDigitNot0(char ch) { return char.IsDigit(ch) && !('0' == ch); }
        static bool IsDigit(char ch) { return char.IsDigit(ch); }

        /// <summary>
        /// Each Get helper checks the first character and returns the string without it. An empty
        /// string or a wrong character throws InvalidListException.
        /// </summary>
        static string GetMinus(string str) { if (0 == str.Length || !IsMinus(str[0])) { throw new InvalidListException(); } return str.Substring(1); }
        static string GetComma(string str) { if (0 == str.Length || !IsComma(str[0])) { throw new InvalidListException(); } return str.Substring(1); }
        static string GetDigitNot0(string str) { if (0 == str.Length || !IsDigitNot0(str[0])) { throw new InvalidListException(); } return str.Substring(1); }
        static string GetDigit(string str) { if (0 == str.Length || !IsDigit(str[0])) { throw new InvalidListException(); } return str.Substring(1); }

        static string GetDigits(string str)
        {
            // The first digit must be 1 to 9, so "0" and "007" are both rejected.
            str = GetDigitNot0(str);
            while (0 != str.Length && IsDigit(str[0]))
            {
                str = GetDigit(str);
            }
            return str;
        }

        static string GetNumber(string str, out int value)
        {
            bool minus = false;
            if (0 != str.Length && IsMinus(str[0]))
            {
                str = GetMinus(str);
                minus = true;
            }
            // save keeps the text before the digits, so the digits are its prefix of length
            // save.Length - str.Length. For "-12,3" the rest is ",3" and the value is -12. A
            // number too large for int makes Convert.ToInt32 throw OverflowException rather than
            // InvalidListException.
            string save = str;
            str = GetDigits(str);
            value = (minus ? -1 : 1) * Convert.ToInt32(save.Substring(0, save.Length - str.Length));
            return str;
        }

        static string GetRange(string str, ICollection<int> selectedItems = null, int count = 0)
        {
            bool range = false;
            int toValue = 0;
            int fromValue;
            str = GetNumber(str, out fromValue);
            // A minus right after a number starts the end of a range, so "2--1" is the range from
            // 2 to -1.
            if (0 != str.Length && IsMinus(str[0]))
            {
                str = GetMinus(str);
                str = GetNumber(str, out toValue);
                range = true;
            }

            if (null == selectedItems)
            {
                // During validation only, a range whose ends share a sign must not decrease, so
                // "5-2" throws. Mixed-sign ranges pass, because their order depends on the count.
                if (range && (0 < fromValue && 0 < toValue || 0 > fromValue && 0 > toValue))
                {
                    if (fromValue > toValue)
                    {
                        throw new InvalidListException(string.Format("Invalid range: {0} - {1}", fromValue, toValue));
                    }
                }
            }
            else
            {
                // Negative positions count from the end: with count 5, -1 becomes 5 and -2 becomes
                // 4. With no count (-1) the base is 0, so -1 becomes 0 and then index -1.
                int validCount = 0 <= count ? count : 0;
                if (0 > fromValue)
                {
                    fromValue = validCount + 1 + fromValue;
                }
                if (0 > toValue)
                {
                    toValue = validCount + 1 + toValue;
                }
                if (!range)
                {
                    int index = fromValue - 1;
                    // A single number becomes index value-1 and is added once. With a count it
                    // must lie in 0..count-1, and with no count any index is kept.
                    if (!selectedItems.Contains(index) && (-1 == count || index.IsWithin(0, count - 1)))
                    {
                        selectedItems.Add(index);
                    }
                }
                else if (fromValue <= toValue)
                {
                    // With count 5, the range "2-10" adds indices 1 to 4 and drops those past the
                    // end. A reversed range adds nothing.
                    if (-1 < count)
                    {
                        for (int index = fromValue - 1; index < toValue; index++)
                        {
                            if (index.IsWithin(0, count - 1) && !selectedItems.Contains(index))
                            {
                                selectedItems.Add(index);
                            }
                        }
                    }
                    else
                    {
                        for (int index = fromValue - 1; index < toValue; index++)
                        {
                            if (!selectedItems.Contains(index))
                            {
                                selectedItems.Add(index);
                            }
                        }
                    }
                }
            }
            return str;
        }

        public static string Normalize(string list)
        {
            // For example, " 1 ,2 - 3" becomes "1, 2-3".
            return list.Trim().Replace(" ", "").Replace(",", ", ");
        }

        public static void Validate(string list)
        {
            // An empty or all-space list passes. Otherwise the pattern range (',' range)* must
            // consume the whole string, so a trailing comma throws.
            string str = list.Replace(" ", "");
            if (0 < str.Length)
            {
                str = GetRange(str, null, 0);
                while (0 != str.Length)
                {
                    str = GetComma(str);
                    str = GetRange(str, null, 0);
                }
            }
        }

        public static int[] Evaluate(string list, int count)
        {
            // A count of 0 is allowed, and an empty list then selects nothing.
            if (0 > count) { throw new InvalidListException(string.Format("Invalid count: {0}", count)); }
            return Eval(list, count);
        }

        public static int[] Evaluate(string list)
        {
            // Without a count, a blank list is an error, because there is nothing to expand it to.
            if (string.IsNullOrEmpty(list.Trim())) { throw new InvalidListException(); }
            return Eval(list);
        }

        private static int[] Eval(string list, int count = -1)
        {
            string str = list.Replace(" ", "");
            // With a count, a blank list means every item, so count 4 becomes "1-4", which gives
            // indices 0 to 3.
            if (string.IsNullOrEmpty(str)) { if (0 == count) { return new int[0]; } str = "1-" + count.ToString(); }
            List<int> selectedItems = new List<int>();

            // Items keep the order they are first seen and duplicates are dropped, so "3, 1-3"
            // with count 5 yields 2, 0, 1.
            str = GetRange(str, selectedItems, count);
            while (0 != str.Length)
            {
                str = GetComma(str);
                str = GetRange(str, selectedItems, count);
            }
            return selectedItems.ToArray();
        }
    }//class NumberList
}//namespace RaltaVik
