using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgent
    {
        [DataMember]
        public SqlServerAgentInfo Info { get; set; }

        [DataMember]
        public List<SqlServerAgentJob> Jobs { get; set; }

        [DataMember]
        public List<SqlServerLog> Logs { get; set; }
    }
}
