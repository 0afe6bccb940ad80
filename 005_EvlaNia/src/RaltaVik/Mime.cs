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
            extension = extension.StartsWith(".") ? extension : "." + extension;
            // The mail importer unpacks RAR archives by this type, which Mono's list lacks.
            if (".rar" == extension.ToLowerInvariant())
                return "application/x-rar-compressed";
            return MimeMapping.GetMimeMapping("file" + extension);
        }
    }
}
