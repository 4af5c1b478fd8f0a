using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class RunningProcesses
    {
        [DataMember]
        public List<RunningProcess> Processes { get; set; }
    }
}
