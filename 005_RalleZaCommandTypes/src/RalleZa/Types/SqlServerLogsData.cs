using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerLogsData
    {
        [DataMember]
        public int LogId { get; set; }

        [DataMember]
        public string LogsData { get; set; }
    }
}
