using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareCluster
    {
        [DataMember]
        public string Identifier { get; set; }
    }
}
