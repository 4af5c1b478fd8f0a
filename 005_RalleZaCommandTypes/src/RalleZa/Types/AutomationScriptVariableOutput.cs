using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationScriptVariableOutput
    {
        [DataMember]
        public ScriptVariableDataType DataType { get; set; }

        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
