using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeReplicationTestResults
    {
        [DataMember]
        public List<ExchangeReplicationTestResult> Results { get; set; }

        [DataMember]
        public string TargetServer { get; set; }
    }
}
