using System;

namespace ActivationShared
{
    /// <summary>
    /// The licence files' cipher. Its key belongs to the licence issuer and is not part of this
    /// build, so nothing is encrypted and no licence or activation file can be read: every call
    /// refuses, and the callers report the file as unusable (the product stays unlicensed).
    /// </summary>
    public static class Crypt
    {
        public class DecryptException : Exception
        {
            public DecryptException(string message) : base(message) { }
        }

        public static string Encrypt(byte[] clearData)
        {
            throw new InvalidOperationException("The licence cipher is not available.");
        }

        public static byte[] Decrypt(string encryptedData)
        {
            throw new DecryptException("The licence cipher is not available.");
        }
    }
}
