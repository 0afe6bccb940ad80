/*
 * Describes one imported email: where it came from, how its import condition was judged, its IMAP
 * server and destinations, its header, an optional body and the names of files stored next to the
 * document. The main constructor writes the message as .eml and .msg, plus one numbered .att file
 * per attachment, into the document's email directory, and keeps only the file names in the
 * object, so the object and that directory belong together. The copying constructor duplicates
 * both. Serialize writes stream format 7, and Deserialize still reads formats 3 to 7, leaving
 * anything an older format lacks at its default.
 */
using System;
using System.IO;
using Rebex.Mail;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;

namespace EvlaNia.Document
{
  public class Email : MiroNor.ISerializable
  {
    public Guid TypeId => new Guid("{7DD9181B-8FBF-43AC-8558-46BF70A66341}");
    public string Label => "Email";
    public string Category => "Settings";
    /// <summary>
    /// Values 1 to 3 match the numbers kept in configuration and are written by Serialize as a
    /// plain int. The extra names are aliases for the same three values, so a switch over this enum
    /// cannot list two names from the same group.
    /// </summary>
    public enum ImportConditionType
    {
      Valid = 1, // Body "1" Config value "1"
      NoValid = 2, // Body "0" Config value "2"
      None = 3, // No data in database field Config value "3"
      // The names the import, preprocess and archive actions give these values.
      AllFilesConditionMet = Valid, All = Valid,
      SomeFilesConditionMet = NoValid, SuccessfulOnly = NoValid, AttachmentsOnly = NoValid,
      NoFileConditionMet = None, AttachmentsIgnored = None
    }
    /// <summary>
    /// Kind of email record, separate from the stream format number: records read from formats 3 to
    /// 5 get 0, and new ones get 1. FromServer throws for any other value.
    /// </summary>
    public int Version = 1;
    /// <summary>
    /// FromServer reads this only for Version 1 records. It stays -1 unless the main constructor
    /// sets it or format 6 or later is read.
    /// </summary>
    public int Source = -1;
    public String UniqueId = String.Empty;
    /// <summary>
    /// Has no initializer, so it holds 0, which names no member, until the main constructor or
    /// format 7 sets it. Records read from older formats keep 0.
    /// </summary>
    public ImportConditionType ImportCondition { get; set; }
    public bool Archived = false;
    public bool Deleted = false;
    public ImapServer ImapServer = new ImapServer();
    public ImapDestination[] ImapDestinations = new ImapDestination[0];
    public string Body = string.Empty; // When a mail is returned to ImapFlow, there is always an option to 
    // add a comment. The comment is then added as the body of the mail, if the contact is authenticated.
    public EmailHeader Header = new EmailHeader();
    public String EmlFileName = String.Empty;
    public String MsgFileName = String.Empty;
    public EmailAttachment[] Attachments = new EmailAttachment[0]; 

    /// <summary>
    /// Decided by record kind. A Version 0 record counts as coming from a server when it has a
    /// UniqueId. A Version 1 record counts when Source is neither -1 nor 1, so Source 2 gives true.
    /// Any other Version throws, so a bad Version fails here rather than on load.
    /// </summary>
    public bool FromServer
    {
      get
      {
        switch (Version)
        {
          case 0:
            return !string.IsNullOrEmpty(UniqueId);
          case 1:
            return -1 != Source && 1 != Source;
          default:
            throw new Exception("Invalid email type: " + Version.ToString());
        }
      }
    }

    public Email() { }
    /// <summary>
    /// Builds a Version 1 record and writes its files. The directory is created first because every
    /// save below needs it. Attachments are saved by position, so three attachments become 0.att,
    /// 1.att and 2.att, and each entry keeps its display name and MIME type together with that file
    /// name.
    /// </summary>
    public Email(int source, string uniqueId, MailMessage message, RebexExt.EmailAttachment[] messageAttachments, ImportConditionType importCondition, String body,
      ImapServer imapServer, ImapDestination[] imapDestinations, string documentEmailDirectory)
    {
      Version = 1;
      Source = source;
      UniqueId = uniqueId;
      ImportCondition = importCondition;
      ImapServer = imapServer;
      ImapDestinations = imapDestinations;
      Header = new EmailHeader(message);
      Body = body;
      RaltaVik.Utilities.CreateDirectory(documentEmailDirectory);
      // Save the original message so it can be copied and exported at a later time
      EmlFileName = "Message.eml";
      // The same message is saved twice, as .eml and in Outlook .msg format, both under fixed
      // names, so a second Email built into the same directory overwrites them.
      message.Save(Path.Combine(documentEmailDirectory, EmlFileName));
      MsgFileName = "Message.msg";
      message.Save(Path.Combine(documentEmailDirectory, MsgFileName), MailFormat.OutlookMsg);

      Attachments = new EmailAttachment[messageAttachments.Length];
      for (int index = 0; index < Attachments.Length; ++index)
      {
        RebexExt.EmailAttachment attachment = messageAttachments[index];
        String fileName = index + ".att";
        String attachmentPath = Path.Combine(documentEmailDirectory, fileName);
        attachment.Save(attachmentPath);
        Attachments[index] = new EmailAttachment(attachment.DisplayName, attachment.MimeType, fileName);
      }
    }

