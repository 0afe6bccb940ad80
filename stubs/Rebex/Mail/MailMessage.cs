// Stand-in for Rebex.Mail (MailMessage, Attachment, LinkedResource): an e-mail message read and
// written by MimeKit. MailFormat.OutlookMsg has no writer here: such files are written as MIME.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Rebex.Mime.Headers;

namespace Rebex.Mail
{
    public enum MailFormat
    {
        Mime = 0,
        OutlookMsg = 1
    }

    /// <summary>A part of a message held in memory: an attachment or a linked resource.</summary>
    public abstract class MailPart
    {
        internal byte[] Content = new byte[0];

        public string FileName { get; set; }
        public string MediaType { get; set; } = "application/octet-stream";
        public ContentId ContentId { get; set; }

        public Stream GetContentStream() => new MemoryStream(Content, false);

        public void Save(string path) => File.WriteAllBytes(path, Content);

        internal void Read(MimeKit.MimePart part)
        {
            using (var stream = new MemoryStream())
            {
                part.Content?.DecodeTo(stream);
                Content = stream.ToArray();
            }
            FileName = part.FileName;
            MediaType = part.ContentType.MimeType;
            ContentId = string.IsNullOrEmpty(part.ContentId) ? null : new ContentId(part.ContentId);
        }

        internal MimeKit.MimePart ToMimeKit(bool attachment)
        {
            var part = new MimeKit.MimePart(string.IsNullOrEmpty(MediaType) ? "application/octet-stream" : MediaType)
            {
                Content = new MimeKit.MimeContent(new MemoryStream(Content)),
                ContentDisposition = new MimeKit.ContentDisposition(attachment ? MimeKit.ContentDisposition.Attachment : MimeKit.ContentDisposition.Inline),
                ContentTransferEncoding = MimeKit.ContentEncoding.Base64,
            };
            if (!string.IsNullOrEmpty(FileName))
                part.FileName = FileName;
            if (ContentId != null)
                part.ContentId = ContentId.Id;
            return part;
        }
    }

    public class Attachment : MailPart
    {
        public string DisplayName { get; set; }

        public string MimeType => MediaType;

        internal Attachment()
        {
        }

        public Attachment(string path, string displayName, string mediaType)
        {
            Content = File.ReadAllBytes(path);
            DisplayName = displayName;
            FileName = displayName;
            MediaType = string.IsNullOrEmpty(mediaType) ? "application/octet-stream" : mediaType;
        }
    }

    public class LinkedResource : MailPart
    {
        internal LinkedResource()
        {
        }

        public LinkedResource(string path, string mediaType)
        {
            Content = File.ReadAllBytes(path);
            FileName = Path.GetFileName(path);
            MediaType = mediaType;
        }
    }

    public class AttachmentCollection : Collection<Attachment>
    {
    }

    public class LinkedResourceCollection : Collection<LinkedResource>
    {
    }

    public class MailMessage
    {
        public MailDateTime Date { get; set; }
        public MailAddressCollection From { get; set; } = new MailAddressCollection();
        public MailAddressCollection To { get; set; } = new MailAddressCollection();
        public MailAddressCollection CC { get; set; } = new MailAddressCollection();
        public string Subject { get; set; } = string.Empty;
        public string BodyText { get; set; } = string.Empty;
        public string BodyHtml { get; set; } = string.Empty;
        public MessageId MessageId { get; set; }
        public MimeHeaderCollection Headers { get; } = new MimeHeaderCollection();
        public AttachmentCollection Attachments { get; } = new AttachmentCollection();
        public LinkedResourceCollection Resources { get; } = new LinkedResourceCollection();

        public bool HasBodyText => !string.IsNullOrEmpty(BodyText);
        public bool HasBodyHtml => !string.IsNullOrEmpty(BodyHtml);

