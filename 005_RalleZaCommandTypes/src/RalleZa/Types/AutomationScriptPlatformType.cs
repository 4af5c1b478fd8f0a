using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationScriptPlatformType
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
