using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentLogsData
    {
        [DataMember]
        public string LogData { get; set; }

        [DataMember]
        public int LogId { get; set; }
    }
}
