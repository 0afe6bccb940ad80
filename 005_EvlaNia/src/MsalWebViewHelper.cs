/*
 * Gets OAuth access tokens through MSAL for a public client. One client application, one
 * semaphore, the serialized MSAL token cache and per-scope access tokens are shared across
 * instances through the process-wide MemoryCache, keyed by host and user name. GetAuthTokenAsync
 * first looks for an in-memory access token. Under the per-user semaphore it then tries silent
 * acquisition with a cached account or with a token record read through IMsalUser, and only when
 * allowed falls back to an interactive embedded web view. ForceUserLoginAsync discards the user's
 * shared state, builds a new client, signs in interactively and moves data saved under the
 * temporary name to the signed-in name.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using Microsoft.Identity.Client;
using EvlaNia.Msal;
using RaltaVik.Exceptions;
using System.Runtime.Caching;
using System.Threading;

internal class MsalWebViewHelper
{
    #region Static Cache

    /// <summary>
    /// Process-wide cache that lets separate instances with the same host and user share state. For
    /// a base key B = "MSAL-{host}-{user}" it holds the client app under B, the semaphore under
    /// B-lock, the serialized MSAL cache under B-msalcache, and access tokens under
    /// B-token-{scopehash}.
    /// </summary>
    private static readonly MemoryCache s_AppCache = MemoryCache.Default;
    /// <summary>
    /// Guards the check-then-create sequences for both the client app and the semaphore, so two
    /// threads racing on the same key cannot each create one.
    /// </summary>
    private static readonly object s_InitLock = new object();
    private static readonly object s_LogLock = new object();
    /// <summary>
    /// Static, so reads and writes of the serialized MSAL cache bytes are serialized across every
    /// instance, not just within one.
    /// </summary>
    private static readonly object s_TokenCacheLock = new object();

    #endregion Static Cache

    private readonly IMsalUser m_Msal;
    /// <summary>
    /// Used as the user name when none is given; UpdateTicketNames later moves data stored under
    /// this name to the real account name.
    /// </summary>
    private const string TempUser = "temp";
    private readonly Uri m_Host;
    private readonly string m_RedirectUri;
    private readonly string m_ClientId;
    private readonly string[] m_Scopes;
    private readonly string m_UserName;
    private readonly string m_BaseCacheKey;
    private readonly string m_ScopedCacheKey;
    /// <summary>
    /// Taken from the shared cache by base key, so all instances for one host and user wait on the
    /// same semaphore, whatever their scopes.
    /// </summary>
    private readonly SemaphoreSlim m_TokenLock;

    #region Logging


    // --- DIAGNOSTIC LOGGING ---
     private const string LogFilePath = @"C:\DorreNia\MsalRefreshLog.txt";

    /// <summary>
    /// Appends a timestamped line to a fixed file. The lock keeps concurrent writers in this
    /// process from interleaving, and any I/O failure is swallowed so logging cannot fail a token
    /// request.
    /// </summary>
    private static void Log(string message)
    {
        try
        {
            lock (s_LogLock)
            {
                string logEntry = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] {message}{Environment.NewLine}";
                System.IO.File.AppendAllText(LogFilePath, logEntry);
            }
        }
        catch
        {
            // Logging should not break the application
        }
    }
    // --- END DIAGNOSTIC LOGGING ---

    #endregion Logging

    public MsalWebViewHelper(IMsalUser msalUser, string clientId,
        Uri host, string redirectUri,
        string[] scopes, string userName)
    {
        // The key fields must all be set before the semaphore lookup and
        // InitializePublicClientApp, because both build their cache keys from m_BaseCacheKey.
        m_Msal = msalUser;
        m_Host = host;
        m_RedirectUri = redirectUri;
        // Both null and empty names map to "temp", so callers that pass either share one set of
        // cache entries and stored data.
        m_UserName = string.IsNullOrEmpty(userName) ? TempUser : userName;
        m_ClientId = clientId;

        // Takes the first label of the host name, e.g. "abc.example.com" gives "abc".
        string tenantName = host.Host.Split('.')[0];
        // Copies the scopes before editing so the caller's array is left unchanged. Only the first
        // scope gets the tenant substitution, and an empty scopes array throws at the indexing
        // below.
        m_Scopes = new string[scopes.Length];
        System.Array.Copy(scopes, m_Scopes, scopes.Length);
        m_Scopes[0] = m_Scopes[0].Replace("[tenantname]", tenantName);

        // Include scope hash in cache key to isolate tokens by scope
        m_BaseCacheKey = "MSAL-" + m_Host.Host + "-" + m_UserName;
        // Sorting first makes the hash independent of scope order, so {"x","y"} and {"y","x"} map
        // to the same token key.
        string scopeHash = GetScopeHash(m_Scopes);
        m_ScopedCacheKey = m_BaseCacheKey + "-token-" + scopeHash;

        Log($"Constructor called. BaseCacheKey: {m_BaseCacheKey}, ScopedCacheKey: {m_ScopedCacheKey}, UserName: {m_UserName}, Scopes: {string.Join(", ", m_Scopes)}");

        // Get or create shared SemaphoreSlim from cache
        string lockKey = m_BaseCacheKey + "-lock";
        m_TokenLock = GetOrCreateSemaphore(lockKey);

        InitializePublicClientApp();
        Log($"Constructor finished. BaseCacheKey: {m_BaseCacheKey}, ScopedCacheKey: {m_ScopedCacheKey}");
    }

    /// <summary>
    /// Creates a short hash of the scopes array for cache key uniqueness.
    /// </summary>
    private static string GetScopeHash(string[] scopes)
    {
        // OrderBy uses the default string comparer, and the sorted values are joined with "|" so
        // that boundaries between scopes affect the hash.
        string[] sorted = scopes.OrderBy(s => s).ToArray();
        string combined = string.Join("|", sorted);

        // Simple polynomial hash
        int hash = 17;
        foreach (char c in combined)
        {
            // In C#'s default unchecked context this multiplication wraps on overflow instead of
            // throwing. For the single scope "a": 17*31 + 97 = 624.
            hash = hash * 31 + c;
        }

        // Formats the int as eight hex digits, so 624 becomes "00000270"; a negative value prints
        // its two's-complement bits.
        return hash.ToString("X8");
    }

    /// <summary>
    /// Gets or creates a shared SemaphoreSlim from the static cache.
    /// </summary>
    private SemaphoreSlim GetOrCreateSemaphore(string key)
    {
        // Lock-free fast path; the lookup is repeated under s_InitLock below because another
        // thread may have created the semaphore in between.
        SemaphoreSlim sem = s_AppCache.Get(key) as SemaphoreSlim;
        if (sem != null)
        {
            Log($"GetOrCreateSemaphore: Retrieved existing SemaphoreSlim. Key: {key}");
            return sem;
        }

        lock (s_InitLock)
        {
            sem = s_AppCache.Get(key) as SemaphoreSlim;
            if (sem != null)
            {
                Log($"GetOrCreateSemaphore: Retrieved existing SemaphoreSlim (after lock). Key: {key}");
                return sem;
            }

            Log($"GetOrCreateSemaphore: Creating NEW SemaphoreSlim. Key: {key}");
            // Initial and maximum count of 1 makes this a mutual-exclusion lock that can be
            // awaited asynchronously.
            sem = new SemaphoreSlim(1, 1);
            // Sliding expiration restarts on every Get, so the semaphore stays cached while the
            // user keeps requesting tokens.
            var policy = new CacheItemPolicy
            {
                SlidingExpiration = TimeSpan.FromMinutes(40)
            };
            s_AppCache.Set(key, sem, policy);
            return sem;
        }
    }

    private void InitializePublicClientApp()
    {
        // Instances with the same base key reuse one client app, and with it the token-cache
        // handlers bound to the instance that built it. Those handlers use the same base key, so
        // the keys they touch match.
        m_PublicClientApp = s_AppCache.Get(m_BaseCacheKey) as IPublicClientApplication;

        if (m_PublicClientApp != null)
        {
            Log($"InitializePublicClientApp: Retrieved existing IPublicClientApplication. Key: {m_BaseCacheKey}");
            return;
        }

        lock (s_InitLock)
        {
            m_PublicClientApp = s_AppCache.Get(m_BaseCacheKey) as IPublicClientApplication;
            if (m_PublicClientApp != null)
            {
                Log($"InitializePublicClientApp: Retrieved existing IPublicClientApplication (after lock). Key: {m_BaseCacheKey}");
                return;
            }

            Log($"InitializePublicClientApp: Creating NEW IPublicClientApplication. Key: {m_BaseCacheKey}");

            // The client targets work, school and personal Microsoft accounts. The true argument
            // makes it validate the authority.
            m_PublicClientApp = PublicClientApplicationBuilder.Create(m_ClientId)
                .WithAuthority(AadAuthorityAudience.AzureAdAndPersonalMicrosoftAccount, true)
                .WithRedirectUri(m_RedirectUri)
                .Build();

            // The handlers are attached, and the cache bytes preloaded, before the app is
            // published to the shared cache, so no other instance can pick up an app without
            // serialization.
            EnableTokenCacheSerialization();
            // Load any pre-existing cache data
            LoadMsalCacheIntoMemory();

            var policy = new CacheItemPolicy
            {
                SlidingExpiration = TimeSpan.FromMinutes(30)
            };
            s_AppCache.Set(m_BaseCacheKey, m_PublicClientApp, policy);
            Log($"InitializePublicClientApp: NEW IPublicClientApplication cached. Key: {m_BaseCacheKey}");
        }
    }

    /// <summary>
    /// Seeds the memory copy of the serialized MSAL cache from slot 2 of the IMsalUser store, so
    /// the first BeforeAccessNotification finds it without reading the store. Empty data stores
    /// nothing, and errors are only logged.
    /// </summary>
    private void LoadMsalCacheIntoMemory()
    {
        try
        {
            string cacheKey = m_BaseCacheKey + "-msalcache";
            var fileData = this.m_Msal.UserInfo(this.m_UserName, 2);
            if (fileData.Length > 0)
            {
                // Set sliding expiration on MSAL raw cache bytes
                var policy = new CacheItemPolicy
                {
                    SlidingExpiration = TimeSpan.FromMinutes(30)
                };
                s_AppCache.Set(cacheKey, fileData, policy);
                Log($"LoadMsalCacheIntoMemory: Loaded {fileData.Length} bytes. Key: {cacheKey}");
            }
        }
        catch (Exception ex)
        {
            Log($"LoadMsalCacheIntoMemory: ERROR - {ex.Message}");
        }
    }

    /// <summary>
    /// Enables token cache serialization using semantic setters.
    /// </summary>
    private void EnableTokenCacheSerialization()
    {
        // MSAL calls these handlers around each use of its user token cache: before access to load
        // the state, after access to persist it.
        ITokenCache userTokenCache = m_PublicClientApp.UserTokenCache;
        userTokenCache.SetBeforeAccess(BeforeAccessNotification);
        userTokenCache.SetAfterAccess(AfterAccessNotification);
        Log("EnableTokenCacheSerialization: Enabled.");
    }

    /// <summary>
    /// Prefers the in-memory bytes. If they are missing or empty it reads slot 2 of the store and
    /// caches the result only when it is non-empty. An exception is logged and swallowed, so MSAL
    /// goes on with whatever its cache already holds.
    /// </summary>
    private void BeforeAccessNotification(TokenCacheNotificationArgs args)
    {
        try
        {
            string cacheKey = m_BaseCacheKey + "-msalcache";

            lock (s_TokenCacheLock)
            {
                var memoryData = s_AppCache.Get(cacheKey) as byte[];
                if (memoryData == null || memoryData.Length == 0)
                {
                    Log($"BeforeAccessNotification: Loading from file. User: {m_UserName}");
                    memoryData = m_Msal.UserInfo(m_UserName, 2);
                    if (memoryData.Length > 0)
                    {
                        var policy = new CacheItemPolicy
                        {
                            SlidingExpiration = TimeSpan.FromMinutes(30)
                        };
                        s_AppCache.Set(cacheKey, memoryData, policy);
                    }
                }
                else
                {
                    Log($"BeforeAccessNotification: Using memory cache. Bytes: {memoryData.Length}");
                }

                if (memoryData != null && memoryData.Length > 0)
                {
                    // Replaces MSAL's in-memory cache state with the stored snapshot; with no
                    // bytes this step is skipped.
                    args.TokenCache.DeserializeMsalV3(memoryData);
                    Log($"BeforeAccessNotification: Deserialized. Bytes: {memoryData.Length}");
                }
            }
        }
        catch (Exception ex)
        {
            Log($"BeforeAccessNotification: ERROR - {ex.Message}");
        }
    }

    /// <summary>
    /// Only saves to cache and file system when HasStateChanged is true.
    /// </summary>
    private void AfterAccessNotification(TokenCacheNotificationArgs args)
    {
        try
        {
            // MSAL sets HasStateChanged only when the access modified the cache, so read-only
            // accesses skip serialization and the store write.
            if (args.HasStateChanged)
            {
                string cacheKey = m_BaseCacheKey + "-msalcache";

                lock (s_TokenCacheLock)
                {
                    // The memory copy and the store write happen under the same lock as the load
                    // in BeforeAccessNotification, so a reader never sees one updated without the
                    // other within this process.
                    byte[] data = args.TokenCache.SerializeMsalV3();
                    var policy = new CacheItemPolicy
                    {
                        SlidingExpiration = TimeSpan.FromMinutes(30)
                    };
                    s_AppCache.Set(cacheKey, data, policy);
                    m_Msal.SaveUserInfo(m_UserName, data, 2);
                    Log($"AfterAccessNotification: State CHANGED. Saved {data.Length} bytes.");
                }
            }
            else
            {
                Log("AfterAccessNotification: State unchanged.");
            }
        }
        catch (Exception ex)
        {
            Log($"AfterAccessNotification: ERROR - {ex.Message}");
        }
    }

    /// <summary>
    /// Returns a cached token only while more than five minutes of validity remain. Past that point
    /// it returns null even if the entry is still in the cache.
    /// </summary>
    private CachedToken GetCachedAccessToken()
    {
        var cached = s_AppCache.Get(m_ScopedCacheKey) as CachedToken;
        if (cached != null)
        {
            if (cached.ExpiresOn > DateTimeOffset.UtcNow.AddMinutes(5))
            {
                Log($"GetCachedAccessToken: HIT. Key: {m_ScopedCacheKey}, Expires: {cached.ExpiresOn}");
                return cached;
            }
        }

        if (cached != null)
        {
            Log($"GetCachedAccessToken: EXPIRED. Key: {m_ScopedCacheKey}, Expires: {cached.ExpiresOn}");
        }
        else
        {
            Log($"GetCachedAccessToken: MISS. Key: {m_ScopedCacheKey}");
        }

        return null;
    }

    /// <summary>
    /// Caches the access token with an absolute expiration.
    /// </summary>
    private void CacheAccessToken(string accessToken, DateTimeOffset expiresOn)
    {
        // Keeps the entry until two minutes before expiry. A token expiring at 10:00 is evicted at
        // 9:58 but is served only until 9:55, because of the five-minute margin in
        // GetCachedAccessToken.
        DateTimeOffset cacheUntil = expiresOn.AddMinutes(-2);

        if (cacheUntil <= DateTimeOffset.UtcNow)
        {
            Log($"CacheAccessToken: Token expires too soon, not caching. Key: {m_ScopedCacheKey}");
            return;
        }

        // ExpiresOn holds the token's real expiry rather than cacheUntil, so the five-minute check
        // measures against the true lifetime.
        var cached = new CachedToken
        {
            AccessToken = accessToken,
            ExpiresOn = expiresOn
        };

        var policy = new CacheItemPolicy
        {
            AbsoluteExpiration = cacheUntil
        };

        s_AppCache.Set(m_ScopedCacheKey, cached, policy);
        Log($"CacheAccessToken: CACHED. Key: {m_ScopedCacheKey}, Expires: {expiresOn}, CacheUntil: {cacheUntil}");
    }

    /// <summary>
    /// Returns an access token or throws AuthenticationFailedException when no token can be had
    /// without interaction and allowUserInteraction is false. Exceptions from MSAL other than
    /// MsalUiRequiredException on the silent path propagate, and the finally block still releases
    /// the semaphore.
    /// </summary>
    internal async Task<string> GetAuthTokenAsync(bool allowUserInteraction = false)
    {
        Log($"GetAuthTokenAsync: Started. ScopedCacheKey: {m_ScopedCacheKey}");

        // Step 1: Check static token cache - lock-free hit check
        var cachedToken = GetCachedAccessToken();
        if (cachedToken != null)
        {
            return cachedToken.AccessToken;
        }

        // Only callers that miss the cache wait here. The re-check below stops a queue of waiters
        // from each calling MSAL after the first one has cached a token.
        await m_TokenLock.WaitAsync();
        Log($"GetAuthTokenAsync: Lock acquired.");
        try
        {
            // Double-check after lock
            cachedToken = GetCachedAccessToken();
            if (cachedToken != null)
            {
                Log($"GetAuthTokenAsync: Found cached token after lock.");
                return cachedToken.AccessToken;
            }

            // Reading accounts triggers BeforeAccessNotification, so this reflects the persisted
            // MSAL cache as well as the client's memory.
            var accounts = await m_PublicClientApp.GetAccountsAsync();
            Log($"GetAuthTokenAsync: Found {accounts.Count()} accounts.");

            if (accounts.Any())
            {
                try
                {
                    Log($"GetAuthTokenAsync: AcquireTokenSilent for scopes: {string.Join(", ", m_Scopes)}");
                    // With several accounts only the first is used. The silent call may refresh
                    // the token through MSAL, and a success is cached in memory and written to
                    // slot 1 of the store.
                    m_AuthResult = await m_PublicClientApp.AcquireTokenSilent(m_Scopes, accounts.FirstOrDefault()).ExecuteAsync();
                    Log($"GetAuthTokenAsync: SUCCESS. Expires: {m_AuthResult.ExpiresOn}, Scopes: {string.Join(", ", m_AuthResult.Scopes)}");
                    CacheAccessToken(m_AuthResult.AccessToken, m_AuthResult.ExpiresOn);
                    SaveTokenToFile(m_AuthResult);
                    return m_AuthResult.AccessToken;
                }
                catch (MsalUiRequiredException ex)
                {
                    // Swallowed so control falls through to the interaction check after the else
                    // block.
                    Log($"GetAuthTokenAsync: MsalUiRequiredException: {ex.Message}");
                }
            }
            else
            {
                Log("GetAuthTokenAsync: No accounts. Trying file cache...");
                // With no MSAL accounts, the token record in slot 1 of the store is the only
                // remaining source.
                var user = LoadTokenFromFile();
                if (user != null)
                {
                    DateTimeOffset expiresIn = user.ExpiresOn;
                    if (expiresIn > DateTimeOffset.UtcNow.AddMinutes(5))
                    {
                        Log($"GetAuthTokenAsync: Valid file token. Expires: {expiresIn}");
                        // Name holds the home account identifier saved by SaveTokenToFile, which
                        // GetAccountAsync accepts. With no name, the stored access token is
                        // returned as-is below.
                        if (!string.IsNullOrEmpty(user.Name))
                        {
                            try
                            {
                                var restoredAccount = await m_PublicClientApp.GetAccountAsync(user.Name);
                                if (restoredAccount != null)
                                {
                                    m_AuthResult = await m_PublicClientApp.AcquireTokenSilent(m_Scopes, restoredAccount).ExecuteAsync();
                                    Log($"GetAuthTokenAsync: Restored account SUCCESS. Expires: {m_AuthResult.ExpiresOn}");
                                    CacheAccessToken(m_AuthResult.AccessToken, m_AuthResult.ExpiresOn);
                                    return m_AuthResult.AccessToken;
                                }
                                else
                                {
                                    Log("GetAuthTokenAsync: Account not found.");
                                    if (!allowUserInteraction)
                                    {
                                        throw new AuthenticationFailedException();
                                    }
                                    return await PerformInteractiveAuthAsync();
                                }
                            }
                            catch (Exception ex)
                            {
                                Log($"GetAuthTokenAsync: Restored account FAILED: {ex.Message}");
                                if (!allowUserInteraction)
                                {
                                    throw new AuthenticationFailedException();
                                }
                                return await PerformInteractiveAuthAsync();
                            }
                        }
                        else
                        {
                            Log($"GetAuthTokenAsync: Returning file token directly.");
                            // The file token is cached without being written back, since it came
                            // from the file.
                            CacheAccessToken(user.AccessToken, user.ExpiresOn);
                            return user.AccessToken;
                        }
                    }
                }
                Log("GetAuthTokenAsync: No valid file token.");
            }

            // Reached when silent acquisition needed UI, or when there was no usable file token.
            if (!allowUserInteraction)
            {
                Log("GetAuthTokenAsync: No token, interaction not allowed.");
                throw new AuthenticationFailedException();
            }

            Log("GetAuthTokenAsync: Falling back to interactive.");
            // Call interactive method directly instead of recursing
            return await PerformInteractiveAuthAsync();
        }
        finally
        {
            m_TokenLock.Release();
            Log($"GetAuthTokenAsync: Lock released.");
        }
    }

    /// <summary>
    /// Assumes the caller holds m_TokenLock, which both callers do; it takes no lock itself. A
    /// success is cached in memory and written to slot 1. Cancellation or failure inside MSAL
    /// surfaces as an exception from ExecuteAsync.
    /// </summary>
    private async Task<string> PerformInteractiveAuthAsync()
    {
        Log($"PerformInteractiveAuthAsync: Starting...");
        var result = await m_PublicClientApp.AcquireTokenInteractive(m_Scopes)
            .WithUseEmbeddedWebView(true)
            .ExecuteAsync();
        if (result != null)
        {
            m_AuthResult = result;
            CacheAccessToken(result.AccessToken, result.ExpiresOn);
            SaveTokenToFile(result);
            Log($"PerformInteractiveAuthAsync: SUCCESS. Expires: {result.ExpiresOn}");
            return result.AccessToken;
        }
        Log("PerformInteractiveAuthAsync: Returned null.");
        throw new Exception("Authentication failed or was canceled");
    }

    /// <summary>
    /// Reads slot 1 of the store and decodes it as an MsalUser. Empty data or any decode or read
    /// error yields null, which GetAuthTokenAsync treats as no file token.
    /// </summary>
    private MsalUser LoadTokenFromFile()
    {
        try
        {
            var fileData = this.m_Msal.UserInfo(this.m_UserName, 1);
            if (fileData.Length > 0)
            {
                MsalUser user = MsalUser.FromBytes(fileData);
                Log($"LoadTokenFromFile: Loaded. Expires: {user.ExpiresOn}");
                return user;
            }
            else
            {
                Log("LoadTokenFromFile: No data.");
            }
        }
        catch (Exception ex)
        {
            Log($"LoadTokenFromFile: ERROR - {ex.Message}");
        }
        return null;
    }

    private void SaveTokenToFile(AuthenticationResult authResult)
    {
        try
        {
            // Name stores HomeAccountId.Identifier, with null-conditional access so a result
            // without an account still saves, with a null name.
            var userTemp = new MsalUser
            {
                AccessToken = authResult.AccessToken,
                IdToken = authResult.IdToken,
                ExpiresOn = authResult.ExpiresOn,
                Name = authResult.Account?.HomeAccountId?.Identifier
            };
            this.m_Msal.SaveUserInfo(this.m_UserName, userTemp.ToBytes(), 1);
            Log($"SaveTokenToFile: Saved. Expires: {authResult.ExpiresOn}");
        }
        catch (Exception ex)
        {
            Log($"SaveTokenToFile: ERROR - {ex.Message}");
        }
    }

    /// <summary>
    /// Holds the per-user semaphore while it tears down state, so no concurrent GetAuthTokenAsync
    /// can use or recreate the old client app in the meantime.
    /// </summary>
    public async Task<string> ForceUserLoginAsync()
    {
        Log($"ForceUserLoginAsync: Starting...");

        await m_TokenLock.WaitAsync();
        try
        {
            string cacheKeyMsal = m_BaseCacheKey + "-msalcache";
            string cacheKeyPublicClient = m_BaseCacheKey;

            // Dropping the app, the MSAL bytes and the token keys makes later instances for this
            // host and user see only the new sign-in.
            s_AppCache.Remove(cacheKeyPublicClient);
            s_AppCache.Remove(cacheKeyMsal);
            s_AppCache.Remove(m_ScopedCacheKey);

            // Clear all scoped token caches for this user
            ClearAllScopedTokens();

            // Writes an empty array through the store with 0 as the third argument, in contrast to
            // slots 1 and 2 used elsewhere.
            m_Msal.SaveUserInfo(this.m_UserName, new byte[0], 0);

            // The new app is built without LoadMsalCacheIntoMemory, since the memory copy was
            // removed above.
            m_PublicClientApp = PublicClientApplicationBuilder.Create(m_ClientId)
                .WithAuthority(AadAuthorityAudience.AzureAdAndPersonalMicrosoftAccount, true)
                .WithRedirectUri(m_RedirectUri)
                .Build();

            EnableTokenCacheSerialization();

            var policy = new CacheItemPolicy
            {
                SlidingExpiration = TimeSpan.FromMinutes(30)
            };
            s_AppCache.Set(m_BaseCacheKey, m_PublicClientApp, policy);
            Log($"ForceUserLoginAsync: New app created and cached.");

            // Interactive auth is called directly, since it does not take the semaphore itself.
            await PerformInteractiveAuthAsync();
        }
        finally
        {
            // The lock is released after the interactive request, so no other caller can cache a
            // token in between.
            m_TokenLock.Release();
        }

        // Runs after the semaphore is released and only if sign-in succeeded.
        UpdateTicketNames();
        // m_AuthResult was set by the interactive request above, which throws if it fails.
        Log($"ForceUserLoginAsync: Completed. Username: {m_AuthResult.Account.Username}");
        return m_AuthResult.Account.Username;
    }

    /// <summary>
    /// Clears all cached tokens that match this user's scoped token keys.
    /// </summary>
    private void ClearAllScopedTokens()
    {
        // Covers every scope set used for this user, not just this instance's scopes, since each
        // token key starts with the base key plus "-token-".
        try
        {
            // MemoryCache doesn't have a native key-prefix removal,
            // so we enumerate and remove keys matching the pattern
            var entries = s_AppCache.ToList();

            var keysToRemove = new System.Collections.Generic.List<string>();
            string prefix = m_BaseCacheKey + "-token-";

            foreach (var entry in entries)
            {
                if (entry.Key.StartsWith(prefix))
                {
                    keysToRemove.Add(entry.Key);
                }
            }

            foreach (string key in keysToRemove)
            {
                s_AppCache.Remove(key);
                Log($"ClearAllScopedTokens: Removed {key}");
            }

            Log($"ClearAllScopedTokens: Removed {keysToRemove.Count} tokens.");
        }
        catch (Exception ex)
        {
            Log($"ClearAllScopedTokens: ERROR - {ex.Message}");
        }
    }

    /// <summary>
    /// Copies slots 1 and 2 stored under "temp" to the signed-in account name, skipping empty
    /// slots, then clears the "temp" entry. This covers data saved while this instance's user name
    /// was "temp". Errors are logged and swallowed, so ForceUserLoginAsync still returns the name.
    /// </summary>
    private void UpdateTicketNames()
    {
        try
        {
            Log($"UpdateTicketNames: Updating to {this.m_AuthResult.Account.Username}");
            for (int attempt = 1; attempt <= 2; ++attempt)
            {
                var data = this.m_Msal.UserInfo(TempUser, attempt);
                if (data.Length > 0)
                {
                    this.m_Msal.SaveUserInfo(this.m_AuthResult.Account.Username, data, attempt);
                }
            }
            this.m_Msal.SaveUserInfo(TempUser, new byte[0], 0);
            Log("UpdateTicketNames: Completed.");
        }
        catch (Exception ex)
        {
            Log($"UpdateTicketNames: ERROR - {ex.Message}");
        }
    }

    // --- Cached Token Container ---
    private class CachedToken
    {
        public string AccessToken { get; set; }
        /// <summary>
        /// The token's real expiry, compared against the current time plus five minutes when
        /// reading.
        /// </summary>
        public DateTimeOffset ExpiresOn { get; set; }
    }

    /// <summary>
    /// Per instance, but normally points at the shared app from the cache. ForceUserLoginAsync
    /// replaces it for this instance only.
    /// </summary>
    private IPublicClientApplication m_PublicClientApp;
    /// <summary>
    /// The last successful result of any acquisition. ForceUserLoginAsync reads its account name
    /// after the interactive sign-in.
    /// </summary>
    private AuthenticationResult m_AuthResult;
}
