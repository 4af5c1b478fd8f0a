using System;
using System.Security.Cryptography;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// The AES key and IV shared by the agent and the server for symmetric message security
    /// (remote provider version 1 and up).
    /// </summary>
    public class SymmetricKeyPair
    {
        /// <summary>
        /// Length in bytes of the IV, one AES block.
        /// </summary>
        private const int IV_LENGTH = 16;

        public byte[] Key { get; set; }

        public byte[] IV { get; set; }

        /// <summary>
        /// Makes a new random key and IV with the given algorithm, at its current key and block size.
        /// </summary>
        /// <param name="algorithm">Symmetric algorithm</param>
        public static SymmetricKeyPair Generate(SymmetricAlgorithm algorithm)
        {
            algorithm.GenerateKey();
            algorithm.GenerateIV();

            return new SymmetricKeyPair { Key = algorithm.Key, IV = algorithm.IV };
        }

        /// <summary>
        /// Reads the pair sent by the server: base64 of the key bytes followed by the 16 IV bytes,
        /// encrypted with the public key of the local provider, which decrypts it.
        /// </summary>
        /// <param name="provider">Local message security provider, holding the private key</param>
        /// <param name="data">Encrypted pair, base64</param>
        public static SymmetricKeyPair Deserialize(MessageSecurityProvider provider, string data)
        {
            byte[] bits = provider.Decrypt(Convert.FromBase64String(data));

            if (bits.Length <= IV_LENGTH)
                throw new Exception("Symmetric key pair is too short.");

            byte[] key = new byte[bits.Length - IV_LENGTH];
            byte[] iv = new byte[IV_LENGTH];
            Buffer.BlockCopy(bits, 0, key, 0, key.Length);
            Buffer.BlockCopy(bits, key.Length, iv, 0, IV_LENGTH);

            return new SymmetricKeyPair { Key = key, IV = iv };
        }
    }
}
