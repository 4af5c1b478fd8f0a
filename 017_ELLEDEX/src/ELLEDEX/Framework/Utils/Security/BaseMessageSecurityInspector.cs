using System;
using System.IO;
using System.Security;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Base Message Security Inspector
    /// </summary>
    public abstract class BaseMessageSecurityInspector
    {
        /// <summary>
        /// Enable validations
        /// </summary>
        protected readonly bool EnableValidations;

        /// <summary>
        /// Client token header. The client inspector sets it on every request and adds the server
        /// token only when the remote version is below 2.
        /// </summary>
        protected const string CLIENT_TOKEN_HEADER_NAME = "X-Jalnelin-CToken";
        protected const string SERVER_TOKEN_HEADER_NAME = "X-Jalnelin-SToken";

        /// <summary>
        /// Turns body XML into bytes when a message is rebuilt.
        /// </summary>
        protected static readonly Encoding encoding;
        private static readonly XmlDictionaryReaderQuotas quotas;

        #region Constructor

        protected BaseMessageSecurityInspector(bool enableValidations)
        {
            this.EnableValidations = enableValidations;
        }

        static BaseMessageSecurityInspector()
        {
            // define the XML dictionary reader quotas for new message creation (used to overcome default buffering limit)
            quotas = new XmlDictionaryReaderQuotas();
            // Each reader limit is 5 × 1024 × 1024 = 5,242,880, so large bodies can be rebuilt.
            // Nesting deeper than 32 levels fails to read. These quotas apply only to readers
            // created here.
            quotas.MaxStringContentLength = 1024 * 1024 * 5; // 5 MB
            quotas.MaxArrayLength = 1024 * 1024 * 5;
            quotas.MaxBytesPerRead = 1024 * 1024 * 5;
            quotas.MaxNameTableCharCount = 1024 * 1024 * 5;
            quotas.MaxDepth = 32;

            encoding = Encoding.UTF8;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Inverse of EncryptMessage. A body whose outer element is not "Z" is passed through
        /// unencrypted but still rebuilt. A "Z" element holds base64 of a serialized SecureMessage.
        /// </summary>
        protected Message DecryptMessage(Message source, MessageSecurity security)
        {
            // If the message is empty or a fault then do not process it
            if (source.IsEmpty || source.IsFault)
                return source;

            // Get a copy of the contents inside as a stringified XML document
            XmlDictionaryReader reader = source.GetReaderAtBodyContents();
            // Mono hands the reader over before its first node; move it onto the body element
            reader.MoveToContent();

            byte[] messageBytes;

            if (reader.Name != "Z")
            {
                messageBytes = encoding.GetBytes(reader.ReadOuterXml());
            }
            else
            {
                // Read the interior and convert data to a string so we can deserialize it
                string messageString = reader.ReadElementContentAsString();

                // An empty "Z" element returns null rather than the source message.
                if (messageString.Length == 0)
                    return null;

                // Deserialize the secure message
                SecureMessage secureMessage;
                
                try
                {
                    secureMessage = SecureMessage.Deserialize(Convert.FromBase64String(messageString));
                }
                catch (Exception ex)
                {
                    throw new Exception("Unable to read encrypted SecureMessage content for this message.", ex);
                }

                // Decrypt the message to retrieve a stringified XML document
                try
                {
                    // Decrypt returns base64 text of the original body bytes, because the encrypt
                    // side base64-encodes the payload before AES.
                    messageBytes = Convert.FromBase64String(security.Decrypt(secureMessage));
                }
                catch (Exception ex)
                {
                    throw new Exception("Unable to decrypt SecureMessage content with ciphertext: " + messageString + " and V: " + security.RemoteVersion, ex);
                }
            }

            // Create a new message that uses that XML
            XmlDictionaryReader decMessageReader = XmlDictionaryReader.CreateTextReader(new MemoryStream(messageBytes), quotas);
            // Headers and properties are copied next so the rebuilt message keeps its addressing
            // and HTTP properties.
            Message decMessage = Message.CreateMessage(source.Version, null, decMessageReader);

            // Copy any properties from the original message
            decMessage.Headers.CopyHeadersFrom(source.Headers);
            decMessage.Properties.CopyProperties(source.Properties);

            return decMessage;
        }

        /// <summary>
        /// Will encrypt a message using the encryption handler specified
        /// </summary>
        /// <param name="source">Original source XML</param>
        /// <param name="security">Message security</param>
        /// <returns>New encrypted XML message</returns>
        protected Message EncryptMessage(Message source, MessageSecurity security)
        {
            // If the message is empty or a fault then do not process it
            if (source.IsEmpty || source.IsFault)
                return source;

            // Get a copy of the contents inside as a stringified XML document
            XmlDictionaryReader reader = source.GetReaderAtBodyContents();
            // Mono hands the reader over before its first node; move it onto the body element
            reader.MoveToContent();
            // The whole body element, outer tag included, is encrypted, so the decrypt side can
            // rebuild the body from the bytes alone.
            byte[] messageBuffer = Encoding.UTF8.GetBytes(reader.ReadOuterXml());

            // encrypt data
            SecureMessage secureMessage = security.Encrypt(messageBuffer, EnableValidations);

            // Create a WCF message out of it
            MemoryStream encMessageStream = new MemoryStream();
            // The serialized SecureMessage goes as base64 content of a "Z" element, the name
            // DecryptMessage checks for.
            XmlDictionaryWriter encMessageWriter = XmlDictionaryWriter.CreateBinaryWriter(encMessageStream);
            encMessageWriter.WriteStartElement("Z");
            byte[] secureMessageData = secureMessage.Serialize();
            encMessageWriter.WriteBase64(secureMessageData, 0, secureMessageData.Length);
            encMessageWriter.WriteEndElement();
            encMessageWriter.Flush();
            // Rewind so the reader starts at the first written byte. The stream stays open because
            // the new message reads from it later.
            encMessageStream.Position = 0;

            // Create a new message that uses that encrypted data
            XmlDictionaryReader encMessageReader = XmlDictionaryReader.CreateBinaryReader(encMessageStream, quotas);
            Message encMessage = Message.CreateMessage(source.Version, null, encMessageReader);

            // Copy any properties from the original message
            encMessage.Headers.CopyHeadersFrom(source.Headers);
            encMessage.Properties.CopyProperties(source.Properties);

            return encMessage;
        }

        /// <summary>
        /// Gets specified header value
        /// </summary>
        /// <param name="properties">message properties</param>
        /// <param name="name">header name</param>
        /// <returns>and empty value if not found</returns>
        protected string GetHeader(MessageProperties properties, string name)
        {
            object httpOutput;

            // Returns null when there is no HTTP request property or the header is absent.
            if (properties.TryGetValue(HttpRequestMessageProperty.Name, out httpOutput))
            {
                HttpRequestMessageProperty property = httpOutput as HttpRequestMessageProperty;

                if (property != null)
                {
                    return property.Headers[name];
                }
            }
            return null;
        }

        /// <summary>
        /// Sets a specified header value on a message
        /// </summary>
        /// <param name="name">header name</param>
        /// <param name="value">header value</param>
        /// <param name="message">message object</param>
        protected void SetHeader(string name, string value, ref Message message)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException("name", "Cannot set a null header name");

            if (string.IsNullOrWhiteSpace(value))
                throw new ArgumentNullException("value", "Cannot set a null header value");

            object httpOutput;
            HttpRequestMessageProperty property;

            // A non-blank existing header is left alone. A blank one is overwritten. A missing
            // property is created with the header. A property of another type leaves the message
            // unchanged.
            if (message.Properties.TryGetValue(HttpRequestMessageProperty.Name, out httpOutput))
            {
                property = httpOutput as HttpRequestMessageProperty;

                if (property != null && string.IsNullOrWhiteSpace(property.Headers[name]))
                {
                    property.Headers[name] = value;
                    return;
                }
            }
            else
            {
                property = new HttpRequestMessageProperty();
                property.Headers.Add(name, value);
                message.Properties.Add(HttpRequestMessageProperty.Name, property);
            }
        }

        #endregion
    }
}
