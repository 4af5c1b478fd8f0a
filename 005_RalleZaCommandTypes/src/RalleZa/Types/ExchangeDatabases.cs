using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeDatabases
    {
        [DataMember]
        public List<ExchangeDatabase> Databases { get; set; }

        [DataMember]
        public string TargetServer { get; set; }
    }
}
