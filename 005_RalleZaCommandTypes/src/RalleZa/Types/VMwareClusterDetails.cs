using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareClusterDetails
    {
        [DataMember]
        public string Identifier { get; set; }
    }
}
