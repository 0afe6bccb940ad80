// Stand-in for System.DirectoryServices.AccountManagement (the .NET Framework's Active Directory principals),
// which Mono lacks: the members EvlaNia and MetaServer call, with the framework's signatures. No directory can be reached
// from here, so opening a principal context (and UserPrincipal.Current, which opens one) fails as the framework
// does when no domain controller answers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType { Machine = 0, Domain = 1, ApplicationDirectory = 2 }

    public enum IdentityType { SamAccountName = 0, Name = 1, UserPrincipalName = 2, DistinguishedName = 3, Sid = 4, Guid = 5 }

    public class PrincipalException : SystemException
    {
        public PrincipalException(string message) : base(message) { }
    }

    public class PrincipalServerDownException : PrincipalException
    {
        public PrincipalServerDownException(string message) : base(message) { }
    }

    public class NoMatchingPrincipalException : PrincipalException
    {
        public NoMatchingPrincipalException(string message) : base(message) { }
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType) : this(contextType, null) { }

        public PrincipalContext(ContextType contextType, string name)
        {
            throw new PrincipalServerDownException("The server could not be contacted.");
        }

        public void Dispose() { }
    }

    public abstract class Principal : IDisposable
    {
        public string Name { get; set; }
        public string SamAccountName { get; set; }

        public bool IsMemberOf(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            throw new PrincipalServerDownException("The server could not be contacted.");
        }

        public PrincipalSearchResult<Principal> GetGroups()
        {
            throw new PrincipalServerDownException("The server could not be contacted.");
        }

        public void Dispose() { }
    }

    public abstract class AuthenticablePrincipal : Principal { }

    public class UserPrincipal : AuthenticablePrincipal
    {
        public static UserPrincipal Current => FindByIdentity(new PrincipalContext(ContextType.Domain), Environment.UserName);

        public static new UserPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            throw new PrincipalServerDownException("The server could not be contacted.");
        }

        public PrincipalSearchResult<Principal> GetAuthorizationGroups()
        {
            throw new PrincipalServerDownException("The server could not be contacted.");
        }
    }

    public class GroupPrincipal : Principal
    {
        public PrincipalCollection Members { get; } = new PrincipalCollection();

        public static new GroupPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            throw new PrincipalServerDownException("The server could not be contacted.");
        }
    }

    public class PrincipalCollection : ICollection<Principal>
    {
        private readonly List<Principal> m_Items = new List<Principal>();
        public int Count => m_Items.Count;
        public bool IsReadOnly => false;
        public void Add(Principal principal) => m_Items.Add(principal);
        public void Clear() => m_Items.Clear();
        public bool Contains(Principal principal) => m_Items.Contains(principal);
        public void CopyTo(Principal[] array, int index) => m_Items.CopyTo(array, index);
        public bool Remove(Principal principal) => m_Items.Remove(principal);
        public IEnumerator<Principal> GetEnumerator() => m_Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => m_Items.GetEnumerator();
    }

    public class PrincipalSearchResult<T> : IEnumerable<T>, IDisposable
    {
        public IEnumerator<T> GetEnumerator() { yield break; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }
}
