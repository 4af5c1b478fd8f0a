using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AmazonVirtualMachineInstances
    {
        [DataMember]
        public string Region { get; set; }

        [DataMember]
        public List<AmazonVirtualMachineInstance> Instances { get; set; }
    }
}
