/*
 * Describes one email attachment stored as a file in the document's email directory: its display
 * name, MIME type, stored file name and a SnapToMail setting. The display name is cleaned of
 * characters not allowed in paths each time it is read. The file type is taken from the name's
 * extension or, when there is none, from the MIME type. That type drives the bit-mask filter, the
 * list of recognized extensions and the check for NF-e invoice XML, which opens the stored file.
 */
using System;
using System.IO;
using System.Linq;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;

namespace EvlaNia.Document
{
  public class EmailAttachment : MiroNor.ISerializable
  {
    /// <summary>
    /// Kept as given, but every read goes through DisplayName, so Serialize stores the cleaned form
    /// and a round trip loses the original characters.
    /// </summary>
    private readonly String m_DisplayName = String.Empty;
    public String DisplayName { get { return NormalizedName(m_DisplayName); } }
    public System.Guid TypeId => new System.Guid("{57E2B074-25E7-4832-B39B-982639D21E1F}");
    public string Label => "Email Attachment";
    public string Category => "Settings";
    public String MimeType = String.Empty;
    public String FileName = String.Empty;
    /// <summary>
    /// In this class it is only read from the stream by format 1 and written back by Serialize;
    /// format 0 leaves it at -1.
    /// </summary>
    private int m_DeprecatedPageCount = -1;
    public SnapToMail SnapToMail = new SnapToMail();
    public EmailAttachment() { }

    public EmailAttachment(String displayName, String mimeType, String fileName = "")
    {
      m_DisplayName = displayName;
      MimeType = mimeType;
      FileName = fileName;
    }

    /// <summary>
    /// Format 0 has no page count, and format 1 adds it after SnapToMail. The three strings reach
    /// the constructor in the order display name, MIME type, file name.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          {
            EmailAttachment _email_attachment = new EmailAttachment(
              reader.ReadString(),      // m_DisplayName
              reader.ReadString(),      // m_MimeType
              reader.ReadString());     // Document file name
            _email_attachment.SnapToMail = reader.Read<SnapToMail>();
            return _email_attachment;
          }
        case 1:
          {
            EmailAttachment _email_attachment = new EmailAttachment(
              reader.ReadString(),      // m_DisplayName
              reader.ReadString(),      // m_MimeType
              reader.ReadString ());    // Document file name
            _email_attachment.SnapToMail = reader.Read<SnapToMail>();
            _email_attachment.m_DeprecatedPageCount = reader.ReadInt32();
            return _email_attachment;
          }
        default:
          throw new DeserializeException(GetType(), version);
      }
    }

    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(1);
      writer.Write(DisplayName);
      writer.Write(MimeType);
      writer.Write(FileName);
      writer.Write(SnapToMail);
      writer.Write(m_DeprecatedPageCount);
    }

    /// <summary>
    /// Upper-case extension of the cleaned display name, dot included, so "scan.pdf" gives ".PDF".
    /// The MIME type is mapped only when the name has no extension: "scan" with "image/jpeg" gives
    /// ".JPG", and an unlisted MIME type gives an empty string.
    /// </summary>
    public string Extension
    {
      get
      {
        var extension = Path.GetExtension(DisplayName).ToUpper();
        if (string.IsNullOrEmpty(extension))
        {
          switch (MimeType)
          {
            case "application/vnd.ms-excel":
              return ".XLS";
            case "image/jpg":
            case "image/jpeg":
              return ".JPG";
            case "application/pdf":
              return ".PDF";
            case "image/png":
              return ".PNG";
            case "image/tiff":
              return ".TIF";
            case "application/msword":
              return ".DOC";
            case "text/xml":
              return ".XML";
            case "text/plain":
              return ".TXT";
          }
        }
        return extension;
      }
    }



    /// <summary>
    /// imageFileTypes is a bit mask: 1 TIF, 2 PDF, 4 JPG, 8 PNG, 16 Word, 32 Excel, 64 text. The
    /// attachment matches when any set bit names its type, so mask 6 accepts PDF and JPG, and mask
    /// 0 matches nothing.
    /// </summary>
    public bool IsOfImageFileType(int imageFileTypes)
    {
      if ((imageFileTypes & 1) != 0
        && Extension.IsTif())
      {
        return true;
      }
      if ((imageFileTypes & 2) != 0
        && Extension.IsPdf())
      {
        return true;
      }
      if ((imageFileTypes & 4) != 0
        && Extension.IsJpg())
      {
        return true;
      }
      if ((imageFileTypes & 8) != 0
        && Extension.IsPng())
      {
        return true;
      }
      if ((imageFileTypes & 16) != 0
        && Extension.IsWord())
      {
        return true;
      }
      if ((imageFileTypes & 32) != 0
        && Extension.IsExcel())
      {
        return true;
      }
      if ((imageFileTypes & 64) != 0
        && Extension.IsTxt())
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Whether the attachment, saved in documentEmailDirectory, is the XML of a Brazilian electronic
    /// invoice (NF-e): its root element is in the NF-e namespace. Unreadable XML is not.
    /// </summary>
    public bool IsNfeXml(string documentEmailDirectory)
    {
      // Compared with the exact upper-case form, so only files whose Extension is .XML are opened.
      if (".XML" != Extension)
      {
        return false;
      }
      try
      {
        using (var reader = System.Xml.XmlReader.Create(Path.Combine(documentEmailDirectory, FileName)))
        {
          // Skips the XML declaration, comments and whitespace to reach the root element, whose
          // namespace decides the result.
          reader.MoveToContent();
          return "http://www.portalfiscal.inf.br/nfe" == reader.NamespaceURI;
        }
      }
      catch (System.Xml.XmlException)
      {
        // Only malformed XML is caught here; a missing or unreadable file still throws out of this
        // method.
        return false;
      }
    }

    /// <summary>
    /// Returns Extension only when it is one of the seven types IsOfImageFileType knows, so ".PDF"
    /// stays and ".ZIP" becomes empty.
    /// </summary>
    public String FileExtension()
    {
      string extension = Extension.ToUpper ();

      if (!extension.IsExcel() &&
      !extension.IsJpg() &&
      !extension.IsTif() &&
      !extension.IsPdf() &&
      !extension.IsPng() &&
      !extension.IsWord() &&
      !extension.IsTxt())
      {
        return String.Empty;
      }
      return extension;
    }

    /// <summary>
    /// Replaces ':', '*' and '?', then each character Path.GetInvalidPathChars lists, with '_', one
    /// character at a time. "a:b?.pdf" becomes "a_b_.pdf", and the length never changes.
    /// </summary>
    public static String NormalizedName(String displayName)
    {
      return System.IO.Path.GetInvalidPathChars().Aggregate(
        ":*?".Aggregate(displayName, (current, ch) => current.Replace(ch, '_')), (current, ch) => current.Replace(ch, '_'));
    }
  }
}
