/*
 * Holds the header of one stored email (date, sender, recipient and copy lists, subject,
 * attachment names and a SnapToMail record) and reads and writes it through MiroNor's versioned
 * text serializer. A header comes from a parsed Rebex MailMessage, from explicit values, or from
 * Deserialize, which branches on a leading version number. Serialize always writes the newest
 * layout, so Deserialize's version 2 branch must read the fields in exactly the order Serialize
 * writes them.
 */
using System.Linq;
using MiroNor;
using RaltaVik.Exceptions;
using EvlaNia.Actions.ExportToEmail;
using EvlaNia.Actions.ExportToFolder;

namespace EvlaNia.Document
{
    public class EmailHeader : MiroNor.ISerializable
    {
        public readonly System.DateTime Date = System.DateTime.MinValue;
        public readonly EmailAddress[] From = new EmailAddress[0];
        public readonly EmailAddress[] To = new EmailAddress[0];
        public readonly EmailAddress[] Cc = new EmailAddress[0];
        public readonly string Subject = string.Empty;
        /// <summary>
        /// Unlike the other fields this one is not readonly, so the SnapToMail details can be
        /// replaced after construction.
        /// </summary>
        public SnapToMail SnapToMail = new SnapToMail();
        public readonly string[] Attachments = new string[0];

        public System.Guid TypeId
        {
            get { return new System.Guid("{5A460642-28E3-4A4D-B62B-AB84B0C48530}"); }
        }

        public string Label
        {
            get { return "Email Header"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }


        public EmailHeader()
        {
        }

        public EmailHeader(Rebex.Mail.MailMessage message) {
            this.Date = System.DateTime.MinValue;
            this.From = new EmailAddress[0];
            this.To = new EmailAddress[0];
            this.Cc = new EmailAddress[0];
            this.Subject = string.Empty;
            this.SnapToMail = new SnapToMail();
            this.Attachments = new string[0];
            // A message with no Date header gets the current local time rather than
            // DateTime.MinValue.
            this.Date = message.Date?.LocalTime ?? System.DateTime.Now;
            this.From = ConvertToEmailAddressArray(message.From);
            this.To = ConvertToEmailAddressArray(message.To);
            this.Cc = ConvertToEmailAddressArray(message.CC);
            this.Subject = message.Subject;
            // Only the normalized display names are kept, not the attachment contents.
            this.Attachments = message.Attachments.Select(attachment => EmailAttachment.NormalizedName(attachment.DisplayName)).ToArray();
        }

        /// <summary>
        /// Copies the collection by index into a new array of the same length; an empty collection
        /// yields an empty array, not null.
        /// </summary>
        private static EmailAddress[] ConvertToEmailAddressArray(Rebex.Mime.Headers.MailAddressCollection emailAddresses) { 
            EmailAddress[] addresses = new EmailAddress[emailAddresses.Count];
            for (int i = 0; i < addresses.Length; ++i) {
                addresses[i] = new EmailAddress(emailAddresses[i]);
            }
            return addresses;
        }

        public EmailHeader(System.DateTime date, EmailAddress[] from, EmailAddress[] to, EmailAddress[] cc, string subject, SnapToMail snapToMail, string[] attachments)
        {
            this.Date = date;
            this.From = from;
            this.To = to;
            this.Cc = cc;
            this.Subject = subject;
            this.SnapToMail = snapToMail;
            this.Attachments = attachments;
        }

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                // C# evaluates arguments left to right, so these reader calls consume the stream
                // in the stored field order. Version 0 has no SnapToMail or attachment list and
                // version 1 has no attachment list; the missing parts get empty defaults.
                case 0: return new EmailHeader(reader.ReadDateTime(), reader.ReadArray<EmailAddress>(), reader.ReadArray<EmailAddress>(), reader.ReadArray<EmailAddress>(), reader.ReadString(), new SnapToMail(), new string[0]);
                case 1: return new EmailHeader(reader.ReadDateTime(), reader.ReadArray<EmailAddress>(), reader.ReadArray<EmailAddress>(), reader.ReadArray<EmailAddress>(), reader.ReadString(), reader.Read<SnapToMail>(), new string[0]);
                case 2: return new EmailHeader(reader.ReadDateTime(), reader.ReadArray<EmailAddress>(), reader.ReadArray<EmailAddress>(), reader.ReadArray<EmailAddress>(), reader.ReadString(), reader.Read<SnapToMail>(), reader.ReadArrayStrings());
            }

            // Any version number not handled above, including ones newer than 2, is rejected.
            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(2);
            writer.Write(this.Date);
            writer.Write(this.From);
            writer.Write(this.To);
            writer.Write(this.Cc);
            writer.Write(this.Subject);
            writer.Write(this.SnapToMail);
            writer.Write(this.Attachments);
        }
    }
}