    /// <summary>
    /// Copies the text values, the stored file names and the results of DeepCopy on the server,
    /// destinations, header and attachment list. The file names stay valid because the directory
    /// copy keeps the same names.
    /// </summary>
    public Email(string originalDocumentEmailDirectory, Email email, string documentEmailDirectory)
    {
      UniqueId = email.UniqueId;
      ImapServer = email.ImapServer.DeepCopy();
      ImapDestinations = email.ImapDestinations.DeepCopy();
      Header = email.Header.DeepCopy();
      Body = email.Body;
      if (Directory.Exists(originalDocumentEmailDirectory))
      {
        RaltaVik.Utilities.CopyDirectory(originalDocumentEmailDirectory, documentEmailDirectory);
      }
      EmlFileName = email.EmlFileName;
      MsgFileName = email.MsgFileName;
      Attachments= email.Attachments.DeepCopy();
    }

    /// <summary>
    /// Reads the leading format number and dispatches; each case must read fields in exactly the
    /// order that format wrote them. Formats 3 to 5 have no Version or Source, so they load as
    /// Version 0 records, which FromServer judges by UniqueId alone. Format 3 has no body, 5 adds
    /// Archived and Deleted, 6 adds Version and Source, and 7 adds ImportCondition. Unknown numbers
    /// throw DeserializeException.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 3:
          return new Email
          {
            Version = 0,
            UniqueId = reader.ReadString(),
            ImapServer = reader.Read<ImapServer>(),
            ImapDestinations = reader.ReadArray<ImapDestination>(),
            Header = reader.Read<EmailHeader>(),
            Body = string.Empty, // Body is not supported in version 3.
            EmlFileName = reader.ReadString(),
            MsgFileName = reader.ReadString(),
            Attachments = reader.ReadArray<EmailAttachment>()
          };
        case 4:
          return new Email
          {
            Version = 0,
            UniqueId = reader.ReadString(),
            ImapServer = reader.Read<ImapServer>(),
            ImapDestinations = reader.ReadArray<ImapDestination>(),
            Header = reader.Read<EmailHeader>(),
            Body = reader.ReadString(),
            EmlFileName = reader.ReadString(),
            MsgFileName = reader.ReadString(),
            Attachments = reader.ReadArray<EmailAttachment>()
          };
        case 5:
          return new Email
          {
            Version = 0,
            UniqueId = reader.ReadString(),
            Archived = reader.ReadBoolean(),
            Deleted = reader.ReadBoolean(),
            ImapServer = reader.Read<ImapServer>(),
            ImapDestinations = reader.ReadArray<ImapDestination>(),
            Header = reader.Read<EmailHeader>(),
            Body = reader.ReadString(),
            EmlFileName = reader.ReadString(),
            MsgFileName = reader.ReadString(),
            Attachments = reader.ReadArray<EmailAttachment>()
          };
        case 6:
          return new Email
          {
            Version = reader.ReadInt32(),
            Source = reader.ReadInt32(),
            UniqueId = reader.ReadString(),
            Archived = reader.ReadBoolean(),
            Deleted = reader.ReadBoolean(),
            ImapServer = reader.Read<ImapServer>(),
            ImapDestinations = reader.ReadArray<ImapDestination>(),
            Header = reader.Read<EmailHeader>(),
            Body = reader.ReadString(),
            EmlFileName = reader.ReadString(),
            MsgFileName = reader.ReadString(),
            Attachments = reader.ReadArray<EmailAttachment>()
          };
        // The stored int for ImportCondition is cast to the enum without a check, so a value
        // outside 1 to 3 is kept as it is.
        case 7:
          return new Email
          {
            Version = reader.ReadInt32(),
            Source = reader.ReadInt32(),
            UniqueId = reader.ReadString(),
            ImportCondition = (ImportConditionType)reader.ReadInt32(),
            Archived = reader.ReadBoolean(),
            Deleted = reader.ReadBoolean(),
            ImapServer = reader.Read<ImapServer>(),
            ImapDestinations = reader.ReadArray<ImapDestination>(),
            Header = reader.Read<EmailHeader>(),
            Body = reader.ReadString(),
            EmlFileName = reader.ReadString(),
            MsgFileName = reader.ReadString(),
            Attachments = reader.ReadArray<EmailAttachment>()
          };
        default:
          throw new DeserializeException(GetType(), version);
      }
    }

    /// <summary>
    /// Always writes format 7, in the order case 7 of Deserialize reads. Adding a field means a new
    /// format number, a new case there and the same order here.
    /// </summary>
    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(7);
      writer.Write(Version);
      writer.Write(Source);
      writer.Write(UniqueId);
      writer.Write((int)ImportCondition);
      writer.Write(Archived);
      writer.Write(Deleted);
      writer.Write(ImapServer);
      writer.Write(ImapDestinations);
      writer.Write(Header);
      writer.Write(Body);
      writer.Write(EmlFileName);
      writer.Write(MsgFileName);
      writer.Write(Attachments);
    }
  }
}
