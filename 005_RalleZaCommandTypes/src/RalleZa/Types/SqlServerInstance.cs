using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerInstance
    {
        [DataMember]
        public string InstanceName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Server { get; set; }
    }
}
