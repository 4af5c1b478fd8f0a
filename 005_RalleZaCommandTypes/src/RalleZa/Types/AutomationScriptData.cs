using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationScriptData
    {
        [DataMember]
        public AutomationScript Contents { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Sequence { get; set; }

        [DataMember]
        public string UUID { get; set; }

        [DataMember]
        public List<AutomationScriptVariableDefinition> Variables { get; set; }
    }
}
