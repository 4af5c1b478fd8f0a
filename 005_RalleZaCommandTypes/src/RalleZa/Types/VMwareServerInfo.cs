using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareServerInfo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
