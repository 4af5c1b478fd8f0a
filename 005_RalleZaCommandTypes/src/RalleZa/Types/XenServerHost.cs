using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class XenServerHost
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
