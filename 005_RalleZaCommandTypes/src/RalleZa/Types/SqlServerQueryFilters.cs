using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerQueryFilters
    {
        [DataMember]
        public List<SqlServerQueryFilter> Items { get; set; }

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(SqlServerQueryFilters));

        /// <summary>
        /// The list as the XML file the manager exports.
        /// </summary>
        public static string ToXml(SqlServerQueryFilters list)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
            {
                Serializer.Serialize(writer, list);
            }
            return xml.ToString();
        }

        /// <summary>
        /// Reads a file that ToXml wrote; malformed XML throws.
        /// </summary>
        public static SqlServerQueryFilters FromXml(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (SqlServerQueryFilters)Serializer.Deserialize(reader);
            }
        }
    }
}
