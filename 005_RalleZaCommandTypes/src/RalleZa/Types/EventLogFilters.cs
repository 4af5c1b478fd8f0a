using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class EventLogFilters
    {
        [DataMember]
        public List<EventLogFilter> Filters { get; set; }

        /// <summary>
        /// The list as the XML file the manager exports.
        /// </summary>
        public static string ToXml(EventLogFilters list) => DataContractXml<EventLogFilters>.Write(list);

        /// <summary>
        /// Reads a file that ToXml wrote; malformed XML throws.
        /// </summary>
        public static EventLogFilters FromXml(string xml) => DataContractXml<EventLogFilters>.Read(xml);
    }
}
