using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class XenServerVMDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public XenServerVMPowerState PowerState { get; set; }

        [DataMember]
        public string HostId { get; set; }
    }
}
