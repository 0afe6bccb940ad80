// Stand-in for Rebex.Mime's MimeMessage and MimeEntity: a MIME message built part by part,
// written out by MimeKit.
using System.Collections.ObjectModel;
using System.IO;
using Rebex.Mime.Headers;

namespace Rebex.Mime
{
    public class MimeEntity
    {
        private byte[] m_Content;
        private string m_FileName;

        public ContentType ContentType { get; set; }
        public ContentDisposition ContentDisposition { get; set; }
        public MimeHeaderCollection Headers { get; } = new MimeHeaderCollection();
        public Collection<MimeEntity> Parts { get; } = new Collection<MimeEntity>();

        /// <summary>Takes the content of a file, with the name and media type it is sent under.</summary>
        public void SetContentFromFile(string path, string fileName, string mediaType)
        {
            m_Content = File.ReadAllBytes(path);
            m_FileName = fileName;
            ContentType = new ContentType(mediaType);
        }

        internal virtual MimeKit.MimeEntity ToMimeKit()
        {
            if (Parts.Count > 0 || m_Content == null)
            {
                var multipart = new MimeKit.Multipart(SubType(ContentType?.MediaType, "mixed"));
                foreach (var part in Parts)
                    multipart.Add(part.ToMimeKit());
                Headers.CopyTo(multipart.Headers);
                return multipart;
            }

            var mimePart = new MimeKit.MimePart(ContentType?.MediaType ?? "application/octet-stream")
            {
                Content = new MimeKit.MimeContent(new MemoryStream(m_Content)),
                ContentTransferEncoding = MimeKit.ContentEncoding.Base64,
            };
            if (ContentDisposition != null)
                mimePart.ContentDisposition = new MimeKit.ContentDisposition(ContentDisposition.Disposition);
            if (!string.IsNullOrEmpty(m_FileName))
                mimePart.FileName = m_FileName;
            Headers.CopyTo(mimePart.Headers);
            return mimePart;
        }

        internal static string SubType(string mediaType, string fallback)
        {
            var slash = (mediaType ?? string.Empty).IndexOf('/');
            return slash < 0 ? fallback : mediaType.Substring(slash + 1);
        }
    }

    public class MimeMessage : MimeEntity
    {
        public MailAddressCollection From { get; set; } = new MailAddressCollection();
        public MailAddressCollection To { get; set; } = new MailAddressCollection();
        public MailAddressCollection CC { get; set; } = new MailAddressCollection();
        public string Subject { get; set; }

        internal MimeKit.MimeMessage ToMimeKitMessage()
        {
            var message = new MimeKit.MimeMessage();
            From.CopyTo(message.From);
            To.CopyTo(message.To);
            CC.CopyTo(message.Cc);
            message.Subject = Subject ?? string.Empty;
            foreach (var header in Headers)
                message.Headers.Add(header.Key, header.Value);
            var body = new MimeKit.Multipart(SubType(ContentType?.MediaType, "mixed"));
            foreach (var part in Parts)
                body.Add(part.ToMimeKit());
            message.Body = body;
            return message;
        }
    }
}
