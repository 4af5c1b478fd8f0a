using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PluginItem
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string InputId { get; set; }

        [DataMember]
        public string InputValue { get; set; }

        [DataMember]
        public List<PluginListItem> ListItems { get; set; }

        [DataMember]
        public string PluginClassName { get; set; }

        [DataMember]
        public PluginItemStyle Style { get; set; }

        [DataMember]
        public string Subtitle { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public PluginItemType Type { get; set; }
    }
}
