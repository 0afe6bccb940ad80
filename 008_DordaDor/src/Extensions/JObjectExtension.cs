/*
 * Reads a named JSON property as a string, int or bool; a missing property makes GetString throw,
 * while the Convert calls give 0 and false for null.
 */
using Newtonsoft.Json.Linq;
using System;

namespace DordaDor.Extensions
{
  public static class JObjectExtension
  {
    public static string GetString(this JObject element, string propertyName)
    {
      return element.GetValue(propertyName).ToString();
    }

    public static int GetInt32(this JObject element, string propertyName)
    {
      return Convert.ToInt32(element.GetValue(propertyName));
    }

    public static bool GetBoolean(this JObject element, string propertyName)
    {
      return Convert.ToBoolean(element.GetValue(propertyName));
    }
  }
}
