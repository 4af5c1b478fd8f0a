using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentJobsHistoryData
    {
        [DataMember]
        public string JobHistoryData { get; set; }

        [DataMember]
        public string JobId { get; set; }
    }
}
