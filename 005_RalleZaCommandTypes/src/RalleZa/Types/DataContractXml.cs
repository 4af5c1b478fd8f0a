using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace RalleZa.Types
{
    /// <summary>
    /// Writes and reads one data contract as the indented XML that the manager exports and imports.
    /// </summary>
    internal static class DataContractXml<T>
    {
        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(T));

        public static string Write(T value)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
            {
                Serializer.WriteObject(writer, value);
            }
            return xml.ToString();
        }

        /// <summary>
        /// Reads XML that Write wrote; malformed XML throws.
        /// </summary>
        public static T Read(string xml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                return (T)Serializer.ReadObject(reader);
            }
        }
    }
}
