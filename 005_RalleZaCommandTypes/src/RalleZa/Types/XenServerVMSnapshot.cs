using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class XenServerVMSnapshot
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
