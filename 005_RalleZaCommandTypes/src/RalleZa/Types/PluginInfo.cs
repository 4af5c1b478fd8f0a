using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PluginInfo
    {
        [DataMember]
        public string ClassName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool Validated { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
