using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentInfo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsRunning { get; set; }
    }
}
