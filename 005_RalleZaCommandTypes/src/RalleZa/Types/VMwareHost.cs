using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareHost
    {
        [DataMember]
        public string Identifier { get; set; }
    }
}
