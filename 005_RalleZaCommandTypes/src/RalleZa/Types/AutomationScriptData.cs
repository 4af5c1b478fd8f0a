using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationScriptData
    {
        [DataMember]
        public List<AutomationScriptVariableDefinition> Variables { get; set; }
    }
}
