using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationScriptVariableDefinition
    {
        [DataMember]
        public ScriptVariableDataType DataType { get; set; }

        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
