/*
 * Converts SecureMessage to and from UTF-8 XML through XmlSerializer. The one-letter element names
 * keep the serialized form compact, and XmlSerializer writes each byte array as base64 text.
 * Serialize and Deserialize are inverses, so null fields are simply left out on the way out and
 * come back null.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Secure message class
    /// </summary>
    public class SecureMessage
    {
        /// <summary>
        /// Fields left null, such as EncryptedKey when a shared key is used, are omitted by
        /// XmlSerializer and read back as null.
        /// </summary>
        [XmlElement("D")]
        public byte[] Data; // message
        [XmlElement("K")]
        public byte[] EncryptedKey; // AES key
        [XmlElement("V")]
        public byte[] EncryptedIv; // AES IV
        [XmlElement("S")]
        public byte[] Signature; // signature

        /// <summary>Serializes the object</summary>
        public byte[] Serialize()
        {
            MemoryStream stream = null;
            XmlTextWriter xmlTextWriter = null;

            try
            {
                stream = new MemoryStream();

                XmlSerializer serializer = new XmlSerializer(this.GetType());

                xmlTextWriter = new XmlTextWriter(stream, Encoding.UTF8);
                serializer.Serialize(xmlTextWriter, this);
                stream = (MemoryStream)xmlTextWriter.BaseStream;
                // The array is copied out before the finally block closes the stream and writer.
                return stream.ToArray();
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }

                if (xmlTextWriter != null)
                    xmlTextWriter.Close();
            }
        }

        /// <summary>Deserializes raw XML into a SecureMessage object</summary>
        public static SecureMessage Deserialize(byte[] xml)
        {
            MemoryStream stream = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SecureMessage));

                stream = new MemoryStream(xml);
                // Throws InvalidOperationException from XmlSerializer on malformed XML; the caller
                // wraps any failure in its own exception.
                return (SecureMessage)serializer.Deserialize(stream);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }
    }
}
