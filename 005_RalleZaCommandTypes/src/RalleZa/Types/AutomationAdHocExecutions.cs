using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationAdHocExecutions
    {
        [DataMember]
        public int AccountId { get; set; }

        [DataMember]
        public List<AutomationAdHocExecution> Executions { get; set; }
    }
}
