/*
 * Converts an HTML string read from a request stream to plain text and writes it to a results file
 * in the request folder, rejecting any payload version other than 1.
 */
using RaltaVik.Exceptions;
using System.IO;
using Windows.Data.Html;

namespace MS_Organize
{
    internal class ConvertHtmlToTextSettings
    {
        public static void Apply(string documentActionTempDirectory, string label, MiroNor.TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (1 == version)
            {
                string html = reader.ReadString();

                string resultsPath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
                string text = HtmlUtilities.ConvertToText(html);
                // The results file holds a status string, the constant 1, then the converted text.
                using (MiroNor.TextSerializer writer = new MiroNor.TextSerializer(resultsPath))
                {
                    writer.Write("Processed");
                    writer.Write(1);
                    writer.Write(text);
                }
            }
            else
                throw new RaltaVik.Exceptions.DeserializeException("ConvertHtmlBodyToText", label, version);
        }
    }
}
