/*
 * Keeps one process-wide instance that caches EnadocUser token records by name, compared
 * case-insensitively. The server constructor takes a directory, creates it, and each saved user is
 * also written to its own file there. The client constructor has no directory, so file lookups
 * fail and fall back to a new empty user. EnadocUser looks a user up in the cache, then in the
 * file, and otherwise creates one. SaveUser copies tokens into the cached record.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToEnadoc
{
  public class EnadocManager : IManager
  {
    #region Declarations

    private static EnadocManager m_Instance;

    private readonly bool m_OnServer;

    private readonly object m_InstanceLock = new object();

    private readonly string m_EnadocDirectory = string.Empty;
    /// <summary>
    /// This throws for a manager built without a directory, as the client constructor builds it.
    /// UserFileName, and so every file access, goes through here.
    /// </summary>
    private string EnadocDirectory
    {
      get
      {
        if (string.IsNullOrEmpty(m_EnadocDirectory))
        {
          throw new Exception("Enadoc manager has no directory.");
        }
        return m_EnadocDirectory;
      }
    }

    public static EnadocManager Instance
    {
      get
      {
        // Any caller reaching Instance before a constructor ran gets this exception.
        if (m_Instance == null)
          throw new NotYetInstantiatedException("Enadoc manager");

        return m_Instance;
      }
      set
      {
        m_Instance = null;
      }
    }

    readonly List<EnadocUser> m_Users = new List<EnadocUser>();

    #endregion

    #region ISCANDocManager

    public string Label
    {
      get { return @"Enadoc Manager"; }
    }

    #endregion

    #region Constructors

    // Client
    public EnadocManager()
    {
      lock (m_InstanceLock)
      {
        m_Instance = null;
        m_Instance = this;
      }
    }

    // Server
    public EnadocManager(string enadocDirectory)
    {
      lock (m_InstanceLock)
      {
        if (m_Instance != null)
        {
          throw new Exception("Trying to create a second instance of the enadoc manager.");
        }
        m_Instance = this;
      }
      m_OnServer = true;

      m_EnadocDirectory = enadocDirectory;
      Utilities.CreateDirectory(EnadocDirectory);
      // A Tokens.CBMSTokens file is removed at startup. Per-user files are named User_*.CBMSTokens
      // and stay.
      Utilities.DeleteFile(Path.Combine(EnadocDirectory, "Tokens.CBMSTokens"));
    }

    #endregion

    #region IManager

    public void Start()
    {
    }

    public void Stop()
    {
    }

    #endregion

    #region EnadocUser

    /// <summary>
    /// Example: on Windows, the name "a:b" gives User_a&amp;#x3a;b.CBMSTokens.
    /// </summary>
    public string UserFileName(string userName)
    {
      // Invalid file name characters are replaced with &#x..; escapes so any user name maps to a single
      // file name.
      var fileName = Path.GetInvalidFileNameChars().Aggregate(userName, (current, ch) => current.Replace(ch.ToString(), $@"&#x{(int)ch:x2};"));
      return Path.Combine(EnadocDirectory, $@"User_{fileName}.CBMSTokens");
    }

    /// <summary>
    /// Any failure reading the file, including the missing-directory exception on a client, yields
    /// a fresh user with no tokens. A user with an empty name is returned but not cached, so each
    /// call creates a new one.
    /// </summary>
    public EnadocUser EnadocUser(string userName)
    {
      lock (m_Users)
      {
        var user = m_Users.FirstOrDefault(u => string.Compare(u.Name, userName, StringComparison.InvariantCultureIgnoreCase) == 0);
        if (user == null)
        {
          try
          {
            user = TextDeserializer.FromFile<EnadocUser>(UserFileName(userName));
          }
          catch
          {
            user = new EnadocUser(userName);
          }

          if (!string.IsNullOrEmpty(userName))
            m_Users.Add(user);
        }
        return user;
      }
    }

    public byte[] UserInfo(string userName)
    {
      return EnadocUser(userName).ToBytes();
    }

    public void SaveUserInfo(byte[] userBytes)
    {
      SaveUser(ExportToEnadoc.EnadocUser.FromBytes(userBytes));
    }

    public void SaveUser(EnadocUser user)
    {
      if (!string.IsNullOrEmpty(user.Name))
      {
        lock (m_Users)
        {
          var enadocUser = m_Users.FirstOrDefault(u => string.Compare(u.Name, user.Name, StringComparison.InvariantCultureIgnoreCase) == 0);
          if (enadocUser == null)
          {
            enadocUser = new EnadocUser(user.Name);
            m_Users.Add(enadocUser);
          }
          // Tokens are copied into the cached record instead of replacing it. Objects already
          // handed out by EnadocUser for that name, and locks taken on them, see the new values.
          enadocUser.NewTokens(user.AccessToken, user.AccessTime, user.AccessExpiration, user.RefreshToken);

          if (m_OnServer)
            TextSerializer.ToFile(user, UserFileName(user.Name));
        }
      }
    }

    #endregion
  }
}
