using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMonitoredMailboxes
    {
        [DataMember]
        public List<ExchangeMonitoredMailbox> Items { get; set; }

        /// <summary>
        /// The list as the XML file the manager exports.
        /// </summary>
        public static string ToXml(ExchangeMonitoredMailboxes list) => DataContractXml<ExchangeMonitoredMailboxes>.Write(list);

        /// <summary>
        /// Reads a file that ToXml wrote; malformed XML throws.
        /// </summary>
        public static ExchangeMonitoredMailboxes FromXml(string xml) => DataContractXml<ExchangeMonitoredMailboxes>.Read(xml);
    }
}
