using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationScript
    {
        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public AutomationScriptPlatformType Type { get; set; }
    }
}
