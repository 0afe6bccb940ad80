/*
 * Records which user locked a document and the local time at which the lock object was created.
 */
using System;

namespace EvlaNia.Document
{
  public class DocumentLock
  {
    public readonly String UserName = String.Empty;
    public readonly DateTime Start = DateTime.Now;
    public DocumentLock(String userName)
    {
      UserName = userName;
    }
  }
}
