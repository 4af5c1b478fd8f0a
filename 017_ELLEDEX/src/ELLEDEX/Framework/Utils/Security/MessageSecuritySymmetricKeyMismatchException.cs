/*
 * Exception for a symmetric key mismatch with the server. It carries the request and response key
 * pairs and the agent token as public fields, which the thrower sets after construction because no
 * constructor takes them. ToString reports the token and only the byte lengths of each key and IV,
 * never the key bytes themselves.
 */
using System;
using System.Text;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Exception thrown when a symmetric key mismatch occurs between us and the server.
    /// </summary>
    public class MessageSecuritySymmetricKeyMismatchException : Exception
    {
        public SymmetricKeyPair RequestPair;
        public SymmetricKeyPair ResponsePair;
        public string AgentToken;

        /// <summary>
        /// Both shorter constructors chain down to the base one, so the message and inner exception
        /// may be null.
        /// </summary>
        public MessageSecuritySymmetricKeyMismatchException() : this(null, null) { }

        public MessageSecuritySymmetricKeyMismatchException(string message) : this(message, null) { }

        public MessageSecuritySymmetricKeyMismatchException(string message, Exception innerException) : base(message, innerException) { }

        private static void ShowKeyBits(byte[] bits, StringBuilder sb)
        {
            if (bits == null)
            {
                sb.Append("(null)");
                return;
            }

            // Example: a 32-byte key is shown as "32 bytes".
            sb.Append(bits.Length).Append(" bytes");
        }

        private static void ShowKeyBits(SymmetricKeyPair pair, StringBuilder sb)
        {
            sb.Append("[pair=");
            if (pair == null)
            {
                sb.Append("(null)");
            }
            else
            {
                // Example output for a pair with a 32-byte key and a 16-byte IV: "[pair=key=32
                // bytes,IV=16 bytes;".
                sb.Append("key=");
                ShowKeyBits(pair.Key, sb);
                sb.Append(",IV=");
                ShowKeyBits(pair.IV, sb);
                sb.Append(';');
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("MessageSecuritySymmetricKeyMismatchException [token=");

            sb.Append(this.AgentToken);
            sb.Append(",requestBits=");
            ShowKeyBits(this.RequestPair, sb);
            sb.Append(",responseBits=");
            ShowKeyBits(this.ResponsePair, sb);
            sb.Append('.');

            return sb.ToString();
        }
    }
}
