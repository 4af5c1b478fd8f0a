using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationRunningTasks
    {
        [DataMember]
        public List<AutomationTaskSerialNumber> RunningTasks { get; set; }
    }
}
