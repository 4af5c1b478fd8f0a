using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PingResponses
    {
        [DataMember]
        public List<PingResponse> List { get; set; }

        /// <summary>
        /// The list as the XML file the manager exports.
        /// </summary>
        public static string ToXml(PingResponses list) => DataContractXml<PingResponses>.Write(list);

        /// <summary>
        /// Reads a file that ToXml wrote; malformed XML throws.
        /// </summary>
        public static PingResponses FromXml(string xml) => DataContractXml<PingResponses>.Read(xml);
    }
}
