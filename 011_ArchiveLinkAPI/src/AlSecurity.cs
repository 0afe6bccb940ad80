/*
 * Produces DER-encoded CMS (PKCS#7) signatures over byte arrays using the key and certificate from
 * AlCertificateHolder, and exposes a selectable identity string. Both signing methods build the
 * same SHA1withDSA signer; SignString emits a detached signature without certificates, while
 * SignStringWithCertStore encapsulates the content and embeds the signer certificate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using System.IO;

using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509.Extension;
using Org.BouncyCastle.X509.Store;
using Org.BouncyCastle.X509;

using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Prng;

using Org.BouncyCastle.Cms;


namespace ArchiveLinkAPI
{
    /// <summary>
    /// Authentication utilities for certificate-based signing
    /// </summary>
    internal  class AlSecurity
    {
        /// <summary>
        /// Index of the active authentication ID
        /// </summary>
        public static int authIdKey = 1;
        
        /// <summary>
        /// Array of authentication IDs
        /// </summary>
        internal static string[] AuthId = new string[]
        {
            "CN=NORTHWIND-TRADERS",
            "CN=northwind-archivelink,OU=development,O=NorthwindTradersLtd,L=Springfield,SP=Region,C=DE"
        };

        /// <summary>
        /// Get the current authentication ID
        /// </summary>
        internal static string getAuthId()
        {
            // authIdKey is public and mutable; any value other than 0 or 1 makes this throw
            // IndexOutOfRangeException.
            return AuthId[authIdKey];
        }

        /// <summary>
        /// Sign a string using the certificate holder
        /// </summary>
        internal static byte[] SignString(byte[] encryptBytes)
        {
            AsymmetricKeyParameter CAKey = AlCertificateHolder.get().PrivateKey;
            Org.BouncyCastle.X509.X509Certificate cert = AlCertificateHolder.get().Certificate;

            // DSA needs fresh randomness for every signature, so the factory gets a SecureRandom.
            SecureRandom random = new SecureRandom(new CryptoApiRandomGenerator());

            // The holder's private key must be a DSA key for this algorithm, or the signer cannot
            // be built.
            ISignatureFactory signatureFactory = new Asn1SignatureFactory("SHA1withDSA", CAKey, random);

            CmsSignedDataGenerator generator = new CmsSignedDataGenerator();

            SignerInfoGeneratorBuilder builder = new SignerInfoGeneratorBuilder();
            // The certificate identifies the signer in SignerInfo but is not added to the output.
            generator.AddSignerInfoGenerator(builder.Build(signatureFactory, cert));
            
            CmsProcessable data = new CmsProcessableByteArray(encryptBytes);            
            
            // Passing false leaves the content out, so a verifier must supply the original bytes
            // separately.
            return generator.Generate(data, false).GetEncoded("DER");
        }

        /// <summary>
        /// Sign a string using a certificate store
        /// </summary>
        internal static byte[] SignStringWithCertStore(byte[] encryptBytes)
        {
            AsymmetricKeyParameter CAKey = AlCertificateHolder.get().PrivateKey;
            Org.BouncyCastle.X509.X509Certificate cert = AlCertificateHolder.get().Certificate;
            

            IList certList = new ArrayList();
            certList.Add(cert);
            // AddCertificates takes a store, so the single certificate is wrapped in a collection
            // store.
            IX509Store certs = X509StoreFactory.Create("Certificate/Collection",
                               new X509CollectionStoreParameters(certList));

            
            SecureRandom random = new SecureRandom(new CryptoApiRandomGenerator());

            ISignatureFactory signatureFactory = new Asn1SignatureFactory("SHA1withDSA", CAKey, random);

            CmsSignedDataGenerator generator = new CmsSignedDataGenerator();
            generator.AddSignerInfoGenerator(new SignerInfoGeneratorBuilder().Build(signatureFactory, cert));
            generator.AddCertificates(certs);

            CmsProcessable data = new CmsProcessableByteArray(encryptBytes);
            
            // Passing true embeds the content, and with the added certificate the output verifies
            // on its own.
            return generator.Generate(data, true).GetEncoded("DER");
        }
         
    }


}
