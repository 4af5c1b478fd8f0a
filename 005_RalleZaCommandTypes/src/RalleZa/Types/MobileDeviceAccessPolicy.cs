using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class MobileDeviceAccessPolicy
    {
        [DataMember]
        public List<ComputerAccessPolicy> ComputerAccessPolicy { get; set; }
    }
}
