/*
 * Parses a filter expression into one field name and its compared values, e.g. "[Type] = 'A' Or
 * [Type] = 'B'" gives FieldName Type and Values A, B. FilterWords tokenizes through FilterWord,
 * CleanFilterWords keeps the first bracketed name and the quoted values, and RefreshFilter stores
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvlaNia.Controls.MainView
{
  class FieldFilter
  {
    readonly string m_Filter;
    internal string FieldName { get; private set; } = string.Empty;
    internal string[] Values { get; private set; } = new string[0];

    internal FieldFilter(RaltaVik.WindowSettings windowSettings)
    {
      m_Filter = windowSettings.ReadString("DocumentsLayout", "");
      RefreshFilter();
    }

    internal FieldFilter(string filter)
    {
      m_Filter = filter;
      RefreshFilter();
    }

    void RefreshFilter()
    {
      var filter = m_Filter;
      try
      {
        // Reset first so that a throw below leaves an empty name and no values. A throw comes from
        // an unknown token, or from words[0] when there are no words.
        FieldName = string.Empty;
        Values = new string[0];
        var words = CleanFilterWords(FilterWords(filter));
        FieldName = words[0];
        Values = words.Skip(1).ToArray();
      }
      catch
      {
      }
    }

    static string[] CleanFilterWords(string[] words)
    {
      var result = new List<string>();
      foreach (var word in words)
      {
        // Keyword tokens are ignored, and a repeat of the first field name adds nothing. A
        // different name stops collection, so clauses on another field are dropped.
        var first = word[0];
        if ('\'' == first)
        {
          result.Add(word.Substring(1));
          continue;
        }
        else if ('[' == first)
        {
          if (0 == result.Count)
          {
            result.Add(word.Substring(1));
            continue;
          }
          else if (result[0] != word.Substring(1))
            break;
        }
      }
      return result.ToArray();
    }

    static string[] FilterWords(string filter)
    {
      // Is Null becomes a comparison with an empty quoted string, so it yields the value "".
      filter = filter.Replace(" Is Null", " = ''");
      // The padding keeps the keyword Substring lookahead and the end + 1 reads in range near the
      // end of the text.
      var filterLower = filter.ToLower() + new string(' ', 1000);
      var index = 0;
      var result = new List<string>();
      while (index < filter.Length)
        result.Add(FilterWord(filter, filterLower, ref index));
      return result.ToArray();
    }

    static string FilterWord(string filter, string filterLower, ref int index)
    {
      // Commas are treated as separators, so the values in an In list come out as ordinary tokens.
      for (; ' ' == filterLower[index] || ',' == filterLower[index]; index++) ;
      var words = new[] { "(", ")", "=", "is null", "in", "and", "or" };
      foreach (var word in words)
        if (word == filterLower.Substring(index, word.Length))
        {
          index += word.Length;
          return word;
        }
      if ('[' == filterLower[index])
      {
        var end = index;
        while (']' != filterLower[++end] || '\\' == filterLower[end - 1]) ;
        // The token keeps its leading '[' but not the closing ']'.
        var result = filter.Substring(index, end - index).Replace("\\\\", "\\").Replace("\\]", "]");
        index = end + 1;
        return result;
      }
      else if ('\'' == filterLower[index])
      {
        var end = index + 1;
        // Doubled quotes are stepped over as escapes. The token keeps its opening quote, e.g.
        // 'It''s' gives 'It's.
        while ('\'' != filterLower[end] || ('\'' == filterLower[end] && '\'' == filterLower[end + 1]))
          if ('\'' != filterLower[end])
            end++;
          else
            end += 2;
        var result = filter.Substring(index, end - index).Replace("''", "'");
        index = end + 1;
        return result.Trim();
      }
      throw new Exception();
    }
  }
}
