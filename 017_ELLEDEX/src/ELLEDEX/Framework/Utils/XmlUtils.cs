/*
 * Sanitizes text for XML and converts objects to and from XML bytes. ValidateXml first strips
 * numeric character references that match a per-version pattern, then drops raw characters outside
 * the ranges XML allows, passing null through. EscapeXML and UnescapeXML swap the five predefined
 * entities. The serialization pair runs XmlSerializer over in-memory streams with UTF-8 text.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ELLEDEX.Framework.Utils
{
    /// <summary>
    /// USed for removing invalid XML characters Xml Version.
    /// Removes control characters.
    /// Also for serializeing and deserializing objects to XML
    /// </summary>
    public class XmlUtils
    {
        public XmlUtils()
        {
        }

        #region Enums
        /// <summary>
        /// Selects which reference pattern RemoveIllegalCharacters applies. VER11 is also what the
        /// default branch uses for any other value.
        /// </summary>
        public enum XmlVersion
        {
            VER10,
            VER11
        }
        #endregion
        #region Public Methods
        public static string ValidateXml(string xmlContent)
        {
            return RemoveControlCharacters(RemoveIllegalCharacters(xmlContent));
        }

        public static string EscapeXML(string xml)
        {
            // The ampersand is replaced first, so the & of entities made by later replacements
            // isn't escaped again: "<" becomes "&lt;", not "&amp;lt;".
            if (string.IsNullOrEmpty(xml)) return xml;
            return xml.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        public static string UnescapeXML(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return xml;
            // The ampersand is unescaped last, so "&amp;lt;" becomes "&lt;" rather than "<".
            return xml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Removes any illegal characters from the string according to XML version 1.1 (http://www.w3.org/TR/xml11/#charsets)
        /// Any invalid characters are removed.
        /// </summary>
        /// <param name="text">The string to sanitize</param>
        /// <returns>The sanitized string</returns>
        private static string RemoveIllegalCharacters(string text)
        {
            // The single-argument form always uses the XML 1.1 pattern.
            return RemoveIllegalCharacters(text, XmlVersion.VER11);
        }


        /// <summary>
        /// Removes any Control characters from the string according to XML Version
        /// </summary>
        /// <param name="text">The string to sanitize</param>
        /// <param name="xmlVersion">The version of XML to use</param>
        /// <returns>The sanitized string</returns>
        private static string RemoveIllegalCharacters(string text, XmlVersion xmlVersion)
        {
            if (text == null) return null;
            string regex = string.Empty;

            switch (xmlVersion)
            {
                case XmlVersion.VER10:
                    // Both patterns match only decimal references in these digit forms with a
                    // closing semicolon; hexadecimal forms such as "&#x1;" don't match.
                    regex = @"&#(?x:0x00|00?|[12]0|1[01])\;";
                    break;
                default:
                    // For example, "a&#5;b" matches 0*[1-8] and becomes "ab".
                    regex = @"&#(?x:0x00|0*[1-8]|1[124-9]|0*2[0-9])\;";
                    break;
            }

            Regex res = new Regex(regex, RegexOptions.IgnoreCase);
            if (res.IsMatch(text))
            {
                text = res.Replace(text, string.Empty);
            }

            return text;
        }

        /// <summary>
        /// Removes any unexpected Control characters
        /// </summary>
        /// <param name="xml">The string to sanitize.</param>
        /// <returns>The sanitized string</returns>
        private static string RemoveControlCharacters(string xml)
        {
            if (xml == null) return null;
            StringBuilder validXml = new StringBuilder();

            foreach (char current in xml)
            {
                if ((current >= ' ' && current <= 0xD7FF) ||
                    (current >= 0xE000 && current <= 0xFFFD) ||
                    current == '\t' || current == '\n' || current == '\r')
                {
                    validXml.Append(current);
                }
            }
            return validXml.ToString();
        }
        #endregion

        #region Serialization Methods
        /// <summary>
        /// A null source throws ArgumentNullException. Any serializer error propagates after the
        /// finally block closes the stream and the writer.
        /// </summary>
        public static byte[] SerializeObject<T>(T source) where T : class
        {
            if (source == null)
            {
                throw new ArgumentNullException("source", "The source object must have a value");
            }

            MemoryStream memoryStream = null;
            XmlTextWriter xmlTextWriter = null;

            try
            {
                memoryStream = new MemoryStream();
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
                xmlSerializer.Serialize(xmlTextWriter, source);
                // BaseStream is the memory stream handed to the writer. Its bytes are read before
                // either one is closed.
                memoryStream = (MemoryStream)xmlTextWriter.BaseStream;

                byte[] retByte = memoryStream.ToArray();

                return retByte;
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Close();
                    memoryStream.Dispose();
                }

                if (xmlTextWriter != null)
                {
                    xmlTextWriter.Close();
                }
            }
        }

        public static T DeserializeObject<T>(byte[] xmlBytes) where T : class
        {
            // An empty array also throws ArgumentNullException, not only null.
            if (xmlBytes == null || xmlBytes.Length == 0)
            {
                throw new ArgumentNullException("xmlBytes", "The XML Byte Array Can not be null");
            }

            MemoryStream memoryStream = null;

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                memoryStream = new MemoryStream(xmlBytes);

                // XmlSerializer throws InvalidOperationException when the bytes aren't valid XML
                // for T.
                return (T)xmlSerializer.Deserialize(memoryStream);
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Close();
                    memoryStream.Dispose();
                }
            }
        }
        #endregion
    }
}
