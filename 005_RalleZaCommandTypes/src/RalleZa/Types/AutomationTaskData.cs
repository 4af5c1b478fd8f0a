using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationTaskData
    {
        [DataMember]
        public bool ContinueOnError { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public long MaximumOutputInBytes { get; set; }

        [DataMember]
        public List<AutomationScriptData> Scripts { get; set; }
    }
}
