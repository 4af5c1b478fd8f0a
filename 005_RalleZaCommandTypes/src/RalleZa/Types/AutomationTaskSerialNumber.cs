using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationTaskSerialNumber
    {
        [DataMember]
        public string TaskExecutionId { get; set; }

        [DataMember]
        public string TaskId { get; set; }
    }
}
