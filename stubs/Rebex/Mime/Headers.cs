// Stand-in for Rebex.Mime.Headers (addresses, dates, content type and disposition, ids),
// parsed and written by MimeKit.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Rebex.Mime.Headers
{
    public class MailAddress
    {
        public string Address { get; }
        public string DisplayName { get; }

        /// <summary>An address as written in a header: "a@b.c" or "Name &lt;a@b.c&gt;".</summary>
        public MailAddress(string address)
        {
            if (MimeKit.MailboxAddress.TryParse(address ?? string.Empty, out var mailbox))
            {
                Address = mailbox.Address;
                DisplayName = mailbox.Name ?? string.Empty;
            }
            else
            {
                Address = (address ?? string.Empty).Trim();
                DisplayName = string.Empty;
            }
        }

        public MailAddress(string address, string displayName)
        {
            Address = (address ?? string.Empty).Trim();
            DisplayName = displayName ?? string.Empty;
        }

        internal MimeKit.MailboxAddress ToMimeKit() => new MimeKit.MailboxAddress(DisplayName, Address);

        public override string ToString() => ToMimeKit().ToString();
    }

    public class MailAddressCollection : Collection<MailAddress>
    {
        internal static MailAddressCollection FromMimeKit(MimeKit.InternetAddressList list)
        {
            var collection = new MailAddressCollection();
            foreach (var mailbox in list.Mailboxes)
                collection.Add(new MailAddress(mailbox.Address, mailbox.Name));
            return collection;
        }

        internal void CopyTo(MimeKit.InternetAddressList list)
        {
            foreach (var address in this)
                list.Add(address.ToMimeKit());
        }

        public override string ToString() => string.Join(", ", this.Select(address => address.ToString()));
    }

    public class MailDateTime
    {
        private readonly DateTimeOffset m_Value;

        public MailDateTime(DateTime dateTime)
        {
            m_Value = dateTime.Kind == DateTimeKind.Unspecified ? new DateTimeOffset(DateTime.SpecifyKind(dateTime, DateTimeKind.Local)) : new DateTimeOffset(dateTime);
        }

        internal MailDateTime(DateTimeOffset value)
        {
            m_Value = value;
        }

        public DateTime LocalTime => m_Value.LocalDateTime;

        internal DateTimeOffset Value => m_Value;

        public override string ToString() => MimeKit.Utils.DateUtils.FormatDate(m_Value);
    }

    public class ContentType
    {
        public string MediaType { get; }

        public ContentType(string mediaType)
        {
            MediaType = MimeKit.ContentType.TryParse(mediaType ?? "application/octet-stream", out var parsed) ? parsed.MimeType : mediaType;
        }

        public override string ToString() => MediaType;
    }

    public class ContentDisposition
    {
        public string Disposition { get; }

        public ContentDisposition(string disposition)
        {
            Disposition = disposition;
        }

        public override string ToString() => Disposition;
    }

    public class ContentId
    {
        public string Id { get; }

        public ContentId(string id)
        {
            Id = (id ?? string.Empty).Trim('<', '>');
        }

        public static implicit operator ContentId(string id) => id == null ? null : new ContentId(id);

        public override string ToString() => "<" + Id + ">";
    }

    public class MessageId
    {
        public string Id { get; }

        public MessageId(string id)
        {
            Id = (id ?? string.Empty).Trim('<', '>');
        }

        public override string ToString() => "<" + Id + ">";
    }

    /// <summary>Extra header fields of a message or entity.</summary>
    public class MimeHeaderCollection : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly List<KeyValuePair<string, string>> m_Headers = new List<KeyValuePair<string, string>>();

        public void Add(string name, string value) => m_Headers.Add(new KeyValuePair<string, string>(name, value));

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => m_Headers.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        internal void CopyTo(MimeKit.HeaderList headers)
        {
            foreach (var header in m_Headers)
                headers.Add(header.Key, header.Value);
        }
    }
}
