/*
 * Reads a signing certificate and its private key from the PKCS#12 file al-cert.p12 beside the
 * executing assembly and shares them through one lazily created instance. get reads the file on
 * its first successful call and returns the cached object after that.
 */
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.X509;

namespace ArchiveLinkAPI
{
    internal class AlCertificateHolder
    {
        private static AlCertificateHolder instance = null;
        public static AlCertificateHolder get()
        {
            if (instance != null) return instance;

            AlCertificateHolder result = new AlCertificateHolder();
            result.readCertificates();
            // The instance is stored only after reading succeeds, so a failed read throws and the
            // next call to get tries again.
            instance = result;
            return instance;
        }
        public Org.BouncyCastle.X509.X509Certificate Certificate { get; internal set; }
        public AsymmetricKeyParameter PrivateKey { get; internal set; }
        private void readCertificates()
        {
            string file = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "al-cert.p12");
            string pin = "<p12-password>";

            Pkcs12Store store;
            using (FileStream keyFile = File.OpenRead(file))
            {
                store = new Pkcs12Store(keyFile, pin.ToCharArray());
            }

            // Every key entry overwrites both properties, so the last one in alias order wins;
            // with no key entry, both stay null.
            foreach (string alias in store.Aliases)
            {
                if (store.IsKeyEntry(alias))
                {
                    // This entry has a certificate and private key for signing.
                    AsymmetricKeyEntry keyEntry = store.GetKey(alias);
                    PrivateKey = keyEntry.Key;
                    X509CertificateEntry[] certEntries = store.GetCertificateChain(alias);
                    // The chain's first entry is taken as the certificate that belongs to the
                    // private key.
                    Certificate = certEntries[0].Certificate;

                }
            }
        }
    }
}
