using DordaDor.Common;
using DordaDor.Settings;
using System;
using System.IO;

namespace DordaDor.Exceptions
{
  // This exception type holds information about the exception that was thrown by a child (x86) process.
  public class ExternalExeException : Exception
  {
    /// <summary>
    /// Read from the serialized child-process record, so these properties describe the remote
    /// exception rather than this one.
    /// </summary>
    public string ExceptionType { get; }

    public bool Retriable { get; private set; }

    public override string Source { get; set; }

    public override string StackTrace { get; }

    // For feedback to CoreOcr executable:
    public static void Serialize(Exception exc, string settingsFileName)
    {
      using (TextSerializer writer = new TextSerializer(settingsFileName))
      {
        Serialize(exc, writer);
      }
    }

    // For feedback to CoreOcr executable, call inside using clause
    private static void Serialize(Exception exc, TextSerializer writer)
    {
      // Each record is a marker, a count of 3, an IOException flag, then type, message, source and
      // stack. Inner exceptions follow recursively, and -1 ends the chain. The reader must consume
      // fields in exactly this order.
      writer.Write("Exception");
      if (null == exc)
      {
        writer.Write(-1);
      }
      else
      {
        writer.Write(3);
        writer.Write(exc is IOException);
        writer.Write(exc.GetType().ToString());
        writer.Write(exc.Message);
        writer.Write(exc.Source ?? "");
        writer.Write(exc.StackTrace ?? "");
        Serialize(exc.InnerException, writer);
      }
    }
  }
}
