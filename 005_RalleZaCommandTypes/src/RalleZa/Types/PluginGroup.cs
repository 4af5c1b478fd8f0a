using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PluginGroup
    {
        [DataMember]
        public List<PluginItem> Items { get; set; } = new List<PluginItem>();

        [DataMember]
        public string Title { get; set; }
    }
}
