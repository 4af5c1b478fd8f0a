using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ADGroupSearchResult
    {
        [DataMember]
        public string DeviceIdentifier { get; set; }

        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public List<ADGroup> Groups { get; set; }
    }
}
