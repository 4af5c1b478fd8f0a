using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentLogData
    {
        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public string Text { get; set; }
    }
}
