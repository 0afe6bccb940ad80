/*
 * Holds a single SharePointManager per process and stores each user's token bytes. They go to
 * files under a directory, or to the meta server when MetaServerUrl is set. The directory
 * constructor refuses a second instance, creates the directory and deletes a leftover
 * "Tokens.CBMSTokens" file. Reads and writes are serialized through Lock.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Msal;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;

// ReSharper disable InconsistentlySynchronizedField

namespace EvlaNia.SharePoint
{
  public class SharePointManager : IMsalUser, IManager
  {
    #region IManager

    /// <summary>
    ///   Describes the name of the object for the event log.
    /// </summary>
    public string Label
    {
      get
      {
        return "SharePoint Manager";
      }
    }

    public void Start()
    {
    }

    public void Stop() { }

    #endregion

    private static SharePointManager m_Instance;

    private readonly object m_InstanceLock = new object();
    private readonly object Lock = new object();

    internal string MetaServerUrl = string.Empty;

    private readonly string m_SharePointDirectory = string.Empty;

    /// <summary>
    /// Throws when the parameterless constructor was used, because that constructor leaves the
    /// directory empty.
    /// </summary>
    private string SharePointDirectory
    {
      get
      {
        if (string.IsNullOrEmpty(m_SharePointDirectory))
        {
          throw new Exception("SharePoint manager has no directory.");
        }

        return m_SharePointDirectory;
      }
    }

    /// <summary>
    /// The getter throws until a constructor has run. The setter ignores the assigned value and
    /// always clears the instance.
    /// </summary>
    public static SharePointManager Instance
    {
      get
      {
        if (m_Instance == null)
        {
          throw new NotYetInstantiatedException("SharePoint manager");
        }

        return m_Instance;
      }
      set { m_Instance = null; }
    }

    /// <summary>
    /// Unlike the directory constructor, this one replaces any existing instance without checking
    /// for one.
    /// </summary>
    public SharePointManager()
    {
      lock (m_InstanceLock)
      {
        m_Instance = null;
        m_Instance = this;
      }
    }

    [SuppressMessage("Usage", "CA2214:Do not call overridable methods in constructors")]
    public SharePointManager(string sharePointDirectory)
    {
      lock (m_InstanceLock)
      {
        if (m_Instance != null)
        {
          throw new Exception("Trying to create a second instance of the SharePoint manager.");
        }

        m_Instance = this;
      }

      m_SharePointDirectory = sharePointDirectory;

      Utilities.CreateDirectory(SharePointDirectory);
      
      Utilities.DeleteFile(Path.Combine(SharePointDirectory, "Tokens.CBMSTokens"));
    }

    public string UserFileName(string userName, int mode)
    {
      // Invalid file name characters and wildcards become hex entities, e.g. '|' becomes "&#x7c;",
      // so any user name gives a usable file name.
      var cleanUserName = Path.GetInvalidFileNameChars().Union(new[] { '*', '?' })
                              .Aggregate(userName, (current, ch) => current.Replace(ch.ToString(), $"&#x{(int)ch:x2};"));
      var fileName = $"User_{cleanUserName}";

      // Mode 0 deletes every existing file for this user, under any extension, before the path is
      // returned.
      if (mode == 0)
      {
        foreach (var file in Directory.GetFiles(SharePointDirectory, fileName + ".*", SearchOption.TopDirectoryOnly))
        {
          Utilities.DeleteFile(file);
        }
      }

      // Mode 2 uses ".MsalCache" and every other mode uses ".Tokens"; user "a|b" gives
      // "User_a&#x7c;b.Tokens".
      return Path.Combine(SharePointDirectory, fileName + (mode == 2 ? ".MsalCache" : ".Tokens"));
    }

    public byte[] UserInfo(string userName, int mode)
    {
      lock (Lock)
      {
        try
        {
          // Any failure, such as a missing file or a server error, falls through to an empty
          // array.
          return string.IsNullOrEmpty(MetaServerUrl)
                   ? File.ReadAllBytes(UserFileName(userName, mode))
                   : Server.UserInfo(MetaServerUrl, "SharePoint", userName, mode);
        }
        catch {}

        return new byte[0];
      }
    }

    public void SaveUserInfo(string userName, byte[] userBytes, int mode)
    {
      SaveUser(userName, userBytes, mode);
    }

    public void SaveUser(string userName, byte[] bytes, int mode)
    {
      // Calls with a null or empty user name are ignored, so nothing is stored for them.
      if (!string.IsNullOrEmpty(userName))
      {
        lock (Lock)
        {
          if (string.IsNullOrEmpty(MetaServerUrl))
          {
            File.WriteAllBytes(UserFileName(userName, mode), bytes);
          }
          else
          {
            Server.SaveUserInfo(MetaServerUrl, "SharePoint", userName, bytes, mode);
          }
        }
      }
    }
  }
}
