using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentJobInfo
    {
        [DataMember]
        public string JobId { get; set; }
    }
}
