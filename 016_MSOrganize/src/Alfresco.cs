/*
 * Sends HTTP requests that carry Atom XML entries or file uploads to a content server for
 * serialized document actions, and records each outcome in a file. Each AlfrescoAction method
 * checks the version read from the TextDeserializer. It then reads the remaining fields in the
 * exact order the matching HttpWrapperCmis11 method takes them, calls that method, and writes
 * Results.ZALSANOROrganize into the action's temp directory. The POST pair sends one XML entry and
 * returns the server's XML reply. The PUT pair uploads a file, whole or in 64 KiB chunks, and
 * returns an HTTP status. Methods without the 6 suffix authenticate through NetworkCredential;
 * those with it send a preemptive Basic Authorization header.
 */
using System;
using System.Net;
using System.Text;
using System.Xml;
using System.IO;
using System.Threading;
using System.Security.Cryptography.X509Certificates;

using EvlaNia.PdfLib;
using MiroNor;

namespace MS_Organize
{
 //**************************************************************************************
 // class AlfrescoAction
 //**************************************************************************************
 internal class AlfrescoAction
 {
  //===========================================================================================
  public static void ApplyPost(string documentActionTempDirectory, string label, TextDeserializer reader)
  {
   // Only version 1 of the request layout is understood; any other version means the caller and
   // this reader disagree on the format, so it is rejected before anything is read.
   int version = reader.ReadInt32();
   if (1 != version)
    throw new RaltaVik.Exceptions.DeserializeException("CmisPost", label, version);

   // The four strings are taken in Post's parameter order: target URL, XML body, user name, then
   // password; reading them in any other order would shift every field.
   string output = HttpWrapperCmis11.Post(
    reader.ReadString()
    , reader.ReadString()
    , reader.ReadString()
    , reader.ReadPassword()
    );
   // The result holds, in this order, the marker "Processed", the integer 1 and the reply as XML
   // text; it is created only after Post returns, so a failed request leaves no result file.
   using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize")))
   {
    writer.Write("Processed");
    writer.Write(1);
    writer.Write(output);
   }
  }
  //===========================================================================================
  public static void ApplyPost6(string documentActionTempDirectory, string label, TextDeserializer reader)
  {
   // Same version rule as the other actions; the exception label is shared with the plain
   // POST variant.
   int version = reader.ReadInt32();
   if(1 != version)
    throw new RaltaVik.Exceptions.DeserializeException("CmisPost", label, version);

   // Post6 differs from Post only in how credentials are sent, so the fields read and the result
   // layout are identical.
   string output = HttpWrapperCmis11.Post6(
    reader.ReadString()
    , reader.ReadString()
    , reader.ReadString()
    , reader.ReadPassword()
    );
   using(TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize")))
   {
    writer.Write("Processed");
    writer.Write(1);
    writer.Write(output);
   }
  }
  //===========================================================================================
  public static void ApplyPut(string documentActionTempDirectory, string label, TextDeserializer reader)
  {
    // Same version rule; a version other than 1 aborts before any upload starts.
    int version = reader.ReadInt32();
    if (1 != version)
      throw new RaltaVik.Exceptions.DeserializeException("CmisPut", label, version);

    // Fields are read in the order of Put's parameters: URL, local file path, MIME type, timeout
    // in seconds, user name, password, the no-chunk flag and a log directory.
    System.Net.HttpStatusCode stateCode = HttpWrapperCmis11.Put(
    reader.ReadString()
        , reader.ReadString()
        , reader.ReadString()
        , reader.ReadInt32()
        , reader.ReadString()
        , reader.ReadPassword()
        , reader.ReadBoolean()
            , reader.ReadString()
    );
    using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize")))
    {
      writer.Write("Processed");
      writer.Write(1);
      // Put returns 200 after a complete upload, so a stored 200 means every chunk was accepted
      // (or the file was empty); any other value is the status of the chunk that stopped the
      // upload.
      writer.Write((int)stateCode);
    }
  }
  //===========================================================================================
  public static void ApplyPut6(string documentActionTempDirectory, string label, TextDeserializer reader)
  {
    int version = reader.ReadInt32();
    if (1 != version)
      throw new RaltaVik.Exceptions.DeserializeException("CmisPut", label, version);

    // Reads the same fields in the same order as ApplyPut; only the credential handling inside
    // Put6 differs.
    System.Net.HttpStatusCode stateCode = HttpWrapperCmis11.Put6(
    reader.ReadString()
        , reader.ReadString()
        , reader.ReadString()
        , reader.ReadInt32()
        , reader.ReadString()
        , reader.ReadPassword()
        , reader.ReadBoolean()
            , reader.ReadString()
    );
    using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.ZALSANOROrganize")))
    {
      writer.Write("Processed");
      writer.Write(1);
      writer.Write((int)stateCode);
    }
  }
 } //class AlfrescoAction

