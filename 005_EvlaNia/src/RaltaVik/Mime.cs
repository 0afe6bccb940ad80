using System.Web;

namespace RaltaVik
{
    /// <summary>
    /// Media types of files by their extension.
    /// </summary>
    public static class Mime
    {
        /// <summary>
        /// The media type of an extension (".pdf" or "pdf"); null when no extension is given.
        /// Unknown extensions give "application/octet-stream".
        /// </summary>
        public static string Type(string extension)
        {
            if (string.IsNullOrEmpty(extension))
                return null;
            return MimeMapping.GetMimeMapping("file" + (extension.StartsWith(".") ? extension : "." + extension));
        }
    }
}
