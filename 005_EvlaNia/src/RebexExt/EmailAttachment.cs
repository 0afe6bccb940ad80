using System.IO;

namespace EvlaNia.RebexExt
{
    /// <summary>
    /// An attachment on its way into a document: one of the mail's own attachments, or a file taken
    /// out of an attached archive. Email saves it into the document's folder.
    /// </summary>
    public class EmailAttachment
    {
        private readonly Rebex.Mail.Attachment m_Attachment;
        private readonly string m_FileName;

        public string DisplayName { get; }
        public string MimeType { get; }

        public EmailAttachment(string fileName, string displayName, string mimeType)
        {
            m_FileName = fileName;
            DisplayName = displayName;
            MimeType = mimeType;
        }

        public EmailAttachment(Rebex.Mail.Attachment attachment, string mimeType)
        {
            m_Attachment = attachment;
            DisplayName = attachment.DisplayName;
            MimeType = mimeType;
        }

        public void Save(string fileName)
        {
            if (null != m_Attachment)
                m_Attachment.Save(fileName);
            else
                File.Copy(m_FileName, fileName, true);
        }

        public static string NormalizedName(string displayName) => Document.EmailAttachment.NormalizedName(displayName);
    }
}
