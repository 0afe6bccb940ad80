/*
 * Moves plain text and ISerializable settings through the Windows clipboard. Settings go out as a
 * text block: a line of stars, a title, the category and label, the TypeId, then the serialized
 * body and closing stars. Reading rebuilds the same header from a new instance of the requested
 * type and deserializes whatever follows it in the clipboard text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiroNor;

namespace RaltaVik.Extensions
{
    public static class ClipBoard
    {
        private const string ClipboardTitle = "CaptureBites - MetaServer";

        public static string FromClipboard()
        {
            try
            {
                return Clipboard.GetText() + "\r\n"; // Yes, I am using this to make sure the last line (if hidden) is viewable...
            }
            catch
            {
                // Any failure to read the clipboard yields an empty string instead of an
                // exception.
                return string.Empty;
            }
        }

        public static void ToClipboard(this string text)
        {
            try
            {
                // Empty text is not copied and leaves the clipboard as it was; failures are shown
                // to the user instead of thrown.
                if (0 < text.Length) Clipboard.SetDataObject(text);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
        }

        public static void ToClipboard(this ISerializable settings)
        {
            ToClipboard(Serialize(settings));
        }

        /// <summary>
        /// With headerOnly the output stops after the four header lines, which is the marker
        /// FromClipboard&lt;T&gt; searches for.
        /// </summary>
        public static string Serialize(ISerializable settings, bool headerOnly = false)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                using (TextSerializer writer = new TextSerializer(ms))
                {
                    writer.Write("*************************");
                    writer.Write(ClipboardTitle);
                    // The label is left out when it equals the category, giving "Scan" rather than
                    // "Scan: Scan".
                    string typeName = string.Format(settings.Category == settings.Label ? "{0}" : "{0}: {1}", settings.Category, settings.Label);
                    writer.Write(typeName);
                    writer.Write(settings.TypeId);
                    if (!headerOnly)
                    {
                        writer.Write(settings);
                        writer.Write("*************************");
                    }

                    ms.Position = 0;
                    return new System.IO.StreamReader(ms).ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Locates the header of a fresh T in the clipboard text and deserializes what follows it.
        /// The second pass collapses doubled line breaks, which some paste targets insert. Returns
        /// the default (null) on any failure.
        /// </summary>
        public static T FromClipboard<T>() where T : ISerializable, new()
        {
            string text = FromClipboard();
            // A cheap check for the title before any header is built or deserialization is tried.
            if (-1 != text.IndexOf(ClipboardTitle, StringComparison.Ordinal))
            {
                for (int i = 0; i < 2; ++i)
                {
                    try
                    {
                        // The header comes from a fresh instance, so only text copied from a type
                        // with the same TypeId, category and label matches.
                        string head = Serialize(new T(), true);
                        string data = (i == 0 ? text : text.Replace("\r\n\r\n", "\r\n"));
                        int idxOf = data.IndexOf(head, StringComparison.Ordinal);
                        if (-1 == idxOf) continue;
                        var body = data.Substring(idxOf + head.Length);
                        var values = TextDeserializer.FromBytes<T>(Encoding.UTF8.GetBytes(body));
                        return values;
                    }
                    catch { }
                }
            }
            return default(T);
        }
    }
}
