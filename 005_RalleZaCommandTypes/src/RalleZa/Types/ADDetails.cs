using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ADDetails
    {
        [DataMember]
        public List<ADDomain> Domains { get; set; }

        [DataMember]
        public string ForestMode { get; set; }

        [DataMember]
        public string ForestName { get; set; }
    }
}
