using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ADUserSearchResult
    {
        [DataMember]
        public string DeviceIdentifier { get; set; }

        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public List<ADUser> Users { get; set; }
    }
}
