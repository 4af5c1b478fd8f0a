using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMonitoredMailboxes
    {
        [DataMember]
        public List<ExchangeMonitoredMailbox> Items { get; set; }

        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(ExchangeMonitoredMailboxes));

        /// <summary>
        /// The list as the XML file the manager exports.
        /// </summary>
        public static string ToXml(ExchangeMonitoredMailboxes list)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
            {
                Serializer.WriteObject(writer, list);
            }
            return xml.ToString();
        }

        /// <summary>
        /// Reads a file that ToXml wrote; malformed XML throws.
        /// </summary>
        public static ExchangeMonitoredMailboxes FromXml(string xml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                return (ExchangeMonitoredMailboxes)Serializer.ReadObject(reader);
            }
        }
    }
}
