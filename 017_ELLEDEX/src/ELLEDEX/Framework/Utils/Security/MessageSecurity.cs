/*
 * Builds and opens SecureMessage payloads, with the scheme chosen by the remote provider's
 * version. At version 0 or below, a fresh AES key and IV are made for each message, sent
 * RSA-encrypted for the remote provider, and the ciphertext is signed with the local provider.
 * Version 1 uses a shared SymmetricKeyPair and still signs. Version 2 and above use the shared
 * pair with no signature. The public Encrypt and Decrypt methods choose the path and pass the work
 * to private Rijndael helpers, which base64-encode the payload before encryption.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Establishes the secure channel between the agent and the server across versions
    /// </summary>
    public class MessageSecurity
    {
        private readonly MessageSecurityProvider _localProvider;
        private readonly MessageSecurityProvider _remoteProvider;
        private readonly Action<Exception> _logAction;
        /// <summary>
        /// Null when the remote version is below 1; otherwise holds the shared AES key and IV used
        /// for both directions.
        /// </summary>
        private SymmetricKeyPair _keyPair;
        private bool _keyPairChanged;

        /// <summary>
        /// MessageSecurity constructor.  Creates the message security object
        /// </summary>
        /// <param name="localProvider">Local message security provider</param>
        /// <param name="remoteProvider">Remote message security provider</param>
        /// <param name="keyPair">Symmetric Key Pair</param>
        /// <param name="logAction">Logging Action</param>
        public MessageSecurity(MessageSecurityProvider localProvider, MessageSecurityProvider remoteProvider, SymmetricKeyPair keyPair, Action<Exception> logAction = null)
        {
            if (localProvider == null)
                throw new ArgumentNullException("localProvider", "Local message security provider cannot be null");

            if (remoteProvider == null)
                throw new ArgumentNullException("remoteProvider", "Remote message security provider cannot be null");

            // A shared key pair is needed only from version 1 upward; at version 0 or below,
            // KeyPair stays null and each message carries its own key.
            if (remoteProvider.Version >= 1)
            {
                if (keyPair == null)
                    throw new ArgumentNullException("keyPair", "Unable to initialize symmetric message security.  Missing symmetric key pair.");

                if (keyPair.Key == null)
                    throw new Exception("Key cannot be null.");

                if (keyPair.IV == null)
                    throw new Exception("IV cannot be null.");

                this.KeyPair = keyPair;
            }

            _localProvider = localProvider;
            _remoteProvider = remoteProvider;
            _logAction = logAction;
        }


        /// <summary>
        /// Local version
        /// </summary>
        public int LocalVersion
        {
            get { return _localProvider.Version; }
        }

        /// <summary>
        /// Remote provider version
        /// </summary>
        public int RemoteVersion
        {
            get { return _remoteProvider.Version; }
        }

        /// <summary>
        /// Symmetric key pair object
        /// </summary>
        public SymmetricKeyPair KeyPair
        {
            get { return _keyPair; }
            private set { _keyPair = value; }
        }

        /// <summary>
        /// Indicates if our key pair changed as a result of the encryption/decryption
        /// </summary>
        public bool KeyPairChanged
        {
            get { return _keyPairChanged; }
            set { _keyPairChanged = value; }
        }

        /// <summary>Encrypt our data to send</summary>
        public SecureMessage Encrypt(byte[] data, bool validateData)
        {
            if (data == null || data.Length == 0)
                throw new ArgumentNullException("data", "Data cannot be null");

            // Create the new message object
            SecureMessage secureMessage = new SecureMessage();

            // Version 0 or below means the remote side expects a key for each message, so the
            // helper generates one and returns it through the out parameters.
            bool backwardCompat = (_remoteProvider.Version <= 0);

            // Encrypt our data with our AES key
            byte[] aesKey;
            byte[] aesIV;

            secureMessage.Data = Encrypt(data, out aesKey, out aesIV, backwardCompat);

            // Only in this mode are the key and IV RSA-encrypted with the remote provider, so
            // reading them needs the matching private key.
            if (backwardCompat)
            {
                // Encrypt the AES key and IV to be sent over the wire
                secureMessage.EncryptedKey = _remoteProvider.Encrypt(aesKey);
                secureMessage.EncryptedIv = _remoteProvider.Encrypt(aesIV);
            }

            // create a signature
            if (_remoteProvider.Version < 2)
                secureMessage.Signature = _localProvider.Sign(secureMessage.Data);

            // At this point Data is always set, the encrypted key and IV only for version 0 or
            // below, and Signature only for versions below 2, computed over the ciphertext rather
            // than the plaintext.
            return secureMessage;
        }

        /// <summary>
        /// Decrypt a secure message
        /// </summary>
        /// <param name="secureMessage">Secure Message to decrypt</param>
        /// <returns>Decrypted string</returns>
        public string Decrypt(SecureMessage secureMessage)
        {
            if (secureMessage == null)
                throw new ArgumentNullException("secureMessage", "Secure message cannot be null");

            if (secureMessage.Data == null)
                throw new Exception("Secure message data cannot be null");

            // These checks mirror Encrypt: versions below 2 must carry a signature, and version 0
            // or below must also carry both encrypted key parts.
            if (_remoteProvider.Version < 2 && secureMessage.Signature == null)
                throw new Exception("Secure message signature cannot be null");

            if (_remoteProvider.Version <= 0)
            {
                if (secureMessage.EncryptedKey == null)
                    throw new Exception("Secure message key pair cannot be null");

                if (secureMessage.EncryptedIv == null)
                    throw new Exception("Secure message key IV cannot be null");
            }

            // verify the signature
            if (_remoteProvider.Version < 2)
            {
                // The signature covers the ciphertext, so it is checked with the remote provider's
                // key before any decryption is tried.
                if (!_remoteProvider.VerifySignature(secureMessage.Data, secureMessage.Signature))
                    throw new Exception("Secure message signature verification failed");
            }

            // Decrypt our keys with our private provider
            byte[] aesKey;
            byte[] aesIV;

            // Version 0 or below recovers the key and IV for this message with the local private
            // key; later versions use the shared pair checked in the constructor.
            if (_remoteProvider.Version <= 0)
            {
                aesKey = _localProvider.Decrypt(secureMessage.EncryptedKey);
                aesIV = _localProvider.Decrypt(secureMessage.EncryptedIv);
            }
            else
            {
                aesKey = this.KeyPair.Key;
                aesIV = this.KeyPair.IV;
            }

            // The result is the base64 text that the encrypting side produced, so callers still
            // have to decode it to get the original bytes.
            return Decrypt(secureMessage, aesKey, aesIV);
        }

        /// <summary>Encrypts data using AES</summary>
        private byte[] Encrypt(byte[] data, out byte[] key, out byte[] iv, bool generateKeyPair)
        {
            // With a shared pair, empty arrays are also rejected here; the constructor checks only
            // for null.
            if (!generateKeyPair)
            {
                if (this.KeyPair.Key == null || this.KeyPair.Key.Length == 0)
                    throw new Exception("Key cannot be null or empty.");

                if (this.KeyPair.IV == null || this.KeyPair.IV.Length == 0)
                    throw new Exception("IV cannot be null or empty.");
            }

            using (RijndaelManaged aes = new RijndaelManaged())
            {
                if (generateKeyPair)
                {
                    // Fresh key material from this Rijndael instance, used for a single message
                    // and returned to the caller for RSA wrapping.
                    SymmetricKeyPair kp = SymmetricKeyPair.Generate(aes);
                    aes.Key = kp.Key;
                    aes.IV = kp.IV;
                }
                else
                {
                    aes.Key = this.KeyPair.Key;
                    aes.IV = this.KeyPair.IV;
                }

                // Zero padding fills the last 16-byte block with zero bytes instead of recording a
                // padding length; Decrypt strips those zeros afterward.
                aes.Padding = PaddingMode.Zeros;
                using (var encr = aes.CreateEncryptor(aes.Key, aes.IV))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms, encr, CryptoStreamMode.Write))
                        {
                            using (StreamWriter sw = new StreamWriter(cs))
                            {
                                // The bytes actually encrypted are the base64 text of data, which
                                // contains no zero characters, so the padding can be removed
                                // without losing content.
                                string str = Convert.ToBase64String(data);
                                sw.Write(str);
                            }
                            // Disposing the writer also disposes the CryptoStream, which writes
                            // the final padded block first, so ms already holds the full
                            // ciphertext; ToArray still works on the closed MemoryStream.
                            byte[] ret = ms.ToArray();
                            key = aes.Key;
                            iv = aes.IV;
                            return ret;
                        }
                    }
                }
            }
        }

        private static string Decrypt(SecureMessage secureMessage, byte[] aesKey, byte[] aesIV)
        {
            string str;
            // Decrypt message here
            using (RijndaelManaged aesAlg = new RijndaelManaged())
            {
                aesAlg.Key = aesKey;
                aesAlg.IV = aesIV;
                aesAlg.Padding = PaddingMode.Zeros;
                using (var decr = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV))
                {
                    using (MemoryStream ms = new MemoryStream(secureMessage.Data))
                    {
                        using (CryptoStream cs = new CryptoStream(ms, decr, CryptoStreamMode.Read))
                        {
                            using (StreamReader sw = new StreamReader(cs))
                            {
                                // The decrypted text still ends in the zero characters that the
                                // padding added.
                                str = sw.ReadToEnd();
                            }
                        }
                    }
                }
            }

            // remove padded elements
            if (!string.IsNullOrWhiteSpace(str))
            {
                // Example: a 20-character base64 payload is encrypted as 32 bytes, 20 characters
                // plus 12 zeros; removing the zeros leaves the original 20.
                str = str.Replace("\0", string.Empty);

                // restore base64 padding up to a whole group of 4; a full group gets none
                str = str.PadRight((str.Length + 3) / 4 * 4, '=');
            }

            // Null, empty or whitespace-only text is returned unchanged, without stripping or
            // padding.
            return str;
        }
    }
}
