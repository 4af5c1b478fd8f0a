using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class XenServerVM
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public XenServerVMPowerState PowerState { get; set; }
    }
}
