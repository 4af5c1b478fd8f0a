using System;
using System.Security.Cryptography;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Wrapper class around a RSA Asymmetric security provider for encryption and exchange of
    /// information between the agent and the server.
    /// </summary>
    public class MessageSecurityProvider : IDisposable
    {
        /// <summary>
        /// Version of the symmetric AES-256 exchange without signatures, the one a sync request
        /// of version 2 asks for (see MessageSecurity)
        /// </summary>
        public const int Aes256 = 2;

        /// <summary>
        /// SHA-1 OID passed to SignHash and VerifyHash, looked up once per process.
        /// </summary>
        private static readonly string _oid;
        private readonly RSACryptoServiceProvider _provider;
        private bool _disposed;
        private int _version;

        static MessageSecurityProvider()
        {
            // Get our OID (we only need to do this once through the life of the process)
            _oid = CryptoConfig.MapNameToOID("SHA1");
        }

        /// <summary>
        /// Creates a 2048-bit RSA key, replaced by the supplied key XML when one is given. With
        /// initializeRSA false, every RSA method throws InvalidOperationException.
        /// </summary>
        public MessageSecurityProvider(int version, string key = null, bool initializeRSA = true)
        {
            SetVersion(version);

            if (initializeRSA)
            {
                _provider = new RSACryptoServiceProvider(2048);

                if (!string.IsNullOrWhiteSpace(key))
                    _provider.FromXmlString(key);

                // Keeps the key out of persistent CSP storage.
                _provider.PersistKeyInCsp = false;
            }
        }

        public int Version
        {
            get { return _version; }
        }

        private void SetVersion(int version)
        {
            _version = version;
        }

        /// <summary>Encrypt data</summary>
        /// <param name="data">Data to encrypt</param>
        public byte[] Encrypt(byte[] data)
        {
            if (_provider == null)
                throw new InvalidOperationException("No provider loaded.");

            // OAEP padding. With a 2048-bit key and OAEP over SHA-1, at most 256 − 2×20 − 2 = 214
            // bytes fit per call.
            return _provider.Encrypt(data, true);
        }

        /// <summary>Decrypt data</summary>
        /// <param name="data">Encrypted data to decrypt</param>
        public byte[] Decrypt(byte[] data)
        {
            if (_provider == null)
                throw new InvalidOperationException("No provider loaded.");

            return _provider.Decrypt(data, true);
        }
        
        /// <summary>Signs a hash using the MessageSecurityProvider</summary>
        /// <param name="data">The data to sign</param>
        /// <returns>The encrypted signature</returns>
        public byte[] Sign(byte[] data)
        {
            if (_provider == null)
                throw new InvalidOperationException("No provider loaded.");

            using (SHA1Managed sha1 = new SHA1Managed())
            {
                // Signs the SHA-1 hash of the data, so VerifySignature must hash the same bytes.
                return _provider.SignHash(sha1.ComputeHash(data), _oid);
            }
        }

        /// <summary>Verifies a signature for a hash from a remote client</summary>
        /// <param name="data">The signed data</param>
        /// <param name="signature">The signature to verify</param>
        /// <returns>True if the signature is valid</returns>
        public bool VerifySignature(byte[] data, byte[] signature)
        {
            if (_provider == null)
                throw new InvalidOperationException("No provider loaded.");

            using (SHA1Managed sha1 = new SHA1Managed())
            {
                return _provider.VerifyHash(sha1.ComputeHash(data), _oid, signature);
            }
        }

        /// <summary>Exports our key as a string</summary>
        public string Export(bool includePrivateKey)
        {
            if (_provider == null)
                throw new InvalidOperationException("No provider loaded.");

            return _provider.ToXmlString(includePrivateKey);
        }

        /// <summary>
        /// IDispose implementation
        /// </summary>
        public void Dispose()
        {
            // Repeated calls do nothing. Clear releases the key material before disposal.
            if (_disposed)
                return;

            _disposed = true;

            if (_provider != null)
            {
                _provider.Clear();
                _provider.Dispose();
            }
        }
    }
}
