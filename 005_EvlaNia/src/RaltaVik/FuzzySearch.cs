/*
 * Ranks strings against a search pattern by approximate substring matching. A score of 0 is a
 * perfect hit, 1 is the worst, and anything at or below 0.3 counts as a match. Score trims and
 * lowercases both inputs and takes a fast path for exact substrings. Otherwise it fills an
 * edit-distance table in which the match may begin and end anywhere in the text, tracking where
 * the best alignment starts. Evaluate and Filter wrap results in Match values, and Filter orders
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaltaVik
{
    public static class FuzzySearch
    {
        public const double Threshold = 0.3;

        public static bool IsMatch(string text, string pattern)
        {
            return Score(text, pattern) <= Threshold;
        }

        public static double Score(string text, string pattern)
        {
            int position, length;
            return Score(text, pattern, out position, out length);
        }

        public static double Score(string text, string pattern, out int position, out int length)
        {
            position = 0;
            length = 0;

            pattern = Normalize(pattern);
            if (pattern.Length == 0)
                return 0d;

            string original = text ?? string.Empty;
            // Normalize trims leading whitespace, so this count shifts reported positions back
            // into the caller's untrimmed text.
            int leadingWhitespace = original.Length - original.TrimStart().Length;

            text = Normalize(text);
            if (text.Length == 0)
                return 1d;

            // exact substring is a perfect match
            int index = text.IndexOf(pattern, StringComparison.Ordinal);
            if (0 <= index)
            {
                position = leadingWhitespace + index;
                length = pattern.Length;
                return 0d;
            }

            // approximate substring matching, tracking where each best alignment starts
            int patternLength = pattern.Length;
            int textLength = text.Length;

            // The first cost row stays all zeros, so the pattern may start at any text column for
            // free. The start arrays record, per column, the text index where that alignment
            // began.
            var previousCost = new int[textLength + 1];
            var currentCost = new int[textLength + 1];
            var previousStart = new int[textLength + 1];
            var currentStart = new int[textLength + 1];

            for (int column = 0; column <= textLength; column++)
                previousStart[column] = column;

            for (int row = 1; row <= patternLength; row++)
            {
                // Column 0 consumes no text, so the first row pattern characters all count as
                // deletions.
                currentCost[0] = row;
                currentStart[0] = 0;

                for (int column = 1; column <= textLength; column++)
                {
                    int substitution = previousCost[column - 1] + (pattern[row - 1] == text[column - 1] ? 0 : 1);
                    int deletion = previousCost[column] + 1;
                    int insertion = currentCost[column - 1] + 1;

                    // Ties prefer substitution, then deletion, then insertion, which decides the
                    // reported start when alignments cost the same.
                    if (substitution <= deletion && substitution <= insertion)
                    {
                        currentCost[column] = substitution;
                        currentStart[column] = previousStart[column - 1];
                    }
                    else if (deletion <= insertion)
                    {
                        currentCost[column] = deletion;
                        currentStart[column] = previousStart[column];
                    }
                    else
                    {
                        currentCost[column] = insertion;
                        currentStart[column] = currentStart[column - 1];
                    }
                }

                // The swap leaves the last computed row in previousCost and previousStart once the
                // loop ends.
                var costs = previousCost;
                previousCost = currentCost;
                currentCost = costs;

                var starts = previousStart;
                previousStart = currentStart;
                currentStart = starts;
            }

            // The strict comparison keeps the leftmost end column among equal costs.
            int bestCost = int.MaxValue;
            int bestEnd = 0;
            for (int column = 0; column <= textLength; column++)
            {
                if (previousCost[column] < bestCost)
                {
                    bestCost = previousCost[column];
                    bestEnd = column;
                }
            }

            position = leadingWhitespace + previousStart[bestEnd];
            length = Math.Max(0, bestEnd - previousStart[bestEnd]);

            // Column 0 of the final row equals the pattern length, so the score stays between 0
            // and 1. Example: pattern "wrk" against "workflow" needs one edit, giving 1/3 ≈ 0.33,
            // just over the threshold.
            return (double)bestCost / patternLength;
        }

        public static Match<T> Evaluate<T>(T item, string text, string pattern)
        {
            int position, length;
            double score = Score(text, pattern, out position, out length);

            return new Match<T> { Item = item, Score = score, Position = position, Length = length };
        }

        public static IEnumerable<Match<T>> Filter<T>(IEnumerable<T> items, Func<T, string> key, string pattern)
        {
            // A blank pattern keeps every item, with score 0, in its original order.
            if (string.IsNullOrWhiteSpace(pattern))
                return items.Select(item => new Match<T> { Item = item, Score = 0d, Position = 0, Length = 0 });

            // Items over the threshold are dropped, and the rest sort by score, then position,
            // then original index. The query is deferred, so key runs on each enumeration.
            return items
                .Select((item, index) => new { Index = index, Match = Evaluate(item, key(item), pattern) })
                .Where(entry => entry.Match.IsMatch)
                .OrderBy(entry => entry.Match.Score)
                .ThenBy(entry => entry.Match.Position)
                .ThenBy(entry => entry.Index)
                .Select(entry => entry.Match);
        }

        static string Normalize(string text)
        {
            return (text ?? string.Empty).Trim().ToLowerInvariant();
        }

        public struct Match<T>
        {
            public T Item;
            public double Score;
            public int Position;
            public int Length;

            public bool IsMatch
            {
                get { return Score <= Threshold; }
            }
        }
    }
}
