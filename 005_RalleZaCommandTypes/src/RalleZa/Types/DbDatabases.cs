using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class DbDatabases
    {
        [DataMember]
        public List<DbDatabase> Databases { get; set; }
    }
}