 //**************************************************************************************
 // class HttpWrapperCmis11
 //**************************************************************************************
 public class HttpWrapperCmis11
 {
  /// <summary>
  /// Upload chunk size in bytes when chunking is on; a 150000-byte file goes out as 65536, 65536
  /// and 18928 bytes.
  /// </summary>
  private const int ChunkSize = 65536;

  //==========================================================================================
  public static string Post(string command, string xmlRequest, string userName, string password)
  {
   // The body is sent as UTF-8 bytes, so ContentLength must be the byte count, not the character
   // count of xmlRequest.
   byte[] buffer = System.Text.Encoding.UTF8.GetBytes(xmlRequest);
   System.Net.HttpWebRequest myRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(command);
   // A null user name sends the request with no credentials at all.
   if (null != userName)
   {
    // NetworkCredential is used only after the server answers with an authentication challenge,
    // unlike the header that Post6 sets up front.
    myRequest.Credentials = new System.Net.NetworkCredential(userName, password);
   }
   myRequest.KeepAlive = false;
   myRequest.ContentType = "application/atom+xml; type=entry";
   myRequest.Method = "POST";
   myRequest.ContentLength = buffer.Length;

   // This changes the process-wide protocol list of ServicePointManager and has to happen before
   // GetRequestStream, where the connection is opened.
   System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

   // Disposing the request stream completes the body before GetResponse waits for the reply.
   using (Stream requestStream = myRequest.GetRequestStream())
   {
    requestStream.Write(buffer, 0, buffer.Length);
   }

   // Exceptions from GetResponse propagate unchanged; only XML parsing errors are rewrapped below.
   using (System.Net.WebResponse webResponse = myRequest.GetResponse())
   {
    using (System.IO.Stream responseStream = webResponse.GetResponseStream())
    {
     using (System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(responseStream))
     {
      System.Xml.XmlDocument xmlResponse = new System.Xml.XmlDocument();
      // Any parse failure is replaced by a fixed message, so the caller loses the parser's own
      // detail.
      try
      {
       xmlResponse.Load(xmlReader);
      }
      catch (System.Exception)
      {
       throw new System.Exception("Invalid xml server reply.");
      }
      // InnerXml is the parsed reply serialized back to text, not the raw bytes received.
      return xmlResponse.InnerXml;
     }
    }
   }
  } //Post

  //==========================================================================================
  public static string Post6(string command, string xmlRequest, string userName, string password)
  {
   byte[] buffer = System.Text.Encoding.UTF8.GetBytes(xmlRequest);
   System.Net.HttpWebRequest myRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(command);
   if (null != userName)
   {
    // User and password are joined by a colon, UTF-8 encoded and Base64 encoded, so the first
    // request already carries credentials without waiting for a challenge.
    myRequest.Headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(userName + ":" + password));
   }
   myRequest.KeepAlive = false;
   myRequest.ContentType = "application/atom+xml; type=entry";
   myRequest.Method = "POST";
   myRequest.ContentLength = buffer.Length;

   System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

   using (Stream requestStream = myRequest.GetRequestStream())
   {
    requestStream.Write(buffer, 0, buffer.Length);
   }

   using (System.Net.WebResponse webResponse = myRequest.GetResponse())
   {
    using (System.IO.Stream responseStream = webResponse.GetResponseStream())
    {
     using (System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(responseStream))
     {
      System.Xml.XmlDocument xmlResponse = new System.Xml.XmlDocument();
      try
      {
       xmlResponse.Load(xmlReader);
      }
      catch (System.Exception)
      {
       throw new System.Exception("Invalid xml server reply.");
      }
      return xmlResponse.InnerXml;
     }
    }
   }
  } //Post6
  //===========================================================================================
  // https://developer.alfresco.com/blog/chunking-and-checksum
  // http://serverfault.com/questions/415470/standard-port-for-chunked-upload-with-alfresco-installed-on-jboss
  public static HttpStatusCode Put(string command, string fileName, string mimeType, int timeout, string userName, string password, bool noChunk, string logDir)
  {
    // The upload walks the file by offset: each pass sends the bytes at offset and then advances
    // by the buffer size.
    long offset = 0;
    long refreshnext = 0;
    string firstChunkCommand = command;
    string nextChunkCommand = command;
    // Later chunks go to the URL cut at its last %3B (a percent-encoded semicolon) plus
    // &append=true, e.g. x?id=1%3Bv becomes x?id=1&append=true; a URL without %3B just gains the
    // suffix.
    int end = nextChunkCommand.LastIndexOf("%3B");
    if (0 <= end) {
      nextChunkCommand = nextChunkCommand.Substring(0, end);
    }
    nextChunkCommand += "&append=true";
    using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
    {
      // An empty file skips the loop, so no request is sent and OK is returned.
      long length = new System.IO.FileInfo(fileName).Length;
      // With noChunk the buffer holds the whole file and the loop runs once; otherwise it holds
      // one ChunkSize chunk.
      byte[] buffer = new byte[noChunk ? length : ChunkSize];

      while (offset < length)
      {
        // Offset 0 selects the unchanged URL; every later chunk uses the append URL.
        HttpStatusCode stateCode = Put(0 == offset ? firstChunkCommand : nextChunkCommand, fileStream, mimeType, timeout, userName, password, offset, buffer);
        // Only 200 and 201 count as success; any other status that GetResponse returns rather than
        // throws ends the upload after a one-second pause, and the chunks already sent stay on the
        // server.
        if (HttpStatusCode.OK != stateCode && HttpStatusCode.Created != stateCode)
        {
          Thread.Sleep(1000);
          return stateCode;
        }
        // refreshnext reaches 11 on the eleventh successful chunk, so a 500 ms pause follows every
        // eleventh chunk and the counter restarts at 0.
        if (10 < (++refreshnext))
        {
          Thread.Sleep(500);
          refreshnext = 0;
        }

        // Advancing by the full buffer even after a short final read ends the loop correctly, e.g.
        // 131072 + 65536 passes a 150000-byte length.
        offset += buffer.Length;
      }
    }

    return HttpStatusCode.OK;
  }

