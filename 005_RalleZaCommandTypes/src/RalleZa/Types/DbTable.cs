using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class DbTable
    {
        [DataMember]
        public string Schema { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long RowCount { get; set; }

        [DataMember]
        public List<DbTableColumn> Columns { get; set; }
    }
}
