using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AzureVirtualMachineInstances
    {
        [DataMember]
        public string SubscriptionId { get; set; }

        [DataMember]
        public List<AzureVirtualMachineInstance> Instances { get; set; }
    }
}
