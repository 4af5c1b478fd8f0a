using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareClusterDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<VMwareHost> Hosts { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