        public void Load(string path)
        {
            MimeKit.MimeMessage message;
            using (var stream = File.OpenRead(path))
                message = MimeKit.MimeMessage.Load(stream);

            Date = message.Date == DateTimeOffset.MinValue ? null : new MailDateTime(message.Date);
            From = MailAddressCollection.FromMimeKit(message.From);
            To = MailAddressCollection.FromMimeKit(message.To);
            CC = MailAddressCollection.FromMimeKit(message.Cc);
            Subject = message.Subject ?? string.Empty;
            BodyText = message.TextBody ?? string.Empty;
            BodyHtml = message.HtmlBody ?? string.Empty;
            MessageId = string.IsNullOrEmpty(message.MessageId) ? null : new MessageId(message.MessageId);

            Attachments.Clear();
            foreach (var entity in message.Attachments)
            {
                var attachment = new Attachment();
                if (entity is MimeKit.MimePart part)
                {
                    attachment.Read(part);
                }
                else if (entity is MimeKit.MessagePart messagePart)
                {
                    // An attached e-mail is kept whole, as a .eml file.
                    using (var stream = new MemoryStream())
                    {
                        messagePart.Message.WriteTo(stream);
                        attachment.Content = stream.ToArray();
                    }
                    attachment.MediaType = "message/rfc822";
                    attachment.FileName = messagePart.ContentDisposition?.FileName ?? (messagePart.Message.Subject ?? "message") + ".eml";
                }
                attachment.DisplayName = attachment.FileName ?? entity.ContentType.Name ?? string.Empty;
                Attachments.Add(attachment);
            }

            // Inline parts with a content id (pictures of the HTML body) are the linked resources.
            Resources.Clear();
            foreach (var part in message.BodyParts.OfType<MimeKit.MimePart>().Where(part => !part.IsAttachment && !string.IsNullOrEmpty(part.ContentId)))
            {
                var resource = new LinkedResource();
                resource.Read(part);
                Resources.Add(resource);
            }
        }

        internal MimeKit.MimeMessage ToMimeKit()
        {
            var message = new MimeKit.MimeMessage();
            From.CopyTo(message.From);
            To.CopyTo(message.To);
            CC.CopyTo(message.Cc);
            message.Subject = Subject ?? string.Empty;
            message.Date = Date?.Value ?? DateTimeOffset.Now;
            if (MessageId != null)
                message.MessageId = MessageId.Id;
            foreach (var header in Headers)
                message.Headers.Add(header.Key, header.Value);

            MimeKit.MimeEntity body = null;
            if (HasBodyText)
                body = new MimeKit.TextPart(MimeKit.Text.TextFormat.Plain) { Text = BodyText };
            if (HasBodyHtml)
            {
                MimeKit.MimeEntity html = new MimeKit.TextPart(MimeKit.Text.TextFormat.Html) { Text = BodyHtml };
                if (Resources.Count > 0)
                {
                    var related = new MimeKit.MultipartRelated { html };
                    foreach (var resource in Resources)
                        related.Add(resource.ToMimeKit(false));
                    html = related;
                }
                body = body == null ? html : new MimeKit.MultipartAlternative { body, html };
            }
            if (Attachments.Count > 0)
            {
                var mixed = new MimeKit.Multipart("mixed");
                if (body != null)
                    mixed.Add(body);
                foreach (var attachment in Attachments)
                {
                    var part = attachment.ToMimeKit(true);
                    part.FileName = attachment.DisplayName ?? attachment.FileName;
                    mixed.Add(part);
                }
                body = mixed;
            }
            message.Body = body ?? new MimeKit.TextPart(MimeKit.Text.TextFormat.Plain) { Text = string.Empty };
            return message;
        }

        public void Save(string path) => Save(path, MailFormat.Mime);

        public void Save(string path, MailFormat format)
        {
            // No Outlook .msg writer is to be had: every format is written as MIME.
            ToMimeKit().WriteTo(path);
        }
    }
}
