/*
 * Recognizes and parses emails whose subject carries a capture date and time zone in brackets,
 * whose body may hold a note before a fixed marker phrase, and whose JPEG attachment names encode
 * a timestamp, time zone and coordinates. HeaderInformation and AttachmentInformation signal a
 * failed parse by throwing. IsValidEmail and IsValidAttachment call them and turn any exception
 * into false. The parsed values can be kept in an immutable SnapToMail record that serializes as a
 * single version.
 */
using System;
using System.Linq;
using System.IO;
using MiroNor;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToFolder;

namespace EvlaNia.Document
{
    public class SnapToMail : MiroNor.ISerializable
    { 
        public readonly System.DateTime Date = System.DateTime.MinValue;
        public readonly string TimeZone = string.Empty;
        public readonly double Latitude = 0; 
        public readonly double Longitude = 0;
        public readonly string Subject = string.Empty;
        public readonly string Note = string.Empty;

        public System.Guid TypeId
        {
            get { return new System.Guid("{EF2FC6A4-DECF-408A-8E3F-F059ED01DDA2}"); }
        }

        public string Label
        {
            get { return "Snap to Mail"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }


        public SnapToMail()
        {
        }

        public SnapToMail(System.DateTime date, string timeZone, double latitude, double longitude, string subject, string note)
        {
            this.Date = date;
            this.TimeZone = timeZone;
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.Subject = subject;
            this.Note = note;
        }

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                case 0: return new SnapToMail(reader.ReadDateTime(), reader.ReadString(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadString(), reader.ReadString());
            }

            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(this.Date);
            writer.Write(this.TimeZone);
            writer.Write(this.Latitude);
            writer.Write(this.Longitude);
            writer.Write(this.Subject);
            writer.Write(this.Note);
        }



        /// <summary>
        /// Returns true only when the header parses and at least one attachment parses; the parsed
        /// header values are discarded.
        /// </summary>
        public static bool IsValidEmail(string documentEmailDirectory, Email email) 
        {
            try
            {
                string timeZone;
                string subject;
                string note;

                SnapToMail.HeaderInformation(documentEmailDirectory, email, out timeZone, out subject, out note);

                if (email.Attachments.Any(SnapToMail.IsValidAttachment))
                {
                    return true;
                }
            }
            catch
            {}
            
            return false;
        }

        public static bool IsValidAttachment(EmailAttachment attachment)
        {
            try
            {
                string timeZone;
                double latitude;
                double longitude;

                SnapToMail.AttachmentInformation(attachment, out timeZone, out latitude, out longitude);
                return true;
            }
            catch
            {}
            
            return false;
        }

        /// <summary>
        /// Everything after the last '(' is parsed at fixed offsets. If '(' is at index 5, the date
        /// is read from indexes 6 to 21, index 22 is skipped, and the time zone runs from index 23
        /// up to the next ')', upper-cased. With no '(', LastIndexOf gives -1 and Substring throws.
        /// </summary>
        public static System.DateTime HeaderInformation(string documentEmailDirectory, Email email, out string timeZone, out string subject, out string note)
        {
            string subject_ = email.Header.Subject;
            int lastRoundBracket = subject_.LastIndexOf('(');
            subject = subject_.Substring(0, lastRoundBracket).Trim();
            
            timeZone = subject_.Substring(lastRoundBracket + 18).Split(new char[] { ')' })[0].ToUpper();

            // Sixteen characters exactly fit the yyyy-MM-dd HH:mm pattern that is parsed at the
            // end.
            string dateString = subject_.Substring(lastRoundBracket + 1, 16);

            note = string.Empty;
            Rebex.Mail.MailMessage message = new Rebex.Mail.MailMessage();
            // The message file named by EmlFileName is loaded from the document's email directory
            // to get the body text, which the header record does not hold.
            message.Load(System.IO.Path.Combine(documentEmailDirectory, email.EmlFileName));
            if (message.HasBodyText)
            {
                int forSnapToMail = message.BodyText.IndexOf("Attached picture(s) captured at:", StringComparison.CurrentCultureIgnoreCase);
                if (-1 != forSnapToMail)
                {
                    // The note is the body text before the marker, with surrounding spaces and
                    // line breaks trimmed; with no body text or no marker it stays empty.
                    note = message.BodyText.Substring(0, forSnapToMail).Trim(new[] { ' ', '\r', '\n' });
                }
            }

            // ParseExact with the invariant culture throws if the sixteen characters don't match
            // the pattern.
            return System.DateTime.ParseExact(dateString, "yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static System.DateTime AttachmentInformation(EmailAttachment attachment, out string timeZone, out double latitude, out double longitude)
        {
            // Only attachments whose extension passes IsJpg are parsed; any other throws.
            if (attachment.Extension.IsJpg())
            {
                return AttachmentNameInformation(attachment.DisplayName, out timeZone, out latitude, out longitude);
            }
            else
            {
                throw new Exception("Not a SnapToMail attachment.");
            }
        }

        private static System.DateTime AttachmentNameInformation(string attachmentName, out string timeZone, out double latitude, out double longitude)
        {
            string upper = attachmentName.ToUpper();
            // A name shaped like yyyyMMdd_HHmm_ss_fff_ZONE_LAT_LON.JPG splits into eight parts,
            // the last one empty because the name ends in .JPG. The length checks of 8, 4, 2 and 3
            // test the date and time parts.
            string[] components = upper.Split(new string[] { "_", ".JPG" }, System.StringSplitOptions.None);
            if (8 == components.Length &&
                8 == components[0].Length &&
                4 == components[1].Length &&
                2 == components[2].Length &&
                3 == components[3].Length &&
                0 == components[7].Length)
            {
                timeZone = components[4];
                latitude = components[5].ToDouble();
                longitude = components[6].ToDouble();

                // The first 20 characters are the date and time parts with their underscores,
                // converted with the matching pattern.
                return upper.Substring(0, 20).ToDate("yyyyMMdd_HHmm_ss_fff");
            }
            else
            {
                // Names that don't match the eight-part shape are rejected with an exception.
                throw new Exception("Not a SnapToMail attachment.");
            }
        }
    }
}
