using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ELLEDEX.Framework.Utils
{
    /// <summary>
    /// Password-based encryption of text and salted hashes of text.
    /// </summary>
    public class Encryption
    {
        private const int SALT_LENGTH = 16;
        private const int ITERATIONS = 1000;

        /// <summary>
        /// Encrypts UTF-8 text with AES-256 (CBC, PKCS7). The key and IV are derived from the
        /// password and a random 16-byte salt (PBKDF2, 1000 rounds); the result is base64 of the
        /// salt followed by the cipher text, so the same text encrypts differently each time.
        /// Without a password the key is derived from an empty one.
        /// </summary>
        public static string Encrypt(string plainText, string password = null)
        {
            byte[] salt = new byte[SALT_LENGTH];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            using (Aes aes = CreateAes(password, salt))
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(salt, 0, salt.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(plainText);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Reverses Encrypt with the same password. A wrong password or damaged text throws
        /// CryptographicException (or, rarely, gives other text).
        /// </summary>
        public static string Decrypt(string cipherText, string password = null)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            if (data.Length < SALT_LENGTH)
                throw new CryptographicException("Encrypted text is too short.");

            byte[] salt = new byte[SALT_LENGTH];
            Buffer.BlockCopy(data, 0, salt, 0, SALT_LENGTH);

            using (Aes aes = CreateAes(password, salt))
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(data, SALT_LENGTH, data.Length - SALT_LENGTH);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// MD5 of the UTF-8 text followed by the salt, as 32 lower-case hex characters.
        /// </summary>
        public static string HashStringMD5(string value, string salt = null)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Hash(md5, value, salt);
            }
        }

        /// <summary>
        /// SHA-1 of the UTF-8 text followed by the salt, as 40 lower-case hex characters.
        /// </summary>
        public static string HashStringSHA1(string value, string salt = null)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return Hash(sha, value, salt);
            }
        }

        /// <summary>
        /// SHA-256 of the UTF-8 text followed by the salt, as 64 lower-case hex characters.
        /// </summary>
        public static string HashStringSHA256(string value, string salt = null)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Hash(sha, value, salt);
            }
        }

        /// <summary>
        /// SHA-512 of the UTF-8 text followed by the salt, as 128 lower-case hex characters.
        /// </summary>
        public static string HashStringSHA512(string value, string salt = null)
        {
            using (SHA512 sha = SHA512.Create())
            {
                return Hash(sha, value, salt);
            }
        }

        private static string Hash(HashAlgorithm algorithm, string value, string salt)
        {
            byte[] hash = algorithm.ComputeHash(Encoding.UTF8.GetBytes(value + salt));

            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password ?? string.Empty), salt, ITERATIONS))
            {
                Aes aes = Aes.Create();
                aes.KeySize = 256;
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
                return aes;
            }
        }
    }
}
