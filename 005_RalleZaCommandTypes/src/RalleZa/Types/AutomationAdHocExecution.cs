using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// One run of an ad-hoc script on this computer; EndTime stays null while it runs.
    /// </summary>
    [DataContract]
    public class AutomationAdHocExecution
    {
        [DataMember]
        public string ExecutionId { get; set; }

        [DataMember]
        public AutomationAdHocScriptExecutionState State { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }

        [DataMember]
        public DateTime? EndTime { get; set; }
    }
}
