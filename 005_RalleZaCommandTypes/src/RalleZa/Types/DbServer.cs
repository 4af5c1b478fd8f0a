using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class DbServer
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string Edition { get; set; }

        [DataMember]
        public string Collation { get; set; }

        [DataMember]
        public List<SqlServerLog> Logs { get; set; }
    }
}
