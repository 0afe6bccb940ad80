/*
 * Parses an option string into an ordered list of trimmed key/value pairs, then looks values up by
 * key, either as text or as an integer. The first character of the string is the separator, so a
 * caller can pick any delimiter.
 */
using System;
using System.Collections.Generic;



namespace ArchiveLink
{

    class ParameterList
    {
        /// <summary>
        /// Pairs are kept in load order and duplicate keys are allowed. Both getters return the
        /// first pair whose key matches exactly, with case counting.
        /// </summary>
        List<KeyValuePair<String, String>> parameters = new List<KeyValuePair<string, string>>();

        public void LoadParameter(String parameterString)
        {
            if (String.IsNullOrEmpty(parameterString))
            {
                return;
            }
            // Example: ";a=1;b = x" splits on ';' into "", "a=1" and "b = x". The empty piece is
            // skipped, which gives (a,1) and (b,x).
            char splitter = parameterString[0];
            foreach (String param in parameterString.Split(splitter))
            {
                if (String.IsNullOrEmpty(param))
                {
                    continue;
                }
                String[] parameterTokens = param.Split('=');

                // A piece with no '=' is dropped. For "k=v=w" only "v" is kept as the value.
                if (parameterTokens != null && parameterTokens.Length > 1)
                {
                    parameters.Add(new KeyValuePair<string, string>(parameterTokens[0].Trim(), parameterTokens[1].Trim()));
                }
            }


        }

        public Nullable<int> GetParameterValueINT(string parameterName)
        {
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                if (kv.Key.Equals(parameterName))
                {
                    Int32 result;
                    // If the first matching value does not parse, the method returns null at once
                    // and does not try later pairs with the same key.
                    if (Int32.TryParse(kv.Value, out result))
                    {
                        return new Nullable<int>(result);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return null;
        }

        public string GetParameterValueString(string parameterName)
        {
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                if (kv.Key.Equals(parameterName))
                {
                    return kv.Value;
                }
            }
            return null;
        }


        public static void Main()
        {
            string original = "* hier * ist * ein * Satz";
            var list = new ParameterList();
            list.LoadParameter(original);
            Console.WriteLine("myAL");
        }



    }
}