  //===========================================================================================
  public static HttpStatusCode Put6(string command, string fileName, string mimeType, int timeout, string userName, string password, bool noChunk, string logDir)
  {
   // Same steps as Put, but each chunk goes through the Put6 sender, which attaches a preemptive
   // Basic header.
   long offset = 0;
   long refreshnext = 0;
   string firstChunkCommand = command;
   string nextChunkCommand = command;
   int end = nextChunkCommand.LastIndexOf("%3B");
   if (0 <= end)
   {
    nextChunkCommand = nextChunkCommand.Substring(0, end);
   }
   nextChunkCommand += "&append=true";
   using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
   {
    long length = new System.IO.FileInfo(fileName).Length;
    byte[] buffer = new byte[noChunk ? length : ChunkSize];

    while (offset < length)
    {
     HttpStatusCode stateCode = Put6(0 == offset ? firstChunkCommand : nextChunkCommand, fileStream, mimeType, timeout, userName, password, offset, buffer);
     if (HttpStatusCode.OK != stateCode && HttpStatusCode.Created != stateCode)
     {
      Thread.Sleep(1000);
      return stateCode;
     }
     if (10 < (++refreshnext))
     {
      Thread.Sleep(500);
      refreshnext = 0;
     }

     offset += buffer.Length;
    }
   }

   return HttpStatusCode.OK;
  }

  //==========================================================================================
  private static HttpStatusCode Put(string command, System.IO.FileStream fileStream, string mimeType, int timeout, string userName, string password
    , long offset, byte[] buffer)
  {
    System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(command);

    // The stream is repositioned on every call, so the bytes read always match the offset the
    // caller computed.
    fileStream.Position = offset;
    // The last chunk can be shorter than the buffer; only bytesRead bytes are declared and
    // written.
    int bytesRead = fileStream.Read(buffer, 0, buffer.Length);

    if (null != userName)
    {
      webRequest.Credentials = new System.Net.NetworkCredential(userName, password);
    }
    webRequest.KeepAlive = false;
    webRequest.ContentType = mimeType;
    webRequest.Method = "PUT";
    webRequest.ContentLength = bytesRead;
    // timeout is in seconds; e.g. 30 becomes 30000 ms for HttpWebRequest.Timeout.
    webRequest.Timeout = timeout * 1000;
    using (Stream requestStream = webRequest.GetRequestStream())
    {
      requestStream.Write(buffer, 0, bytesRead);
    }

    // get response
    using (System.Net.WebResponse webResponse = webRequest.GetResponse())
    {
      System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)webResponse;
      // The cast holds because an HTTP URL produces an HttpWebRequest, whose response is an
      // HttpWebResponse.
      return httpWebResponse.StatusCode;
    }
  }

  //==========================================================================================
  private static HttpStatusCode Put6(string command, System.IO.FileStream fileStream, string mimeType, int timeout, string userName, string password
   , long offset, byte[] buffer)
  {
   System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(command);

   fileStream.Position = offset;
   int bytesRead = fileStream.Read(buffer, 0, buffer.Length);

   if(null != userName)
   {
    // The Basic header is built as in Post6, so every chunk request carries credentials from the
    // start.
    webRequest.Headers["Authorization"] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(userName + ":" + password));
   }
   webRequest.KeepAlive = false;
   webRequest.ContentType = mimeType;
   webRequest.Method = "PUT";
   webRequest.ContentLength = bytesRead;
   webRequest.Timeout = timeout * 1000;
   using(Stream requestStream = webRequest.GetRequestStream())
   {
    requestStream.Write(buffer, 0, bytesRead);
   }

   // get response
   using(System.Net.WebResponse webResponse = webRequest.GetResponse())
   {
    System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)webResponse;
    return httpWebResponse.StatusCode;
   }
  }
 } //class HttpWrapperCmis11
} //namespace
