using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMonitoredMailboxes
    {
        [DataMember]
        public List<ExchangeMonitoredMailbox> Items { get; set; }

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(ExchangeMonitoredMailboxes));

        /// <summary>
        /// The list as the XML file the manager exports.
        /// </summary>
        public static string ToXml(ExchangeMonitoredMailboxes list)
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
        public static ExchangeMonitoredMailboxes FromXml(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (ExchangeMonitoredMailboxes)Serializer.Deserialize(reader);
            }
        }
    }
}
