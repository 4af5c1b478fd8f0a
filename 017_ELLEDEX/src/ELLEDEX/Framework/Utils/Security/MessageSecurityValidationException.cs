/*
 * Exception for a failed message security validation. It can carry the AES key, IV and message XML
 * as strings, but ToString shows only the message text and omits those fields and any inner
 * exception.
 */
using System;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Message Security Validation Exception
    /// </summary>
    public class MessageSecurityValidationException : Exception
    {
        public string AESKey;
        public string AESIV;
        public string MessageXML;

        /// <summary>
        /// The parameterless constructor leaves all three detail fields null.
        /// </summary>
        public MessageSecurityValidationException() { }
        public MessageSecurityValidationException(string message) : base(message) { }

        public MessageSecurityValidationException(string message, string aesKey, string aesIV, string messageXML)
            : base(message)
        {
            this.AESKey = aesKey;
            this.AESIV = aesIV;
            this.MessageXML = messageXML;
        }

        public MessageSecurityValidationException(string message, Exception innerException) : base(message, innerException) { }

        public MessageSecurityValidationException(string message, Exception innerException,
            string aesKey, string aesIV, string messageXML) : base(message, innerException)
        {
            this.AESKey = aesKey;
            this.AESIV = aesIV;
            this.MessageXML = messageXML;
        }

        public override string ToString()
        {
            return string.Format("MessageSecurityValidationException (Message: {0})",
                Message);
        }
    }
}
