using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class DbTables
    {
        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public List<DbTable> Tables { get; set; }
    }
}
