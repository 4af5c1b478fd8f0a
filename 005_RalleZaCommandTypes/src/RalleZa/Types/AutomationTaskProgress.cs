using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationTaskProgress
    {
        [DataMember]
        public long ScriptExitCode { get; set; }

        [DataMember]
        public string ScriptOutput { get; set; }

        [DataMember]
        public bool ScriptOutputTrimmed { get; set; }

        [DataMember]
        public string ScriptProgress { get; set; }

        [DataMember]
        public int ScriptSequence { get; set; }

        [DataMember]
        public string ScriptUUID { get; set; }

        [DataMember]
        public bool TaskEnded { get; set; }

        [DataMember]
        public AutomationTaskSerialNumber TaskSerial { get; set; }

        [DataMember]
        public List<AutomationScriptVariableOutput> VariableOutputs { get; set; }
    }
}
