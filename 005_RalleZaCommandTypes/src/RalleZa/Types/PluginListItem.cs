using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PluginListItem
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
